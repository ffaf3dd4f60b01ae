/*
 * Builds or rebuilds the channel grid for the second scanner slot of the fourth instrument page. A
 * DataTable from GetTable is bound through ScanSlot2TableSource4 to Slot2dataGridView4. On first
 * use, several generated columns are swapped for preconfigured combo-box and button columns. Then
 * one row per channel is added, shaped by the card model in Global.ScanSlot2CardModel[3]. Shared
 * state sits in Form1 arrays and Global arrays at index 3. Once the rows exist,
 * ScanSlot2ChannelParameterPaser4 is invoked so it sees them. Errors end in a localized message
 * box, and the tab and slot selected at entry are restored on both the normal path and the
 * caught-error path.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO.Ports;
using NationalInstruments;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.VisaNS;
using System.Drawing;
using NPOI;
using NPOI.DDF;
using NPOI.HPSF;
using NPOI.POIFS;
using NPOI.Util;
using NPOI.HSSF;
using NPOI.HSSF.Util;
using NPOI.HSSF.UserModel;
using NPOI.POIFS.FileSystem;
using NPOI.SS.Formula.Eval;
using NPOI.SS.Formula.Functions;
using NPOI.SS.UserModel;
using NPOI.XSSF.Streaming;
using NPOI.XSSF.UserModel;
using NationalInstruments.Analysis.Math;
using System.Data.Sql;
using System.Data.SqlClient;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// With en true, the method shows the page and slot, creates the bound grid once, and then
        /// clears and refills its rows for the current card model. With en false, it disables the
        /// grid and unbinds it.
        /// </summary>
        private void EnableSlot2DataGridViewSource4(bool en)  //Scanner配置
        {
            int tab;
            int slot;
            // Both selections are read before the try block forces page 3 and slot 1, so they hold
            // the user's view at entry.
            tab = InstrumentTabControl.SelectedIndex;
            slot = SlotConfigure4.SelectedIndex;
            try
            {
                // A null Parent means the page is detached from the tab control. It is reattached
                // so that selecting index 3 can show it. Setting Parent adds the page at the end
                // of the tab pages, so index 3 reaches this page only when it lands fourth.
                if (Instrument4TabPage.Parent == null)
                {
                    Instrument4TabPage.Parent = InstrumentTabControl;
                }
                // The page and slot are selected so the grid being built is the visible one.
                // Changing InstrumentTabControl.SelectedIndex raises its selection-change event,
                // both here and again at the restore after the try block.
                InstrumentTabControl.SelectedIndex = 3;
                SlotConfigure4.SelectedIndex = 1;

                if (en == true)
                {
                    // This is the one-time setup. The binding source has no table only before the
                    // first enable. The disable branch clears the grid's DataSource but never the
                    // binding source's, so later enables skip to the row rebuild.
                    if (ScanSlot2TableSource4.DataSource == null)
                    {
                        // The shared channel count starts at 0 here. Only the model switch below
                        // gives it a real count.
                        Global.ScanSlot2TotalChannel[3] = 0;
                        // Both handlers are removed before being added again near the end of this
                        // block, so a handler is never subscribed twice. Removing a handler that
                        // is not attached has no effect.
                        Slot2dataGridView4.CellPainting -= new DataGridViewCellPaintingEventHandler(Slot2dataGridView4_CellPainting);
                        Slot2dataGridView4.Paint -= new PaintEventHandler(Slot2dataGridView4_Paint);

                        // Every fixed index from 0 to 16 used in this method assumes the table
                        // from GetTable has at least 17 columns, in the order named in the
                        // comments below.
                        ScanSlot2Table[3] = GetTable();

                        //主要運作區段  
                        //資料連結
                        ScanSlot2TableSource4.DataSource = ScanSlot2Table[3];
                        // Binding the grid through the binding source makes it generate one column
                        // per table column. The Remove and Insert steps below then replace some of
                        // those columns by index.
                        Slot2dataGridView4.DataSource = ScanSlot2TableSource4;


                        //Tab1
                        //================= [0]=number =================== [1]ch ======  
                        //  [2] label
                        //============== [3]Function ========
                        ScanSlot2FunctionComboBox4.DisplayMember = "FunctionDisp";
                        // DisplayMember and ValueMember name columns of whatever table is later
                        // set as each cell's DataSource. Each cell shows FunctionDisp and stores
                        // FunctionVal in the bound Function column.
                        ScanSlot2FunctionComboBox4.ValueMember = "FunctionVal";
                        ScanSlot2FunctionComboBox4.HeaderText = "Function";
                        ScanSlot2FunctionComboBox4.DataPropertyName = "Function";
                        ScanSlot2FunctionComboBox4.Name = "Function";
                        // AutoSizeMode None stops the grid's automatic sizing from overriding the
                        // fixed width given to column 3 further down.
                        ScanSlot2FunctionComboBox4.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        // The generated text column at index 3 is removed, and the combo column is
                        // inserted at the same index. Column order and every later index stay the
                        // same, but the cells become combo cells, which the casts in the row loops
                        // depend on.
                        Slot2dataGridView4.Columns.Remove(Slot2dataGridView4.Columns[3]);
                        Slot2dataGridView4.Columns.Insert(3, ScanSlot2FunctionComboBox4);

                        //============== [4]Range =========
                        ScanSlot2RangeComboBox4.DisplayMember = "RangeDisp";
                        // The Range column follows the same pattern. Each cell gets its choices
                        // later, from ScanDCVRangeTable or ScanDCIRangeTable depending on the
                        // channel.
                        ScanSlot2RangeComboBox4.ValueMember = "RangeVal";
                        ScanSlot2RangeComboBox4.HeaderText = "Range";
                        ScanSlot2RangeComboBox4.DataPropertyName = "Range";
                        ScanSlot2RangeComboBox4.Name = "Range";
                        ScanSlot2RangeComboBox4.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        // Column 4 is replaced in place, so indexes 5 to 16 keep their meaning.
                        Slot2dataGridView4.Columns.Remove(Slot2dataGridView4.Columns[4]);
                        Slot2dataGridView4.Columns.Insert(4, ScanSlot2RangeComboBox4);


                        //============== [5]Speed =========
                        ScanSlot2SpeedComboBox4.DisplayMember = "SpeedDisp";
                        // Speed cells later draw their choices from ScanDCSpeedTable for every
                        // card model.
                        ScanSlot2SpeedComboBox4.ValueMember = "SpeedVal";
                        ScanSlot2SpeedComboBox4.HeaderText = "Speed";
                        ScanSlot2SpeedComboBox4.DataPropertyName = "Speed";
                        ScanSlot2SpeedComboBox4.Name = "Speed";
                        ScanSlot2SpeedComboBox4.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        // Column 5 is replaced in place, like columns 3 and 4.
                        Slot2dataGridView4.Columns.Remove(Slot2dataGridView4.Columns[5]);
                        Slot2dataGridView4.Columns.Insert(5, ScanSlot2SpeedComboBox4);

                        //============== [6]Measure More =========
                        ScanSlot2MeasureMoreButton4.HeaderText = "More";
                        // This is a button column bound to MeasureMore. With
                        // UseColumnTextForButtonValue set, every button shows the column Text
                        // "...." instead of the bound value.
                        ScanSlot2MeasureMoreButton4.DataPropertyName = "MeasureMore";
                        ScanSlot2MeasureMoreButton4.Name = "MeasureMore";
                        ScanSlot2MeasureMoreButton4.Text = "....";
                        ScanSlot2MeasureMoreButton4.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        ScanSlot2MeasureMoreButton4.UseColumnTextForButtonValue = true;
                        Slot2dataGridView4.Columns.Remove(Slot2dataGridView4.Columns[6]);
                        // The generated column 6 is swapped for the button column at the same
                        // index.
                        Slot2dataGridView4.Columns.Insert(6, ScanSlot2MeasureMoreButton4);


                        //============== [11]AlarmMode =========
                        ScanSlot2AlarmModeComboBox4.DisplayMember = "AlarmModeDisp";
                        // AlarmMode is the only column in this method with AutoComplete on, so
                        // typed characters are matched against the drop-down items while editing.
                        ScanSlot2AlarmModeComboBox4.ValueMember = "AlarmModeVal";
                        ScanSlot2AlarmModeComboBox4.HeaderText = "AlarmMode";
                        ScanSlot2AlarmModeComboBox4.DataPropertyName = "AlarmMode";
                        ScanSlot2AlarmModeComboBox4.Name = "AlarmMode";
                        ScanSlot2AlarmModeComboBox4.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        ScanSlot2AlarmModeComboBox4.AutoComplete = true;
                        // Replacing column 11 keeps the alarm columns 8, 9 and 10 before it
                        // unchanged.
                        Slot2dataGridView4.Columns.Remove(Slot2dataGridView4.Columns[11]);
                        Slot2dataGridView4.Columns.Insert(11, ScanSlot2AlarmModeComboBox4);

                        //============== [14]AlarmOut =========
                        ScanSlot2AlarmOutComboBox4.DisplayMember = "AlarmOutDisp";
                        // The AlarmOut column is built like the other combo columns. Its cells are
                        // later made read-only row by row.
                        ScanSlot2AlarmOutComboBox4.ValueMember = "AlarmOutVal";
                        ScanSlot2AlarmOutComboBox4.HeaderText = "AlarmOut";
                        ScanSlot2AlarmOutComboBox4.DataPropertyName = "AlarmOut";
                        ScanSlot2AlarmOutComboBox4.Name = "AlarmOut";
                        ScanSlot2AlarmOutComboBox4.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        // Column 14 is replaced in place, just before the second button column.
                        Slot2dataGridView4.Columns.Remove(Slot2dataGridView4.Columns[14]);
                        Slot2dataGridView4.Columns.Insert(14, ScanSlot2AlarmOutComboBox4);

                        //============== [15]Alarm More =========
                        ScanSlot2AlarmMoreButton4.HeaderText = "More";
                        // A second "...." button column, bound to AlarmMore, is placed at index
                        // 15.
                        ScanSlot2AlarmMoreButton4.DataPropertyName = "AlarmMore";
                        ScanSlot2AlarmMoreButton4.Name = "AlarmMore";
                        ScanSlot2AlarmMoreButton4.Text = "....";
                        ScanSlot2AlarmMoreButton4.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        ScanSlot2AlarmMoreButton4.UseColumnTextForButtonValue = true;
                        // After this replacement, the combo or button columns sit at 3, 4, 5, 6,
                        // 11, 14 and 15. The other indexes remain generated text columns.
                        Slot2dataGridView4.Columns.Remove(Slot2dataGridView4.Columns[15]);
                        Slot2dataGridView4.Columns.Insert(15, ScanSlot2AlarmMoreButton4);



                        //==============  Column and Row Header Height =====================
                        Slot2dataGridView4.ColumnHeadersHeight = 20;
                        // The 20-pixel header height set just above is only a base value. The
                        // Title step later doubles it once header resizing is disabled.
                        Slot2dataGridView4.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Raised;
                        // Headers and rows use the same face and size. Only the header font is
                        // bold.
                        Slot2dataGridView4.ColumnHeadersDefaultCellStyle.Font = new Font("Arial Narrow", 9.5f, FontStyle.Bold);
                        // RowTemplate.Height applies to rows created after it is set. It is set
                        // before any channel row exists, so every channel row is 20 pixels high.
                        Slot2dataGridView4.RowTemplate.Height = 20;
                        Slot2dataGridView4.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        Slot2dataGridView4.RowsDefaultCellStyle.Font = new Font("Arial Narrow", 9.5f, FontStyle.Regular);


                        //======================== Set Width and Sortable Tab1 ========================== 
                        Slot2dataGridView4.Columns[0].Width = 40;   //----------number
                        // Widths are in pixels. The replaced combo columns keep them because their
                        // AutoSizeMode is None.
                        Slot2dataGridView4.Columns[1].Width = 40;   //----------Ch
                        // Only the displayed header text changes. The column still binds to the
                        // same table column.
                        Slot2dataGridView4.Columns[1].HeaderText = "CH"; //Ch--->CH
                        Slot2dataGridView4.Columns[2].Width = 100;  //---------Label 
                        Slot2dataGridView4.Columns[3].Width = 80;  //---------Function
                        Slot2dataGridView4.Columns[4].Width = 80;    //---------Range
                        Slot2dataGridView4.Columns[5].Width = 80;    //---------Speed
                        Slot2dataGridView4.Columns[6].Width = 40;    //---------MeasureMore
                        Slot2dataGridView4.Columns[7].Width = 40;    //---------Filter
                        Slot2dataGridView4.Columns[8].Width = 60;    //---------AlarmMax
                        Slot2dataGridView4.Columns[9].Width = 60;    //---------AlarmMin
                        Slot2dataGridView4.Columns[10].Width = 40;    //---------APO
                        Slot2dataGridView4.Columns[11].Width = 80;    //---------AlarmMode
                        Slot2dataGridView4.Columns[12].Width = 60;    //---------Level
                        Slot2dataGridView4.Columns[13].Width = 60;    //---------Count
                        Slot2dataGridView4.Columns[14].Width = 70;   //---------AlarmOut
                        Slot2dataGridView4.Columns[15].Width = 40;    //---------AlarmMore
                        // Column 16 starts at its minimum width. With Fill, it then takes whatever
                        // horizontal space the fixed-width columns leave.
                        Slot2dataGridView4.Columns[16].Width = Slot2dataGridView4.Columns[16].MinimumWidth;    //---------Reserve
                        Slot2dataGridView4.Columns[16].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;



                        //====================== NOT Editable Tab1 =================
                        Slot2dataGridView4.Columns[1].ReadOnly = true;



                        //=================== Sortable ==============
                        for (int tt = 0; tt < Slot2dataGridView4.ColumnCount; tt++)
                        {
                            // Column 1 was just made read-only, so channel numbers written by the
                            // model switch cannot be edited. Every column is also made
                            // non-sortable, so header clicks cannot reorder rows. The row loops
                            // address cells through Rows[t], which matches the t-th added table
                            // row only while the grid shows rows in insertion order.
                            Slot2dataGridView4.Columns[tt].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }


                        //=================== Title ===================
                        Slot2dataGridView4.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                        // With height resizing disabled, the doubling sticks: 20 times 2 gives a
                        // 40-pixel header. BottomCenter alignment places the header text in the
                        // lower half, leaving the upper half free of text.
                        Slot2dataGridView4.ColumnHeadersHeight *= 2;
                        Slot2dataGridView4.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomCenter;



                        //=================== add event handlers =========
                        Slot2dataGridView4.CellPainting += new DataGridViewCellPaintingEventHandler(Slot2dataGridView4_CellPainting);
                        // These two subscriptions pair with the removals at the start of the
                        // block, so each handler ends up attached once.
                        Slot2dataGridView4.Paint += new PaintEventHandler(Slot2dataGridView4_Paint);



                        //=================== proper DataGridView behavior. =======
                        Slot2dataGridView4.ReadOnly = false;  //System.Boolean
                        // EditOnEnter starts editing as soon as a cell gets focus, so a combo cell
                        // is editable on the first click.
                        Slot2dataGridView4.EditMode = DataGridViewEditMode.EditOnEnter; //0
                        // Full-row selection with MultiSelect lets several whole channel rows be
                        // selected together.
                        Slot2dataGridView4.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        Slot2dataGridView4.MultiSelect = true;
                        // With no placeholder new row, the grid holds exactly the rows the model
                        // switch adds. Users cannot create extra channel rows.
                        Slot2dataGridView4.AllowUserToAddRows = false;
                        Slot2dataGridView4.AllowUserToResizeRows = false;
                        // The row header is first narrowed to 4 pixels and then hidden, so it
                        // takes no width either way.
                        Slot2dataGridView4.RowHeadersWidth = 4; //有兩種調整寬度的方法，一是直接設定為某值，另一個是讓它自動調整寬度
                        Slot2dataGridView4.RowHeadersVisible = false;
                        // The grid is enabled here, inside the one-time block. The disable path
                        // further down sets Enabled to false.
                        Slot2dataGridView4.Enabled = true;
                    }


                    // This runs on every enable. Old channel rows are dropped, so switching for
                    // example from a 40-channel to a 16-channel model leaves no stale rows.
                    ScanSlot2Table[3].Rows.Clear();
                    // scanSlotRow is only a template and is never added itself. Each
                    // Rows.Add(ItemArray) creates a new row from a copy of its values. Every loop
                    // rewrites columns 1, 8, 9, 12 and 13 on each pass, and the other columns keep
                    // NewRow's defaults.
                    DataRow scanSlotRow = ScanSlot2Table[3].NewRow();
                    // Columns that the digital and case 7 layouts hide are shown again first, so
                    // an earlier layout does not carry over to an analog model. Columns 1, 2, 3
                    // and 16 are never hidden in this method.
                    Slot2dataGridView4.Columns[0].Visible = true;
                    Slot2dataGridView4.Columns[4].Visible = true;
                    Slot2dataGridView4.Columns[5].Visible = true;
                    Slot2dataGridView4.Columns[6].Visible = true;
                    Slot2dataGridView4.Columns[7].Visible = true;
                    Slot2dataGridView4.Columns[8].Visible = true;
                    Slot2dataGridView4.Columns[9].Visible = true;
                    Slot2dataGridView4.Columns[10].Visible = true;
                    Slot2dataGridView4.Columns[11].Visible = true;
                    Slot2dataGridView4.Columns[13].Visible = true;
                    Slot2dataGridView4.Columns[12].Visible = true;
                    Slot2dataGridView4.Columns[14].Visible = true;
                    Slot2dataGridView4.Columns[15].Visible = true;


                    // The card model sets the channel count, the channel numbers, the function
                    // list each row offers and the default texts. Every GetFunctionTable call
                    // passes the model number first. The three tables differ only in the second
                    // and third arguments: 0,1 for the full list, 0,0 for the NoOHM4 list and 1,0
                    // for the current list.
                    switch (Global.ScanSlot2CardModel[3])
                    {
                        // This model has 22 channels, numbered 201 to 222. Rows 0 to 9 offer the
                        // full list, and rows 10 to 19 offer the NoOHM4 list. Rows 20 and 21 get
                        // the current list, DCI and the DCI range table; for example, t = 20 gives
                        // channel 221 with DCI shown.
                        case 1:   //2751 OHMS,2725 OHMS and High Speed TC. 
                            // The count goes into the shared Global array, so other code reading
                            // index 3 sees 22 after this call.
                            Global.ScanSlot2TotalChannel[3] = 22;
                            ScanSlot2FunctionTable[3] = GetFunctionTable(1, 0, 1, 0);
                            ScanSlot2FunctionNoOHM4Table[3] = GetFunctionTable(1, 0, 0, 0);
                            ScanSlot2Function_CurrentTable[3] = GetFunctionTable(1, 1, 0, 0);

                            for (int t = 0; t < Global.ScanSlot2TotalChannel[3]; t++)
                            {
                                // Channel numbers run 201 + t. Alarm high and low default to 1.0
                                // and 0.0, and columns 12 and 13 get -1.0 and 1.0.
                                scanSlotRow[1] = 201 + t; //ch number V
                                scanSlotRow[8] = 1.0;     //Alarm High 
                                scanSlotRow[9] = 0.0;     //Alarm Low
                                scanSlotRow[12] = -1.0;   //Level
                                scanSlotRow[13] = 1.0;    //Count
                                // Adding to the bound table makes the grid create the matching row
                                // at once, which is why Rows[t] is valid on the next lines.
                                ScanSlot2Table[3].Rows.Add(scanSlotRow.ItemArray);

                                // These casts rely on the column replacements: cells 3, 4, 5, 11
                                // and 14 are combo cells, and the others are text cells. A
                                // mismatch throws InvalidCastException, which lands in the catch
                                // block and leaves the table partly filled.
                                DataGridViewTextBoxCell wC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[2];
                                DataGridViewComboBoxCell fC = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[t].Cells[3];
                                DataGridViewComboBoxCell rC = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[t].Cells[4];
                                DataGridViewComboBoxCell aC = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[t].Cells[5];
                                DataGridViewTextBoxCell aoC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[10];
                                DataGridViewComboBoxCell amC = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[t].Cells[11];
                                DataGridViewComboBoxCell aoutC = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[t].Cells[14];
                                DataGridViewTextBoxCell ahiC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[8];
                                DataGridViewTextBoxCell alC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[9];
                                // lvC takes cell 13 and cntC takes cell 12. Both get the same
                                // length limit below, so the pairing does not change the result.
                                DataGridViewTextBoxCell lvC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[13];
                                DataGridViewTextBoxCell cntC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[12];
                                DataGridViewTextBoxCell reserveC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[16];

                                // MaxInputLength caps how many characters can be typed: 30 for the
                                // label and reserve, 3 for column 10, and 20 for the alarm, level
                                // and count fields. It limits editing only, not values written by
                                // code.
                                wC.MaxInputLength = 30;
                                aoC.MaxInputLength = 3;
                                ahiC.MaxInputLength = 20;
                                alC.MaxInputLength = 20;
                                lvC.MaxInputLength = 20;
                                cntC.MaxInputLength = 20;
                                reserveC.MaxInputLength = 30;

                                // t >= 0 always holds in this loop. The split at 20 leaves the
                                // last two rows for the current branch.
                                if (t >= 0 && t < 20)
                                {
                                    // Only the first ten rows get the list built with third
                                    // argument 1.
                                    if (t < 10)
                                    {
                                        fC.DataSource = ScanSlot2FunctionTable[3];
                                    }
                                    else
                                    {
                                        fC.DataSource = ScanSlot2FunctionNoOHM4Table[3];
                                    }
                                    // NullValue is the text shown while a cell's value is null or
                                    // DBNull. It is display text, not a stored value.
                                    fC.Style.NullValue = "DCV";
                                    rC.DataSource = ScanDCVRangeTable;
                                    rC.Style.NullValue = "Auto";
                                    aC.DataSource = ScanDCSpeedTable;
                                    aC.Style.NullValue = "60/s";
                                    amC.DataSource = ScanAlarmModeTable;
                                    amC.Style.NullValue = "OFF";
                                    aoutC.DataSource = ScanAlarmOutTable;
                                    aoutC.Style.NullValue = "Alarm1";
                                }
                                else
                                {
                                    // Current rows get both the current function list and the DCI
                                    // range table, while Speed, AlarmMode and AlarmOut use the
                                    // same tables as voltage rows.
                                    fC.DataSource = ScanSlot2Function_CurrentTable[3];
                                    fC.Style.NullValue = "DCI";
                                    rC.DataSource = ScanDCIRangeTable;
                                    rC.Style.NullValue = "Auto";
                                    aC.DataSource = ScanDCSpeedTable;
                                    aC.Style.NullValue = "60/s";
                                    amC.DataSource = ScanAlarmModeTable;
                                    amC.Style.NullValue = "OFF";
                                    aoutC.DataSource = ScanAlarmOutTable;
                                    aoutC.Style.NullValue = "Alarm1";
                                }

                                // Cells 8, 9, 10 and 12 to 15 are locked row by row. Cells 0, 2 to
                                // 7 and 16 are not locked by this method.
                                Slot2dataGridView4.Rows[t].Cells[8].ReadOnly = true;
                                Slot2dataGridView4.Rows[t].Cells[9].ReadOnly = true;
                                Slot2dataGridView4.Rows[t].Cells[10].ReadOnly = true;
                                Slot2dataGridView4.Rows[t].Cells[12].ReadOnly = true;
                                Slot2dataGridView4.Rows[t].Cells[13].ReadOnly = true;
                                Slot2dataGridView4.Rows[t].Cells[14].ReadOnly = true;
                                Slot2dataGridView4.Rows[t].Cells[15].ReadOnly = true;
                            }
                            break;
                        // This model has 20 channels, numbered 201 to 220. Rows 0 to 9 get the
                        // full list and rows 10 to 19 the NoOHM4 list. No row uses the current
                        // list.
                        case 3:  //4orads+20TC
                            Global.ScanSlot2TotalChannel[3] = 20;
                            ScanSlot2FunctionTable[3] = GetFunctionTable(3, 0, 1, 0);
                            ScanSlot2FunctionNoOHM4Table[3] = GetFunctionTable(3, 0, 0, 0);
                            ScanSlot2Function_CurrentTable[3] = GetFunctionTable(3, 1, 0, 0);

                            for (int t = 0; t < Global.ScanSlot2TotalChannel[3]; t++)
                            {
                                scanSlotRow[1] = 201 + t; //ch number V
                                scanSlotRow[8] = 1.0;     //Alarm High 
                                scanSlotRow[9] = 0.0;     //Alarm Low
                                scanSlotRow[12] = -1.0;   //Level
                                scanSlotRow[13] = 1.0;    //Count
                                // As in the first case, adding the row to the bound table creates
                                // grid row t before the cells are read.
                                ScanSlot2Table[3].Rows.Add(scanSlotRow.ItemArray);

                                DataGridViewTextBoxCell wC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[2];
                                DataGridViewComboBoxCell fC = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[t].Cells[3];
                                DataGridViewComboBoxCell rC = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[t].Cells[4];
                                DataGridViewComboBoxCell aC = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[t].Cells[5];
                                DataGridViewTextBoxCell aoC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[10];
                                DataGridViewComboBoxCell amC = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[t].Cells[11];
                                DataGridViewComboBoxCell aoutC = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[t].Cells[14];
                                DataGridViewTextBoxCell ahiC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[8];
                                DataGridViewTextBoxCell alC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[9];
                                DataGridViewTextBoxCell lvC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[13];
                                DataGridViewTextBoxCell cntC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[12];
                                DataGridViewTextBoxCell reserveC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[16];

                                // The input limits match the other models.
                                wC.MaxInputLength = 30;
                                aoC.MaxInputLength = 3;
                                ahiC.MaxInputLength = 20;
                                alC.MaxInputLength = 20;
                                lvC.MaxInputLength = 20;
                                cntC.MaxInputLength = 20;
                                reserveC.MaxInputLength = 30;

                                // The bound equals the loop's own limit, so this test is always
                                // true and no row reaches a DCI setup.
                                if (t >= 0 && t < Global.ScanSlot2TotalChannel[3])
                                {
                                    if (t < 10)
                                    {
                                        fC.DataSource = ScanSlot2FunctionTable[3];
                                    }
                                    else
                                    {
                                        fC.DataSource = ScanSlot2FunctionNoOHM4Table[3];
                                    }
                                    fC.Style.NullValue = "DCV";
                                    rC.DataSource = ScanDCVRangeTable;
                                    rC.Style.NullValue = "Auto";
                                    aC.DataSource = ScanDCSpeedTable;
                                    aC.Style.NullValue = "60/s";
                                    amC.DataSource = ScanAlarmModeTable;
                                    amC.Style.NullValue = "OFF";
                                    aoutC.DataSource = ScanAlarmOutTable;
                                    aoutC.Style.NullValue = "Alarm1";
                                }

                                // The same cells are locked as in every other model.
                                Slot2dataGridView4.Rows[t].Cells[8].ReadOnly = true;
                                Slot2dataGridView4.Rows[t].Cells[9].ReadOnly = true;
                                Slot2dataGridView4.Rows[t].Cells[10].ReadOnly = true;
                                Slot2dataGridView4.Rows[t].Cells[12].ReadOnly = true;
                                Slot2dataGridView4.Rows[t].Cells[13].ReadOnly = true;
                                Slot2dataGridView4.Rows[t].Cells[14].ReadOnly = true;
                                Slot2dataGridView4.Rows[t].Cells[15].ReadOnly = true;
                            }
                            break;
                        // This model has 40 channels, numbered 201 to 240. Every row offers the
                        // full function list with the DCV defaults.
                        case 5: //High Speed US-4T1R40
                            Global.ScanSlot2TotalChannel[3] = 40;
                            ScanSlot2FunctionTable[3] = GetFunctionTable(5, 0, 1, 0);
                            ScanSlot2FunctionNoOHM4Table[3] = GetFunctionTable(5, 0, 0, 0);
                            ScanSlot2Function_CurrentTable[3] = GetFunctionTable(5, 1, 0, 0);

                            for (int t = 0; t < Global.ScanSlot2TotalChannel[3]; t++)
                            {
                                scanSlotRow[1] = 201 + t; //ch number V
                                scanSlotRow[8] = 1.0;     //Alarm High 
                                scanSlotRow[9] = 0.0;     //Alarm Low
                                scanSlotRow[12] = -1.0;   //Level
                                scanSlotRow[13] = 1.0;    //Count
                                // At 40 rows, this is the largest row count of the analog models
                                // in this method.
                                ScanSlot2Table[3].Rows.Add(scanSlotRow.ItemArray);

                                DataGridViewTextBoxCell wC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[2];
                                DataGridViewComboBoxCell fC = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[t].Cells[3];
                                DataGridViewComboBoxCell rC = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[t].Cells[4];
                                DataGridViewComboBoxCell aC = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[t].Cells[5];
                                DataGridViewTextBoxCell aoC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[10];
                                DataGridViewComboBoxCell amC = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[t].Cells[11];
                                DataGridViewComboBoxCell aoutC = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[t].Cells[14];
                                DataGridViewTextBoxCell ahiC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[8];
                                DataGridViewTextBoxCell alC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[9];
                                DataGridViewTextBoxCell lvC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[13];
                                DataGridViewTextBoxCell cntC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[12];
                                DataGridViewTextBoxCell reserveC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[16];

                                wC.MaxInputLength = 30;
                                aoC.MaxInputLength = 3;
                                ahiC.MaxInputLength = 20;
                                alC.MaxInputLength = 20;
                                lvC.MaxInputLength = 20;
                                cntC.MaxInputLength = 20;
                                reserveC.MaxInputLength = 30;

                                // This test is always true for this model, and there is no inner
                                // split, so every channel is identical except for its number.
                                if (t >= 0 && t < Global.ScanSlot2TotalChannel[3])
                                {
                                    fC.DataSource = ScanSlot2FunctionTable[3];
                                    fC.Style.NullValue = "DCV";
                                    rC.DataSource = ScanDCVRangeTable;
                                    rC.Style.NullValue = "Auto";
                                    aC.DataSource = ScanDCSpeedTable;
                                    aC.Style.NullValue = "60/s";
                                    amC.DataSource = ScanAlarmModeTable;
                                    amC.Style.NullValue = "OFF";
                                    aoutC.DataSource = ScanAlarmOutTable;
                                    aoutC.Style.NullValue = "Alarm1";
                                }

                                Slot2dataGridView4.Rows[t].Cells[8].ReadOnly = true;
                                Slot2dataGridView4.Rows[t].Cells[9].ReadOnly = true;
                                Slot2dataGridView4.Rows[t].Cells[10].ReadOnly = true;
                                Slot2dataGridView4.Rows[t].Cells[12].ReadOnly = true;
                                Slot2dataGridView4.Rows[t].Cells[13].ReadOnly = true;
                                Slot2dataGridView4.Rows[t].Cells[14].ReadOnly = true;
                                Slot2dataGridView4.Rows[t].Cells[15].ReadOnly = true;
                            }
                            break;
                        // This model has 16 channels, numbered 201 to 216. The first 8 rows get
                        // the full list, and rows 8 to 15 get the NoOHM4 list.
                        case 6: //High Speed M.U.X. module (4TCx4)
                            Global.ScanSlot2TotalChannel[3] = 16;
                            ScanSlot2FunctionTable[3] = GetFunctionTable(6, 0, 1, 0);
                            ScanSlot2FunctionNoOHM4Table[3] = GetFunctionTable(6, 0, 0, 0);
                            ScanSlot2Function_CurrentTable[3] = GetFunctionTable(6, 1, 0, 0);

                            for (int t = 0; t < Global.ScanSlot2TotalChannel[3]; t++)
                            {
                                scanSlotRow[1] = 201 + t; //ch number V
                                scanSlotRow[8] = 1.0;     //Alarm High 
                                scanSlotRow[9] = 0.0;     //Alarm Low
                                scanSlotRow[12] = -1.0;   //Level
                                scanSlotRow[13] = 1.0;    //Count
                                ScanSlot2Table[3].Rows.Add(scanSlotRow.ItemArray);

                                DataGridViewTextBoxCell wC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[2];
                                DataGridViewComboBoxCell fC = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[t].Cells[3];
                                DataGridViewComboBoxCell rC = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[t].Cells[4];
                                DataGridViewComboBoxCell aC = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[t].Cells[5];
                                DataGridViewTextBoxCell aoC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[10];
                                DataGridViewComboBoxCell amC = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[t].Cells[11];
                                DataGridViewComboBoxCell aoutC = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[t].Cells[14];
                                DataGridViewTextBoxCell ahiC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[8];
                                DataGridViewTextBoxCell alC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[9];
                                DataGridViewTextBoxCell lvC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[13];
                                DataGridViewTextBoxCell cntC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[12];
                                DataGridViewTextBoxCell reserveC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[16];

                                wC.MaxInputLength = 30;
                                aoC.MaxInputLength = 3;
                                ahiC.MaxInputLength = 20;
                                alC.MaxInputLength = 20;
                                lvC.MaxInputLength = 20;
                                cntC.MaxInputLength = 20;
                                reserveC.MaxInputLength = 30;

                                if (t >= 0 && t < Global.ScanSlot2TotalChannel[3])
                                {
                                    // The split falls at 8 here, instead of at 10 as in the 22-
                                    // and 20-channel models.
                                    if (t < 8)
                                    {
                                        fC.DataSource = ScanSlot2FunctionTable[3];
                                    }
                                    else
                                    {
                                        fC.DataSource = ScanSlot2FunctionNoOHM4Table[3];
                                    }
                                    fC.Style.NullValue = "DCV";
                                    rC.DataSource = ScanDCVRangeTable;
                                    rC.Style.NullValue = "Auto";
                                    aC.DataSource = ScanDCSpeedTable;
                                    aC.Style.NullValue = "60/s";
                                    amC.DataSource = ScanAlarmModeTable;
                                    amC.Style.NullValue = "OFF";
                                    aoutC.DataSource = ScanAlarmOutTable;
                                    aoutC.Style.NullValue = "Alarm1";
                                }

                                Slot2dataGridView4.Rows[t].Cells[8].ReadOnly = true;
                                Slot2dataGridView4.Rows[t].Cells[9].ReadOnly = true;
                                Slot2dataGridView4.Rows[t].Cells[10].ReadOnly = true;
                                Slot2dataGridView4.Rows[t].Cells[12].ReadOnly = true;
                                Slot2dataGridView4.Rows[t].Cells[13].ReadOnly = true;
                                Slot2dataGridView4.Rows[t].Cells[14].ReadOnly = true;
                                Slot2dataGridView4.Rows[t].Cells[15].ReadOnly = true;
                            }
                            break;
                        // This model has 10 channels, numbered 201 to 210. Rows 0 to 3 get the
                        // full list, rows 4 to 7 the NoOHM4 list, and rows 8 and 9 the current
                        // list; for example, t = 9 gives channel 210 with DCI and the DCI range
                        // table.
                        case 4: //16CH High Speed M.U.X. module (4+4OHMx10)
                            Global.ScanSlot2TotalChannel[3] = 10;
                            ScanSlot2FunctionTable[3] = GetFunctionTable(4, 0, 1, 0);
                            ScanSlot2FunctionNoOHM4Table[3] = GetFunctionTable(4, 0, 0, 0);
                            ScanSlot2Function_CurrentTable[3] = GetFunctionTable(4, 1, 0, 0);

                            for (int t = 0; t < Global.ScanSlot2TotalChannel[3]; t++)
                            {
                                scanSlotRow[1] = 201 + t; //ch number V
                                scanSlotRow[8] = 1.0;     //Alarm High 
                                scanSlotRow[9] = 0.0;     //Alarm Low
                                scanSlotRow[12] = -1.0;   //Level
                                scanSlotRow[13] = 1.0;    //Count
                                ScanSlot2Table[3].Rows.Add(scanSlotRow.ItemArray);

                                DataGridViewTextBoxCell wC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[2];
                                DataGridViewComboBoxCell fC = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[t].Cells[3];
                                DataGridViewComboBoxCell rC = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[t].Cells[4];
                                DataGridViewComboBoxCell aC = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[t].Cells[5];
                                DataGridViewTextBoxCell aoC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[10];
                                DataGridViewComboBoxCell amC = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[t].Cells[11];
                                DataGridViewComboBoxCell aoutC = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[t].Cells[14];
                                DataGridViewTextBoxCell ahiC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[8];
                                DataGridViewTextBoxCell alC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[9];
                                DataGridViewTextBoxCell lvC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[13];
                                DataGridViewTextBoxCell cntC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[12];
                                DataGridViewTextBoxCell reserveC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[16];

                                wC.MaxInputLength = 30;
                                aoC.MaxInputLength = 3;
                                ahiC.MaxInputLength = 20;
                                alC.MaxInputLength = 20;
                                lvC.MaxInputLength = 20;
                                cntC.MaxInputLength = 20;
                                reserveC.MaxInputLength = 30;

                                // Rows 8 and 9 fall through to the current branch below.
                                if (t >= 0 && t < 8)
                                {
                                    if (t < 4)
                                    {
                                        fC.DataSource = ScanSlot2FunctionTable[3];
                                    }
                                    else
                                    {
                                        fC.DataSource = ScanSlot2FunctionNoOHM4Table[3];
                                    }
                                    fC.Style.NullValue = "DCV";
                                    rC.DataSource = ScanDCVRangeTable;
                                    rC.Style.NullValue = "Auto";
                                    aC.DataSource = ScanDCSpeedTable;
                                    aC.Style.NullValue = "60/s";
                                    amC.DataSource = ScanAlarmModeTable;
                                    amC.Style.NullValue = "OFF";
                                    aoutC.DataSource = ScanAlarmOutTable;
                                    aoutC.Style.NullValue = "Alarm1";
                                }
                                else
                                {
                                    // These are the same current settings as rows 20 and 21 of the
                                    // 22-channel model.
                                    fC.DataSource = ScanSlot2Function_CurrentTable[3];
                                    fC.Style.NullValue = "DCI";
                                    rC.DataSource = ScanDCIRangeTable;
                                    rC.Style.NullValue = "Auto";
                                    aC.DataSource = ScanDCSpeedTable;
                                    aC.Style.NullValue = "60/s";
                                    amC.DataSource = ScanAlarmModeTable;
                                    amC.Style.NullValue = "OFF";
                                    aoutC.DataSource = ScanAlarmOutTable;
                                    aoutC.Style.NullValue = "Alarm1";
                                }

                                Slot2dataGridView4.Rows[t].Cells[8].ReadOnly = true;
                                Slot2dataGridView4.Rows[t].Cells[9].ReadOnly = true;
                                Slot2dataGridView4.Rows[t].Cells[10].ReadOnly = true;
                                Slot2dataGridView4.Rows[t].Cells[12].ReadOnly = true;
                                Slot2dataGridView4.Rows[t].Cells[13].ReadOnly = true;
                                Slot2dataGridView4.Rows[t].Cells[14].ReadOnly = true;
                                Slot2dataGridView4.Rows[t].Cells[15].ReadOnly = true;
                            }
                            break;
                        // This model adds 32 rows in four groups of eight, yet the shared channel
                        // count is set to 0. Code that reads Global.ScanSlot2TotalChannel[3]
                        // therefore sees no channels for this model.
                        case 2: //Digital
                            Global.ScanSlot2TotalChannel[3] = 0;
                            ScanSlot2FunctionTable[3] = GetFunctionTable(2, 0, 1, 0);
                            ScanSlot2FunctionNoOHM4Table[3] = GetFunctionTable(2, 0, 0, 0);
                            ScanSlot2Function_CurrentTable[3] = GetFunctionTable(2, 1, 0, 0);


                            // The loop limit is a literal 32 because the shared count is 0 for
                            // this model.
                            for (int t = 0; t < 32; t++)
                            {
                                if (t >= 0 && t <= 7)
                                {
                                    // Rows 0 to 7 become channels 211 to 218.
                                    scanSlotRow[1] = 211 + t; //ch number V
                                }
                                else if (t >= 8 && t <= 15)
                                {
                                    // For example, t = 8 gives 221 + 8 - 8 = 221, so rows 8 to 15
                                    // become 221 to 228.
                                    scanSlotRow[1] = 221 + t - 8; //ch number V
                                }
                                else if (t >= 16 && t <= 23)
                                {
                                    // Rows 16 to 23 become 231 to 238.
                                    scanSlotRow[1] = 231 + t - 16; //ch number V
                                }
                                else
                                {
                                    // For example, t = 31 gives 241 + 31 - 24 = 248.
                                    scanSlotRow[1] = 241 + t - 24; //ch number V
                                }
                                // The alarm, level and count columns hold the text NONE for this
                                // model instead of numbers.
                                scanSlotRow[8] = "NONE";       //Alarm High 
                                scanSlotRow[9] = "NONE";       //Alarm Low
                                scanSlotRow[12] = "NONE";      //Level
                                scanSlotRow[13] = "NONE";      //Count
                                ScanSlot2Table[3].Rows.Add(scanSlotRow.ItemArray);

                                DataGridViewTextBoxCell wC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[2];
                                DataGridViewComboBoxCell fC = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[t].Cells[3];
                                DataGridViewComboBoxCell rC = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[t].Cells[4];
                                DataGridViewComboBoxCell aC = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[t].Cells[5];
                                DataGridViewTextBoxCell aoC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[10];
                                DataGridViewComboBoxCell amC = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[t].Cells[11];
                                DataGridViewComboBoxCell aoutC = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[t].Cells[14];
                                DataGridViewTextBoxCell ahiC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[8];
                                DataGridViewTextBoxCell alC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[9];
                                DataGridViewTextBoxCell lvC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[13];
                                DataGridViewTextBoxCell cntC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[12];
                                DataGridViewTextBoxCell reserveC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[16];

                                wC.MaxInputLength = 30;
                                aoC.MaxInputLength = 3;
                                ahiC.MaxInputLength = 20;
                                alC.MaxInputLength = 20;
                                lvC.MaxInputLength = 20;
                                cntC.MaxInputLength = 20;
                                reserveC.MaxInputLength = 30;

                                // Every row uses the full list, with OFF as the default Function
                                // text and NONE for the other combo cells.
                                fC.DataSource = ScanSlot2FunctionTable[3];
                                fC.Style.NullValue = "OFF";
                                rC.DataSource = ScanDCVRangeTable;
                                rC.Style.NullValue = "NONE";
                                aC.DataSource = ScanDCSpeedTable;
                                aC.Style.NullValue = "NONE";
                                amC.DataSource = ScanAlarmModeTable;
                                amC.Style.NullValue = "NONE";
                                aoutC.DataSource = ScanAlarmOutTable;
                                aoutC.Style.NullValue = "NONE";

                                Slot2dataGridView4.Rows[t].Cells[8].ReadOnly = true;
                                Slot2dataGridView4.Rows[t].Cells[9].ReadOnly = true;
                                Slot2dataGridView4.Rows[t].Cells[10].ReadOnly = true;
                                Slot2dataGridView4.Rows[t].Cells[12].ReadOnly = true;
                                Slot2dataGridView4.Rows[t].Cells[13].ReadOnly = true;
                                Slot2dataGridView4.Rows[t].Cells[14].ReadOnly = true;
                                Slot2dataGridView4.Rows[t].Cells[15].ReadOnly = true;
                            }

                            // After the loop, the number, Range, Speed, MeasureMore, column 7,
                            // alarm, level, count, AlarmOut and AlarmMore columns are hidden.
                            // Channel, label, Function and reserve stay visible, and the show-all
                            // step before the switch undoes this on the next rebuild.
                            Slot2dataGridView4.Columns[0].Visible = false;
                            Slot2dataGridView4.Columns[4].Visible = false;
                            Slot2dataGridView4.Columns[5].Visible = false;
                            Slot2dataGridView4.Columns[6].Visible = false;
                            Slot2dataGridView4.Columns[7].Visible = false;
                            Slot2dataGridView4.Columns[8].Visible = false;
                            Slot2dataGridView4.Columns[9].Visible = false;
                            Slot2dataGridView4.Columns[10].Visible = false;
                            Slot2dataGridView4.Columns[11].Visible = false;
                            Slot2dataGridView4.Columns[13].Visible = false;
                            Slot2dataGridView4.Columns[12].Visible = false;
                            Slot2dataGridView4.Columns[14].Visible = false;
                            Slot2dataGridView4.Columns[15].Visible = false;
                            break;
                        // This model builds 20 rows numbered 201 to 220 and is handled like the
                        // digital model. The shared count stays 0, the values are NONE, and the
                        // same columns are hidden.
                        case 7: //High Speed M.U.X. module (5V,21V x2
                            Global.ScanSlot2TotalChannel[3] = 0;
                            ScanSlot2FunctionTable[3] = GetFunctionTable(7, 0, 1, 0);
                            ScanSlot2FunctionNoOHM4Table[3] = GetFunctionTable(7, 0, 0, 0);
                            ScanSlot2Function_CurrentTable[3] = GetFunctionTable(7, 1, 0, 0);

                            // The loop limit is a literal 20, not the shared count, which is 0 for
                            // this model.
                            for (int t = 0; t < 20; t++)
                            {
                                scanSlotRow[1] = 201 + t; //ch number V
                                scanSlotRow[8] = "NONE";       //Alarm High 
                                scanSlotRow[9] = "NONE";       //Alarm Low
                                scanSlotRow[12] = "NONE";      //Level
                                scanSlotRow[13] = "NONE";      //Count
                                ScanSlot2Table[3].Rows.Add(scanSlotRow.ItemArray);

                                DataGridViewTextBoxCell wC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[2];
                                DataGridViewComboBoxCell fC = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[t].Cells[3];
                                DataGridViewComboBoxCell rC = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[t].Cells[4];
                                DataGridViewComboBoxCell aC = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[t].Cells[5];
                                DataGridViewTextBoxCell aoC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[10];
                                DataGridViewComboBoxCell amC = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[t].Cells[11];
                                DataGridViewComboBoxCell aoutC = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[t].Cells[14];
                                DataGridViewTextBoxCell ahiC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[8];
                                DataGridViewTextBoxCell alC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[9];
                                DataGridViewTextBoxCell lvC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[13];
                                DataGridViewTextBoxCell cntC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[12];
                                DataGridViewTextBoxCell reserveC = (DataGridViewTextBoxCell)Slot2dataGridView4.Rows[t].Cells[16];

                                wC.MaxInputLength = 30;
                                aoC.MaxInputLength = 3;
                                ahiC.MaxInputLength = 20;
                                alC.MaxInputLength = 20;
                                lvC.MaxInputLength = 20;
                                cntC.MaxInputLength = 20;
                                reserveC.MaxInputLength = 30;

                                fC.DataSource = ScanSlot2FunctionTable[3];
                                fC.Style.NullValue = "OFF";
                                rC.DataSource = ScanDCVRangeTable;
                                rC.Style.NullValue = "NONE";
                                aC.DataSource = ScanDCSpeedTable;
                                aC.Style.NullValue = "NONE";
                                amC.DataSource = ScanAlarmModeTable;
                                amC.Style.NullValue = "NONE";
                                aoutC.DataSource = ScanAlarmOutTable;
                                aoutC.Style.NullValue = "NONE";

                                Slot2dataGridView4.Rows[t].Cells[8].ReadOnly = true;
                                Slot2dataGridView4.Rows[t].Cells[9].ReadOnly = true;
                                Slot2dataGridView4.Rows[t].Cells[10].ReadOnly = true;
                                Slot2dataGridView4.Rows[t].Cells[12].ReadOnly = true;
                                Slot2dataGridView4.Rows[t].Cells[13].ReadOnly = true;
                                Slot2dataGridView4.Rows[t].Cells[14].ReadOnly = true;
                                Slot2dataGridView4.Rows[t].Cells[15].ReadOnly = true;
                            }
                            // The hidden set matches the digital model exactly.
                            Slot2dataGridView4.Columns[0].Visible = false;
                            Slot2dataGridView4.Columns[4].Visible = false;
                            Slot2dataGridView4.Columns[5].Visible = false;
                            Slot2dataGridView4.Columns[6].Visible = false;
                            Slot2dataGridView4.Columns[7].Visible = false;
                            Slot2dataGridView4.Columns[8].Visible = false;
                            Slot2dataGridView4.Columns[9].Visible = false;
                            Slot2dataGridView4.Columns[10].Visible = false;
                            Slot2dataGridView4.Columns[11].Visible = false;
                            Slot2dataGridView4.Columns[13].Visible = false;
                            Slot2dataGridView4.Columns[12].Visible = false;
                            Slot2dataGridView4.Columns[14].Visible = false;
                            Slot2dataGridView4.Columns[15].Visible = false;
                            break;
                        // An unknown model adds no rows, so the table stays empty after the clear
                        // above. The shared count is not changed here.
                        default:
                            break;
                    }

                    // Control.Invoke runs the parser on the form's thread and waits for it to
                    // finish. The parser therefore handles the rows just built, and it also runs
                    // when an unknown model left the table empty.
                    Invoke(new ScanSlot2ChannelParameterPaserHandler(ScanSlot2ChannelParameterPaser4), true);
                }
                else
                {
                    // Disabling unbinds only the grid. ScanSlot2TableSource4 and ScanSlot2Table[3]
                    // keep their table and rows.
                    Slot2dataGridView4.Enabled = false;
                    Slot2dataGridView4.DataSource = null;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from any step above are reported, not rethrown. The title follows
                // Global.Languare: 1 and 2 give the two Chinese titles, and 0 or any other value
                // gives the English one.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 0:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }

                // MessageBox.Show blocks until the box is closed, so the FormTopMost pair runs
                // only after the user dismisses the error.
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
            }
            // The catch does not rethrow, so these restores run after success and after a reported
            // error alike. The user returns to the tab and slot saved at entry.
            InstrumentTabControl.SelectedIndex = tab;
            SlotConfigure4.SelectedIndex = slot;
        }
    }

}
