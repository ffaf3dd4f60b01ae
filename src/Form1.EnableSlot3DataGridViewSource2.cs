/*
 * Builds, or switches off, the editable channel grid Slot3dataGridView2 and the DataTable behind
 * it in ScanSlot3Table[1]. The first time the grid is enabled, the table is bound through
 * ScanSlot3TableSource2 and several generated columns are replaced with combo-box and button
 * columns. After that setup, every enabled call empties the table and refills it according to
 * Global.ScanSlot3CardModel[1]. That value decides the row count, the channel numbers, which
 * function, range, speed and alarm lists each row's combo cells use, and which columns stay
 * visible. ScanSlot3ChannelParameterPaser2 then runs on the form's thread. The two controls'
 * selections are switched during the work and put back at the end, and any exception is shown in a
 * message box instead of being passed on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using Microsoft.Win32;
using System.Data;
using System.Media;
using System.Security.Cryptography;
using NationalInstruments;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// With en true, the bound table is (re)built and refilled for the current card model
        /// value; with en false, the grid is unbound and disabled. Nothing is returned, and every
        /// exception raised inside is caught and shown, so the caller cannot tell success from
        /// failure. The method reads and writes shared form state: the [1] entries of
        /// ScanSlot3Table, the three function-list arrays, and Global.ScanSlot3TotalChannel.
        /// Callers elsewhere may read those entries after this method returns.
        /// </summary>
        private void EnableSlot3DataGridViewSource2(bool en)
        {
            // Both selections are saved before they are changed below and written back after the
            // try/catch. That restore runs on the normal path and also after a caught exception.
            int Slot3InstrumentTabIndex = InstrumentTabControl.SelectedIndex;
            int Slot3SlotConfigureIndex = SlotConfigure2.SelectedIndex;

        // The whole body sits in one try block, so an exception in the column swaps, the casts or
        // the invoked parser stops the build where it is and leaves the table and grid partly
        // filled.
        try {

            // A page with no parent is attached to InstrumentTabControl so that the index selected
            // next can reach it. The attachment stays in place after the method ends; only the
            // selected indexes are restored.
            if (Instrument2TabPage.Parent == null)
            {
                Instrument2TabPage.Parent = InstrumentTabControl;
            }

            // InstrumentTabControl index 1 and SlotConfigure2 index 2 stay selected while the
            // columns and rows are built. The values saved above replace them once the work is
            // done.
            InstrumentTabControl.SelectedIndex = 1;
            SlotConfigure2.SelectedIndex = 2;

                // Only the true branch touches the DataTable, the columns and the rows. The false
                // branch changes only the grid's binding and its Enabled flag.
                if (en)
                {
                    #region Slot3dataGridView2 DataSource
                                // A null DataSource on the BindingSource marks the first build.
                                // Column replacement, fonts, widths, handlers and grid-wide
                                // settings all run only then. Later enabled calls skip this block
                                // and go straight to clearing and refilling the table that is
                                // already bound.
                                if (ScanSlot3TableSource2.DataSource == null)
                                {
                                    // The channel count starts at zero while the new table is
                                    // created. If the card model value matches no case below, it
                                    // stays zero.
                                    Global.ScanSlot3TotalChannel[1] = 0;
                                    // Both paint handlers are removed here and added again at the
                                    // end of this block, so they are not attached twice. Removing
                                    // a handler that was never added does nothing, so the removal
                                    // is harmless on the very first call.
                                    Slot3dataGridView2.CellPainting -= new DataGridViewCellPaintingEventHandler(Slot3dataGridView2_CellPainting);
                                    Slot3dataGridView2.Paint -= new PaintEventHandler(Slot3dataGridView2_Paint);

                                    // The fresh table from GetTable is stored in the shared array
                                    // slot [1] and also set as the BindingSource's data source.
                                    // Rows added to ScanSlot3Table[1] later therefore show up in
                                    // the grid through the binding.
                                    ScanSlot3Table[1] = GetTable();
                                    ScanSlot3TableSource2.DataSource = ScanSlot3Table[1];

                                    // Indexes 0 to 16 of the grid's columns are used below, so
                                    // after binding the grid must have at least 17 columns.
                                    // Otherwise Columns[i] throws and the catch reports it.
                                    Slot3dataGridView2.DataSource = ScanSlot3TableSource2;

                                    #region ScanSlot3ItemComboBox ======================
                                    // Each replacement column gets the same DataPropertyName as
                                    // the table column it stands in for, so it stays bound to that
                                    // data. The generated column at the index is then removed and
                                    // the new one inserted at the same index, so no other column
                                    // changes position. For example, removing index 3 shifts
                                    // column 4 down to 3, and inserting at 3 shifts it back to 4.
                                    ScanSlot3FunctionComboBox2.DisplayMember = "FunctionDisp";
                                    // DisplayMember and ValueMember name columns that each cell's
                                    // own list, assigned per row further down, must contain. The
                                    // cell shows FunctionDisp and writes the matching FunctionVal
                                    // into the table's Function column.
                                    ScanSlot3FunctionComboBox2.ValueMember = "FunctionVal";
                                    ScanSlot3FunctionComboBox2.HeaderText = "Function";
                                    ScanSlot3FunctionComboBox2.DataPropertyName = "Function";
                                    ScanSlot3FunctionComboBox2.Name = "Function";
                                    ScanSlot3FunctionComboBox2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                                    // The swap at index 3 has to happen before the widths and
                                    // per-row casts below, which expect a DataGridViewComboBoxCell
                                    // at index 3.
                                    Slot3dataGridView2.Columns.Remove(Slot3dataGridView2.Columns[3]);
                                    Slot3dataGridView2.Columns.Insert(3, ScanSlot3FunctionComboBox2);

                                    // The Range column is built the same way. Its lists must
                                    // supply RangeDisp and RangeVal, and it replaces index 4.
                                    ScanSlot3RangeComboBox2.DisplayMember = "RangeDisp";
                                    ScanSlot3RangeComboBox2.ValueMember = "RangeVal";
                                    ScanSlot3RangeComboBox2.HeaderText = "Range";
                                    ScanSlot3RangeComboBox2.DataPropertyName = "Range";
                                    ScanSlot3RangeComboBox2.Name = "Range";
                                    ScanSlot3RangeComboBox2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                                    Slot3dataGridView2.Columns.Remove(Slot3dataGridView2.Columns[4]);
                                    Slot3dataGridView2.Columns.Insert(4, ScanSlot3RangeComboBox2);

                                    // The Speed column replaces index 5. Its lists must supply
                                    // SpeedDisp and SpeedVal.
                                    ScanSlot3SpeedComboBox2.DisplayMember = "SpeedDisp";
                                    ScanSlot3SpeedComboBox2.ValueMember = "SpeedVal";
                                    ScanSlot3SpeedComboBox2.HeaderText = "Speed";
                                    ScanSlot3SpeedComboBox2.DataPropertyName = "Speed";
                                    ScanSlot3SpeedComboBox2.Name = "Speed";
                                    ScanSlot3SpeedComboBox2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                                    Slot3dataGridView2.Columns.Remove(Slot3dataGridView2.Columns[5]);
                                    Slot3dataGridView2.Columns.Insert(5, ScanSlot3SpeedComboBox2);

                                    // The AlarmMode column replaces index 11. It is the only combo
                                    // column with AutoComplete turned on, so typing in it can
                                    // select a matching list entry.
                                    ScanSlot3AlarmModeComboBox2.DisplayMember = "AlarmModeDisp";
                                    ScanSlot3AlarmModeComboBox2.ValueMember = "AlarmModeVal";
                                    ScanSlot3AlarmModeComboBox2.HeaderText = "AlarmMode";
                                    ScanSlot3AlarmModeComboBox2.DataPropertyName = "AlarmMode";
                                    ScanSlot3AlarmModeComboBox2.Name = "AlarmMode";
                                    ScanSlot3AlarmModeComboBox2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                                    ScanSlot3AlarmModeComboBox2.AutoComplete = true;
                                    // Indexes 11 and 14 are swapped after 3, 4 and 5, and the
                                    // button columns after them. Each swap keeps both the column
                                    // count and the column order, so the order of the swaps does
                                    // not change where any column ends up.
                                    Slot3dataGridView2.Columns.Remove(Slot3dataGridView2.Columns[11]);
                                    Slot3dataGridView2.Columns.Insert(11, ScanSlot3AlarmModeComboBox2);

                                    // The AlarmOut column replaces index 14. Its lists must supply
                                    // AlarmOutDisp and AlarmOutVal.
                                    ScanSlot3AlarmOutComboBox2.DisplayMember = "AlarmOutDisp";
                                    ScanSlot3AlarmOutComboBox2.ValueMember = "AlarmOutVal";
                                    ScanSlot3AlarmOutComboBox2.HeaderText = "AlarmOut";
                                    ScanSlot3AlarmOutComboBox2.DataPropertyName = "AlarmOut";
                                    ScanSlot3AlarmOutComboBox2.Name = "AlarmOut";
                                    ScanSlot3AlarmOutComboBox2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                                    Slot3dataGridView2.Columns.Remove(Slot3dataGridView2.Columns[14]);
                                    Slot3dataGridView2.Columns.Insert(14, ScanSlot3AlarmOutComboBox2);

                                    // With UseColumnTextForButtonValue set, every button cell
                                    // shows the column Text "...." instead of the bound
                                    // MeasureMore value. DataPropertyName still ties the column to
                                    // the table's MeasureMore column.
                                    ScanSlot3MeasureMoreButton2.HeaderText = "More";
                                    ScanSlot3MeasureMoreButton2.DataPropertyName = "MeasureMore";
                                    ScanSlot3MeasureMoreButton2.Name = "MeasureMore";
                                    ScanSlot3MeasureMoreButton2.Text = "....";
                                    ScanSlot3MeasureMoreButton2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                    ScanSlot3MeasureMoreButton2.UseColumnTextForButtonValue = true;
                                    // The button column replaces index 6, which sits between the
                                    // Speed combo at 5 and column 7.
                                    Slot3dataGridView2.Columns.Remove(Slot3dataGridView2.Columns[6]);
                                    Slot3dataGridView2.Columns.Insert(6, ScanSlot3MeasureMoreButton2);

                                    // The second button column takes index 15, next to AlarmOut at
                                    // 14. It shares the same header text and fixed button text as
                                    // the first.
                                    ScanSlot3AlarmMoreButton2.HeaderText = "More";
                                    ScanSlot3AlarmMoreButton2.DataPropertyName = "AlarmMore";
                                    ScanSlot3AlarmMoreButton2.Name = "AlarmMore";
                                    ScanSlot3AlarmMoreButton2.Text = "....";
                                    ScanSlot3AlarmMoreButton2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                    ScanSlot3AlarmMoreButton2.UseColumnTextForButtonValue = true;
                                    Slot3dataGridView2.Columns.Remove(Slot3dataGridView2.Columns[15]);
                                    Slot3dataGridView2.Columns.Insert(15, ScanSlot3AlarmMoreButton2);
                                    #endregion

                                    // This header height is doubled to 40 further down, after
                                    // resizing by the user is turned off.
                                    Slot3dataGridView2.ColumnHeadersHeight = 20;
                                    Slot3dataGridView2.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Raised;
                                    // New Font objects for the headers and the cells are created
                                    // only during the first build. Later calls keep these fonts.
                                    Slot3dataGridView2.ColumnHeadersDefaultCellStyle.Font = new Font("Arial Narrow", 9.5f, FontStyle.Bold);
                                    // RowTemplate sets the height of rows added later, including
                                    // the rows created when the table is refilled below.
                                    Slot3dataGridView2.RowTemplate.Height = 20;
                                    Slot3dataGridView2.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                    Slot3dataGridView2.RowsDefaultCellStyle.Font = new Font("Arial Narrow", 9.5f, FontStyle.Regular);

                                    #region 欄位寬度
                                    // Widths are assigned by final index, so they must come after
                                    // all the column swaps above. Index 1 also gets the header
                                    // text CH.
                                    Slot3dataGridView2.Columns[0].Width = 40; 
                                    Slot3dataGridView2.Columns[1].Width = 40; Slot3dataGridView2.Columns[1].HeaderText = "CH";
                                    Slot3dataGridView2.Columns[2].Width = 100; 
                                    Slot3dataGridView2.Columns[3].Width = 80; 
                                    Slot3dataGridView2.Columns[4].Width = 80;
                                    Slot3dataGridView2.Columns[5].Width = 80; 
                                    Slot3dataGridView2.Columns[6].Width = 40;
                                    Slot3dataGridView2.Columns[7].Width = 40;
                                    Slot3dataGridView2.Columns[8].Width = 60;
                                    Slot3dataGridView2.Columns[9].Width = 60;
                                    Slot3dataGridView2.Columns[10].Width = 40;
                                    Slot3dataGridView2.Columns[11].Width = 80;
                                    Slot3dataGridView2.Columns[12].Width = 60;
                                    Slot3dataGridView2.Columns[13].Width = 60;
                                    Slot3dataGridView2.Columns[14].Width = 70;
                                    Slot3dataGridView2.Columns[15].Width = 40;
                                    // The last column starts at its minimum width and is then set
                                    // to Fill. It takes whatever horizontal space the fixed widths
                                    // above leave, and it grows or shrinks when the grid is
                                    // resized.
                                    Slot3dataGridView2.Columns[16].Width = Slot3dataGridView2.Columns[16].MinimumWidth;
                                    Slot3dataGridView2.Columns[16].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                                    #endregion

                                    #region 每欄為單一讀取，不允許變更
                                    // Column 1 receives the channel numbers written into row[1]
                                    // below, and it is made read-only for the whole column.
                                    Slot3dataGridView2.Columns[1].ReadOnly = true; 

                                    // Sorting is turned off on every column, including the
                                    // inserted ones. This keeps grid row i matched with table row
                                    // i, which the per-row cell setup below depends on when it
                                    // reads Rows[i] right after each Rows.Add.
                                    for (int i = 0; i < Slot3dataGridView2.ColumnCount; i++)
                                        Slot3dataGridView2.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;  //禁止按照列字母排序，例如ab等等

                                    Slot3dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;  //防止手動調整標頭欄位大小
                                    // The 20-pixel height set earlier doubles to 40, giving two
                                    // lines of header text. The text is aligned to the bottom of
                                    // the taller header.
                                    Slot3dataGridView2.ColumnHeadersHeight = Slot3dataGridView2.ColumnHeadersHeight * 2;  //讓標題欄高度變大兩倍
                                    Slot3dataGridView2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomCenter;  //避免文字居中超出畫面

                                    // The handlers are attached only after the columns have their
                                    // final order, widths and header height.
                                    Slot3dataGridView2.CellPainting += Slot3dataGridView2_CellPainting;  //單位雙行表顯示
                                    Slot3dataGridView2.Paint += Slot3dataGridView2_Paint;  
                                    #endregion

                                // These grid-wide settings are applied only during the first
                                // build. EditOnEnter starts editing as soon as a cell gets focus,
                                // and FullRowSelect with MultiSelect lets the user select several
                                // whole rows.
                                Slot3dataGridView2.ReadOnly = false;
                                Slot3dataGridView2.EditMode = DataGridViewEditMode.EditOnEnter;
                                Slot3dataGridView2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                                Slot3dataGridView2.MultiSelect = true;
                                // Users cannot add rows, so the number of rows comes only from the
                                // switch on the card model below.
                                Slot3dataGridView2.AllowUserToAddRows = false;
                                Slot3dataGridView2.AllowUserToResizeRows = false;
                                // The row headers get a tiny width and are then hidden, so the
                                // columns start at the grid's left edge.
                                Slot3dataGridView2.RowHeadersWidth = 4;
                                Slot3dataGridView2.RowHeadersVisible = false; //隱藏列標頭
                                Slot3dataGridView2.Enabled = true;
                            }
                            // Every enabled call empties the table and rebuilds its rows, so
                            // values edited in the grid earlier are lost. The single DataRow from
                            // NewRow is never added itself. It acts as a template: its values are
                            // changed on each pass and copied by Rows.Add(row.ItemArray) into a
                            // new row.
                            ScanSlot3Table[1].Rows.Clear();
                            DataRow row = ScanSlot3Table[1].NewRow();

                            // The columns that models 2 and 7 hide are made visible first. This
                            // stops a hide from an earlier call from carrying over to a model that
                            // shows them.
                            Slot3dataGridView2.Columns[0].Visible = true;
                            Slot3dataGridView2.Columns[4].Visible = true;
                            Slot3dataGridView2.Columns[5].Visible = true;
                            Slot3dataGridView2.Columns[6].Visible = true; 
                            Slot3dataGridView2.Columns[7].Visible = true;
                            Slot3dataGridView2.Columns[8].Visible = true;
                            Slot3dataGridView2.Columns[9].Visible = true;
                            Slot3dataGridView2.Columns[10].Visible = true;
                            Slot3dataGridView2.Columns[11].Visible = true;
                            Slot3dataGridView2.Columns[13].Visible = true;
                            Slot3dataGridView2.Columns[12].Visible = true;
                            Slot3dataGridView2.Columns[14].Visible = true;
                            Slot3dataGridView2.Columns[15].Visible = true;

                            // Global.ScanSlot3CardModel[1] picks the row layout. Each case sets
                            // Global.ScanSlot3TotalChannel[1], builds three function lists with
                            // GetFunctionTable using the model value as first argument, and adds
                            // rows. A value with no case adds no rows, leaving the table empty and
                            // the channel count at its prior value.
                            switch (Global.ScanSlot3CardModel[1])
                            {
                                case 1:
                                    #region case 22通道，DCV/OHM4，DCI
                                    // With 22 rows, the loop runs i from 0 to 21 and gives
                                    // channels 301 to 322.
                                    Global.ScanSlot3TotalChannel[1] = 22;
                                    // The three lists differ only in the second and third
                                    // arguments: (0,1), (0,0) and (1,0). Each row's function cell
                                    // is given one of them according to its index.
                                    ScanSlot3FunctionTable[1] = GetFunctionTable(1, 0, 1, 0); //DCV/OHM4
                                    ScanSlot3FunctionNoOHM4Table[1] = GetFunctionTable(1, 0, 0, 0); //DCV
                                    ScanSlot3Function_CurrentTable[1] = GetFunctionTable(1, 1, 0, 0);  //DCI

                                    for (int i = 0; i < Global.ScanSlot3TotalChannel[1]; i++)
                                    {

                                        // Row i holds channel 301 + i; for example, i = 21 gives
                                        // 322. Columns 8, 9, 12 and 13 get the doubles 1, 0, -1
                                        // and 1, and the template keeps these values for every
                                        // later row.
                                        row[1] = 301 + i;
                                        row[8] = 1d; row[9] = 0d; row[12] = -1d; row[13] = 1d; //HI, LO, AL, AH
                                        // Rows.Add copies the template's current values into a new
                                        // row. The bound grid gains the matching row at once,
                                        // which is why Rows[i] can be read right after.
                                        ScanSlot3Table[1].Rows.Add(row.ItemArray);

                                        // These casts require columns 2, 8, 9, 10, 12, 13 and 16
                                        // to hold text box cells, and 3, 4, 5, 11 and 14 to hold
                                        // the combo cells inserted during the first build. Any
                                        // other cell type throws InvalidCastException, which the
                                        // catch reports.
                                        DataGridViewTextBoxCell K = (DataGridViewTextBoxCell)(Slot3dataGridView2.Rows[i].Cells[2]);
                                        DataGridViewComboBoxCell F = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[3];
                                        DataGridViewComboBoxCell R = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[4];
                                        DataGridViewComboBoxCell S = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[5];
                                        DataGridViewTextBoxCell N = (DataGridViewTextBoxCell)(Slot3dataGridView2.Rows[i].Cells[10]);
                                        DataGridViewComboBoxCell AM = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[11];
                                        DataGridViewComboBoxCell AO = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[14];

                                        DataGridViewTextBoxCell HI = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[8];
                                        DataGridViewTextBoxCell LO = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[9];
                                        DataGridViewTextBoxCell AH = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[13];
                                        DataGridViewTextBoxCell AL = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[12];
                                        DataGridViewTextBoxCell Scaling = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[16]; //Scaling欄位

                                        // MaxInputLength limits how many characters a user can
                                        // type while editing: 30 for column 2 and for Scaling, 3
                                        // for column 10, and 20 for each of the four limit cells.
                                        K.MaxInputLength = 30;
                                        N.MaxInputLength = 3;
                                        HI.MaxInputLength = 20;
                                        LO.MaxInputLength = 20;
                                        AH.MaxInputLength = 20;
                                        AL.MaxInputLength = 20;
                                        Scaling.MaxInputLength = 30;

                                        // Rows 0 to 19 take the voltage settings. Rows 0 to 9
                                        // (channels 301 to 310) get the (0,1) list and rows 10 to
                                        // 19 (311 to 320) the (0,0) list. Rows 20 and 21 fall to
                                        // the else branch.
                                        if (i >= 0 && i < 20)  //Function
                                        {
                                            if (i < 10)
                                                F.DataSource = ScanSlot3FunctionTable[1];
                                            else
                                                F.DataSource = ScanSlot3FunctionNoOHM4Table[1];

                                            // NullValue is only the text shown while a cell's
                                            // value is null or DBNull; nothing is written to the
                                            // table. An empty row therefore displays DCV, Auto,
                                            // 60/s, OFF and Alarm1 until the user picks a value.
                                            F.Style.NullValue = "DCV";
                                            // The range, speed, alarm-mode and alarm-out lists are
                                            // form tables shared by all rows. The function lists,
                                            // by contrast, are rebuilt on each call.
                                            R.DataSource = ScanDCVRangeTable;
                                            R.Style.NullValue = "Auto";
                                            S.DataSource = ScanDCSpeedTable;
                                            S.Style.NullValue = "60/s";
                                            AM.DataSource = ScanAlarmModeTable;
                                            AM.Style.NullValue = "OFF";
                                            AO.DataSource = ScanAlarmOutTable;
                                            AO.Style.NullValue = "Alarm1";
                                        }
                                        else
                                        {
                                            // The current rows are i = 20 and 21, channels 321 and
                                            // 322. They get the (1,0) list, DCI as the displayed
                                            // default and the DCI range list in place of the DCV
                                            // one.
                                            F.DataSource = ScanSlot3Function_CurrentTable[1];
                                            F.Style.NullValue = "DCI";
                                            R.DataSource = ScanDCIRangeTable;
                                            R.Style.NullValue = "Auto";
                                            S.DataSource = ScanDCSpeedTable;
                                            S.Style.NullValue = "60/s";
                                            AM.DataSource = ScanAlarmModeTable;
                                            AM.Style.NullValue = "OFF";
                                            AO.DataSource = ScanAlarmOutTable;
                                            AO.Style.NullValue = "Alarm1";
                                        }
                                        // The read-only flags are per cell, so they must be set
                                        // again on every new row; rows are recreated on each call.
                                        // Cells not listed here stay editable under the grid-wide
                                        // ReadOnly = false, apart from column 1, which is
                                        // read-only as a column.
                                        Slot3dataGridView2.Rows[i].Cells[8].ReadOnly = true;   //HI
                                        Slot3dataGridView2.Rows[i].Cells[9].ReadOnly = true;   //LO
                                        Slot3dataGridView2.Rows[i].Cells[10].ReadOnly = true;  //NPLC
                                        Slot3dataGridView2.Rows[i].Cells[12].ReadOnly = true;  //AL
                                        Slot3dataGridView2.Rows[i].Cells[13].ReadOnly = true;  //AH
                                        Slot3dataGridView2.Rows[i].Cells[14].ReadOnly = true;  //AO
                                        Slot3dataGridView2.Rows[i].Cells[15].ReadOnly = true;  //AlarmMore
                                    }
                                    #endregion
                                    break;
                                case 3:
                                    #region case 20通道，DCV/OHM4
                                    // Model 3 gives 20 rows, channels 301 to 320.
                                    Global.ScanSlot3TotalChannel[1] = 20;
                                    ScanSlot3FunctionTable[1] = GetFunctionTable(3, 0, 1, 0);
                                    ScanSlot3FunctionNoOHM4Table[1] = GetFunctionTable(3, 0, 0, 0);
                                    ScanSlot3Function_CurrentTable[1] = GetFunctionTable(3, 1, 0, 0);
                                    for (int i = 0; i < Global.ScanSlot3TotalChannel[1]; i++)
                                    {

                                        // The same numbering applies as in model 1: i = 19 gives
                                        // 320, with the numeric limit defaults copied into each
                                        // row.
                                        row[1] = 301 + i;
                                        row[8] = 1d; row[9] = 0d; row[12] = -1d; row[13] = 1d; //HI, LO, AL, AH
                                        ScanSlot3Table[1].Rows.Add(row.ItemArray);

                                        // The casts rely on the same cell types as in model 1.
                                        DataGridViewTextBoxCell K = (DataGridViewTextBoxCell)(Slot3dataGridView2.Rows[i].Cells[2]);
                                        DataGridViewComboBoxCell F = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[3];
                                        DataGridViewComboBoxCell R = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[4];
                                        DataGridViewComboBoxCell S = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[5];
                                        DataGridViewTextBoxCell N = (DataGridViewTextBoxCell)(Slot3dataGridView2.Rows[i].Cells[10]);
                                        DataGridViewComboBoxCell AM = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[11];
                                        DataGridViewComboBoxCell AO = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[14];

                                        DataGridViewTextBoxCell HI = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[8];
                                        DataGridViewTextBoxCell LO = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[9];
                                        DataGridViewTextBoxCell AH = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[13];
                                        DataGridViewTextBoxCell AL = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[12];
                                        DataGridViewTextBoxCell Scaling = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[16]; //Scaling欄位

                                        // The input limits match model 1 for every row of this
                                        // model.
                                        K.MaxInputLength = 30;
                                        N.MaxInputLength = 3;
                                        HI.MaxInputLength = 20;
                                        LO.MaxInputLength = 20;
                                        AH.MaxInputLength = 20;
                                        AL.MaxInputLength = 20;
                                        Scaling.MaxInputLength = 30;

                                        // The test admits every index the loop produces, so all 20
                                        // rows get the voltage settings. The only split is at row
                                        // 10, between the (0,1) and (0,0) lists.
                                        if (i >= 0 && i < Global.ScanSlot3TotalChannel[1])  //Function
                                        {
                                            if (i < 10)
                                                F.DataSource = ScanSlot3FunctionTable[1];
                                            else
                                                F.DataSource = ScanSlot3FunctionNoOHM4Table[1];

                                            // The defaults shown while empty are the same as for
                                            // the voltage rows of model 1.
                                            F.Style.NullValue = "DCV";
                                            R.DataSource = ScanDCVRangeTable;
                                            R.Style.NullValue = "Auto";
                                            S.DataSource = ScanDCSpeedTable;
                                            S.Style.NullValue = "60/s";
                                            AM.DataSource = ScanAlarmModeTable;
                                            AM.Style.NullValue = "OFF";
                                            AO.DataSource = ScanAlarmOutTable;
                                            AO.Style.NullValue = "Alarm1";
                                        }
                                        // Each new row gets the same read-only set as in model 1.
                                        Slot3dataGridView2.Rows[i].Cells[8].ReadOnly = true;   //HI
                                        Slot3dataGridView2.Rows[i].Cells[9].ReadOnly = true;   //LO
                                        Slot3dataGridView2.Rows[i].Cells[10].ReadOnly = true;  //NPLC
                                        Slot3dataGridView2.Rows[i].Cells[12].ReadOnly = true;  //AL
                                        Slot3dataGridView2.Rows[i].Cells[13].ReadOnly = true;  //AH
                                        Slot3dataGridView2.Rows[i].Cells[14].ReadOnly = true;  //AO
                                        Slot3dataGridView2.Rows[i].Cells[15].ReadOnly = true;  //AlarmMore
                                    }
                                    #endregion
                                    break;
                                case 5:
                                    #region case 40通道： 40通道，全DCV
                                    // Model 5 gives 40 rows, channels 301 to 340.
                                    Global.ScanSlot3TotalChannel[1] = 40;
                                    ScanSlot3FunctionTable[1] = GetFunctionTable(5, 0, 1, 0);
                                    ScanSlot3FunctionNoOHM4Table[1] = GetFunctionTable(5, 0, 0, 0);
                                    ScanSlot3Function_CurrentTable[1] = GetFunctionTable(5, 1, 0, 0);

                                    for (int i = 0; i < Global.ScanSlot3TotalChannel[1]; i++)
                                    {

                                        // The last row, i = 39, gets channel 340.
                                        row[1] = 301 + i;
                                        row[8] = 1d; row[9] = 0d; row[12] = -1d; row[13] = 1d; //HI, LO, AL, AH
                                        ScanSlot3Table[1].Rows.Add(row.ItemArray);

                                        // The casts rely on the same cell types as in model 1.
                                        DataGridViewTextBoxCell K = (DataGridViewTextBoxCell)(Slot3dataGridView2.Rows[i].Cells[2]);
                                        DataGridViewComboBoxCell F = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[3];
                                        DataGridViewComboBoxCell R = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[4];
                                        DataGridViewComboBoxCell S = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[5];
                                        DataGridViewTextBoxCell N = (DataGridViewTextBoxCell)(Slot3dataGridView2.Rows[i].Cells[10]);
                                        DataGridViewComboBoxCell AM = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[11];
                                        DataGridViewComboBoxCell AO = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[14];

                                        DataGridViewTextBoxCell HI = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[8];
                                        DataGridViewTextBoxCell LO = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[9];
                                        DataGridViewTextBoxCell AH = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[13];
                                        DataGridViewTextBoxCell AL = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[12];
                                        DataGridViewTextBoxCell Scaling = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[16]; //Scaling欄位

                                        // The input limits match model 1.
                                        K.MaxInputLength = 30;
                                        N.MaxInputLength = 3;
                                        HI.MaxInputLength = 20;
                                        LO.MaxInputLength = 20;
                                        AH.MaxInputLength = 20;
                                        AL.MaxInputLength = 20;
                                        Scaling.MaxInputLength = 30;

                                        // There is no split here: every row's function cell uses
                                        // the (0,1) list and shows DCV while empty.
                                        if (i >= 0 && i < Global.ScanSlot3TotalChannel[1])  //Function
                                        {
                                            F.DataSource = ScanSlot3FunctionTable[1];
                                            F.Style.NullValue = "DCV";
                                            R.DataSource = ScanDCVRangeTable;
                                            R.Style.NullValue = "Auto";
                                            S.DataSource = ScanDCSpeedTable;
                                            S.Style.NullValue = "60/s";
                                            AM.DataSource = ScanAlarmModeTable;
                                            AM.Style.NullValue = "OFF";
                                            AO.DataSource = ScanAlarmOutTable;
                                            AO.Style.NullValue = "Alarm1";
                                        }
                                        // Each new row gets the same read-only set as in model 1.
                                        Slot3dataGridView2.Rows[i].Cells[8].ReadOnly = true;   //HI
                                        Slot3dataGridView2.Rows[i].Cells[9].ReadOnly = true;   //LO
                                        Slot3dataGridView2.Rows[i].Cells[10].ReadOnly = true;  //NPLC
                                        Slot3dataGridView2.Rows[i].Cells[12].ReadOnly = true;  //AL
                                        Slot3dataGridView2.Rows[i].Cells[13].ReadOnly = true;  //AH
                                        Slot3dataGridView2.Rows[i].Cells[14].ReadOnly = true;  //AO
                                        Slot3dataGridView2.Rows[i].Cells[15].ReadOnly = true;  //AlarmMore

                                    }
                                    #endregion
                                    break;
                                case 6:
                                    #region case 16通道，DCV/OHM4
                                    // Model 6 gives 16 rows, channels 301 to 316.
                                    Global.ScanSlot3TotalChannel[1] = 16;
                                    ScanSlot3FunctionTable[1] = GetFunctionTable(6, 0, 1, 0); //DCV/OHM4
                                    ScanSlot3FunctionNoOHM4Table[1] = GetFunctionTable(6, 0, 0, 0); //DCV
                                    ScanSlot3Function_CurrentTable[1] = GetFunctionTable(6, 1, 0, 0);  //DCI

                                    for (int i = 0; i < Global.ScanSlot3TotalChannel[1]; i++)
                                    {

                                        // i = 15 gives 316.
                                        row[1] = 301 + i;
                                        row[8] = 1d; row[9] = 0d; row[12] = -1d; row[13] = 1d; //HI, LO, AL, AH
                                        ScanSlot3Table[1].Rows.Add(row.ItemArray);

                                        // The casts rely on the same cell types as in model 1.
                                        DataGridViewTextBoxCell K = (DataGridViewTextBoxCell)(Slot3dataGridView2.Rows[i].Cells[2]);
                                        DataGridViewComboBoxCell F = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[3];
                                        DataGridViewComboBoxCell R = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[4];
                                        DataGridViewComboBoxCell S = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[5];
                                        DataGridViewTextBoxCell N = (DataGridViewTextBoxCell)(Slot3dataGridView2.Rows[i].Cells[10]);
                                        DataGridViewComboBoxCell AM = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[11];
                                        DataGridViewComboBoxCell AO = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[14];

                                        DataGridViewTextBoxCell HI = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[8];
                                        DataGridViewTextBoxCell LO = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[9];
                                        DataGridViewTextBoxCell AH = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[13];
                                        DataGridViewTextBoxCell AL = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[12];
                                        DataGridViewTextBoxCell Scaling = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[16]; //Scaling欄位

                                        // The input limits match model 1.
                                        K.MaxInputLength = 30;
                                        N.MaxInputLength = 3;
                                        HI.MaxInputLength = 20;
                                        LO.MaxInputLength = 20;
                                        AH.MaxInputLength = 20;
                                        AL.MaxInputLength = 20;
                                        Scaling.MaxInputLength = 30;

                                        // The function list changes at row 8. Rows 0 to 7 (301 to
                                        // 308) get the (0,1) list and rows 8 to 15 (309 to 316)
                                        // the (0,0) list.
                                        if (i >= 0 && i < Global.ScanSlot3TotalChannel[1])  //Function
                                        {
                                            if (i < 8)
                                                F.DataSource = ScanSlot3FunctionTable[1];
                                            else
                                                F.DataSource = ScanSlot3FunctionNoOHM4Table[1];

                                            F.Style.NullValue = "DCV";
                                            R.DataSource = ScanDCVRangeTable;
                                            R.Style.NullValue = "Auto";
                                            S.DataSource = ScanDCSpeedTable;
                                            S.Style.NullValue = "60/s";
                                            AM.DataSource = ScanAlarmModeTable;
                                            AM.Style.NullValue = "OFF";
                                            AO.DataSource = ScanAlarmOutTable;
                                            AO.Style.NullValue = "Alarm1";
                                        }

                                        // Each new row gets the same read-only set as in model 1.
                                        Slot3dataGridView2.Rows[i].Cells[8].ReadOnly = true;   //HI
                                        Slot3dataGridView2.Rows[i].Cells[9].ReadOnly = true;   //LO
                                        Slot3dataGridView2.Rows[i].Cells[10].ReadOnly = true;  //NPLC
                                        Slot3dataGridView2.Rows[i].Cells[12].ReadOnly = true;  //AL
                                        Slot3dataGridView2.Rows[i].Cells[13].ReadOnly = true;  //AH
                                        Slot3dataGridView2.Rows[i].Cells[14].ReadOnly = true;  //AO
                                        Slot3dataGridView2.Rows[i].Cells[15].ReadOnly = true;  //AlarmMore
                                    }
                                    #endregion
                                    break;
                                case 4:
                                    #region case 10通道，DCV/OHM4，DCI
                                    // Model 4 gives 10 rows, channels 301 to 310, split three ways
                                    // by index below.
                                    Global.ScanSlot3TotalChannel[1] = 10;
                                    ScanSlot3FunctionTable[1] = GetFunctionTable(4, 0, 1, 0);
                                    ScanSlot3FunctionNoOHM4Table[1] = GetFunctionTable(4, 0, 0, 0);
                                    ScanSlot3Function_CurrentTable[1] = GetFunctionTable(4, 1, 0, 0);

                                    for (int i = 0; i < Global.ScanSlot3TotalChannel[1]; i++)
                                    {

                                        // i = 9 gives channel 310.
                                        row[1] = 301 + i;
                                        row[8] = 1d; row[9] = 0d; row[12] = -1d; row[13] = 1d; //HI, LO, AL, AH
                                        ScanSlot3Table[1].Rows.Add(row.ItemArray);
                                        // The row is added first, and its grid cells are fetched
                                        // right after, as in the other cases.
                                        DataGridViewTextBoxCell K = (DataGridViewTextBoxCell)(Slot3dataGridView2.Rows[i].Cells[2]);
                                        DataGridViewComboBoxCell F = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[3];
                                        DataGridViewComboBoxCell R = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[4];
                                        DataGridViewComboBoxCell S = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[5];
                                        DataGridViewTextBoxCell N = (DataGridViewTextBoxCell)(Slot3dataGridView2.Rows[i].Cells[10]);
                                        DataGridViewComboBoxCell AM = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[11];
                                        DataGridViewComboBoxCell AO = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[14];

                                        DataGridViewTextBoxCell HI = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[8];
                                        DataGridViewTextBoxCell LO = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[9];
                                        DataGridViewTextBoxCell AH = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[13];
                                        DataGridViewTextBoxCell AL = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[12];
                                        DataGridViewTextBoxCell Scaling = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[16]; //Scaling欄位

                                        // The input limits match model 1.
                                        K.MaxInputLength = 30;
                                        N.MaxInputLength = 3;
                                        HI.MaxInputLength = 20;
                                        LO.MaxInputLength = 20;
                                        AH.MaxInputLength = 20;
                                        AL.MaxInputLength = 20;
                                        Scaling.MaxInputLength = 30;

                                        // Rows 0 to 3 get the (0,1) list and rows 4 to 7 the (0,0)
                                        // list. For example, i = 5 passes i < 8 but fails i < 4,
                                        // so channel 306 gets the (0,0) list.
                                        if (i >= 0 && i < 8)  //Function
                                        {
                                            if (i < 4)
                                                F.DataSource = ScanSlot3FunctionTable[1];
                                            else
                                                F.DataSource = ScanSlot3FunctionNoOHM4Table[1];

                                            F.Style.NullValue = "DCV";
                                            R.DataSource = ScanDCVRangeTable;
                                            R.Style.NullValue = "Auto";
                                            S.DataSource = ScanDCSpeedTable;
                                            S.Style.NullValue = "60/s";
                                            AM.DataSource = ScanAlarmModeTable;
                                            AM.Style.NullValue = "OFF";
                                            AO.DataSource = ScanAlarmOutTable;
                                            AO.Style.NullValue = "Alarm1";
                                        }
                                        else
                                        {
                                            // i = 8 and 9 (channels 309 and 310) land here. They
                                            // get the (1,0) list, DCI as the displayed default and
                                            // the DCI range list.
                                            F.DataSource = ScanSlot3Function_CurrentTable[1];
                                            F.Style.NullValue = "DCI";
                                            R.DataSource = ScanDCIRangeTable;
                                            R.Style.NullValue = "Auto";
                                            S.DataSource = ScanDCSpeedTable;
                                            S.Style.NullValue = "60/s";
                                            AM.DataSource = ScanAlarmModeTable;
                                            AM.Style.NullValue = "OFF";
                                            AO.DataSource = ScanAlarmOutTable;
                                            AO.Style.NullValue = "Alarm1";
                                        }

                                        // Each new row gets the same read-only set as in model 1.
                                        Slot3dataGridView2.Rows[i].Cells[8].ReadOnly = true;   //HI
                                        Slot3dataGridView2.Rows[i].Cells[9].ReadOnly = true;   //LO
                                        Slot3dataGridView2.Rows[i].Cells[10].ReadOnly = true;  //NPLC
                                        Slot3dataGridView2.Rows[i].Cells[12].ReadOnly = true;  //AL
                                        Slot3dataGridView2.Rows[i].Cells[13].ReadOnly = true;  //AH
                                        Slot3dataGridView2.Rows[i].Cells[14].ReadOnly = true;  //AO
                                        Slot3dataGridView2.Rows[i].Cells[15].ReadOnly = true;  //AlarmMore
                                    }
                                    #endregion
                                    break;
                                case 2:
                                    #region case 0通道
                                    // Global.ScanSlot3TotalChannel[1] is set to 0, and the loop
                                    // runs a fixed 32 times instead of using that count.
                                    Global.ScanSlot3TotalChannel[1] = 0;
                                    ScanSlot3FunctionTable[1] = GetFunctionTable(2, 0, 1, 0); //DCV/OHM4
                                    ScanSlot3FunctionNoOHM4Table[1] = GetFunctionTable(2, 0, 0, 0); //DCV
                                    ScanSlot3Function_CurrentTable[1] = GetFunctionTable(2, 1, 0, 0);  //DCI
                                    for (int i = 0; i < 32; i++)
                                    {
                                        // Rows are numbered in four groups of eight: i 0–7 gives
                                        // 311–318, 8–15 gives 321–328, 16–23 gives 331–338, and
                                        // 24–31 gives 341–348. For example, i = 19 falls in the
                                        // third group: 331 + (19 - 16) = 334.
                                        if (i >= 0 && i <= 7)
                                        {
                                            row[1] = 311 + i;
                                        }
                                        else if (i >= 8 && i <= 15)
                                        {
                                            row[1] = 321 + (i - 8);
                                        }
                                        else if (i >= 16 && i <= 23)
                                        {
                                            row[1] = 331 + (i - 16);
                                        }
                                        else
                                        {
                                            row[1] = 341 + (i - 24);
                                        }
                                        // Here the limit columns get the text NONE instead of
                                        // numbers. The table's columns 8, 9, 12 and 13 must accept
                                        // that text as well as the doubles written by other
                                        // models, or Rows.Add throws and the catch reports it.
                                        row[8] = "NONE"; row[9] = "NONE"; row[12] = "NONE"; row[13] = "NONE"; //HI, LO, AL, AH
                                        ScanSlot3Table[1].Rows.Add(row.ItemArray);

                                        // The casts rely on the same cell types as in model 1.
                                        DataGridViewTextBoxCell K = (DataGridViewTextBoxCell)(Slot3dataGridView2.Rows[i].Cells[2]);
                                        DataGridViewComboBoxCell F = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[3];
                                        DataGridViewComboBoxCell R = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[4];
                                        DataGridViewComboBoxCell S = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[5];
                                        DataGridViewTextBoxCell N = (DataGridViewTextBoxCell)(Slot3dataGridView2.Rows[i].Cells[10]);
                                        DataGridViewComboBoxCell AM = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[11];
                                        DataGridViewComboBoxCell AO = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[14];

                                        DataGridViewTextBoxCell HI = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[8];
                                        DataGridViewTextBoxCell LO = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[9];
                                        DataGridViewTextBoxCell AH = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[13];
                                        DataGridViewTextBoxCell AL = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[12];
                                        DataGridViewTextBoxCell Scaling = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[16]; //Scaling欄位

                                        // The input limits are set even though the columns holding
                                        // these cells are hidden at the end of this case.
                                        K.MaxInputLength = 30;
                                        N.MaxInputLength = 3;
                                        HI.MaxInputLength = 20;
                                        LO.MaxInputLength = 20;
                                        AH.MaxInputLength = 20;
                                        AL.MaxInputLength = 20;
                                        Scaling.MaxInputLength = 30;

                                        // Every row takes the (0,1) list but shows OFF while
                                        // empty. The other combo cells show NONE.
                                        F.DataSource = ScanSlot3FunctionTable[1];
                                        F.Style.NullValue = "OFF";
                                        R.DataSource = ScanDCVRangeTable;
                                        R.Style.NullValue = "NONE";
                                        S.DataSource = ScanDCSpeedTable;
                                        S.Style.NullValue = "NONE";
                                        AM.DataSource = ScanAlarmModeTable;
                                        AM.Style.NullValue = "NONE";
                                        AO.DataSource = ScanAlarmOutTable;
                                        AO.Style.NullValue = "NONE";

                                        // The read-only flags are the same as in the visible
                                        // models, although most of these columns are hidden below.
                                        Slot3dataGridView2.Rows[i].Cells[8].ReadOnly = true;   //HI
                                        Slot3dataGridView2.Rows[i].Cells[9].ReadOnly = true;   //LO
                                        Slot3dataGridView2.Rows[i].Cells[10].ReadOnly = true;  //NPLC
                                        Slot3dataGridView2.Rows[i].Cells[12].ReadOnly = true;  //AL
                                        Slot3dataGridView2.Rows[i].Cells[13].ReadOnly = true;  //AH
                                        Slot3dataGridView2.Rows[i].Cells[14].ReadOnly = true;  //AO
                                        Slot3dataGridView2.Rows[i].Cells[15].ReadOnly = true;  //AlarmMore
                                    }

                                    // Every column except 1, 2, 3 and 16 is hidden, so only the
                                    // channel number, column 2, the function combo and the last
                                    // column are shown. The reset before the switch makes them
                                    // visible again for the next model that needs them.
                                    Slot3dataGridView2.Columns[0].Visible = false;
                                    Slot3dataGridView2.Columns[4].Visible = false;
                                    Slot3dataGridView2.Columns[5].Visible = false;
                                    Slot3dataGridView2.Columns[6].Visible = false;
                                    Slot3dataGridView2.Columns[7].Visible = false;
                                    Slot3dataGridView2.Columns[8].Visible = false;
                                    Slot3dataGridView2.Columns[9].Visible = false;
                                    Slot3dataGridView2.Columns[10].Visible = false;
                                    Slot3dataGridView2.Columns[11].Visible = false;
                                    Slot3dataGridView2.Columns[13].Visible = false;
                                    Slot3dataGridView2.Columns[12].Visible = false;
                                    Slot3dataGridView2.Columns[14].Visible = false;
                                    Slot3dataGridView2.Columns[15].Visible = false;
                                    #endregion
                                    break;
                                case 7:
                                    #region case 0通道
                                    // Model 7 also sets the count to 0, then adds a fixed 20 rows
                                    // numbered 301 to 320, with the NONE defaults and hidden
                                    // columns of model 2.
                                    Global.ScanSlot3TotalChannel[1] = 0;
                                    ScanSlot3FunctionTable[1] = GetFunctionTable(7, 0, 1, 0); //DCV/OHM4
                                    ScanSlot3FunctionNoOHM4Table[1] = GetFunctionTable(7, 0, 0, 0); //DCV
                                    ScanSlot3Function_CurrentTable[1] = GetFunctionTable(7, 1, 0, 0);  //DCI
                                    for (int i = 0; i < 20; i++)
                                    {
                                        // Numbering is continuous here: i = 19 gives 320.
                                        row[1] = 301 + i; 
                                        row[8] = "NONE"; row[9] = "NONE"; row[12] = "NONE"; row[13] = "NONE"; //HI, LO, AL, AH
                                        ScanSlot3Table[1].Rows.Add(row.ItemArray);

                                        // The casts rely on the same cell types as in model 1.
                                        DataGridViewTextBoxCell K = (DataGridViewTextBoxCell)(Slot3dataGridView2.Rows[i].Cells[2]);
                                        DataGridViewComboBoxCell F = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[3];
                                        DataGridViewComboBoxCell R = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[4];
                                        DataGridViewComboBoxCell S = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[5];
                                        DataGridViewTextBoxCell N = (DataGridViewTextBoxCell)(Slot3dataGridView2.Rows[i].Cells[10]);
                                        DataGridViewComboBoxCell AM = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[11];
                                        DataGridViewComboBoxCell AO = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[14];

                                        DataGridViewTextBoxCell HI = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[8];
                                        DataGridViewTextBoxCell LO = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[9];
                                        DataGridViewTextBoxCell AH = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[13];
                                        DataGridViewTextBoxCell AL = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[12];
                                        DataGridViewTextBoxCell Scaling = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[16]; //Scaling欄位

                                        // The input limits match model 2.
                                        K.MaxInputLength = 30;
                                        N.MaxInputLength = 3;
                                        HI.MaxInputLength = 20;
                                        LO.MaxInputLength = 20;
                                        AH.MaxInputLength = 20;
                                        AL.MaxInputLength = 20;
                                        Scaling.MaxInputLength = 30;

                                        // As in model 2, function cells show OFF while empty and
                                        // the other combo cells show NONE.
                                        F.DataSource = ScanSlot3FunctionTable[1];
                                        F.Style.NullValue = "OFF";
                                        R.DataSource = ScanDCVRangeTable;
                                        R.Style.NullValue = "NONE";
                                        S.DataSource = ScanDCSpeedTable;
                                        S.Style.NullValue = "NONE";
                                        AM.DataSource = ScanAlarmModeTable;
                                        AM.Style.NullValue = "NONE";
                                        AO.DataSource = ScanAlarmOutTable;
                                        AO.Style.NullValue = "NONE";

                                        // Each new row gets the same read-only set as in model 2.
                                        Slot3dataGridView2.Rows[i].Cells[8].ReadOnly = true;   //HI
                                        Slot3dataGridView2.Rows[i].Cells[9].ReadOnly = true;   //LO
                                        Slot3dataGridView2.Rows[i].Cells[10].ReadOnly = true;  //NPLC
                                        Slot3dataGridView2.Rows[i].Cells[12].ReadOnly = true;  //AL
                                        Slot3dataGridView2.Rows[i].Cells[13].ReadOnly = true;  //AH
                                        Slot3dataGridView2.Rows[i].Cells[14].ReadOnly = true;  //AO
                                        Slot3dataGridView2.Rows[i].Cells[15].ReadOnly = true;  //AlarmMore
                                    }

                                    // This hides the same columns as model 2, leaving 1, 2, 3 and
                                    // 16 visible.
                                    Slot3dataGridView2.Columns[0].Visible = false;
                                    Slot3dataGridView2.Columns[4].Visible = false;
                                    Slot3dataGridView2.Columns[5].Visible = false;
                                    Slot3dataGridView2.Columns[6].Visible = false;
                                    Slot3dataGridView2.Columns[7].Visible = false;
                                    Slot3dataGridView2.Columns[8].Visible = false;
                                    Slot3dataGridView2.Columns[9].Visible = false;
                                    Slot3dataGridView2.Columns[10].Visible = false;
                                    Slot3dataGridView2.Columns[11].Visible = false;
                                    Slot3dataGridView2.Columns[13].Visible = false;
                                    Slot3dataGridView2.Columns[12].Visible = false;
                                    Slot3dataGridView2.Columns[14].Visible = false;
                                    Slot3dataGridView2.Columns[15].Visible = false;
                                    #endregion
                                    break;
                            }

                        // ScanSlot3ChannelParameterPaser2 runs only after the rows exist, with
                        // true as its argument. Control.Invoke runs it on the thread that owns the
                        // form and waits for it to return. An exception it throws comes back
                        // through Invoke into the catch below.
                        ScanSlot3ChannelParameterPaserHandler ScanSlot3ChannelParameterPaserInvoker = new ScanSlot3ChannelParameterPaserHandler(ScanSlot3ChannelParameterPaser2);
                        this.Invoke(ScanSlot3ChannelParameterPaserInvoker, new object[] { true });
                    #endregion
                }
                else
                {
                    // Only the grid is unbound and disabled. ScanSlot3TableSource2 keeps its
                    // DataSource and ScanSlot3Table[1] keeps its rows, so the next enabled call
                    // does not repeat the first-build block.
                    Slot3dataGridView2.Enabled = false;
                    Slot3dataGridView2.DataSource = null;
                }
            }
            catch (Exception e)   
            {
                // The exception is shown, not rethrown, so the method returns normally.
                // Global.Languare picks the caption: 1 and 2 give the Traditional and Simplified
                // Chinese forms of "error", and any other value gives ERROR.
                switch (Global.Languare)
                {
                    case 1:
                        // MessageBox.Show is modal, so the code below runs only after the user
                        // closes the box.
                        MessageBox.Show(e.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(e.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(e.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // FormTopMost is called with true and then false, both through Invoke and in that
                // order, so the last setting applied is false.
                FormTopMostHandler FormTopMostInvoker = new FormTopMostHandler(FormTopMost);
                this.Invoke(FormTopMostInvoker, new object[] { true });
                this.Invoke(FormTopMostInvoker, new object[] { false });
            }

            // This runs after both the normal path and the catch, putting back the tab and
            // SlotConfigure2 selections saved on entry. The page attached at the start stays
            // attached.
            InstrumentTabControl.SelectedIndex = Slot3InstrumentTabIndex;
            SlotConfigure2.SelectedIndex = Slot3SlotConfigureIndex;            
        }
    }
}
