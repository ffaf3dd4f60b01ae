/*
 * Copies the saved channel settings for entry 2 of the slot-3 parameter tables into the rows of
 * Slot3dataGridView3, and sets which grid cells the user may edit. The card model held in
 * Global.ScanSlot3CardModel[2] picks one of three row loops. Each loop writes the stored values
 * into the cells, unlocks or locks the scale and alarm cells, and writes the note. The first loop
 * also chooses range and speed lists for the combo cells from each channel's function. The loops
 * for models 2 and 7 can also hand each DCV channel to ThreadWorker3 for a read and wait until the
 * worker leaves the READ state. Any exception stops the work and shows its message in a box whose
 * title follows the UI language.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.Analysis.Math;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs only when en is true; with en false the method returns without touching the grid or
        /// globals. Every lookup uses the fixed first index 2, so it always restores the same
        /// parameter set into Slot3dataGridView3. The grid must already have enough rows for the
        /// loop chosen below, because Rows[i] throws past the last row. That exception and any
        /// other are caught at the end, after the earlier rows have already been updated.
        /// </summary>
        private void ScanSlot3ChannelParameterRecovery3(bool en)
        {
            // One try block wraps all three loops, so a failure on any row stops the remaining
            // rows and goes straight to the localized message box below.
            try
            {
                if (en)
                {
                    // Picks the loop from the card model. Any model other than 0, 2 or 7 with a
                    // positive channel count uses that count as the row limit. Model 2 always
                    // fills 32 rows and model 7 always fills 20. Model 0, or another model with a
                    // count of 0 or less, matches no branch and changes nothing. For example,
                    // model 5 with a total of 10 fills rows 0 to 9.
                    if (Global.ScanSlot3CardModel[2] != 0 && Global.ScanSlot3CardModel[2] != 2 && Global.ScanSlot3CardModel[2] != 7 &&
    Global.ScanSlot3TotalChannel[2] > 0)
                    {
                        // The row count comes from ScanSlot3TotalChannel[2], so rows past that
                        // count keep whatever they showed before.
                        for (int i = 0; i < Global.ScanSlot3TotalChannel[2]; i++)
                        {
                            // Each cell gets both Style.NullValue and Value. The grid shows
                            // NullValue only while the cell's Value is null, so the stored setting
                            // still appears if the Value is later cleared.
                            Slot3dataGridView3.Rows[i].Cells[0].Style.NullValue = Global.ScanSlot3ChannelParameter[2, i].CH_On;
                            Slot3dataGridView3.Rows[i].Cells[0].Value = Global.ScanSlot3ChannelParameter[2, i].CH_On;
                            // Card number, function, range and speed get only NullValue here.
                            // Their text therefore shows only while these cells hold no Value of
                            // their own.
                            Slot3dataGridView3.Rows[i].Cells[1].Style.NullValue = Global.ScanSlot3ChannelParameter[2, i].CardNumberStr;
                            Slot3dataGridView3.Rows[i].Cells[2].Style.NullValue = Global.ScanSlot3ChannelParameter[2, i].Label;
                            Slot3dataGridView3.Rows[i].Cells[2].Value = Global.ScanSlot3ChannelParameter[2, i].Label;
                            Slot3dataGridView3.Rows[i].Cells[3].Style.NullValue = Global.ScanSlot3ChannelParameter[2, i].FunctionStr;
                            Slot3dataGridView3.Rows[i].Cells[4].Style.NullValue = Global.ScanSlot3ChannelParameter[2, i].RangeStr;
                            Slot3dataGridView3.Rows[i].Cells[5].Style.NullValue = Global.ScanSlot3ChannelParameter[2, i].SpeedStr;
                            // Cell 7 holds the scaling switch; its boolean also decides below
                            // whether the scale cells 8 to 10 can be edited.
                            Slot3dataGridView3.Rows[i].Cells[7].Style.NullValue = Global.ScanSlot3ChannelParameter[2, i].ScaleEnable;
                            Slot3dataGridView3.Rows[i].Cells[7].Value = Global.ScanSlot3ChannelParameter[2, i].ScaleEnable;
                            Slot3dataGridView3.Rows[i].Cells[8].Style.NullValue = Global.ScanSlot3ChannelParameter[2, i].MathMValue;
                            Slot3dataGridView3.Rows[i].Cells[8].Value = Global.ScanSlot3ChannelParameter[2, i].MathMValue;
                            Slot3dataGridView3.Rows[i].Cells[9].Style.NullValue = Global.ScanSlot3ChannelParameter[2, i].MathBValue;
                            Slot3dataGridView3.Rows[i].Cells[9].Value = Global.ScanSlot3ChannelParameter[2, i].MathBValue;
                            Slot3dataGridView3.Rows[i].Cells[10].Style.NullValue = Global.ScanSlot3ChannelParameter[2, i].MathUnit;
                            Slot3dataGridView3.Rows[i].Cells[10].Value = Global.ScanSlot3ChannelParameter[2, i].MathUnit;
                            // The alarm mode text and alarm output text get only NullValue, like
                            // the function text. Alarm low and high values get a real Value as
                            // well.
                            Slot3dataGridView3.Rows[i].Cells[11].Style.NullValue = Global.ScanSlot3ChannelParameter[2, i].AlarmModeStr;
                            Slot3dataGridView3.Rows[i].Cells[12].Style.NullValue = Global.ScanSlot3ChannelParameter[2, i].AlarmLowValue;
                            Slot3dataGridView3.Rows[i].Cells[12].Value = Global.ScanSlot3ChannelParameter[2, i].AlarmLowValue;
                            Slot3dataGridView3.Rows[i].Cells[13].Style.NullValue = Global.ScanSlot3ChannelParameter[2, i].AlarmHighValue;
                            Slot3dataGridView3.Rows[i].Cells[13].Value = Global.ScanSlot3ChannelParameter[2, i].AlarmHighValue;
                            Slot3dataGridView3.Rows[i].Cells[14].Style.NullValue = Global.ScanSlot3ChannelParameter[2, i].AlarmOutStr;

                            // The range and speed cells are cast to combo box cells so their
                            // choice lists can be replaced. If either column is not a combo
                            // column, the cast throws InvalidCastException and the catch below
                            // reports it.
                            DataGridViewComboBoxCell cb = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[i].Cells[4];
                            DataGridViewComboBoxCell cb2 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[i].Cells[5];

                            // Picks the range list and the speed list from the channel's function
                            // code. For example, ACV gets the AC voltage ranges and the AC speed
                            // list, and DCI gets the DC current ranges with the DC speed list. A
                            // code that matches no case falls to the default and gets the NONE
                            // tables.
                            switch (Global.ScanSlot3ChannelParameter[2, i].Function)
                            {
                                case (byte)Global.FunctionEnum.DCV:
                                    {
                                        //set DCV range into DGV
                                        cb.DataSource = ScanDCVRangeTable;
                                        cb2.DataSource = ScanDCSpeedTable;
                                        break;
                                    }
                                case (byte)Global.FunctionEnum.ACV:
                                    {
                                        cb.DataSource = ScanACVRangeTable;
                                        cb2.DataSource = ScanACSpeedTable;
                                        break;
                                    }
                                // Both resistance functions share the ohm range list and the DC
                                // speed list.
                                case (byte)Global.FunctionEnum.RES2:
                                case (byte)Global.FunctionEnum.RES4:
                                    {
                                        cb.DataSource = ScanOHMRangeTable;
                                        cb2.DataSource = ScanDCSpeedTable;
                                        break;
                                    }
                                case (byte)Global.FunctionEnum.DCI:
                                    {
                                        cb.DataSource = ScanDCIRangeTable;
                                        cb2.DataSource = ScanDCSpeedTable;
                                        break;
                                    }
                                case (byte)Global.FunctionEnum.ACI:
                                    {
                                        cb.DataSource = ScanACIRangeTable;
                                        cb2.DataSource = ScanACSpeedTable;
                                        break;
                                    }
                                // AC frequency and AC period both reuse the AC voltage range list,
                                // paired with the frequency speed list instead of the AC speed
                                // list.
                                case (byte)Global.FunctionEnum.ACFREQ:
                                    {
                                        cb.DataSource = ScanACVRangeTable;
                                        cb2.DataSource = ScanFREQSpeedTable;
                                        break;
                                    }
                                case (byte)Global.FunctionEnum.ACPERD:
                                    {
                                        cb.DataSource = ScanACVRangeTable;
                                        cb2.DataSource = ScanFREQSpeedTable;
                                        break;
                                    }
                                // DC frequency has no range list but keeps the DC speed list. DC
                                // period, just below, gets the NONE lists for both range and
                                // speed.
                                case (byte)Global.FunctionEnum.DCFREQ:
                                    {
                                        cb.DataSource = ScanNONERangeTable;
                                        cb2.DataSource = ScanDCSpeedTable;
                                        break;
                                    }
                                case (byte)Global.FunctionEnum.DCPERD:
                                    {
                                        cb.DataSource = ScanNONERangeTable;
                                        cb2.DataSource = ScanNONESpeedTable;
                                        break;
                                    }
                                case (byte)Global.FunctionEnum.STRN:
                                    {
                                        // A strain channel follows its sense method: method 0 gets
                                        // the DC voltage ranges, and any other value gets the ohm
                                        // ranges. Both cases use the DC speed list.
                                        if (Global.ScanSlot3ChannelParameter[2, i].StrainSenseMethod == 0)
                                        {
                                            cb.DataSource = ScanDCVRangeTable;
                                            cb2.DataSource = ScanDCSpeedTable;
                                        }
                                        else
                                        {
                                            cb.DataSource = ScanOHMRangeTable;
                                            cb2.DataSource = ScanDCSpeedTable;
                                        }
                                        break;
                                    }
                                // Capacitance has its own range list but no speed choices, so
                                // speed gets the NONE list.
                                case (byte)Global.FunctionEnum.CAP:
                                    {
                                        cb.DataSource = ScanCAPRangeTable;
                                        cb2.DataSource = ScanNONESpeedTable;
                                        break;
                                    }
                                default:
                                    {
                                        cb.DataSource = ScanNONERangeTable;
                                        cb2.DataSource = ScanNONESpeedTable;
                                        break;
                                    }
                            }

                            // The scale cells 8, 9 and 10 can be edited only while scaling is on
                            // for this channel. Turning it off locks them but keeps their stored
                            // values on view.
                            if (Global.ScanSlot3ChannelParameter[2, i].ScaleEnable)
                            {
                                Slot3dataGridView3.Rows[i].Cells[8].ReadOnly = false;
                                Slot3dataGridView3.Rows[i].Cells[9].ReadOnly = false;
                                Slot3dataGridView3.Rows[i].Cells[10].ReadOnly = false;
                            }
                            else
                            {
                                Slot3dataGridView3.Rows[i].Cells[8].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[9].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[10].ReadOnly = true;
                            }

                            //set alarm mode
                            switch (Global.ScanSlot3ChannelParameter[2, i].AlarmMode)
                            {
                                // Alarm cells 12 to 15 follow the mode. Off and any unknown mode
                                // lock all four cells, and Lo_Hi unlocks all four. Hi locks only
                                // the low limit (12), and Lo locks only the high limit (13). Cells
                                // 14 and 15 stay editable in every mode except Off.
                                case (byte)Global.AlarmModeEnum.Off:
                                    {
                                        Slot3dataGridView3.Rows[i].Cells[12].ReadOnly = true;
                                        Slot3dataGridView3.Rows[i].Cells[13].ReadOnly = true;
                                        Slot3dataGridView3.Rows[i].Cells[14].ReadOnly = true;
                                        Slot3dataGridView3.Rows[i].Cells[15].ReadOnly = true;
                                        break;
                                    }
                                case (byte)Global.AlarmModeEnum.Lo_Hi:
                                    {
                                        Slot3dataGridView3.Rows[i].Cells[12].ReadOnly = false;
                                        Slot3dataGridView3.Rows[i].Cells[13].ReadOnly = false;
                                        Slot3dataGridView3.Rows[i].Cells[14].ReadOnly = false;
                                        Slot3dataGridView3.Rows[i].Cells[15].ReadOnly = false;
                                        break;
                                    }
                                case (byte)Global.AlarmModeEnum.Hi:
                                    {
                                        Slot3dataGridView3.Rows[i].Cells[12].ReadOnly = true;
                                        Slot3dataGridView3.Rows[i].Cells[13].ReadOnly = false;
                                        Slot3dataGridView3.Rows[i].Cells[14].ReadOnly = false;
                                        Slot3dataGridView3.Rows[i].Cells[15].ReadOnly = false;
                                        break;
                                    }
                                case (byte)Global.AlarmModeEnum.Lo:
                                    {
                                        Slot3dataGridView3.Rows[i].Cells[12].ReadOnly = false;
                                        Slot3dataGridView3.Rows[i].Cells[13].ReadOnly = true;
                                        Slot3dataGridView3.Rows[i].Cells[14].ReadOnly = false;
                                        Slot3dataGridView3.Rows[i].Cells[15].ReadOnly = false;
                                        break;
                                    }
                                default:
                                    {
                                        Slot3dataGridView3.Rows[i].Cells[12].ReadOnly = true;
                                        Slot3dataGridView3.Rows[i].Cells[13].ReadOnly = true;
                                        Slot3dataGridView3.Rows[i].Cells[14].ReadOnly = true;
                                        Slot3dataGridView3.Rows[i].Cells[15].ReadOnly = true;
                                        break;
                                    }
                            }
                            // The note goes into cell 16 last, again as both NullValue and Value.
                            Slot3dataGridView3.Rows[i].Cells[16].Style.NullValue = Global.ScanSlot3ChannelParameter[2, i].Note;
                            Slot3dataGridView3.Rows[i].Cells[16].Value = Global.ScanSlot3ChannelParameter[2, i].Note;
                        }
                    }
                    else if (Global.ScanSlot3CardModel[2] == 2)
                    {
                        // Model 2 always walks exactly 32 rows, whatever ScanSlot3TotalChannel[2]
                        // holds, so the grid needs at least 32 rows here. This loop sets no combo
                        // lists, so the range and speed cells keep their current data sources.
                        for (int i = 0; i < 32; i++)
                        {
                            Slot3dataGridView3.Rows[i].Cells[0].Style.NullValue = Global.ScanSlot3ChannelParameter[2, i].CH_On;
                            Slot3dataGridView3.Rows[i].Cells[0].Value = Global.ScanSlot3ChannelParameter[2, i].CH_On;
                            Slot3dataGridView3.Rows[i].Cells[1].Style.NullValue = Global.ScanSlot3ChannelParameter[2, i].CardNumberStr;
                            // In this loop the label gets only NullValue and no Value, so it shows
                            // only while the cell's Value stays null.
                            Slot3dataGridView3.Rows[i].Cells[2].Style.NullValue = Global.ScanSlot3ChannelParameter[2, i].Label;
                            Slot3dataGridView3.Rows[i].Cells[3].Style.NullValue = Global.ScanSlot3ChannelParameter[2, i].FunctionStr;
                            Slot3dataGridView3.Rows[i].Cells[4].Style.NullValue = Global.ScanSlot3ChannelParameter[2, i].RangeStr;
                            Slot3dataGridView3.Rows[i].Cells[5].Style.NullValue = Global.ScanSlot3ChannelParameter[2, i].SpeedStr;
                            Slot3dataGridView3.Rows[i].Cells[7].Style.NullValue = Global.ScanSlot3ChannelParameter[2, i].ScaleEnable;
                            Slot3dataGridView3.Rows[i].Cells[7].Value = Global.ScanSlot3ChannelParameter[2, i].ScaleEnable;
                            Slot3dataGridView3.Rows[i].Cells[8].Style.NullValue = Global.ScanSlot3ChannelParameter[2, i].MathMValue;
                            Slot3dataGridView3.Rows[i].Cells[8].Value = Global.ScanSlot3ChannelParameter[2, i].MathMValue;
                            Slot3dataGridView3.Rows[i].Cells[9].Style.NullValue = Global.ScanSlot3ChannelParameter[2, i].MathBValue;
                            Slot3dataGridView3.Rows[i].Cells[9].Value = Global.ScanSlot3ChannelParameter[2, i].MathBValue;
                            Slot3dataGridView3.Rows[i].Cells[10].Style.NullValue = Global.ScanSlot3ChannelParameter[2, i].MathUnit;
                            Slot3dataGridView3.Rows[i].Cells[10].Value = Global.ScanSlot3ChannelParameter[2, i].MathUnit;
                            Slot3dataGridView3.Rows[i].Cells[11].Style.NullValue = Global.ScanSlot3ChannelParameter[2, i].AlarmModeStr;
                            Slot3dataGridView3.Rows[i].Cells[12].Style.NullValue = Global.ScanSlot3ChannelParameter[2, i].AlarmLowValue;
                            Slot3dataGridView3.Rows[i].Cells[12].Value = Global.ScanSlot3ChannelParameter[2, i].AlarmLowValue;
                            Slot3dataGridView3.Rows[i].Cells[13].Style.NullValue = Global.ScanSlot3ChannelParameter[2, i].AlarmHighValue;
                            Slot3dataGridView3.Rows[i].Cells[13].Value = Global.ScanSlot3ChannelParameter[2, i].AlarmHighValue;
                            Slot3dataGridView3.Rows[i].Cells[14].Style.NullValue = Global.ScanSlot3ChannelParameter[2, i].AlarmOutStr;

                            // Same scaling rule as the first loop: cells 8 to 10 can be edited
                            // only while ScaleEnable is true.
                            if (Global.ScanSlot3ChannelParameter[2, i].ScaleEnable)
                            {
                                Slot3dataGridView3.Rows[i].Cells[8].ReadOnly = false;
                                Slot3dataGridView3.Rows[i].Cells[9].ReadOnly = false;
                                Slot3dataGridView3.Rows[i].Cells[10].ReadOnly = false;
                            }
                            else
                            {
                                Slot3dataGridView3.Rows[i].Cells[8].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[9].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[10].ReadOnly = true;
                            }

                            //set alarm mode
                            switch (Global.ScanSlot3ChannelParameter[2, i].AlarmMode)
                            {
                                // Same alarm-cell rule as the first loop. Off and unknown modes
                                // lock 12 to 15, Lo_Hi unlocks them all, Hi locks 12 only, and Lo
                                // locks 13 only.
                                case (byte)Global.AlarmModeEnum.Off:
                                    {
                                        Slot3dataGridView3.Rows[i].Cells[12].ReadOnly = true;
                                        Slot3dataGridView3.Rows[i].Cells[13].ReadOnly = true;
                                        Slot3dataGridView3.Rows[i].Cells[14].ReadOnly = true;
                                        Slot3dataGridView3.Rows[i].Cells[15].ReadOnly = true;
                                        break;
                                    }
                                case (byte)Global.AlarmModeEnum.Lo_Hi:
                                    {
                                        Slot3dataGridView3.Rows[i].Cells[12].ReadOnly = false;
                                        Slot3dataGridView3.Rows[i].Cells[13].ReadOnly = false;
                                        Slot3dataGridView3.Rows[i].Cells[14].ReadOnly = false;
                                        Slot3dataGridView3.Rows[i].Cells[15].ReadOnly = false;
                                        break;
                                    }
                                case (byte)Global.AlarmModeEnum.Hi:
                                    {
                                        Slot3dataGridView3.Rows[i].Cells[12].ReadOnly = true;
                                        Slot3dataGridView3.Rows[i].Cells[13].ReadOnly = false;
                                        Slot3dataGridView3.Rows[i].Cells[14].ReadOnly = false;
                                        Slot3dataGridView3.Rows[i].Cells[15].ReadOnly = false;
                                        break;
                                    }
                                case (byte)Global.AlarmModeEnum.Lo:
                                    {
                                        Slot3dataGridView3.Rows[i].Cells[12].ReadOnly = false;
                                        Slot3dataGridView3.Rows[i].Cells[13].ReadOnly = true;
                                        Slot3dataGridView3.Rows[i].Cells[14].ReadOnly = false;
                                        Slot3dataGridView3.Rows[i].Cells[15].ReadOnly = false;
                                        break;
                                    }
                                default:
                                    {
                                        Slot3dataGridView3.Rows[i].Cells[12].ReadOnly = true;
                                        Slot3dataGridView3.Rows[i].Cells[13].ReadOnly = true;
                                        Slot3dataGridView3.Rows[i].Cells[14].ReadOnly = true;
                                        Slot3dataGridView3.Rows[i].Cells[15].ReadOnly = true;
                                        break;
                                    }
                            }
                            // The note is written before the optional worker read below, so the
                            // row is fully filled before the loop can stop and wait.
                            Slot3dataGridView3.Rows[i].Cells[16].Style.NullValue = Global.ScanSlot3ChannelParameter[2, i].Note;
                            Slot3dataGridView3.Rows[i].Cells[16].Value = Global.ScanSlot3ChannelParameter[2, i].Note;

                            // A read request is made only while scan 2 is not running, demo mode
                            // is off, and this row's function is DCV. Other rows just get their
                            // cells filled. With 32 DCV rows and no scan running, this asks for 32
                            // reads one after another.
                            if (!Global.ScanStartFlag[2] && !Global.DemoTest &&
                                Global.ScanSlot3ChannelParameter[2, i].Function == (byte)Global.FunctionEnum.DCV &&
                                Global.ScanSlot3ChannelParameter[2, i].Function == (byte)Global.FunctionEnum.DCV)
                            {
                                // The switch globals for index 2 take this row's label, number
                                // text and number before the READ flag is raised, so they already
                                // describe this channel when the flag is set.
                                Global.ScanSwitchOnOff[2] = true;
                                Global.ScanSwitchChannelLabelString[2] = Global.ScanSlot3ChannelParameter[2, i].Label;
                                Global.ScanSwitchChannelString[2] = Global.ScanSlot3ChannelParameter[2, i].CardNumberStr;
                                Global.ScanSwitchChannel[2] = Global.ScanSlot3ChannelParameter[2, i].CardNumber;
                                // Setting SetupFlag to READ is the request. The worker is resumed
                                // only if its PauseFlag shows it is paused.
                                ThreadWorker3.SetupFlag = (byte)ThreadWorker3.SetupFlagEnum.READ;
                                if (ThreadWorker3.PauseFlag)
                                    Global.wk3.Resume();

                                // Busy-waits until ThreadWorker3 moves SetupFlag off READ.
                                // Application.DoEvents keeps the window painting and lets other UI
                                // events run while waiting. If the flag never leaves READ, this
                                // loop does not end.
                                while (ThreadWorker3.SetupFlag == (byte)ThreadWorker3.SetupFlagEnum.READ)
                                    Application.DoEvents();
                                // After the worker has left READ, delay(10) pauses briefly before
                                // the next row is filled.
                                delay(10);
                            }
                        }
                    }
                    else if (Global.ScanSlot3CardModel[2] == 7)
                    {
                        // Model 7 always walks exactly 20 rows, whatever the stored channel total
                        // is. Like the model 2 loop, it fills the cells but leaves the combo lists
                        // as they are.
                        for (int i = 0; i < 20; i++)
                        {
                            Slot3dataGridView3.Rows[i].Cells[0].Style.NullValue = Global.ScanSlot3ChannelParameter[2, i].CH_On;
                            Slot3dataGridView3.Rows[i].Cells[0].Value = Global.ScanSlot3ChannelParameter[2, i].CH_On;
                            Slot3dataGridView3.Rows[i].Cells[1].Style.NullValue = Global.ScanSlot3ChannelParameter[2, i].CardNumberStr;
                            Slot3dataGridView3.Rows[i].Cells[2].Style.NullValue = Global.ScanSlot3ChannelParameter[2, i].Label;
                            Slot3dataGridView3.Rows[i].Cells[3].Style.NullValue = Global.ScanSlot3ChannelParameter[2, i].FunctionStr;
                            Slot3dataGridView3.Rows[i].Cells[4].Style.NullValue = Global.ScanSlot3ChannelParameter[2, i].RangeStr;
                            Slot3dataGridView3.Rows[i].Cells[5].Style.NullValue = Global.ScanSlot3ChannelParameter[2, i].SpeedStr;
                            Slot3dataGridView3.Rows[i].Cells[7].Style.NullValue = Global.ScanSlot3ChannelParameter[2, i].ScaleEnable;
                            Slot3dataGridView3.Rows[i].Cells[7].Value = Global.ScanSlot3ChannelParameter[2, i].ScaleEnable;
                            Slot3dataGridView3.Rows[i].Cells[8].Style.NullValue = Global.ScanSlot3ChannelParameter[2, i].MathMValue;
                            Slot3dataGridView3.Rows[i].Cells[8].Value = Global.ScanSlot3ChannelParameter[2, i].MathMValue;
                            Slot3dataGridView3.Rows[i].Cells[9].Style.NullValue = Global.ScanSlot3ChannelParameter[2, i].MathBValue;
                            Slot3dataGridView3.Rows[i].Cells[9].Value = Global.ScanSlot3ChannelParameter[2, i].MathBValue;
                            Slot3dataGridView3.Rows[i].Cells[10].Style.NullValue = Global.ScanSlot3ChannelParameter[2, i].MathUnit;
                            Slot3dataGridView3.Rows[i].Cells[10].Value = Global.ScanSlot3ChannelParameter[2, i].MathUnit;
                            Slot3dataGridView3.Rows[i].Cells[11].Style.NullValue = Global.ScanSlot3ChannelParameter[2, i].AlarmModeStr;
                            Slot3dataGridView3.Rows[i].Cells[12].Style.NullValue = Global.ScanSlot3ChannelParameter[2, i].AlarmLowValue;
                            Slot3dataGridView3.Rows[i].Cells[12].Value = Global.ScanSlot3ChannelParameter[2, i].AlarmLowValue;
                            Slot3dataGridView3.Rows[i].Cells[13].Style.NullValue = Global.ScanSlot3ChannelParameter[2, i].AlarmHighValue;
                            Slot3dataGridView3.Rows[i].Cells[13].Value = Global.ScanSlot3ChannelParameter[2, i].AlarmHighValue;
                            Slot3dataGridView3.Rows[i].Cells[14].Style.NullValue = Global.ScanSlot3ChannelParameter[2, i].AlarmOutStr;

                            // Scale cells 8 to 10 are unlocked only when scaling is on, as in the
                            // other loops.
                            if (Global.ScanSlot3ChannelParameter[2, i].ScaleEnable)
                            {
                                Slot3dataGridView3.Rows[i].Cells[8].ReadOnly = false;
                                Slot3dataGridView3.Rows[i].Cells[9].ReadOnly = false;
                                Slot3dataGridView3.Rows[i].Cells[10].ReadOnly = false;
                            }
                            else
                            {
                                Slot3dataGridView3.Rows[i].Cells[8].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[9].ReadOnly = true;
                                Slot3dataGridView3.Rows[i].Cells[10].ReadOnly = true;
                            }

                            //set alarm mode
                            switch (Global.ScanSlot3ChannelParameter[2, i].AlarmMode)
                            {
                                // Same alarm-cell rule as the other loops. Off and unknown modes
                                // lock 12 to 15, Lo_Hi unlocks them, Hi locks 12, and Lo locks 13.
                                case (byte)Global.AlarmModeEnum.Off:
                                    {
                                        Slot3dataGridView3.Rows[i].Cells[12].ReadOnly = true;
                                        Slot3dataGridView3.Rows[i].Cells[13].ReadOnly = true;
                                        Slot3dataGridView3.Rows[i].Cells[14].ReadOnly = true;
                                        Slot3dataGridView3.Rows[i].Cells[15].ReadOnly = true;
                                        break;
                                    }
                                case (byte)Global.AlarmModeEnum.Lo_Hi:
                                    {
                                        Slot3dataGridView3.Rows[i].Cells[12].ReadOnly = false;
                                        Slot3dataGridView3.Rows[i].Cells[13].ReadOnly = false;
                                        Slot3dataGridView3.Rows[i].Cells[14].ReadOnly = false;
                                        Slot3dataGridView3.Rows[i].Cells[15].ReadOnly = false;
                                        break;
                                    }
                                case (byte)Global.AlarmModeEnum.Hi:
                                    {
                                        Slot3dataGridView3.Rows[i].Cells[12].ReadOnly = true;
                                        Slot3dataGridView3.Rows[i].Cells[13].ReadOnly = false;
                                        Slot3dataGridView3.Rows[i].Cells[14].ReadOnly = false;
                                        Slot3dataGridView3.Rows[i].Cells[15].ReadOnly = false;
                                        break;
                                    }
                                case (byte)Global.AlarmModeEnum.Lo:
                                    {
                                        Slot3dataGridView3.Rows[i].Cells[12].ReadOnly = false;
                                        Slot3dataGridView3.Rows[i].Cells[13].ReadOnly = true;
                                        Slot3dataGridView3.Rows[i].Cells[14].ReadOnly = false;
                                        Slot3dataGridView3.Rows[i].Cells[15].ReadOnly = false;
                                        break;
                                    }
                                default:
                                    {
                                        Slot3dataGridView3.Rows[i].Cells[12].ReadOnly = true;
                                        Slot3dataGridView3.Rows[i].Cells[13].ReadOnly = true;
                                        Slot3dataGridView3.Rows[i].Cells[14].ReadOnly = true;
                                        Slot3dataGridView3.Rows[i].Cells[15].ReadOnly = true;
                                        break;
                                    }
                            }
                            // The note is written before the optional read request, so the row is
                            // complete first.
                            Slot3dataGridView3.Rows[i].Cells[16].Style.NullValue = Global.ScanSlot3ChannelParameter[2, i].Note;
                            Slot3dataGridView3.Rows[i].Cells[16].Value = Global.ScanSlot3ChannelParameter[2, i].Note;

                            // Same DCV read request as the model 2 loop, with the same conditions:
                            // no scan running on index 2 and demo mode off.
                            if (!Global.ScanStartFlag[2] && !Global.DemoTest &&
                                Global.ScanSlot3ChannelParameter[2, i].Function == (byte)Global.FunctionEnum.DCV &&
                                Global.ScanSlot3ChannelParameter[2, i].Function == (byte)Global.FunctionEnum.DCV)
                            {
                                // This row's label, number text and number are put into the index
                                // 2 switch globals before SetupFlag is set to READ.
                                Global.ScanSwitchOnOff[2] = true;
                                Global.ScanSwitchChannelLabelString[2] = Global.ScanSlot3ChannelParameter[2, i].Label;
                                Global.ScanSwitchChannelString[2] = Global.ScanSlot3ChannelParameter[2, i].CardNumberStr;
                                Global.ScanSwitchChannel[2] = Global.ScanSlot3ChannelParameter[2, i].CardNumber;
                                // Raises the READ request, then resumes worker 3 only if it is
                                // paused.
                                ThreadWorker3.SetupFlag = (byte)ThreadWorker3.SetupFlagEnum.READ;
                                if (ThreadWorker3.PauseFlag)
                                    Global.wk3.Resume();

                                // Waits for the worker to change SetupFlag, pumping UI messages so
                                // the form stays responsive. The wait has no timeout.
                                while (ThreadWorker3.SetupFlag == (byte)ThreadWorker3.SetupFlagEnum.READ)
                                    Application.DoEvents();
                                // Short pause after the read finishes before the next of the 20
                                // rows.
                                delay(10);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error box title follows Global.Languare. English and any unrecognized
                // language both get the English title, and the two Chinese settings get their own
                // titles. The message text is always the exception's own message.
                switch (Global.Languare)
                {
                    case Global.English:
                        {
                            MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                    case Global.TraditionalChinese:
                        {
                            MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                    case Global.SimplifiedChinese:
                        {
                            MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                    default:
                        {
                            MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                }
                // MessageBox.Show blocks, so these two FormTopMost calls run only after the user
                // closes the error box. They go through Invoke, first with true and then with
                // false, in that order.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
    }
}
