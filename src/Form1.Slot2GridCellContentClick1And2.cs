/*
 * Handles clicks in the two channel grids of slot 2. Grid 1 uses index 0 and grid 2 uses index 1,
 * both in the first dimension of Global.ScanSlot2ChannelParameter and in every per-grid Global
 * flag array. The checkboxes in columns 0 and 7 copy their pending state into CH_On and
 * ScaleEnable. If monitoring is on for that grid and the value really changes, the grid's monitor
 * combo is reset and a warning is shown before the value is stored. Column 6 opens an
 * advanced-settings dialog chosen by the function name shown in column 3, and column 15 opens the
 * alarm dialog. Any exception is shown in a message box in the current language instead of
 * propagating.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Threading;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs on the UI thread when cell content in the first slot 2 grid is clicked. Each branch
        /// keys on the column index alone, so a click in any column other than 0, 6, 7 or 15 does
        /// nothing.
        /// </summary>
        private void Slot2dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            int ColIndex = e.ColumnIndex;
            int RowIndex = e.RowIndex;

            // Cell casts, row lookups and Global array indexing below can all throw, for example
            // when a cell is not of the expected type or RowIndex lies outside the parameter
            // array. Every such exception ends in the catch block, so the grid event never fails
            // out of the handler.
            try
            {
                if (ColIndex == 0)
                {
                    DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)Slot2dataGridView1.Rows[RowIndex].Cells[0];
                    // EditedFormattedValue is read instead of Value because a checkbox's new state
                    // is not yet committed to Value during CellContentClick. This gives the state
                    // the user just clicked to, so chk is the intended new CH_On.
                    bool chk = Convert.ToBoolean(cell.EditedFormattedValue);               

                    // The warning needs two conditions: the clicked state must differ from the
                    // stored CH_On, and grid 1 monitoring must be enabled. Clicking with
                    // monitoring off updates silently.
                    if ((Global.ScanSlot2ChannelParameter[0, RowIndex].CH_On != chk) && (Global.ScanMonitorEnableFlag[0] == true))
                    {
                        // Setting SelectedIndex raises the combo's SelectedIndexChanged handler
                        // synchronously when the index actually changes, so that work is done
                        // before the message box opens. If the combo already shows index 0, no
                        // event is raised.
                        Monitor1ChanneltoolStripComboBox.SelectedIndex = 0; //Must at first, FormTopMost
                        // Global.TAIWAN and Global.CHINA pick the two Chinese texts.
                        // Global.ENGLISH and any other value of Global.Languare fall to the
                        // English warning.
                        switch (Global.Languare)
                        {
                            case Global.TAIWAN:
                                MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;

                            case Global.CHINA:
                                MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;

                            case Global.ENGLISH:
                            default:
                                MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                        }

                        // Called from the form's own thread, Control.Invoke runs FormTopMost
                        // synchronously. Passing true and then false raises the form above other
                        // windows once the message box has closed, and leaves it not top-most
                        // afterwards.
                        this.Invoke(new FormTopMostHandler(FormTopMost), true);
                        this.Invoke(new FormTopMostHandler(FormTopMost), false);
                    }

                    // The new state is stored whether or not the warning was shown, so the grid
                    // and Global.ScanSlot2ChannelParameter stay in step.
                    Global.ScanSlot2ChannelParameter[0, RowIndex].CH_On = chk;
                    // This call comes after the store, so ScanSlot2ChannelParameterPaser1 sees the
                    // new CH_On value of this row.
                    this.Invoke(new ScanSlot2ChannelParameterPaserHandler(ScanSlot2ChannelParameterPaser1), true);

                    // Only while the grid 1 data log view is displayed does a channel toggle reset
                    // its graph and histogram tools and data. Otherwise they are left as they are.
                    if (Global.DataLogViewDisplayFlag[0] == true)
                    {
                        #region Graph
                        // Each tool is cleared first and then enabled, both with the argument
                        // true.
                        this.Invoke(new UpdateGroupBoxHandler(GraphViewToolClear1), true);
                        this.Invoke(new UpdateGroupBoxHandler(GraphViewToolEnable1), true);
                        #endregion

                        #region Histogram
                        this.Invoke(new UpdateGroupBoxHandler(HistogramViewToolClear1), true);
                        this.Invoke(new UpdateGroupBoxHandler(HistogramViewToolEnable1), true);
                        #endregion

                        #region Data Log View

                        // Both the graphic data and the histogram data of grid 1 are cleared with
                        // the argument 0.
                        this.Invoke(new ClearGraphicDataHandler(ClearGraphicData1), 0);
                        this.Invoke(new ClearHistogramDataHandler(ClearHistogramData1), 0);

                        #endregion

                    }
                }
                else if (ColIndex == 7)  //(Scale_Enable)
                {
                    DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)Slot2dataGridView1.Rows[RowIndex].Cells[7];
                    // This is the same pending-state read as for column 0, here for the scale
                    // checkbox.
                    bool chk = Convert.ToBoolean(cell.EditedFormattedValue);

                    // The same monitor check as column 0 applies, now comparing against
                    // ScaleEnable, so a scale change while grid 1 monitoring runs also resets the
                    // monitor combo and warns.
                    if ((Global.ScanSlot2ChannelParameter[0, RowIndex].ScaleEnable != chk) && (Global.ScanMonitorEnableFlag[0] == true))
                    {
                        Monitor1ChanneltoolStripComboBox.SelectedIndex = 0; //Must at first, FormTopMost
                        switch (Global.Languare)
                        {
                            case Global.TAIWAN:
                                MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;

                            case Global.CHINA:
                                MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;

                            case Global.ENGLISH:
                            default:
                                MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                        }

                        this.Invoke(new FormTopMostHandler(FormTopMost), true);
                        this.Invoke(new FormTopMostHandler(FormTopMost), false);
                    }

                    // ScaleEnable is stored unconditionally, like CH_On above, but no parser call
                    // or graph reset follows for this column.
                    Global.ScanSlot2ChannelParameter[0, RowIndex].ScaleEnable = chk;

                    // Cells 8, 9 and 10 are editable only while scaling is on. For example,
                    // unchecking row 3 sets all three cells of row 3 to read-only, and checking it
                    // again unlocks them. Their stored values are not touched here.
                    if (chk == true)
                    {
                        Slot2dataGridView1.Rows[RowIndex].Cells[8].ReadOnly = false;
                        Slot2dataGridView1.Rows[RowIndex].Cells[9].ReadOnly = false;
                        Slot2dataGridView1.Rows[RowIndex].Cells[10].ReadOnly = false;
                    }
                    else
                    {
                        Slot2dataGridView1.Rows[RowIndex].Cells[8].ReadOnly = true;
                        Slot2dataGridView1.Rows[RowIndex].Cells[9].ReadOnly = true;
                        Slot2dataGridView1.Rows[RowIndex].Cells[10].ReadOnly = true;
                    }

                }
                else if (ColIndex == 6)
                {
                    DataGridViewButtonCell cell = (DataGridViewButtonCell)Slot2dataGridView1.Rows[e.RowIndex].Cells[6];

                    // The shared ScanMeasureMore arrays at index 0 are written before any dialog
                    // opens. While the dialog is shown they hold slot 2, column 6 and the clicked
                    // row, whatever function is chosen below.
                    Global.ScanMeasureMoreSlotIndex[0] = 2;
                    Global.ScanMeasureMoreColIndex[0] = ColIndex;
                    Global.ScanMeasureMoreRowIndex[0] = RowIndex;

                    string[] FunctionStringTemp = null;
                    string value = null;

                    // The table of function names must be in the same language as the grid text,
                    // because column 3 is compared against it entry by entry.
                    switch (Global.Languare)
                    {
                        case Global.TAIWAN:
                            FunctionStringTemp = FunctionCHTString;
                            break;

                        case Global.CHINA:
                            FunctionStringTemp = FunctionCHSString;
                            break;

                        case Global.ENGLISH:
                        default:
                            FunctionStringTemp = FunctionString;
                            break;
                    }

                    // The function name comes from the NullValue of column 3's style, not from the
                    // cell's Value. If that NullValue is null, value.Equals throws and the catch
                    // block reports it.
                    value = (string)Slot2dataGridView1.Rows[RowIndex].Cells[3].Style.NullValue;

                    // Each comparison ignores case under the current culture, and the chain stops
                    // at the first match, so at most one dialog opens. If the name matches none of
                    // the entries, no dialog opens, but the parser call at the end still runs.
                    if (value.Equals(FunctionStringTemp[(int)Global.FUNCTION_INDEX.DCVOLTAGE], StringComparison.CurrentCultureIgnoreCase))  //DCV
                    {
                        DCVAdvanced DCVAdvancedSubForm = new DCVAdvanced();
                        // ShowDialog blocks until the dialog closes. A form shown modally is not
                        // disposed on close, so it is disposed explicitly once it returns.
                        DCVAdvancedSubForm.ShowDialog(this);                      
                        DCVAdvancedSubForm.Dispose();
                    }
                    else if (value.Equals(FunctionStringTemp[(int)Global.FUNCTION_INDEX.ACVOLTAGE], StringComparison.CurrentCultureIgnoreCase))  //ACV
                    {
                        ACVAdvanced ACVAdvancedSubForm = new ACVAdvanced();
                        ACVAdvancedSubForm.ShowDialog(this);
                        ACVAdvancedSubForm.Dispose();
                    }
                    else if ((value.Equals(FunctionStringTemp[(int)Global.FUNCTION_INDEX.TWOWIRERES], StringComparison.CurrentCultureIgnoreCase) ||
                         value.Equals(FunctionStringTemp[(int)Global.FUNCTION_INDEX.FOURWIRERES], StringComparison.CurrentCultureIgnoreCase)))
                    {
                        OHMAdvanced OHMAdvancedSubForm = new OHMAdvanced();
                        OHMAdvancedSubForm.ShowDialog(this);
                        OHMAdvancedSubForm.Dispose();
                    }

                    else if ((value.Equals(FunctionStringTemp[(int)Global.FUNCTION_INDEX.FREQ], StringComparison.CurrentCultureIgnoreCase) ||
                              value.Equals(FunctionStringTemp[(int)Global.FUNCTION_INDEX.PERIOD], StringComparison.CurrentCultureIgnoreCase)))
                    {
                        FREQAdvanced FREQAdvancedSubForm = new FREQAdvanced();
                        FREQAdvancedSubForm.ShowDialog(this);
                        FREQAdvancedSubForm.Dispose();
                    }
                    else if (value.Equals(FunctionStringTemp[(int)Global.FUNCTION_INDEX.TEMPERATURE], StringComparison.CurrentCultureIgnoreCase))  //TEMPERATURE
                    {
                        TEMPAdvanced TEMPAdvancedSubForm = new TEMPAdvanced();
                        TEMPAdvancedSubForm.ShowDialog(this);
                        TEMPAdvancedSubForm.Dispose();
                    }
                    else if (value.Equals(FunctionStringTemp[(int)Global.FUNCTION_INDEX.DIODE], StringComparison.CurrentCultureIgnoreCase))  //DIODE
                    {
                        DIODEAdvanced DIODEAdvancedSubForm = new DIODEAdvanced();
                        DIODEAdvancedSubForm.ShowDialog(this);
                        DIODEAdvancedSubForm.Dispose();
                    }
                    else if (value.Equals(FunctionStringTemp[(int)Global.FUNCTION_INDEX.STRAIN], StringComparison.CurrentCultureIgnoreCase))  //STRAIN
                    {
                        STRAINAdvanced STRAINAdvancedSubForm = new STRAINAdvanced();
                        STRAINAdvancedSubForm.ShowDialog(this);
                        STRAINAdvancedSubForm.Dispose();

                        // After the strain dialog closes, the flag at index 0 decides whether the
                        // range and speed update runs for the clicked row. The flag is cleared
                        // before the call, so a single set of the flag causes a single update.
                        if (Global.Slot3StrainRangeSpeedUpdateFlag[0] == true)
                        {
                            Global.Slot3StrainRangeSpeedUpdateFlag[0] = false;
                            this.Invoke(new ScanSlot3UpdateRangeSpeedHandler(ScanSlot3UpdateRangeSpeed1), RowIndex);
                        }
                    }
                    else if (value.Equals(FunctionStringTemp[(int)Global.FUNCTION_INDEX.DCCURRENT], StringComparison.CurrentCultureIgnoreCase))  //DCI
                    {
                        DCIAdvanced DCIAdvancedSubForm = new DCIAdvanced();
                        DCIAdvancedSubForm.ShowDialog(this);
                        DCIAdvancedSubForm.Dispose();
                    }
                    else if (value.Equals(FunctionStringTemp[(int)Global.FUNCTION_INDEX.ACCURRENT], StringComparison.CurrentCultureIgnoreCase))  //ACI
                    {
                        ACIAdvanced ACIAdvancedSubForm = new ACIAdvanced();
                        ACIAdvancedSubForm.ShowDialog(this);
                        ACIAdvancedSubForm.Dispose();
                    }
                    // This runs after every column 6 click, whether a dialog was shown or not, so
                    // the parser sees any values the dialog left in place.
                    this.Invoke(new ScanSlot2ChannelParameterPaserHandler(ScanSlot2ChannelParameterPaser1), true);
                }
                else if (ColIndex == 15)
                {
                    DataGridViewButtonCell cell = (DataGridViewButtonCell)Slot2dataGridView1.Rows[e.RowIndex].Cells[15];

                    // The same slot, column and row record is made as for column 6, here with
                    // column 15. It is written even when the alarm cell is read-only and no dialog
                    // follows.
                    Global.ScanMeasureMoreSlotIndex[0] = 2;
                    Global.ScanMeasureMoreColIndex[0] = ColIndex;
                    Global.ScanMeasureMoreRowIndex[0] = RowIndex;

                    // The alarm dialog opens only while cell 15 of the row is editable. Otherwise
                    // the click only leaves the recorded indices behind.
                    if (Slot2dataGridView1.Rows[e.RowIndex].Cells[15].ReadOnly == false)
                    {
                        AlarmAdvanced AlramAdvancedSubForm = new AlarmAdvanced();
                        AlramAdvancedSubForm.ShowDialog(this);
                        AlramAdvancedSubForm.Dispose();
                    }
                }
               
            }
            catch (Exception ex)
            {
                // The exception message is shown with a title in the current language.
                // Global.ENGLISH and any unlisted language use the English title.
                switch (Global.Languare)
                {
                    case Global.TAIWAN:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case Global.CHINA:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case Global.ENGLISH:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }

                // The same top-most toggle as after the warnings brings the form back to the front
                // after the error box closes.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }

        /// <summary>
        /// Mirrors the grid 1 handler for Slot2dataGridView2. It uses index 1 in every Global
        /// array, Monitor2ChanneltoolStripComboBox, and the helpers whose names end in 2. A change
        /// to one handler usually needs the same change in the other to keep both grids consistent.
        /// </summary>
        private void Slot2dataGridView2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            int ColIndex = e.ColumnIndex;
            int RowIndex = e.RowIndex;

            // As in the grid 1 handler, any failing cast, row lookup or Global index ends in the
            // catch block below.
            try
            {
                if (ColIndex == 0)
                {
                    DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)Slot2dataGridView2.Rows[RowIndex].Cells[0];
                    // EditedFormattedValue gives the checkbox state the user just clicked to,
                    // which Value does not yet hold at this point of the click.
                    bool chk = Convert.ToBoolean(cell.EditedFormattedValue);
                    
                    // This compares against row RowIndex of the second parameter set, so a change
                    // in grid 2 only warns while grid 2's own monitor flag is set.
                    if ((Global.ScanSlot2ChannelParameter[1, RowIndex].CH_On != chk) && (Global.ScanMonitorEnableFlag[1] == true))
                    {
                        // Only grid 2's monitor combo is reset here. Grid 1 monitoring is
                        // unaffected by a click in this grid.
                        Monitor2ChanneltoolStripComboBox.SelectedIndex = 0; //Must at first, FormTopMost
                        switch (Global.Languare)
                        {
                            case Global.TAIWAN:
                                MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;

                            case Global.CHINA:
                                MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;

                            case Global.ENGLISH:
                            default:
                                MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                        }

                        // Invoke runs synchronously on the UI thread. The true/false pair raises
                        // the form after the warning and leaves it not top-most.
                        this.Invoke(new FormTopMostHandler(FormTopMost), true);
                        this.Invoke(new FormTopMostHandler(FormTopMost), false);
                    }

                    // The new CH_On is stored before ScanSlot2ChannelParameterPaser2 runs, so the
                    // parser reads the updated row.
                    Global.ScanSlot2ChannelParameter[1, RowIndex].CH_On = chk;
                    this.Invoke(new ScanSlot2ChannelParameterPaserHandler(ScanSlot2ChannelParameterPaser2), true);

                    // The grid 2 graph and histogram tools and data are reset only while the grid
                    // 2 data log view is displayed.
                    if (Global.DataLogViewDisplayFlag[1] == true)
                    {
                        #region Graph
                        this.Invoke(new UpdateGroupBoxHandler(GraphViewToolClear2), true);
                        this.Invoke(new UpdateGroupBoxHandler(GraphViewToolEnable2), true);
                        #endregion

                        #region Histogram
                        this.Invoke(new UpdateGroupBoxHandler(HistogramViewToolClear2), true);
                        this.Invoke(new UpdateGroupBoxHandler(HistogramViewToolEnable2), true);
                        #endregion

                        #region Data Log View

                        // Both data clears for grid 2 receive the argument 0, as for grid 1.
                        this.Invoke(new ClearGraphicDataHandler(ClearGraphicData2), 0);
                        this.Invoke(new ClearHistogramDataHandler(ClearHistogramData2), 0);

                        #endregion 
                    }
                }
                else if (ColIndex == 7)  //(Scale_Enable)
                {
                    DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)Slot2dataGridView2.Rows[RowIndex].Cells[7];
                    bool chk = Convert.ToBoolean(cell.EditedFormattedValue);

                    // A scale change in grid 2 triggers the same combo reset and warning, but only
                    // when it differs from the stored ScaleEnable and grid 2 monitoring is on.
                    if ((Global.ScanSlot2ChannelParameter[1, RowIndex].ScaleEnable != chk) && (Global.ScanMonitorEnableFlag[1] == true))
                    {
                        Monitor2ChanneltoolStripComboBox.SelectedIndex = 0; //Must at first, FormTopMost
                        switch (Global.Languare)
                        {
                            case Global.TAIWAN:
                                MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;

                            case Global.CHINA:
                                MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;

                            case Global.ENGLISH:
                            default:
                                MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                        }

                        this.Invoke(new FormTopMostHandler(FormTopMost), true);
                        this.Invoke(new FormTopMostHandler(FormTopMost), false);
                    }

                    Global.ScanSlot2ChannelParameter[1, RowIndex].ScaleEnable = chk;

                    // The read-only state of cells 8 to 10 follows the checkbox, so those three
                    // cells can be edited only while scaling is enabled for the row.
                    if (chk == true)
                    {
                        Slot2dataGridView2.Rows[RowIndex].Cells[8].ReadOnly = false;
                        Slot2dataGridView2.Rows[RowIndex].Cells[9].ReadOnly = false;
                        Slot2dataGridView2.Rows[RowIndex].Cells[10].ReadOnly = false;
                    }
                    else
                    {
                        Slot2dataGridView2.Rows[RowIndex].Cells[8].ReadOnly = true;
                        Slot2dataGridView2.Rows[RowIndex].Cells[9].ReadOnly = true;
                        Slot2dataGridView2.Rows[RowIndex].Cells[10].ReadOnly = true;
                    }

                }
                else if (ColIndex == 6)
                {
                    DataGridViewButtonCell cell = (DataGridViewButtonCell)Slot2dataGridView2.Rows[e.RowIndex].Cells[6];

                    // Index 1 of the ScanMeasureMore arrays records slot 2, column 6 and the
                    // clicked row before a dialog opens, leaving index 0 from grid 1 untouched.
                    Global.ScanMeasureMoreSlotIndex[1] = 2;
                    Global.ScanMeasureMoreColIndex[1] = ColIndex;
                    Global.ScanMeasureMoreRowIndex[1] = RowIndex;

                    string[] FunctionStringTemp = null;
                    string value = null;

                    switch (Global.Languare)
                    {
                        case Global.TAIWAN:
                            FunctionStringTemp = FunctionCHTString;
                            break;

                        case Global.CHINA:
                            FunctionStringTemp = FunctionCHSString;
                            break;

                        case Global.ENGLISH:
                        default:
                            FunctionStringTemp = FunctionString;
                            break;
                    }

                    // If column 3's style has no NullValue, the Equals calls below throw and the
                    // error box is shown instead of a dialog.
                    value = (string)Slot2dataGridView2.Rows[RowIndex].Cells[3].Style.NullValue;

                    if (value.Equals(FunctionStringTemp[(int)Global.FUNCTION_INDEX.DCVOLTAGE], StringComparison.CurrentCultureIgnoreCase))  //DCV
                    {
                        DCVAdvanced DCVAdvancedSubForm = new DCVAdvanced();
                        // The modal dialog blocks here and is disposed explicitly, because forms
                        // shown with ShowDialog are not disposed when they close.
                        DCVAdvancedSubForm.ShowDialog(this);
                        DCVAdvancedSubForm.Dispose();
                    }
                    else if (value.Equals(FunctionStringTemp[(int)Global.FUNCTION_INDEX.ACVOLTAGE], StringComparison.CurrentCultureIgnoreCase))  //ACV
                    {
                        ACVAdvanced ACVAdvancedSubForm = new ACVAdvanced();
                        ACVAdvancedSubForm.ShowDialog(this);
                        ACVAdvancedSubForm.Dispose();
                    }
                    else if ((value.Equals(FunctionStringTemp[(int)Global.FUNCTION_INDEX.TWOWIRERES], StringComparison.CurrentCultureIgnoreCase) ||
                         value.Equals(FunctionStringTemp[(int)Global.FUNCTION_INDEX.FOURWIRERES], StringComparison.CurrentCultureIgnoreCase)))
                    {
                        OHMAdvanced OHMAdvancedSubForm = new OHMAdvanced();
                        OHMAdvancedSubForm.ShowDialog(this);
                        OHMAdvancedSubForm.Dispose();
                    }

                    else if ((value.Equals(FunctionStringTemp[(int)Global.FUNCTION_INDEX.FREQ], StringComparison.CurrentCultureIgnoreCase) ||
                              value.Equals(FunctionStringTemp[(int)Global.FUNCTION_INDEX.PERIOD], StringComparison.CurrentCultureIgnoreCase)))
                    {
                        FREQAdvanced FREQAdvancedSubForm = new FREQAdvanced();
                        FREQAdvancedSubForm.ShowDialog(this);
                        FREQAdvancedSubForm.Dispose();
                    }
                    else if (value.Equals(FunctionStringTemp[(int)Global.FUNCTION_INDEX.TEMPERATURE], StringComparison.CurrentCultureIgnoreCase))  //TEMPERATURE
                    {
                        TEMPAdvanced TEMPAdvancedSubForm = new TEMPAdvanced();
                        TEMPAdvancedSubForm.ShowDialog(this);
                        TEMPAdvancedSubForm.Dispose();
                    }
                    else if (value.Equals(FunctionStringTemp[(int)Global.FUNCTION_INDEX.DIODE], StringComparison.CurrentCultureIgnoreCase))  //DIODE
                    {
                        DIODEAdvanced DIODEAdvancedSubForm = new DIODEAdvanced();
                        DIODEAdvancedSubForm.ShowDialog(this);
                        DIODEAdvancedSubForm.Dispose();
                    }
                    else if (value.Equals(FunctionStringTemp[(int)Global.FUNCTION_INDEX.STRAIN], StringComparison.CurrentCultureIgnoreCase))  //STRAIN
                    {
                        STRAINAdvanced STRAINAdvancedSubForm = new STRAINAdvanced();
                        STRAINAdvancedSubForm.ShowDialog(this);
                        STRAINAdvancedSubForm.Dispose();

                        // After the strain dialog, the flag at index 1 is read and cleared before
                        // ScanSlot3UpdateRangeSpeed2 runs for this row. An unset flag skips the
                        // update.
                        if (Global.Slot3StrainRangeSpeedUpdateFlag[1] == true)
                        {
                            Global.Slot3StrainRangeSpeedUpdateFlag[1] = false;
                            this.Invoke(new ScanSlot3UpdateRangeSpeedHandler(ScanSlot3UpdateRangeSpeed2), RowIndex);
                        }
                    }
                    else if (value.Equals(FunctionStringTemp[(int)Global.FUNCTION_INDEX.DCCURRENT], StringComparison.CurrentCultureIgnoreCase))  //DCI
                    {
                        DCIAdvanced DCIAdvancedSubForm = new DCIAdvanced();
                        DCIAdvancedSubForm.ShowDialog(this);
                        DCIAdvancedSubForm.Dispose();
                    }
                    else if (value.Equals(FunctionStringTemp[(int)Global.FUNCTION_INDEX.ACCURRENT], StringComparison.CurrentCultureIgnoreCase))  //ACI
                    {
                        ACIAdvanced ACIAdvancedSubForm = new ACIAdvanced();
                        ACIAdvancedSubForm.ShowDialog(this);
                        ACIAdvancedSubForm.Dispose();
                    }
                    // Runs after every column 6 click in grid 2, dialog or not.
                    this.Invoke(new ScanSlot2ChannelParameterPaserHandler(ScanSlot2ChannelParameterPaser2), true);
                }
                else if (ColIndex == 15)
                {
                    DataGridViewButtonCell cell = (DataGridViewButtonCell)Slot2dataGridView2.Rows[e.RowIndex].Cells[15];

                    // Index 1 records slot 2, column 15 and the row, even when the alarm cell
                    // turns out to be read-only.
                    Global.ScanMeasureMoreSlotIndex[1] = 2;
                    Global.ScanMeasureMoreColIndex[1] = ColIndex;
                    Global.ScanMeasureMoreRowIndex[1] = RowIndex;

                    // The alarm dialog opens only for an editable cell 15.
                    if (Slot2dataGridView2.Rows[e.RowIndex].Cells[15].ReadOnly == false)
                    {
                        AlarmAdvanced AlramAdvancedSubForm = new AlarmAdvanced();
                        AlramAdvancedSubForm.ShowDialog(this);
                        AlramAdvancedSubForm.Dispose();
                    }
                }
                
            }
            catch (Exception ex)
            {
                // The error title follows Global.Languare, with English for ENGLISH and any other
                // value.
                switch (Global.Languare)
                {
                    case Global.TAIWAN:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case Global.CHINA:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case Global.ENGLISH:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }

                // This brings the form to the front after the error box closes and leaves it not
                // top-most.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
    }//end class Form1
}//end namespace
