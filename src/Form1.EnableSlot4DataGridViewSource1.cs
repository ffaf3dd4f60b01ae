using System;
using System.Data;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Takes en as true to build or refill the slot 4 grid and false to disable and unbind it.
        /// Any exception is shown in a message box instead of being thrown to the caller.
        /// </summary>
        private void EnableSlot4DataGridViewSource1(bool en)
        {
            // Saves the current tab and slot selections so that the last two lines can restore
            // them. Those lines sit after the catch, so they run on success and on failure.
            int TmpStripSelZ = InstrumentTabControl.SelectedIndex;
            int TmpSelZ = SlotConfigure1.SelectedIndex;

            try
            {
                // The first instrument tab may have been detached from the tab control, so it is
                // reattached before being selected.
                if (Instrument1TabPage.Parent == null)
                {
                    Instrument1TabPage.Parent = InstrumentTabControl;
                }
                InstrumentTabControl.SelectedIndex = 0;
                // Selects index 3 of SlotConfigure1, which is the fourth entry and matches the
                // slot this method fills.
                SlotConfigure1.SelectedIndex = 3;
                if (en == true)
                {
                    // A BindingSource with no DataSource marks the first enable, so the one-time
                    // grid setup below runs only then. The disable branch clears only the grid's
                    // DataSource, not this one, so a later enable skips this block.
                    if (ScanSlot4TableSource1.DataSource == null)
                    {
                        
                        // The channel count stays at 0 while the grid is rebuilt and is set to 20
                        // only once the rows are about to be filled.
                        Global.ScanSlot4TotalChannel[0] = 0;

                        // Removing the handlers before the += near the end of this block keeps
                        // each handler subscribed once. Removing a handler that is not attached
                        // does nothing.
                        Slot4dataGridView1.CellPainting -= Slot4dataGridView1_CellPainting;
                        Slot4dataGridView1.Paint -= Slot4dataGridView1_Paint;

                        ScanSlot4Table[0]=GetTable();
                        ScanSlot4TableSource1.DataSource = ScanSlot4Table[0];
                        // Binding the grid makes it auto-generate one column per table column. The
                        // Remove/Insert pairs below depend on those generated columns already
                        // existing at fixed indexes.
                        Slot4dataGridView1.DataSource = ScanSlot4TableSource1;

                        //Creates the new columns 
                        ScanSlot4FunctionComboBox1.DisplayMember = "FunctionDisp";
                        ScanSlot4FunctionComboBox1.ValueMember = "FunctionVal";
                        ScanSlot4FunctionComboBox1.HeaderText = "Function";
                        ScanSlot4FunctionComboBox1.DataPropertyName = "Function";
                        ScanSlot4FunctionComboBox1.Name = "Function";
                        ScanSlot4FunctionComboBox1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
                        // Each replacement removes the generated column and inserts the configured
                        // one at the same index, so the later width settings and cell casts by
                        // index still line up. DataPropertyName keeps each new column bound to the
                        // same table field.
                        Slot4dataGridView1.Columns.Remove(Slot4dataGridView1.Columns[3]);
                        Slot4dataGridView1.Columns.Insert(3, ScanSlot4FunctionComboBox1);

                        ScanSlot4RangeComboBox1.DisplayMember = "RangeDisp";
                        ScanSlot4RangeComboBox1.ValueMember = "RangeVal";
                        ScanSlot4RangeComboBox1.HeaderText = "Range";
                        ScanSlot4RangeComboBox1.DataPropertyName = "Range";
                        ScanSlot4RangeComboBox1.Name = "Range";
                        ScanSlot4RangeComboBox1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
                        Slot4dataGridView1.Columns.Remove(Slot4dataGridView1.Columns[4]);
                        Slot4dataGridView1.Columns.Insert(4, ScanSlot4RangeComboBox1);

                        ScanSlot4SpeedComboBox1.DisplayMember = "SpeedDisp";
                        ScanSlot4SpeedComboBox1.ValueMember = "SpeedVal";
                        ScanSlot4SpeedComboBox1.HeaderText = "Speed";
                        ScanSlot4SpeedComboBox1.DataPropertyName = "Speed";
                        ScanSlot4SpeedComboBox1.Name = "Speed";
                        ScanSlot4SpeedComboBox1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
                        Slot4dataGridView1.Columns.Remove(Slot4dataGridView1.Columns[5]);
                        Slot4dataGridView1.Columns.Insert(5, ScanSlot4SpeedComboBox1);

                        ScanSlot4AlarmModeComboBox1.DisplayMember = "AlarmModeDisp";
                        ScanSlot4AlarmModeComboBox1.ValueMember = "AlarmModeVal";
                        ScanSlot4AlarmModeComboBox1.HeaderText = "AlarmMode";
                        ScanSlot4AlarmModeComboBox1.DataPropertyName = "AlarmMode";
                        ScanSlot4AlarmModeComboBox1.Name = "AlarmMode";
                        ScanSlot4AlarmModeComboBox1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
                        // Only the AlarmMode column turns on AutoComplete.
                        ScanSlot4AlarmModeComboBox1.AutoComplete = true;
                        Slot4dataGridView1.Columns.Remove(Slot4dataGridView1.Columns[11]);
                        Slot4dataGridView1.Columns.Insert(11, ScanSlot4AlarmModeComboBox1);

                        ScanSlot4AlarmOutComboBox1.DisplayMember = "AlarmOutDisp";
                        ScanSlot4AlarmOutComboBox1.ValueMember = "AlarmOutVal";
                        ScanSlot4AlarmOutComboBox1.HeaderText = "AlarmOut";
                        ScanSlot4AlarmOutComboBox1.DataPropertyName = "AlarmOut";
                        ScanSlot4AlarmOutComboBox1.Name = "AlarmOut";
                        ScanSlot4AlarmOutComboBox1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
                        Slot4dataGridView1.Columns.Remove(Slot4dataGridView1.Columns[14]);
                        Slot4dataGridView1.Columns.Insert(14, ScanSlot4AlarmOutComboBox1);

                        // Button columns show the fixed text "...." in every cell because
                        // UseColumnTextForButtonValue is true, and they ignore the bound value for
                        // display.
                        ScanSlot4MeasureMoreButton1.HeaderText = "More";
                        ScanSlot4MeasureMoreButton1.DataPropertyName = "MeasureMore";
                        ScanSlot4MeasureMoreButton1.Name = "MeasureMore";
                        ScanSlot4MeasureMoreButton1.Text = "....";
                        ScanSlot4MeasureMoreButton1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        ScanSlot4MeasureMoreButton1.UseColumnTextForButtonValue = true;
                        Slot4dataGridView1.Columns.Remove(Slot4dataGridView1.Columns[6]);
                        Slot4dataGridView1.Columns.Insert(6, ScanSlot4MeasureMoreButton1);

                        ScanSlot4AlarmMoreButton1.HeaderText = "More";
                        ScanSlot4AlarmMoreButton1.DataPropertyName = "AlarmMore";
                        ScanSlot4AlarmMoreButton1.Name = "AlarmMore";
                        ScanSlot4AlarmMoreButton1.Text = "....";
                        ScanSlot4AlarmMoreButton1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        ScanSlot4AlarmMoreButton1.UseColumnTextForButtonValue = true;
                        Slot4dataGridView1.Columns.Remove(Slot4dataGridView1.Columns[15]);
                        Slot4dataGridView1.Columns.Insert(15, ScanSlot4AlarmMoreButton1);

                        Slot4dataGridView1.ColumnHeadersHeight = 20;
                        Slot4dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Raised;
                        // A new Font object is made for headers and rows each time this setup
                        // block runs.
                        Slot4dataGridView1.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Arial Narrow", 9.5f, System.Drawing.FontStyle.Bold);
                        Slot4dataGridView1.RowTemplate.Height = 20;
                        Slot4dataGridView1.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        Slot4dataGridView1.RowsDefaultCellStyle.Font = new System.Drawing.Font("Arial Narrow", 9.5f, System.Drawing.FontStyle.Regular);

                        // Widths assume 17 columns, indexes 0 to 16. The last column starts at its
                        // minimum width and is set to Fill, so it takes whatever space is left.
                        Slot4dataGridView1.Columns[0].Width = 40;
                        Slot4dataGridView1.Columns[1].Width = 40; Slot4dataGridView1.Columns[1].HeaderText="CH";
                        Slot4dataGridView1.Columns[2].Width = 100;
                        Slot4dataGridView1.Columns[3].Width = 80;
                        Slot4dataGridView1.Columns[4].Width = 80;
                        Slot4dataGridView1.Columns[5].Width = 80;
                        Slot4dataGridView1.Columns[6].Width = 40;
                        Slot4dataGridView1.Columns[7].Width = 40;
                        Slot4dataGridView1.Columns[8].Width = 60;
                        Slot4dataGridView1.Columns[9].Width = 60;
                        Slot4dataGridView1.Columns[10].Width = 40;
                        Slot4dataGridView1.Columns[11].Width = 80;
                        Slot4dataGridView1.Columns[12].Width = 60;
                        Slot4dataGridView1.Columns[13].Width = 60;
                        Slot4dataGridView1.Columns[14].Width = 70;
                        Slot4dataGridView1.Columns[15].Width = 40;
                        Slot4dataGridView1.Columns[16].Width = Slot4dataGridView1.Columns[16].MinimumWidth;
                        Slot4dataGridView1.Columns[16].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
                        Slot4dataGridView1.Columns[1].ReadOnly = true;
                        // Sorting is turned off on every column, including the inserted ones, so
                        // clicking a header never reorders the channel rows.
                        for (int j = 0; j < Slot4dataGridView1.ColumnCount; j++)
                        {
                            Slot4dataGridView1.Columns[j].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                        // Header resizing is disabled before the height is doubled, which keeps
                        // the header at 40 (20 × 2). The header text is then aligned to the bottom
                        // of that taller area.
                        Slot4dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                        Slot4dataGridView1.ColumnHeadersHeight = Slot4dataGridView1.ColumnHeadersHeight * 2;
                        Slot4dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomCenter;
                        // The paint handlers are reattached only after the columns and headers are
                        // final.
                        Slot4dataGridView1.CellPainting += Slot4dataGridView1_CellPainting;
                        Slot4dataGridView1.Paint += Slot4dataGridView1_Paint;

                        Slot4dataGridView1.ReadOnly = false;
                        Slot4dataGridView1.EditMode = DataGridViewEditMode.EditOnEnter;
                        Slot4dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        Slot4dataGridView1.MultiSelect = true;
                        Slot4dataGridView1.AllowUserToAddRows = false;
                        Slot4dataGridView1.AllowUserToResizeRows = false;
                        Slot4dataGridView1.RowHeadersWidth = 4;
                        Slot4dataGridView1.RowHeadersVisible = false;

                        Slot4dataGridView1.Enabled = true;
                    }

                    // Rows are cleared on every enable, not only the first, so calling this again
                    // rebuilds the 20 rows rather than adding more.
                    ScanSlot4Table[0].Rows.Clear();
                    // The same DataRow is reused as a template and is never added to the table
                    // itself. Each Rows.Add call receives its current ItemArray values and creates
                    // a separate row from them.
                    DataRow drSlot4 = ScanSlot4Table[0].NewRow();
                    
                    Global.ScanSlot4TotalChannel[0] = 20;

                    // Two function lists are built from GetFunctionTable, and only the first is
                    // attached to cells here.
                    ScanSlot4FunctionTable[0] = GetFunctionTable(8, 0, 0, 0);
                    ScanSlot4Function_CurrentTable[0] = GetFunctionTable(8, 1, 0, 0);

                    // The loop runs once per channel, 20 times. With i = 0 the channel number is
                    // 401 and with i = 19 it is 420.
                    for (int i = 0; i < Global.ScanSlot4TotalChannel[0]; i++)
                    {

                        drSlot4[1] = 401 + i;
                        // Columns 8, 9, 12 and 13 get starting values 1.0, 0.0, -1.0 and 1.0 for
                        // every row.
                        drSlot4[8] = 1.0;
                        drSlot4[9] = 0.0;
                        drSlot4[12] = -1.0;
                        drSlot4[13] = 1.0;

                        ScanSlot4Table[0].Rows.Add(drSlot4.ItemArray);
     
                        // The grid row at index i exists only because the table row was just added
                        // through the binding. These casts also need the text-box and combo
                        // columns to sit at the indexes set above, or they throw an
                        // InvalidCastException that the catch reports.
                        DataGridViewTextBoxCell Slot4TextBoxCell_Note = (DataGridViewTextBoxCell)Slot4dataGridView1.Rows[i].Cells[2];
                        DataGridViewComboBoxCell Slot4ComboBoxCell_Function = (DataGridViewComboBoxCell)Slot4dataGridView1.Rows[i].Cells[3];
                        DataGridViewComboBoxCell Slot4ComboBoxCell_Range = (DataGridViewComboBoxCell)Slot4dataGridView1.Rows[i].Cells[4];
                        DataGridViewComboBoxCell Slot4ComboBoxCell_Speed = (DataGridViewComboBoxCell)Slot4dataGridView1.Rows[i].Cells[5];                   
                        DataGridViewTextBoxCell Slot4TextBoxCell_SampleProbe = (DataGridViewTextBoxCell)Slot4dataGridView1.Rows[i].Cells[10];
                        DataGridViewComboBoxCell Slot4ComboBoxCell_AlarmMode = (DataGridViewComboBoxCell)Slot4dataGridView1.Rows[i].Cells[11];
                        DataGridViewComboBoxCell Slot4ComboBoxCell_AlarmOut = (DataGridViewComboBoxCell)Slot4dataGridView1.Rows[i].Cells[14];
                        DataGridViewTextBoxCell Slot4TextBoxCell_Enable = (DataGridViewTextBoxCell)Slot4dataGridView1.Rows[i].Cells[8];
                        DataGridViewTextBoxCell Slot4TextBoxCell_LowLevel = (DataGridViewTextBoxCell)Slot4dataGridView1.Rows[i].Cells[9];
                        DataGridViewTextBoxCell Slot4TextBoxCell_LowLevelOC = (DataGridViewTextBoxCell)Slot4dataGridView1.Rows[i].Cells[13];
                        DataGridViewTextBoxCell Slot4TextBoxCell_HighLevel = (DataGridViewTextBoxCell)Slot4dataGridView1.Rows[i].Cells[12];
                        DataGridViewTextBoxCell Slot4TextBoxCell_Unit = (DataGridViewTextBoxCell)Slot4dataGridView1.Rows[i].Cells[16];
                        

                        // MaxInputLength limits what a user can type into each text cell, for
                        // example 3 characters in column 10 and 30 in columns 2 and 16.
                        Slot4TextBoxCell_Note.MaxInputLength=30;
                        Slot4TextBoxCell_SampleProbe.MaxInputLength = 3;
                        Slot4TextBoxCell_Enable.MaxInputLength = 20;
                        Slot4TextBoxCell_LowLevel.MaxInputLength = 20;
                        Slot4TextBoxCell_LowLevelOC.MaxInputLength = 20;
                        Slot4TextBoxCell_HighLevel.MaxInputLength = 20;
                        Slot4TextBoxCell_Unit.MaxInputLength = 30;

                        // Each combo cell gets its own DataSource list. NullValue sets the text
                        // shown while the bound value is null or DBNull, such as "A+B" for
                        // Function or "NONE" for Range.
                        Slot4ComboBoxCell_Function.DataSource = ScanSlot4FunctionTable[0];
                        Slot4ComboBoxCell_Function.Style.NullValue = "A+B";                       
                        Slot4ComboBoxCell_Range.DataSource = ScanNONERangeTable;
                        Slot4ComboBoxCell_Range.Style.NullValue = "NONE";
                        Slot4ComboBoxCell_Speed.DataSource = ScanNONESpeedTable;
                        Slot4ComboBoxCell_Speed.Style.NullValue = "NONE";                       
                        Slot4ComboBoxCell_AlarmMode.DataSource = ScanAlarmModeTable;
                        Slot4ComboBoxCell_AlarmMode.Style.NullValue = "OFF";
                        Slot4ComboBoxCell_AlarmOut.DataSource = ScanAlarmOutTable;
                        Slot4ComboBoxCell_AlarmOut.Style.NullValue = "Alarm1";

                        // Columns 8, 9, 10, 12, 13, 14 and 15 are read-only cell by cell on each
                        // row. Column 1 is already read-only for the whole column, while the grid
                        // as a whole stays editable.
                        Slot4dataGridView1.Rows[i].Cells[8].ReadOnly = true;
                        Slot4dataGridView1.Rows[i].Cells[9].ReadOnly = true;
                        Slot4dataGridView1.Rows[i].Cells[10].ReadOnly = true;                       
                        Slot4dataGridView1.Rows[i].Cells[12].ReadOnly = true;
                        Slot4dataGridView1.Rows[i].Cells[13].ReadOnly = true;
                        Slot4dataGridView1.Rows[i].Cells[14].ReadOnly = true;
                        Slot4dataGridView1.Rows[i].Cells[15].ReadOnly = true;
                    }

                    // Invoke runs the parameter routine synchronously on the form's UI thread with
                    // true, after all 20 rows exist.
                    this.Invoke(new ScanSlot4ChannelParameterPaserHandler(ScanSlot4ChannelParameterPaser1), new object[] { true });
                }
                else
                {
                    // The disable path only turns the grid off and unbinds it. The table, the
                    // BindingSource and the inserted columns are kept.
                    Slot4dataGridView1.Enabled = false;
                    Slot4dataGridView1.DataSource = null;                  
                }
            }

            catch (Exception ex)
            {
                // The error caption follows Global.Languare. Values 1 and 2 pick the two localized
                // captions, and any other value uses "ERROR". When an error stops the loop, the
                // rows not yet reached are left unfilled.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // Once the message box closes, FormTopMost is called with true and then false, so
                // the form ends with its top-most setting cleared.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });

            }
            // Restores the saved tab and slot selections, so the tab control and slot list end up
            // showing what they showed before this call.
            InstrumentTabControl.SelectedIndex = TmpStripSelZ;
            SlotConfigure1.SelectedIndex = TmpSelZ;
        }

    }
}
