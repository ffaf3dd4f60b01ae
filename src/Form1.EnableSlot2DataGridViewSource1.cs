/*
 * Builds or tears down the grid that lists the channels of the scan card in slot 2, driven by the
 * en flag and by the card model held in Global.ScanSlot2CardModel[0]. On the first enable it binds
 * a fresh table from GetTable through ScanSlot2TableSource1, swaps seven generated columns for
 * combo box and button columns at the same positions, and fixes widths, fonts and edit behaviour;
 * later enables skip that block because the binding source already has a data source. Every enable
 * then clears the table and adds one row per channel, giving each row's combo cells per-card
 * lookup lists and locking several value cells, before handing off to
 * ScanSlot2ChannelParameterPaser1 through Invoke. The tab control and SlotConfigure1 are moved to
 * fixed selections for the whole run and restored afterwards, including after an error has been
 * shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NationalInstruments.VisaNS;
using NationalInstruments.UI;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.SS.Util;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// With en true the grid is built and filled for the current card model; with false it is
        /// detached from its data. It shares state with other code through ScanSlot2Table[0], the
        /// three ScanSlot2Function*Table[0] slots, the ScanDC* and ScanAlarm* lookup tables and
        /// Global.ScanSlot2TotalChannel[0], which is set to the card's channel count. Any exception
        /// raised inside the work is caught and shown in a message box, so nothing propagates to
        /// the caller.
        /// </summary>
        private void EnableSlot2DataGridViewSource1(bool en)
        {
            // The current tab and slot-configuration selections are saved first so the end of the
            // method can put the user back where they were. The restore sits after the catch
            // block, so it runs whether the build succeeded or failed.
            int page = InstrumentTabControl.SelectedIndex;
            // Saved alongside the tab index; both values are written back, in this order, as the
            // last two statements of the method.
            int configure = SlotConfigure1.SelectedIndex;

            try
            {
                // A tab page with no parent is not part of any tab control. Re-attaching it makes
                // the instrument page part of InstrumentTabControl again before the method changes
                // selections and touches grid rows.
                if (Instrument1TabPage.Parent == null)
                {
                     Instrument1TabPage.Parent = InstrumentTabControl;
                }
                // The first instrument tab and the second slot-configuration entry stay selected
                // while the grid is reworked. Both selections are replaced by the saved values at
                // the end.
                InstrumentTabControl.SelectedIndex = 0;
                SlotConfigure1.SelectedIndex = 1;

                // Only the true path builds and fills rows; the else branch unbinds the grid.
                if (en == true)
                {
                    // One-time setup. The binding source is given a DataSource only inside this
                    // block, and the disable branch never clears it, so the column restructuring
                    // runs on the first enable only and later enables go straight to refilling
                    // rows.
                    if (ScanSlot2TableSource1.DataSource == null)
                    {
                        // Zeroed before any rows exist; the card-specific switch below sets the
                        // real count. A card model with no matching case leaves it at zero on this
                        // first pass.
                        Global.ScanSlot2TotalChannel[0] = 0;

                        // Both paint handlers are detached before the columns are swapped and
                        // reattached once the layout is final. Removing first also limits each
                        // handler to a single subscription: subtracting a delegate that was never
                        // added does nothing, and the later += then adds exactly one.
                        Slot2dataGridView1.CellPainting -= new DataGridViewCellPaintingEventHandler(Slot2dataGridView1_CellPainting);
                        Slot2dataGridView1.Paint -= new PaintEventHandler(Slot2dataGridView1_Paint);

                        // The new table is stored in ScanSlot2Table[0], and the grid reaches it
                        // only through ScanSlot2TableSource1. Rows added to the table later appear
                        // in the grid through this binding, which is how the fill loops can
                        // address Slot2dataGridView1.Rows[i] right after adding table row i.
                        ScanSlot2Table[0] = GetTable();
                        ScanSlot2TableSource1.DataSource = ScanSlot2Table[0];
                        // Binding the grid creates columns from the table, and the regions below
                        // replace several of them by index. Those indexes therefore depend on the
                        // column order that GetTable produces.
                        Slot2dataGridView1.DataSource = ScanSlot2TableSource1;

                        #region COLUMN 3
                        //--------------------------------
                        // Function
                        //---------------------------------
                        ScanSlot2FunctionComboBox1.DisplayMember = "FunctionDisp";
                        // The combo column shows FunctionDisp from its item list and stores
                        // FunctionVal into the table's Function field. No item list is set on the
                        // column itself; each row's cell gets its own DataSource in the fill
                        // loops, which lets different channels offer different function lists.
                        ScanSlot2FunctionComboBox1.ValueMember = "FunctionVal";
                        ScanSlot2FunctionComboBox1.HeaderText = "Function";
                        // DataPropertyName ties the new column to the same table field the
                        // replaced column was bound to, so the binding survives the swap.
                        ScanSlot2FunctionComboBox1.DataPropertyName = "Function";
                        ScanSlot2FunctionComboBox1.Name = "Function";
                        // Autosizing is switched off because every column width is set explicitly
                        // further down.
                        ScanSlot2FunctionComboBox1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        // Removing and then inserting at the same index swaps the generated column
                        // for the combo column without shifting any other column, so the fixed
                        // indexes used later (3, 4, 5, 6, 11, 14, 15) still reach the same fields.
                        // Each swap depends on the column at that index being the one whose field
                        // matches the new DataPropertyName.
                        Slot2dataGridView1.Columns.Remove(Slot2dataGridView1.Columns[3]);
                        Slot2dataGridView1.Columns.Insert(3, ScanSlot2FunctionComboBox1);
                        #endregion

                        #region COLUMN 4
                        //--------------------------------
                        // Range
                        //---------------------------------
                        ScanSlot2RangeComboBox1.DisplayMember = "RangeDisp";
                        // Same pattern as Function: RangeDisp is shown, RangeVal is written into
                        // the Range field, and each cell gets either the voltage or the current
                        // range list depending on its channel.
                        ScanSlot2RangeComboBox1.ValueMember = "RangeVal";
                        ScanSlot2RangeComboBox1.HeaderText = "Range";
                        ScanSlot2RangeComboBox1.DataPropertyName = "Range";
                        ScanSlot2RangeComboBox1.Name = "Range";
                        ScanSlot2RangeComboBox1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        // Index 4 is replaced after index 3. Because every swap keeps its index,
                        // the order of these regions does not change where each column ends up.
                        Slot2dataGridView1.Columns.Remove(Slot2dataGridView1.Columns[4]);
                        Slot2dataGridView1.Columns.Insert(4, ScanSlot2RangeComboBox1);
                        #endregion

                        #region COLUMN 5
                        //--------------------------------
                        // Speed
                        //--------------------------------
                        ScanSlot2SpeedComboBox1.DisplayMember = "SpeedDisp";
                        // Speed combo: SpeedDisp is shown and SpeedVal is stored in the Speed
                        // field. Every row that receives a list gets ScanDCSpeedTable, whatever
                        // the card.
                        ScanSlot2SpeedComboBox1.ValueMember = "SpeedVal";
                        ScanSlot2SpeedComboBox1.HeaderText = "Speed";
                        ScanSlot2SpeedComboBox1.DataPropertyName = "Speed";
                        ScanSlot2SpeedComboBox1.Name = "Speed";
                        ScanSlot2SpeedComboBox1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        // Column 5 is swapped in place like the others, so the column count never
                        // changes during the restructuring.
                        Slot2dataGridView1.Columns.Remove(Slot2dataGridView1.Columns[5]);
                        Slot2dataGridView1.Columns.Insert(5, ScanSlot2SpeedComboBox1);
                        #endregion

                        #region COLUMN 11
                        //--------------------------------
                        // AlarmMode
                        //--------------------------------
                        ScanSlot2AlarmModeComboBox1.DisplayMember = "AlarmModeDisp";
                        // AlarmMode combo: AlarmModeDisp is shown and AlarmModeVal is stored. This
                        // is the only swapped column on which AutoComplete is set.
                        ScanSlot2AlarmModeComboBox1.ValueMember = "AlarmModeVal";
                        ScanSlot2AlarmModeComboBox1.HeaderText = "AlarmMode";
                        ScanSlot2AlarmModeComboBox1.DataPropertyName = "AlarmMode";
                        ScanSlot2AlarmModeComboBox1.Name = "AlarmMode";
                        ScanSlot2AlarmModeComboBox1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        ScanSlot2AlarmModeComboBox1.AutoComplete = true;
                        // The regions run in the order 3, 4, 5, 11, 14, 6, 15 rather than by
                        // index. That order is harmless only because each remove-and-insert pair
                        // leaves the column count and every other position unchanged.
                        Slot2dataGridView1.Columns.Remove(Slot2dataGridView1.Columns[11]);
                        Slot2dataGridView1.Columns.Insert(11, ScanSlot2AlarmModeComboBox1);
                        #endregion

                        #region COLUMN 14
                        //--------------------------------
                        // AlarmOut
                        //--------------------------------
                        ScanSlot2AlarmOutComboBox1.DisplayMember = "AlarmOutDisp";
                        // AlarmOut combo: AlarmOutDisp is shown and AlarmOutVal is stored. The
                        // fill loops later make every cell of this column read-only, so the chosen
                        // value is displayed but cannot be changed from the grid.
                        ScanSlot2AlarmOutComboBox1.ValueMember = "AlarmOutVal";
                        ScanSlot2AlarmOutComboBox1.HeaderText = "AlarmOut";
                        ScanSlot2AlarmOutComboBox1.DataPropertyName = "AlarmOut";
                        ScanSlot2AlarmOutComboBox1.Name = "AlarmOut";
                        ScanSlot2AlarmOutComboBox1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        // Column 14 is replaced before the button columns; all seven swaps finish
                        // before any width or visibility is set by index.
                        Slot2dataGridView1.Columns.Remove(Slot2dataGridView1.Columns[14]);
                        Slot2dataGridView1.Columns.Insert(14, ScanSlot2AlarmOutComboBox1);
                        #endregion

                        #region COLUMN 6
                        //--------------------------------
                        // MeasureMore
                        //---------------------------------
                        ScanSlot2MeasureMoreButton1.HeaderText = "More";
                        // Button column bound to the MeasureMore field. Because
                        // UseColumnTextForButtonValue is set below, every button shows the column
                        // Text instead of the field's value.
                        ScanSlot2MeasureMoreButton1.DataPropertyName = "MeasureMore";
                        ScanSlot2MeasureMoreButton1.Name = "MeasureMore";
                        ScanSlot2MeasureMoreButton1.Text = "....";
                        ScanSlot2MeasureMoreButton1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        // Without this flag each button would display whatever MeasureMore holds
                        // in its row.
                        ScanSlot2MeasureMoreButton1.UseColumnTextForButtonValue = true;

                        // Column 6 becomes a button column. Unlike the AlarmMore button column,
                        // its cells are not made read-only in the fill loops.
                        Slot2dataGridView1.Columns.Remove(Slot2dataGridView1.Columns[6]);
                        Slot2dataGridView1.Columns.Insert(6, ScanSlot2MeasureMoreButton1);
                        #endregion

                        #region COLUMN 15
                        //--------------------------------
                        // AlarmMore
                        //---------------------------------
                        ScanSlot2AlarmMoreButton1.HeaderText = "More";
                        // Second button column, bound to AlarmMore, with the same fixed
                        // column-text caption and centred alignment as the MeasureMore buttons.
                        ScanSlot2AlarmMoreButton1.DataPropertyName = "AlarmMore";
                        ScanSlot2AlarmMoreButton1.Name = "AlarmMore";
                        ScanSlot2AlarmMoreButton1.Text = "....";
                        ScanSlot2AlarmMoreButton1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        ScanSlot2AlarmMoreButton1.UseColumnTextForButtonValue = true;
                        // Column 15 is the last swap. Column 16 stays as generated and is later
                        // stretched to fill the remaining width.
                        Slot2dataGridView1.Columns.Remove(Slot2dataGridView1.Columns[15]);
                        Slot2dataGridView1.Columns.Insert(15, ScanSlot2AlarmMoreButton1);
                        #endregion

                        // Starting header height of 20; it is doubled to 40 once header resizing
                        // is disabled below.
                        Slot2dataGridView1.ColumnHeadersHeight = 20;
                        Slot2dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Raised;
                        // Header and row text use the same face and size, bold in the headers and
                        // regular in the rows. These Font objects are created only during the
                        // one-time setup, not on every enable.
                        Slot2dataGridView1.ColumnHeadersDefaultCellStyle.Font = new Font("Arial Narrow", 9.5F, FontStyle.Bold);
                        // The row template height applies to rows created after this point, which
                        // covers every row the fill loops add.
                        Slot2dataGridView1.RowTemplate.Height = 20;
                        // Centred cell text is the default for every row; the button columns also
                        // set their own centred alignment.
                        Slot2dataGridView1.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        Slot2dataGridView1.RowsDefaultCellStyle.Font = new Font("Arial Narrow", 9.5F, FontStyle.Regular);
                        
                        #region Header
                        // Columns 0 to 15 get fixed widths totalling 970 pixels
                        // (40+40+100+80+80+80+40+40+60+60+40+80+60+60+70+40). Only column 1's
                        // header text is overridden here, to CH.
                        Slot2dataGridView1.Columns[0].Width = 40;
                        Slot2dataGridView1.Columns[1].Width = 40;
                        Slot2dataGridView1.Columns[1].HeaderText = "CH";
                        Slot2dataGridView1.Columns[2].Width = 100;
                        Slot2dataGridView1.Columns[3].Width = 80;
                        Slot2dataGridView1.Columns[4].Width = 80;
                        Slot2dataGridView1.Columns[5].Width = 80;
                        Slot2dataGridView1.Columns[6].Width = 40;
                        Slot2dataGridView1.Columns[7].Width = 40;
                        Slot2dataGridView1.Columns[8].Width = 60;
                        Slot2dataGridView1.Columns[9].Width = 60;
                        Slot2dataGridView1.Columns[10].Width = 40;
                        Slot2dataGridView1.Columns[11].Width = 80;
                        Slot2dataGridView1.Columns[12].Width = 60;
                        Slot2dataGridView1.Columns[13].Width = 60;
                        Slot2dataGridView1.Columns[14].Width = 70;
                        Slot2dataGridView1.Columns[15].Width = 40;
                        // Column 16 starts at its minimum width and then takes whatever horizontal
                        // space is left in Fill mode, so the grid has no empty area to the right
                        // of the last column.
                        Slot2dataGridView1.Columns[16].Width = Slot2dataGridView1.Columns[16].MinimumWidth;
                        Slot2dataGridView1.Columns[16].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                        // Column 1 holds the channel numbers written by the fill loops, so the
                        // whole column is read-only instead of being locked cell by cell.
                        Slot2dataGridView1.Columns[1].ReadOnly = true;

                        // Sorting is disabled on every column, including the swapped-in ones. The
                        // grid therefore keeps the table's insertion order, which the fill loops
                        // rely on when they pair table row i with grid row i.
                        for (int i = 0; i < Slot2dataGridView1.ColumnCount; i++)
                        {
                            Slot2dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }

                        // Header resizing is turned off so the doubled height stays as set: 20 × 2
                        // gives 40.
                        Slot2dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                        Slot2dataGridView1.ColumnHeadersHeight = Slot2dataGridView1.ColumnHeadersHeight * 2;
                        // Bottom-centre alignment places the header text in the lower half of the
                        // 40-pixel header, leaving the upper 20 pixels free for whatever the
                        // CellPainting and Paint handlers draw.
                        Slot2dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomCenter;

                        // The handlers are reattached only after the columns and header geometry
                        // are final, matching their removal at the top of this block.
                        Slot2dataGridView1.CellPainting += new DataGridViewCellPaintingEventHandler(Slot2dataGridView1_CellPainting);
                        Slot2dataGridView1.Paint += new PaintEventHandler(Slot2dataGridView1_Paint);
                        #endregion

                        #region DataGridView
                        // Editing is opened at grid level. Individual columns and cells are locked
                        // again where needed: column 1 above and seven cells per row in the fill
                        // loops.
                        Slot2dataGridView1.ReadOnly = false;

                        // EditOnEnter opens a cell's editor as soon as the cell is entered, so one
                        // click on a combo cell puts it into edit mode.
                        Slot2dataGridView1.EditMode = DataGridViewEditMode.EditOnEnter;
                        Slot2dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        // Full-row selection with multi-select lets several channels be selected
                        // together.
                        Slot2dataGridView1.MultiSelect = true;
                        // Users cannot add rows, so the only rows are the ones the fill loops
                        // create for the card.
                        Slot2dataGridView1.AllowUserToAddRows = false;
                        Slot2dataGridView1.AllowUserToResizeRows = false;
                        // Row headers are shrunk to 4 pixels and hidden, so column 0 is the
                        // leftmost visible column.
                        Slot2dataGridView1.RowHeadersWidth = 4;
                        Slot2dataGridView1.RowHeadersVisible = false;

                        // The grid is enabled as part of the one-time setup; the disable branch
                        // below turns it off.
                        Slot2dataGridView1.Enabled = true;
                        #endregion
                    }

                    // Every enable starts from an empty table, so switching card models never
                    // leaves rows from the previous card behind.
                    ScanSlot2Table[0].Rows.Clear();
                    // dtrow is a template and is never added to the table itself. Each
                    // Rows.Add(dtrow.ItemArray) copies its current values into a new row, so any
                    // value set in one iteration carries into the next unless it is overwritten.
                    DataRow dtrow = ScanSlot2Table[0].NewRow();

                    // Every column that the output-only cards hide is made visible again first;
                    // those two cases hide them again after their loops. Columns 1, 2, 3 and 16
                    // are never hidden by this method.
                    Slot2dataGridView1.Columns[0].Visible = true;
                    Slot2dataGridView1.Columns[4].Visible = true;
                    Slot2dataGridView1.Columns[5].Visible = true;
                    Slot2dataGridView1.Columns[6].Visible = true;
                    Slot2dataGridView1.Columns[7].Visible = true;
                    Slot2dataGridView1.Columns[8].Visible = true;
                    Slot2dataGridView1.Columns[9].Visible = true;
                    Slot2dataGridView1.Columns[10].Visible = true;
                    Slot2dataGridView1.Columns[11].Visible = true;
                    Slot2dataGridView1.Columns[13].Visible = true;
                    Slot2dataGridView1.Columns[12].Visible = true;
                    Slot2dataGridView1.Columns[14].Visible = true;
                    Slot2dataGridView1.Columns[15].Visible = true;

                    // The card model decides the row count, the channel numbering, the template
                    // defaults and which lookup list each row's combo cells get. A model with no
                    // case adds no rows and leaves Global.ScanSlot2TotalChannel[0] unchanged, but
                    // the parameter handler after the switch still runs.
                    switch (Global.ScanSlot2CardModel[0])
                    {
                        case (int)SCANCARD.CardModel.TWENTY_CHANNELS_40948A:
                            #region 20 Channel DMM(40948A)
                            {
                                // 22 rows, numbered 201 + i for i = 0 to 21, which gives channels
                                // 201 to 222.
                                Global.ScanSlot2TotalChannel[0] = 22;
                                // Three function lists are built for this card by
                                // GetFunctionTable: one with OHM as the third argument, one with
                                // every extra argument NONE, and one with DCI as the second
                                // argument. Storing them in the [0] slots also shares them with
                                // other code.
                                ScanSlot2FunctionTable[0] = GetFunctionTable((int)SCANCARD.CardModel.TWENTY_CHANNELS_40948A, (int)SCANCARD.OTHER_TYPE.NONE, (int)SCANCARD.OTHER_TYPE.OHM, (int)SCANCARD.OTHER_TYPE.NONE);
                                ScanSlot2FunctionNoOHM4Table[0] = GetFunctionTable((int)SCANCARD.CardModel.TWENTY_CHANNELS_40948A, (int)SCANCARD.OTHER_TYPE.NONE, (int)SCANCARD.OTHER_TYPE.NONE, (int)SCANCARD.OTHER_TYPE.NONE);
                                ScanSlot2Function_CurrentTable[0] = GetFunctionTable((int)SCANCARD.CardModel.TWENTY_CHANNELS_40948A, (int)SCANCARD.OTHER_TYPE.DCI, (int)SCANCARD.OTHER_TYPE.NONE, (int)SCANCARD.OTHER_TYPE.NONE);

                                for (int i = 0; i < Global.ScanSlot2TotalChannel[0]; i++)
                                {
                                    // Template values for this channel. Column 1 gets the channel
                                    // number (i = 0 gives 201), and columns 8, 9, 12 and 13 get
                                    // 1.0, 0.0, -1.0 and 1.0.
                                    dtrow[1] = (201 + i);
                                    dtrow[8] = 1.0;
                                    dtrow[9] = 0.0;
                                    dtrow[12] = -1.0;
                                    dtrow[13] = 1.0;

                                    // Adding the copy to the bound table makes grid row i appear
                                    // at once, so the following lines can fetch
                                    // Slot2dataGridView1.Rows[i]. The casts expect text box cells
                                    // in columns 2, 8, 9, 10, 12, 13 and 16 and combo cells in the
                                    // swapped columns. A failing cast throws, and the catch below
                                    // reports it and skips the remaining rows.
                                    ScanSlot2Table[0].Rows.Add(dtrow.ItemArray);
                                    DataGridViewTextBoxCell cell1 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[2];
                                    DataGridViewComboBoxCell cell2 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell cell3 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[4];
                                    DataGridViewComboBoxCell cell4 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[5];
                                    DataGridViewTextBoxCell cell5 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[10];
                                    DataGridViewComboBoxCell cell6 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell cell7 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[14];
                                    DataGridViewTextBoxCell cell8 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[8];
                                    DataGridViewTextBoxCell cell9 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[9];
                                    DataGridViewTextBoxCell cell10 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[13];
                                    DataGridViewTextBoxCell cell11 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[12];
                                    DataGridViewTextBoxCell cell16 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[16];
                                    // Input length caps are 30 characters for columns 2 and 16, 3
                                    // for column 10, and 20 for columns 8, 9, 12 and 13. They are
                                    // set per cell rather than per column, so they have to be
                                    // repeated for every row added.
                                    cell1.MaxInputLength = 30;
                                    cell5.MaxInputLength = 3;
                                    cell8.MaxInputLength = 20;
                                    cell9.MaxInputLength = 20;
                                    cell10.MaxInputLength = 20;
                                    cell11.MaxInputLength = 20;
                                    cell16.MaxInputLength = 30;


                                    // Rows 0 to 19 (channels 201 to 220) are voltage rows, and
                                    // rows 20 and 21 (channels 221 and 222) are current rows.
                                    // Among the voltage rows, 0 to 9 use the list built with OHM
                                    // and 10 to 19 the list built without it; for example i = 12,
                                    // channel 213, gets ScanSlot2FunctionNoOHM4Table[0].
                                    if ((i >= 0) && (i < 20))
                                    {
                                        if (i < 10)
                                        {
                                            cell2.DataSource = ScanSlot2FunctionTable[0];
                                        }
                                        else
                                        {
                                            cell2.DataSource = ScanSlot2FunctionNoOHM4Table[0];
                                        }
                                        // NullValue only changes what a cell shows while its value
                                        // is null or DBNull; it writes nothing into the table.
                                        // Until a value is stored in the field, the row therefore
                                        // reads DCV, Auto, 60/s, OFF and Alarm1.
                                        cell2.Style.NullValue = "DCV";
                                        cell3.DataSource = ScanDCVRangeTable;
                                        cell3.Style.NullValue = "Auto";
                                        cell4.DataSource = ScanDCSpeedTable;
                                        cell4.Style.NullValue = "60/s";
                                        cell6.DataSource = ScanAlarmModeTable;
                                        cell6.Style.NullValue = "OFF";
                                        cell7.DataSource = ScanAlarmOutTable;
                                        cell7.Style.NullValue = "Alarm1";
                                    }
                                    else
                                    {
                                        // Current rows get the DCI function list and
                                        // ScanDCIRangeTable for the range. They share the speed,
                                        // alarm mode and alarm output lists with the voltage rows,
                                        // and the range still shows Auto until a value is stored.
                                        cell2.DataSource = ScanSlot2Function_CurrentTable[0];
                                        cell2.Style.NullValue = "DCI";
                                        cell3.DataSource = ScanDCIRangeTable;
                                        cell3.Style.NullValue = "Auto";
                                        cell4.DataSource = ScanDCSpeedTable;
                                        cell4.Style.NullValue = "60/s";
                                        cell6.DataSource = ScanAlarmModeTable;
                                        cell6.Style.NullValue = "OFF";
                                        cell7.DataSource = ScanAlarmOutTable;
                                        cell7.Style.NullValue = "Alarm1";
                                    }
                                    // Columns 8, 9, 10, 12, 13, 14 and 15 are locked on every row,
                                    // so their values cannot be typed or picked directly in the
                                    // grid. Column 15 is the AlarmMore button column; column 6,
                                    // the other button column, stays editable.
                                    Slot2dataGridView1.Rows[i].Cells[8].ReadOnly = true;
                                    Slot2dataGridView1.Rows[i].Cells[9].ReadOnly = true;
                                    Slot2dataGridView1.Rows[i].Cells[10].ReadOnly = true;
                                    Slot2dataGridView1.Rows[i].Cells[12].ReadOnly = true;
                                    Slot2dataGridView1.Rows[i].Cells[13].ReadOnly = true;
                                    Slot2dataGridView1.Rows[i].Cells[14].ReadOnly = true;
                                    Slot2dataGridView1.Rows[i].Cells[15].ReadOnly = true;
                                }
                            }
                            #endregion
                            break;
                        case (int)SCANCARD.CardModel.TWENTY_CHANNELS_40950A:
                            #region 20 Channel DMM(40950A)
                            {
                                // 20 rows, channels 201 to 220.
                                Global.ScanSlot2TotalChannel[0] = 20;
                                // The same three function lists as in the other cards, built for
                                // this model.
                                ScanSlot2FunctionTable[0] = GetFunctionTable((int)SCANCARD.CardModel.TWENTY_CHANNELS_40950A, (int)SCANCARD.OTHER_TYPE.NONE, (int)SCANCARD.OTHER_TYPE.OHM, (int)SCANCARD.OTHER_TYPE.NONE);
                                ScanSlot2FunctionNoOHM4Table[0] = GetFunctionTable((int)SCANCARD.CardModel.TWENTY_CHANNELS_40950A, (int)SCANCARD.OTHER_TYPE.NONE, (int)SCANCARD.OTHER_TYPE.NONE, (int)SCANCARD.OTHER_TYPE.NONE);
                                ScanSlot2Function_CurrentTable[0] = GetFunctionTable((int)SCANCARD.CardModel.TWENTY_CHANNELS_40950A, (int)SCANCARD.OTHER_TYPE.DCI, (int)SCANCARD.OTHER_TYPE.NONE, (int)SCANCARD.OTHER_TYPE.NONE);
                                
                                for (int i = 0; i < Global.ScanSlot2TotalChannel[0]; i++)
                                {
                                    // Same numbering and numeric defaults as in the 22-row case;
                                    // only the loop bound differs.
                                    dtrow[1] = (201 + i);
                                    dtrow[8] = 1.0;
                                    dtrow[9] = 0.0;
                                    dtrow[12] = -1.0;
                                    dtrow[13] = 1.0;

                                    // As in every case, the table row must be added before grid
                                    // row i can be read.
                                    ScanSlot2Table[0].Rows.Add(dtrow.ItemArray);
                                    DataGridViewTextBoxCell cell1 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[2];
                                    DataGridViewComboBoxCell cell2 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell cell3 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[4];
                                    DataGridViewComboBoxCell cell4 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[5];
                                    DataGridViewTextBoxCell cell5 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[10];
                                    DataGridViewComboBoxCell cell6 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell cell7 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[14];
                                    DataGridViewTextBoxCell cell8 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[8];
                                    DataGridViewTextBoxCell cell9 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[9];
                                    DataGridViewTextBoxCell cell10 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[13];
                                    DataGridViewTextBoxCell cell11 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[12];
                                    DataGridViewTextBoxCell cell16 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[16];
                                    cell1.MaxInputLength = 30;
                                    cell5.MaxInputLength = 3;
                                    cell8.MaxInputLength = 20;
                                    cell9.MaxInputLength = 20;
                                    cell10.MaxInputLength = 20;
                                    cell11.MaxInputLength = 20;
                                    cell16.MaxInputLength = 30;

                                    // For this card the outer test holds for every i in the loop,
                                    // so all 20 rows take the voltage setup. Rows 0 to 9 get the
                                    // OHM list and 10 to 19 the other; for example i = 15, channel
                                    // 216, uses ScanSlot2FunctionNoOHM4Table[0].
                                    if ((i >= 0) && (i < Global.ScanSlot2TotalChannel[0]))
                                    {
                                        if (i < 10)
                                        {
                                            cell2.DataSource = ScanSlot2FunctionTable[0];
                                        }
                                        else
                                        {
                                            cell2.DataSource = ScanSlot2FunctionNoOHM4Table[0];
                                        }
                                        cell2.Style.NullValue = "DCV";
                                        cell3.DataSource = ScanDCVRangeTable;
                                        cell3.Style.NullValue = "Auto";
                                        cell4.DataSource = ScanDCSpeedTable;
                                        cell4.Style.NullValue = "60/s";
                                        cell6.DataSource = ScanAlarmModeTable;
                                        cell6.Style.NullValue = "OFF";
                                        cell7.DataSource = ScanAlarmOutTable;
                                        cell7.Style.NullValue = "Alarm1";
                                    }
                                    // Same seven locked cells per row as in the other measurement
                                    // cards.
                                    Slot2dataGridView1.Rows[i].Cells[8].ReadOnly = true;
                                    Slot2dataGridView1.Rows[i].Cells[9].ReadOnly = true;
                                    Slot2dataGridView1.Rows[i].Cells[10].ReadOnly = true;
                                    Slot2dataGridView1.Rows[i].Cells[12].ReadOnly = true;
                                    Slot2dataGridView1.Rows[i].Cells[13].ReadOnly = true;
                                    Slot2dataGridView1.Rows[i].Cells[14].ReadOnly = true;
                                    Slot2dataGridView1.Rows[i].Cells[15].ReadOnly = true;
                                }
                            }
                            #endregion
                            break;
                        case (int)SCANCARD.CardModel.FOURTY_CHANNELS_34907A:
                            #region 40 Channel DAQ switch(34907A)
                            {
                                // 40 rows, channels 201 to 240 (i = 39 gives 240).
                                Global.ScanSlot2TotalChannel[0] = 40;
                                ScanSlot2FunctionTable[0] = GetFunctionTable((int)SCANCARD.CardModel.FOURTY_CHANNELS_34907A, (int)SCANCARD.OTHER_TYPE.NONE, (int)SCANCARD.OTHER_TYPE.OHM, (int)SCANCARD.OTHER_TYPE.NONE);
                                ScanSlot2FunctionNoOHM4Table[0] = GetFunctionTable((int)SCANCARD.CardModel.FOURTY_CHANNELS_34907A, (int)SCANCARD.OTHER_TYPE.NONE, (int)SCANCARD.OTHER_TYPE.NONE, (int)SCANCARD.OTHER_TYPE.NONE);
                                ScanSlot2Function_CurrentTable[0] = GetFunctionTable((int)SCANCARD.CardModel.FOURTY_CHANNELS_34907A, (int)SCANCARD.OTHER_TYPE.DCI, (int)SCANCARD.OTHER_TYPE.NONE, (int)SCANCARD.OTHER_TYPE.NONE);
                                
                                for (int i = 0; i < Global.ScanSlot2TotalChannel[0]; i++)
                                {
                                    // Numbering and numeric defaults match the other measurement
                                    // cards.
                                    dtrow[1] = (201 + i);
                                    dtrow[8] = 1.0;
                                    dtrow[9] = 0.0;
                                    dtrow[12] = -1.0;
                                    dtrow[13] = 1.0;

                                    ScanSlot2Table[0].Rows.Add(dtrow.ItemArray);
                                    DataGridViewTextBoxCell cell1 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[2];
                                    DataGridViewComboBoxCell cell2 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell cell3 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[4];
                                    DataGridViewComboBoxCell cell4 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[5];
                                    DataGridViewTextBoxCell cell5 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[10];
                                    DataGridViewComboBoxCell cell6 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell cell7 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[14];
                                    DataGridViewTextBoxCell cell8 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[8];
                                    DataGridViewTextBoxCell cell9 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[9];
                                    DataGridViewTextBoxCell cell10 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[13];
                                    DataGridViewTextBoxCell cell11 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[12];
                                    DataGridViewTextBoxCell cell16 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[16];
                                    cell1.MaxInputLength = 30;
                                    cell5.MaxInputLength = 3;
                                    cell8.MaxInputLength = 20;
                                    cell9.MaxInputLength = 20;
                                    cell10.MaxInputLength = 20;
                                    cell11.MaxInputLength = 20;
                                    cell16.MaxInputLength = 30;

                                    // The test holds for every row here, and there is no split
                                    // inside it: all 40 rows get ScanSlot2FunctionTable[0], the
                                    // DCV range list and the shared speed and alarm lists.
                                    if ((i >= 0) && (i < Global.ScanSlot2TotalChannel[0]))
                                    {
                                        cell2.DataSource = ScanSlot2FunctionTable[0];
                                        cell2.Style.NullValue = "DCV";
                                        cell3.DataSource = ScanDCVRangeTable;
                                        cell3.Style.NullValue = "Auto";
                                        cell4.DataSource = ScanDCSpeedTable;
                                        cell4.Style.NullValue = "60/s";
                                        cell6.DataSource = ScanAlarmModeTable;
                                        cell6.Style.NullValue = "OFF";
                                        cell7.DataSource = ScanAlarmOutTable;
                                        cell7.Style.NullValue = "Alarm1";
                                    }
                                    Slot2dataGridView1.Rows[i].Cells[8].ReadOnly = true;
                                    Slot2dataGridView1.Rows[i].Cells[9].ReadOnly = true;
                                    Slot2dataGridView1.Rows[i].Cells[10].ReadOnly = true;
                                    Slot2dataGridView1.Rows[i].Cells[12].ReadOnly = true;
                                    Slot2dataGridView1.Rows[i].Cells[13].ReadOnly = true;
                                    Slot2dataGridView1.Rows[i].Cells[14].ReadOnly = true;
                                    Slot2dataGridView1.Rows[i].Cells[15].ReadOnly = true;
                                }
                            }
                            #endregion
                            break;
                        case (int)SCANCARD.CardModel.SIXTEEN_CHANNELS_34908A:
                            #region 16 Channel DAQ switch(34908A)
                            {
                                // 16 rows, channels 201 to 216.
                                Global.ScanSlot2TotalChannel[0] = 16;
                                ScanSlot2FunctionTable[0] = GetFunctionTable((int)SCANCARD.CardModel.SIXTEEN_CHANNELS_34908A, (int)SCANCARD.OTHER_TYPE.NONE, (int)SCANCARD.OTHER_TYPE.OHM, (int)SCANCARD.OTHER_TYPE.NONE);
                                ScanSlot2FunctionNoOHM4Table[0] = GetFunctionTable((int)SCANCARD.CardModel.SIXTEEN_CHANNELS_34908A, (int)SCANCARD.OTHER_TYPE.NONE, (int)SCANCARD.OTHER_TYPE.NONE, (int)SCANCARD.OTHER_TYPE.NONE);
                                ScanSlot2Function_CurrentTable[0] = GetFunctionTable((int)SCANCARD.CardModel.SIXTEEN_CHANNELS_34908A, (int)SCANCARD.OTHER_TYPE.DCI, (int)SCANCARD.OTHER_TYPE.NONE, (int)SCANCARD.OTHER_TYPE.NONE);
                                
                                for (int i = 0; i < Global.ScanSlot2TotalChannel[0]; i++)
                                {
                                    // Same template defaults as the other measurement cards; only
                                    // the count and the function split differ.
                                    dtrow[1] = (201 + i);
                                    dtrow[8] = 1.0;
                                    dtrow[9] = 0.0;
                                    dtrow[12] = -1.0;
                                    dtrow[13] = 1.0;

                                    ScanSlot2Table[0].Rows.Add(dtrow.ItemArray);
                                    DataGridViewTextBoxCell cell1 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[2];
                                    DataGridViewComboBoxCell cell2 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell cell3 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[4];
                                    DataGridViewComboBoxCell cell4 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[5];
                                    DataGridViewTextBoxCell cell5 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[10];
                                    DataGridViewComboBoxCell cell6 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell cell7 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[14];
                                    DataGridViewTextBoxCell cell8 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[8];
                                    DataGridViewTextBoxCell cell9 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[9];
                                    DataGridViewTextBoxCell cell10 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[13];
                                    DataGridViewTextBoxCell cell11 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[12];
                                    DataGridViewTextBoxCell cell16 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[16];
                                    cell1.MaxInputLength = 30;
                                    cell5.MaxInputLength = 3;
                                    cell8.MaxInputLength = 20;
                                    cell9.MaxInputLength = 20;
                                    cell10.MaxInputLength = 20;
                                    cell11.MaxInputLength = 20;
                                    cell16.MaxInputLength = 30;

                                    if ((i >= 0) && (i < Global.ScanSlot2TotalChannel[0]))
                                    {
                                        // The split is at 8: rows 0 to 7 (channels 201 to 208) use
                                        // the OHM list, and rows 8 to 15 (channels 209 to 216) the
                                        // list built without it.
                                        if (i < 8)
                                        {
                                            cell2.DataSource = ScanSlot2FunctionTable[0];
                                        }
                                        else
                                        {
                                            cell2.DataSource = ScanSlot2FunctionNoOHM4Table[0];
                                        }
                                        cell2.Style.NullValue = "DCV";
                                        cell3.DataSource = ScanDCVRangeTable;
                                        cell3.Style.NullValue = "Auto";
                                        cell4.DataSource = ScanDCSpeedTable;
                                        cell4.Style.NullValue = "60/s";
                                        cell6.DataSource = ScanAlarmModeTable;
                                        cell6.Style.NullValue = "OFF";
                                        cell7.DataSource = ScanAlarmOutTable;
                                        cell7.Style.NullValue = "Alarm1";
                                    }
                                    Slot2dataGridView1.Rows[i].Cells[8].ReadOnly = true;
                                    Slot2dataGridView1.Rows[i].Cells[9].ReadOnly = true;
                                    Slot2dataGridView1.Rows[i].Cells[10].ReadOnly = true;
                                    Slot2dataGridView1.Rows[i].Cells[12].ReadOnly = true;
                                    Slot2dataGridView1.Rows[i].Cells[13].ReadOnly = true;
                                    Slot2dataGridView1.Rows[i].Cells[14].ReadOnly = true;
                                    Slot2dataGridView1.Rows[i].Cells[15].ReadOnly = true;
                                }
                            }
                            #endregion
                            break;
                        case (int)SCANCARD.CardModel.TEN_CHANNELS_34970A:
                            #region 10 Channel DAQ switch(34970A)
                            {
                                // 10 rows, channels 201 to 210.
                                Global.ScanSlot2TotalChannel[0] = 10;
                                ScanSlot2FunctionTable[0] = GetFunctionTable((int)SCANCARD.CardModel.TEN_CHANNELS_34970A, (int)SCANCARD.OTHER_TYPE.NONE, (int)SCANCARD.OTHER_TYPE.OHM, (int)SCANCARD.OTHER_TYPE.NONE);
                                ScanSlot2FunctionNoOHM4Table[0] = GetFunctionTable((int)SCANCARD.CardModel.TEN_CHANNELS_34970A, (int)SCANCARD.OTHER_TYPE.NONE, (int)SCANCARD.OTHER_TYPE.NONE, (int)SCANCARD.OTHER_TYPE.NONE);
                                ScanSlot2Function_CurrentTable[0] = GetFunctionTable((int)SCANCARD.CardModel.TEN_CHANNELS_34970A, (int)SCANCARD.OTHER_TYPE.DCI, (int)SCANCARD.OTHER_TYPE.NONE, (int)SCANCARD.OTHER_TYPE.NONE);
                                
                                for (int i = 0; i < Global.ScanSlot2TotalChannel[0]; i++)
                                {
                                    dtrow[1] = (201 + i);
                                    dtrow[8] = 1.0;
                                    dtrow[9] = 0.0;
                                    dtrow[12] = -1.0;
                                    dtrow[13] = 1.0;

                                    ScanSlot2Table[0].Rows.Add(dtrow.ItemArray);
                                    DataGridViewTextBoxCell cell1 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[2];
                                    DataGridViewComboBoxCell cell2 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell cell3 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[4];
                                    DataGridViewComboBoxCell cell4 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[5];
                                    DataGridViewTextBoxCell cell5 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[10];
                                    DataGridViewComboBoxCell cell6 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell cell7 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[14];
                                    DataGridViewTextBoxCell cell8 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[8];
                                    DataGridViewTextBoxCell cell9 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[9];
                                    DataGridViewTextBoxCell cell10 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[13];
                                    DataGridViewTextBoxCell cell11 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[12];
                                    DataGridViewTextBoxCell cell16 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[16];
                                    cell1.MaxInputLength = 30;
                                    cell5.MaxInputLength = 3;
                                    cell8.MaxInputLength = 20;
                                    cell9.MaxInputLength = 20;
                                    cell10.MaxInputLength = 20;
                                    cell11.MaxInputLength = 20;
                                    cell16.MaxInputLength = 30;


                                    // Rows 0 to 7 are voltage rows, split at 4 between the OHM
                                    // list (channels 201 to 204) and the other list (205 to 208).
                                    // Rows 8 and 9 (channels 209 and 210) fall into the else
                                    // branch and take the current list and ScanDCIRangeTable.
                                    if ((i >= 0) && (i < 8))
                                    {
                                        if (i < 4)
                                        {
                                            cell2.DataSource = ScanSlot2FunctionTable[0];
                                        }
                                        else
                                        {
                                            cell2.DataSource = ScanSlot2FunctionNoOHM4Table[0];
                                        }
                                        cell2.Style.NullValue = "DCV";
                                        cell3.DataSource = ScanDCVRangeTable;
                                        cell3.Style.NullValue = "Auto";
                                        cell4.DataSource = ScanDCSpeedTable;
                                        cell4.Style.NullValue = "60/s";
                                        cell6.DataSource = ScanAlarmModeTable;
                                        cell6.Style.NullValue = "OFF";
                                        cell7.DataSource = ScanAlarmOutTable;
                                        cell7.Style.NullValue = "Alarm1";
                                    }
                                    else
                                    {
                                        cell2.DataSource = ScanSlot2Function_CurrentTable[0];
                                        cell2.Style.NullValue = "DCI";
                                        cell3.DataSource = ScanDCIRangeTable;
                                        cell3.Style.NullValue = "Auto";
                                        cell4.DataSource = ScanDCSpeedTable;
                                        cell4.Style.NullValue = "60/s";
                                        cell6.DataSource = ScanAlarmModeTable;
                                        cell6.Style.NullValue = "OFF";
                                        cell7.DataSource = ScanAlarmOutTable;
                                        cell7.Style.NullValue = "Alarm1";
                                    }
                                    // The locked-cell set is identical for voltage and current
                                    // rows.
                                    Slot2dataGridView1.Rows[i].Cells[8].ReadOnly = true;
                                    Slot2dataGridView1.Rows[i].Cells[9].ReadOnly = true;
                                    Slot2dataGridView1.Rows[i].Cells[10].ReadOnly = true;
                                    Slot2dataGridView1.Rows[i].Cells[12].ReadOnly = true;
                                    Slot2dataGridView1.Rows[i].Cells[13].ReadOnly = true;
                                    Slot2dataGridView1.Rows[i].Cells[14].ReadOnly = true;
                                    Slot2dataGridView1.Rows[i].Cells[15].ReadOnly = true;
                                }
                            }
                            #endregion
                            break;
                        case (int)SCANCARD.CardModel.THIRTYTWO_UART_34950A:
                            #region 32 U-ART (34950A)
                            {
                                // The channel count stays 0 for this card even though 32 rows are
                                // added below, so anything reading Global.ScanSlot2TotalChannel[0]
                                // sees zero here.
                                Global.ScanSlot2TotalChannel[0] = 0;
                                // The three function lists are still built and stored; the rows
                                // below use only the OHM one.
                                ScanSlot2FunctionTable[0] = GetFunctionTable((int)SCANCARD.CardModel.THIRTYTWO_UART_34950A, (int)SCANCARD.OTHER_TYPE.NONE, (int)SCANCARD.OTHER_TYPE.OHM, (int)SCANCARD.OTHER_TYPE.NONE);
                                ScanSlot2FunctionNoOHM4Table[0] = GetFunctionTable((int)SCANCARD.CardModel.THIRTYTWO_UART_34950A, (int)SCANCARD.OTHER_TYPE.NONE, (int)SCANCARD.OTHER_TYPE.NONE, (int)SCANCARD.OTHER_TYPE.NONE);
                                ScanSlot2Function_CurrentTable[0] = GetFunctionTable((int)SCANCARD.CardModel.THIRTYTWO_UART_34950A, (int)SCANCARD.OTHER_TYPE.DCI, (int)SCANCARD.OTHER_TYPE.NONE, (int)SCANCARD.OTHER_TYPE.NONE);

                                #region Array List 
                                // The loop bound is the literal 32 rather than the channel count,
                                // which is zero for this card.
                                for (int i = 0; i < 32; i++)
                                {
                                    // The 32 rows are numbered in four banks of eight, each
                                    // starting at x1: i = 0..7 gives 211..218, 8..15 gives
                                    // 221..228, 16..23 gives 231..238, and 24..31 gives 241..248.
                                    // For example i = 13 falls in the second bank and gets 221 +
                                    // (13 - 8) = 226.
                                    if ((i >= 0) && (i <= 7))
                                    {
                                        dtrow[1] = 211 + i;
                                    }
                                    else if ((i >= 8) && (i <= 15))
                                    {
                                        dtrow[1] = 221 + (i - 8);
                                    }
                                    else if ((i >= 16) && (i <= 23))
                                    {
                                        dtrow[1] = 231 + (i - 16);
                                    }
                                    else
                                    {
                                        dtrow[1] = 241 + (i - 24);
                                    }


                                    // The four numeric columns hold the text NONE instead of
                                    // numbers for this card, and because dtrow is reused, every
                                    // row carries the same placeholders.
                                    dtrow[8] = "NONE";
                                    dtrow[9] = "NONE";
                                    dtrow[12] = "NONE";
                                    dtrow[13] = "NONE";

                                    ScanSlot2Table[0].Rows.Add(dtrow.ItemArray);
                                    DataGridViewTextBoxCell cell1 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[2];
                                    DataGridViewComboBoxCell cell2 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell cell3 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[4];
                                    DataGridViewComboBoxCell cell4 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[5];
                                    DataGridViewTextBoxCell cell5 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[10];
                                    DataGridViewComboBoxCell cell6 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell cell7 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[14];
                                    DataGridViewTextBoxCell cell8 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[8];
                                    DataGridViewTextBoxCell cell9 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[9];
                                    DataGridViewTextBoxCell cell10 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[13];
                                    DataGridViewTextBoxCell cell11 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[12];
                                    DataGridViewTextBoxCell cell16 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[16];
                                    cell1.MaxInputLength = 30;
                                    cell5.MaxInputLength = 3;
                                    cell8.MaxInputLength = 20;
                                    cell9.MaxInputLength = 20;
                                    cell10.MaxInputLength = 20;
                                    cell11.MaxInputLength = 20;
                                    cell16.MaxInputLength = 30;


                                    // Every row gets the OHM-built list with OFF shown when empty,
                                    // and the remaining combos show NONE. After the loop, Function
                                    // is the only combo column left visible.
                                    cell2.DataSource = ScanSlot2FunctionTable[0];
                                    cell2.Style.NullValue = "OFF";
                                    cell3.DataSource = ScanDCVRangeTable;
                                    cell3.Style.NullValue = "NONE";
                                    cell4.DataSource = ScanDCSpeedTable;
                                    cell4.Style.NullValue = "NONE";
                                    cell6.DataSource = ScanAlarmModeTable;
                                    cell6.Style.NullValue = "NONE";
                                    cell7.DataSource = ScanAlarmOutTable;
                                    cell7.Style.NullValue = "NONE";
                                    
                                    // The cells are still locked even though their columns are
                                    // hidden just below.
                                    Slot2dataGridView1.Rows[i].Cells[8].ReadOnly = true;
                                    Slot2dataGridView1.Rows[i].Cells[9].ReadOnly = true;
                                    Slot2dataGridView1.Rows[i].Cells[10].ReadOnly = true;
                                    Slot2dataGridView1.Rows[i].Cells[12].ReadOnly = true;
                                    Slot2dataGridView1.Rows[i].Cells[13].ReadOnly = true;
                                    Slot2dataGridView1.Rows[i].Cells[14].ReadOnly = true;
                                    Slot2dataGridView1.Rows[i].Cells[15].ReadOnly = true;
                                }
                                #endregion
                                // Columns 0 and 4 to 15 are hidden, leaving only columns 1, 2, 3
                                // and 16 visible for this card. The next enable makes them visible
                                // again before the switch.
                                Slot2dataGridView1.Columns[0].Visible = false;
                                Slot2dataGridView1.Columns[4].Visible = false;
                                Slot2dataGridView1.Columns[5].Visible = false;
                                Slot2dataGridView1.Columns[6].Visible = false;
                                Slot2dataGridView1.Columns[7].Visible = false;
                                Slot2dataGridView1.Columns[8].Visible = false;
                                Slot2dataGridView1.Columns[9].Visible = false;
                                Slot2dataGridView1.Columns[10].Visible = false;
                                Slot2dataGridView1.Columns[11].Visible = false;
                                Slot2dataGridView1.Columns[13].Visible = false;
                                Slot2dataGridView1.Columns[12].Visible = false;
                                Slot2dataGridView1.Columns[14].Visible = false;
                                Slot2dataGridView1.Columns[15].Visible = false;
                            }
                            #endregion
                            break;
                        case (int)SCANCARD.CardModel.TWENTY_DO_34921A:
                            #region 20 DO (34921A)
                            {
                                // Same treatment as the 32-row case: the channel count stays 0 and
                                // the rows carry NONE placeholders.
                                Global.ScanSlot2TotalChannel[0] = 0;
                                ScanSlot2FunctionTable[0] = GetFunctionTable((int)SCANCARD.CardModel.TWENTY_DO_34921A, (int)SCANCARD.OTHER_TYPE.NONE, (int)SCANCARD.OTHER_TYPE.OHM, (int)SCANCARD.OTHER_TYPE.NONE);
                                ScanSlot2FunctionNoOHM4Table[0] = GetFunctionTable((int)SCANCARD.CardModel.TWENTY_DO_34921A, (int)SCANCARD.OTHER_TYPE.NONE, (int)SCANCARD.OTHER_TYPE.NONE, (int)SCANCARD.OTHER_TYPE.NONE);
                                ScanSlot2Function_CurrentTable[0] = GetFunctionTable((int)SCANCARD.CardModel.TWENTY_DO_34921A, (int)SCANCARD.OTHER_TYPE.DCI, (int)SCANCARD.OTHER_TYPE.NONE, (int)SCANCARD.OTHER_TYPE.NONE);

                                #region Array List 
                                // 20 rows numbered straight through from 201 to 220, without the
                                // banked numbering of the 32-row case.
                                for (int i = 0; i < 20; i++)
                                {
                                    dtrow[1] = 201 + i;

                                    // As in the 32-row case, the numeric columns get NONE text
                                    // instead of the 1.0, 0.0, -1.0, 1.0 defaults.
                                    dtrow[8] = "NONE";
                                    dtrow[9] = "NONE";
                                    dtrow[12] = "NONE";
                                    dtrow[13] = "NONE";

                                    ScanSlot2Table[0].Rows.Add(dtrow.ItemArray);
                                    DataGridViewTextBoxCell cell1 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[2];
                                    DataGridViewComboBoxCell cell2 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[3];
                                    DataGridViewComboBoxCell cell3 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[4];
                                    DataGridViewComboBoxCell cell4 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[5];
                                    DataGridViewTextBoxCell cell5 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[10];
                                    DataGridViewComboBoxCell cell6 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[11];
                                    DataGridViewComboBoxCell cell7 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[14];
                                    DataGridViewTextBoxCell cell8 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[8];
                                    DataGridViewTextBoxCell cell9 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[9];
                                    DataGridViewTextBoxCell cell10 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[13];
                                    DataGridViewTextBoxCell cell11 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[12];
                                    DataGridViewTextBoxCell cell16 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[16];
                                    cell1.MaxInputLength = 30;
                                    cell5.MaxInputLength = 3;
                                    cell8.MaxInputLength = 20;
                                    cell9.MaxInputLength = 20;
                                    cell10.MaxInputLength = 20;
                                    cell11.MaxInputLength = 20;
                                    cell16.MaxInputLength = 30;


                                    // Function shows OFF when empty and the other combos show
                                    // NONE, matching the 32-row case.
                                    cell2.DataSource = ScanSlot2FunctionTable[0];
                                    cell2.Style.NullValue = "OFF";
                                    cell3.DataSource = ScanDCVRangeTable;
                                    cell3.Style.NullValue = "NONE";
                                    cell4.DataSource = ScanDCSpeedTable;
                                    cell4.Style.NullValue = "NONE";
                                    cell6.DataSource = ScanAlarmModeTable;
                                    cell6.Style.NullValue = "NONE";
                                    cell7.DataSource = ScanAlarmOutTable;
                                    cell7.Style.NullValue = "NONE";

                                    Slot2dataGridView1.Rows[i].Cells[8].ReadOnly = true;
                                    Slot2dataGridView1.Rows[i].Cells[9].ReadOnly = true;
                                    Slot2dataGridView1.Rows[i].Cells[10].ReadOnly = true;
                                    Slot2dataGridView1.Rows[i].Cells[12].ReadOnly = true;
                                    Slot2dataGridView1.Rows[i].Cells[13].ReadOnly = true;
                                    Slot2dataGridView1.Rows[i].Cells[14].ReadOnly = true;
                                    Slot2dataGridView1.Rows[i].Cells[15].ReadOnly = true;
                                }
                                #endregion
                                // The same columns are hidden as in the 32-row case, so both
                                // output cards present only the channel, the name, the function
                                // and the last column.
                                Slot2dataGridView1.Columns[0].Visible = false;
                                Slot2dataGridView1.Columns[4].Visible = false;
                                Slot2dataGridView1.Columns[5].Visible = false;
                                Slot2dataGridView1.Columns[6].Visible = false;
                                Slot2dataGridView1.Columns[7].Visible = false;
                                Slot2dataGridView1.Columns[8].Visible = false;
                                Slot2dataGridView1.Columns[9].Visible = false;
                                Slot2dataGridView1.Columns[10].Visible = false;
                                Slot2dataGridView1.Columns[11].Visible = false;
                                Slot2dataGridView1.Columns[13].Visible = false;
                                Slot2dataGridView1.Columns[12].Visible = false;
                                Slot2dataGridView1.Columns[14].Visible = false;
                                Slot2dataGridView1.Columns[15].Visible = false;
                            }
                            #endregion
                            break;
                        
                    }

                    // After all rows exist, ScanSlot2ChannelParameterPaser1 is run with true
                    // through Control.Invoke, which executes it on the thread that owns the form
                    // and waits for it to finish. It runs on every enable, including for a card
                    // model that produced no rows.
                    ScanSlot2ChannelParameterPaserHandler Slot2FunctionCB_SelectedIndexChangeHandler = new ScanSlot2ChannelParameterPaserHandler(this.ScanSlot2ChannelParameterPaser1);
                    object[] args = new object[] { true };  
                    this.Invoke(Slot2FunctionCB_SelectedIndexChangeHandler, args); 
                                        
                }
                else
                {
                    // Disabling only disables the grid and detaches it from the binding source.
                    // ScanSlot2TableSource1 keeps its DataSource and ScanSlot2Table[0] keeps its
                    // rows, so the one-time column setup is not repeated on a later enable.
                    Slot2dataGridView1.Enabled = false;
                    Slot2dataGridView1.DataSource = null;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the build ends up here. The message text is the exception's
                // own, and only the caption follows Global.Languare, with the English caption used
                // for unknown values.
                switch (Global.Languare)
                {
                    case Global.EN:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case Global.TW:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case Global.CN:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // Once the message box has closed, FormTopMost is invoked with true and then with
                // false, in that order, each call made synchronously through Invoke.
                FormTopMostHandler FormTopMost1Handler = new FormTopMostHandler(this.FormTopMost);
                object[] args = new object[] { true };
                this.Invoke(FormTopMost1Handler, args);
                FormTopMostHandler FormTopMost2Handler = new FormTopMostHandler(this.FormTopMost);
                object[] args2 = new object[] { false };
                this.Invoke(FormTopMost2Handler, args2);
            }

            // The selections saved at the start are restored after both the normal path and the
            // catch, so a failed build still returns the user to the original tab and
            // configuration. Setting SelectedIndex here can raise the controls' selection-change
            // events.
            InstrumentTabControl.SelectedIndex = page;
            SlotConfigure1.SelectedIndex = configure;
        }
    }
}
