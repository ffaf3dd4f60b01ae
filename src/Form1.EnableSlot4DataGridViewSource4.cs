/*
 * Builds and fills the DataGridViews on the instrument tabs. One method prepares the editable
 * 20-channel configuration grid for slot 4 of the fourth instrument; three nearly identical
 * methods prepare the read-only scan-data grids of instruments 1 to 3. Each method saves the
 * selected tab, reattaches and selects its own tab page, binds a DataTable through a
 * BindingSource, styles columns by fixed position, and then restores the saved selection. The slot
 * grid gets its columns only on its first enable, but its rows are refilled on every enable and
 * then passed to ScanSlot4ChannelParameterPaser4 through Invoke. Exceptions from any step are
 * caught and shown in a message box whose caption follows Global.Languare.
 */
using System;
using System.IO.Ports;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Data.OleDb;
using System.Data.Common;
using System.ComponentModel;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Media;
//-----/usb agilent/-----
using NationalInstruments.VisaNS;


namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        #region //Scan Slot 4,X30911  
        /// <summary>
        /// With en true, this builds the slot-4 grid's table and columns if its BindingSource has
        /// no data source yet, then clears and refills the channel rows and runs the channel
        /// parameter parser. With en false, it disables and unbinds the grid. The table, the
        /// function tables and the channel count all live in element 3 of shared arrays. Exceptions
        /// are shown to the user and not rethrown.
        /// </summary>
        private void EnableSlot4DataGridViewSource4(bool en)
        {

            // Both selections are saved here and written back at the end, so the temporary switch
            // to the slot-4 page is undone. The restore comes after the catch block, so it also
            // runs when a step inside the try fails.
            int tab = InstrumentTabControl.SelectedIndex;
            int tab_Config = SlotConfigure4.SelectedIndex;

            try
            {
                // A page whose Parent is null is not part of the tab control at the moment. It is
                // put back so the grid's page is in the tab control again before the grid is
                // configured.
                if (Instrument4TabPage.Parent == null)
                {
                    Instrument4TabPage.Parent = InstrumentTabControl;
                }

                // Selects index 3 on both tab controls, so the slot-4 page is the current one
                // while columns and rows are set up. Both selections are reset at the end.
                InstrumentTabControl.SelectedIndex = 3;
                SlotConfigure4.SelectedIndex = 3;

                if (en)
                {
                    // The one-time setup depends on the BindingSource having no DataSource. The
                    // disable branch clears only the grid's DataSource, not the BindingSource's,
                    // so a later enable skips this block and goes straight to refilling rows.
                    if (ScanSlot4TableSource4.DataSource == null)
                    {
                        // The channel count is reset to 0 during setup. It is set to 20 just
                        // before the rows are generated.
                        Global.ScanSlot4TotalChannel[3] = 0;

                        // Removing a handler that was never added does nothing. So this detach,
                        // together with the attach after styling, leaves exactly one subscription
                        // of each painting handler, however often setup runs.
                        Slot4dataGridView4.CellPainting -= new DataGridViewCellPaintingEventHandler(Slot4dataGridView4_CellPainting);
                        Slot4dataGridView4.Paint -= new PaintEventHandler(Slot4dataGridView4_Paint);

                        // GetTable supplies the column layout. The grid creates its columns from
                        // the bound table, and every fixed position from 0 to 16 used below
                        // depends on that layout.
                        ScanSlot4Table[3] = GetTable();
                        ScanSlot4TableSource4.DataSource = ScanSlot4Table[3];
                        Slot4dataGridView4.DataSource = ScanSlot4TableSource4;

                        //Function Combobox                        
                        {
                            ScanSlot4FunctionComboBox4.DisplayMember = "FunctionDisp";
                            ScanSlot4FunctionComboBox4.ValueMember = "FunctionVal";
                            ScanSlot4FunctionComboBox4.HeaderText = "Function";
                            ScanSlot4FunctionComboBox4.DataPropertyName = "Function";
                            ScanSlot4FunctionComboBox4.Name = "Function";
                            //此欄位所有儲存格不會根據輸入的值來變化顯示的寬度。
                            ScanSlot4FunctionComboBox4.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                            // Swaps the column at position 3 for the preconfigured combo-box
                            // column at the same position. Its DataPropertyName "Function" keeps
                            // it bound to the same table field.
                            Slot4dataGridView4.Columns.Remove(Slot4dataGridView4.Columns[3]);
                            Slot4dataGridView4.Columns.Insert(3, ScanSlot4FunctionComboBox4);
                        }  

                        //Range Combobox
                        {
                            ScanSlot4RangeComboBox4.DisplayMember = "RangeDisp";
                            ScanSlot4RangeComboBox4.ValueMember = "RangeVal";
                            ScanSlot4RangeComboBox4.HeaderText = "Range";
                            ScanSlot4RangeComboBox4.DataPropertyName = "Range";
                            ScanSlot4RangeComboBox4.Name = "Range";
                            //此欄位所有儲存格不會根據輸入的值來變化顯示的寬度。
                            ScanSlot4RangeComboBox4.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                            // Same swap at position 4 for Range. Each swap removes one column and
                            // inserts one at the same place, so the column count and the positions
                            // of all other columns stay unchanged.
                            Slot4dataGridView4.Columns.Remove(Slot4dataGridView4.Columns[4]);
                            Slot4dataGridView4.Columns.Insert(4, ScanSlot4RangeComboBox4);                       
                        }  

                        //Speed Combobox
                        {
                            ScanSlot4SpeedComboBox4.DisplayMember = "SpeedDisp";
                            ScanSlot4SpeedComboBox4.ValueMember = "SpeedVal";
                            ScanSlot4SpeedComboBox4.HeaderText = "Speed";
                            ScanSlot4SpeedComboBox4.DataPropertyName = "Speed";
                            ScanSlot4SpeedComboBox4.Name = "Speed";
                            //此欄位所有儲存格不會根據輸入的值來變化顯示的寬度。
                            ScanSlot4SpeedComboBox4.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                            Slot4dataGridView4.Columns.Remove(Slot4dataGridView4.Columns[5]);
                            Slot4dataGridView4.Columns.Insert(5, ScanSlot4SpeedComboBox4);                       
                        }  

                        //AlarmMode Combobox
                        {
                            ScanSlot4AlarmModeComboBox4.DisplayMember = "AlarmModeDisp";
                            ScanSlot4AlarmModeComboBox4.ValueMember = "AlarmModeVal";
                            ScanSlot4AlarmModeComboBox4.HeaderText = "AlarmMode";
                            ScanSlot4AlarmModeComboBox4.DataPropertyName = "AlarmMode";
                            ScanSlot4AlarmModeComboBox4.Name = "AlarmMode";
                            //此欄位所有儲存格不會根據輸入的值來變化顯示的寬度。
                            ScanSlot4AlarmModeComboBox4.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                            // Only the AlarmMode column turns on AutoComplete, so typing in its
                            // editor can complete a matching list item.
                            ScanSlot4AlarmModeComboBox4.AutoComplete = true;
                            // Same remove-and-insert swap at position 11. Because the swaps at 3,
                            // 4, 5, 11, 14, 6 and 15 never shift one another, their order does not
                            // matter.
                            Slot4dataGridView4.Columns.Remove(Slot4dataGridView4.Columns[11]);
                            Slot4dataGridView4.Columns.Insert(11, ScanSlot4AlarmModeComboBox4);
                        }  

                        //AlarmOut Combobox
                        {                       
                            ScanSlot4AlarmOutComboBox4.DisplayMember = "AlarmOutDisp";
                            ScanSlot4AlarmOutComboBox4.ValueMember = "AlarmOutVal";
                            ScanSlot4AlarmOutComboBox4.HeaderText = "AlarmOut";
                            ScanSlot4AlarmOutComboBox4.DataPropertyName = "AlarmOut";
                            ScanSlot4AlarmOutComboBox4.Name = "AlarmOut";
                            //此欄位所有儲存格不會根據輸入的值來變化顯示的寬度。
                            ScanSlot4AlarmOutComboBox4.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                            // AlarmOut swap at position 14. The read-only flags set per row in the
                            // loop below also lock these combo cells.
                            Slot4dataGridView4.Columns.Remove(Slot4dataGridView4.Columns[14]);
                            Slot4dataGridView4.Columns.Insert(14, ScanSlot4AlarmOutComboBox4);
                        }   

                        //MeasureMore Button
                        {
                            // The two button columns replace the MeasureMore and AlarmMore columns
                            // at positions 6 and 15, and both show the header "More".
                            ScanSlot4MeasureMoreButton4.HeaderText = "More";
                            ScanSlot4MeasureMoreButton4.DataPropertyName = "MeasureMore";
                            ScanSlot4MeasureMoreButton4.Name = "MeasureMore";
                            ScanSlot4MeasureMoreButton4.Text = "....";
                            ScanSlot4MeasureMoreButton4.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            // With UseColumnTextForButtonValue set, every button cell shows the
                            // column Text "...." instead of the bound MeasureMore value.
                            ScanSlot4MeasureMoreButton4.UseColumnTextForButtonValue = true;
                            Slot4dataGridView4.Columns.Remove(Slot4dataGridView4.Columns[6]);
                            Slot4dataGridView4.Columns.Insert(6, ScanSlot4MeasureMoreButton4);
                        }  

                        //AlarmMore Button
                        {
                            ScanSlot4AlarmMoreButton4.HeaderText = "More";
                            ScanSlot4AlarmMoreButton4.DataPropertyName = "AlarmMore";
                            ScanSlot4AlarmMoreButton4.Name = "AlarmMore";
                            ScanSlot4AlarmMoreButton4.Text = "....";
                            ScanSlot4AlarmMoreButton4.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            ScanSlot4AlarmMoreButton4.UseColumnTextForButtonValue = true;
                            Slot4dataGridView4.Columns.Remove(Slot4dataGridView4.Columns[15]);
                            Slot4dataGridView4.Columns.Insert(15, ScanSlot4AlarmMoreButton4);
                        }

                        //Slot4dataGridView4 Setting
                        {
                           
                            // The header height starts at 20 pixels here and is doubled to 40
                            // further down, after automatic height resizing is turned off.
                            Slot4dataGridView4.ColumnHeadersHeight = 20;
                            Slot4dataGridView4.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Raised;
                            Slot4dataGridView4.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Arial Narrow", 9.5F, FontStyle.Bold);
                            Slot4dataGridView4.RowTemplate.Height = 20;
                            Slot4dataGridView4.RowsDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                            Slot4dataGridView4.RowsDefaultCellStyle.Font = new System.Drawing.Font("Arial Narrow", 9.5F, FontStyle.Regular);

                            //寬度設定必須放在DataSource之後
                            Slot4dataGridView4.Columns[0].Width = 40;  //Slot
                            Slot4dataGridView4.Columns[1].Width = 40;  //Channel
                            Slot4dataGridView4.Columns[1].HeaderText = "CH";//Channel
                            Slot4dataGridView4.Columns[2].Width = 100; //ChannelLabel  
                            Slot4dataGridView4.Columns[3].Width = 80;  //Function
                            Slot4dataGridView4.Columns[4].Width = 80;  //Range
                            Slot4dataGridView4.Columns[5].Width = 80;  //Speed
                            Slot4dataGridView4.Columns[6].Width = 40;  //MeasureMore                        
                            Slot4dataGridView4.Columns[7].Width = 40;  //Alarm
                            Slot4dataGridView4.Columns[8].Width = 60;  //HighLimit
                            Slot4dataGridView4.Columns[9].Width = 60;  //LowLimit
                            Slot4dataGridView4.Columns[10].Width = 40; //AlarmSound               
                            Slot4dataGridView4.Columns[11].Width = 80; //AlarmMode
                            Slot4dataGridView4.Columns[12].Width = 60; //AlarmTime
                            Slot4dataGridView4.Columns[13].Width = 60; //AlarmValue   
                            Slot4dataGridView4.Columns[14].Width = 70; //AlarmOut
                            Slot4dataGridView4.Columns[15].Width = 40; //AlarmMore  
                            // Column 16 starts at its minimum width. With Fill it then takes
                            // whatever horizontal space the fixed widths of columns 0 to 15 leave.
                            Slot4dataGridView4.Columns[16].Width = Slot4dataGridView4.Columns[16].MinimumWidth;  //NULL
                            Slot4dataGridView4.Columns[16].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                            // Channel numbers are generated from the row index in the loop below,
                            // so the user cannot edit this column.
                            Slot4dataGridView4.Columns[1].ReadOnly = true;//鎖定Channel
                            // Sorting is turned off on every column, including the swapped-in
                            // combo and button columns. Grid row i therefore stays table row i,
                            // which the per-row cell setup below relies on.
                            for (int i = 0; i < Slot4dataGridView4.ColumnCount; i++)
                            {
                                Slot4dataGridView4.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable; //按鈕功能取消
                            }//for

                            Slot4dataGridView4.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;//凍結次標題列             
                            // DisableResizing is set first, so the doubled height of 40 stays
                            // fixed instead of being recalculated from the header content.
                            Slot4dataGridView4.ColumnHeadersHeight = Slot4dataGridView4.ColumnHeadersHeight * 2;//設定次標題列高度
                            Slot4dataGridView4.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomCenter; //標題內的文字以置中靠下顯示

                            // Both painting handlers are reattached only after all columns, widths
                            // and header sizes are in place. This matches the detach at the start
                            // of setup.
                            Slot4dataGridView4.CellPainting += new DataGridViewCellPaintingEventHandler(Slot4dataGridView4_CellPainting);
                            
                            Slot4dataGridView4.Paint += new PaintEventHandler(Slot4dataGridView4_Paint);

                            // With EditOnEnter, editing starts as soon as a cell gets focus, so
                            // combo cells open without an extra click. The cell-level ReadOnly
                            // flags set below still block the locked columns.
                            Slot4dataGridView4.ReadOnly = false;//編輯選取
                            Slot4dataGridView4.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;//在編輯儲存格裡按下滑鼠左鍵時開始編輯
                            Slot4dataGridView4.SelectionMode = DataGridViewSelectionMode.FullRowSelect;//選取整個列
                            Slot4dataGridView4.MultiSelect = true;//允許多選
                            // With no placeholder new row, the grid's rows correspond one-to-one
                            // with the table rows added in the loop below. The user cannot add
                            // channels beyond the generated set.
                            Slot4dataGridView4.AllowUserToAddRows = false;//可新增Row
                            Slot4dataGridView4.AllowUserToResizeRows = false;//可拖曳Row
                            Slot4dataGridView4.RowHeadersWidth = 4;//設定標題寬度(數值越大，標題越寬)
                            Slot4dataGridView4.RowHeadersVisible = false; //是否符號標記縮小或放大樣式                               

                        }//dataGridView4

                        //讀取Slot4dataGridView4表格
                        Slot4dataGridView4.Enabled = true;
                    }//if slot4 first

                    //將DataTable清空
                    ScanSlot4Table[3].Rows.Clear();
                    //將一行指定給DataTable的參照
                    DataRow row = ScanSlot4Table[3].NewRow();

                    // Sets the loop bound for channel generation. With 20, the rows become
                    // channels 401 to 420. This runs on every enable, so after the Rows.Clear
                    // above, a repeated enable rebuilds the same 20 rows with fresh defaults.
                    Global.ScanSlot4TotalChannel[3] = 20;
                    // Both function tables are rebuilt on every enable. Only
                    // ScanSlot4FunctionTable[3] is bound to the Function cells below.
                    ScanSlot4FunctionTable[3] = GetFunctionTable(8, 0, 0, 0);
                    ScanSlot4Function_CurrentTable[3] = GetFunctionTable(8, 1, 0, 0);

                    // The loop bound is the shared channel count. Any code that changes
                    // Global.ScanSlot4TotalChannel[3] changes how many rows this creates.
                    for (int i = 0; i < Global.ScanSlot4TotalChannel[3]; i++)
                    {
                        // The detached row from NewRow is a template that is never added itself.
                        // Each pass overwrites these fields, and Rows.Add(row.ItemArray) creates a
                        // new table row from an array of its current values. Fields not set here
                        // keep the values NewRow gave them. For example, i = 0 gives channel 401
                        // and i = 19 gives 420, each with HighLimit 1, LowLimit 0, AlarmTime -1
                        // and AlarmValue 1.
                        row[1] = i + 401;//Channel編號
                        row[8] = 1d; //HighLimit
                        row[9] = 0d; //LowLimit
                        row[12] = -1d; //AlarmTime
                        row[13] = 1d; //AlarmValue

                        //將一行新增進DataTable
                        ScanSlot4Table[3].Rows.Add(row.ItemArray);


                        //dataGridView4 (Mode Range Speed Function)
                        DataGridViewTextBoxCell ScanSlot4ChannelLabelCell = (DataGridViewTextBoxCell)Slot4dataGridView4.Rows[i].Cells[2];

                        // Rows[i] is read right after the Add above, so this relies on the
                        // BindingSource passing the new table row to the grid at once. The casts
                        // assume the column types set up on the first enable; a mismatch throws
                        // InvalidCastException into the catch block.
                        DataGridViewComboBoxCell ScanSlot4FunctionCell = (DataGridViewComboBoxCell)Slot4dataGridView4.Rows[i].Cells[3];
                        DataGridViewComboBoxCell ScanSlot4RangeCell = (DataGridViewComboBoxCell)Slot4dataGridView4.Rows[i].Cells[4];
                        DataGridViewComboBoxCell ScanSlot4SpeedCell = (DataGridViewComboBoxCell)Slot4dataGridView4.Rows[i].Cells[5];

                        // These text cells hold the numeric alarm limits, which the loop has just
                        // filled with 1 and 0 for every channel.
                        DataGridViewTextBoxCell ScanSlot4HighLimitCell = (DataGridViewTextBoxCell)Slot4dataGridView4.Rows[i].Cells[8];
                        DataGridViewTextBoxCell ScanSlot4LowLimitCell = (DataGridViewTextBoxCell)Slot4dataGridView4.Rows[i].Cells[9];
                        DataGridViewTextBoxCell ScanSlot4AlarmSoundCell = (DataGridViewTextBoxCell)Slot4dataGridView4.Rows[i].Cells[10];
                        DataGridViewComboBoxCell ScanSlot4AlarmModeCell = (DataGridViewComboBoxCell)Slot4dataGridView4.Rows[i].Cells[11];
                        DataGridViewComboBoxCell ScanSlot4AlarmOutCell = (DataGridViewComboBoxCell)Slot4dataGridView4.Rows[i].Cells[14];
                        DataGridViewTextBoxCell ScanSlot4AlarmTimeCell = (DataGridViewTextBoxCell)Slot4dataGridView4.Rows[i].Cells[12];
                        DataGridViewTextBoxCell ScanSlot4AlarmValueCell = (DataGridViewTextBoxCell)Slot4dataGridView4.Rows[i].Cells[13];
                        DataGridViewTextBoxCell ScanSlot4AlarmLabelCell = (DataGridViewTextBoxCell)Slot4dataGridView4.Rows[i].Cells[16];

                        //限制字數長度
                        ScanSlot4ChannelLabelCell.MaxInputLength = 30;

                        // MaxInputLength limits only typed text: 3 characters for AlarmSound, 20
                        // for the limit, time and value fields, and 30 for the label columns 2 and
                        // 16.
                        ScanSlot4AlarmSoundCell.MaxInputLength = 3;
                        ScanSlot4HighLimitCell.MaxInputLength = 20;
                        ScanSlot4LowLimitCell.MaxInputLength = 20;
                        ScanSlot4AlarmValueCell.MaxInputLength = 20;
                        ScanSlot4AlarmTimeCell.MaxInputLength = 20;
                        ScanSlot4AlarmLabelCell.MaxInputLength = 30;

                        //取得combobox值類型
                        ScanSlot4FunctionCell.DataSource = ScanSlot4FunctionTable[3];
                        // Each combo cell gets its own item list. NullValue is the text shown
                        // while the cell's value is null or DBNull, for example "A+B" on a new row
                        // whose Function field was left empty.
                        ScanSlot4FunctionCell.Style.NullValue = "A+B";

                        // Range and Speed cells use the shared NONE tables, and AlarmMode and
                        // AlarmOut use shared alarm tables. Only Function uses the table built for
                        // this slot above.
                        ScanSlot4RangeCell.DataSource = ScanNONERangeTable;
                        ScanSlot4RangeCell.Style.NullValue = "NONE";

                        ScanSlot4SpeedCell.DataSource = ScanNONESpeedTable;
                        ScanSlot4SpeedCell.Style.NullValue = "NONE";

                        ScanSlot4AlarmModeCell.DataSource = ScanAlarmModeTable;
                        ScanSlot4AlarmModeCell.Style.NullValue = "OFF";

                        ScanSlot4AlarmOutCell.DataSource = ScanAlarmOutTable;
                        ScanSlot4AlarmOutCell.Style.NullValue = "Alarm1";

                        //此行的AlarmTime、Alarm、Measure ... PlotTime 不能編輯  ReadOnly
                        Slot4dataGridView4.Rows[i].Cells[8].ReadOnly = true; //HighLimit
                        // Because the grid as a whole is editable, these per-cell flags are what
                        // lock the limit, sound, time, value, output and AlarmMore cells of every
                        // row. The Alarm column (7) and AlarmMode (11) stay editable.
                        Slot4dataGridView4.Rows[i].Cells[9].ReadOnly = true; //LowLimit
                        Slot4dataGridView4.Rows[i].Cells[10].ReadOnly = true;//Sound
                        Slot4dataGridView4.Rows[i].Cells[12].ReadOnly = true;//AlarmTime
                        Slot4dataGridView4.Rows[i].Cells[13].ReadOnly = true;//AlarmValue
                        Slot4dataGridView4.Rows[i].Cells[14].ReadOnly = true;//AlarmOut

                        Slot4dataGridView4.Rows[i].Cells[15].ReadOnly = true;//AlarmMore


                    }//for
                    //↓↓↓↓↓↓此Invoke如果是直接叫用EnableXXX函式，將引發存取錯誤
                    this.Invoke(new ScanSlot4ChannelParameterPaserHandler(ScanSlot4ChannelParameterPaser4), new object[] { true });
                    //使用 Control.Invoke 或 Control.BeginInvoke 方法來指派要執行的動作。
                    //↑↑↑↑↑↑

                }
                else
                {
                    // Disabling only unbinds the grid and greys it out. ScanSlot4Table[3] and the
                    // BindingSource keep their rows and data source.
                    Slot4dataGridView4.Enabled = false;
                    Slot4dataGridView4.DataSource = null;
                }//if else (en)                

            }//try
            catch (Exception ex)
            {

                // Picks the caption language: 1 gives the traditional Chinese caption, 2 the
                // simplified one, and 0 or any other value English. The message text is always the
                // exception's own message.
                switch (Global.Languare)
                {
                    case 1://繁
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2://簡
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 0://英文
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }//switch (Global.Languare)    

                //呼叫訊息視窗時，強制將主視窗TopMost屬性True再False，
                //以防止Modal=False的訊息視窗被主視窗覆蓋的情況。
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }//catch

            // Restores both selections saved at entry. When en was false, this still undoes the
            // switch to index 3 made above.
            InstrumentTabControl.SelectedIndex = tab;
            SlotConfigure4.SelectedIndex = tab_Config;
        }//private void EnableSlot4DataGridViewSource4

        #endregion
        /***************************************************************************************************************/

        #region //Scan Data 1
        private void EnableScanDataDataGridViewSource1(bool en)
        {
            // The selection is saved here and restored at the end, as in the slot method, but only
            // InstrumentTabControl is switched. Unlike the slot grid, this grid is rebuilt and
            // restyled on every enable, not only the first time.
            int tab = InstrumentTabControl.SelectedIndex;

            try
            {
                // Reattaches instrument 1's page if it has been taken off the tab control, so the
                // grid's page is part of the tab control again before configuration.
                if (Instrument1TabPage.Parent == null)
                {
                    Instrument1TabPage.Parent = InstrumentTabControl;
                }

                // Selects page 0, so instrument 1's page is current while its grid is configured.
                InstrumentTabControl.SelectedIndex = 0;

                if (en)
                {
                    // Every enable replaces both tables with the results of two separate
                    // GetDataTable calls, so the grid starts from the new ScanDataTable[0].
                    // ScanDataSaveTable[0] is only created here and is not bound to anything in
                    // this method.
                    ScanDataTable[0] = GetDataTable();
                    ScanDataSaveTable[0] = GetDataTable();

                    // Assigning the new table through the BindingSource rebinds the grid. The
                    // column positions 0 to 9 used below depend on the layout GetDataTable
                    // creates.
                    ScanDataTableSource1.DataSource = ScanDataTable[0];
                    ScanData1dataGridView.DataSource = ScanDataTableSource1;


                    // The Paint handler is detached before styling and attached once at the end,
                    // so repeated enables never leave more than one subscription.
                    ScanData1dataGridView.Paint -= new PaintEventHandler(ScanData1dataGridView_Paint);
                    {
                        ScanData1dataGridView.ColumnHeadersHeight = 20;
                        ScanData1dataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Raised;
                        ScanData1dataGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Arial Narrow", 9.75F, FontStyle.Bold);
                        ScanData1dataGridView.RowTemplate.Height = 20;
                        ScanData1dataGridView.RowsDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                        ScanData1dataGridView.RowsDefaultCellStyle.Font = new System.Drawing.Font("Arial Narrow", 9.75F, FontStyle.Regular);
                        // Columns 0 to 8 get fixed widths, with 210 pixels for column 0. Column 9
                        // is set to its minimum width and then fills the remaining space.
                        ScanData1dataGridView.Columns[0].Width = 210;
                        ScanData1dataGridView.Columns[1].Width = 60;
                        ScanData1dataGridView.Columns[2].Width = 120;
                        ScanData1dataGridView.Columns[3].Width = 100;
                        ScanData1dataGridView.Columns[4].Width = 70;
                        ScanData1dataGridView.Columns[5].Width = 100;
                        ScanData1dataGridView.Columns[6].Width = 100;
                        ScanData1dataGridView.Columns[7].Width = 100;
                        ScanData1dataGridView.Columns[8].Width = 100;
                        ScanData1dataGridView.Columns[9].Width = ScanData1dataGridView.Columns[9].MinimumWidth;
                        ScanData1dataGridView.Columns[9].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                        ScanData1dataGridView.Columns[1].ReadOnly = true;//鎖定Channel
                        for (int i = 0; i < ScanData1dataGridView.ColumnCount; i++)
                        {
                            ScanData1dataGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable; //按鈕功能取消
                        }//for
                        ScanData1dataGridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomCenter; //標題內的文字以置中靠下顯示                 
                        // The whole grid is read-only, so, unlike the slot grid, no per-cell
                        // locking is needed.
                        ScanData1dataGridView.ReadOnly = true;//編輯選取
                        ScanData1dataGridView.AllowUserToAddRows = false;//可新增Row
                        ScanData1dataGridView.AllowUserToResizeRows = false;//可拖曳Row
                        ScanData1dataGridView.RowHeadersWidth = 4;//設定標題寬度(數值越大，標題越寬)
                        ScanData1dataGridView.RowHeadersVisible = false; //是否符號標記縮小或放大樣式
                    }//dataGridView1
                    ScanData1dataGridView.Enabled = true;
                    // Reattached only after styling is complete, matching the detach above.
                    ScanData1dataGridView.Paint += new PaintEventHandler(ScanData1dataGridView_Paint);
                }
                else
                {
                    // Disabling unbinds and greys out the grid. ScanDataTable[0] and
                    // ScanDataSaveTable[0] remain assigned until the next enable replaces them.
                    ScanData1dataGridView.Enabled = false;
                    ScanData1dataGridView.DataSource = null;
                }//if else (en)                


            }//try
            catch (Exception ex)
            {

                // The caption language follows Global.Languare in the same way as in the slot
                // method.
                switch (Global.Languare)
                {
                    case 1://繁
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2://簡
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 0://英文
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }//switch (Global.Languare)    

                //呼叫訊息視窗時，強制將主視窗TopMost屬性True再False，
                //以防止Modal=False的訊息視窗被主視窗覆蓋的情況。
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }//catch

            // Restores the tab saved at entry. This runs after the catch, so it also happens when
            // setup failed.
            InstrumentTabControl.SelectedIndex = tab;

        }//private void EnableScanDataDataGridViewSource1(bool en)
        #endregion

        #region //Scan Data 2
        /// <summary>
        /// Same steps as the instrument 1 method, applied to page 1, element 1 of both table
        /// arrays, ScanDataTableSource2 and ScanData2dataGridView.
        /// </summary>
        private void EnableScanDataDataGridViewSource2(bool en)
        {
            int tab = InstrumentTabControl.SelectedIndex;

            try
            {
                if (Instrument2TabPage.Parent == null)
                {
                    Instrument2TabPage.Parent = InstrumentTabControl;
                }

                InstrumentTabControl.SelectedIndex = 1;

                if (en)
                {

                    // Both tables for instrument 2 are replaced on every enable, and only
                    // ScanDataTable[1] is bound to the grid.
                    ScanDataTable[1] = GetDataTable();
                    ScanDataSaveTable[1] = GetDataTable();

                    ScanDataTableSource2.DataSource = ScanDataTable[1];
                    ScanData2dataGridView.DataSource = ScanDataTableSource2;


                    // Detaching here and attaching once at the end keeps a single Paint
                    // subscription across repeated enables.
                    ScanData2dataGridView.Paint -= new PaintEventHandler(ScanData2dataGridView_Paint);
                    {
                        ScanData2dataGridView.ColumnHeadersHeight = 20;
                        ScanData2dataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Raised;
                        ScanData2dataGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Arial Narrow", 9.75F, FontStyle.Bold);
                        ScanData2dataGridView.RowTemplate.Height = 20;
                        ScanData2dataGridView.RowsDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                        ScanData2dataGridView.RowsDefaultCellStyle.Font = new System.Drawing.Font("Arial Narrow", 9.75F, FontStyle.Regular);
                        ScanData2dataGridView.Columns[0].Width = 210;
                        ScanData2dataGridView.Columns[1].Width = 60;
                        ScanData2dataGridView.Columns[2].Width = 120;
                        ScanData2dataGridView.Columns[3].Width = 100;
                        ScanData2dataGridView.Columns[4].Width = 70;
                        ScanData2dataGridView.Columns[5].Width = 100;
                        ScanData2dataGridView.Columns[6].Width = 100;
                        ScanData2dataGridView.Columns[7].Width = 100;
                        ScanData2dataGridView.Columns[8].Width = 100;
                        ScanData2dataGridView.Columns[9].Width = ScanData2dataGridView.Columns[9].MinimumWidth;
                        ScanData2dataGridView.Columns[9].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                        ScanData2dataGridView.Columns[1].ReadOnly = true;//鎖定Channel
                        for (int i = 0; i < ScanData2dataGridView.ColumnCount; i++)
                        {
                            ScanData2dataGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable; //按鈕功能取消
                        }//for
                        ScanData2dataGridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomCenter; //標題內的文字以置中靠下顯示                 
                        ScanData2dataGridView.ReadOnly = true;//編輯選取
                        ScanData2dataGridView.AllowUserToAddRows = false;//可新增Row
                        ScanData2dataGridView.AllowUserToResizeRows = false;//可拖曳Row
                        ScanData2dataGridView.RowHeadersWidth = 4;//設定標題寬度(數值越大，標題越寬)
                        ScanData2dataGridView.RowHeadersVisible = false; //是否符號標記縮小或放大樣式
                    }//dataGridView2


                    // The grid is enabled and its Paint handler restored only after all styling
                    // succeeded. An exception above skips both.
                    ScanData2dataGridView.Enabled = true;
                    ScanData2dataGridView.Paint += new PaintEventHandler(ScanData2dataGridView_Paint);

                }
                else
                {
                    // Unbinding leaves ScanDataTable[1] and ScanDataSaveTable[1] in place until
                    // the next enable.
                    ScanData2dataGridView.Enabled = false;
                    ScanData2dataGridView.DataSource = null;
                }//if else (en)                


            }//try
            catch (Exception ex)
            {

                switch (Global.Languare)
                {
                    case 1://繁
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2://簡
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 0://英文
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }//switch (Global.Languare)    

                //呼叫訊息視窗時，強制將主視窗TopMost屬性True再False，
                //以防止Modal=False的訊息視窗被主視窗覆蓋的情況。
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }//catch

            // Restores the tab saved at entry, after any error has been shown.
            InstrumentTabControl.SelectedIndex = tab;

        }//private void EnableScanDataDataGridViewSource2(bool en)
        #endregion

        #region //Scan Data 3
        /// <summary>
        /// Same steps as the instrument 1 method, applied to page 2, element 2 of both table
        /// arrays, ScanDataTableSource3 and ScanData3dataGridView.
        /// </summary>
        private void EnableScanDataDataGridViewSource3(bool en)
        {

            int tab = InstrumentTabControl.SelectedIndex;

            try
            {
                if (Instrument3TabPage.Parent == null)
                {
                    Instrument3TabPage.Parent = InstrumentTabControl;
                }

                InstrumentTabControl.SelectedIndex = 2;

                if (en)
                {

                    // Fresh tables for instrument 3 replace any previous ones on every enable.
                    // Only ScanDataTable[2] is bound.
                    ScanDataTable[2] = GetDataTable();
                    ScanDataSaveTable[2] = GetDataTable();

                    ScanDataTableSource3.DataSource = ScanDataTable[2];
                    ScanData3dataGridView.DataSource = ScanDataTableSource3;

                    // The Paint handler is detached during styling and reattached once at the end,
                    // so there is only one subscription.
                    ScanData3dataGridView.Paint -= new PaintEventHandler(ScanData3dataGridView_Paint);
                    {
                        ScanData3dataGridView.ColumnHeadersHeight = 20;
                        ScanData3dataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Raised;
                        ScanData3dataGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Arial Narrow", 9.75F, FontStyle.Bold);
                        ScanData3dataGridView.RowTemplate.Height = 20;
                        ScanData3dataGridView.RowsDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                        ScanData3dataGridView.RowsDefaultCellStyle.Font = new System.Drawing.Font("Arial Narrow", 9.75F, FontStyle.Regular);
                        ScanData3dataGridView.Columns[0].Width = 210;
                        ScanData3dataGridView.Columns[1].Width = 60;
                        ScanData3dataGridView.Columns[2].Width = 120;
                        ScanData3dataGridView.Columns[3].Width = 100;
                        ScanData3dataGridView.Columns[4].Width = 70;
                        ScanData3dataGridView.Columns[5].Width = 100;
                        ScanData3dataGridView.Columns[6].Width = 100;
                        ScanData3dataGridView.Columns[7].Width = 100;
                        ScanData3dataGridView.Columns[8].Width = 100;
                        ScanData3dataGridView.Columns[9].Width = ScanData3dataGridView.Columns[9].MinimumWidth;
                        ScanData3dataGridView.Columns[9].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                        ScanData3dataGridView.Columns[1].ReadOnly = true;//鎖定Channel
                        for (int i = 0; i < ScanData3dataGridView.ColumnCount; i++)
                        {
                            ScanData3dataGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable; //按鈕功能取消
                        }//for
                        ScanData3dataGridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomCenter; //標題內的文字以置中靠下顯示                 
                        ScanData3dataGridView.ReadOnly = true;//編輯選取
                        ScanData3dataGridView.AllowUserToAddRows = false;//可新增Row
                        ScanData3dataGridView.AllowUserToResizeRows = false;//可拖曳Row
                        ScanData3dataGridView.RowHeadersWidth = 4;//設定標題寬度(數值越大，標題越寬)
                        ScanData3dataGridView.RowHeadersVisible = false; //是否符號標記縮小或放大樣式
                    }//dataGridView3


                    ScanData3dataGridView.Enabled = true;
                    ScanData3dataGridView.Paint += new PaintEventHandler(ScanData3dataGridView_Paint);
                }
                else
                {
                    // Disabling unbinds the grid but keeps both tables for element 2 assigned.
                    ScanData3dataGridView.Enabled = false;
                    ScanData3dataGridView.DataSource = null;
                }//if else (en)                



            }//try
            catch (Exception ex)
            {

                switch (Global.Languare)
                {
                    case 1://繁
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2://簡
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 0://英文
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }//switch (Global.Languare)    

                //呼叫訊息視窗時，強制將主視窗TopMost屬性True再False，
                //以防止Modal=False的訊息視窗被主視窗覆蓋的情況。
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }//catch

            // Puts back the tab selected when the method was entered.
            InstrumentTabControl.SelectedIndex = tab;

        }//private void EnableScanDataDataGridViewSource3(bool en)
        #endregion

        
    }//public partial class Form1 : Form
}//namespace DAQ_Data_Logger
