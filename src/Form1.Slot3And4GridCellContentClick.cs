/*
 * Handles clicks on channel-table cells for three grids: Slot3dataGridView3 and
 * Slot3dataGridView4, whose rows map to the second index of Global.ScanSlot3ChannelParameter, and
 * Slot4dataGridView1, whose rows map to Global.ScanSlot4ChannelParameter. Each handler routes on
 * the clicked column: the enable and scale checkboxes write straight into the shared Global
 * parameter arrays, while the button columns record the clicked slot, column and row in Global and
 * open a modal settings dialog. A change to a checkbox while monitoring is enabled for that grid
 * resets its monitor combo box to index 0 and shows a warning in the language chosen by
 * Global.Languare. Every helper is called through this.Invoke, so helpers run one after another in
 * the order written. Any exception inside a handler ends up in its catch block, which shows the
 * exception text in a localized error box.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Data.OleDb;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.VisaNS;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Microsoft.Win32;
using System.Security.Permissions;



namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Serves Slot3dataGridView3, whose state lives at index 2 of every per-grid Global array:
        /// ScanSlot3ChannelParameter[2, row], ScanMonitorEnableFlag[2], DataLogViewDisplayFlag[2]
        /// and the ScanMeasureMore arrays. Columns 0 and 7 are checkboxes, while 6 and 15 are
        /// buttons. A click in any other column does nothing.
        /// </summary>
        private void Slot3dataGridView3_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // The column and row are read as they stand, with no range check, so each branch
            // relies on row being a valid index into both the grid and the parameter array.
            int col = e.ColumnIndex;
            int row = e.RowIndex;
            try
            {
                if (col == 0)
                {
                    // A failed cast, for example when the column-0 cell is not a checkbox cell,
                    // throws and is reported by the catch block below.
                    DataGridViewCheckBoxCell chbcell = (DataGridViewCheckBoxCell)Slot3dataGridView3.Rows[row].Cells[0];
                    // During CellContentClick the checkbox's new state has not been committed to
                    // Value yet, so EditedFormattedValue is read to get the state the user just
                    // clicked to.
                    Boolean val = Convert.ToBoolean(chbcell.EditedFormattedValue);
                    // The warning is shown only when the click really changes the stored flag and
                    // monitoring is enabled for this grid. Re-clicking to the same value, or
                    // clicking with monitoring off, skips it.
                    if ((Global.ScanSlot3ChannelParameter[2, row].CH_On != val) && Global.ScanMonitorEnableFlag[2])
                    {
                        // Resetting the monitor combo box comes before the message box, so the
                        // selection has already changed by the time the user reads the warning.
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
                        // FormTopMost is called with true and then with false once the message box
                        // has been closed.
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }
                    // The stored flag is written whether or not the warning fired, so Global
                    // always matches the checkbox after the click.
                    Global.ScanSlot3ChannelParameter[2, row].CH_On = val;
                    // ScanSlot3ChannelParameterPaser3 runs after CH_On is updated, so it sees the
                    // new enable state.
                    this.Invoke(new ScanSlot3ChannelParameterPaserHandler(ScanSlot3ChannelParameterPaser3), new object[] { true });
                    // The graph and histogram tools are reset only while the data-log view is
                    // displayed for this grid. Otherwise only the parameter is updated.
                    if (Global.DataLogViewDisplayFlag[2])
                    {
                        // The clear helper runs before its matching enable helper, for both graph
                        // and histogram. The two data-clear helpers that follow each receive 0 as
                        // their argument.
                        this.Invoke(new UpdateGroupBoxHandler(GraphViewToolClear3), new object[] { true });
                        this.Invoke(new UpdateGroupBoxHandler(GraphViewToolEnable3), new object[] { true });
                        this.Invoke(new UpdateGroupBoxHandler(HistogramViewToolClear3), new object[] { true });
                        this.Invoke(new UpdateGroupBoxHandler(HistogramViewToolEnable3), new object[] { true });
                        this.Invoke(new ClearGraphicDataHandler(ClearGraphicData3), new object[] { 0 });
                        this.Invoke(new ClearHistogramDataHandler(ClearHistogramData3), new object[] { 0 });
                    }
                }
                else if (col == 7)
                {
                    // Column 7 holds the scale-enable checkbox. As in column 0, the pending state
                    // is read from EditedFormattedValue.
                    DataGridViewCheckBoxCell chbcell = (DataGridViewCheckBoxCell)Slot3dataGridView3.Rows[row].Cells[7];
                    Boolean val = Convert.ToBoolean(chbcell.EditedFormattedValue);
                    // Same guard as for column 0, applied to ScaleEnable: a real change while
                    // monitoring is enabled triggers the reset and the warning.
                    if ((Global.ScanSlot3ChannelParameter[2, row].ScaleEnable != val) && Global.ScanMonitorEnableFlag[2])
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
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }
                    // After ScaleEnable is stored, the ReadOnly state of columns 8, 9 and 10 in
                    // the same row is made to follow it. Checked makes them editable, and
                    // unchecked locks them.
                    Global.ScanSlot3ChannelParameter[2, row].ScaleEnable = val;
                    if (val == true)
                    {
                        this.Slot3dataGridView3.Rows[row].Cells[8].ReadOnly = false;
                        this.Slot3dataGridView3.Rows[row].Cells[9].ReadOnly = false;
                        this.Slot3dataGridView3.Rows[row].Cells[10].ReadOnly = false;
                    }
                    else
                    {
                        this.Slot3dataGridView3.Rows[row].Cells[8].ReadOnly = true;
                        this.Slot3dataGridView3.Rows[row].Cells[9].ReadOnly = true;
                        this.Slot3dataGridView3.Rows[row].Cells[10].ReadOnly = true;
                    }
                }
                else if (col == 6)
                {
                    DataGridViewButtonCell but = (DataGridViewButtonCell)Slot3dataGridView3.Rows[e.RowIndex].Cells[6];
                    // The handler records which slot (3), column and row were clicked, in the
                    // grid's own entry (index 2) of the shared Global arrays, before any dialog is
                    // opened.
                    Global.ScanMeasureMoreSlotIndex[2] = 3;
                    Global.ScanMeasureMoreColIndex[2] = col;
                    Global.ScanMeasureMoreRowIndex[2] = row;
                    // The local FunctionString hides the form field of the same name, which is why
                    // the default case reaches the field through this.FunctionString.
                    string[] FunctionString = null;
                    String measfunction;
                    // The comparison table must be in the same language as the text shown in the
                    // grid. Languare 1 and 2 select the two Chinese tables, and any other value
                    // selects the default table.
                    switch (Global.Languare)
                    {
                        case 1:
                            FunctionString = FunctionCHTString;
                            break;
                        case 2:
                            FunctionString = FunctionCHSString;
                            break;
                        default:
                            FunctionString = this.FunctionString;
                            break;
                    }
                    // The function name shown in column 3 is read from the cell style's NullValue,
                    // not from the cell's Value. If NullValue is null, the Equals call below
                    // throws and the catch block reports it.
                    measfunction = (String)Slot3dataGridView3.Rows[row].Cells[3].Style.NullValue;
                    // Positions in the function table decide the dialog: 1 opens DCV, 2 opens ACV,
                    // 3 opens DCI, 4 opens ACI, 5 or 6 opens OHM, 7 or 8 opens FREQ, 9 opens
                    // DIODE, 10 opens TEMP and 12 opens STRAIN. A name that matches position 0, 11
                    // or nothing opens no dialog.
                    if (measfunction.Equals(FunctionString[1], StringComparison.CurrentCultureIgnoreCase))
                    {
                        // Each dialog is shown modally with this form as owner and disposed as
                        // soon as ShowDialog returns.
                        DCVAdvanced DCVAdvanced = new DCVAdvanced();
                        DCVAdvanced.ShowDialog(this);
                        DCVAdvanced.Dispose();
                    }
                    else if (measfunction.Equals(FunctionString[2], StringComparison.CurrentCultureIgnoreCase))
                    {
                        ACVAdvanced ACVAdvanced = new ACVAdvanced();
                        ACVAdvanced.ShowDialog(this);
                        ACVAdvanced.Dispose();
                    }
                    else if (measfunction.Equals(FunctionString[5], StringComparison.CurrentCultureIgnoreCase) || measfunction.Equals(FunctionString[6], StringComparison.CurrentCultureIgnoreCase))
                    {
                        OHMAdvanced OHMAdvanced = new OHMAdvanced();
                        OHMAdvanced.ShowDialog(this);
                        OHMAdvanced.Dispose();
                    }
                    else if (measfunction.Equals(FunctionString[7], StringComparison.CurrentCultureIgnoreCase) || measfunction.Equals(FunctionString[8], StringComparison.CurrentCultureIgnoreCase))
                    {
                        FREQAdvanced FREQAdvanced = new FREQAdvanced();
                        FREQAdvanced.ShowDialog(this);
                        FREQAdvanced.Dispose();
                    }
                    else if (measfunction.Equals(FunctionString[10], StringComparison.CurrentCultureIgnoreCase))
                    {
                        TEMPAdvanced TEMPAdvanced = new TEMPAdvanced();
                        TEMPAdvanced.ShowDialog(this);
                        TEMPAdvanced.Dispose();
                    }
                    else if (measfunction.Equals(FunctionString[9], StringComparison.CurrentCultureIgnoreCase))
                    {
                        DIODEAdvanced DIODEAdvanced = new DIODEAdvanced();
                        DIODEAdvanced.ShowDialog(this);
                        DIODEAdvanced.Dispose();
                    }
                    else if (measfunction.Equals(FunctionString[12], StringComparison.CurrentCultureIgnoreCase))
                    {
                        STRAINAdvanced STRAINAdvanced = new STRAINAdvanced();
                        STRAINAdvanced.ShowDialog(this);
                        STRAINAdvanced.Dispose();
                        // Slot3StrainRangeSpeedUpdateFlag[2] is checked only after the strain
                        // dialog closes. When it is set, it is cleared first, so a later click
                        // does not repeat the update, and then ScanSlot3UpdateRangeSpeed3 is given
                        // the clicked row.
                        if (Global.Slot3StrainRangeSpeedUpdateFlag[2] == true)
                        {
                            Global.Slot3StrainRangeSpeedUpdateFlag[2] = false;
                            this.Invoke(new ScanSlot3UpdateRangeSpeedHandler(ScanSlot3UpdateRangeSpeed3), new object[] { row });
                        }
                    }
                    else if (measfunction.Equals(FunctionString[3], StringComparison.CurrentCultureIgnoreCase))
                    {
                        DCIAdvanced DCIAdvanced = new DCIAdvanced();
                        DCIAdvanced.ShowDialog(this);
                        DCIAdvanced.Dispose();
                    }
                    else if (measfunction.Equals(FunctionString[4], StringComparison.CurrentCultureIgnoreCase))
                    {
                        ACIAdvanced ACIAdvanced = new ACIAdvanced();
                        ACIAdvanced.ShowDialog(this);
                        ACIAdvanced.Dispose();
                    }
                    // The parser runs after the column-6 click even when no dialog matched, so the
                    // channel parameters are re-parsed on every click of this button.
                    this.Invoke(new ScanSlot3ChannelParameterPaserHandler(ScanSlot3ChannelParameterPaser3), new object[] { true });
                }
                else if (col == 15)
                {
                    DataGridViewButtonCell but = (DataGridViewButtonCell)Slot3dataGridView3.Rows[e.RowIndex].Cells[15];
                    // Column 15 records the same slot, column and row triple as column 6 before
                    // deciding whether to open anything.
                    Global.ScanMeasureMoreSlotIndex[2] = 3;
                    Global.ScanMeasureMoreColIndex[2] = col;
                    Global.ScanMeasureMoreRowIndex[2] = row;
                    // The alarm dialog opens only when the column-15 cell is editable. On a
                    // ReadOnly cell, the indices above are still recorded but no dialog appears.
                    if (Slot3dataGridView3.Rows[e.RowIndex].Cells[15].ReadOnly != true)
                    {
                        AlarmAdvanced AlarmAdvanced = new AlarmAdvanced();
                        AlarmAdvanced.ShowDialog(this);
                        AlarmAdvanced.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception's own message is shown. Only the title changes with
                // Global.Languare: 1 and 2 pick the two Chinese titles, and anything else falls
                // back to English.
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
                // The error path ends with the same FormTopMost true and then false pair as the
                // warning paths.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Mirrors the Slot3dataGridView3 handler column for column, but for Slot3dataGridView4.
        /// Every per-grid Global index here is 3, and it uses Monitor4ChanneltoolStripComboBox
        /// together with the helpers whose names end in 4.
        /// </summary>
        private void Slot3dataGridView4_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            int col = e.ColumnIndex;
            int row = e.RowIndex;
            try
            {
                if (col == 0)
                {
                    DataGridViewCheckBoxCell chbcell = (DataGridViewCheckBoxCell)Slot3dataGridView4.Rows[row].Cells[0];
                    Boolean val = Convert.ToBoolean(chbcell.EditedFormattedValue);
                    // Row numbers in this grid index ScanSlot3ChannelParameter[3, row]. This is
                    // the same array as the previous handler but with a different first index, so
                    // the two grids never overwrite each other's rows.
                    if ((Global.ScanSlot3ChannelParameter[3, row].CH_On != val) && Global.ScanMonitorEnableFlag[3])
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
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }
                    // The new enable flag is stored before ScanSlot3ChannelParameterPaser4 runs,
                    // so the parser sees the updated state.
                    Global.ScanSlot3ChannelParameter[3, row].CH_On = val;
                    this.Invoke(new ScanSlot3ChannelParameterPaserHandler(ScanSlot3ChannelParameterPaser4), new object[] { true });
                    // As in the grid-3 handler, graph and histogram state is cleared and
                    // re-enabled only when DataLogViewDisplayFlag[3] is set.
                    if (Global.DataLogViewDisplayFlag[3])
                    {
                        this.Invoke(new UpdateGroupBoxHandler(GraphViewToolClear4), new object[] { true });
                        this.Invoke(new UpdateGroupBoxHandler(GraphViewToolEnable4), new object[] { true });
                        this.Invoke(new UpdateGroupBoxHandler(HistogramViewToolClear4), new object[] { true });
                        this.Invoke(new UpdateGroupBoxHandler(HistogramViewToolEnable4), new object[] { true });
                        this.Invoke(new ClearGraphicDataHandler(ClearGraphicData4), new object[] { 0 });
                        this.Invoke(new ClearHistogramDataHandler(ClearHistogramData4), new object[] { 0 });
                    }
                }
                else if (col == 7)
                {
                    DataGridViewCheckBoxCell chbcell = (DataGridViewCheckBoxCell)Slot3dataGridView4.Rows[row].Cells[7];
                    Boolean val = Convert.ToBoolean(chbcell.EditedFormattedValue);
                    // A scale change warns only when monitoring is on for this grid, through
                    // ScanMonitorEnableFlag[3].
                    if ((Global.ScanSlot3ChannelParameter[3, row].ScaleEnable != val) && Global.ScanMonitorEnableFlag[3])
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
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }
                    // Columns 8 to 10 of this row follow ScaleEnable: they are editable when it is
                    // true and ReadOnly when it is false.
                    Global.ScanSlot3ChannelParameter[3, row].ScaleEnable = val;
                    if (val == true)
                    {
                        this.Slot3dataGridView4.Rows[row].Cells[8].ReadOnly = false;
                        this.Slot3dataGridView4.Rows[row].Cells[9].ReadOnly = false;
                        this.Slot3dataGridView4.Rows[row].Cells[10].ReadOnly = false;
                    }
                    else
                    {
                        this.Slot3dataGridView4.Rows[row].Cells[8].ReadOnly = true;
                        this.Slot3dataGridView4.Rows[row].Cells[9].ReadOnly = true;
                        this.Slot3dataGridView4.Rows[row].Cells[10].ReadOnly = true;
                    }
                }
                else if (col == 6)
                {
                    DataGridViewButtonCell but = (DataGridViewButtonCell)Slot3dataGridView4.Rows[e.RowIndex].Cells[6];
                    // The slot number recorded is still 3, because this grid also belongs to slot
                    // 3. Only the array position, 3, tells it apart from Slot3dataGridView3.
                    Global.ScanMeasureMoreSlotIndex[3] = 3;
                    Global.ScanMeasureMoreColIndex[3] = col;
                    Global.ScanMeasureMoreRowIndex[3] = row;
                    string[] FunctionString = null;
                    String measfunction;
                    switch (Global.Languare)
                    {
                        case 1:
                            FunctionString = FunctionCHTString;
                            break;
                        case 2:
                            FunctionString = FunctionCHSString;
                            break;
                        default:
                            FunctionString = this.FunctionString;
                            break;
                    }
                    // As before, the function text comes from the column-3 style NullValue and is
                    // matched against the language-specific table chosen above.
                    measfunction = (String)Slot3dataGridView4.Rows[row].Cells[3].Style.NullValue;
                    if (measfunction.Equals(FunctionString[1], StringComparison.CurrentCultureIgnoreCase))
                    {
                        DCVAdvanced DCVAdvanced = new DCVAdvanced();
                        DCVAdvanced.ShowDialog(this);
                        DCVAdvanced.Dispose();
                    }
                    else if (measfunction.Equals(FunctionString[2], StringComparison.CurrentCultureIgnoreCase))
                    {
                        ACVAdvanced ACVAdvanced = new ACVAdvanced();
                        ACVAdvanced.ShowDialog(this);
                        ACVAdvanced.Dispose();
                    }
                    else if (measfunction.Equals(FunctionString[5], StringComparison.CurrentCultureIgnoreCase) || measfunction.Equals(FunctionString[6], StringComparison.CurrentCultureIgnoreCase))
                    {
                        OHMAdvanced OHMAdvanced = new OHMAdvanced();
                        OHMAdvanced.ShowDialog(this);
                        OHMAdvanced.Dispose();
                    }
                    else if (measfunction.Equals(FunctionString[7], StringComparison.CurrentCultureIgnoreCase) || measfunction.Equals(FunctionString[8], StringComparison.CurrentCultureIgnoreCase))
                    {
                        FREQAdvanced FREQAdvanced = new FREQAdvanced();
                        FREQAdvanced.ShowDialog(this);
                        FREQAdvanced.Dispose();
                    }
                    else if (measfunction.Equals(FunctionString[10], StringComparison.CurrentCultureIgnoreCase))
                    {
                        TEMPAdvanced TEMPAdvanced = new TEMPAdvanced();
                        TEMPAdvanced.ShowDialog(this);
                        TEMPAdvanced.Dispose();
                    }
                    else if (measfunction.Equals(FunctionString[9], StringComparison.CurrentCultureIgnoreCase))
                    {
                        DIODEAdvanced DIODEAdvanced = new DIODEAdvanced();
                        DIODEAdvanced.ShowDialog(this);
                        DIODEAdvanced.Dispose();
                    }
                    else if (measfunction.Equals(FunctionString[12], StringComparison.CurrentCultureIgnoreCase))
                    {
                        STRAINAdvanced STRAINAdvanced = new STRAINAdvanced();
                        STRAINAdvanced.ShowDialog(this);
                        STRAINAdvanced.Dispose();
                        // Uses the grid's own entry, Slot3StrainRangeSpeedUpdateFlag[3], and
                        // passes the row to ScanSlot3UpdateRangeSpeed4 after clearing the flag.
                        if (Global.Slot3StrainRangeSpeedUpdateFlag[3] == true)
                        {
                            Global.Slot3StrainRangeSpeedUpdateFlag[3] = false;
                            this.Invoke(new ScanSlot3UpdateRangeSpeedHandler(ScanSlot3UpdateRangeSpeed4), new object[] { row });
                        }
                    }
                    else if (measfunction.Equals(FunctionString[3], StringComparison.CurrentCultureIgnoreCase))
                    {
                        DCIAdvanced DCIAdvanced = new DCIAdvanced();
                        DCIAdvanced.ShowDialog(this);
                        DCIAdvanced.Dispose();
                    }
                    else if (measfunction.Equals(FunctionString[4], StringComparison.CurrentCultureIgnoreCase))
                    {
                        ACIAdvanced ACIAdvanced = new ACIAdvanced();
                        ACIAdvanced.ShowDialog(this);
                        ACIAdvanced.Dispose();
                    }
                    // Re-parses this grid's parameters after any column-6 click, whether or not a
                    // dialog matched.
                    this.Invoke(new ScanSlot3ChannelParameterPaserHandler(ScanSlot3ChannelParameterPaser4), new object[] { true });
                }
                else if (col == 15)
                {
                    DataGridViewButtonCell but = (DataGridViewButtonCell)Slot3dataGridView4.Rows[e.RowIndex].Cells[15];
                    // The alarm button records slot 3 at index 3, then opens AlarmAdvanced only
                    // when the cell is not ReadOnly.
                    Global.ScanMeasureMoreSlotIndex[3] = 3;
                    Global.ScanMeasureMoreColIndex[3] = col;
                    Global.ScanMeasureMoreRowIndex[3] = row;
                    if (Slot3dataGridView4.Rows[e.RowIndex].Cells[15].ReadOnly != true)
                    {
                        AlarmAdvanced AlarmAdvanced = new AlarmAdvanced();
                        AlarmAdvanced.ShowDialog(this);
                        AlarmAdvanced.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // Error reporting is identical to the grid-3 handler: the exception message
                // appears under a title that follows Global.Languare.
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
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Serves Slot4dataGridView1, whose state sits at index 0 of the per-grid arrays, with rows
        /// held in Global.ScanSlot4ChannelParameter. Columns 0, 7 and 15 behave as in the slot-3
        /// grids. Column 6 works differently: it selects a computed-channel type and its dialog,
        /// rather than a measurement dialog.
        /// </summary>
        private void Slot4dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            int col = e.ColumnIndex;
            int row = e.RowIndex;
            try
            {
                if (col == 0)
                {
                    DataGridViewCheckBoxCell chbcell = (DataGridViewCheckBoxCell)Slot4dataGridView1.Rows[row].Cells[0];
                    Boolean val = Convert.ToBoolean(chbcell.EditedFormattedValue);
                    // The change-plus-monitor guard here uses ScanMonitorEnableFlag[0] and resets
                    // Monitor1ChanneltoolStripComboBox.
                    if ((Global.ScanSlot4ChannelParameter[0, row].CH_On != val) && Global.ScanMonitorEnableFlag[0])
                    {
                        Monitor1ChanneltoolStripComboBox.SelectedIndex = 0;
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
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }
                    Global.ScanSlot4ChannelParameter[0, row].CH_On = val;
                    // After an enable change, this grid refreshes through
                    // ScanChannelEnableListString1, not through a parameter parser as in the
                    // slot-3 handlers.
                    this.Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString1), new object[] { true });
                    if (Global.DataLogViewDisplayFlag[0])
                    {
                        this.Invoke(new UpdateGroupBoxHandler(GraphViewToolClear1), new object[] { true });
                        this.Invoke(new UpdateGroupBoxHandler(GraphViewToolEnable1), new object[] { true });
                        this.Invoke(new UpdateGroupBoxHandler(HistogramViewToolClear1), new object[] { true });
                        this.Invoke(new UpdateGroupBoxHandler(HistogramViewToolEnable1), new object[] { true });
                        this.Invoke(new ClearGraphicDataHandler(ClearGraphicData1), new object[] { 0 });
                        this.Invoke(new ClearHistogramDataHandler(ClearHistogramData1), new object[] { 0 });
                    }
                }
                else if (col == 7)
                {
                    // Scale-enable handling matches the other grids: the pending checkbox state is
                    // stored in ScanSlot4ChannelParameter[0, row].ScaleEnable, and columns 8 to 10
                    // are unlocked or locked to match it.
                    DataGridViewCheckBoxCell chbcell = (DataGridViewCheckBoxCell)Slot4dataGridView1.Rows[row].Cells[7];
                    Boolean val = Convert.ToBoolean(chbcell.EditedFormattedValue);
                    if ((Global.ScanSlot4ChannelParameter[0, row].ScaleEnable != val) && Global.ScanMonitorEnableFlag[0])
                    {
                        Monitor1ChanneltoolStripComboBox.SelectedIndex = 0;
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
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }
                    Global.ScanSlot4ChannelParameter[0, row].ScaleEnable = val;
                    if (val == true)
                    {
                        this.Slot4dataGridView1.Rows[row].Cells[8].ReadOnly = false;
                        this.Slot4dataGridView1.Rows[row].Cells[9].ReadOnly = false;
                        this.Slot4dataGridView1.Rows[row].Cells[10].ReadOnly = false;
                    }
                    else
                    {
                        this.Slot4dataGridView1.Rows[row].Cells[8].ReadOnly = true;
                        this.Slot4dataGridView1.Rows[row].Cells[9].ReadOnly = true;
                        this.Slot4dataGridView1.Rows[row].Cells[10].ReadOnly = true;
                    }
                }
                else if (col == 6)
                {
                    DataGridViewButtonCell but = (DataGridViewButtonCell)Slot4dataGridView1.Rows[e.RowIndex].Cells[6];
                    // The slot number recorded for this grid is 4, at index 0 of the
                    // ScanMeasureMore arrays.
                    Global.ScanMeasureMoreSlotIndex[0] = 4;
                    Global.ScanMeasureMoreColIndex[0] = col;
                    Global.ScanMeasureMoreRowIndex[0] = row;
                    // The variable cell will hold the position of the column-3 text in
                    // ComputerFunctionString, and flag records whether any match was found.
                    int cell = 0;
                    bool flag = false;
                    // The ToString call on NullValue throws when NullValue is null, and the catch
                    // block reports that case. Unlike the slot-3 branch, the lookup table here is
                    // ComputerFunctionString, with no choice by language.
                    String temp = (String)Slot4dataGridView1.Rows[row].Cells[3].Style.NullValue.ToString();
                    // A linear search stops at the first case-insensitive match. For example, text
                    // that equals ComputerFunctionString[9] leaves cell at 9 and flag true.
                    for (int i = 0; i < ComputerFunctionString.Length; i++)
                    {
                        if(temp.Equals(ComputerFunctionString[i], StringComparison.CurrentCultureIgnoreCase))
                        {
                            cell = i;
                            flag = true;
                            break;
                        }
                    }
                    // When nothing matches, the handler returns early: the ScanMeasureMore indices
                    // above are already written, but Type is left as it was and no dialog opens.
                    if (flag == false)
                    {
                        return;
                    }
                    // A click that would change the stored computed-channel type, while monitoring
                    // is on for this grid, resets the monitor and warns, in the same way as the
                    // checkbox columns.
                    if (Global.ScanSlot4ChannelParameter[0, row].ComputerCHPara.Type != cell && Global.ScanMonitorEnableFlag[0])
                    {
                        Monitor1ChanneltoolStripComboBox.SelectedIndex = 0;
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
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }
                    // The matched position is stored as the channel's ComputerCHPara.Type before
                    // the dialog opens.
                    Global.ScanSlot4ChannelParameter[0, row].ComputerCHPara.Type = cell;
                    // The type picks the dialog: 0 to 6 open ComputerChannelSetect, 7 to 11 open
                    // ComputerChannelChoose, 12 opens Computer5THSelect and 13 opens
                    // ComputerRthChannelSetect. Any higher position stores the type but opens
                    // nothing. In the example above, cell 9 opens ComputerChannelChoose.
                    switch (cell)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                            ComputerChannelSetect ComputerChannelSetect = new ComputerChannelSetect();
                            ComputerChannelSetect.ShowDialog(this);
                            ComputerChannelSetect.Dispose();
                            break;
                        case 12:
                            Computer5THSelect Computer5THSelect = new Computer5THSelect();
                            Computer5THSelect.ShowDialog(this);
                            Computer5THSelect.Dispose();
                            break;
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                            ComputerChannelChoose ComputerChannelChoose = new ComputerChannelChoose();
                            ComputerChannelChoose.ShowDialog(this);
                            ComputerChannelChoose.Dispose();
                            break;
                        // Unlike the slot-3 grids, no parser or list refresh runs after a column-6
                        // dialog closes here.
                        case 13:
                            ComputerRthChannelSetect ComputerRthChannelSetect = new ComputerRthChannelSetect();
                            ComputerRthChannelSetect.ShowDialog(this);
                            ComputerRthChannelSetect.Dispose();
                            break;
                    }
                }
                else if (col == 15)
                {
                    DataGridViewButtonCell but = (DataGridViewButtonCell)Slot4dataGridView1.Rows[e.RowIndex].Cells[15];
                    // The alarm column records slot 4 at index 0, then follows the same ReadOnly
                    // check as the other grids.
                    Global.ScanMeasureMoreSlotIndex[0] = 4;
                    Global.ScanMeasureMoreColIndex[0] = col;
                    Global.ScanMeasureMoreRowIndex[0] = row;
                    if (Slot4dataGridView1.Rows[e.RowIndex].Cells[15].ReadOnly != true)
                    {
                        AlarmAdvanced AlarmAdvanced = new AlarmAdvanced();
                        AlarmAdvanced.ShowDialog(this);
                        AlarmAdvanced.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from any column branch, including the casts and the NullValue
                // conversion, arrive here and are shown with a title chosen by Global.Languare.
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
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
    }
}
