/*
 * Copies the stored channel settings at index 2 of Global.ScanSlot2ChannelParameter into the rows
 * of Slot2dataGridView3, so the grid shows what Global holds. Which rows it fills, and whether it
 * does extra work, depends on Global.ScanSlot2CardModel[2]. A regular card model fills
 * Global.ScanSlot2TotalChannel[2] rows and binds each row's Range and Speed combo boxes to lookup
 * tables chosen by the measurement function. The noMUX and noSCANBOX models fill a fixed 32 or 20
 * rows. For those two, each DCV row also hands a switch command to ThreadWorker3 and waits for it
 * to finish before going on. Any exception stops the refresh and is shown in a message box whose
 * caption follows Global.Languare.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlClient;
using NationalInstruments.VisaNS;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS;
using NPOI.XSSF.UserModel;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Passing false makes this a no-op. Passing true rewrites rows starting at row 0 and
        /// leaves any rows past the branch's count as they were. The grid must already hold at
        /// least as many rows as the branch visits. A shortfall throws from Rows[i], which the
        /// catch block reports, and rows filled before the failure keep their new values.
        /// </summary>
        private void ScanSlot2ChannelParameterRecovery3(bool en)
        {
            try
            {
                // Nothing outside this check runs when en is false, so the catch block can only
                // report errors raised while refreshing.
                if (en)
                {
                    // Taken only for a model that is none of the three special values and that
                    // reports a positive channel count. A special model with a count of zero or
                    // less matches none of the branches, so the grid is left untouched. The noMUX
                    // and noSCANBOX models are handled below without looking at the count.
                    if (((Global.ScanSlot2CardModel[2] != NoCardIndex) && (Global.ScanSlot2CardModel[2] != noSCANBOX)) && (Global.ScanSlot2CardModel[2] != noMUX) && (Global.ScanSlot2TotalChannel[2] > 0))
                    {
                        // The loop bound comes from the stored channel count. For example, a count
                        // of 8 rewrites rows 0 to 7 and leaves rows 8 and up as they were.
                        for (int i = 0; i < Global.ScanSlot2TotalChannel[2]; i++)
                        {
                            // Style.NullValue is what a DataGridView shows when a cell's Value is
                            // null. Columns that get both NullValue and Value show the stored
                            // setting whether or not the cell holds a value. Columns that get only
                            // NullValue show it only while their Value is null.
                            Slot2dataGridView3.Rows[i].Cells[ChOnCol].Style.NullValue = Global.ScanSlot2ChannelParameter[2, i].CH_On;
                            Slot2dataGridView3.Rows[i].Cells[ChOnCol].Value = Global.ScanSlot2ChannelParameter[2, i].CH_On;
                            // The channel number, function, range, speed, alarm mode and alarm
                            // output columns get only a NullValue. Any Value already in these
                            // cells is what the grid displays in place of the stored text.
                            Slot2dataGridView3.Rows[i].Cells[CardChCol].Style.NullValue = Global.ScanSlot2ChannelParameter[2, i].CardNumberStr;
                            Slot2dataGridView3.Rows[i].Cells[LabelCol].Style.NullValue = Global.ScanSlot2ChannelParameter[2, i].Label;
                            Slot2dataGridView3.Rows[i].Cells[LabelCol].Value = Global.ScanSlot2ChannelParameter[2, i].Label;
                            Slot2dataGridView3.Rows[i].Cells[FunctionCol].Style.NullValue = Global.ScanSlot2ChannelParameter[2, i].FunctionStr;
                            Slot2dataGridView3.Rows[i].Cells[RangeCol].Style.NullValue = Global.ScanSlot2ChannelParameter[2, i].RangeStr;
                            Slot2dataGridView3.Rows[i].Cells[SpeedCol].Style.NullValue = Global.ScanSlot2ChannelParameter[2, i].SpeedStr;
                            // The check box column gets the flag as both its fallback and its
                            // value. The flag also decides, further down, whether the scaling
                            // cells can be edited.
                            Slot2dataGridView3.Rows[i].Cells[ScaleEnableCol].Style.NullValue = Global.ScanSlot2ChannelParameter[2, i].ScaleEnable;
                            Slot2dataGridView3.Rows[i].Cells[ScaleEnableCol].Value = Global.ScanSlot2ChannelParameter[2, i].ScaleEnable;
                            Slot2dataGridView3.Rows[i].Cells[MathCol].Style.NullValue = Global.ScanSlot2ChannelParameter[2, i].MathMValue;
                            Slot2dataGridView3.Rows[i].Cells[MathCol].Value = Global.ScanSlot2ChannelParameter[2, i].MathMValue;
                            Slot2dataGridView3.Rows[i].Cells[BukCol].Style.NullValue = Global.ScanSlot2ChannelParameter[2, i].MathBValue;
                            Slot2dataGridView3.Rows[i].Cells[BukCol].Value = Global.ScanSlot2ChannelParameter[2, i].MathBValue;
                            Slot2dataGridView3.Rows[i].Cells[MathUnitCol].Style.NullValue = Global.ScanSlot2ChannelParameter[2, i].MathUnit;
                            Slot2dataGridView3.Rows[i].Cells[MathUnitCol].Value = Global.ScanSlot2ChannelParameter[2, i].MathUnit;
                            Slot2dataGridView3.Rows[i].Cells[AlarmModeCol].Style.NullValue = Global.ScanSlot2ChannelParameter[2, i].AlarmModeStr;
                            Slot2dataGridView3.Rows[i].Cells[AlarmLCol].Style.NullValue = Global.ScanSlot2ChannelParameter[2, i].AlarmLowValue;
                            Slot2dataGridView3.Rows[i].Cells[AlarmLCol].Value = Global.ScanSlot2ChannelParameter[2, i].AlarmLowValue;
                            Slot2dataGridView3.Rows[i].Cells[AlarmHCol].Style.NullValue = Global.ScanSlot2ChannelParameter[2, i].AlarmHighValue;
                            Slot2dataGridView3.Rows[i].Cells[AlarmHCol].Value = Global.ScanSlot2ChannelParameter[2, i].AlarmHighValue;
                            // The alarm output text is set only as a fallback display.
                            // AlarmOutValueCol gets no value here, only its read-only state below.
                            Slot2dataGridView3.Rows[i].Cells[AlarmOutCol].Style.NullValue = Global.ScanSlot2ChannelParameter[2, i].AlarmOutStr;

                            // Both casts throw InvalidCastException unless the Range and Speed
                            // columns use combo box cells. Such a throw is reported by the catch
                            // block and ends the refresh at this row.
                            DataGridViewComboBoxCell dgvx = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[i].Cells[RangeCol];
                            DataGridViewComboBoxCell dgvx1 = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[i].Cells[SpeedCol];
                            // Picks the option lists for this row's Range and Speed combo boxes
                            // from the stored Function code. Each branch assigns both DataSource
                            // properties, so an earlier binding never carries over into this row.
                            switch (Global.ScanSlot2ChannelParameter[2, i].Function)
                            {
                                case DCV:
                                    {
                                        dgvx.DataSource = ScanDCVRangeTable;
                                        dgvx1.DataSource = ScanDCSpeedTable;
                                        break;
                                    }
                                // AC voltage gets its own range list and uses the AC speed list,
                                // which AC current shares.
                                case ACV:
                                    {
                                        dgvx.DataSource = ScanACVRangeTable;
                                        dgvx1.DataSource = ScanACSpeedTable;
                                        break;
                                    }
                                // Two-wire and four-wire resistance fall through to one case and
                                // share the same range and speed lists.
                                case twoOHM:
                                case fourOHM:
                                    {
                                        dgvx.DataSource = ScanOHMRangeTable;
                                        dgvx1.DataSource = ScanDCSpeedTable;
                                        break;
                                    }
                                case DCI:
                                    {
                                        dgvx.DataSource = ScanDCIRangeTable;
                                        dgvx1.DataSource = ScanDCSpeedTable;
                                        break;
                                    }
                                case ACI:
                                    {
                                        dgvx.DataSource = ScanACIRangeTable;
                                        dgvx1.DataSource = ScanACSpeedTable;
                                        break;
                                    }
                                // Both frequency functions reuse the AC voltage range list and
                                // take their speed options from the frequency list.
                                case DCFREQ:
                                    {
                                        dgvx.DataSource = ScanACVRangeTable;
                                        dgvx1.DataSource = ScanFREQSpeedTable;
                                        break;
                                    }
                                case ACFREQ:
                                    {
                                        dgvx.DataSource = ScanACVRangeTable;
                                        dgvx1.DataSource = ScanFREQSpeedTable;
                                        break;
                                    }
                                // Diode gets the empty range list but keeps the DC speed options.
                                case Diode:
                                    {
                                        dgvx.DataSource = ScanNONERangeTable;
                                        dgvx1.DataSource = ScanDCSpeedTable;
                                        break;
                                    }
                                // Continuity is bound to the empty list for both combo boxes.
                                case Continuity:
                                    {
                                        dgvx.DataSource = ScanNONERangeTable;
                                        dgvx1.DataSource = ScanNONESpeedTable;
                                        break;
                                    }
                                // Strain has no range list of its own. It borrows one based on how
                                // the channel is sensed, and its speed always comes from the DC
                                // list.
                                case Strain:
                                    {
                                        // A sense method equal to DCVSenseMethodsIndex takes the
                                        // DC voltage ranges. Any other stored value takes the
                                        // resistance ranges.
                                        if (Global.ScanSlot2ChannelParameter[2, i].StrainSenseMethod == (int)DCVSenseMethodsIndex)
                                        {
                                            dgvx.DataSource = ScanDCVRangeTable;
                                            dgvx1.DataSource = ScanDCSpeedTable;
                                        }
                                        else
                                        {
                                            dgvx.DataSource = ScanOHMRangeTable;
                                            dgvx1.DataSource = ScanDCSpeedTable;
                                        }
                                        break;
                                    }
                                // Capacitance has its own range list and is bound to the empty
                                // speed list.
                                case CAP:
                                    {
                                        dgvx.DataSource = ScanCAPRangeTable;
                                        dgvx1.DataSource = ScanNONESpeedTable;
                                        break;
                                    }
                                // Any Function code with no case above is bound to the empty lists
                                // for both range and speed.
                                default:
                                    {
                                        dgvx.DataSource = ScanNONERangeTable;
                                        dgvx1.DataSource = ScanNONESpeedTable;
                                        break;
                                    }
                            }
                            // The slope, offset and unit cells can be edited only while scaling is
                            // on for this channel. All three always share one read-only state.
                            if (Global.ScanSlot2ChannelParameter[2, i].ScaleEnable)
                            {
                                Slot2dataGridView3.Rows[i].Cells[MathCol].ReadOnly = false;
                                Slot2dataGridView3.Rows[i].Cells[BukCol].ReadOnly = false;
                                Slot2dataGridView3.Rows[i].Cells[MathUnitCol].ReadOnly = false;
                            }
                            else
                            {
                                Slot2dataGridView3.Rows[i].Cells[MathCol].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[BukCol].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[MathUnitCol].ReadOnly = true;
                            }
                            // Sets which alarm cells can be edited from the stored AlarmMode. Mode
                            // 1 opens both limits, mode 2 only the high limit, mode 3 only the low
                            // limit. Mode 0 and any other value lock all four.
                            switch (Global.ScanSlot2ChannelParameter[2, i].AlarmMode)
                            {
                                // Mode 0 locks the low limit, the high limit, the output and the
                                // output value.
                                case 0:
                                    {
                                        Slot2dataGridView3.Rows[i].Cells[AlarmLCol].ReadOnly = true;
                                        Slot2dataGridView3.Rows[i].Cells[AlarmHCol].ReadOnly = true;
                                        Slot2dataGridView3.Rows[i].Cells[AlarmOutCol].ReadOnly = true;
                                        Slot2dataGridView3.Rows[i].Cells[AlarmOutValueCol].ReadOnly = true;
                                        break;
                                    }
                                // Mode 1 leaves all four alarm cells editable.
                                case 1:
                                    {
                                        Slot2dataGridView3.Rows[i].Cells[AlarmLCol].ReadOnly = false;
                                        Slot2dataGridView3.Rows[i].Cells[AlarmHCol].ReadOnly = false;
                                        Slot2dataGridView3.Rows[i].Cells[AlarmOutCol].ReadOnly = false;
                                        Slot2dataGridView3.Rows[i].Cells[AlarmOutValueCol].ReadOnly = false;
                                        break;
                                    }
                                // Mode 2 locks only the low limit and leaves the high limit and
                                // both output cells editable.
                                case 2:
                                    {
                                        Slot2dataGridView3.Rows[i].Cells[AlarmLCol].ReadOnly = true;
                                        Slot2dataGridView3.Rows[i].Cells[AlarmHCol].ReadOnly = false;
                                        Slot2dataGridView3.Rows[i].Cells[AlarmOutCol].ReadOnly = false;
                                        Slot2dataGridView3.Rows[i].Cells[AlarmOutValueCol].ReadOnly = false;
                                        break;
                                    }
                                // Mode 3 is the mirror of mode 2: the low limit stays editable and
                                // the high limit is locked.
                                case 3:
                                    {
                                        Slot2dataGridView3.Rows[i].Cells[AlarmLCol].ReadOnly = false;
                                        Slot2dataGridView3.Rows[i].Cells[AlarmHCol].ReadOnly = true;
                                        Slot2dataGridView3.Rows[i].Cells[AlarmOutCol].ReadOnly = false;
                                        Slot2dataGridView3.Rows[i].Cells[AlarmOutValueCol].ReadOnly = false;
                                        break;
                                    }
                                // Any value outside 0 to 3 gets the same fully locked state as
                                // mode 0.
                                default:
                                    {
                                        Slot2dataGridView3.Rows[i].Cells[AlarmLCol].ReadOnly = true;
                                        Slot2dataGridView3.Rows[i].Cells[AlarmHCol].ReadOnly = true;
                                        Slot2dataGridView3.Rows[i].Cells[AlarmOutCol].ReadOnly = true;
                                        Slot2dataGridView3.Rows[i].Cells[AlarmOutValueCol].ReadOnly = true;
                                        break;
                                    }
                            }
                            // Notes are written last for the row. Like the label and scaling
                            // cells, they get both a fallback and a value.
                            Slot2dataGridView3.Rows[i].Cells[NotesCol].Style.NullValue = Global.ScanSlot2ChannelParameter[2, i].Note;
                            Slot2dataGridView3.Rows[i].Cells[NotesCol].Value = Global.ScanSlot2ChannelParameter[2, i].Note;
                        }
                    }
                    else if (Global.ScanSlot2CardModel[2] == noMUX)
                    {
                        // The noMUX model always fills rows 0 to 31 and ignores
                        // ScanSlot2TotalChannel[2]. The parameter array must therefore hold at
                        // least 32 entries at index 2.
                        for (int i = 0; i < 32; i++)
                        {
                            Slot2dataGridView3.Rows[i].Cells[ChOnCol].Style.NullValue = Global.ScanSlot2ChannelParameter[2, i].CH_On;
                            Slot2dataGridView3.Rows[i].Cells[ChOnCol].Value = Global.ScanSlot2ChannelParameter[2, i].CH_On;
                            Slot2dataGridView3.Rows[i].Cells[CardChCol].Style.NullValue = Global.ScanSlot2ChannelParameter[2, i].CardNumberStr;
                            // Here the label is set only as the fallback display. The range and
                            // speed combo boxes get no DataSource in this branch, so they keep any
                            // list bound earlier.
                            Slot2dataGridView3.Rows[i].Cells[LabelCol].Style.NullValue = Global.ScanSlot2ChannelParameter[2, i].Label;
                            Slot2dataGridView3.Rows[i].Cells[FunctionCol].Style.NullValue = Global.ScanSlot2ChannelParameter[2, i].FunctionStr;
                            Slot2dataGridView3.Rows[i].Cells[RangeCol].Style.NullValue = Global.ScanSlot2ChannelParameter[2, i].RangeStr;
                            Slot2dataGridView3.Rows[i].Cells[SpeedCol].Style.NullValue = Global.ScanSlot2ChannelParameter[2, i].SpeedStr;
                            Slot2dataGridView3.Rows[i].Cells[ScaleEnableCol].Style.NullValue = Global.ScanSlot2ChannelParameter[2, i].ScaleEnable;
                            Slot2dataGridView3.Rows[i].Cells[ScaleEnableCol].Value = Global.ScanSlot2ChannelParameter[2, i].ScaleEnable;
                            Slot2dataGridView3.Rows[i].Cells[MathCol].Style.NullValue = Global.ScanSlot2ChannelParameter[2, i].MathMValue;
                            Slot2dataGridView3.Rows[i].Cells[MathCol].Value = Global.ScanSlot2ChannelParameter[2, i].MathMValue;
                            Slot2dataGridView3.Rows[i].Cells[BukCol].Style.NullValue = Global.ScanSlot2ChannelParameter[2, i].MathBValue;
                            Slot2dataGridView3.Rows[i].Cells[BukCol].Value = Global.ScanSlot2ChannelParameter[2, i].MathBValue;
                            Slot2dataGridView3.Rows[i].Cells[MathUnitCol].Style.NullValue = Global.ScanSlot2ChannelParameter[2, i].MathUnit;
                            Slot2dataGridView3.Rows[i].Cells[MathUnitCol].Value = Global.ScanSlot2ChannelParameter[2, i].MathUnit;
                            Slot2dataGridView3.Rows[i].Cells[AlarmModeCol].Style.NullValue = Global.ScanSlot2ChannelParameter[2, i].AlarmModeStr;
                            Slot2dataGridView3.Rows[i].Cells[AlarmLCol].Style.NullValue = Global.ScanSlot2ChannelParameter[2, i].AlarmLowValue;
                            Slot2dataGridView3.Rows[i].Cells[AlarmLCol].Value = Global.ScanSlot2ChannelParameter[2, i].AlarmLowValue;
                            Slot2dataGridView3.Rows[i].Cells[AlarmHCol].Style.NullValue = Global.ScanSlot2ChannelParameter[2, i].AlarmHighValue;
                            Slot2dataGridView3.Rows[i].Cells[AlarmHCol].Value = Global.ScanSlot2ChannelParameter[2, i].AlarmHighValue;
                            Slot2dataGridView3.Rows[i].Cells[AlarmOutCol].Style.NullValue = Global.ScanSlot2ChannelParameter[2, i].AlarmOutStr;
                            // The read-only rules for scaling and alarms match the first branch
                            // exactly. Only the row count and the switch command after each row
                            // differ.
                            if (Global.ScanSlot2ChannelParameter[2, i].ScaleEnable)
                            {
                                Slot2dataGridView3.Rows[i].Cells[MathCol].ReadOnly = false;
                                Slot2dataGridView3.Rows[i].Cells[BukCol].ReadOnly = false;
                                Slot2dataGridView3.Rows[i].Cells[MathUnitCol].ReadOnly = false;
                            }
                            else
                            {
                                Slot2dataGridView3.Rows[i].Cells[MathCol].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[BukCol].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[MathUnitCol].ReadOnly = true;
                            }
                            // Same mode-to-read-only mapping as the first branch: 1 opens both
                            // limits, 2 the high limit, 3 the low limit, everything else locks all
                            // four alarm cells.
                            switch (Global.ScanSlot2ChannelParameter[2, i].AlarmMode)
                            {
                                case 0:
                                    {
                                        Slot2dataGridView3.Rows[i].Cells[AlarmLCol].ReadOnly = true;
                                        Slot2dataGridView3.Rows[i].Cells[AlarmHCol].ReadOnly = true;
                                        Slot2dataGridView3.Rows[i].Cells[AlarmOutCol].ReadOnly = true;
                                        Slot2dataGridView3.Rows[i].Cells[AlarmOutValueCol].ReadOnly = true;
                                        break;
                                    }
                                case 1:
                                    {
                                        Slot2dataGridView3.Rows[i].Cells[AlarmLCol].ReadOnly = false;
                                        Slot2dataGridView3.Rows[i].Cells[AlarmHCol].ReadOnly = false;
                                        Slot2dataGridView3.Rows[i].Cells[AlarmOutCol].ReadOnly = false;
                                        Slot2dataGridView3.Rows[i].Cells[AlarmOutValueCol].ReadOnly = false;
                                        break;
                                    }
                                case 2:
                                    {
                                        Slot2dataGridView3.Rows[i].Cells[AlarmLCol].ReadOnly = true;
                                        Slot2dataGridView3.Rows[i].Cells[AlarmHCol].ReadOnly = false;
                                        Slot2dataGridView3.Rows[i].Cells[AlarmOutCol].ReadOnly = false;
                                        Slot2dataGridView3.Rows[i].Cells[AlarmOutValueCol].ReadOnly = false;
                                        break;
                                    }
                                case 3:
                                    {
                                        Slot2dataGridView3.Rows[i].Cells[AlarmLCol].ReadOnly = false;
                                        Slot2dataGridView3.Rows[i].Cells[AlarmHCol].ReadOnly = true;
                                        Slot2dataGridView3.Rows[i].Cells[AlarmOutCol].ReadOnly = false;
                                        Slot2dataGridView3.Rows[i].Cells[AlarmOutValueCol].ReadOnly = false;
                                        break;
                                    }
                                default:
                                    {
                                        Slot2dataGridView3.Rows[i].Cells[AlarmLCol].ReadOnly = true;
                                        Slot2dataGridView3.Rows[i].Cells[AlarmHCol].ReadOnly = true;
                                        Slot2dataGridView3.Rows[i].Cells[AlarmOutCol].ReadOnly = true;
                                        Slot2dataGridView3.Rows[i].Cells[AlarmOutValueCol].ReadOnly = true;
                                        break;
                                    }
                            }
                            Slot2dataGridView3.Rows[i].Cells[NotesCol].Style.NullValue = Global.ScanSlot2ChannelParameter[2, i].Note;
                            Slot2dataGridView3.Rows[i].Cells[NotesCol].Value = Global.ScanSlot2ChannelParameter[2, i].Note;
                            // A switch command is sent only while the scan is stopped, outside
                            // demo mode, and only for rows whose Function is DCV. With 3 DCV rows,
                            // three commands run one after another in row order. The values left
                            // in the Global.ScanSwitch fields at index 2 are those of the last DCV
                            // row.
                            if ((Global.ScanStartFlag[2] == false) && !Global.DemoTest && (Global.ScanSlot2ChannelParameter[2, i].Function == DCV))
                            {
                                if (Global.ScanSlot2ChannelParameter[2, i].Function == DCV)
                                {
                                    // These shared fields are how the channel to switch reaches
                                    // the worker. They must be filled before SetupFlag is set,
                                    // because setting the flag is what makes the request visible.
                                    Global.ScanSwitchOnOff[2] = true;
                                    Global.ScanSwitchChannelLabelString[2] = Global.ScanSlot2ChannelParameter[2, i].Label;
                                    Global.ScanSwitchChannelString[2] = Global.ScanSlot2ChannelParameter[2, i].CardNumberStr;
                                    Global.ScanSwitchChannel[2] = Global.ScanSlot2ChannelParameter[2, i].CardNumber;
                                    // Setting SetupFlag to MUXCommand posts the request.
                                    // Global.wk3 is resumed first if ThreadWorker3 reports itself
                                    // paused, so a paused worker still sees it.
                                    ThreadWorker3.SetupFlag = MUXCommand;
                                    // Resuming happens after the flag is set, so the worker can
                                    // see the new request as soon as it runs.
                                    if (ThreadWorker3.PauseFlag)
                                        Global.wk3.Resume();
                                    // Waits with no timeout until SetupFlag holds something other
                                    // than MUXCommand. Application.DoEvents keeps the window
                                    // processing messages meanwhile, so other UI event handlers
                                    // can run inside this loop.
                                    while (ThreadWorker3.SetupFlag == MUXCommand)
                                        Application.DoEvents();
                                    // After the command completes, delay(10) is called before the
                                    // next row is filled.
                                    delay(10);
                                }
                            }
                        }
                    }
                    else if (Global.ScanSlot2CardModel[2] == noSCANBOX)
                    {
                        // The noSCANBOX model fills a fixed 20 rows, rows 0 to 19, and otherwise
                        // behaves exactly like the noMUX branch, including the per-row switch
                        // command.
                        for (int i = 0; i < 20; i++)
                        {
                            Slot2dataGridView3.Rows[i].Cells[ChOnCol].Style.NullValue = Global.ScanSlot2ChannelParameter[2, i].CH_On;
                            Slot2dataGridView3.Rows[i].Cells[ChOnCol].Value = Global.ScanSlot2ChannelParameter[2, i].CH_On;
                            Slot2dataGridView3.Rows[i].Cells[CardChCol].Style.NullValue = Global.ScanSlot2ChannelParameter[2, i].CardNumberStr;
                            Slot2dataGridView3.Rows[i].Cells[LabelCol].Style.NullValue = Global.ScanSlot2ChannelParameter[2, i].Label;
                            Slot2dataGridView3.Rows[i].Cells[FunctionCol].Style.NullValue = Global.ScanSlot2ChannelParameter[2, i].FunctionStr;
                            Slot2dataGridView3.Rows[i].Cells[RangeCol].Style.NullValue = Global.ScanSlot2ChannelParameter[2, i].RangeStr;
                            Slot2dataGridView3.Rows[i].Cells[SpeedCol].Style.NullValue = Global.ScanSlot2ChannelParameter[2, i].SpeedStr;
                            Slot2dataGridView3.Rows[i].Cells[ScaleEnableCol].Style.NullValue = Global.ScanSlot2ChannelParameter[2, i].ScaleEnable;
                            Slot2dataGridView3.Rows[i].Cells[ScaleEnableCol].Value = Global.ScanSlot2ChannelParameter[2, i].ScaleEnable;
                            Slot2dataGridView3.Rows[i].Cells[MathCol].Style.NullValue = Global.ScanSlot2ChannelParameter[2, i].MathMValue;
                            Slot2dataGridView3.Rows[i].Cells[MathCol].Value = Global.ScanSlot2ChannelParameter[2, i].MathMValue;
                            Slot2dataGridView3.Rows[i].Cells[BukCol].Style.NullValue = Global.ScanSlot2ChannelParameter[2, i].MathBValue;
                            Slot2dataGridView3.Rows[i].Cells[BukCol].Value = Global.ScanSlot2ChannelParameter[2, i].MathBValue;
                            Slot2dataGridView3.Rows[i].Cells[MathUnitCol].Style.NullValue = Global.ScanSlot2ChannelParameter[2, i].MathUnit;
                            Slot2dataGridView3.Rows[i].Cells[MathUnitCol].Value = Global.ScanSlot2ChannelParameter[2, i].MathUnit;
                            Slot2dataGridView3.Rows[i].Cells[AlarmModeCol].Style.NullValue = Global.ScanSlot2ChannelParameter[2, i].AlarmModeStr;
                            Slot2dataGridView3.Rows[i].Cells[AlarmLCol].Style.NullValue = Global.ScanSlot2ChannelParameter[2, i].AlarmLowValue;
                            Slot2dataGridView3.Rows[i].Cells[AlarmLCol].Value = Global.ScanSlot2ChannelParameter[2, i].AlarmLowValue;
                            Slot2dataGridView3.Rows[i].Cells[AlarmHCol].Style.NullValue = Global.ScanSlot2ChannelParameter[2, i].AlarmHighValue;
                            Slot2dataGridView3.Rows[i].Cells[AlarmHCol].Value = Global.ScanSlot2ChannelParameter[2, i].AlarmHighValue;
                            Slot2dataGridView3.Rows[i].Cells[AlarmOutCol].Style.NullValue = Global.ScanSlot2ChannelParameter[2, i].AlarmOutStr;
                            if (Global.ScanSlot2ChannelParameter[2, i].ScaleEnable)
                            {
                                Slot2dataGridView3.Rows[i].Cells[MathCol].ReadOnly = false;
                                Slot2dataGridView3.Rows[i].Cells[BukCol].ReadOnly = false;
                                Slot2dataGridView3.Rows[i].Cells[MathUnitCol].ReadOnly = false;
                            }
                            else
                            {
                                Slot2dataGridView3.Rows[i].Cells[MathCol].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[BukCol].ReadOnly = true;
                                Slot2dataGridView3.Rows[i].Cells[MathUnitCol].ReadOnly = true;
                            }
                            switch (Global.ScanSlot2ChannelParameter[2, i].AlarmMode)
                            {
                                case 0:
                                    {
                                        Slot2dataGridView3.Rows[i].Cells[AlarmLCol].ReadOnly = true;
                                        Slot2dataGridView3.Rows[i].Cells[AlarmHCol].ReadOnly = true;
                                        Slot2dataGridView3.Rows[i].Cells[AlarmOutCol].ReadOnly = true;
                                        Slot2dataGridView3.Rows[i].Cells[AlarmOutValueCol].ReadOnly = true;
                                        break;
                                    }
                                case 1:
                                    {
                                        Slot2dataGridView3.Rows[i].Cells[AlarmLCol].ReadOnly = false;
                                        Slot2dataGridView3.Rows[i].Cells[AlarmHCol].ReadOnly = false;
                                        Slot2dataGridView3.Rows[i].Cells[AlarmOutCol].ReadOnly = false;
                                        Slot2dataGridView3.Rows[i].Cells[AlarmOutValueCol].ReadOnly = false;
                                        break;
                                    }
                                case 2:
                                    {
                                        Slot2dataGridView3.Rows[i].Cells[AlarmLCol].ReadOnly = true;
                                        Slot2dataGridView3.Rows[i].Cells[AlarmHCol].ReadOnly = false;
                                        Slot2dataGridView3.Rows[i].Cells[AlarmOutCol].ReadOnly = false;
                                        Slot2dataGridView3.Rows[i].Cells[AlarmOutValueCol].ReadOnly = false;
                                        break;
                                    }
                                case 3:
                                    {
                                        Slot2dataGridView3.Rows[i].Cells[AlarmLCol].ReadOnly = false;
                                        Slot2dataGridView3.Rows[i].Cells[AlarmHCol].ReadOnly = true;
                                        Slot2dataGridView3.Rows[i].Cells[AlarmOutCol].ReadOnly = false;
                                        Slot2dataGridView3.Rows[i].Cells[AlarmOutValueCol].ReadOnly = false;
                                        break;
                                    }
                                default:
                                    {
                                        Slot2dataGridView3.Rows[i].Cells[AlarmLCol].ReadOnly = true;
                                        Slot2dataGridView3.Rows[i].Cells[AlarmHCol].ReadOnly = true;
                                        Slot2dataGridView3.Rows[i].Cells[AlarmOutCol].ReadOnly = true;
                                        Slot2dataGridView3.Rows[i].Cells[AlarmOutValueCol].ReadOnly = true;
                                        break;
                                    }
                            }
                            Slot2dataGridView3.Rows[i].Cells[NotesCol].Style.NullValue = Global.ScanSlot2ChannelParameter[2, i].Note;
                            Slot2dataGridView3.Rows[i].Cells[NotesCol].Value = Global.ScanSlot2ChannelParameter[2, i].Note;
                            // Same gate as in the noMUX branch: the scan must be stopped, demo
                            // mode off, and the row's function DCV.
                            if ((Global.ScanStartFlag[2] == false) && !Global.DemoTest && (Global.ScanSlot2ChannelParameter[2, i].Function == DCV))
                            {
                                if (Global.ScanSlot2ChannelParameter[2, i].Function == DCV)
                                {
                                    Global.ScanSwitchOnOff[2] = true;
                                    Global.ScanSwitchChannelLabelString[2] = Global.ScanSlot2ChannelParameter[2, i].Label;
                                    Global.ScanSwitchChannelString[2] = Global.ScanSlot2ChannelParameter[2, i].CardNumberStr;
                                    Global.ScanSwitchChannel[2] = Global.ScanSlot2ChannelParameter[2, i].CardNumber;
                                    ThreadWorker3.SetupFlag = MUXCommand;
                                    if (ThreadWorker3.PauseFlag)
                                        Global.wk3.Resume();
                                    while (ThreadWorker3.SetupFlag == MUXCommand)
                                        Application.DoEvents();
                                    delay(10);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the caption changes with Global.Languare: traditional and simplified
                // Chinese each get a localized title. The message text is always the exception's
                // own Message.
                switch (Global.Languare)
                {
                    case FormTraditionalChinese:
                        {
                            MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                    case FormChina:
                        {
                            MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                    // English and any value not listed above share the "ERROR" caption.
                    case English:
                    default:
                        {
                            MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                }
                // After the message box closes, FormTopMost is called through Invoke twice, first
                // with true and then with false. The two calls run in that order.
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
    }
}
