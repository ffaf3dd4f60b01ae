/*
 * Handles clicks on cell content in three slot 4 channel grids and stores the clicked row's
 * settings in Global.ScanSlot4ChannelParameter, whose first index is one less than the grid
 * number. Column 0 sets the channel on flag, column 7 sets scaling and locks or unlocks columns 8
 * to 10, column 6 maps the name in column 3 to a type and opens a dialog, and column 15 opens the
 * alarm dialog. Changing a value while that view's monitor flag is set first resets the monitor
 * combo box and shows a warning. The double-click handlers at the end pass their events to the
 * slot 1 and slot 2 click handlers.
 */
using System;
using System.Data.OleDb;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using NationalInstruments.VisaNS;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.SS.Util;

namespace DAQ_Data_Logger
{
    public partial class Form1
    {
    #region DataGridView Slot4dataGridView2
        /// <summary>
        /// DataGridView Slot4dataGridView2 CheckBox 觸發
        /// </summary>
        private void Slot4dataGridView2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // The column decides the branch and the row picks the channel entry. For this grid the
            // global arrays are indexed with 1, so clicking row 5 of Slot4dataGridView2 reads and
            // writes ScanSlot4ChannelParameter[1, 5]. Columns other than 0, 6, 7 and 15 do
            // nothing.
            int col = e.ColumnIndex;
            int row =  e.RowIndex; 
            // Any exception in a branch, such as a failed cast, an index outside the grid or a
            // null NullValue, goes to the catch below, which shows its message instead of letting
            // it escape the event.
            try
            {
		if (col == 0)
                {
                    // The cast requires column 0 to hold check box cells; a different cell type
                    // throws InvalidCastException and ends in the catch.
                    DataGridViewCheckBoxCell cb = (DataGridViewCheckBoxCell)Slot4dataGridView2.Rows[row].Cells[0];
                    // EditedFormattedValue gives the state the user just clicked to, because
                    // during CellContentClick the cell's Value has not yet been committed.
                    bool CH_onStatus = Convert.ToBoolean(cb.EditedFormattedValue);

                    // The warning comes only when the stored flag really changes and monitoring is
                    // enabled for this view. Clicking a box that already matches the stored flag,
                    // or clicking with monitoring off, skips it.
                    if ((Global.ScanSlot4ChannelParameter[1, row].CH_On != CH_onStatus) && Global.ScanMonitorEnableFlag[1])
                    {
                        // Setting index 0 on the monitor combo box runs before the message box, so
                        // the box's selection handlers have already run when the warning appears.
                        Monitor2ChanneltoolStripComboBox.SelectedIndex = 0;
                        // Global.Languare picks the message text: 1 and 2 show the same warning in
                        // Chinese, and any other value shows the English text.
                        switch (Global.Languare)
                        {
                            case 1:
                                MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            case 2:
                                MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            default:
                                MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                        }

                        // FormTopMost is called with true and then with false, in this order,
                        // after the warning is closed. The handler runs on the form's own thread,
                        // so each Invoke runs the delegate at once and returns when it finishes.
                        this.Invoke(new FormTopMostHandler(FormTopMost), true);
                        this.Invoke(new FormTopMostHandler(FormTopMost), false);
                    }	

                    // The new flag is stored whether or not the warning was shown, so the global
                    // always follows the check box after a column 0 click.
                    Global.ScanSlot4ChannelParameter[1, row].CH_On = CH_onStatus;
                    // The channel list is rebuilt after the flag is stored, so it already includes
                    // the change just made.
                    this.Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString2), true);
                    
                    // The graph and histogram resets below run only while the data log view for
                    // this grid is displayed.
                    if (Global.DataLogViewDisplayFlag[1])
                    {
                        // Each tool group is cleared first and then enabled again, so the enable
                        // step starts from an empty group that matches the new channel set.
                        this.Invoke(new UpdateGroupBoxHandler(GraphViewToolClear2), true);
                        this.Invoke(new UpdateGroupBoxHandler(GraphViewToolEnable2), true);

                        this.Invoke(new UpdateGroupBoxHandler(HistogramViewToolClear2), true);
                        this.Invoke(new UpdateGroupBoxHandler(HistogramViewToolEnable2), true);

                        // The plotted graph and histogram data are cleared, both with argument 0,
                        // so no old data stays drawn for a channel set that has changed.
                        this.Invoke(new ClearGraphicDataHandler(ClearGraphicData2),0);
                        this.Invoke(new ClearHistogramDataHandler(ClearHistogramData2),0);

                    }
                    
                }
                else if (col == 7)
                {
                    // Column 7 must hold check box cells; the pending state is read with
                    // EditedFormattedValue for the same reason as in column 0.
                    DataGridViewCheckBoxCell cb = (DataGridViewCheckBoxCell)Slot4dataGridView2.Rows[row].Cells[7];
                    bool ScaleEnableStatus = Convert.ToBoolean(cb.EditedFormattedValue);
                
                    // This uses the same rule as column 0: a warning only when ScaleEnable changes
                    // while monitoring is on for this view.
                    if ((Global.ScanSlot4ChannelParameter[1, row].ScaleEnable != ScaleEnableStatus) && Global.ScanMonitorEnableFlag[1])
                    {
                        Monitor2ChanneltoolStripComboBox.SelectedIndex = 0;
                        switch (Global.Languare)
                        {
                            case 1:
                                MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            case 2:
                                MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            default:
                                MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                        }

                        this.Invoke(new FormTopMostHandler(FormTopMost), true);
                        this.Invoke(new FormTopMostHandler(FormTopMost), false);
                    }                
                    // The stored flag is updated before the cells are locked or unlocked, so both
                    // always agree after the click.
                    Global.ScanSlot4ChannelParameter[1, row].ScaleEnable = ScaleEnableStatus;                    
                
                    // Columns 8, 9 and 10 can be edited only while scaling is enabled. Turning
                    // scaling off makes them read-only but leaves their contents unchanged.
                    if (ScaleEnableStatus)
                    {
                        Slot4dataGridView2.Rows[row].Cells[8].ReadOnly = false;
                        Slot4dataGridView2.Rows[row].Cells[9].ReadOnly = false;
                        Slot4dataGridView2.Rows[row].Cells[10].ReadOnly = false;
                    }
                    else
                    {
                        Slot4dataGridView2.Rows[row].Cells[8].ReadOnly = true;
                        Slot4dataGridView2.Rows[row].Cells[9].ReadOnly = true;
                        Slot4dataGridView2.Rows[row].Cells[10].ReadOnly = true;
                    }
                }
		else if (col == 6)
                {
                    // Column 6 is a button column. The cb variable is not used after the cast, but
                    // the cast still throws if the cell is of another type.
                    DataGridViewButtonCell cb = (DataGridViewButtonCell)Slot4dataGridView2.Rows[e.RowIndex].Cells[6];
                    // The slot number 4, the column and the row are written to the shared
                    // ScanMeasureMore arrays at index 1 before any dialog opens, so while a dialog
                    // is shown they hold the cell that opened it.
                    Global.ScanMeasureMoreSlotIndex[1] = 4;
                    Global.ScanMeasureMoreColIndex[1] = col;
                    Global.ScanMeasureMoreRowIndex[1] = row;

                    int index = 0;
                    bool FunctionResult = false;
                    // The function name is read from the NullValue of column 3's cell style, which
                    // is the text shown when that cell has no value. If NullValue is null,
                    // ToString throws and the catch shows the error.
                    string c = Slot4dataGridView2.Rows[row].Cells[3].Style.NullValue.ToString();
                
                    // This is a linear search: the first entry of ComputerFunctionString that
                    // equals the name, ignoring case under the current culture, gives the type
                    // index. If nothing matches, FunctionResult stays false and the code below is
                    // skipped, so no type is stored and no dialog opens.
                    for (int i = 0; i < ComputerFunctionString.Length; i++)
                    {
                        if (c.Equals(ComputerFunctionString[i], StringComparison.CurrentCultureIgnoreCase))
                        {
                            index = i;
                            FunctionResult = true;
                            break;
                        }
                    }			
		
		// The index keeps its starting value 0 unless a match was found, so this check prevents a
		// failed lookup from being stored as type 0.
		if(FunctionResult)    
	 	{
                    // A warning appears only if the found type differs from the stored one while
                    // monitoring is on. Choosing the same function again opens the dialog without
                    // a warning.
                    if ((Global.ScanSlot4ChannelParameter[1, row].ComputerCHPara.Type != index) && Global.ScanMonitorEnableFlag[1])
                    {
                        Monitor2ChanneltoolStripComboBox.SelectedIndex = 0;
                        switch (Global.Languare)
                        {
                            case 1:
                                MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            case 2:
                                MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            default:
                                MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                        }

                        this.Invoke(new FormTopMostHandler(FormTopMost), true);
                        this.Invoke(new FormTopMostHandler(FormTopMost), false);
                    }

                    // The type is stored before the dialog opens, so the global already holds the
                    // new type while the dialog is shown.
                    Global.ScanSlot4ChannelParameter[1, row].ComputerCHPara.Type = index;
                                
                // The type index chooses the dialog. For example, a name found at position 9
                // stores type 9 and opens ComputerChannelChoose, while position 12 opens
                // Computer5THSelect.
                switch (index)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 4:
		    case 5:
		    case 6:
	                // Types 0 to 6 all share this dialog. Every dialog is shown modal with this
	                // form as owner and disposed after it closes, since a form closed from
	                // ShowDialog is hidden and not disposed.
	                ComputerChannelSetect Computerform1 = new ComputerChannelSetect();
	                Computerform1.ShowDialog(this); 
	                Computerform1.Dispose();
                        break;
			
                    case 12:
                        Computer5THSelect Computer5Thform = new Computer5THSelect();
                        Computer5Thform.ShowDialog(this); 
                        Computer5Thform.Dispose();
                        break;

                    // Types 7 to 11 share the channel choose dialog.
                    case 7:
                    case 8:
                    case 9:
                    case 10:
                    case 11:
                        ComputerChannelChoose ComputerChannelChooseform = new ComputerChannelChoose();
                        ComputerChannelChooseform.ShowDialog(this); 
                        ComputerChannelChooseform.Dispose();
                        break;

                    // Type 13 has its own dialog.
                    case 13:
                        ComputerRthChannelSetect ComputerRthChannelSetectform = new ComputerRthChannelSetect();
                        ComputerRthChannelSetectform.ShowDialog(this); 
                        ComputerRthChannelSetectform.Dispose();
                        break;

                    // A type found at position 14 or later is stored, but no dialog opens.
                    default:
                        break;
					
                }	
		}			
			
                }
                else if (col == 15)
                {
                    // Column 15 records the slot, column and row in the same shared arrays as
                    // column 6, even when the cell is read-only.
                    DataGridViewButtonCell cb = (DataGridViewButtonCell)Slot4dataGridView2.Rows[e.RowIndex].Cells[15];
                    Global.ScanMeasureMoreSlotIndex[1] = 4;
                    Global.ScanMeasureMoreColIndex[1] = col;
                    Global.ScanMeasureMoreRowIndex[1] = row;

                    // The alarm dialog opens only when the column 15 cell can be edited, so
                    // read-only state on that cell is what blocks it.
                    if (!Slot4dataGridView2.Rows[e.RowIndex].Cells[15].ReadOnly)
                    {
                        AlarmAdvanced AlarmAdvancedform = new AlarmAdvanced();
                        AlarmAdvancedform.ShowDialog(this);
                        AlarmAdvancedform.Dispose();
                    }
                }
            }
		catch (System.Exception Error)
	  	{
		    // The error text is the exception's message, and only the title follows the language:
		    // 1 and 2 give a Chinese title, any other value gives "ERROR".
		    switch (Global.Languare)
                    {
                        case 1:
                            MessageBox.Show(Error.Message.ToString(), "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 2:
                            MessageBox.Show(Error.Message.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        default:
                            MessageBox.Show(Error.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }

                    // After the error box, FormTopMost is called with true and then false, the
                    // same pair used after the warnings.
                    this.Invoke(new FormTopMostHandler(FormTopMost), true);
                    this.Invoke(new FormTopMostHandler(FormTopMost), false);

		   // Returning here ends the handler; no partial change made before the exception is
		   // undone.
		   return;
	   }
        }

    #endregion
	
	#region DataGridView Slot4dataGridView3		
	/// <summary>
        /// DataGridView Slot4dataGridView3 CheckBox 觸發
        /// </summary>
        private void Slot4dataGridView3_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // This grid uses index 2 in the global arrays and Monitor3ChanneltoolStripComboBox for
            // its monitor warnings; otherwise each branch follows the Slot4dataGridView2 handler.
            // Clicking row 0 here changes ScanSlot4ChannelParameter[2, 0].
            int col = e.ColumnIndex;
            int row =  e.RowIndex; 
            try
            {
		if (col == 0)
                {
                    DataGridViewCheckBoxCell cb = (DataGridViewCheckBoxCell)Slot4dataGridView3.Rows[row].Cells[0];
                    // The pending check box state is read before the edit is committed.
                    bool CH_onStatus = Convert.ToBoolean(cb.EditedFormattedValue);

                    // The warning shows only if the flag changes while ScanMonitorEnableFlag[2] is
                    // set.
                    if ((Global.ScanSlot4ChannelParameter[2, row].CH_On != CH_onStatus) && Global.ScanMonitorEnableFlag[2])
                    {
                        Monitor3ChanneltoolStripComboBox.SelectedIndex = 0;
                        switch (Global.Languare)
                        {
                            case 1:
                                MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            case 2:
                                MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            default:
                                MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                        }

                        this.Invoke(new FormTopMostHandler(FormTopMost), true);
                        this.Invoke(new FormTopMostHandler(FormTopMost), false);
                    }	

                    // The flag is stored, then the channel list for view 3 is rebuilt with the new
                    // flag in place.
                    Global.ScanSlot4ChannelParameter[2, row].CH_On = CH_onStatus;
                    this.Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString3), true);
                    
                    // The view 3 graph and histogram tools are reset and their data cleared only
                    // while DataLogViewDisplayFlag[2] is set.
                    if (Global.DataLogViewDisplayFlag[2])
                    {
                        this.Invoke(new UpdateGroupBoxHandler(GraphViewToolClear3), true);
                        this.Invoke(new UpdateGroupBoxHandler(GraphViewToolEnable3), true);

                        this.Invoke(new UpdateGroupBoxHandler(HistogramViewToolClear3), true);
                        this.Invoke(new UpdateGroupBoxHandler(HistogramViewToolEnable3), true);

                        this.Invoke(new ClearGraphicDataHandler(ClearGraphicData3),0);
                        this.Invoke(new ClearHistogramDataHandler(ClearHistogramData3),0);
                    }
                    
                }
                else if (col == 7)
                {
                    DataGridViewCheckBoxCell cb = (DataGridViewCheckBoxCell)Slot4dataGridView3.Rows[row].Cells[7];
                    bool ScaleEnableStatus = Convert.ToBoolean(cb.EditedFormattedValue);
                
                    // ScaleEnable follows the same rule: a warning only on a real change while
                    // view 3 monitoring is on.
                    if ((Global.ScanSlot4ChannelParameter[2, row].ScaleEnable != ScaleEnableStatus) && Global.ScanMonitorEnableFlag[2])
                    {
                        Monitor3ChanneltoolStripComboBox.SelectedIndex = 0;
                        switch (Global.Languare)
                        {
                            case 1:
                                MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            case 2:
                                MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            default:
                                MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                        }

                        this.Invoke(new FormTopMostHandler(FormTopMost), true);
                        this.Invoke(new FormTopMostHandler(FormTopMost), false);
                    }                
                    Global.ScanSlot4ChannelParameter[2, row].ScaleEnable = ScaleEnableStatus;                    
                
                    // Columns 8 to 10 of this row follow the scale flag, so they can be edited
                    // only while scaling is on.
                    if (ScaleEnableStatus)
                    {
                        Slot4dataGridView3.Rows[row].Cells[8].ReadOnly = false;
                        Slot4dataGridView3.Rows[row].Cells[9].ReadOnly = false;
                        Slot4dataGridView3.Rows[row].Cells[10].ReadOnly = false;
                    }
                    else
                    {
                        Slot4dataGridView3.Rows[row].Cells[8].ReadOnly = true;
                        Slot4dataGridView3.Rows[row].Cells[9].ReadOnly = true;
                        Slot4dataGridView3.Rows[row].Cells[10].ReadOnly = true;
                    }
                }
		else if (col == 6)
                {
                    DataGridViewButtonCell cb = (DataGridViewButtonCell)Slot4dataGridView3.Rows[e.RowIndex].Cells[6];
                    // The shared ScanMeasureMore arrays at index 2 record slot 4 and the clicked
                    // cell before a dialog is shown.
                    Global.ScanMeasureMoreSlotIndex[2] = 4;
                    Global.ScanMeasureMoreColIndex[2] = col;
                    Global.ScanMeasureMoreRowIndex[2] = row;

                    int index = 0;
                    bool FunctionResult = false;
                    // The name shown in column 3 comes from its style's NullValue; a null
                    // NullValue throws and is reported by the catch.
                    string c = Slot4dataGridView3.Rows[row].Cells[3].Style.NullValue.ToString();
                
                    // The first case-insensitive match sets the index. With no match, the stored
                    // type stays unchanged and no dialog opens.
                    for (int i = 0; i < ComputerFunctionString.Length; i++)
                    {
                        if (c.Equals(ComputerFunctionString[i], StringComparison.CurrentCultureIgnoreCase))
                        {
                            index = i;
                            FunctionResult = true;
                            break;
                        }
                    }			
		
		if(FunctionResult)    
	 	{
                    // The stored type is compared with the found index, so choosing the same
                    // function again raises no warning.
                    if ((Global.ScanSlot4ChannelParameter[2, row].ComputerCHPara.Type != index) && Global.ScanMonitorEnableFlag[2])
                    {
                        Monitor3ChanneltoolStripComboBox.SelectedIndex = 0;
                        switch (Global.Languare)
                        {
                            case 1:
                                MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            case 2:
                                MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            default:
                                MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                        }

                        this.Invoke(new FormTopMostHandler(FormTopMost), true);
                        this.Invoke(new FormTopMostHandler(FormTopMost), false);
                    }

                    Global.ScanSlot4ChannelParameter[2, row].ComputerCHPara.Type = index;
                                
                // The same mapping as in grid 2: 0 to 6, 7 to 11, 12 and 13 each open their
                // dialog, and higher indexes open none.
                switch (index)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 4:
		    case 5:
		    case 6:
	                ComputerChannelSetect Computerform1 = new ComputerChannelSetect();
	                Computerform1.ShowDialog(this); 
	                Computerform1.Dispose();
                        break;
			
                    case 12:
                        Computer5THSelect Computer5Thform = new Computer5THSelect();
                        Computer5Thform.ShowDialog(this); 
                        Computer5Thform.Dispose();
                        break;

                    case 7:
                    case 8:
                    case 9:
                    case 10:
                    case 11:
                        ComputerChannelChoose ComputerChannelChooseform = new ComputerChannelChoose();
                        ComputerChannelChooseform.ShowDialog(this); 
                        ComputerChannelChooseform.Dispose();
                        break;

                    case 13:
                        ComputerRthChannelSetect ComputerRthChannelSetectform = new ComputerRthChannelSetect();
                        ComputerRthChannelSetectform.ShowDialog(this); 
                        ComputerRthChannelSetectform.Dispose();
                        break;

                    default:
                        break;
					
                }	
		}			
			
                }
                else if (col == 15)
                {
                    DataGridViewButtonCell cb = (DataGridViewButtonCell)Slot4dataGridView3.Rows[e.RowIndex].Cells[15];
                    // Index 2 of the shared arrays records the alarm cell even when the dialog is
                    // then blocked as read-only.
                    Global.ScanMeasureMoreSlotIndex[2] = 4;
                    Global.ScanMeasureMoreColIndex[2] = col;
                    Global.ScanMeasureMoreRowIndex[2] = row;

                    // Only an editable column 15 cell opens the alarm dialog.
                    if (!Slot4dataGridView3.Rows[e.RowIndex].Cells[15].ReadOnly)
                    {
                        AlarmAdvanced AlarmAdvancedform = new AlarmAdvanced();
                        AlarmAdvancedform.ShowDialog(this);
                        AlarmAdvancedform.Dispose();
                    }
                }
            }
		catch (System.Exception Error)
	  	{
		    // Errors are reported with a title in the selected language and the exception's
		    // message as the body.
		    switch (Global.Languare)
                    {
                        case 1:
                            MessageBox.Show(Error.Message.ToString(), "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 2:
                            MessageBox.Show(Error.Message.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        default:
                            MessageBox.Show(Error.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }

                    this.Invoke(new FormTopMostHandler(FormTopMost), true);
                    this.Invoke(new FormTopMostHandler(FormTopMost), false);

		   return;
	   }
        }

    #endregion

	#region DataGridView Slot4dataGridView4
		/// <summary>
        /// DataGridView Slot4dataGridView4 CheckBox 觸發
        /// </summary>
        private void Slot4dataGridView4_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // This grid uses index 3 in the global arrays and Monitor4ChanneltoolStripComboBox.
            // For example, clicking row 2 here writes ScanSlot4ChannelParameter[3, 2].
            int col = e.ColumnIndex;
            int row =  e.RowIndex; 
            try
            {
		if (col == 0)
                {
                    DataGridViewCheckBoxCell cb = (DataGridViewCheckBoxCell)Slot4dataGridView4.Rows[row].Cells[0];
                    bool CH_onStatus = Convert.ToBoolean(cb.EditedFormattedValue);

                    // Monitoring for view 4 is checked through ScanMonitorEnableFlag[3], and only
                    // a real change of the flag triggers the warning.
                    if ((Global.ScanSlot4ChannelParameter[3, row].CH_On != CH_onStatus) && Global.ScanMonitorEnableFlag[3])
                    {
                        Monitor4ChanneltoolStripComboBox.SelectedIndex = 0;
                        switch (Global.Languare)
                        {
                            case 1:
                                MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            case 2:
                                MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            default:
                                MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                        }

                        this.Invoke(new FormTopMostHandler(FormTopMost), true);
                        this.Invoke(new FormTopMostHandler(FormTopMost), false);
                    }	

                    // The new flag is stored first, then the view 4 channel list is rebuilt from
                    // it.
                    Global.ScanSlot4ChannelParameter[3, row].CH_On = CH_onStatus;
                    this.Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString4), true);
                    
                    // The reset of view 4's graph and histogram runs only while its data log view
                    // is displayed.
                    if (Global.DataLogViewDisplayFlag[3])
                    {
                        this.Invoke(new UpdateGroupBoxHandler(GraphViewToolClear4), true);
                        this.Invoke(new UpdateGroupBoxHandler(GraphViewToolEnable4), true);

                        this.Invoke(new UpdateGroupBoxHandler(HistogramViewToolClear4), true);
                        this.Invoke(new UpdateGroupBoxHandler(HistogramViewToolEnable4), true);

                        this.Invoke(new ClearGraphicDataHandler(ClearGraphicData4),0);
                        this.Invoke(new ClearHistogramDataHandler(ClearHistogramData4),0);
                    }
                    
                }
                else if (col == 7)
                {
                    DataGridViewCheckBoxCell cb = (DataGridViewCheckBoxCell)Slot4dataGridView4.Rows[row].Cells[7];
                    bool ScaleEnableStatus = Convert.ToBoolean(cb.EditedFormattedValue);
                
                    // A ScaleEnable change while view 4 monitoring is on resets the combo box and
                    // warns before the value is stored.
                    if ((Global.ScanSlot4ChannelParameter[3, row].ScaleEnable != ScaleEnableStatus) && Global.ScanMonitorEnableFlag[3])
                    {
                        Monitor4ChanneltoolStripComboBox.SelectedIndex = 0;
                        switch (Global.Languare)
                        {
                            case 1:
                                MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            case 2:
                                MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            default:
                                MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                        }

                        this.Invoke(new FormTopMostHandler(FormTopMost), true);
                        this.Invoke(new FormTopMostHandler(FormTopMost), false);
                    }                
                    Global.ScanSlot4ChannelParameter[3, row].ScaleEnable = ScaleEnableStatus;                    
                
                    // The scale range cells in columns 8 to 10 are unlocked only while scaling is
                    // enabled.
                    if (ScaleEnableStatus)
                    {
                        Slot4dataGridView4.Rows[row].Cells[8].ReadOnly = false;
                        Slot4dataGridView4.Rows[row].Cells[9].ReadOnly = false;
                        Slot4dataGridView4.Rows[row].Cells[10].ReadOnly = false;
                    }
                    else
                    {
                        Slot4dataGridView4.Rows[row].Cells[8].ReadOnly = true;
                        Slot4dataGridView4.Rows[row].Cells[9].ReadOnly = true;
                        Slot4dataGridView4.Rows[row].Cells[10].ReadOnly = true;
                    }
                }
		else if (col == 6)
                {
                    DataGridViewButtonCell cb = (DataGridViewButtonCell)Slot4dataGridView4.Rows[e.RowIndex].Cells[6];
                    // The ScanMeasureMore arrays at index 3 record slot 4, the column and the row
                    // for this grid before a dialog opens.
                    Global.ScanMeasureMoreSlotIndex[3] = 4;
                    Global.ScanMeasureMoreColIndex[3] = col;
                    Global.ScanMeasureMoreRowIndex[3] = row;

                    int index = 0;
                    bool FunctionResult = false;
                    // The function name comes from column 3's style NullValue and is looked up in
                    // ComputerFunctionString below.
                    string c = Slot4dataGridView4.Rows[row].Cells[3].Style.NullValue.ToString();
                
                    for (int i = 0; i < ComputerFunctionString.Length; i++)
                    {
                        if (c.Equals(ComputerFunctionString[i], StringComparison.CurrentCultureIgnoreCase))
                        {
                            index = i;
                            FunctionResult = true;
                            break;
                        }
                    }			
		
		// A name not found in ComputerFunctionString leaves the stored type as it was and opens no
		// dialog.
		if(FunctionResult)    
	 	{
                    if ((Global.ScanSlot4ChannelParameter[3, row].ComputerCHPara.Type != index) && Global.ScanMonitorEnableFlag[3])
                    {
                        Monitor4ChanneltoolStripComboBox.SelectedIndex = 0;
                        switch (Global.Languare)
                        {
                            case 1:
                                MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            case 2:
                                MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            default:
                                MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                        }

                        this.Invoke(new FormTopMostHandler(FormTopMost), true);
                        this.Invoke(new FormTopMostHandler(FormTopMost), false);
                    }

                    Global.ScanSlot4ChannelParameter[3, row].ComputerCHPara.Type = index;
                                
                // The found index picks the dialog with the same ranges as the other two grids.
                switch (index)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 4:
		    case 5:
		    case 6:
	                ComputerChannelSetect Computerform1 = new ComputerChannelSetect();
	                Computerform1.ShowDialog(this); 
	                Computerform1.Dispose();
                        break;
			
                    case 12:
                        Computer5THSelect Computer5Thform = new Computer5THSelect();
                        Computer5Thform.ShowDialog(this); 
                        Computer5Thform.Dispose();
                        break;

                    case 7:
                    case 8:
                    case 9:
                    case 10:
                    case 11:
                        ComputerChannelChoose ComputerChannelChooseform = new ComputerChannelChoose();
                        ComputerChannelChooseform.ShowDialog(this); 
                        ComputerChannelChooseform.Dispose();
                        break;

                    case 13:
                        ComputerRthChannelSetect ComputerRthChannelSetectform = new ComputerRthChannelSetect();
                        ComputerRthChannelSetectform.ShowDialog(this); 
                        ComputerRthChannelSetectform.Dispose();
                        break;

                    default:
                        break;
					
                }	
		}			
			
                }
                else if (col == 15)
                {
                    DataGridViewButtonCell cb = (DataGridViewButtonCell)Slot4dataGridView4.Rows[e.RowIndex].Cells[15];
                    // The alarm cell's slot, column and row are recorded at index 3 before the
                    // read-only check.
                    Global.ScanMeasureMoreSlotIndex[3] = 4;
                    Global.ScanMeasureMoreColIndex[3] = col;
                    Global.ScanMeasureMoreRowIndex[3] = row;

                    // A read-only column 15 cell blocks the alarm dialog, but the indices recorded
                    // just above stay set.
                    if (!Slot4dataGridView4.Rows[e.RowIndex].Cells[15].ReadOnly)
                    {
                        AlarmAdvanced AlarmAdvancedform = new AlarmAdvanced();
                        AlarmAdvancedform.ShowDialog(this);
                        AlarmAdvancedform.Dispose();
                    }
                }
            }
		catch (System.Exception Error)
	  	{
		    // This catch shows the error and calls FormTopMost twice; with no code after it, the
		    // handler ends here as in the other two grids.
		    switch (Global.Languare)
                    {
                        case 1:
                            MessageBox.Show(Error.Message.ToString(), "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 2:
                            MessageBox.Show(Error.Message.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        default:
                            MessageBox.Show(Error.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }

                    this.Invoke(new FormTopMostHandler(FormTopMost), true);
                    this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }

    #endregion
	/// <summary>
        /// DataGridView Slot1dataGridView1 觸發
        /// </summary>
        private void Slot1dataGridView1_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on cell content is handled exactly like a single click by calling the
            // click handler with the same sender and event data.
            Slot1dataGridView1_CellContentClick(sender, e);
        }
        /// <summary>
        /// DataGridView Slot1dataGridView2 觸發
        /// </summary>
        private void Slot1dataGridView2_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // This forwards the event to the slot 1 grid 2 click handler, so a double-click runs
            // the same click logic.
            Slot1dataGridView2_CellContentClick(sender, e);
        }     

        /// <summary>
        /// DataGridView Slot1dataGridView3 觸發
        /// </summary>
        private void Slot1dataGridView3_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The slot 1 grid 3 click handler gets the unchanged arguments, so column and row are
            // read just as for a click.
            Slot1dataGridView3_CellContentClick(sender, e);
        }

        /// <summary>
        /// DataGridView Slot1dataGridView4 觸發
        /// </summary>
        private void Slot1dataGridView4_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // This passes the double-click to the slot 1 grid 4 click handler.
            Slot1dataGridView4_CellContentClick(sender, e);
        }

        /// <summary>
        /// DataGridView Slot2dataGridView1 觸發
        /// </summary>
        private void Slot2dataGridView1_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // This passes the double-click to the slot 2 grid 1 click handler.
            Slot2dataGridView1_CellContentClick(sender, e);
        }
        /// <summary>
        /// DataGridView Slot2dataGridView2 觸發
        /// </summary>
        private void Slot2dataGridView2_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // This passes the double-click to the slot 2 grid 2 click handler, so both events take
            // the same path.
            Slot2dataGridView2_CellContentClick(sender, e);
        }     
    }
}
