/*
 * Rebinds the three drop-down columns (cells 3, 11 and 14) of each channel row in
 * Slot3dataGridView2, so that they offer choice lists and show the current settings in the text
 * set picked by lang. The per-row settings come from Global.ScanSlot3ChannelParameter[1, row], and
 * the choice lists are built by GetFunctionTable, GetAlarmModeTable and GetAlarmOutTable before
 * each row loop, then stored on the form. The card model in Global.ScanSlot3CardModel[1] decides
 * how many rows are touched and which function list each row gets. The instrument tab and slot
 * sub-tab are switched to the grid's page for the work and put back to their earlier selection
 * afterwards. An exception is shown in a message box and does not leave the method.
 */
using System;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// lang picks the text set: 1 gives the CHT label arrays and font, 2 gives the CHS ones,
        /// and any other value gives the plain label arrays with myFontArialN_9_75. lang is also
        /// passed to every table builder, so the lists and the displayed labels follow the same
        /// language. The method returns nothing. Its effects are the cell bindings on the grid and
        /// the five table fields it reassigns. Nothing compares the grid's row count with the
        /// number of rows each branch walks before Rows[...] is indexed.
        /// </summary>
        private void ScanSlot3UpdateFunction2(int lang)
        {
            // Read before anything below changes the selection, so the two statements after the
            // try/catch can put the user's view back exactly as it was.
            int ipreviousTab = this.InstrumentTabControl.SelectedIndex;
            // Saved apart from the tab index because the sub-tab is forced to 2 below and is
            // restored on its own, after the instrument tab.
            int ipreviousSloetSelectedIndex = this.SlotConfigure2.SelectedIndex;
            // One local per cell fetched in each branch. Each loop pass assigns three of them
            // afresh (function, alarm mode, alarm out), so no value carries over from one row or
            // branch to the next. The default-language branch reuses some of the names declared
            // here for other branches, and the number in a name says nothing about which column it
            // holds.
            DataGridViewComboBoxCell dataGridViewComboBoxCell;
            DataGridViewComboBoxCell dataGridViewComboBoxCell2;
            DataGridViewComboBoxCell dataGridViewComboBoxCell3;
            DataGridViewComboBoxCell dataGridViewComboBoxCell4;
            DataGridViewComboBoxCell dataGridViewComboBoxCell5;
            DataGridViewComboBoxCell dataGridViewComboBoxCell6;
            DataGridViewComboBoxCell dataGridViewComboBoxCell7;
            DataGridViewComboBoxCell dataGridViewComboBoxCell8;
            DataGridViewComboBoxCell dataGridViewComboBoxCell9;
            DataGridViewComboBoxCell dataGridViewComboBoxCell10;
            DataGridViewComboBoxCell dataGridViewComboBoxCell11;
            DataGridViewComboBoxCell dataGridViewComboBoxCell12;
            DataGridViewComboBoxCell dataGridViewComboBoxCell13;
            DataGridViewComboBoxCell dataGridViewComboBoxCell14;
            DataGridViewComboBoxCell dataGridViewComboBoxCell15;
            DataGridViewComboBoxCell dataGridViewComboBoxCell16;
            DataGridViewComboBoxCell dataGridViewComboBoxCell17;
            DataGridViewComboBoxCell dataGridViewComboBoxCell18;
            DataGridViewComboBoxCell dataGridViewComboBoxCell19;
            DataGridViewComboBoxCell dataGridViewComboBoxCell20;
            DataGridViewComboBoxCell dataGridViewComboBoxCell21;
            DataGridViewComboBoxCell dataGridViewComboBoxCell22;
            DataGridViewComboBoxCell dataGridViewComboBoxCell23;
            DataGridViewComboBoxCell dataGridViewComboBoxCell24;
            DataGridViewComboBoxCell dataGridViewComboBoxCell25;
            DataGridViewComboBoxCell dataGridViewComboBoxCell26;
            DataGridViewComboBoxCell dataGridViewComboBoxCell27;
            DataGridViewComboBoxCell dataGridViewComboBoxCell28;
            DataGridViewComboBoxCell dataGridViewComboBoxCell29;
            DataGridViewComboBoxCell dataGridViewComboBoxCell30;
            DataGridViewComboBoxCell dataGridViewComboBoxCell31;
            DataGridViewComboBoxCell dataGridViewComboBoxCell32;
            DataGridViewComboBoxCell dataGridViewComboBoxCell33;
            DataGridViewComboBoxCell dataGridViewComboBoxCell34;
            DataGridViewComboBoxCell dataGridViewComboBoxCell35;
            DataGridViewComboBoxCell dataGridViewComboBoxCell36;
            DataGridViewComboBoxCell dataGridViewComboBoxCell37;
            DataGridViewComboBoxCell dataGridViewComboBoxCell38;
            DataGridViewComboBoxCell dataGridViewComboBoxCell39;
            DataGridViewComboBoxCell dataGridViewComboBoxCell40;
            DataGridViewComboBoxCell dataGridViewComboBoxCell41;
            DataGridViewComboBoxCell dataGridViewComboBoxCell42;
            DataGridViewComboBoxCell dataGridViewComboBoxCell43;
            DataGridViewComboBoxCell dataGridViewComboBoxCell44;
            DataGridViewComboBoxCell dataGridViewComboBoxCell45;
            DataGridViewComboBoxCell dataGridViewComboBoxCell46;
            DataGridViewComboBoxCell dataGridViewComboBoxCell47;
            DataGridViewComboBoxCell dataGridViewComboBoxCell48;
            // Everything that touches the tab controls or grid rows sits inside this try. A failed
            // cast, a row index past the grid's last row, or a stored code past the end of a label
            // array ends the rebinding at that row. Rows handled before the failure keep their new
            // bindings, and later rows keep their old ones.
            try
            {
                // A null Parent means the page is not inside the tab control. It is reattached to
                // InstrumentTabControl before any tab is selected, so the page is present when the
                // selection below is made.
                if (this.Instrument2TabPage.Parent == null)
                {
                    this.Instrument2TabPage.Parent = this.InstrumentTabControl;
                }
                // Selects the instrument tab at index 1 for the duration of the work. The value
                // saved in ipreviousTab replaces it at the end.
                this.InstrumentTabControl.SelectedIndex = 1;
                // If the sub-tab is already 2, assigning 2 again would not change the selection.
                // Stepping to 0 first makes the assignment below a real change, so anything that
                // reacts to a change of selection runs each time this method is called.
                if (this.SlotConfigure2.SelectedIndex == 2)
                {
                    this.SlotConfigure2.SelectedIndex = 0;
                }
                // Shows sub-tab 2, the page this method works on, whatever was selected before.
                this.SlotConfigure2.SelectedIndex = 2;
                // The outer switch picks the text set. Each of its three arms holds the same inner
                // switch over card models and differs only in the font and label arrays used. A
                // change to a model's row rules has to be made in all three arms to keep the
                // languages consistent.
                switch (lang)
                {
                    // Language 1: every cell touched in this arm uses Global.myFontCHT_9_75, and
                    // its labels come from the CHT arrays.
                    case 1:
                        // The card model is read from index 1, the same index used for every
                        // per-slot array in this method. A model outside 1 to 7 matches no case.
                        // Nothing is rebuilt then, the grid keeps its previous bindings, and only
                        // the tab switch and restore take effect.
                        switch (Global.ScanSlot3CardModel[1])
                        {
                            // Model 1 splits rows into three groups. Rows 0 to 9 get the function
                            // table built with arguments (0,1), rows 10 to 19 get the one built
                            // with (0,0), and rows from 20 up get the one built with (1,0). With
                            // ScanSlot3TotalChannel[1] at 22, rows 20 and 21 fall in the last
                            // group.
                            case 1:
                                {
                                    // The three function tables differ only in the second and
                                    // third arguments to GetFunctionTable: (0,1), (0,0) and (1,0).
                                    // Each is stored at index 1 of its form-level array, replacing
                                    // whatever an earlier call left there.
                                    this.ScanSlot3FunctionTable[1] = this.GetFunctionTable(1, 0, 1, lang);
                                    this.ScanSlot3FunctionNoOHM4Table[1] = this.GetFunctionTable(1, 0, 0, lang);
                                    this.ScanSlot3Function_CurrentTable[1] = this.GetFunctionTable(1, 1, 0, lang);
                                    // The alarm mode and alarm out lists are built with first
                                    // argument 0 in every model case, so only lang changes them.
                                    // The fields are replaced with the newly returned objects. A
                                    // cell bound on an earlier call keeps the object it was given
                                    // until it is rebound here.
                                    this.ScanAlarmModeTable = this.GetAlarmModeTable(0, lang);
                                    this.ScanAlarmOutTable = this.GetAlarmOutTable(0, lang);
                                    // The row count comes from ScanSlot3TotalChannel[1]. The grid
                                    // needs at least that many rows, or Rows[num] throws and the
                                    // catch block reports it. A count of zero or less skips the
                                    // loop, and no cell is rebound.
                                    for (int num = 0; num < Global.ScanSlot3TotalChannel[1]; num++)
                                    {
                                        // The binding below shows the column roles: cell 3 is the
                                        // function drop-down, cell 11 alarm mode and cell 14 alarm
                                        // out. If a column at one of these positions is not a
                                        // combo box column, the cast throws.
                                        dataGridViewComboBoxCell = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num].Cells[3];
                                        dataGridViewComboBoxCell2 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num].Cells[11];
                                        dataGridViewComboBoxCell3 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num].Cells[14];
                                        // The counter starts at 0, so the lower bound holds on
                                        // every pass. Only the upper bound of 20 separates the
                                        // first two groups from the third.
                                        if (num >= 0 && num < 20)
                                        {
                                            // Splits the first 20 rows at 10. For example, row 4
                                            // gets ScanSlot3FunctionTable[1] and row 12 gets
                                            // ScanSlot3FunctionNoOHM4Table[1].
                                            if (num < 10)
                                            {
                                                dataGridViewComboBoxCell.DataSource = this.ScanSlot3FunctionTable[1];
                                            }
                                            else
                                            {
                                                dataGridViewComboBoxCell.DataSource = this.ScanSlot3FunctionNoOHM4Table[1];
                                            }
                                            // DataGridView shows a cell style's NullValue when the
                                            // cell's value is null, so each cell shows the label
                                            // for the channel's stored setting even though no
                                            // Value is assigned here. The stored Function code is
                                            // used directly as an index into FunctionCHTString and
                                            // must lie within that array's bounds.
                                            dataGridViewComboBoxCell.Style.Font = Global.myFontCHT_9_75;
                                            dataGridViewComboBoxCell.Style.NullValue = this.FunctionCHTString[Global.ScanSlot3ChannelParameter[1, num].Function];
                                            // Every row gets the same alarm mode and alarm out
                                            // tables. Their labels come from the stored AlarmMode
                                            // and AlarmOut codes, which are used as indexes in the
                                            // same way as the function code.
                                            dataGridViewComboBoxCell2.DataSource = this.ScanAlarmModeTable;
                                            dataGridViewComboBoxCell2.Style.Font = Global.myFontCHT_9_75;
                                            dataGridViewComboBoxCell2.Style.NullValue = this.AlarmModeCHTString[Global.ScanSlot3ChannelParameter[1, num].AlarmMode];
                                            dataGridViewComboBoxCell3.DataSource = this.ScanAlarmOutTable;
                                            dataGridViewComboBoxCell3.Style.Font = Global.myFontCHT_9_75;
                                            dataGridViewComboBoxCell3.Style.NullValue = this.AlarmOutCHTString[Global.ScanSlot3ChannelParameter[1, num].AlarmOut];
                                        }
                                        else
                                        {
                                            // Rows 20 up to the channel count bind to the (1,0)
                                            // table. The font and the label lookups match the
                                            // branch above, so only the choice list differs for
                                            // these rows.
                                            dataGridViewComboBoxCell.DataSource = this.ScanSlot3Function_CurrentTable[1];
                                            dataGridViewComboBoxCell.Style.Font = Global.myFontCHT_9_75;
                                            dataGridViewComboBoxCell.Style.NullValue = this.FunctionCHTString[Global.ScanSlot3ChannelParameter[1, num].Function];
                                            dataGridViewComboBoxCell2.DataSource = this.ScanAlarmModeTable;
                                            dataGridViewComboBoxCell2.Style.Font = Global.myFontCHT_9_75;
                                            dataGridViewComboBoxCell2.Style.NullValue = this.AlarmModeCHTString[Global.ScanSlot3ChannelParameter[1, num].AlarmMode];
                                            dataGridViewComboBoxCell3.DataSource = this.ScanAlarmOutTable;
                                            dataGridViewComboBoxCell3.Style.Font = Global.myFontCHT_9_75;
                                            dataGridViewComboBoxCell3.Style.NullValue = this.AlarmOutCHTString[Global.ScanSlot3ChannelParameter[1, num].AlarmOut];
                                        }
                                    }
                                    break;
                                }
                            // Model 3 splits rows at 10. Rows 0 to 9 get the (0,1) table and every
                            // later row gets the (0,0) table, with no third group.
                            case 3:
                                {
                                    this.ScanSlot3FunctionTable[1] = this.GetFunctionTable(3, 0, 1, lang);
                                    this.ScanSlot3FunctionNoOHM4Table[1] = this.GetFunctionTable(3, 0, 0, lang);
                                    this.ScanSlot3Function_CurrentTable[1] = this.GetFunctionTable(3, 1, 0, lang);
                                    this.ScanAlarmModeTable = this.GetAlarmModeTable(0, lang);
                                    this.ScanAlarmOutTable = this.GetAlarmOutTable(0, lang);
                                    // As in model 1, the loop runs over ScanSlot3TotalChannel[1]
                                    // rows, so the grid must hold at least that many.
                                    for (int num2 = 0; num2 < Global.ScanSlot3TotalChannel[1]; num2++)
                                    {
                                        dataGridViewComboBoxCell4 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num2].Cells[3];
                                        dataGridViewComboBoxCell5 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num2].Cells[11];
                                        dataGridViewComboBoxCell6 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num2].Cells[14];
                                        // The loop bound already keeps the counter inside this
                                        // range, so every row the loop visits enters this block.
                                        if (num2 >= 0 && num2 < Global.ScanSlot3TotalChannel[1])
                                        {
                                            // With 16 channels, rows 0 to 9 get
                                            // ScanSlot3FunctionTable[1] and rows 10 to 15 get
                                            // ScanSlot3FunctionNoOHM4Table[1].
                                            if (num2 < 10)
                                            {
                                                dataGridViewComboBoxCell4.DataSource = this.ScanSlot3FunctionTable[1];
                                            }
                                            else
                                            {
                                                dataGridViewComboBoxCell4.DataSource = this.ScanSlot3FunctionNoOHM4Table[1];
                                            }
                                            // The label lookup does not depend on which table the
                                            // row was given. Both groups index FunctionCHTString
                                            // with the stored Function code.
                                            dataGridViewComboBoxCell4.Style.Font = Global.myFontCHT_9_75;
                                            dataGridViewComboBoxCell4.Style.NullValue = this.FunctionCHTString[Global.ScanSlot3ChannelParameter[1, num2].Function];
                                            dataGridViewComboBoxCell5.DataSource = this.ScanAlarmModeTable;
                                            dataGridViewComboBoxCell5.Style.Font = Global.myFontCHT_9_75;
                                            dataGridViewComboBoxCell5.Style.NullValue = this.AlarmModeCHTString[Global.ScanSlot3ChannelParameter[1, num2].AlarmMode];
                                            dataGridViewComboBoxCell6.DataSource = this.ScanAlarmOutTable;
                                            dataGridViewComboBoxCell6.Style.Font = Global.myFontCHT_9_75;
                                            dataGridViewComboBoxCell6.Style.NullValue = this.AlarmOutCHTString[Global.ScanSlot3ChannelParameter[1, num2].AlarmOut];
                                        }
                                    }
                                    break;
                                }
                            // Model 5 gives the (0,1) table to every row up to the channel count.
                            // No row split applies.
                            case 5:
                                {
                                    this.ScanSlot3FunctionTable[1] = this.GetFunctionTable(5, 0, 1, lang);
                                    this.ScanSlot3FunctionNoOHM4Table[1] = this.GetFunctionTable(5, 0, 0, lang);
                                    this.ScanSlot3Function_CurrentTable[1] = this.GetFunctionTable(5, 1, 0, lang);
                                    this.ScanAlarmModeTable = this.GetAlarmModeTable(0, lang);
                                    this.ScanAlarmOutTable = this.GetAlarmOutTable(0, lang);
                                    // The count again comes from ScanSlot3TotalChannel[1]. With 8
                                    // channels, rows 0 to 7 are rebound and later grid rows are
                                    // left alone.
                                    for (int num3 = 0; num3 < Global.ScanSlot3TotalChannel[1]; num3++)
                                    {
                                        dataGridViewComboBoxCell7 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num3].Cells[3];
                                        dataGridViewComboBoxCell8 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num3].Cells[11];
                                        dataGridViewComboBoxCell9 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num3].Cells[14];
                                        if (num3 >= 0 && num3 < Global.ScanSlot3TotalChannel[1])
                                        {
                                            // Each row's function cell gets the same table, so
                                            // only its NullValue label varies from row to row.
                                            dataGridViewComboBoxCell7.DataSource = this.ScanSlot3FunctionTable[1];
                                            dataGridViewComboBoxCell7.Style.Font = Global.myFontCHT_9_75;
                                            dataGridViewComboBoxCell7.Style.NullValue = this.FunctionCHTString[Global.ScanSlot3ChannelParameter[1, num3].Function];
                                            dataGridViewComboBoxCell8.DataSource = this.ScanAlarmModeTable;
                                            dataGridViewComboBoxCell8.Style.Font = Global.myFontCHT_9_75;
                                            dataGridViewComboBoxCell8.Style.NullValue = this.AlarmModeCHTString[Global.ScanSlot3ChannelParameter[1, num3].AlarmMode];
                                            dataGridViewComboBoxCell9.DataSource = this.ScanAlarmOutTable;
                                            dataGridViewComboBoxCell9.Style.Font = Global.myFontCHT_9_75;
                                            dataGridViewComboBoxCell9.Style.NullValue = this.AlarmOutCHTString[Global.ScanSlot3ChannelParameter[1, num3].AlarmOut];
                                        }
                                    }
                                    break;
                                }
                            // Model 6 splits at 8 instead of 10. Rows 0 to 7 get the (0,1) table
                            // and the rest get the (0,0) table, so with 10 channels rows 8 and 9
                            // get the second.
                            case 6:
                                {
                                    this.ScanSlot3FunctionTable[1] = this.GetFunctionTable(6, 0, 1, lang);
                                    this.ScanSlot3FunctionNoOHM4Table[1] = this.GetFunctionTable(6, 0, 0, lang);
                                    this.ScanSlot3Function_CurrentTable[1] = this.GetFunctionTable(6, 1, 0, lang);
                                    this.ScanAlarmModeTable = this.GetAlarmModeTable(0, lang);
                                    this.ScanAlarmOutTable = this.GetAlarmOutTable(0, lang);
                                    for (int num4 = 0; num4 < Global.ScanSlot3TotalChannel[1]; num4++)
                                    {
                                        dataGridViewComboBoxCell10 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num4].Cells[3];
                                        dataGridViewComboBoxCell11 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num4].Cells[11];
                                        dataGridViewComboBoxCell12 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num4].Cells[14];
                                        if (num4 >= 0 && num4 < Global.ScanSlot3TotalChannel[1])
                                        {
                                            // The bound of 8 is the only thing that separates
                                            // model 6 from the model 3 layout.
                                            if (num4 < 8)
                                            {
                                                dataGridViewComboBoxCell10.DataSource = this.ScanSlot3FunctionTable[1];
                                            }
                                            else
                                            {
                                                dataGridViewComboBoxCell10.DataSource = this.ScanSlot3FunctionNoOHM4Table[1];
                                            }
                                            dataGridViewComboBoxCell10.Style.Font = Global.myFontCHT_9_75;
                                            dataGridViewComboBoxCell10.Style.NullValue = this.FunctionCHTString[Global.ScanSlot3ChannelParameter[1, num4].Function];
                                            dataGridViewComboBoxCell11.DataSource = this.ScanAlarmModeTable;
                                            dataGridViewComboBoxCell11.Style.Font = Global.myFontCHT_9_75;
                                            dataGridViewComboBoxCell11.Style.NullValue = this.AlarmModeCHTString[Global.ScanSlot3ChannelParameter[1, num4].AlarmMode];
                                            dataGridViewComboBoxCell12.DataSource = this.ScanAlarmOutTable;
                                            dataGridViewComboBoxCell12.Style.Font = Global.myFontCHT_9_75;
                                            dataGridViewComboBoxCell12.Style.NullValue = this.AlarmOutCHTString[Global.ScanSlot3ChannelParameter[1, num4].AlarmOut];
                                        }
                                    }
                                    break;
                                }
                            // Model 4 has three groups like model 1, but with smaller bounds. Rows
                            // 0 to 3 get the (0,1) table, rows 4 to 7 the (0,0) table, and rows
                            // from 8 up the (1,0) table. With 10 channels, rows 8 and 9 form the
                            // last group.
                            case 4:
                                {
                                    this.ScanSlot3FunctionTable[1] = this.GetFunctionTable(4, 0, 1, lang);
                                    this.ScanSlot3FunctionNoOHM4Table[1] = this.GetFunctionTable(4, 0, 0, lang);
                                    this.ScanSlot3Function_CurrentTable[1] = this.GetFunctionTable(4, 1, 0, lang);
                                    this.ScanAlarmModeTable = this.GetAlarmModeTable(0, lang);
                                    this.ScanAlarmOutTable = this.GetAlarmOutTable(0, lang);
                                    for (int num5 = 0; num5 < Global.ScanSlot3TotalChannel[1]; num5++)
                                    {
                                        dataGridViewComboBoxCell13 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num5].Cells[3];
                                        dataGridViewComboBoxCell14 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num5].Cells[11];
                                        dataGridViewComboBoxCell15 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num5].Cells[14];
                                        // The upper bound of 8 separates the (1,0) rows from the
                                        // rest, and the inner test at 4 splits the first eight.
                                        // Row 5, for example, gets
                                        // ScanSlot3FunctionNoOHM4Table[1].
                                        if (num5 >= 0 && num5 < 8)
                                        {
                                            if (num5 < 4)
                                            {
                                                dataGridViewComboBoxCell13.DataSource = this.ScanSlot3FunctionTable[1];
                                            }
                                            else
                                            {
                                                dataGridViewComboBoxCell13.DataSource = this.ScanSlot3FunctionNoOHM4Table[1];
                                            }
                                            dataGridViewComboBoxCell13.Style.Font = Global.myFontCHT_9_75;
                                            dataGridViewComboBoxCell13.Style.NullValue = this.FunctionCHTString[Global.ScanSlot3ChannelParameter[1, num5].Function];
                                            dataGridViewComboBoxCell14.DataSource = this.ScanAlarmModeTable;
                                            dataGridViewComboBoxCell14.Style.Font = Global.myFontCHT_9_75;
                                            dataGridViewComboBoxCell14.Style.NullValue = this.AlarmModeCHTString[Global.ScanSlot3ChannelParameter[1, num5].AlarmMode];
                                            dataGridViewComboBoxCell15.DataSource = this.ScanAlarmOutTable;
                                            dataGridViewComboBoxCell15.Style.Font = Global.myFontCHT_9_75;
                                            dataGridViewComboBoxCell15.Style.NullValue = this.AlarmOutCHTString[Global.ScanSlot3ChannelParameter[1, num5].AlarmOut];
                                        }
                                        else
                                        {
                                            // Rows 8 and later bind to
                                            // ScanSlot3Function_CurrentTable[1]. Their labels
                                            // still come from FunctionCHTString.
                                            dataGridViewComboBoxCell13.DataSource = this.ScanSlot3Function_CurrentTable[1];
                                            dataGridViewComboBoxCell13.Style.Font = Global.myFontCHT_9_75;
                                            dataGridViewComboBoxCell13.Style.NullValue = this.FunctionCHTString[Global.ScanSlot3ChannelParameter[1, num5].Function];
                                            dataGridViewComboBoxCell14.DataSource = this.ScanAlarmModeTable;
                                            dataGridViewComboBoxCell14.Style.Font = Global.myFontCHT_9_75;
                                            dataGridViewComboBoxCell14.Style.NullValue = this.AlarmModeCHTString[Global.ScanSlot3ChannelParameter[1, num5].AlarmMode];
                                            dataGridViewComboBoxCell15.DataSource = this.ScanAlarmOutTable;
                                            dataGridViewComboBoxCell15.Style.Font = Global.myFontCHT_9_75;
                                            dataGridViewComboBoxCell15.Style.NullValue = this.AlarmOutCHTString[Global.ScanSlot3ChannelParameter[1, num5].AlarmOut];
                                        }
                                    }
                                    break;
                                }
                            // Model 2 builds its first two function tables from identical calls
                            // with (0,0), and only the first is bound to rows below. Its loop does
                            // not read ScanSlot3TotalChannel[1].
                            case 2:
                                {
                                    this.ScanSlot3FunctionTable[1] = this.GetFunctionTable(2, 0, 0, lang);
                                    this.ScanSlot3FunctionNoOHM4Table[1] = this.GetFunctionTable(2, 0, 0, lang);
                                    this.ScanSlot3Function_CurrentTable[1] = this.GetFunctionTable(2, 1, 0, lang);
                                    this.ScanAlarmModeTable = this.GetAlarmModeTable(0, lang);
                                    this.ScanAlarmOutTable = this.GetAlarmOutTable(0, lang);
                                    // A fixed 32 rows, 0 to 31, are rebound whatever the channel
                                    // count says. A grid with fewer rows throws at Rows[num6], and
                                    // the catch block reports it.
                                    for (int num6 = 0; num6 < 32; num6++)
                                    {
                                        dataGridViewComboBoxCell16 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num6].Cells[3];
                                        dataGridViewComboBoxCell17 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num6].Cells[11];
                                        dataGridViewComboBoxCell18 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num6].Cells[14];
                                        // Every row gets the same function table, with no split.
                                        dataGridViewComboBoxCell16.DataSource = this.ScanSlot3FunctionTable[1];
                                        dataGridViewComboBoxCell16.Style.Font = Global.myFontCHT_9_75;
                                        // Labels for this model come from MatrixFunctionCHTString
                                        // instead of FunctionCHTString. The stored Function code
                                        // is read as an index into that array, so its valid range
                                        // follows the matrix label array.
                                        dataGridViewComboBoxCell16.Style.NullValue = this.MatrixFunctionCHTString[Global.ScanSlot3ChannelParameter[1, num6].Function];
                                        dataGridViewComboBoxCell17.DataSource = this.ScanAlarmModeTable;
                                        dataGridViewComboBoxCell17.Style.Font = Global.myFontCHT_9_75;
                                        dataGridViewComboBoxCell17.Style.NullValue = this.AlarmModeCHTString[Global.ScanSlot3ChannelParameter[1, num6].AlarmMode];
                                        dataGridViewComboBoxCell18.DataSource = this.ScanAlarmOutTable;
                                        dataGridViewComboBoxCell18.Style.Font = Global.myFontCHT_9_75;
                                        dataGridViewComboBoxCell18.Style.NullValue = this.AlarmOutCHTString[Global.ScanSlot3ChannelParameter[1, num6].AlarmOut];
                                    }
                                    break;
                                }
                            // Model 7 follows model 2: both first tables come from (0,0) calls,
                            // every row gets the same function table, and the labels come from the
                            // matrix array. It differs only in walking a fixed 20 rows.
                            case 7:
                                {
                                    this.ScanSlot3FunctionTable[1] = this.GetFunctionTable(7, 0, 0, lang);
                                    this.ScanSlot3FunctionNoOHM4Table[1] = this.GetFunctionTable(7, 0, 0, lang);
                                    this.ScanSlot3Function_CurrentTable[1] = this.GetFunctionTable(7, 1, 0, lang);
                                    this.ScanAlarmModeTable = this.GetAlarmModeTable(0, lang);
                                    this.ScanAlarmOutTable = this.GetAlarmOutTable(0, lang);
                                    // Rows 0 to 19 only. Any grid rows from 20 up keep whatever
                                    // binding they had before.
                                    for (int num7 = 0; num7 < 20; num7++)
                                    {
                                        dataGridViewComboBoxCell19 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num7].Cells[3];
                                        dataGridViewComboBoxCell20 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num7].Cells[11];
                                        dataGridViewComboBoxCell21 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num7].Cells[14];
                                        dataGridViewComboBoxCell19.DataSource = this.ScanSlot3FunctionTable[1];
                                        dataGridViewComboBoxCell19.Style.Font = Global.myFontCHT_9_75;
                                        // Matrix labels are used here, as in model 2.
                                        dataGridViewComboBoxCell19.Style.NullValue = this.MatrixFunctionCHTString[Global.ScanSlot3ChannelParameter[1, num7].Function];
                                        dataGridViewComboBoxCell20.DataSource = this.ScanAlarmModeTable;
                                        dataGridViewComboBoxCell20.Style.Font = Global.myFontCHT_9_75;
                                        dataGridViewComboBoxCell20.Style.NullValue = this.AlarmModeCHTString[Global.ScanSlot3ChannelParameter[1, num7].AlarmMode];
                                        dataGridViewComboBoxCell21.DataSource = this.ScanAlarmOutTable;
                                        dataGridViewComboBoxCell21.Style.Font = Global.myFontCHT_9_75;
                                        dataGridViewComboBoxCell21.Style.NullValue = this.AlarmOutCHTString[Global.ScanSlot3ChannelParameter[1, num7].AlarmOut];
                                    }
                                    break;

                                }
                        }
                        // Ends the language 1 arm. Each inner case also ends with its own break,
                        // so at most one model block runs per call.
                        break;
                    // Language 2 repeats the language 1 model rules with Global.myFontCHS_9_75 and
                    // the CHS label arrays. The row splits, fixed counts and table arguments are
                    // the same.
                    case 2:
                        // Same model dispatch as in language 1. A model with no case leaves the
                        // grid untouched.
                        switch (Global.ScanSlot3CardModel[1])
                        {
                            // Model 1 here: rows 0 to 9 get the (0,1) table, rows 10 to 19 the
                            // (0,0) table, and rows from 20 up the (1,0) table.
                            case 1:
                                {
                                    this.ScanSlot3FunctionTable[1] = this.GetFunctionTable(1, 0, 1, lang);
                                    this.ScanSlot3FunctionNoOHM4Table[1] = this.GetFunctionTable(1, 0, 0, lang);
                                    this.ScanSlot3Function_CurrentTable[1] = this.GetFunctionTable(1, 1, 0, lang);
                                    this.ScanAlarmModeTable = this.GetAlarmModeTable(0, lang);
                                    this.ScanAlarmOutTable = this.GetAlarmOutTable(0, lang);
                                    // The number of rows walked is ScanSlot3TotalChannel[1], so
                                    // the grid must hold that many rows.
                                    for (int num8 = 0; num8 < Global.ScanSlot3TotalChannel[1]; num8++)
                                    {
                                        dataGridViewComboBoxCell22 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num8].Cells[3];
                                        dataGridViewComboBoxCell23 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num8].Cells[11];
                                        dataGridViewComboBoxCell24 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num8].Cells[14];
                                        // The upper bound of 20 separates the (1,0) rows. The
                                        // lower bound is met on every pass.
                                        if (num8 >= 0 && num8 < 20)
                                        {
                                            if (num8 < 10)
                                            {
                                                dataGridViewComboBoxCell22.DataSource = this.ScanSlot3FunctionTable[1];
                                            }
                                            else
                                            {
                                                dataGridViewComboBoxCell22.DataSource = this.ScanSlot3FunctionNoOHM4Table[1];
                                            }
                                            // The CHS font is set on each cell alongside its CHS
                                            // label, so the display text and the font change
                                            // together when the language changes.
                                            dataGridViewComboBoxCell22.Style.Font = Global.myFontCHS_9_75;
                                            dataGridViewComboBoxCell22.Style.NullValue = this.FunctionCHSString[Global.ScanSlot3ChannelParameter[1, num8].Function];
                                            dataGridViewComboBoxCell23.DataSource = this.ScanAlarmModeTable;
                                            dataGridViewComboBoxCell23.Style.Font = Global.myFontCHS_9_75;
                                            dataGridViewComboBoxCell23.Style.NullValue = this.AlarmModeCHSString[Global.ScanSlot3ChannelParameter[1, num8].AlarmMode];
                                            dataGridViewComboBoxCell24.DataSource = this.ScanAlarmOutTable;
                                            dataGridViewComboBoxCell24.Style.Font = Global.myFontCHS_9_75;
                                            dataGridViewComboBoxCell24.Style.NullValue = this.AlarmOutCHSString[Global.ScanSlot3ChannelParameter[1, num8].AlarmOut];
                                        }
                                        else
                                        {
                                            // Rows from 20 up: the (1,0) table with CHS labels.
                                            dataGridViewComboBoxCell22.DataSource = this.ScanSlot3Function_CurrentTable[1];
                                            dataGridViewComboBoxCell22.Style.Font = Global.myFontCHS_9_75;
                                            dataGridViewComboBoxCell22.Style.NullValue = this.FunctionCHSString[Global.ScanSlot3ChannelParameter[1, num8].Function];
                                            dataGridViewComboBoxCell23.DataSource = this.ScanAlarmModeTable;
                                            dataGridViewComboBoxCell23.Style.Font = Global.myFontCHS_9_75;
                                            dataGridViewComboBoxCell23.Style.NullValue = this.AlarmModeCHSString[Global.ScanSlot3ChannelParameter[1, num8].AlarmMode];
                                            dataGridViewComboBoxCell24.DataSource = this.ScanAlarmOutTable;
                                            dataGridViewComboBoxCell24.Style.Font = Global.myFontCHS_9_75;
                                            dataGridViewComboBoxCell24.Style.NullValue = this.AlarmOutCHSString[Global.ScanSlot3ChannelParameter[1, num8].AlarmOut];
                                        }
                                    }
                                    break;
                                }
                            // Model 3 here: split at 10 between the (0,1) and (0,0) tables, with
                            // no third group.
                            case 3:
                                {
                                    this.ScanSlot3FunctionTable[1] = this.GetFunctionTable(3, 0, 1, lang);
                                    this.ScanSlot3FunctionNoOHM4Table[1] = this.GetFunctionTable(3, 0, 0, lang);
                                    this.ScanSlot3Function_CurrentTable[1] = this.GetFunctionTable(3, 1, 0, lang);
                                    this.ScanAlarmModeTable = this.GetAlarmModeTable(0, lang);
                                    this.ScanAlarmOutTable = this.GetAlarmOutTable(0, lang);
                                    for (int num9 = 0; num9 < Global.ScanSlot3TotalChannel[1]; num9++)
                                    {
                                        dataGridViewComboBoxCell25 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num9].Cells[3];
                                        dataGridViewComboBoxCell26 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num9].Cells[11];
                                        dataGridViewComboBoxCell27 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num9].Cells[14];
                                        // This check is met by every row the loop visits.
                                        if (num9 >= 0 && num9 < Global.ScanSlot3TotalChannel[1])
                                        {
                                            if (num9 < 10)
                                            {
                                                dataGridViewComboBoxCell25.DataSource = this.ScanSlot3FunctionTable[1];
                                            }
                                            else
                                            {
                                                dataGridViewComboBoxCell25.DataSource = this.ScanSlot3FunctionNoOHM4Table[1];
                                            }
                                            // The label comes from FunctionCHSString for both
                                            // groups of rows.
                                            dataGridViewComboBoxCell25.Style.Font = Global.myFontCHS_9_75;
                                            dataGridViewComboBoxCell25.Style.NullValue = this.FunctionCHSString[Global.ScanSlot3ChannelParameter[1, num9].Function];
                                            dataGridViewComboBoxCell26.DataSource = this.ScanAlarmModeTable;
                                            dataGridViewComboBoxCell26.Style.Font = Global.myFontCHS_9_75;
                                            dataGridViewComboBoxCell26.Style.NullValue = this.AlarmModeCHSString[Global.ScanSlot3ChannelParameter[1, num9].AlarmMode];
                                            dataGridViewComboBoxCell27.DataSource = this.ScanAlarmOutTable;
                                            dataGridViewComboBoxCell27.Style.Font = Global.myFontCHS_9_75;
                                            dataGridViewComboBoxCell27.Style.NullValue = this.AlarmOutCHSString[Global.ScanSlot3ChannelParameter[1, num9].AlarmOut];
                                        }
                                    }
                                    break;
                                }
                            // Model 5 here: every row gets the (0,1) table.
                            case 5:
                                {
                                    this.ScanSlot3FunctionTable[1] = this.GetFunctionTable(5, 0, 1, lang);
                                    this.ScanSlot3FunctionNoOHM4Table[1] = this.GetFunctionTable(5, 0, 0, lang);
                                    this.ScanSlot3Function_CurrentTable[1] = this.GetFunctionTable(5, 1, 0, lang);
                                    this.ScanAlarmModeTable = this.GetAlarmModeTable(0, lang);
                                    this.ScanAlarmOutTable = this.GetAlarmOutTable(0, lang);
                                    for (int num10 = 0; num10 < Global.ScanSlot3TotalChannel[1]; num10++)
                                    {
                                        dataGridViewComboBoxCell28 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num10].Cells[3];
                                        dataGridViewComboBoxCell29 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num10].Cells[11];
                                        dataGridViewComboBoxCell30 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num10].Cells[14];
                                        if (num10 >= 0 && num10 < Global.ScanSlot3TotalChannel[1])
                                        {
                                            // No split: the function table, the font and the label
                                            // lookup are the same for every row.
                                            dataGridViewComboBoxCell28.DataSource = this.ScanSlot3FunctionTable[1];
                                            dataGridViewComboBoxCell28.Style.Font = Global.myFontCHS_9_75;
                                            dataGridViewComboBoxCell28.Style.NullValue = this.FunctionCHSString[Global.ScanSlot3ChannelParameter[1, num10].Function];
                                            dataGridViewComboBoxCell29.DataSource = this.ScanAlarmModeTable;
                                            dataGridViewComboBoxCell29.Style.Font = Global.myFontCHS_9_75;
                                            dataGridViewComboBoxCell29.Style.NullValue = this.AlarmModeCHSString[Global.ScanSlot3ChannelParameter[1, num10].AlarmMode];
                                            dataGridViewComboBoxCell30.DataSource = this.ScanAlarmOutTable;
                                            dataGridViewComboBoxCell30.Style.Font = Global.myFontCHS_9_75;
                                            dataGridViewComboBoxCell30.Style.NullValue = this.AlarmOutCHSString[Global.ScanSlot3ChannelParameter[1, num10].AlarmOut];
                                        }
                                    }
                                    break;
                                }
                            // Model 6 here: split at 8 between the (0,1) and (0,0) tables.
                            case 6:
                                {
                                    this.ScanSlot3FunctionTable[1] = this.GetFunctionTable(6, 0, 1, lang);
                                    this.ScanSlot3FunctionNoOHM4Table[1] = this.GetFunctionTable(6, 0, 0, lang);
                                    this.ScanSlot3Function_CurrentTable[1] = this.GetFunctionTable(6, 1, 0, lang);
                                    this.ScanAlarmModeTable = this.GetAlarmModeTable(0, lang);
                                    this.ScanAlarmOutTable = this.GetAlarmOutTable(0, lang);
                                    for (int num11 = 0; num11 < Global.ScanSlot3TotalChannel[1]; num11++)
                                    {
                                        dataGridViewComboBoxCell31 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num11].Cells[3];
                                        dataGridViewComboBoxCell32 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num11].Cells[11];
                                        dataGridViewComboBoxCell33 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num11].Cells[14];
                                        if (num11 >= 0 && num11 < Global.ScanSlot3TotalChannel[1])
                                        {
                                            // With 12 channels, rows 0 to 7 get the first table
                                            // and rows 8 to 11 the second.
                                            if (num11 < 8)
                                            {
                                                dataGridViewComboBoxCell31.DataSource = this.ScanSlot3FunctionTable[1];
                                            }
                                            else
                                            {
                                                dataGridViewComboBoxCell31.DataSource = this.ScanSlot3FunctionNoOHM4Table[1];
                                            }
                                            dataGridViewComboBoxCell31.Style.Font = Global.myFontCHS_9_75;
                                            dataGridViewComboBoxCell31.Style.NullValue = this.FunctionCHSString[Global.ScanSlot3ChannelParameter[1, num11].Function];
                                            dataGridViewComboBoxCell32.DataSource = this.ScanAlarmModeTable;
                                            dataGridViewComboBoxCell32.Style.Font = Global.myFontCHS_9_75;
                                            dataGridViewComboBoxCell32.Style.NullValue = this.AlarmModeCHSString[Global.ScanSlot3ChannelParameter[1, num11].AlarmMode];
                                            dataGridViewComboBoxCell33.DataSource = this.ScanAlarmOutTable;
                                            dataGridViewComboBoxCell33.Style.Font = Global.myFontCHS_9_75;
                                            dataGridViewComboBoxCell33.Style.NullValue = this.AlarmOutCHSString[Global.ScanSlot3ChannelParameter[1, num11].AlarmOut];
                                        }
                                    }
                                    break;
                                }
                            // Model 4 here: rows 0 to 3 get the (0,1) table, rows 4 to 7 the (0,0)
                            // table, and rows 8 on the (1,0) table.
                            case 4:
                                {
                                    this.ScanSlot3FunctionTable[1] = this.GetFunctionTable(4, 0, 1, lang);
                                    this.ScanSlot3FunctionNoOHM4Table[1] = this.GetFunctionTable(4, 0, 0, lang);
                                    this.ScanSlot3Function_CurrentTable[1] = this.GetFunctionTable(4, 1, 0, lang);
                                    this.ScanAlarmModeTable = this.GetAlarmModeTable(0, lang);
                                    this.ScanAlarmOutTable = this.GetAlarmOutTable(0, lang);
                                    for (int num12 = 0; num12 < Global.ScanSlot3TotalChannel[1]; num12++)
                                    {
                                        dataGridViewComboBoxCell34 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num12].Cells[3];
                                        dataGridViewComboBoxCell35 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num12].Cells[11];
                                        dataGridViewComboBoxCell36 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num12].Cells[14];
                                        // The upper bound of 8 sends later rows to the (1,0)
                                        // branch below.
                                        if (num12 >= 0 && num12 < 8)
                                        {
                                            if (num12 < 4)
                                            {
                                                dataGridViewComboBoxCell34.DataSource = this.ScanSlot3FunctionTable[1];
                                            }
                                            else
                                            {
                                                dataGridViewComboBoxCell34.DataSource = this.ScanSlot3FunctionNoOHM4Table[1];
                                            }
                                            dataGridViewComboBoxCell34.Style.Font = Global.myFontCHS_9_75;
                                            dataGridViewComboBoxCell34.Style.NullValue = this.FunctionCHSString[Global.ScanSlot3ChannelParameter[1, num12].Function];
                                            dataGridViewComboBoxCell35.DataSource = this.ScanAlarmModeTable;
                                            dataGridViewComboBoxCell35.Style.Font = Global.myFontCHS_9_75;
                                            dataGridViewComboBoxCell35.Style.NullValue = this.AlarmModeCHSString[Global.ScanSlot3ChannelParameter[1, num12].AlarmMode];
                                            dataGridViewComboBoxCell36.DataSource = this.ScanAlarmOutTable;
                                            dataGridViewComboBoxCell36.Style.Font = Global.myFontCHS_9_75;
                                            dataGridViewComboBoxCell36.Style.NullValue = this.AlarmOutCHSString[Global.ScanSlot3ChannelParameter[1, num12].AlarmOut];
                                        }
                                        else
                                        {
                                            // Rows 8 and later: the (1,0) table with CHS labels.
                                            dataGridViewComboBoxCell34.DataSource = this.ScanSlot3Function_CurrentTable[1];
                                            dataGridViewComboBoxCell34.Style.Font = Global.myFontCHS_9_75;
                                            dataGridViewComboBoxCell34.Style.NullValue = this.FunctionCHSString[Global.ScanSlot3ChannelParameter[1, num12].Function];
                                            dataGridViewComboBoxCell35.DataSource = this.ScanAlarmModeTable;
                                            dataGridViewComboBoxCell35.Style.Font = Global.myFontCHS_9_75;
                                            dataGridViewComboBoxCell35.Style.NullValue = this.AlarmModeCHSString[Global.ScanSlot3ChannelParameter[1, num12].AlarmMode];
                                            dataGridViewComboBoxCell36.DataSource = this.ScanAlarmOutTable;
                                            dataGridViewComboBoxCell36.Style.Font = Global.myFontCHS_9_75;
                                            dataGridViewComboBoxCell36.Style.NullValue = this.AlarmOutCHSString[Global.ScanSlot3ChannelParameter[1, num12].AlarmOut];
                                        }
                                    }
                                    break;
                                }
                            // Model 2 here: both first tables come from (0,0), and a fixed 32 rows
                            // are walked.
                            case 2:
                                {
                                    this.ScanSlot3FunctionTable[1] = this.GetFunctionTable(2, 0, 0, lang);
                                    this.ScanSlot3FunctionNoOHM4Table[1] = this.GetFunctionTable(2, 0, 0, lang);
                                    this.ScanSlot3Function_CurrentTable[1] = this.GetFunctionTable(2, 1, 0, lang);
                                    this.ScanAlarmModeTable = this.GetAlarmModeTable(0, lang);
                                    this.ScanAlarmOutTable = this.GetAlarmOutTable(0, lang);
                                    // Rows 0 to 31 are rebound whatever the channel count. The
                                    // grid must have at least 32 rows.
                                    for (int num13 = 0; num13 < 32; num13++)
                                    {
                                        dataGridViewComboBoxCell37 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num13].Cells[3];
                                        dataGridViewComboBoxCell38 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num13].Cells[11];
                                        dataGridViewComboBoxCell39 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num13].Cells[14];
                                        dataGridViewComboBoxCell37.DataSource = this.ScanSlot3FunctionTable[1];
                                        dataGridViewComboBoxCell37.Style.Font = Global.myFontCHS_9_75;
                                        // MatrixFunctionCHSString supplies the function label for
                                        // this model.
                                        dataGridViewComboBoxCell37.Style.NullValue = this.MatrixFunctionCHSString[Global.ScanSlot3ChannelParameter[1, num13].Function];
                                        dataGridViewComboBoxCell38.DataSource = this.ScanAlarmModeTable;
                                        dataGridViewComboBoxCell38.Style.Font = Global.myFontCHS_9_75;
                                        dataGridViewComboBoxCell38.Style.NullValue = this.AlarmModeCHSString[Global.ScanSlot3ChannelParameter[1, num13].AlarmMode];
                                        dataGridViewComboBoxCell39.DataSource = this.ScanAlarmOutTable;
                                        dataGridViewComboBoxCell39.Style.Font = Global.myFontCHS_9_75;
                                        dataGridViewComboBoxCell39.Style.NullValue = this.AlarmOutCHSString[Global.ScanSlot3ChannelParameter[1, num13].AlarmOut];
                                    }
                                    break;
                                }
                            // Model 7 here: like model 2, but for a fixed 20 rows.
                            case 7:
                                {
                                    this.ScanSlot3FunctionTable[1] = this.GetFunctionTable(7, 0, 0, lang);
                                    this.ScanSlot3FunctionNoOHM4Table[1] = this.GetFunctionTable(7, 0, 0, lang);
                                    this.ScanSlot3Function_CurrentTable[1] = this.GetFunctionTable(7, 1, 0, lang);
                                    this.ScanAlarmModeTable = this.GetAlarmModeTable(0, lang);
                                    this.ScanAlarmOutTable = this.GetAlarmOutTable(0, lang);
                                    // Rows 0 to 19 only. Later rows keep their earlier binding.
                                    for (int num14 = 0; num14 < 20; num14++)
                                    {
                                        dataGridViewComboBoxCell40 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num14].Cells[3];
                                        dataGridViewComboBoxCell41 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num14].Cells[11];
                                        dataGridViewComboBoxCell42 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num14].Cells[14];
                                        dataGridViewComboBoxCell40.DataSource = this.ScanSlot3FunctionTable[1];
                                        dataGridViewComboBoxCell40.Style.Font = Global.myFontCHS_9_75;
                                        // Matrix labels again, in the CHS set.
                                        dataGridViewComboBoxCell40.Style.NullValue = this.MatrixFunctionCHSString[Global.ScanSlot3ChannelParameter[1, num14].Function];
                                        dataGridViewComboBoxCell41.DataSource = this.ScanAlarmModeTable;
                                        dataGridViewComboBoxCell41.Style.Font = Global.myFontCHS_9_75;
                                        dataGridViewComboBoxCell41.Style.NullValue = this.AlarmModeCHSString[Global.ScanSlot3ChannelParameter[1, num14].AlarmMode];
                                        dataGridViewComboBoxCell42.DataSource = this.ScanAlarmOutTable;
                                        dataGridViewComboBoxCell42.Style.Font = Global.myFontCHS_9_75;
                                        dataGridViewComboBoxCell42.Style.NullValue = this.AlarmOutCHSString[Global.ScanSlot3ChannelParameter[1, num14].AlarmOut];
                                    }
                                    break;
                                }
                        }
                        // Ends the language 2 arm.
                        break;
                    // Any lang other than 1 or 2, including 0 or a negative value, lands here.
                    // This arm uses myFontArialN_9_75 and the label arrays without a language
                    // suffix.
                    default:
                        // Same model dispatch. An unmatched model rebuilds nothing.
                        switch (Global.ScanSlot3CardModel[1])
                        {
                            // Model 1 here: three groups split at 10 and 20, as in the other
                            // languages.
                            case 1:
                                {
                                    this.ScanSlot3FunctionTable[1] = this.GetFunctionTable(1, 0, 1, lang);
                                    this.ScanSlot3FunctionNoOHM4Table[1] = this.GetFunctionTable(1, 0, 0, lang);
                                    this.ScanSlot3Function_CurrentTable[1] = this.GetFunctionTable(1, 1, 0, lang);
                                    this.ScanAlarmModeTable = this.GetAlarmModeTable(0, lang);
                                    this.ScanAlarmOutTable = this.GetAlarmOutTable(0, lang);
                                    // Walks ScanSlot3TotalChannel[1] rows. The grid must hold at
                                    // least that many.
                                    for (int num15 = 0; num15 < Global.ScanSlot3TotalChannel[1]; num15++)
                                    {
                                        dataGridViewComboBoxCell43 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num15].Cells[3];
                                        dataGridViewComboBoxCell44 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num15].Cells[11];
                                        dataGridViewComboBoxCell45 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num15].Cells[14];
                                        // Rows from 20 up go to the else branch and the (1,0)
                                        // table.
                                        if (num15 >= 0 && num15 < 20)
                                        {
                                            if (num15 < 10)
                                            {
                                                dataGridViewComboBoxCell43.DataSource = this.ScanSlot3FunctionTable[1];
                                            }
                                            else
                                            {
                                                dataGridViewComboBoxCell43.DataSource = this.ScanSlot3FunctionNoOHM4Table[1];
                                            }
                                            // FunctionString, AlarmModeString and AlarmOutString
                                            // provide the labels in this arm, each indexed by the
                                            // stored code.
                                            dataGridViewComboBoxCell43.Style.Font = Global.myFontArialN_9_75;
                                            dataGridViewComboBoxCell43.Style.NullValue = this.FunctionString[Global.ScanSlot3ChannelParameter[1, num15].Function];
                                            dataGridViewComboBoxCell44.DataSource = this.ScanAlarmModeTable;
                                            dataGridViewComboBoxCell44.Style.Font = Global.myFontArialN_9_75;
                                            dataGridViewComboBoxCell44.Style.NullValue = this.AlarmModeString[Global.ScanSlot3ChannelParameter[1, num15].AlarmMode];
                                            dataGridViewComboBoxCell45.DataSource = this.ScanAlarmOutTable;
                                            dataGridViewComboBoxCell45.Style.Font = Global.myFontArialN_9_75;
                                            dataGridViewComboBoxCell45.Style.NullValue = this.AlarmOutString[Global.ScanSlot3ChannelParameter[1, num15].AlarmOut];
                                        }
                                        else
                                        {
                                            // Rows from 20 up: the (1,0) table with plain labels.
                                            dataGridViewComboBoxCell43.DataSource = this.ScanSlot3Function_CurrentTable[1];
                                            dataGridViewComboBoxCell43.Style.Font = Global.myFontArialN_9_75;
                                            dataGridViewComboBoxCell43.Style.NullValue = this.FunctionString[Global.ScanSlot3ChannelParameter[1, num15].Function];
                                            dataGridViewComboBoxCell44.DataSource = this.ScanAlarmModeTable;
                                            dataGridViewComboBoxCell44.Style.Font = Global.myFontArialN_9_75;
                                            dataGridViewComboBoxCell44.Style.NullValue = this.AlarmModeString[Global.ScanSlot3ChannelParameter[1, num15].AlarmMode];
                                            dataGridViewComboBoxCell45.DataSource = this.ScanAlarmOutTable;
                                            dataGridViewComboBoxCell45.Style.Font = Global.myFontArialN_9_75;
                                            dataGridViewComboBoxCell45.Style.NullValue = this.AlarmOutString[Global.ScanSlot3ChannelParameter[1, num15].AlarmOut];
                                        }
                                    }
                                    break;
                                }
                            // Model 3 here: split at 10 between the (0,1) and (0,0) tables.
                            case 3:
                                {
                                    this.ScanSlot3FunctionTable[1] = this.GetFunctionTable(3, 0, 1, lang);
                                    this.ScanSlot3FunctionNoOHM4Table[1] = this.GetFunctionTable(3, 0, 0, lang);
                                    this.ScanSlot3Function_CurrentTable[1] = this.GetFunctionTable(3, 1, 0, lang);
                                    this.ScanAlarmModeTable = this.GetAlarmModeTable(0, lang);
                                    this.ScanAlarmOutTable = this.GetAlarmOutTable(0, lang);
                                    for (int num16 = 0; num16 < Global.ScanSlot3TotalChannel[1]; num16++)
                                    {
                                        dataGridViewComboBoxCell46 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num16].Cells[3];
                                        dataGridViewComboBoxCell47 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num16].Cells[11];
                                        dataGridViewComboBoxCell48 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num16].Cells[14];
                                        // This check is met by every row the loop visits.
                                        if (num16 >= 0 && num16 < Global.ScanSlot3TotalChannel[1])
                                        {
                                            if (num16 < 10)
                                            {
                                                dataGridViewComboBoxCell46.DataSource = this.ScanSlot3FunctionTable[1];
                                            }
                                            else
                                            {
                                                dataGridViewComboBoxCell46.DataSource = this.ScanSlot3FunctionNoOHM4Table[1];
                                            }
                                            // Both row groups use the same font and label lookups.
                                            // Only the bound table differs.
                                            dataGridViewComboBoxCell46.Style.Font = Global.myFontArialN_9_75;
                                            dataGridViewComboBoxCell46.Style.NullValue = this.FunctionString[Global.ScanSlot3ChannelParameter[1, num16].Function];
                                            dataGridViewComboBoxCell47.DataSource = this.ScanAlarmModeTable;
                                            dataGridViewComboBoxCell47.Style.Font = Global.myFontArialN_9_75;
                                            dataGridViewComboBoxCell47.Style.NullValue = this.AlarmModeString[Global.ScanSlot3ChannelParameter[1, num16].AlarmMode];
                                            dataGridViewComboBoxCell48.DataSource = this.ScanAlarmOutTable;
                                            dataGridViewComboBoxCell48.Style.Font = Global.myFontArialN_9_75;
                                            dataGridViewComboBoxCell48.Style.NullValue = this.AlarmOutString[Global.ScanSlot3ChannelParameter[1, num16].AlarmOut];
                                        }
                                    }
                                    break;
                                }
                            // Model 5 here: every row gets the (0,1) table.
                            case 5:
                                {
                                    this.ScanSlot3FunctionTable[1] = this.GetFunctionTable(5, 0, 1, lang);
                                    this.ScanSlot3FunctionNoOHM4Table[1] = this.GetFunctionTable(5, 0, 0, lang);
                                    this.ScanSlot3Function_CurrentTable[1] = this.GetFunctionTable(5, 1, 0, lang);
                                    this.ScanAlarmModeTable = this.GetAlarmModeTable(0, lang);
                                    this.ScanAlarmOutTable = this.GetAlarmOutTable(0, lang);
                                    for (int num17 = 0; num17 < Global.ScanSlot3TotalChannel[1]; num17++)
                                    {
                                        // The cells are held in the locals also used by the
                                        // language 1 model 5 branch. Each pass assigns them before
                                        // use, so the sharing has no effect on results.
                                        dataGridViewComboBoxCell7 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num17].Cells[3];
                                        dataGridViewComboBoxCell8 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num17].Cells[11];
                                        dataGridViewComboBoxCell9 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num17].Cells[14];
                                        if (num17 >= 0 && num17 < Global.ScanSlot3TotalChannel[1])
                                        {
                                            // No split: every row's function cell gets the same
                                            // table.
                                            dataGridViewComboBoxCell7.DataSource = this.ScanSlot3FunctionTable[1];
                                            dataGridViewComboBoxCell7.Style.Font = Global.myFontArialN_9_75;
                                            dataGridViewComboBoxCell7.Style.NullValue = this.FunctionString[Global.ScanSlot3ChannelParameter[1, num17].Function];
                                            dataGridViewComboBoxCell8.DataSource = this.ScanAlarmModeTable;
                                            dataGridViewComboBoxCell8.Style.Font = Global.myFontArialN_9_75;
                                            dataGridViewComboBoxCell8.Style.NullValue = this.AlarmModeString[Global.ScanSlot3ChannelParameter[1, num17].AlarmMode];
                                            dataGridViewComboBoxCell9.DataSource = this.ScanAlarmOutTable;
                                            dataGridViewComboBoxCell9.Style.Font = Global.myFontArialN_9_75;
                                            dataGridViewComboBoxCell9.Style.NullValue = this.AlarmOutString[Global.ScanSlot3ChannelParameter[1, num17].AlarmOut];
                                        }
                                    }
                                    break;
                                }
                            // Model 6 here: split at 8 between the (0,1) and (0,0) tables.
                            case 6:
                                {
                                    this.ScanSlot3FunctionTable[1] = this.GetFunctionTable(6, 0, 1, lang);
                                    this.ScanSlot3FunctionNoOHM4Table[1] = this.GetFunctionTable(6, 0, 0, lang);
                                    this.ScanSlot3Function_CurrentTable[1] = this.GetFunctionTable(6, 1, 0, lang);
                                    this.ScanAlarmModeTable = this.GetAlarmModeTable(0, lang);
                                    this.ScanAlarmOutTable = this.GetAlarmOutTable(0, lang);
                                    for (int num18 = 0; num18 < Global.ScanSlot3TotalChannel[1]; num18++)
                                    {
                                        // Here the column 3 cell is held in
                                        // dataGridViewComboBoxCell3, and cells 11 and 14 in
                                        // dataGridViewComboBoxCell5 and dataGridViewComboBoxCell6.
                                        // The roles come from the column index read here, not from
                                        // the local's name.
                                        dataGridViewComboBoxCell3 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num18].Cells[3];
                                        dataGridViewComboBoxCell5 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num18].Cells[11];
                                        dataGridViewComboBoxCell6 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num18].Cells[14];
                                        if (num18 >= 0 && num18 < Global.ScanSlot3TotalChannel[1])
                                        {
                                            // With 10 channels, rows 8 and 9 get
                                            // ScanSlot3FunctionNoOHM4Table[1].
                                            if (num18 < 8)
                                            {
                                                dataGridViewComboBoxCell3.DataSource = this.ScanSlot3FunctionTable[1];
                                            }
                                            else
                                            {
                                                dataGridViewComboBoxCell3.DataSource = this.ScanSlot3FunctionNoOHM4Table[1];
                                            }
                                            dataGridViewComboBoxCell3.Style.Font = Global.myFontArialN_9_75;
                                            dataGridViewComboBoxCell3.Style.NullValue = this.FunctionString[Global.ScanSlot3ChannelParameter[1, num18].Function];
                                            dataGridViewComboBoxCell5.DataSource = this.ScanAlarmModeTable;
                                            dataGridViewComboBoxCell5.Style.Font = Global.myFontArialN_9_75;
                                            dataGridViewComboBoxCell5.Style.NullValue = this.AlarmModeString[Global.ScanSlot3ChannelParameter[1, num18].AlarmMode];
                                            dataGridViewComboBoxCell6.DataSource = this.ScanAlarmOutTable;
                                            dataGridViewComboBoxCell6.Style.Font = Global.myFontArialN_9_75;
                                            dataGridViewComboBoxCell6.Style.NullValue = this.AlarmOutString[Global.ScanSlot3ChannelParameter[1, num18].AlarmOut];
                                        }
                                    }
                                    break;
                                }
                            // Model 4 here: rows 0 to 3 get the (0,1) table, rows 4 to 7 the (0,0)
                            // table, and rows 8 on the (1,0) table.
                            case 4:
                                {
                                    this.ScanSlot3FunctionTable[1] = this.GetFunctionTable(4, 0, 1, lang);
                                    this.ScanSlot3FunctionNoOHM4Table[1] = this.GetFunctionTable(4, 0, 0, lang);
                                    this.ScanSlot3Function_CurrentTable[1] = this.GetFunctionTable(4, 1, 0, lang);
                                    this.ScanAlarmModeTable = this.GetAlarmModeTable(0, lang);
                                    this.ScanAlarmOutTable = this.GetAlarmOutTable(0, lang);
                                    for (int num19 = 0; num19 < Global.ScanSlot3TotalChannel[1]; num19++)
                                    {
                                        dataGridViewComboBoxCell13 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num19].Cells[3];
                                        dataGridViewComboBoxCell14 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num19].Cells[11];
                                        dataGridViewComboBoxCell15 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num19].Cells[14];
                                        // The upper bound of 8 separates the (1,0) rows, and the
                                        // inner test at 4 splits the first eight.
                                        if (num19 >= 0 && num19 < 8)
                                        {
                                            if (num19 < 4)
                                            {
                                                dataGridViewComboBoxCell13.DataSource = this.ScanSlot3FunctionTable[1];
                                            }
                                            else
                                            {
                                                dataGridViewComboBoxCell13.DataSource = this.ScanSlot3FunctionNoOHM4Table[1];
                                            }
                                            dataGridViewComboBoxCell13.Style.Font = Global.myFontArialN_9_75;
                                            dataGridViewComboBoxCell13.Style.NullValue = this.FunctionString[Global.ScanSlot3ChannelParameter[1, num19].Function];
                                            dataGridViewComboBoxCell14.DataSource = this.ScanAlarmModeTable;
                                            dataGridViewComboBoxCell14.Style.Font = Global.myFontArialN_9_75;
                                            dataGridViewComboBoxCell14.Style.NullValue = this.AlarmModeString[Global.ScanSlot3ChannelParameter[1, num19].AlarmMode];
                                            dataGridViewComboBoxCell15.DataSource = this.ScanAlarmOutTable;
                                            dataGridViewComboBoxCell15.Style.Font = Global.myFontArialN_9_75;
                                            dataGridViewComboBoxCell15.Style.NullValue = this.AlarmOutString[Global.ScanSlot3ChannelParameter[1, num19].AlarmOut];
                                        }
                                        else
                                        {
                                            // Rows 8 and later: the (1,0) table with plain labels.
                                            dataGridViewComboBoxCell13.DataSource = this.ScanSlot3Function_CurrentTable[1];
                                            dataGridViewComboBoxCell13.Style.Font = Global.myFontArialN_9_75;
                                            dataGridViewComboBoxCell13.Style.NullValue = this.FunctionString[Global.ScanSlot3ChannelParameter[1, num19].Function];
                                            dataGridViewComboBoxCell14.DataSource = this.ScanAlarmModeTable;
                                            dataGridViewComboBoxCell14.Style.Font = Global.myFontArialN_9_75;
                                            dataGridViewComboBoxCell14.Style.NullValue = this.AlarmModeString[Global.ScanSlot3ChannelParameter[1, num19].AlarmMode];
                                            dataGridViewComboBoxCell15.DataSource = this.ScanAlarmOutTable;
                                            dataGridViewComboBoxCell15.Style.Font = Global.myFontArialN_9_75;
                                            dataGridViewComboBoxCell15.Style.NullValue = this.AlarmOutString[Global.ScanSlot3ChannelParameter[1, num19].AlarmOut];
                                        }
                                    }
                                    break;
                                }
                            // Model 2 here: both first tables come from (0,0), and 32 rows are
                            // walked.
                            case 2:
                                {
                                    this.ScanSlot3FunctionTable[1] = this.GetFunctionTable(2, 0, 0, lang);
                                    this.ScanSlot3FunctionNoOHM4Table[1] = this.GetFunctionTable(2, 0, 0, lang);
                                    this.ScanSlot3Function_CurrentTable[1] = this.GetFunctionTable(2, 1, 0, lang);
                                    this.ScanAlarmModeTable = this.GetAlarmModeTable(0, lang);
                                    this.ScanAlarmOutTable = this.GetAlarmOutTable(0, lang);
                                    // A fixed 32 rows, independent of ScanSlot3TotalChannel[1].
                                    // Fewer grid rows make Rows[num20] throw.
                                    for (int num20 = 0; num20 < 32; num20++)
                                    {
                                        dataGridViewComboBoxCell16 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num20].Cells[3];
                                        dataGridViewComboBoxCell17 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num20].Cells[11];
                                        dataGridViewComboBoxCell18 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num20].Cells[14];
                                        dataGridViewComboBoxCell16.DataSource = this.ScanSlot3FunctionTable[1];
                                        dataGridViewComboBoxCell16.Style.Font = Global.myFontArialN_9_75;
                                        // MatrixFunctionString supplies the function label for
                                        // this model.
                                        dataGridViewComboBoxCell16.Style.NullValue = this.MatrixFunctionString[Global.ScanSlot3ChannelParameter[1, num20].Function];
                                        dataGridViewComboBoxCell17.DataSource = this.ScanAlarmModeTable;
                                        dataGridViewComboBoxCell17.Style.Font = Global.myFontArialN_9_75;
                                        dataGridViewComboBoxCell17.Style.NullValue = this.AlarmModeString[Global.ScanSlot3ChannelParameter[1, num20].AlarmMode];
                                        dataGridViewComboBoxCell18.DataSource = this.ScanAlarmOutTable;
                                        dataGridViewComboBoxCell18.Style.Font = Global.myFontArialN_9_75;
                                        dataGridViewComboBoxCell18.Style.NullValue = this.AlarmOutString[Global.ScanSlot3ChannelParameter[1, num20].AlarmOut];
                                    }
                                    break;
                                }
                            // Model 7 here: like model 2, but for a fixed 20 rows.
                            case 7:
                                {
                                    this.ScanSlot3FunctionTable[1] = this.GetFunctionTable(7, 0, 0, lang);
                                    this.ScanSlot3FunctionNoOHM4Table[1] = this.GetFunctionTable(7, 0, 0, lang);
                                    this.ScanSlot3Function_CurrentTable[1] = this.GetFunctionTable(7, 1, 0, lang);
                                    this.ScanAlarmModeTable = this.GetAlarmModeTable(0, lang);
                                    this.ScanAlarmOutTable = this.GetAlarmOutTable(0, lang);
                                    // Rows 0 to 19 only.
                                    for (int num21 = 0; num21 < 20; num21++)
                                    {
                                        dataGridViewComboBoxCell19 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num21].Cells[3];
                                        dataGridViewComboBoxCell20 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num21].Cells[11];
                                        dataGridViewComboBoxCell21 = (DataGridViewComboBoxCell)this.Slot3dataGridView2.Rows[num21].Cells[14];
                                        dataGridViewComboBoxCell19.DataSource = this.ScanSlot3FunctionTable[1];
                                        dataGridViewComboBoxCell19.Style.Font = Global.myFontArialN_9_75;
                                        // Matrix labels in the plain set.
                                        dataGridViewComboBoxCell19.Style.NullValue = this.MatrixFunctionString[Global.ScanSlot3ChannelParameter[1, num21].Function];
                                        dataGridViewComboBoxCell20.DataSource = this.ScanAlarmModeTable;
                                        dataGridViewComboBoxCell20.Style.Font = Global.myFontArialN_9_75;
                                        dataGridViewComboBoxCell20.Style.NullValue = this.AlarmModeString[Global.ScanSlot3ChannelParameter[1, num21].AlarmMode];
                                        dataGridViewComboBoxCell21.DataSource = this.ScanAlarmOutTable;
                                        dataGridViewComboBoxCell21.Style.Font = Global.myFontArialN_9_75;
                                        dataGridViewComboBoxCell21.Style.NullValue = this.AlarmOutString[Global.ScanSlot3ChannelParameter[1, num21].AlarmOut];
                                    }
                                    break;
                                }
                        }
                        // Ends the default arm. Control falls out of the try to the restore
                        // statements.
                        break;
                }
            }
            catch (Exception ex)
            {
                // The caption follows Global.Languare, not the lang argument. A call with lang 2
                // can therefore show a caption in another language when Global.Languare holds a
                // different value. Only the exception's Message is shown.
                switch (Global.Languare)
                {
                    case 1:
                        // 1 gives a Traditional Chinese caption and 2 a Simplified Chinese one.
                        // Any other value gives the English caption in the default case.
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    default:
                        // MessageBoxIcon.Hand shows the stop icon, and the only button is OK.
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                }
                // FormTopMost is called twice through Invoke, first with true and then with false.
                // Invoke waits for each call to finish, so the two run in that order and the form
                // ends with the false setting.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[]
                {
                true
                });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[]
                {
                false
                });
            }
            // This runs after a normal finish and after a handled exception alike, because it
            // follows the try/catch. An exception thrown inside the catch block would skip it.
            this.InstrumentTabControl.SelectedIndex = ipreviousTab;
            // The sub-tab is restored after the instrument tab. If the saved index was 2, the
            // selection is already 2 and does not change.
            this.SlotConfigure2.SelectedIndex = ipreviousSloetSelectedIndex;
        }
    }
}
