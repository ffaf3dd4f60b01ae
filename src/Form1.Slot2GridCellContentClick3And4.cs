/*
 * Handles content clicks in the two channel grids of slot 2: Slot2dataGridView3 works on row 2 of
 * the Global per-grid arrays, and Slot2dataGridView4 on row 3. Column 0 switches a channel on or
 * off, and column 7 switches scaling and unlocks or locks cells 8 to 10. Column 6 opens the
 * advanced dialog for the measuring function shown in column 3, and column 15 opens the alarm
 * dialog. A change made while monitoring is enabled for that grid resets the monitor selector and
 * warns the user. Afterwards the parser re-reads the grid into the channel parameters, and when
 * the log view is shown its graph and histogram tools and data are cleared.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using NationalInstruments.VisaNS;
using NationalInstruments.UI;
using Microsoft.Win32;
using System.Media;
using System.Net.Mail;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Grid 3 of slot 2: every Global array touched here is indexed with 2, and the row index
        /// selects the channel within that grid.
        /// </summary>
        private void Slot2dataGridView3_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            int ColIndex = e.ColumnIndex;
            int RowIndex = e.RowIndex;

            try
            {
                // Column 0 holds the channel-on checkbox.
                if (ColIndex == 0)
                {
                    // EditedFormattedValue gives the state the user just clicked to. During
                    // CellContentClick the change is not yet committed, so Value would still hold
                    // the previous state.
                    DataGridViewCheckBoxCell check = (DataGridViewCheckBoxCell)Slot2dataGridView3.Rows[RowIndex].Cells[0];
                    Boolean flag = Convert.ToBoolean(check.EditedFormattedValue);

                    // Warns only on a real change while this grid's monitor is enabled. Clicking a
                    // box back to the state already stored shows nothing.
                    if (Global.ScanSlot2ChannelParameter[2, RowIndex].CH_On != flag && Global.ScanMonitorEnableFlag[2] == true)
                    {
                        // Setting the channel selector to its first entry goes together with the
                        // warning below, which says the monitor is closed.
                        Monitor3ChanneltoolStripComboBox.SelectedIndex = 0;

                        // Languare 1 and 2 pick the two Chinese texts, and any other value falls
                        // back to English. The same three-way choice is repeated throughout the
                        // file.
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

                        // FormTopMost is called with true and then false right after the modal
                        // message box, so the form ends with the flag cleared.
                        this.Invoke(new FormTopMostHandler(FormTopMost), true);
                        this.Invoke(new FormTopMostHandler(FormTopMost), false);
                    }

                    // The stored flag is written before the parser runs, so the parser sees the
                    // new state. It is written even when no warning was shown.
                    Global.ScanSlot2ChannelParameter[2, RowIndex].CH_On = flag;
                    // Invoke from the UI thread runs the delegate synchronously, so the parameters
                    // are re-parsed before the view is cleared below.
                    this.Invoke(new ScanSlot2ChannelParameterPaserHandler(ScanSlot2ChannelParameterPaser3), true);
                    // The graph and histogram are reset only while the data-log view for this grid
                    // is displayed. A changed channel set would otherwise leave curves from
                    // channels that are no longer on.
                    if (Global.DataLogViewDisplayFlag[2] == true)
                    {
                        this.Invoke(new UpdateGroupBoxHandler(GraphViewToolClear3), true);
                        this.Invoke(new UpdateGroupBoxHandler(GraphViewToolEnable3), true);
                        this.Invoke(new UpdateGroupBoxHandler(HistogramViewToolClear3), true);
                        this.Invoke(new UpdateGroupBoxHandler(HistogramViewToolEnable3), true);
                        // The argument 0 is passed to both clear routines.
                        this.Invoke(new ClearGraphicDataHandler(ClearGraphicData3), 0);
                        this.Invoke(new ClearHistogramDataHandler(ClearHistogramData3), 0);
                    }
                }
                else if (ColIndex == 7)
                {
                    // Column 7 holds the scale-enable checkbox, read the same way as column 0
                    // through its pending edited value.
                    DataGridViewCheckBoxCell check = (DataGridViewCheckBoxCell)Slot2dataGridView3.Rows[RowIndex].Cells[7];
                    Boolean flag = Convert.ToBoolean(check.EditedFormattedValue);

                    // Same warning rule as column 0, but it compares against ScaleEnable.
                    if (Global.ScanSlot2ChannelParameter[2, RowIndex].ScaleEnable != flag && Global.ScanMonitorEnableFlag[2] == true)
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

                    // The ReadOnly state of cells 8 to 10 follows ScaleEnable directly. Checking
                    // the box makes them editable, and unchecking locks them without clearing
                    // their contents. No parser call follows in this branch.
                    Global.ScanSlot2ChannelParameter[2, RowIndex].ScaleEnable = flag;
                    if (flag == true)
                    {
                        Slot2dataGridView3.Rows[RowIndex].Cells[8].ReadOnly = false;
                        Slot2dataGridView3.Rows[RowIndex].Cells[9].ReadOnly = false;
                        Slot2dataGridView3.Rows[RowIndex].Cells[10].ReadOnly = false;
                    }
                    else
                    {
                        Slot2dataGridView3.Rows[RowIndex].Cells[8].ReadOnly = true;
                        Slot2dataGridView3.Rows[RowIndex].Cells[9].ReadOnly = true;
                        Slot2dataGridView3.Rows[RowIndex].Cells[10].ReadOnly = true;
                    }
                }
                else if (ColIndex == 6)
                {
                    // Column 6 is the advanced-settings button. The cast also fails with an
                    // exception, caught below, if the cell is not a button cell.
                    DataGridViewButtonCell buttonCell = (DataGridViewButtonCell)Slot2dataGridView3.Rows[e.RowIndex].Cells[6];
                    // The slot number 2, the column and the row are stored per grid before any
                    // dialog opens. The dialogs are built with no arguments, so these globals are
                    // the only thing this handler passes to them.
                    Global.ScanMeasureMoreSlotIndex[2] = 2;
                    Global.ScanMeasureMoreColIndex[2] = ColIndex;
                    Global.ScanMeasureMoreRowIndex[2] = RowIndex;

                    string[] FunctionMode = null;
                    string FM = null;
                    // The function list is chosen in the current UI language because column 3
                    // displays its text in that language.
                    switch (Global.Languare)
                    {
                        case 1:
                            FunctionMode = FunctionCHTString;
                            break;
                        case 2:
                            FunctionMode = FunctionCHSString;
                            break;
                        default:
                            FunctionMode = FunctionString;
                            break;
                    }

                    // The function name is read from the style's NullValue of cell 3, not from the
                    // cell's Value.
                    FM = (string)Slot2dataGridView3.Rows[RowIndex].Cells[3].Style.NullValue;

                    // Matching ignores case and follows the first branch that fits. Indices used:
                    // 1 DCV, 2 ACV, 3 DCI, 4 ACI, 5 or 6 OHM, 7 or 8 FREQ, 9 DIODE, 10 TEMP and 12
                    // STRAIN. A text that matches none of them opens no dialog, but the parser
                    // below still runs.
                    if (FM.Equals(FunctionMode[1], StringComparison.CurrentCultureIgnoreCase))
                    {
                        DCVAdvanced FormDCVAdv = new DCVAdvanced();
                        // ShowDialog blocks until the dialog closes, and the form is disposed
                        // explicitly because a form shown modally is only hidden, not disposed,
                        // when it closes.
                        FormDCVAdv.ShowDialog(this);
                        FormDCVAdv.Dispose();
                    }
                    else if (FM.Equals(FunctionMode[2], StringComparison.CurrentCultureIgnoreCase))
                    {
                        ACVAdvanced FormACVAdv = new ACVAdvanced();
                        FormACVAdv.ShowDialog(this);
                        FormACVAdv.Dispose();
                    }
                    else if (FM.Equals(FunctionMode[5], StringComparison.CurrentCultureIgnoreCase) || FM.Equals(FunctionMode[6], StringComparison.CurrentCultureIgnoreCase))
                    {
                        OHMAdvanced FormOHMAdv = new OHMAdvanced();
                        FormOHMAdv.ShowDialog(this);
                        FormOHMAdv.Dispose();
                    }
                    else if (FM.Equals(FunctionMode[7], StringComparison.CurrentCultureIgnoreCase) || FM.Equals(FunctionMode[8], StringComparison.CurrentCultureIgnoreCase))
                    {
                        FREQAdvanced FormFREQAdv = new FREQAdvanced();
                        FormFREQAdv.ShowDialog(this);
                        FormFREQAdv.Dispose();
                    }
                    else if (FM.Equals(FunctionMode[10], StringComparison.CurrentCultureIgnoreCase))
                    {
                        TEMPAdvanced FormTEMPAdv = new TEMPAdvanced();
                        FormTEMPAdv.ShowDialog(this);
                        FormTEMPAdv.Dispose();
                    }
                    else if (FM.Equals(FunctionMode[9], StringComparison.CurrentCultureIgnoreCase))
                    {
                        DIODEAdvanced FormDIODEAdv = new DIODEAdvanced();
                        FormDIODEAdv.ShowDialog(this);
                        FormDIODEAdv.Dispose();
                    }
                    else if (FM.Equals(FunctionMode[12], StringComparison.CurrentCultureIgnoreCase))
                    {
                        STRAINAdvanced FormSTRAINAdv = new STRAINAdvanced();
                        FormSTRAINAdv.ShowDialog(this);
                        FormSTRAINAdv.Dispose();

                        // The strain dialog can raise this per-grid flag. It is cleared before the
                        // update, so the range and speed update runs once for each time the flag
                        // is raised. Without the reset, every later strain click would repeat it.
                        if (Global.Slot3StrainRangeSpeedUpdateFlag[2] == true)
                        {
                            Global.Slot3StrainRangeSpeedUpdateFlag[2] = false;
                            // RowIndex tells the update routine which channel row of grid 3 to
                            // refresh.
                            this.Invoke(new ScanSlot3UpdateRangeSpeedHandler(ScanSlot3UpdateRangeSpeed3), RowIndex);
                        }
                    }
                    else if (FM.Equals(FunctionMode[3], StringComparison.CurrentCultureIgnoreCase))
                    {
                        DCIAdvanced FormDCIAdv = new DCIAdvanced();
                        FormDCIAdv.ShowDialog(this);
                        FormDCIAdv.Dispose();
                    }
                    else if (FM.Equals(FunctionMode[4], StringComparison.CurrentCultureIgnoreCase))
                    {
                        ACIAdvanced FormACIAdv = new ACIAdvanced();
                        FormACIAdv.ShowDialog(this);
                        FormACIAdv.Dispose();
                    }

                    // Runs after any dialog, or after none, so that settings changed in the dialog
                    // reach the channel parameters.
                    this.Invoke(new ScanSlot2ChannelParameterPaserHandler(ScanSlot2ChannelParameterPaser3), true);
                }
                else if (ColIndex == 15)
                {
                    // Column 15 is the alarm button. The slot, column and row are recorded even
                    // when the dialog is not opened.
                    DataGridViewButtonCell buttonCell = (DataGridViewButtonCell)Slot2dataGridView3.Rows[e.RowIndex].Cells[15];
                    Global.ScanMeasureMoreSlotIndex[2] = 2;
                    Global.ScanMeasureMoreColIndex[2] = ColIndex;
                    Global.ScanMeasureMoreRowIndex[2] = RowIndex;
                    // A read-only alarm cell blocks the dialog. The click is otherwise ignored.
                    if (Slot2dataGridView3.Rows[e.RowIndex].Cells[15].ReadOnly != true)
                    {
                        AlarmAdvanced FormAlarmAdv = new AlarmAdvanced();
                        FormAlarmAdv.ShowDialog(this);
                        FormAlarmAdv.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception thrown by the branches above, such as a failed cast or a missing
                // function text, ends up here. It is only shown, and any global values written
                // before the throw stay written.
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

                // The form gets the same top-most on and off pair as after the warnings.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
        /// <summary>
        /// Grid 4 of slot 2 follows the same column rules as grid 3, but uses index 3 in every
        /// Global array, Monitor4ChanneltoolStripComboBox, and the routines ending in 4.
        /// </summary>
        private void Slot2dataGridView4_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            int ColIndex = e.ColumnIndex;
            int RowIndex = e.RowIndex;

            try
            {
                if (ColIndex == 0)
                {
                    // The pending checkbox state is read through EditedFormattedValue, because the
                    // click has not been committed yet.
                    DataGridViewCheckBoxCell check = (DataGridViewCheckBoxCell)Slot2dataGridView4.Rows[RowIndex].Cells[0];
                    Boolean flag = Convert.ToBoolean(check.EditedFormattedValue);

                    // Warns only when the new state differs from the stored CH_On and this grid's
                    // monitor is enabled.
                    if (Global.ScanSlot2ChannelParameter[3, RowIndex].CH_On != flag && Global.ScanMonitorEnableFlag[3] == true)
                    {
                        // Resets grid 4's monitor channel selector to its first entry.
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

                    // The stored state is updated before ParameterPaser4 re-reads the grid.
                    Global.ScanSlot2ChannelParameter[3, RowIndex].CH_On = flag;
                    this.Invoke(new ScanSlot2ChannelParameterPaserHandler(ScanSlot2ChannelParameterPaser4), true);
                    // The graph and histogram tools and data for grid 4 are reset only while its
                    // log view is displayed.
                    if (Global.DataLogViewDisplayFlag[3] == true)
                    {
                        this.Invoke(new UpdateGroupBoxHandler(GraphViewToolClear4), true);
                        this.Invoke(new UpdateGroupBoxHandler(GraphViewToolEnable4), true);
                        this.Invoke(new UpdateGroupBoxHandler(HistogramViewToolClear4), true);
                        this.Invoke(new UpdateGroupBoxHandler(HistogramViewToolEnable4), true);
                        this.Invoke(new ClearGraphicDataHandler(ClearGraphicData4), 0);
                        this.Invoke(new ClearHistogramDataHandler(ClearHistogramData4), 0);
                    }
                }
                else if (ColIndex == 7)
                {
                    // Column 7 is scale enable for grid 4.
                    DataGridViewCheckBoxCell check = (DataGridViewCheckBoxCell)Slot2dataGridView4.Rows[RowIndex].Cells[7];
                    Boolean flag = Convert.ToBoolean(check.EditedFormattedValue);

                    // Same warning rule applied to ScaleEnable.
                    if (Global.ScanSlot2ChannelParameter[3, RowIndex].ScaleEnable != flag && Global.ScanMonitorEnableFlag[3] == true)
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

                    // Cells 8 to 10 become editable when scaling is on and read-only when it is
                    // off. Their values are left as they are.
                    Global.ScanSlot2ChannelParameter[3, RowIndex].ScaleEnable = flag;
                    if (flag == true)
                    {
                        Slot2dataGridView4.Rows[RowIndex].Cells[8].ReadOnly = false;
                        Slot2dataGridView4.Rows[RowIndex].Cells[9].ReadOnly = false;
                        Slot2dataGridView4.Rows[RowIndex].Cells[10].ReadOnly = false;
                    }
                    else
                    {
                        Slot2dataGridView4.Rows[RowIndex].Cells[8].ReadOnly = true;
                        Slot2dataGridView4.Rows[RowIndex].Cells[9].ReadOnly = true;
                        Slot2dataGridView4.Rows[RowIndex].Cells[10].ReadOnly = true;
                    }
                }
                else if (ColIndex == 6)
                {
                    // Column 6 is grid 4's advanced-settings button.
                    DataGridViewButtonCell buttonCell = (DataGridViewButtonCell)Slot2dataGridView4.Rows[e.RowIndex].Cells[6];
                    // The slot number stays 2 here, while the array position 3 marks grid 4.
                    Global.ScanMeasureMoreSlotIndex[3] = 2;
                    Global.ScanMeasureMoreColIndex[3] = ColIndex;
                    Global.ScanMeasureMoreRowIndex[3] = RowIndex;

                    string[] FunctionMode = null;
                    string FM = null;
                    switch (Global.Languare)
                    {
                        case 1:
                            FunctionMode = FunctionCHTString;
                            break;
                        case 2:
                            FunctionMode = FunctionCHSString;
                            break;
                        default:
                            FunctionMode = FunctionString;
                            break;
                    }

                    // The function text again comes from the NullValue of cell 3's style, and is
                    // compared against the list in the current language.
                    FM = (string)Slot2dataGridView4.Rows[RowIndex].Cells[3].Style.NullValue;

                    // Same first-match chain over function indices 1 to 10 and 12 as grid 3. Text
                    // that matches no branch opens no dialog.
                    if (FM.Equals(FunctionMode[1], StringComparison.CurrentCultureIgnoreCase))
                    {
                        DCVAdvanced FormDCVAdv = new DCVAdvanced();
                        FormDCVAdv.ShowDialog(this);
                        FormDCVAdv.Dispose();
                    }
                    else if (FM.Equals(FunctionMode[2], StringComparison.CurrentCultureIgnoreCase))
                    {
                        ACVAdvanced FormACVAdv = new ACVAdvanced();
                        FormACVAdv.ShowDialog(this);
                        FormACVAdv.Dispose();
                    }
                    else if (FM.Equals(FunctionMode[5], StringComparison.CurrentCultureIgnoreCase) || FM.Equals(FunctionMode[6], StringComparison.CurrentCultureIgnoreCase))
                    {
                        OHMAdvanced FormOHMAdv = new OHMAdvanced();
                        FormOHMAdv.ShowDialog(this);
                        FormOHMAdv.Dispose();
                    }
                    else if (FM.Equals(FunctionMode[7], StringComparison.CurrentCultureIgnoreCase) || FM.Equals(FunctionMode[8], StringComparison.CurrentCultureIgnoreCase))
                    {
                        FREQAdvanced FormFREQAdv = new FREQAdvanced();
                        FormFREQAdv.ShowDialog(this);
                        FormFREQAdv.Dispose();
                    }
                    else if (FM.Equals(FunctionMode[10], StringComparison.CurrentCultureIgnoreCase))
                    {
                        TEMPAdvanced FormTEMPAdv = new TEMPAdvanced();
                        FormTEMPAdv.ShowDialog(this);
                        FormTEMPAdv.Dispose();
                    }
                    else if (FM.Equals(FunctionMode[9], StringComparison.CurrentCultureIgnoreCase))
                    {
                        DIODEAdvanced FormDIODEAdv = new DIODEAdvanced();
                        FormDIODEAdv.ShowDialog(this);
                        FormDIODEAdv.Dispose();
                    }
                    else if (FM.Equals(FunctionMode[12], StringComparison.CurrentCultureIgnoreCase))
                    {
                        // Only the strain branch has a follow-up step after its dialog closes.
                        STRAINAdvanced FormSTRAINAdv = new STRAINAdvanced();
                        FormSTRAINAdv.ShowDialog(this);
                        FormSTRAINAdv.Dispose();

                        // The grid 4 flag is cleared before the update, so it fires once for each
                        // time it is raised.
                        if (Global.Slot3StrainRangeSpeedUpdateFlag[3] == true)
                        {
                            Global.Slot3StrainRangeSpeedUpdateFlag[3] = false;
                            // ScanSlot3UpdateRangeSpeed4 receives the row of the channel whose
                            // strain settings were edited.
                            this.Invoke(new ScanSlot3UpdateRangeSpeedHandler(ScanSlot3UpdateRangeSpeed4), RowIndex);
                        }
                    }
                    else if (FM.Equals(FunctionMode[3], StringComparison.CurrentCultureIgnoreCase))
                    {
                        DCIAdvanced FormDCIAdv = new DCIAdvanced();
                        FormDCIAdv.ShowDialog(this);
                        FormDCIAdv.Dispose();
                    }
                    else if (FM.Equals(FunctionMode[4], StringComparison.CurrentCultureIgnoreCase))
                    {
                        ACIAdvanced FormACIAdv = new ACIAdvanced();
                        FormACIAdv.ShowDialog(this);
                        FormACIAdv.Dispose();
                    }
                    // Re-parses grid 4 after the dialog so that edits reach the stored parameters.
                    this.Invoke(new ScanSlot2ChannelParameterPaserHandler(ScanSlot2ChannelParameterPaser4), true);
                }
                else if (ColIndex == 15)
                {
                    // Column 15 is grid 4's alarm button. The indices are recorded before the
                    // ReadOnly check.
                    DataGridViewButtonCell buttonCell = (DataGridViewButtonCell)Slot2dataGridView4.Rows[e.RowIndex].Cells[15];
                    Global.ScanMeasureMoreSlotIndex[3] = 2;
                    Global.ScanMeasureMoreColIndex[3] = ColIndex;
                    Global.ScanMeasureMoreRowIndex[3] = RowIndex;
                    // The alarm dialog opens only when the cell is not read-only.
                    if (Slot2dataGridView4.Rows[e.RowIndex].Cells[15].ReadOnly != true)
                    {
                        AlarmAdvanced FormAlarmAdv = new AlarmAdvanced();
                        FormAlarmAdv.ShowDialog(this);
                        FormAlarmAdv.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from grid 4's branches are reported in the current language, with no
                // rollback of values already written.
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

                // The form gets the same top-most on and off pair after the error box.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
    }
}
