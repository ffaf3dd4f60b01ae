/*
 * Refreshes the drop-down cells of the second slot grid, Slot2dataGridView2, for the card model
 * and display language in effect. ScanSlot2UpdateFunction2 first attaches Instrument2TabPage to
 * InstrumentTabControl and selects it, along with page 1 of SlotConfigure2. It then picks a
 * language branch from lang and, inside that branch, a card-model case from
 * Global.ScanSlot2CardModel[1]. Each case rebuilds the function, alarm-mode and alarm-output
 * tables through GetFunctionTable, GetAlarmModeTable and GetAlarmOutTable, binds them row by row
 * to columns 3, 11 and 14, and shows each channel's stored choice from
 * Global.ScanSlot2ChannelParameter as the cell's NullValue text. Any exception is reported in a
 * message box, and the tab and slot selections saved on entry are put back at the end.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using Microsoft.Win32;      // Registry Class
 
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;      //DLLImport
using NationalInstruments;
using NationalInstruments.VisaNS;
using NPOI.HSSF.UserModel;
using NPOI.XSSF;
using NPOI.XSSF.UserModel;
using NPOI.HPSF;
using NPOI.POIFS;
using NPOI.Util;
using System.Data.OleDb;
using NationalInstruments.Analysis.Math;
 
namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {   
        #region  ScanSlot2UpdateFunction2
        /// <summary>
        /// lang chooses the font and text arrays written into the cells: 0 uses
        /// Global.myFontArialN_9_75 with the plain string arrays, 1 uses myFontCHT_9_75 with the
        /// CHT arrays, and 2 uses myFontCHS_9_75 with the CHS arrays. Any other value falls into
        /// the default label shared with 0. The card model, channel count, channel parameters and
        /// function tables are all read from or written to element 1 of their arrays. The visible
        /// tab and slot page change while the method runs, and both are restored before it returns.
        /// </summary>
        private void ScanSlot2UpdateFunction2(int lang)////////////////////////////////////
        {
            // These are loop counters, and each case below uses one of i, j, ii, iii or ch. Every
            // for loop sets its own counter to 0 before use, so no value carries over between
            // cases.
            int i = 0, j = 0;
            // LaguageID holds the lang argument for the outer switch. It is assigned inside the
            // try block just before that switch.
            int LaguageID;
            int ii = 0;
            int iii = 0;
 
            // Row counter for the model 2 loop in the English and TW branches.
            int ch = 0;
            // Both indices are saved before either control is changed. The two assignments after
            // the catch block use them to return the user to the tab and slot page they were on.
            int TabCtrlSelectedIndex = InstrumentTabControl.SelectedIndex, SlotSelectedIndx = SlotConfigure2.SelectedIndex;
  
            // All grid work happens in this block. A failed cast, a row index past the grid's end,
            // or a stored setting past the end of a string array stops the update and goes to the
            // message box below instead of escaping the method. Rows handled before the failure
            // keep their new settings.
            try
            {
                // A TabPage whose Parent is null is not shown in any tab control, so attaching it
                // adds it to InstrumentTabControl's pages before index 1 is selected. This
                // attachment is not undone at the end; only the selected indices are restored.
                if (Instrument2TabPage.Parent == null)
                {
                    Instrument2TabPage.Parent = InstrumentTabControl;
                }
                // The second tab stays selected while the cells are updated. It is put back from
                // TabCtrlSelectedIndex afterwards.
                InstrumentTabControl.SelectedIndex = 1;
                // Assigning a control the index it already has does not raise
                // SelectedIndexChanged. So when page 1 is already showing, the control is moved to
                // page 0 first. The assignment below is then always a real change to page 1, and
                // any handler tied to that change runs on every call.
                if (SlotConfigure2.SelectedIndex == 1)
                {
                    SlotConfigure2.SelectedIndex = 0;
                }
                // Page 1 stays selected for the rest of the update. SlotSelectedIndx holds the
                // value that is restored at the end.
                SlotConfigure2.SelectedIndex = 1;
                LaguageID = lang;





                // The default label is stacked on case 0, so any lang other than 1 or 2, for
                // example 3 or -1, builds the grid with the English-set strings and
                // Global.myFontArialN_9_75. The three language branches contain the same seven
                // card-model cases. They differ only in the string arrays and font written into
                // the cells.
                switch (LaguageID)      //選用哪種語系，ENG=0,TW=1,CH=2 
                {
                    default:
                    case 0:

                        // Global.ScanSlot2CardModel[1] picks the row layout, and models 1 to 7
                        // each have a case. Any other value, such as 0, matches no case. The
                        // grid's cells then stay as they were, and the method only moves and
                        // restores the tab and slot selections.
                        switch (Global.ScanSlot2CardModel[1])
                        {
                            // Model 1 builds all three function tables and stores them in element
                            // 1 of the ScanSlot2 table arrays. That is the same element the card
                            // model, channel count and channel parameters are read from.
                            case 1://"1500DR"
                                // The first GetFunctionTable argument is the model number from the
                                // case label. The second and third arguments differ between the
                                // three calls, and lang is passed through unchanged.
                                ScanSlot2FunctionTable[1] = GetFunctionTable(1, 0, 1, lang);            //V,Freq,Pulse
                                ScanSlot2FunctionNoOHM4Table[1] = GetFunctionTable(1, 0, 0, lang);     //V

 
                                ScanSlot2Function_CurrentTable[1] = GetFunctionTable(1, 1, 0, lang);  //mA
                                 
 
                                // The alarm tables do not depend on the card model: every case in
                                // every language calls these two with 0 and lang. The results
                                // replace the shared ScanAlarmModeTable and ScanAlarmOutTable
                                // fields that the alarm cells are bound to.
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                // The grid must already hold at least
                                // Global.ScanSlot2TotalChannel[1] rows, because Rows[ii] throws
                                // ArgumentOutOfRangeException for a missing row and the catch
                                // block then reports it. A count of 0 skips the loop, so only the
                                // tables are rebuilt.
                                for (ii = 0; ii < Global.ScanSlot2TotalChannel[1]; ii++)
                                {
                                    // Column 3 receives the function table, column 11 the
                                    // alarm-mode table and column 14 the alarm-output table. Each
                                    // cast throws InvalidCastException if that column's cell is
                                    // not a DataGridViewComboBoxCell, which ends the update for
                                    // all remaining rows.
                                    DataGridViewComboBoxCell channel_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[ii].Cells[3];
                                    DataGridViewComboBoxCell alarmMode_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[ii].Cells[11];
                                    DataGridViewComboBoxCell alarmOut_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[ii].Cells[14];
                                    // Model-1 rows fall into three bands by index. Rows 0 to 9 get
                                    // ScanSlot2FunctionTable[1], rows 10 to 19 get
                                    // ScanSlot2FunctionNoOHM4Table[1], and rows from 20 on fall to
                                    // the else branch with ScanSlot2Function_CurrentTable[1]. With
                                    // 24 channels, for example, rows 20 to 23 are bound to the
                                    // current table. The ii >= 0 part holds for every loop value.
                                    if (ii >= 0 && ii < 20)
                                    {
                                        if (ii < 10) //為1500DCA interconnect ，10ch才能量測電流
                                        {
                                        
                                            channel_Cell.DataSource = ScanSlot2FunctionTable[1];
                                        }
                                        else
                                        {
                                            channel_Cell.DataSource = ScanSlot2FunctionNoOHM4Table[1];
                                        }
                                        // Each cell gets its font individually. The English branch
                                        // pairs Global.myFontArialN_9_75 with the string arrays
                                        // that carry no CHT or CHS suffix, so font and text arrays
                                        // change together between branches.
                                        channel_Cell.Style.Font = Global.myFontArialN_9_75;
                                        // NullValue is the text a DataGridView cell shows while
                                        // its Value is null, so the channel's stored function
                                        // appears without setting Value. The stored Function
                                        // number indexes FunctionString directly: with Function =
                                        // 2 the cell shows FunctionString[2]. A number past the
                                        // array's end throws IndexOutOfRangeException, which stops
                                        // the loop.
                                        channel_Cell.Style.NullValue = FunctionString[Global.ScanSlot2ChannelParameter[1, ii].Function];

                                        // Every alarm-mode cell is bound to the same
                                        // ScanAlarmModeTable object. The stored AlarmMode number
                                        // picks the AlarmModeString entry that is shown until the
                                        // cell gets a value.
                                        alarmMode_Cell.DataSource = ScanAlarmModeTable;
                                        alarmMode_Cell.Style.Font = Global.myFontArialN_9_75;
                                        alarmMode_Cell.Style.NullValue = AlarmModeString[Global.ScanSlot2ChannelParameter[1, ii].AlarmMode];

                                        // Alarm-output cells follow the same pattern. They use
                                        // ScanAlarmOutTable, and the stored AlarmOut number is the
                                        // index into AlarmOutString.
                                        alarmOut_Cell.DataSource = ScanAlarmOutTable;
                                        alarmOut_Cell.Style.Font = Global.myFontArialN_9_75;
                                        alarmOut_Cell.Style.NullValue = AlarmOutString[Global.ScanSlot2ChannelParameter[1, ii].AlarmOut];
                                    }
                                    else
                                    {
                                        // Rows from 20 upward differ only in their function table.
                                        // Their font, NullValue text and alarm cells are set
                                        // exactly as in the first 20 rows.
                                        channel_Cell.DataSource = ScanSlot2Function_CurrentTable[1];
                                        channel_Cell.Style.Font = Global.myFontArialN_9_75;
                                        channel_Cell.Style.NullValue = FunctionString[Global.ScanSlot2ChannelParameter[1, ii].Function];

                                        alarmMode_Cell.DataSource = ScanAlarmModeTable;
                                        alarmMode_Cell.Style.Font = Global.myFontArialN_9_75;
                                        alarmMode_Cell.Style.NullValue = AlarmModeString[Global.ScanSlot2ChannelParameter[1, ii].AlarmMode];

                                        alarmOut_Cell.DataSource = ScanAlarmOutTable;
                                        alarmOut_Cell.Style.Font = Global.myFontArialN_9_75;
                                        alarmOut_Cell.Style.NullValue = AlarmOutString[Global.ScanSlot2ChannelParameter[1, ii].AlarmOut];
 
                                    }
                                }
                                break;
                            // Model 3 splits its rows in two at row 10. Rows 0 to 9 get
                            // ScanSlot2FunctionTable[1], and every later row up to
                            // Global.ScanSlot2TotalChannel[1] gets
                            // ScanSlot2FunctionNoOHM4Table[1].
                            case 3://"1500MUX"
 
 

                                ScanSlot2FunctionTable[1] = GetFunctionTable(3, 0, 1, lang);            //V,Freq,Pulse
                                ScanSlot2FunctionNoOHM4Table[1] = GetFunctionTable(3, 0, 0, lang);     //V


                                ScanSlot2Function_CurrentTable[1] = GetFunctionTable(3, 1, 0, lang);  //mA
                                 
 
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                // The loop bound again comes from the slot's stored channel count.
                                // A grid with fewer rows than that count fails at the first
                                // missing row.
                                for (i = 0; i < Global.ScanSlot2TotalChannel[1]; i++)
                                {
                                    DataGridViewComboBoxCell channel_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell alarmMode_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell alarmOut_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[14];
                                    // The range test matches the loop condition, so every row the
                                    // loop visits enters this block.
                                    if (i >= 0 && i < Global.ScanSlot2TotalChannel[1])
                                    {
                                        // With 20 channels, rows 0 to 9 are bound to the full
                                        // table and rows 10 to 19 to the NoOHM4 table.
                                        if (i < 10) //1500MUX Max 20 ch一道mini-matrix以及一道5A_CT，需先選擇為Interconnect Control in CT clip setup（10ch)時才可量測最高10ch一般ACDC I量測
                                        {
                                            channel_Cell.DataSource = ScanSlot2FunctionTable[1];
                                        }
                                        else
                                        {
                                            channel_Cell.DataSource = ScanSlot2FunctionNoOHM4Table[1];
                                        }

                                        channel_Cell.Style.Font = Global.myFontArialN_9_75;
                                        // The NullValue lookup matches model 1: row i's stored
                                        // Function number indexes FunctionString.
                                        channel_Cell.Style.NullValue =FunctionString[Global.ScanSlot2ChannelParameter[1,i].Function];

                                        alarmMode_Cell.DataSource = ScanAlarmModeTable;
                                        alarmMode_Cell.Style.Font = Global.myFontArialN_9_75;
                                        alarmMode_Cell.Style.NullValue = AlarmModeString[Global.ScanSlot2ChannelParameter[1, i].AlarmMode];

                                        alarmOut_Cell.DataSource = ScanAlarmOutTable;
                                        alarmOut_Cell.Style.Font = Global.myFontArialN_9_75;
                                        alarmOut_Cell.Style.NullValue = AlarmOutString[Global.ScanSlot2ChannelParameter[1, i].AlarmOut];
                                    }
                                }
                                break;
                            // Model 5 binds every row within the stored channel count to
                            // ScanSlot2FunctionTable[1] with no split, so each channel offers the
                            // same function list.
                            case 5://"1500IV"
                                ScanSlot2FunctionTable[1] = GetFunctionTable(5, 0, 1, lang);            //V,Freq,Pulse
                                ScanSlot2FunctionNoOHM4Table[1] = GetFunctionTable(5, 0, 0, lang);     //V


                                ScanSlot2Function_CurrentTable[1] = GetFunctionTable(5, 1, 0, lang);  //mA
                                 
 
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                // Uses j as the counter and stops at
                                // Global.ScanSlot2TotalChannel[1].
                                for (j = 0; j < Global.ScanSlot2TotalChannel[1]; j++)
                                {
                                    DataGridViewComboBoxCell channel_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[j].Cells[3];
                                    DataGridViewComboBoxCell alarmMode_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[j].Cells[11];
                                    DataGridViewComboBoxCell alarmOut_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[j].Cells[14];
                                    if (j >= 0 && j < Global.ScanSlot2TotalChannel[1])
                                    {
                                        // Every model-5 row gets the full function table, whatever
                                        // its index.
                                        channel_Cell.DataSource = ScanSlot2FunctionTable[1];
                                         
                                        channel_Cell.Style.Font = Global.myFontArialN_9_75;
                                        channel_Cell.Style.NullValue =FunctionString[Global.ScanSlot2ChannelParameter[1,j].Function];

                                        alarmMode_Cell.DataSource = ScanAlarmModeTable;
                                        alarmMode_Cell.Style.Font = Global.myFontArialN_9_75;
                                        alarmMode_Cell.Style.NullValue = AlarmModeString[Global.ScanSlot2ChannelParameter[1, j].AlarmMode];

                                        alarmOut_Cell.DataSource = ScanAlarmOutTable;
                                        alarmOut_Cell.Style.Font = Global.myFontArialN_9_75;
                                        alarmOut_Cell.Style.NullValue = AlarmOutString[Global.ScanSlot2ChannelParameter[1, j].AlarmOut];
                                    }
                                }
                                break;
                            // Model 6 splits at row 8 instead of 10. Rows 0 to 7 get the full
                            // table and every later row the NoOHM4 table; with 16 channels, rows 8
                            // to 15 are the ones on the NoOHM4 table.
                            case 6://"1500GPIB_V1"
                                ScanSlot2FunctionTable[1] = GetFunctionTable(6, 0, 1, lang);            //V,Freq,Pulse
                                ScanSlot2FunctionNoOHM4Table[1] = GetFunctionTable(6, 0, 0, lang);     //V

                                ScanSlot2Function_CurrentTable[1] = GetFunctionTable(6, 1, 0, lang);  //mA
                                 
 
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                for (ii = 0; ii < Global.ScanSlot2TotalChannel[1]; ii++)
                                {
                                    DataGridViewComboBoxCell channel_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[ii].Cells[3];
                                    DataGridViewComboBoxCell alarmMode_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[ii].Cells[11];
                                    DataGridViewComboBoxCell alarmOut_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[ii].Cells[14];
                                    if (ii >= 0 && ii < Global.ScanSlot2TotalChannel[1])
                                    {
                                        // Eight is the split point for model 6, so row 7 is the
                                        // last row on the full table.
                                        if (ii < 8)
                                        {
                                            channel_Cell.DataSource = ScanSlot2FunctionTable[1];
                                        }
                                        else
                                        {
                                            channel_Cell.DataSource = ScanSlot2FunctionNoOHM4Table[1];
                                        }
                                        channel_Cell.Style.Font = Global.myFontArialN_9_75;
                                        channel_Cell.Style.NullValue =FunctionString[Global.ScanSlot2ChannelParameter[1,ii].Function];

                                        alarmMode_Cell.DataSource = ScanAlarmModeTable;
                                        alarmMode_Cell.Style.Font = Global.myFontArialN_9_75;
                                        alarmMode_Cell.Style.NullValue = AlarmModeString[Global.ScanSlot2ChannelParameter[1, ii].AlarmMode];

                                        alarmOut_Cell.DataSource = ScanAlarmOutTable;
                                        alarmOut_Cell.Style.Font = Global.myFontArialN_9_75;
                                        alarmOut_Cell.Style.NullValue = AlarmOutString[Global.ScanSlot2ChannelParameter[1, ii].AlarmOut];
                                    }
                                }
                                break;
                            // Model 4 has three bands, split at rows 4 and 8. Rows 0 to 3 take the
                            // full table, rows 4 to 7 the NoOHM4 table, and rows 8 upward the
                            // current table. With 12 channels, rows 8 to 11 go to the else branch.
                            case 4://"1500GPIB"
                                ScanSlot2FunctionTable[1] = GetFunctionTable(4, 0, 1, lang);            //V,Freq,Pulse
                                ScanSlot2FunctionNoOHM4Table[1] = GetFunctionTable(4, 0, 0, lang);     //V

                                ScanSlot2Function_CurrentTable[1] = GetFunctionTable(4, 1, 0, lang);  //mA
                                 
 
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                // Uses iii as the counter with the slot's stored channel count as
                                // the bound. The third band only appears when that count exceeds
                                // 8.
                                for (iii = 0; iii < Global.ScanSlot2TotalChannel[1]; iii++)
                                {
                                    DataGridViewComboBoxCell channel_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[iii].Cells[3];
                                    DataGridViewComboBoxCell alarmMode_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[iii].Cells[11];
                                    DataGridViewComboBoxCell alarmOut_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[iii].Cells[14];
                                    if (iii >= 0 && iii < 8)
                                    {
                                        // Within the first eight rows, the first four keep the
                                        // full table.
                                        if (iii < 4)
                                        {
                                            channel_Cell.DataSource = ScanSlot2FunctionTable[1];
                                        }
                                        else
                                        {
                                            channel_Cell.DataSource = ScanSlot2FunctionNoOHM4Table[1];
                                        }
                                        channel_Cell.Style.Font = Global.myFontArialN_9_75;
                                        // Same NullValue rule as the other models: the stored
                                        // Function number is the index into FunctionString.
                                        channel_Cell.Style.NullValue =FunctionString[Global.ScanSlot2ChannelParameter[1, iii].Function];

                                        alarmMode_Cell.DataSource = ScanAlarmModeTable;
                                        alarmMode_Cell.Style.Font = Global.myFontArialN_9_75;
                                        alarmMode_Cell.Style.NullValue = AlarmModeString[Global.ScanSlot2ChannelParameter[1, iii].AlarmMode];

                                        alarmOut_Cell.DataSource = ScanAlarmOutTable;
                                        alarmOut_Cell.Style.Font = Global.myFontArialN_9_75;
                                        alarmOut_Cell.Style.NullValue = AlarmOutString[Global.ScanSlot2ChannelParameter[1, iii].AlarmOut];
                                    }
                                    else
                                    {
                                        // Rows 8 and above get ScanSlot2Function_CurrentTable[1].
                                        // Their alarm cells are set the same way as in the first
                                        // eight rows.
                                        channel_Cell.DataSource = ScanSlot2Function_CurrentTable[1];
                                        channel_Cell.Style.Font = Global.myFontArialN_9_75;
                                        channel_Cell.Style.NullValue =FunctionString[Global.ScanSlot2ChannelParameter[1, iii].Function];

                                        alarmMode_Cell.DataSource = ScanAlarmModeTable;
                                        alarmMode_Cell.Style.Font = Global.myFontArialN_9_75;
                                        alarmMode_Cell.Style.NullValue = AlarmModeString[Global.ScanSlot2ChannelParameter[1, iii].AlarmMode];

                                        alarmOut_Cell.DataSource = ScanAlarmOutTable;
                                        alarmOut_Cell.Style.Font = Global.myFontArialN_9_75;
                                        alarmOut_Cell.Style.NullValue = AlarmOutString[Global.ScanSlot2ChannelParameter[1, iii].AlarmOut];
 
                                    }
                                }
                                break;
                            // Model 2 does not read Global.ScanSlot2TotalChannel[1]; it always
                            // walks 32 rows, so the grid needs at least 32 rows. With fewer,
                            // Rows[ch] throws once ch reaches the row count, and the catch block
                            // reports it after the earlier rows were updated.
                            case 2://"1500ARB"
                                ScanSlot2FunctionTable[1] = GetFunctionTable(2, 0, 1, lang);            //V,Freq,Pulse
                                ScanSlot2FunctionNoOHM4Table[1] = GetFunctionTable(2, 0, 0, lang);     //V
                                ScanSlot2Function_CurrentTable[1] = GetFunctionTable(2, 1, 0, lang);  //mA
 
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (ch = 0; ch < 32; ch++)
                                {
                                    DataGridViewComboBoxCell channel_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[ch].Cells[3];
                                    DataGridViewComboBoxCell alarmMode_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[ch].Cells[11];
                                    DataGridViewComboBoxCell alarmOut_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[ch].Cells[14];

                                    // Model 2 has no split: every one of the 32 rows gets the full
                                    // function table.
                                    channel_Cell.DataSource = ScanSlot2FunctionTable[1];

                                    channel_Cell.Style.Font = Global.myFontArialN_9_75;
                                    // Models 2 and 7 show their stored function through
                                    // MatrixFunctionString rather than FunctionString. The same
                                    // Function number therefore reads from a different text array
                                    // than on the other five models.
                                    channel_Cell.Style.NullValue = MatrixFunctionString[Global.ScanSlot2ChannelParameter[1, ch].Function];

                                    alarmMode_Cell.DataSource = ScanAlarmModeTable;
                                    alarmMode_Cell.Style.Font = Global.myFontArialN_9_75;
                                    alarmMode_Cell.Style.NullValue = AlarmModeString[Global.ScanSlot2ChannelParameter[1, ch].AlarmMode];

                                    alarmOut_Cell.DataSource = ScanAlarmOutTable;
                                    alarmOut_Cell.Style.Font = Global.myFontArialN_9_75;
                                    alarmOut_Cell.Style.NullValue = AlarmOutString[Global.ScanSlot2ChannelParameter[1, ch].AlarmOut];
                                }
                                break;
                            // Model 7 walks a fixed 20 rows, regardless of the stored channel
                            // count. Every row gets the full table, and the NullValue comes from
                            // the matrix text array. A grid with fewer than 20 rows fails at the
                            // first missing one.
                            case 7://"60-827"
                                ScanSlot2FunctionTable[1] = GetFunctionTable(7, 0, 1, lang);            //V,Freq,Pulse
                                ScanSlot2FunctionNoOHM4Table[1] = GetFunctionTable(7, 0, 0, lang);     //V
                                ScanSlot2Function_CurrentTable[1] = GetFunctionTable(7, 1, 0, lang);  //mA
 
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (ii = 0; ii < 20; ii++)
                                {
                                    DataGridViewComboBoxCell channel_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[ii].Cells[3];
                                    DataGridViewComboBoxCell alarmMode_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[ii].Cells[11];
                                    DataGridViewComboBoxCell alarmOut_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[ii].Cells[14];

                                    channel_Cell.DataSource = ScanSlot2FunctionTable[1];

                                    channel_Cell.Style.Font = Global.myFontArialN_9_75;
                                    // The matrix text array is indexed by the stored Function
                                    // number exactly as FunctionString is for the other models.
                                    channel_Cell.Style.NullValue =MatrixFunctionString[Global.ScanSlot2ChannelParameter[1,ii].Function];

                                    alarmMode_Cell.DataSource = ScanAlarmModeTable;
                                    alarmMode_Cell.Style.Font = Global.myFontArialN_9_75;
                                    alarmMode_Cell.Style.NullValue = AlarmModeString[Global.ScanSlot2ChannelParameter[1, ii].AlarmMode];

                                    alarmOut_Cell.DataSource = ScanAlarmOutTable;
                                    alarmOut_Cell.Style.Font = Global.myFontArialN_9_75;
                                    alarmOut_Cell.Style.NullValue = AlarmOutString[Global.ScanSlot2ChannelParameter[1, ii].AlarmOut];
                                }
                                break;
 
                        }
                        // Ends the English branch. The TW and CH branches below repeat the same
                        // case layout.
                        break;

                    // The TW branch uses the same row bands and counts as the English branch for
                    // every model. Each cell instead gets Global.myFontCHT_9_75 and takes its
                    // NullValue from the CHT string arrays. A change to a band in one branch has
                    // to be made in all three, or the languages show different layouts.
                    case 1://"TW":
                        // As in the English branch, models other than 1 to 7 match no case and
                        // leave the grid unchanged.
                        switch (Global.ScanSlot2CardModel[1])
                        {
                            // Model 1 in the TW branch, with the same three bands as the English
                            // version. lang is passed on to GetFunctionTable and the alarm-table
                            // builders as there.
                            case 1://"1500DR"
                                ScanSlot2FunctionTable[1] = GetFunctionTable(1, 0, 1, lang);            //V,Freq,Pulse
                                ScanSlot2FunctionNoOHM4Table[1] = GetFunctionTable(1, 0, 0, lang);     //V

                                ScanSlot2Function_CurrentTable[1] = GetFunctionTable(1, 1, 0, lang);  //mA
 
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                // The grid needs Global.ScanSlot2TotalChannel[1] rows here as
                                // well.
                                for (ii = 0; ii < Global.ScanSlot2TotalChannel[1]; ii++)
                                {
                                    DataGridViewComboBoxCell channel_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[ii].Cells[3];
                                    DataGridViewComboBoxCell alarmMode_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[ii].Cells[11];
                                    DataGridViewComboBoxCell alarmOut_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[ii].Cells[14];
                                    // Rows below 20 enter this block. For example, row 15 takes
                                    // the NoOHM4 table in the inner else, and row 22 takes the
                                    // current table in the outer else.
                                    if (ii >= 0 && ii < 20)
                                    {
                                        if (ii < 10)
                                        {
                                            channel_Cell.DataSource = ScanSlot2FunctionTable[1];
                                        }
                                        else
                                        {
                                            channel_Cell.DataSource = ScanSlot2FunctionNoOHM4Table[1];
                                        }
 
                                        // The TW font replaces Global.myFontArialN_9_75 on all
                                        // three cells of the row.
                                        channel_Cell.Style.Font =Global.myFontCHT_9_75;
                                        // FunctionCHTString is indexed by the same stored Function
                                        // number as FunctionString. It must have an entry for
                                        // every number the channels can hold, or the lookup throws
                                        // IndexOutOfRangeException and ends the update.
                                        channel_Cell.Style.NullValue =FunctionCHTString[Global.ScanSlot2ChannelParameter[1,ii].Function];

                                        alarmMode_Cell.DataSource = ScanAlarmModeTable;
                                        alarmMode_Cell.Style.Font = Global.myFontCHT_9_75;
                                        // AlarmModeCHTString and AlarmOutCHTString follow the same
                                        // rule: the stored number is the array index.
                                        alarmMode_Cell.Style.NullValue = AlarmModeCHTString[Global.ScanSlot2ChannelParameter[1, ii].AlarmMode];

                                        alarmOut_Cell.DataSource = ScanAlarmOutTable;
                                        alarmOut_Cell.Style.Font = Global.myFontCHT_9_75;
                                        alarmOut_Cell.Style.NullValue = AlarmOutCHTString[Global.ScanSlot2ChannelParameter[1, ii].AlarmOut];
                                    }
                                    else
                                    {
                                        // Rows from 20 upward in the TW branch differ only in
                                        // their function table. The CHT texts and font match the
                                        // rows above.
                                        channel_Cell.DataSource = ScanSlot2Function_CurrentTable[1];
                                        channel_Cell.Style.Font = Global.myFontCHT_9_75;
                                        channel_Cell.Style.NullValue =FunctionCHTString[Global.ScanSlot2ChannelParameter[1,ii].Function];

                                        alarmMode_Cell.DataSource = ScanAlarmModeTable;
                                        alarmMode_Cell.Style.Font = Global.myFontCHT_9_75;
                                        alarmMode_Cell.Style.NullValue = AlarmModeCHTString[Global.ScanSlot2ChannelParameter[1, ii].AlarmMode];

                                        alarmOut_Cell.DataSource = ScanAlarmOutTable;
                                        alarmOut_Cell.Style.Font = Global.myFontCHT_9_75;
                                        alarmOut_Cell.Style.NullValue = AlarmOutCHTString[Global.ScanSlot2ChannelParameter[1, ii].AlarmOut];
 
                                    }
                                }
                                break;
                            // Model 3 in the TW branch, split at row 10 like the English version
                            // but counted with ii instead of i.
                            case 3://"1500MUX"

                                ScanSlot2FunctionTable[1] = GetFunctionTable(3, 0, 1, lang);            //V,Freq,Pulse
                                ScanSlot2FunctionNoOHM4Table[1] = GetFunctionTable(3, 0, 0, lang);     //V

 
                                ScanSlot2Function_CurrentTable[1] = GetFunctionTable(3, 1, 0, lang);  //mA
                                 
 
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                // Bounded by the stored channel count, so a grid with fewer rows
                                // fails at the first missing one.
                                for (ii = 0; ii < Global.ScanSlot2TotalChannel[1]; ii++)
                                {
                                    DataGridViewComboBoxCell channel_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[ii].Cells[3];
                                    DataGridViewComboBoxCell alarmMode_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[ii].Cells[11];
                                    DataGridViewComboBoxCell alarmOut_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[ii].Cells[14];
                                    if (ii >= 0 && ii < Global.ScanSlot2TotalChannel[1])
                                    {
                                        // Rows 0 to 9 get the full table and the rest the NoOHM4
                                        // table; with 14 channels, rows 10 to 13 are the NoOHM4
                                        // ones.
                                        if (ii < 10)
                                        {
                                            channel_Cell.DataSource = ScanSlot2FunctionTable[1];
                                        }
                                        else
                                        {
                                            channel_Cell.DataSource = ScanSlot2FunctionNoOHM4Table[1];
                                        }

                                        channel_Cell.Style.Font =Global.myFontCHT_9_75;
                                        // The NullValue text comes from FunctionCHTString, indexed
                                        // by row ii's stored Function number.
                                        channel_Cell.Style.NullValue = FunctionCHTString[Global.ScanSlot2ChannelParameter[1, ii].Function];

                                        alarmMode_Cell.DataSource = ScanAlarmModeTable;
                                        alarmMode_Cell.Style.Font = Global.myFontCHT_9_75;
                                        alarmMode_Cell.Style.NullValue = AlarmModeCHTString[Global.ScanSlot2ChannelParameter[1, ii].AlarmMode];

                                        alarmOut_Cell.DataSource = ScanAlarmOutTable;
                                        alarmOut_Cell.Style.Font = Global.myFontCHT_9_75;
                                        alarmOut_Cell.Style.NullValue = AlarmOutCHTString[Global.ScanSlot2ChannelParameter[1, ii].AlarmOut];
 
                                    }
                                }
                                break;
                            // Model 5 in the TW branch: every row within the stored channel count
                            // gets the full table.
                            case 5://"1500IV"
                                ScanSlot2FunctionTable[1] = GetFunctionTable(5, 0, 1, lang);            //V,Freq,Pulse
                                ScanSlot2FunctionNoOHM4Table[1] = GetFunctionTable(5, 0, 0, lang);     //V

 
                                ScanSlot2Function_CurrentTable[1] = GetFunctionTable(5, 1, 0, lang);  //mA
                                 
 
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (ii = 0; ii < Global.ScanSlot2TotalChannel[1]; ii++)
                                {
                                    DataGridViewComboBoxCell channel_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[ii].Cells[3];
                                    DataGridViewComboBoxCell alarmMode_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[ii].Cells[11];
                                    DataGridViewComboBoxCell alarmOut_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[ii].Cells[14];
                                    if (ii >= 0 && ii < Global.ScanSlot2TotalChannel[1])
                                    {
                                        // No split for model 5, so row index plays no part in the
                                        // choice of table.
                                        channel_Cell.DataSource = ScanSlot2FunctionTable[1];
                                         
                                        channel_Cell.Style.Font = Global.myFontCHT_9_75;
                                        channel_Cell.Style.NullValue = FunctionCHTString[Global.ScanSlot2ChannelParameter[1,ii].Function];

                                        alarmMode_Cell.DataSource = ScanAlarmModeTable;
                                        alarmMode_Cell.Style.Font = Global.myFontCHT_9_75;
                                        alarmMode_Cell.Style.NullValue = AlarmModeCHTString[Global.ScanSlot2ChannelParameter[1, ii].AlarmMode];

                                        alarmOut_Cell.DataSource = ScanAlarmOutTable;
                                        alarmOut_Cell.Style.Font = Global.myFontCHT_9_75;
                                        alarmOut_Cell.Style.NullValue = AlarmOutCHTString[Global.ScanSlot2ChannelParameter[1, ii].AlarmOut];
                                    }
                                }
                                break;
                            // Model 6 in the TW branch is split at row 8. Rows 0 to 7 get the full
                            // table and the rest the NoOHM4 table.
                            case 6://"1500GPIB_V1"
                                ScanSlot2FunctionTable[1] = GetFunctionTable(6, 0, 1, lang);            //V,Freq,Pulse
                                ScanSlot2FunctionNoOHM4Table[1] = GetFunctionTable(6, 0, 0, lang);     //V

 
                                ScanSlot2Function_CurrentTable[1] = GetFunctionTable(6, 1, 0, lang);  //mA
                                 
 
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (ii = 0; ii < Global.ScanSlot2TotalChannel[1]; ii++)
                                {
                                    DataGridViewComboBoxCell channel_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[ii].Cells[3];
                                    DataGridViewComboBoxCell alarmMode_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[ii].Cells[11];
                                    DataGridViewComboBoxCell alarmOut_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[ii].Cells[14];
                                    if (ii >= 0 && ii < Global.ScanSlot2TotalChannel[1])
                                    {
                                        // Row 8 is the first row bound to the NoOHM4 table for
                                        // this model.
                                        if (ii < 8)
                                        {
                                            channel_Cell.DataSource = ScanSlot2FunctionTable[1];
                                        }
                                        else
                                        {
                                            channel_Cell.DataSource = ScanSlot2FunctionNoOHM4Table[1];
                                        }
                                        channel_Cell.Style.Font =Global.myFontCHT_9_75;
                                        channel_Cell.Style.NullValue = FunctionCHTString[Global.ScanSlot2ChannelParameter[1, ii].Function];

                                        alarmMode_Cell.DataSource = ScanAlarmModeTable;
                                        alarmMode_Cell.Style.Font = Global.myFontCHT_9_75;
                                        alarmMode_Cell.Style.NullValue = AlarmModeCHTString[Global.ScanSlot2ChannelParameter[1, ii].AlarmMode];

                                        alarmOut_Cell.DataSource = ScanAlarmOutTable;
                                        alarmOut_Cell.Style.Font = Global.myFontCHT_9_75;
                                        alarmOut_Cell.Style.NullValue = AlarmOutCHTString[Global.ScanSlot2ChannelParameter[1, ii].AlarmOut];
                                    }
                                }
                                break;
                            // Model 4 in the TW branch, split at rows 4 and 8 as in the English
                            // version.
                            case 4://"1500GPIB"
                                ScanSlot2FunctionTable[1] = GetFunctionTable(4, 0, 1, lang);            //V,Freq,Pulse
                                ScanSlot2FunctionNoOHM4Table[1] = GetFunctionTable(4, 0, 0, lang);     //V

 
                                ScanSlot2Function_CurrentTable[1] = GetFunctionTable(4, 1, 0, lang);  //mA
                                 
 
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                // Rows beyond 7 exist only when the stored channel count exceeds
                                // 8.
                                for (ii = 0; ii < Global.ScanSlot2TotalChannel[1]; ii++)
                                {
                                    DataGridViewComboBoxCell channel_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[ii].Cells[3];
                                    DataGridViewComboBoxCell alarmMode_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[ii].Cells[11];
                                    DataGridViewComboBoxCell alarmOut_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[ii].Cells[14];
                                    // Rows 0 to 7 enter here. Row 3 is the last on the full table,
                                    // and row 4 the first on the NoOHM4 table.
                                    if (ii >= 0 && ii < 8)
                                    {
                                        if (ii < 4)
                                        {
                                            channel_Cell.DataSource = ScanSlot2FunctionTable[1];
                                        }
                                        else
                                        {
                                            channel_Cell.DataSource = ScanSlot2FunctionNoOHM4Table[1];
                                        }
                                        channel_Cell.Style.Font = Global.myFontCHT_9_75;
                                        channel_Cell.Style.NullValue =FunctionCHTString[Global.ScanSlot2ChannelParameter[1,ii].Function];

                                        alarmMode_Cell.DataSource = ScanAlarmModeTable;
                                        alarmMode_Cell.Style.Font = Global.myFontCHT_9_75;
                                        alarmMode_Cell.Style.NullValue = AlarmModeCHTString[Global.ScanSlot2ChannelParameter[1, ii].AlarmMode];

                                        alarmOut_Cell.DataSource = ScanAlarmOutTable;
                                        alarmOut_Cell.Style.Font = Global.myFontCHT_9_75;
                                        alarmOut_Cell.Style.NullValue = AlarmOutCHTString[Global.ScanSlot2ChannelParameter[1, ii].AlarmOut];
                                    }
                                    else
                                    {
                                        // Rows 8 upward take ScanSlot2Function_CurrentTable[1],
                                        // with the same CHT alarm texts as the rows above.
                                        channel_Cell.DataSource = ScanSlot2Function_CurrentTable[1];
                                        channel_Cell.Style.Font = Global.myFontCHT_9_75;
                                        channel_Cell.Style.NullValue =FunctionCHTString[Global.ScanSlot2ChannelParameter[1,ii].Function];

                                        alarmMode_Cell.DataSource = ScanAlarmModeTable;
                                        alarmMode_Cell.Style.Font = Global.myFontCHT_9_75;
                                        alarmMode_Cell.Style.NullValue = AlarmModeCHTString[Global.ScanSlot2ChannelParameter[1, ii].AlarmMode];

                                        alarmOut_Cell.DataSource = ScanAlarmOutTable;
                                        alarmOut_Cell.Style.Font = Global.myFontCHT_9_75;
                                        alarmOut_Cell.Style.NullValue = AlarmOutCHTString[Global.ScanSlot2ChannelParameter[1, ii].AlarmOut];
 
                                    }
                                }
                                break;
                            // Model 2 in the TW branch walks a fixed 32 rows, all on the full
                            // table. The displayed function comes from MatrixFunctionCHTString.
                            case 2://"1500ARB"
                                ScanSlot2FunctionTable[1] = GetFunctionTable(2, 0, 1, lang);            //V,Freq,Pulse
                                ScanSlot2FunctionNoOHM4Table[1] = GetFunctionTable(2, 0, 0, lang);     //V

 
                                ScanSlot2Function_CurrentTable[1] = GetFunctionTable(2, 1, 0, lang);  //mA
                                 
 
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                // The count is fixed at 32 rather than read from
                                // Global.ScanSlot2TotalChannel[1], so a shorter grid throws at the
                                // first missing row.
                                for (ch = 0; ch < 32; ch++)
                                {
                                    DataGridViewComboBoxCell channel_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[ch].Cells[3];
                                    DataGridViewComboBoxCell alarmMode_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[ch].Cells[11];
                                    DataGridViewComboBoxCell alarmOut_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[ch].Cells[14];

                                    channel_Cell.DataSource = ScanSlot2FunctionTable[1];

                                    channel_Cell.Style.Font = Global.myFontCHT_9_75;
                                    // The matrix models use MatrixFunctionCHTString here, the CHT
                                    // counterpart of MatrixFunctionString.
                                    channel_Cell.Style.NullValue =MatrixFunctionCHTString[Global.ScanSlot2ChannelParameter[1,ch].Function];

                                    alarmMode_Cell.DataSource = ScanAlarmModeTable;
                                    alarmMode_Cell.Style.Font = Global.myFontCHT_9_75;
                                    alarmMode_Cell.Style.NullValue = AlarmModeCHTString[Global.ScanSlot2ChannelParameter[1, ch].AlarmMode];

                                    alarmOut_Cell.DataSource = ScanAlarmOutTable;
                                    alarmOut_Cell.Style.Font = Global.myFontCHT_9_75;
                                    alarmOut_Cell.Style.NullValue = AlarmOutCHTString[Global.ScanSlot2ChannelParameter[1, ch].AlarmOut];
                                }
                                break;
                            // Model 7 in the TW branch: a fixed 20 rows, each on the full table,
                            // with matrix CHT texts.
                            case 7://"60-827"
                                ScanSlot2FunctionTable[1] = GetFunctionTable(7, 0, 1, lang);            //V,Freq,Pulse
                                ScanSlot2FunctionNoOHM4Table[1] = GetFunctionTable(7, 0, 0, lang);     //V

 
                                ScanSlot2Function_CurrentTable[1] = GetFunctionTable(7, 1, 0, lang);  //mA
                                 
 
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                // As in the English version, the 20-row count does not depend on
                                // the stored channel count.
                                for (ii = 0; ii < 20; ii++)
                                {
                                    DataGridViewComboBoxCell channel_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[ii].Cells[3];
                                    DataGridViewComboBoxCell alarmMode_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[ii].Cells[11];
                                    DataGridViewComboBoxCell alarmOut_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[ii].Cells[14];

                                    channel_Cell.DataSource = ScanSlot2FunctionTable[1];

                                    channel_Cell.Style.Font = Global.myFontCHT_9_75;
                                    // Same index rule: the stored Function number of row ii picks
                                    // the MatrixFunctionCHTString entry.
                                    channel_Cell.Style.NullValue =MatrixFunctionCHTString[Global.ScanSlot2ChannelParameter[1,ii].Function];

                                    alarmMode_Cell.DataSource = ScanAlarmModeTable;
                                    alarmMode_Cell.Style.Font = Global.myFontCHT_9_75;
                                    alarmMode_Cell.Style.NullValue = AlarmModeCHTString[Global.ScanSlot2ChannelParameter[1, ii].AlarmMode];

                                    alarmOut_Cell.DataSource = ScanAlarmOutTable;
                                    alarmOut_Cell.Style.Font = Global.myFontCHT_9_75;
                                    alarmOut_Cell.Style.NullValue = AlarmOutCHTString[Global.ScanSlot2ChannelParameter[1, ii].AlarmOut];
                                }
                                break;
 
                        }
                        // Ends the TW branch.
                        break;

                    // The CH branch repeats the per-model layouts, this time with
                    // Global.myFontCHS_9_75 and the CHS string arrays.
                    case 2://"CH":
                        // Again, only models 1 to 7 have a case; any other stored model leaves the
                        // grid as it was.
                        switch (Global.ScanSlot2CardModel[1])
                        {
                            // Model 1 in the CH branch: rows 0 to 9 get the full table, 10 to 19
                            // the NoOHM4 table, and 20 upward the current table.
                            case 1://"1500DR"
                                ScanSlot2FunctionTable[1] = GetFunctionTable(1, 0, 1, lang);            //V,Freq,Pulse
                                ScanSlot2FunctionNoOHM4Table[1] = GetFunctionTable(1, 0, 0, lang);     //V

 
                                ScanSlot2Function_CurrentTable[1] = GetFunctionTable(1, 1, 0, lang);  //mA
                                 
 
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                // The grid needs at least Global.ScanSlot2TotalChannel[1] rows
                                // here as well.
                                for (ii = 0; ii < Global.ScanSlot2TotalChannel[1]; ii++)
                                {
                                    DataGridViewComboBoxCell channel_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[ii].Cells[3];
                                    DataGridViewComboBoxCell alarmMode_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[ii].Cells[11];
                                    DataGridViewComboBoxCell alarmOut_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[ii].Cells[14];
                                    // With 22 channels, rows 0 to 9 take the full table and rows
                                    // 10 to 19 the NoOHM4 table. Rows 20 and 21 reach the else
                                    // branch below.
                                    if (ii >= 0 && ii < 20)
                                    {
                                        if (ii < 10)
                                        {
                                            channel_Cell.DataSource = ScanSlot2FunctionTable[1];
                                        }
                                        else
                                        {
                                            channel_Cell.DataSource = ScanSlot2FunctionNoOHM4Table[1];
                                        }
                                        // Each of the three cells gets Global.myFontCHS_9_75 in
                                        // this branch.
                                        channel_Cell.Style.Font = Global.myFontCHS_9_75;
                                        // FunctionCHSString must also have an entry for every
                                        // stored Function number, or the lookup throws and ends
                                        // the update.
                                        channel_Cell.Style.NullValue =FunctionCHSString[Global.ScanSlot2ChannelParameter[1,ii].Function];

                                        alarmMode_Cell.DataSource = ScanAlarmModeTable;
                                        alarmMode_Cell.Style.Font = Global.myFontCHS_9_75;
                                        alarmMode_Cell.Style.NullValue = AlarmModeCHSString[Global.ScanSlot2ChannelParameter[1, ii].AlarmMode];

                                        alarmOut_Cell.DataSource = ScanAlarmOutTable;
                                        alarmOut_Cell.Style.Font = Global.myFontCHS_9_75;
                                        alarmOut_Cell.Style.NullValue = AlarmOutCHSString[Global.ScanSlot2ChannelParameter[1, ii].AlarmOut];
                                    }
                                    else
                                    {
                                        // Rows from 20 upward take the current table, with the
                                        // same CHS texts and font as above.
                                        channel_Cell.DataSource = ScanSlot2Function_CurrentTable[1];
                                        channel_Cell.Style.Font = Global.myFontCHS_9_75;
                                        channel_Cell.Style.NullValue =FunctionCHSString[Global.ScanSlot2ChannelParameter[1,ii].Function];

                                        alarmMode_Cell.DataSource = ScanAlarmModeTable;
                                        alarmMode_Cell.Style.Font = Global.myFontCHS_9_75;
                                        alarmMode_Cell.Style.NullValue = AlarmModeCHSString[Global.ScanSlot2ChannelParameter[1, ii].AlarmMode];

                                        alarmOut_Cell.DataSource = ScanAlarmOutTable;
                                        alarmOut_Cell.Style.Font = Global.myFontCHS_9_75;
                                        alarmOut_Cell.Style.NullValue = AlarmOutCHSString[Global.ScanSlot2ChannelParameter[1, ii].AlarmOut];
 
                                    }
                                }
                                break;
                            // Model 3 in the CH branch, split at row 10 and counted with i.
                            case 3://"1500MUX"
                                ScanSlot2FunctionTable[1] = GetFunctionTable(3, 0, 1, lang);            //V,Freq,Pulse
                                ScanSlot2FunctionNoOHM4Table[1] = GetFunctionTable(3, 0, 0, lang);     //V


                                ScanSlot2Function_CurrentTable[1] = GetFunctionTable(3, 1, 0, lang);  //mA
                                 
 
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (i = 0; i < Global.ScanSlot2TotalChannel[1]; i++)
                                {
                                    DataGridViewComboBoxCell channel_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell alarmMode_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell alarmOut_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[14];
                                    if (i >= 0 && i < Global.ScanSlot2TotalChannel[1])
                                    {
                                        // Rows 0 to 9 get the full table, and from row 10 on the
                                        // NoOHM4 table.
                                        if (i < 10)
                                        {
                                            channel_Cell.DataSource = ScanSlot2FunctionTable[1];
                                        }
                                        else
                                        {
                                            channel_Cell.DataSource = ScanSlot2FunctionNoOHM4Table[1];
                                        }

                                        channel_Cell.Style.Font = Global.myFontCHS_9_75;
                                        channel_Cell.Style.NullValue =FunctionCHSString[Global.ScanSlot2ChannelParameter[1,i].Function];

                                        alarmMode_Cell.DataSource = ScanAlarmModeTable;
                                        alarmMode_Cell.Style.Font = Global.myFontCHS_9_75;
                                        alarmMode_Cell.Style.NullValue = AlarmModeCHSString[Global.ScanSlot2ChannelParameter[1, i].AlarmMode];

                                        alarmOut_Cell.DataSource = ScanAlarmOutTable;
                                        alarmOut_Cell.Style.Font = Global.myFontCHS_9_75;
                                        alarmOut_Cell.Style.NullValue = AlarmOutCHSString[Global.ScanSlot2ChannelParameter[1, i].AlarmOut];
                                    }
                                }
                                break;
                            // Model 5 in the CH branch: no split, with the full table on every row
                            // up to the stored channel count.
                            case 5://"1500IV"
                                ScanSlot2FunctionTable[1] = GetFunctionTable(5, 0, 1, lang);            //V,Freq,Pulse
                                ScanSlot2FunctionNoOHM4Table[1] = GetFunctionTable(5, 0, 0, lang);     //V


                                ScanSlot2Function_CurrentTable[1] = GetFunctionTable(5, 1, 0, lang);  //mA
                                 
 
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                for (i = 0; i < Global.ScanSlot2TotalChannel[1]; i++)
                                {
                                    DataGridViewComboBoxCell channel_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell alarmMode_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell alarmOut_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[14];
                                    if (i >= 0 && i < Global.ScanSlot2TotalChannel[1])
                                    {
                                        // Every model-5 row in this branch shares the same
                                        // ScanSlot2FunctionTable[1] object.
                                        channel_Cell.DataSource = ScanSlot2FunctionTable[1];
                                         
                                        channel_Cell.Style.Font = Global.myFontCHS_9_75;
                                        channel_Cell.Style.NullValue =FunctionCHSString[Global.ScanSlot2ChannelParameter[1,i].Function];

                                        alarmMode_Cell.DataSource = ScanAlarmModeTable;
                                        alarmMode_Cell.Style.Font = Global.myFontCHS_9_75;
                                        alarmMode_Cell.Style.NullValue = AlarmModeCHSString[Global.ScanSlot2ChannelParameter[1, i].AlarmMode];

                                        alarmOut_Cell.DataSource = ScanAlarmOutTable;
                                        alarmOut_Cell.Style.Font = Global.myFontCHS_9_75;
                                        alarmOut_Cell.Style.NullValue = AlarmOutCHSString[Global.ScanSlot2ChannelParameter[1, i].AlarmOut];
                                    }
                                }
                                break;
                            // Model 6 in the CH branch, split at row 8.
                            case 6://"1500GPIB_V1"
                                ScanSlot2FunctionTable[1] = GetFunctionTable(6, 0, 1, lang);            //V,Freq,Pulse
                                ScanSlot2FunctionNoOHM4Table[1] = GetFunctionTable(6, 0, 0, lang);     //V

                                ScanSlot2Function_CurrentTable[1] = GetFunctionTable(6, 1, 0, lang);  //mA
                                 
 
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                                for (i = 0; i < Global.ScanSlot2TotalChannel[1]; i++)
                                {
                                    DataGridViewComboBoxCell channel_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell alarmMode_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell alarmOut_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[14];
                                    if (i >= 0 && i < Global.ScanSlot2TotalChannel[1])
                                    {
                                        // With 10 channels, rows 8 and 9 are the only ones on the
                                        // NoOHM4 table.
                                        if (i < 8)
                                        {
                                            channel_Cell.DataSource = ScanSlot2FunctionTable[1];
                                        }
                                        else
                                        {
                                            channel_Cell.DataSource = ScanSlot2FunctionNoOHM4Table[1];
                                        }
                                        channel_Cell.Style.Font = Global.myFontCHS_9_75;
                                        channel_Cell.Style.NullValue =FunctionCHSString[Global.ScanSlot2ChannelParameter[1,i].Function];

                                        alarmMode_Cell.DataSource = ScanAlarmModeTable;
                                        alarmMode_Cell.Style.Font = Global.myFontCHS_9_75;
                                        alarmMode_Cell.Style.NullValue = AlarmModeCHSString[Global.ScanSlot2ChannelParameter[1, i].AlarmMode];

                                        alarmOut_Cell.DataSource = ScanAlarmOutTable;
                                        alarmOut_Cell.Style.Font = Global.myFontCHS_9_75;
                                        alarmOut_Cell.Style.NullValue = AlarmOutCHSString[Global.ScanSlot2ChannelParameter[1, i].AlarmOut];
                                    }
                                }
                                break;
                            // Model 4 in the CH branch, split at rows 4 and 8.
                            case 4://"1500GPIB"
                                ScanSlot2FunctionTable[1] = GetFunctionTable(4, 0, 1, lang);            //V,Freq,Pulse
                                ScanSlot2FunctionNoOHM4Table[1] = GetFunctionTable(4, 0, 0, lang);     //V

                                ScanSlot2Function_CurrentTable[1] = GetFunctionTable(4, 1, 0, lang);  //mA
                                 
 
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                for (i = 0; i < Global.ScanSlot2TotalChannel[1]; i++)
                                {
                                    DataGridViewComboBoxCell channel_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell alarmMode_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell alarmOut_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[14];
                                    // Rows 0 to 7 enter here. Rows 0 to 3 keep the full table and
                                    // rows 4 to 7 get the NoOHM4 table.
                                    if (i >= 0 && i < 8)
                                    {
                                        if (i < 4)
                                        {
                                            channel_Cell.DataSource = ScanSlot2FunctionTable[1];
                                        }
                                        else
                                        {
                                            channel_Cell.DataSource = ScanSlot2FunctionNoOHM4Table[1];
                                        }
                                        channel_Cell.Style.Font = Global.myFontCHS_9_75;
                                        channel_Cell.Style.NullValue =FunctionCHSString[Global.ScanSlot2ChannelParameter[1,i].Function];

                                        alarmMode_Cell.DataSource = ScanAlarmModeTable;
                                        alarmMode_Cell.Style.Font = Global.myFontCHS_9_75;
                                        alarmMode_Cell.Style.NullValue = AlarmModeCHSString[Global.ScanSlot2ChannelParameter[1, i].AlarmMode];

                                        alarmOut_Cell.DataSource = ScanAlarmOutTable;
                                        alarmOut_Cell.Style.Font = Global.myFontCHS_9_75;
                                        alarmOut_Cell.Style.NullValue = AlarmOutCHSString[Global.ScanSlot2ChannelParameter[1, i].AlarmOut];
                                    }
                                    else
                                    {
                                        // Rows 8 upward get the current table, with the CHS alarm
                                        // texts unchanged.
                                        channel_Cell.DataSource = ScanSlot2Function_CurrentTable[1];
                                        channel_Cell.Style.Font = Global.myFontCHS_9_75;
                                        channel_Cell.Style.NullValue =FunctionCHSString[Global.ScanSlot2ChannelParameter[1,i].Function];

                                        alarmMode_Cell.DataSource = ScanAlarmModeTable;
                                        alarmMode_Cell.Style.Font = Global.myFontCHS_9_75;
                                        alarmMode_Cell.Style.NullValue = AlarmModeCHSString[Global.ScanSlot2ChannelParameter[1, i].AlarmMode];

                                        alarmOut_Cell.DataSource = ScanAlarmOutTable;
                                        alarmOut_Cell.Style.Font = Global.myFontCHS_9_75;
                                        alarmOut_Cell.Style.NullValue = AlarmOutCHSString[Global.ScanSlot2ChannelParameter[1, i].AlarmOut];
 
                                    }
                                }
                                break;
                            // Model 2 in the CH branch: a fixed 32 rows with the full table and
                            // MatrixFunctionCHSString texts.
                            case 2://"1500ARB"
                                ScanSlot2FunctionTable[1] = GetFunctionTable(2, 0, 1, lang);            //V,Freq,Pulse
                                ScanSlot2FunctionNoOHM4Table[1] = GetFunctionTable(2, 0, 0, lang);     //V

 
                                ScanSlot2Function_CurrentTable[1] = GetFunctionTable(2, 1, 0, lang);  //mA
                                 
 
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                // The fixed count of 32 again ignores the stored channel count.
                                for (i = 0; i < 32; i++)
                                {
                                    DataGridViewComboBoxCell channel_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell alarmMode_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell alarmOut_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[14];

                                    channel_Cell.DataSource = ScanSlot2FunctionTable[1];

                                    channel_Cell.Style.Font = Global.myFontCHS_9_75;
                                    // The stored Function number indexes MatrixFunctionCHSString,
                                    // so that array must cover every number a model-2 channel can
                                    // hold.
                                    channel_Cell.Style.NullValue =MatrixFunctionCHSString[Global.ScanSlot2ChannelParameter[1,i].Function];

                                    alarmMode_Cell.DataSource = ScanAlarmModeTable;
                                    alarmMode_Cell.Style.Font = Global.myFontCHS_9_75;
                                    alarmMode_Cell.Style.NullValue = AlarmModeCHSString[Global.ScanSlot2ChannelParameter[1, i].AlarmMode];

                                    alarmOut_Cell.DataSource = ScanAlarmOutTable;
                                    alarmOut_Cell.Style.Font = Global.myFontCHS_9_75;
                                    alarmOut_Cell.Style.NullValue = AlarmOutCHSString[Global.ScanSlot2ChannelParameter[1, i].AlarmOut];
                                }
                                break;
                            // Model 7 in the CH branch: a fixed 20 rows with the full table and
                            // matrix CHS texts.
                            case 7://"60-827"
                                ScanSlot2FunctionTable[1] = GetFunctionTable(7, 0, 1, lang);            //V,Freq,Pulse
                                ScanSlot2FunctionNoOHM4Table[1] = GetFunctionTable(7, 0, 0, lang);     //V

                                ScanSlot2Function_CurrentTable[1] = GetFunctionTable(7, 1, 0, lang);  //mA
                                 
 
                                ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                // Twenty rows regardless of Global.ScanSlot2TotalChannel[1], as in
                                // the other two branches.
                                for (i = 0; i < 20; i++)
                                {
                                    DataGridViewComboBoxCell channel_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell alarmMode_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell alarmOut_Cell = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[14];

                                    channel_Cell.DataSource = ScanSlot2FunctionTable[1];

                                    channel_Cell.Style.Font = Global.myFontCHS_9_75;
                                    channel_Cell.Style.NullValue =MatrixFunctionCHSString[Global.ScanSlot2ChannelParameter[1,i].Function];

                                    alarmMode_Cell.DataSource = ScanAlarmModeTable;
                                    alarmMode_Cell.Style.Font = Global.myFontCHS_9_75;
                                    alarmMode_Cell.Style.NullValue = AlarmModeCHSString[Global.ScanSlot2ChannelParameter[1, i].AlarmMode];

                                    alarmOut_Cell.DataSource = ScanAlarmOutTable;
                                    alarmOut_Cell.Style.Font = Global.myFontCHS_9_75;
                                    alarmOut_Cell.Style.NullValue = AlarmOutCHSString[Global.ScanSlot2ChannelParameter[1, i].AlarmOut];
                                }
                                break;
 
                        }
                        // Ends the CH branch. Control then passes the catch block and restores the
                        // selections.
                        break;
                }



            }



            catch (System.Exception excep)
            {
                // The dialog title follows Global.Languare rather than the lang argument. Case 0
                // and the default share the English title, so any value other than 1 or 2 gets
                // that one; the message text is the exception's own.
                switch (Global.Languare)
                {
                    case 0:
                    default:
                        // MessageBox.Show blocks until the user closes the dialog, so the
                        // FormTopMost calls below run only after that.
                        MessageBox.Show(excep.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand); break;
                    case 1:
                        MessageBox.Show(excep.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand); break;
                    case 2:
                        MessageBox.Show(excep.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand); break;
                }
                // Control.Invoke runs the FormTopMostHandler delegate on the form's own thread and
                // waits for it to return. FormTopMost gets true first and then false.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }


            // The handler catches every System.Exception, so this runs after both the normal path
            // and the catch block. Either way, the tab and slot page chosen at the top of the try
            // block are undone. A failure inside the handler itself would skip these two lines.
            InstrumentTabControl.SelectedIndex = TabCtrlSelectedIndex;
            // If the saved page was 1, this assignment changes nothing. Page 1 was selected at the
            // top of the method, and nothing later in this method changes it.
            SlotConfigure2.SelectedIndex = SlotSelectedIndx;

        }
        #endregion
    }
}
