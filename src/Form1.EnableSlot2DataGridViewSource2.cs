/*
 * Builds or rebuilds the slot-2 channel grid on the second instrument page. When enabling for the
 * first time, it binds Slot2dataGridView2 to a DataTable from GetTable through
 * ScanSlot2TableSource2 and replaces several generated columns with combo-box and button columns.
 * On every enable it clears that table and adds one row per channel for the card model in
 * Global.ScanSlot2CardModel, giving each row's combo cells their own lists and displayed defaults,
 * and then hands off to ScanSlot2ChannelParameterPaser2 through Invoke. Disabling only disables
 * and unbinds the grid. Tab selections are forced to the slot-2 pages during the work and restored
 * afterwards, and any exception is shown in a message box whose caption follows Global.Languare.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    public partial  class Form1 : Form
    {
        /// <summary>
        /// With en true, (re)fills the slot-2 channel list for the current card model; with en
        /// false, disables the grid and detaches it from its data. Nothing is returned, and errors
        /// are shown to the user and swallowed, so a caller cannot tell whether the rebuild worked.
        /// Global.ScanSlot2CardModel must be set before calling. The table from GetTable must yield
        /// at least 17 columns, because every step below addresses grid columns 0 to 16 by index;
        /// fewer would throw and end in the catch.
        /// </summary>
        private void EnableSlot2DataGridViewSource2(Boolean en)
        {
            // Hold the user's current page selections so that the last two statements can put them
            // back after the grid has been worked on from the forced pages.
            int p_TabControl2Page;
            int p_SlotConfigure2Page;

            p_TabControl2Page = InstrumentTabControl.SelectedIndex;
            p_SlotConfigure2Page = SlotConfigure2.SelectedIndex;


            // Everything up to the catch is guarded. An exception anywhere leaves the grid in
            // whatever partial state it had reached, shows a message, and still continues to the
            // page restore at the end of the method.
            try
            {
                // The page may have been detached from the tab control (Parent null) to hide it.
                // Reattaching puts it back among the control's pages so that it can be selected;
                // the index 1 used next assumes the page sits second among them.
                if (Instrument2TabPage.Parent == null)
                {
                    Instrument2TabPage.Parent = InstrumentTabControl;
                }
                // Show the second instrument page and the second page of SlotConfigure2, so that
                // the grid sits on the displayed pages while rows are added and its cells fetched
                // by row index. The indices saved above are restored at the very end.
                InstrumentTabControl.SelectedIndex = 1;
                SlotConfigure2.SelectedIndex = 1;
                // With en false the else branch only disables and unbinds the grid; the table, the
                // binding source and the per-slot arrays keep their contents.
                if (en)
                {
                    // One-time setup, keyed on the binding source having no DataSource yet. The
                    // disable branch never clears it, so every later call with en true skips this
                    // block and goes straight to clearing and refilling the rows.
                    if (ScanSlot2TableSource2.DataSource == null)
                    {
                        // Starts the slot's channel count at zero; the switch below sets the real
                        // count for the model. Because this block runs once, on later calls the
                        // count changes only when a case matches.
                        Global.ScanSlot2TotalChannel[(int)eSlot.eSlot2] = 0;
                        // Detaching before the handlers are attached again near the end of this
                        // block keeps each one subscribed once even if the block runs more than
                        // once; removing a handler that is not subscribed does nothing.
                        Slot2dataGridView2.CellPainting -= new DataGridViewCellPaintingEventHandler(Slot2dataGridView2_CellPainting);    //要先移除
                        Slot2dataGridView2.Paint -= new PaintEventHandler(Slot2dataGridView2_Paint);    //要先移除

                        // GetTable supplies the schema and the new table is kept in the slot-2
                        // element of ScanSlot2Table. The grid generates one column per table
                        // column through the binding. Rows are added to this table, never to the
                        // grid directly, and appear in the grid through the binding.
                        ScanSlot2Table[(int)eSlot.eSlot2] = GetTable();
                        // ScanSlot2TableSource2 links table and grid, and its DataSource doubles
                        // as the already-set-up test above.
                        ScanSlot2TableSource2.DataSource = ScanSlot2Table[(int)eSlot.eSlot2];
                        // From here on the grid's rows track the table's rows one for one in the
                        // same order; the row loops in the switch depend on that when they read
                        // Rows[i] right after adding table row i.
                        Slot2dataGridView2.DataSource = ScanSlot2TableSource2;
                        // Column 3 becomes a combo-box column. DisplayMember and ValueMember name
                        // the columns of each row's list table (set per cell in the switch) that
                        // supply the shown text and the stored value, and DataPropertyName binds
                        // the column to the table column named Function. AutoSizeMode None keeps
                        // the fixed widths set below.
                        ScanSlot2FunctionComboBox2.DisplayMember = "FunctionDisp";
                        ScanSlot2FunctionComboBox2.ValueMember = "FunctionVal";
                        ScanSlot2FunctionComboBox2.HeaderText = "Function";
                        ScanSlot2FunctionComboBox2.DataPropertyName = "Function";
                        ScanSlot2FunctionComboBox2.Name = "Function";
                        ScanSlot2FunctionComboBox2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        //-----先刪除Slot2dataGridView2的3-th欄位,不然無法設定.DataSource時,會有錯誤------//
                        Slot2dataGridView2.Columns.Remove(Slot2dataGridView2.Columns[3]);
                        // Removing and inserting at the same index keeps every other column where
                        // it was, so the index-based widths, visibility and cell casts below still
                        // line up. Every row loop casts Cells[3] to DataGridViewComboBoxCell, so
                        // this column must stay at index 3.
                        Slot2dataGridView2.Columns.Insert(3, ScanSlot2FunctionComboBox2);      //插入combobox物件成為3-th的欄位


                        // Same pattern for column 4, bound to the Range table column. Its list is
                        // chosen per row in the switch, between the DC voltage and DC current
                        // range tables.
                        ScanSlot2RangeComboBox2.DisplayMember = "RangeDisp";
                        ScanSlot2RangeComboBox2.ValueMember = "RangeVal";
                        ScanSlot2RangeComboBox2.HeaderText = "Range";
                        ScanSlot2RangeComboBox2.DataPropertyName = "Range";
                        ScanSlot2RangeComboBox2.Name = "Range";
                        ScanSlot2RangeComboBox2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        //-----先刪除Slot2dataGridView2的4-th欄位,不然無法設定.DataSource時,會有錯誤------//
                        Slot2dataGridView2.Columns.Remove(Slot2dataGridView2.Columns[4]);
                        Slot2dataGridView2.Columns.Insert(4, ScanSlot2RangeComboBox2);      //插入combobox物件成為4-th的欄位

                        // Column 5 becomes the Speed combo column; every row of every model gets
                        // ScanDCSpeedTable as its list.
                        ScanSlot2SpeedComboBox2.DisplayMember = "SpeedDisp";
                        ScanSlot2SpeedComboBox2.ValueMember = "SpeedVal";
                        ScanSlot2SpeedComboBox2.HeaderText = "Speed";
                        ScanSlot2SpeedComboBox2.DataPropertyName = "Speed";
                        ScanSlot2SpeedComboBox2.Name = "Speed";
                        ScanSlot2SpeedComboBox2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        //-----先刪除Slot2dataGridView2的5-th欄位,不然無法設定.DataSource時,會有錯誤------//
                        Slot2dataGridView2.Columns.Remove(Slot2dataGridView2.Columns[5]);
                        Slot2dataGridView2.Columns.Insert(5, ScanSlot2SpeedComboBox2);



                        // Column 11 becomes the AlarmMode combo column; AutoComplete lets typed
                        // text be matched against the entries in the cell's list.
                        ScanSlot2AlarmModeComboBox2.DisplayMember = "AlarmModeDisp";
                        ScanSlot2AlarmModeComboBox2.ValueMember = "AlarmModeVal";
                        ScanSlot2AlarmModeComboBox2.HeaderText = "AlarmMode";
                        ScanSlot2AlarmModeComboBox2.DataPropertyName = "AlarmMode";
                        ScanSlot2AlarmModeComboBox2.Name = "AlarmMode";
                        ScanSlot2AlarmModeComboBox2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        ScanSlot2AlarmModeComboBox2.AutoComplete = true;

                        //-----先刪除Slot2dataGridView2的11-th欄位,不然無法設定.DataSource時,會有錯誤------//
                        Slot2dataGridView2.Columns.Remove(Slot2dataGridView2.Columns[11]);
                        Slot2dataGridView2.Columns.Insert(11, ScanSlot2AlarmModeComboBox2);

                        // Column 14 becomes the AlarmOut combo column. Each row later marks cell
                        // 14 read-only, so the user sees the displayed value but cannot edit it.
                        ScanSlot2AlarmOutComboBox2.DisplayMember = "AlarmOutDisp";
                        ScanSlot2AlarmOutComboBox2.ValueMember = "AlarmOutVal";
                        ScanSlot2AlarmOutComboBox2.HeaderText = "AlarmOut";
                        ScanSlot2AlarmOutComboBox2.DataPropertyName = "AlarmOut";
                        ScanSlot2AlarmOutComboBox2.Name = "AlarmOut";
                        ScanSlot2AlarmOutComboBox2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        //-----先刪除Slot2dataGridView2.Columns[14]欄位,不然無法設定.DataSource時,會有錯誤------//
                        Slot2dataGridView2.Columns.Remove(Slot2dataGridView2.Columns[14]);
                        // Column 14 is replaced before 15, but since each removal is followed by
                        // an insert at the same index, the order of these replacements shifts no
                        // other column.
                        Slot2dataGridView2.Columns.Insert(14, ScanSlot2AlarmOutComboBox2);




                        // Columns 6 and 15 become button columns. With UseColumnTextForButtonValue
                        // every button shows the column's Text rather than the bound MeasureMore
                        // or AlarmMore value.
                        ScanSlot2MeasureMoreButton2.HeaderText = "More";
                        ScanSlot2MeasureMoreButton2.DataPropertyName = "MeasureMore";
                        ScanSlot2MeasureMoreButton2.Name = "MeasureMore";
                        ScanSlot2MeasureMoreButton2.Text = "....";
                        ScanSlot2MeasureMoreButton2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        ScanSlot2MeasureMoreButton2.UseColumnTextForButtonValue = true;//使button有預設值的功能
                        //-----先刪除Slot2dataGridView2.Columns[6]欄位------//
                        Slot2dataGridView2.Columns.Remove(Slot2dataGridView2.Columns[6]);
                        // Inserting at 6 keeps the Range and Speed combos at 4 and 5 ahead of it
                        // and every later column at its index.
                        Slot2dataGridView2.Columns.Insert(6, ScanSlot2MeasureMoreButton2);


                        ScanSlot2AlarmMoreButton2.HeaderText = "More";
                        ScanSlot2AlarmMoreButton2.DataPropertyName = "AlarmMore";
                        ScanSlot2AlarmMoreButton2.Name = "AlarmMore";
                        ScanSlot2AlarmMoreButton2.Text = "....";
                        ScanSlot2AlarmMoreButton2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        ScanSlot2AlarmMoreButton2.UseColumnTextForButtonValue = true;//使button有預設值的功能

                        //-----先刪除Slot2dataGridView2.Columns[15]欄位------//
                        Slot2dataGridView2.Columns.Remove(Slot2dataGridView2.Columns[15]);
                        Slot2dataGridView2.Columns.Insert(15, ScanSlot2AlarmMoreButton2);


                        // Header height starts at 20 here and is doubled to 40 further down, once
                        // resizing is disabled.
                        Slot2dataGridView2.ColumnHeadersHeight = 20;
                        Slot2dataGridView2.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Raised;
                        // Header and row text share family and size and differ only in weight.
                        Slot2dataGridView2.ColumnHeadersDefaultCellStyle.Font = new Font("Arial Narrow", 9.5f, FontStyle.Bold);

                        // The template applies to rows created after this point, which covers all
                        // rows the switch below adds.
                        Slot2dataGridView2.RowTemplate.Height = 20;
                        Slot2dataGridView2.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        Slot2dataGridView2.RowsDefaultCellStyle.Font = new Font("Arial Narrow", 9.5f, FontStyle.Regular);

                        // Fixed widths in pixels by index: columns 0 to 15 add up to
                        // 40+40+100+80+80+80+40+40+60+60+40+80+60+60+70+40 = 970, and column 16
                        // takes whatever width is left.
                        Slot2dataGridView2.Columns[0].Width = 40;
                        Slot2dataGridView2.Columns[1].Width = 40;
                        Slot2dataGridView2.Columns[1].HeaderText = "CH";
                        Slot2dataGridView2.Columns[2].Width = 100;
                        Slot2dataGridView2.Columns[3].Width = 80;
                        Slot2dataGridView2.Columns[4].Width = 80;
                        Slot2dataGridView2.Columns[5].Width = 80;
                        Slot2dataGridView2.Columns[6].Width = 40;
                        Slot2dataGridView2.Columns[7].Width = 40;
                        Slot2dataGridView2.Columns[8].Width = 60;
                        Slot2dataGridView2.Columns[9].Width = 60;
                        Slot2dataGridView2.Columns[10].Width = 40;
                        Slot2dataGridView2.Columns[11].Width = 80;
                        Slot2dataGridView2.Columns[12].Width = 60;
                        Slot2dataGridView2.Columns[13].Width = 60;
                        Slot2dataGridView2.Columns[14].Width = 70;
                        Slot2dataGridView2.Columns[15].Width = 40;
                        // Column 16 starts at its minimum width and, with Fill, absorbs the grid's
                        // remaining width, so the fixed widths above stay unchanged when the grid
                        // is resized.
                        Slot2dataGridView2.Columns[16].Width = Slot2dataGridView2.Columns[16].MinimumWidth;
                        Slot2dataGridView2.Columns[16].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        // The channel-number column is read-only for the whole grid; the other
                        // locked cells are set row by row in the switch.
                        Slot2dataGridView2.Columns[1].ReadOnly = true;
                        // Sorting is turned off for every column, so a click on a header never
                        // reorders rows and grid row i stays table row i, which the index-based
                        // row loops below rely on.
                        for (int i = 0; i < Slot2dataGridView2.ColumnCount; i++)
                        {
                            Slot2dataGridView2.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                        //------------確定header的width ------------//
                        Slot2dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                        // With resizing disabled the doubled height of 40 sticks, and bottom
                        // alignment puts the header text in the lower half; the handlers attached
                        // next are wired only after this layout is final.
                        Slot2dataGridView2.ColumnHeadersHeight = Slot2dataGridView2.ColumnHeadersHeight * 2;
                        Slot2dataGridView2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomCenter;
                        // Attached last, after all columns and sizes are in place, so these
                        // handlers never see the grid half-built during this block.
                        Slot2dataGridView2.CellPainting += new DataGridViewCellPaintingEventHandler(Slot2dataGridView2_CellPainting);
                        Slot2dataGridView2.Paint += new PaintEventHandler(Slot2dataGridView2_Paint);
                        //------------確定header的width ------------//
                        Slot2dataGridView2.ReadOnly = false;
                        // EditOnEnter starts editing as soon as a cell gets focus, so a combo cell
                        // opens its editing control without a separate click.
                        Slot2dataGridView2.EditMode = DataGridViewEditMode.EditOnEnter;
                        Slot2dataGridView2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        Slot2dataGridView2.MultiSelect = true;
                        // Users cannot add or resize rows; the row set is fixed by the card model
                        // in the switch below.
                        Slot2dataGridView2.AllowUserToAddRows = false;
                        Slot2dataGridView2.AllowUserToResizeRows = false;

                        // Row headers are narrowed to 4 pixels and hidden, so column 0 starts at
                        // the grid's left edge.
                        Slot2dataGridView2.RowHeadersWidth = 4;
                        Slot2dataGridView2.RowHeadersVisible = false;
                        Slot2dataGridView2.Enabled = true;


                    }
                    
                    //對後面的row進行定義，會影響ScanSlot2Table[(int)eSlot.eSlot2].Rows.Count的值所以要在Rows.Clear() 後定義，
                    //11.02.2017 在Rows.Clear() 前定義的慘痛教訓
                    ScanSlot2Table[(int)eSlot.eSlot2].Rows.Clear();                     
                    // p_SlotTable is only a template and is never added itself. Each
                    // Rows.Add(ItemArray) copies its current values into a new table row, so
                    // fields no case sets keep NewRow's defaults, and a field set in one iteration
                    // carries into the next row until overwritten.
                    DataRow p_SlotTable = ScanSlot2Table[(int)eSlot.eSlot2].NewRow();
                    // Visibility of columns 0 and 4 to 15 is reset on every call because the last
                    // two models hide that same set; columns 1, 2, 3 and 16 are never hidden here.
                    Slot2dataGridView2.Columns[0].Visible = true;
                    Slot2dataGridView2.Columns[4].Visible = true;
                    Slot2dataGridView2.Columns[5].Visible = true;
                    Slot2dataGridView2.Columns[6].Visible = true;
                    Slot2dataGridView2.Columns[7].Visible = true;
                    Slot2dataGridView2.Columns[8].Visible = true;
                    Slot2dataGridView2.Columns[9].Visible = true;
                    Slot2dataGridView2.Columns[10].Visible = true;
                    Slot2dataGridView2.Columns[11].Visible = true;
                    Slot2dataGridView2.Columns[13].Visible = true;
                    Slot2dataGridView2.Columns[12].Visible = true;
                    Slot2dataGridView2.Columns[14].Visible = true;
                    Slot2dataGridView2.Columns[15].Visible = true;


                    // Each case sets the slot's channel count, builds three function lists for the
                    // model, then adds one table row per channel and configures that grid row's
                    // cells. A model matching no case adds no rows, leaving the table empty and
                    // the channel count at its previous value.
                    switch (Global.ScanSlot2CardModel[(int)eSlot.eSlot2])
                    {

                        // Case labels are enum members cast to int because the stored model is an
                        // int.
                        case (int)eScanCardModel.eModel34970A:
                            {
                                // 22 channels numbered 201 to 222: rows 0 to 9 get the list built
                                // with eOHM4Con2Wire, rows 10 to 19 the eOHM4NA list, and rows 20
                                // and 21 the eType_I (current) list.
                                Global.ScanSlot2TotalChannel[(int)eSlot.eSlot2] = 22;    //34901A
                                // The three lists are kept in the per-slot arrays and rebuilt on
                                // every call, so the cells below bind to tables made for the model
                                // now selected.
                                ScanSlot2FunctionTable[(int)eSlot.eSlot2] = GetFunctionTable((int)eScanCardModel.eModel34970A, (int)eScanTypeIndex.eType_V, (int)eScanOHM4Con_Index.eOHM4Con2Wire, (int)eScanAC_Link_Index.eNone);
                                ScanSlot2FunctionNoOHM4Table[(int)eSlot.eSlot2] = GetFunctionTable((int)eScanCardModel.eModel34970A, (int)eScanTypeIndex.eType_V, (int)eScanOHM4Con_Index.eOHM4NA, (int)eScanAC_Link_Index.eNone);
                                ScanSlot2Function_CurrentTable[(int)eSlot.eSlot2] = GetFunctionTable((int)eScanCardModel.eModel34970A, (int)eScanTypeIndex.eType_I, (int)eScanOHM4Con_Index.eOHM4NA, (int)eScanAC_Link_Index.eNone);
                                // The loop bound reads the count just set, so changing that count
                                // changes the number of rows.
                                for (int i = 0; i < Global.ScanSlot2TotalChannel[(int)eSlot.eSlot2]; i++)
                                {
                                    // Channel number is 201 + i; for example i = 0 gives 201 and i
                                    // = 21 gives 222.
                                    p_SlotTable[1] = 201 + i;
                                    // Fields 8, 9, 12 and 13 get 1, 0, -1 and 1 as doubles on
                                    // every row of this model; the matching grid cells 8, 9, 12
                                    // and 13 are locked below.
                                    p_SlotTable[8] = 1d;
                                    p_SlotTable[9] = 0d;
                                    p_SlotTable[12] = -1d;
                                    p_SlotTable[13] = 1d;
                                    // Adding to the table also adds grid row i through the
                                    // binding, which is why Rows[i] can be read right after;
                                    // without the binding, Rows[i] would not exist and the access
                                    // would throw.
                                    ScanSlot2Table[(int)eSlot.eSlot2].Rows.Add(p_SlotTable.ItemArray);
                                   
                                    // The casts rely on the column types set in the one-time
                                    // block: 3, 4, 5, 11 and 14 are combo columns, the rest text
                                    // columns, and a wrong type throws InvalidCastException into
                                    // the catch. The local names do not follow the cell indices:
                                    // cell8 is cell 10, cell9 is 11, cell12 is 14, cell13 and
                                    // cell14 are 8 and 9, cell17 and cell18 are 12 and 13, cell21
                                    // is 16.
                                    DataGridViewTextBoxCell cell2 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[2];
                                    DataGridViewComboBoxCell cell3 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell cell4 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[4];
                                    DataGridViewComboBoxCell cell5 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[5];
                                    DataGridViewTextBoxCell cell8 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[10];
                                    DataGridViewComboBoxCell cell9 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell cell12 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[14];
                                    DataGridViewTextBoxCell cell13 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[8];
                                    DataGridViewTextBoxCell cell14 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[9];
                                    DataGridViewTextBoxCell cell18 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[13];
                                    DataGridViewTextBoxCell cell17 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[12];
                                    DataGridViewTextBoxCell cell21 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[16];
                                    // MaxInputLength caps what a user can type: 30 for cells 2 and
                                    // 16, 3 for cell 10, 20 for cells 8, 9, 12 and 13. It limits
                                    // editing only, not values written by code.
                                    cell2.MaxInputLength = 30;
                                    cell8.MaxInputLength = 3;
                                    cell13.MaxInputLength = 20;
                                    cell14.MaxInputLength = 20;
                                    cell18.MaxInputLength = 20;
                                    cell17.MaxInputLength = 20;
                                    cell21.MaxInputLength = 30;
                                    // Rows 0 to 19 take voltage lists and rows 20 and 21 fall to
                                    // the current branch; inside, the split at 10 chooses between
                                    // the eOHM4Con2Wire and eOHM4NA lists.
                                    if (i >= 0 && i < 20)
                                    {
                                        if (i < 10)
                                        {
                                       
                                            // Each cell gets its own DataSource, so rows of one
                                            // column can offer different lists, while the column's
                                            // DisplayMember and ValueMember apply to all of them.
                                            cell3.DataSource = ScanSlot2FunctionTable[(int)eSlot.eSlot2];
                                        }
                                        else {
                                            cell3.DataSource = ScanSlot2FunctionNoOHM4Table[(int)eSlot.eSlot2];
                                        }

                                        // NullValue is only what the cell shows while its value is
                                        // null or DBNull; this code does not write it into the
                                        // table.
                                        cell3.Style.NullValue = "DCV";
                                        cell4.DataSource = ScanDCVRangeTable;
                                        cell4.Style.NullValue = "Auto";
                                        cell5.DataSource = ScanDCSpeedTable;
                                        cell5.Style.NullValue = "60/s";
                                        cell9.DataSource = ScanAlarmModeTable;
                                        cell9.Style.NullValue = "OFF";
                                        cell12.DataSource = ScanAlarmOutTable;
                                        cell12.Style.NullValue = "Alarm1";


                                    }
                                    else
                                    {

                                        // Current channels show DCI as their default Function and
                                        // take ranges from ScanDCIRangeTable instead of the
                                        // voltage ranges.
                                        cell3.DataSource = ScanSlot2Function_CurrentTable[(int)eSlot.eSlot2];
                                        cell3.Style.NullValue = "DCI";
                                        cell4.DataSource = ScanDCIRangeTable;
                                        cell4.Style.NullValue = "Auto";
                                        cell5.DataSource = ScanDCSpeedTable;
                                        cell5.Style.NullValue = "60/s";
                                        cell9.DataSource = ScanAlarmModeTable;
                                        cell9.Style.NullValue = "OFF";
                                        cell12.DataSource = ScanAlarmOutTable;
                                        cell12.Style.NullValue = "Alarm1";
                                    }
                                    // Cells 8, 9, 10, 12, 13, 14 and 15 are locked on every row;
                                    // with column 1 read-only as well, the user can edit only
                                    // cells 0, 2, 3, 4, 5, 6, 7, 11 and 16.
                                    Slot2dataGridView2.Rows[i].Cells[8].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[9].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[10].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[14].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[15].ReadOnly = true;
                                }

                            }
                            break;

                        case (int)eScanCardModel.eModel34952A:
                            {
                                // 20 channels, 201 to 220, all taking voltage lists: rows 0 to 9
                                // the eOHM4Con2Wire list and rows 10 to 19 the eOHM4NA list.
                                Global.ScanSlot2TotalChannel[(int)eSlot.eSlot2] = 20;    //34902A
                                ScanSlot2FunctionTable[(int)eSlot.eSlot2] = GetFunctionTable((int)eScanCardModel.eModel34952A, (int)eScanTypeIndex.eType_V, (int)eScanOHM4Con_Index.eOHM4Con2Wire, (int)eScanAC_Link_Index.eNone);
                                ScanSlot2FunctionNoOHM4Table[(int)eSlot.eSlot2] = GetFunctionTable((int)eScanCardModel.eModel34952A, (int)eScanTypeIndex.eType_V, (int)eScanOHM4Con_Index.eOHM4NA, (int)eScanAC_Link_Index.eNone);
                                ScanSlot2Function_CurrentTable[(int)eSlot.eSlot2] = GetFunctionTable((int)eScanCardModel.eModel34952A, (int)eScanTypeIndex.eType_I, (int)eScanOHM4Con_Index.eOHM4NA, (int)eScanAC_Link_Index.eNone);
                                for (int i = 0; i < Global.ScanSlot2TotalChannel[(int)eSlot.eSlot2]; i++)
                                {
                                    p_SlotTable[1] = 201 + i;
                                    p_SlotTable[8] = 1d;
                                    p_SlotTable[9] = 0d;
                                    p_SlotTable[12] = -1d;
                                    p_SlotTable[13] = 1d;
                                    ScanSlot2Table[(int)eSlot.eSlot2].Rows.Add(p_SlotTable.ItemArray);

                                    DataGridViewTextBoxCell cell2 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[2];
                                    DataGridViewComboBoxCell cell3 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell cell4 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[4];
                                    DataGridViewComboBoxCell cell5 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[5];
                                    DataGridViewTextBoxCell cell8 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[10];
                                    DataGridViewComboBoxCell cell9 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell cell12 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[14];
                                    DataGridViewTextBoxCell cell13 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[8];
                                    DataGridViewTextBoxCell cell14 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[9];
                                    DataGridViewTextBoxCell cell18 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[13];
                                    DataGridViewTextBoxCell cell17 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[12];
                                    DataGridViewTextBoxCell cell21 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[16];
                                    cell2.MaxInputLength = 30;
                                    cell8.MaxInputLength = 3;
                                    cell13.MaxInputLength = 20;
                                    cell14.MaxInputLength = 20;
                                    cell18.MaxInputLength = 20;
                                    cell17.MaxInputLength = 20;
                                    cell21.MaxInputLength = 30;
                                    // Every i this loop produces meets this test, so all rows take
                                    // this branch.
                                    if (i >= 0 && i < Global.ScanSlot2TotalChannel[(int)eSlot.eSlot2])
                                    {
                                        if (i < 10)
                                        {
                                            cell3.DataSource = ScanSlot2FunctionTable[(int)eSlot.eSlot2];
                                        }
                                        else
                                        {
                                            cell3.DataSource = ScanSlot2FunctionNoOHM4Table[(int)eSlot.eSlot2];
                                        }
                                        cell3.Style.NullValue = "DCV";
                                        cell4.DataSource = ScanDCVRangeTable;
                                        cell4.Style.NullValue = "Auto";
                                        cell5.DataSource = ScanDCSpeedTable;
                                        cell5.Style.NullValue = "60/s";
                                        cell9.DataSource = ScanAlarmModeTable;
                                        cell9.Style.NullValue = "OFF";
                                        cell12.DataSource = ScanAlarmOutTable;
                                        cell12.Style.NullValue = "Alarm1";

                                    }
                                    Slot2dataGridView2.Rows[i].Cells[8].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[9].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[10].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[14].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[15].ReadOnly = true;
                                }
                            }
                            break;

                        case (int)eScanCardModel.eModel34953A: //34903A
                            {
                                // 40 channels, 201 to 240, each row bound to the eOHM4Con2Wire
                                // voltage list with DCV shown by default.
                                Global.ScanSlot2TotalChannel[(int)eSlot.eSlot2] = 40;

                                ScanSlot2FunctionTable[(int)eSlot.eSlot2] = GetFunctionTable((int)eScanCardModel.eModel34953A, (int)eScanTypeIndex.eType_V, (int)eScanOHM4Con_Index.eOHM4Con2Wire, (int)eScanAC_Link_Index.eNone);
                                ScanSlot2FunctionNoOHM4Table[(int)eSlot.eSlot2] = GetFunctionTable((int)eScanCardModel.eModel34953A, (int)eScanTypeIndex.eType_V, (int)eScanOHM4Con_Index.eOHM4NA, (int)eScanAC_Link_Index.eNone);
                                ScanSlot2Function_CurrentTable[(int)eSlot.eSlot2] = GetFunctionTable((int)eScanCardModel.eModel34953A, (int)eScanTypeIndex.eType_I, (int)eScanOHM4Con_Index.eOHM4NA, (int)eScanAC_Link_Index.eNone);
                                for (int i = 0; i < Global.ScanSlot2TotalChannel[(int)eSlot.eSlot2]; i++)
                                {
                                    p_SlotTable[1] = 201 + i;
                                    p_SlotTable[8] = 1d;
                                    p_SlotTable[9] = 0d;
                                    p_SlotTable[12] = -1d;
                                    p_SlotTable[13] = 1d;
                                    ScanSlot2Table[(int)eSlot.eSlot2].Rows.Add(p_SlotTable.ItemArray);

                                    DataGridViewTextBoxCell cell2 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[2];
                                    DataGridViewComboBoxCell cell3 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell cell4 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[4];
                                    DataGridViewComboBoxCell cell5 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[5];
                                    DataGridViewTextBoxCell cell8 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[10];
                                    DataGridViewComboBoxCell cell9 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell cell12 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[14];
                                    DataGridViewTextBoxCell cell13 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[8];
                                    DataGridViewTextBoxCell cell14 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[9];
                                    DataGridViewTextBoxCell cell18 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[13];
                                    DataGridViewTextBoxCell cell17 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[12];
                                    DataGridViewTextBoxCell cell21 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[16];
                                    cell2.MaxInputLength = 30;
                                    cell8.MaxInputLength = 3;
                                    cell13.MaxInputLength = 20;
                                    cell14.MaxInputLength = 20;
                                    cell18.MaxInputLength = 20;
                                    cell17.MaxInputLength = 20;
                                    cell21.MaxInputLength = 30;
                                    if (i >= 0 && i < Global.ScanSlot2TotalChannel[(int)eSlot.eSlot2])
                                    {
                                       
                                        cell3.DataSource = ScanSlot2FunctionTable[(int)eSlot.eSlot2];
                                        cell3.Style.NullValue = "DCV";
                                        cell4.DataSource = ScanDCVRangeTable;
                                        cell4.Style.NullValue = "Auto";
                                        cell5.DataSource = ScanDCSpeedTable;
                                        cell5.Style.NullValue = "60/s";
                                        cell9.DataSource = ScanAlarmModeTable;
                                        cell9.Style.NullValue = "OFF";
                                        cell12.DataSource = ScanAlarmOutTable;
                                        cell12.Style.NullValue = "Alarm1";

                                    }
                                    Slot2dataGridView2.Rows[i].Cells[8].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[9].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[10].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[14].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[15].ReadOnly = true;
                                }
                            }
                            break;

                        case (int)eScanCardModel.eModel34954A:
                            {
                                // 16 channels, 201 to 216: rows 0 to 7 use the eOHM4Con2Wire list
                                // and rows 8 to 15 the eOHM4NA list.
                                Global.ScanSlot2TotalChannel[(int)eSlot.eSlot2] = 16;    //34904A
                                ScanSlot2FunctionTable[(int)eSlot.eSlot2] = GetFunctionTable((int)eScanCardModel.eModel34954A, (int)eScanTypeIndex.eType_V, (int)eScanOHM4Con_Index.eOHM4Con2Wire, (int)eScanAC_Link_Index.eNone);
                                ScanSlot2FunctionNoOHM4Table[(int)eSlot.eSlot2] = GetFunctionTable((int)eScanCardModel.eModel34954A, (int)eScanTypeIndex.eType_V, (int)eScanOHM4Con_Index.eOHM4NA, (int)eScanAC_Link_Index.eNone);
                                ScanSlot2Function_CurrentTable[(int)eSlot.eSlot2] = GetFunctionTable((int)eScanCardModel.eModel34954A, (int)eScanTypeIndex.eType_I, (int)eScanOHM4Con_Index.eOHM4NA, (int)eScanAC_Link_Index.eNone);
                                for (int i = 0; i < Global.ScanSlot2TotalChannel[(int)eSlot.eSlot2]; i++)
                                {
                                    p_SlotTable[1] = 201 + i;
                                    p_SlotTable[8] = 1d;
                                    p_SlotTable[9] = 0d;
                                    p_SlotTable[12] = -1d;
                                    p_SlotTable[13] = 1d;
                                    ScanSlot2Table[(int)eSlot.eSlot2].Rows.Add(p_SlotTable.ItemArray);

                                    DataGridViewTextBoxCell cell2 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[2];
                                    DataGridViewComboBoxCell cell3 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell cell4 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[4];
                                    DataGridViewComboBoxCell cell5 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[5];
                                    DataGridViewTextBoxCell cell8 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[10];
                                    DataGridViewComboBoxCell cell9 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell cell12 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[14];
                                    DataGridViewTextBoxCell cell13 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[8];
                                    DataGridViewTextBoxCell cell14 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[9];
                                    DataGridViewTextBoxCell cell18 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[13];
                                    DataGridViewTextBoxCell cell17 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[12];
                                    DataGridViewTextBoxCell cell21 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[16];
                                    cell2.MaxInputLength = 30;
                                    cell8.MaxInputLength = 3;
                                    cell13.MaxInputLength = 20;
                                    cell14.MaxInputLength = 20;
                                    cell18.MaxInputLength = 20;
                                    cell17.MaxInputLength = 20;
                                    cell21.MaxInputLength = 30;
                                    if (i >= 0 && i < Global.ScanSlot2TotalChannel[(int)eSlot.eSlot2])
                                    {
                                        if (i < 8)
                                        {
                                            cell3.DataSource = ScanSlot2FunctionTable[(int)eSlot.eSlot2];
                                        }
                                        else
                                        {
                                            cell3.DataSource = ScanSlot2FunctionNoOHM4Table[(int)eSlot.eSlot2];
                                        }
                                        cell3.Style.NullValue = "DCV";
                                        cell4.DataSource = ScanDCVRangeTable;
                                        cell4.Style.NullValue = "Auto";
                                        cell5.DataSource = ScanDCSpeedTable;
                                        cell5.Style.NullValue = "60/s";
                                        cell9.DataSource = ScanAlarmModeTable;
                                        cell9.Style.NullValue = "OFF";
                                        cell12.DataSource = ScanAlarmOutTable;
                                        cell12.Style.NullValue = "Alarm1";

                                    }
                                    Slot2dataGridView2.Rows[i].Cells[8].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[9].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[10].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[14].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[15].ReadOnly = true;


                                }
                            }
                            break;

                        case (int)eScanCardModel.eModel34951A:
                            {
                                // 10 channels, 201 to 210: rows 0 to 3 use the eOHM4Con2Wire list,
                                // 4 to 7 the eOHM4NA list, and 8 and 9 the current list with DCI
                                // and ScanDCIRangeTable. For example, i = 8 fails i < 8, so
                                // channel 209 is set up as a current channel.
                                Global.ScanSlot2TotalChannel[(int)eSlot.eSlot2] = 10;    //34905A
                                ScanSlot2FunctionTable[(int)eSlot.eSlot2] = GetFunctionTable((int)eScanCardModel.eModel34951A, (int)eScanTypeIndex.eType_V, (int)eScanOHM4Con_Index.eOHM4Con2Wire, (int)eScanAC_Link_Index.eNone);
                                ScanSlot2FunctionNoOHM4Table[(int)eSlot.eSlot2] = GetFunctionTable((int)eScanCardModel.eModel34951A, (int)eScanTypeIndex.eType_V, (int)eScanOHM4Con_Index.eOHM4NA, (int)eScanAC_Link_Index.eNone);
                                ScanSlot2Function_CurrentTable[(int)eSlot.eSlot2] = GetFunctionTable((int)eScanCardModel.eModel34951A, (int)eScanTypeIndex.eType_I, (int)eScanOHM4Con_Index.eOHM4NA, (int)eScanAC_Link_Index.eNone);
                                for (int i = 0; i < Global.ScanSlot2TotalChannel[(int)eSlot.eSlot2]; i++)
                                {
                                    p_SlotTable[1] = 201 + i;
                                    p_SlotTable[8] = 1d;
                                    p_SlotTable[9] = 0d;
                                    p_SlotTable[12] = -1d;
                                    p_SlotTable[13] = 1d;
                                    ScanSlot2Table[(int)eSlot.eSlot2].Rows.Add(p_SlotTable.ItemArray);

                                    DataGridViewTextBoxCell cell2 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[2];
                                    DataGridViewComboBoxCell cell3 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell cell4 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[4];
                                    DataGridViewComboBoxCell cell5 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[5];
                                    DataGridViewTextBoxCell cell8 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[10];
                                    DataGridViewComboBoxCell cell9 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell cell12 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[14];
                                    DataGridViewTextBoxCell cell13 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[8];
                                    DataGridViewTextBoxCell cell14 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[9];
                                    DataGridViewTextBoxCell cell18 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[13];
                                    DataGridViewTextBoxCell cell17 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[12];
                                    DataGridViewTextBoxCell cell21 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[16];
                                    cell2.MaxInputLength = 30;
                                    cell8.MaxInputLength = 3;
                                    cell13.MaxInputLength = 20;
                                    cell14.MaxInputLength = 20;
                                    cell18.MaxInputLength = 20;
                                    cell17.MaxInputLength = 20;
                                    cell21.MaxInputLength = 30;
                                    if (i >= 0 && i < 8)
                                    {
                                        if (i < 4)
                                        {
                                            cell3.DataSource = ScanSlot2FunctionTable[(int)eSlot.eSlot2];
                                        }
                                        else
                                        {
                                            cell3.DataSource = ScanSlot2FunctionNoOHM4Table[(int)eSlot.eSlot2];
                                        }
                                        cell3.Style.NullValue = "DCV";
                                        cell4.DataSource = ScanDCVRangeTable;
                                        cell4.Style.NullValue = "Auto";
                                        cell5.DataSource = ScanDCSpeedTable;
                                        cell5.Style.NullValue = "60/s";
                                        cell9.DataSource = ScanAlarmModeTable;
                                        cell9.Style.NullValue = "OFF";
                                        cell12.DataSource = ScanAlarmOutTable;
                                        cell12.Style.NullValue = "Alarm1";

                                    }
                                    else
                                    {

                                        cell3.DataSource = ScanSlot2Function_CurrentTable[(int)eSlot.eSlot2];
                                        cell3.Style.NullValue = "DCI";
                                        cell4.DataSource = ScanDCIRangeTable;
                                        cell4.Style.NullValue = "Auto";
                                        cell5.DataSource = ScanDCSpeedTable;
                                        cell5.Style.NullValue = "60/s";
                                        cell9.DataSource = ScanAlarmModeTable;
                                        cell9.Style.NullValue = "OFF";
                                        cell12.DataSource = ScanAlarmOutTable;
                                        cell12.Style.NullValue = "Alarm1";
                                    }
                                    Slot2dataGridView2.Rows[i].Cells[8].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[9].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[10].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[14].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[15].ReadOnly = true;
                                }

                            }
                            break;
                        case (int)eScanCardModel.eModel34922A:
                            {
                                // The stored count stays 0 for this model; the loop below uses its
                                // own fixed bound of 32 rather than this value.
                                Global.ScanSlot2TotalChannel[(int)eSlot.eSlot2] = 0;    //34922A
                                ScanSlot2FunctionTable[(int)eSlot.eSlot2] = GetFunctionTable((int)eScanCardModel.eModel34922A, (int)eScanTypeIndex.eType_V, (int)eScanOHM4Con_Index.eOHM4Con2Wire, (int)eScanAC_Link_Index.eNone);
                                ScanSlot2FunctionNoOHM4Table[(int)eSlot.eSlot2] = GetFunctionTable((int)eScanCardModel.eModel34922A, (int)eScanTypeIndex.eType_V, (int)eScanOHM4Con_Index.eOHM4NA, (int)eScanAC_Link_Index.eNone);
                                ScanSlot2Function_CurrentTable[(int)eSlot.eSlot2] = GetFunctionTable((int)eScanCardModel.eModel34922A, (int)eScanTypeIndex.eType_I, (int)eScanOHM4Con_Index.eOHM4NA, (int)eScanAC_Link_Index.eNone);
                                // 32 rows in four banks of eight, numbered 211-218, 221-228,
                                // 231-238 and 241-248. For example, i = 10 falls in the second
                                // bank, giving 221 + (10 - 8) = 223, and i = 31 gives 241 + 7 =
                                // 248.
                                for (int i = 0; i < 32; i++)
                                {
                                    if (i>=0 && i<=7)
                                    {
                                        p_SlotTable[1] = 211 + i;
                                    }
                                    else if(i>=8 && i<=15)
                                    {
                                        p_SlotTable[1] = 221 + (i-8);
                                    }
                                    else if (i >= 16 && i <= 23)
                                    {
                                        p_SlotTable[1] = 231 + (i - 16);
                                    }
                                    else { p_SlotTable[1] = 241 + (i - 24); }

                                    // The four numeric fields get the text NONE instead of
                                    // numbers, so those table columns must accept strings; a
                                    // numeric column type would make Rows.Add throw and end in the
                                    // catch.
                                    p_SlotTable[8] = "NONE";
                                    p_SlotTable[9] = "NONE";
                                    p_SlotTable[12] = "NONE";
                                    p_SlotTable[13] = "NONE";
                                    ScanSlot2Table[(int)eSlot.eSlot2].Rows.Add(p_SlotTable.ItemArray);

                                    DataGridViewTextBoxCell cell2 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[2];
                                    DataGridViewComboBoxCell cell3 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell cell4 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[4];
                                    DataGridViewComboBoxCell cell5 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[5];
                                    DataGridViewTextBoxCell cell8 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[10];
                                    DataGridViewComboBoxCell cell9 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell cell12 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[14];
                                    DataGridViewTextBoxCell cell13 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[8];
                                    DataGridViewTextBoxCell cell14 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[9];
                                    DataGridViewTextBoxCell cell18 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[13];
                                    DataGridViewTextBoxCell cell17 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[12];
                                    DataGridViewTextBoxCell cell21 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[16];
                                    cell2.MaxInputLength = 30;
                                    cell8.MaxInputLength = 3;
                                    cell13.MaxInputLength = 20;
                                    cell14.MaxInputLength = 20;
                                    cell18.MaxInputLength = 20;
                                    cell17.MaxInputLength = 20;
                                    cell21.MaxInputLength = 30;

                                    // All 32 rows share one Function list, shown as OFF by
                                    // default, with NONE shown in the other combos; those other
                                    // columns are hidden right after the loop, so only Function
                                    // remains to choose from.
                                    cell3.DataSource = ScanSlot2FunctionTable[(int)eSlot.eSlot2];
                                    cell3.Style.NullValue = "OFF";
                                    cell4.DataSource = ScanDCVRangeTable;
                                    cell4.Style.NullValue = "NONE";
                                    cell5.DataSource = ScanDCSpeedTable;
                                    cell5.Style.NullValue = "NONE";
                                    cell9.DataSource = ScanAlarmModeTable;
                                    cell9.Style.NullValue = "NONE";
                                    cell12.DataSource = ScanAlarmOutTable;
                                    cell12.Style.NullValue = "NONE";
                                    Slot2dataGridView2.Rows[i].Cells[8].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[9].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[10].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[14].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[15].ReadOnly = true;

                                   

                                }
                                // Hide every column except 1, 2, 3 and 16; the visibility reset
                                // before the switch brings them back on the next call.
                                Slot2dataGridView2.Columns[0].Visible = false;
                                Slot2dataGridView2.Columns[4].Visible = false;
                                Slot2dataGridView2.Columns[5].Visible = false;
                                Slot2dataGridView2.Columns[6].Visible = false;
                                Slot2dataGridView2.Columns[7].Visible = false;
                                Slot2dataGridView2.Columns[8].Visible = false;
                                Slot2dataGridView2.Columns[9].Visible = false;
                                Slot2dataGridView2.Columns[10].Visible = false;
                                Slot2dataGridView2.Columns[11].Visible = false;
                                Slot2dataGridView2.Columns[13].Visible = false;
                                Slot2dataGridView2.Columns[12].Visible = false;
                                Slot2dataGridView2.Columns[14].Visible = false;
                                Slot2dataGridView2.Columns[15].Visible = false;

                            }
                            break;

                        case (int)eScanCardModel.eModel34923A:
                            {
                                // Same layout as the previous case, but 20 rows numbered 201 to
                                // 220, with the count again left at 0.
                                Global.ScanSlot2TotalChannel[(int)eSlot.eSlot2] = 0;    //34923A
                                ScanSlot2FunctionTable[(int)eSlot.eSlot2] = GetFunctionTable((int)eScanCardModel.eModel34923A, (int)eScanTypeIndex.eType_V, (int)eScanOHM4Con_Index.eOHM4Con2Wire, (int)eScanAC_Link_Index.eNone);
                                ScanSlot2FunctionNoOHM4Table[(int)eSlot.eSlot2] = GetFunctionTable((int)eScanCardModel.eModel34923A, (int)eScanTypeIndex.eType_V, (int)eScanOHM4Con_Index.eOHM4NA, (int)eScanAC_Link_Index.eNone);
                                ScanSlot2Function_CurrentTable[(int)eSlot.eSlot2] = GetFunctionTable((int)eScanCardModel.eModel34923A, (int)eScanTypeIndex.eType_I, (int)eScanOHM4Con_Index.eOHM4NA, (int)eScanAC_Link_Index.eNone);
                                for (int i = 0; i < 20; i++)
                                {
                                    p_SlotTable[1] = 201 + i;
                                    p_SlotTable[8] = "NONE";
                                    p_SlotTable[9] = "NONE";
                                    p_SlotTable[12] = "NONE";
                                    p_SlotTable[13] = "NONE";
                                    ScanSlot2Table[(int)eSlot.eSlot2].Rows.Add(p_SlotTable.ItemArray);

                                    DataGridViewTextBoxCell cell2 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[2];
                                    DataGridViewComboBoxCell cell3 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell cell4 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[4];
                                    DataGridViewComboBoxCell cell5 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[5];
                                    DataGridViewTextBoxCell cell8 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[10];
                                    DataGridViewComboBoxCell cell9 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell cell12 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[14];
                                    DataGridViewTextBoxCell cell13 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[8];
                                    DataGridViewTextBoxCell cell14 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[9];
                                    DataGridViewTextBoxCell cell18 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[13];
                                    DataGridViewTextBoxCell cell17 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[12];
                                    DataGridViewTextBoxCell cell21 = (DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[16];
                                    cell2.MaxInputLength = 30;
                                    cell8.MaxInputLength = 3;
                                    cell13.MaxInputLength = 20;
                                    cell14.MaxInputLength = 20;
                                    cell18.MaxInputLength = 20;
                                    cell17.MaxInputLength = 20;
                                    cell21.MaxInputLength = 30;

                                    cell3.DataSource = ScanSlot2FunctionTable[(int)eSlot.eSlot2];
                                    cell3.Style.NullValue = "OFF";
                                    cell4.DataSource = ScanDCVRangeTable;
                                    cell4.Style.NullValue = "NONE";
                                    cell5.DataSource = ScanDCSpeedTable;
                                    cell5.Style.NullValue = "NONE";
                                    cell9.DataSource = ScanAlarmModeTable;
                                    cell9.Style.NullValue = "NONE";
                                    cell12.DataSource = ScanAlarmOutTable;
                                    cell12.Style.NullValue = "NONE";

                                    Slot2dataGridView2.Rows[i].Cells[8].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[9].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[10].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[14].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[15].ReadOnly = true;



                                }
                                // The same hidden set as the previous case, undone by the reset
                                // before the switch on the next call.
                                Slot2dataGridView2.Columns[0].Visible = false;
                                Slot2dataGridView2.Columns[4].Visible = false;
                                Slot2dataGridView2.Columns[5].Visible = false;
                                Slot2dataGridView2.Columns[6].Visible = false;
                                Slot2dataGridView2.Columns[7].Visible = false;
                                Slot2dataGridView2.Columns[8].Visible = false;
                                Slot2dataGridView2.Columns[9].Visible = false;
                                Slot2dataGridView2.Columns[10].Visible = false;
                                Slot2dataGridView2.Columns[11].Visible = false;
                                Slot2dataGridView2.Columns[13].Visible = false;
                                Slot2dataGridView2.Columns[12].Visible = false;
                                Slot2dataGridView2.Columns[14].Visible = false;
                                Slot2dataGridView2.Columns[15].Visible = false;

                            }
                            break;


                    }

                    /*--------定義Slot2資料顯示dataGridView1的參數相關設定-end--------*/
                    //允許使用者增加排數,變成沒有發生所有資料都是前面得到的值
                    ScanSlot2ChannelParameterPaserHandler p_ScanSlot2ChannelParameterPaserHandler = new ScanSlot2ChannelParameterPaserHandler(ScanSlot2ChannelParameterPaser2);
                    // Invoke runs the parser on the form's UI thread with true and waits until it
                    // returns. It is reached only in the enable path, after the rows for the
                    // current model exist.
                    Invoke(p_ScanSlot2ChannelParameterPaserHandler, new object[] { true });
                 
                }
                else
                {
                    // The table and its rows survive; the grid just stops showing them and stops
                    // taking input.
                    Slot2dataGridView2.Enabled = false;
                    Slot2dataGridView2.DataSource = null;
                }
            }
            catch (Exception exc)
            {
                // Caption chosen by Global.Languare: 1 and 2 select the two Chinese captions, and
                // any other value selects the English one. The exception's own message is shown
                // unchanged.
                switch (Global.Languare)
                {
                    case 1:
                        System.Windows.Forms.MessageBox.Show(exc.Message, "錯誤",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                    case 2:
                        System.Windows.Forms.MessageBox.Show(exc.Message, "错误",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                    default:
                        System.Windows.Forms.MessageBox.Show(exc.Message, "ERROR",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;

                }


                // Calls FormTopMost with true and then with false, in that order, each through
                // Invoke, so the false setting is the one applied last.
                FormTopMostHandler p_FormTopMostControlHandler1 = new FormTopMostHandler(FormTopMost);
                Invoke(p_FormTopMostControlHandler1, new object[] { true });

                FormTopMostHandler p_FormTopMostControlHandler2 = new FormTopMostHandler(FormTopMost);
                Invoke(p_FormTopMostControlHandler2, new object[] { false });

            }

            // Restore the selections saved at entry. This runs after success and after a handled
            // exception alike, because the catch does not rethrow; an exception raised inside the
            // catch itself would skip it.
            InstrumentTabControl.SelectedIndex = p_TabControl2Page;
            SlotConfigure2.SelectedIndex = p_SlotConfigure2Page;

        }

    }

}
