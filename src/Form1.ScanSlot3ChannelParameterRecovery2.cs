/*
 * Restores the saved settings at index 1 of the ScanSlot3 channel-parameter arrays into
 * Slot3dataGridView2, row by row, when called with en true. The value of
 * Global.ScanSlot3CardModel[1] decides which rows are filled and how. Card models other than 0, 2
 * and 7 fill Global.ScanSlot3TotalChannel[1] rows and also bind the range and speed combo lists
 * for each measurement function, while models 2 and 7 always fill 32 and 20 rows. For every filled
 * row, the scale columns and the alarm columns are made editable or read-only to match the saved
 * flags. In the model 2 and 7 branches, a row whose Function is FUNC_DCV, while scanning is not
 * started and demo mode is off, also writes that channel into the ScanSwitch globals and hands
 * control to ThreadWorker2, then busy-waits until it leaves REALTIME_INIT. Any exception is shown
 * in a message box whose title follows the current language.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO.Ports;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

using NationalInstruments.Analysis.Math;

using NationalInstruments.VisaNS;
using NPOI.HSSF.Util;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;

using System.Media;
namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Copies the Global.ScanSlot3ChannelParameter[1, i] entries into Slot3dataGridView2. The
        /// grid must already hold at least as many rows as the chosen branch loops over, because
        /// Rows[i] is indexed directly. A shorter grid throws and lands in the catch block, and the
        /// rows before the failing one stay updated.
        /// </summary>
        private void ScanSlot3ChannelParameterRecovery2(bool en)
        {
            // All three branches share this one try, so a failure in any row stops the whole
            // restore at that row rather than skipping just that row.
            try
            {
                // When en is false nothing runs, and the method returns without touching the grid,
                // the globals or the worker.
                if (en)
                {

                    // The first branch covers every card model other than 0, 2 and 7, and only
                    // when the channel count is positive. With a count of zero or less, or with
                    // model 0, no branch matches and the grid is left as it was.
                    if (Global.ScanSlot3CardModel[1] != 0 && Global.ScanSlot3CardModel[1] != 2 && Global.ScanSlot3CardModel[1] != 7 && Global.ScanSlot3TotalChannel[1] > 0)
                    {


                        // The row count comes from ScanSlot3TotalChannel[1]. For example, a value
                        // of 16 fills rows 0 through 15 and leaves any later rows untouched.
                        for (int i = 0; i < Global.ScanSlot3TotalChannel[1]; i++)
                        {
                            // Style.NullValue sets what a cell shows while its Value is null, and
                            // Value sets what the cell stores. Cells given both show and hold the
                            // saved setting, while cells given only NullValue show the saved text
                            // without any stored value being written here.
                            Slot3dataGridView2.Rows[i].Cells[0].Style.NullValue = Global.ScanSlot3ChannelParameter[1, i].CH_On;
                            Slot3dataGridView2.Rows[i].Cells[0].Value = Global.ScanSlot3ChannelParameter[1, i].CH_On;

                            // The card number, function, range, speed, alarm mode and alarm output
                            // columns get only NullValue, so their displayed text depends on their
                            // Value being null.
                            Slot3dataGridView2.Rows[i].Cells[1].Style.NullValue = Global.ScanSlot3ChannelParameter[1, i].CardNumberStr;


                            Slot3dataGridView2.Rows[i].Cells[2].Style.NullValue = Global.ScanSlot3ChannelParameter[1, i].Label;
                            Slot3dataGridView2.Rows[i].Cells[2].Value = Global.ScanSlot3ChannelParameter[1, i].Label;

                            Slot3dataGridView2.Rows[i].Cells[3].Style.NullValue = Global.ScanSlot3ChannelParameter[1, i].FunctionStr;

                            // RangeStr and SpeedStr are only display text here; the entries the
                            // drop-downs offer are set by the Function switch below.
                            Slot3dataGridView2.Rows[i].Cells[4].Style.NullValue = Global.ScanSlot3ChannelParameter[1, i].RangeStr;

                            Slot3dataGridView2.Rows[i].Cells[5].Style.NullValue = Global.ScanSlot3ChannelParameter[1, i].SpeedStr;

                            // No branch touches column 6. Column 7 holds the scale flag, which
                            // later decides whether columns 8 to 10 are editable.
                            Slot3dataGridView2.Rows[i].Cells[7].Style.NullValue = Global.ScanSlot3ChannelParameter[1, i].ScaleEnable;
                            Slot3dataGridView2.Rows[i].Cells[7].Value = Global.ScanSlot3ChannelParameter[1, i].ScaleEnable;

                            // Columns 8, 9 and 10 carry MathMValue, MathBValue and MathUnit. They
                            // are filled even when scaling is off; only their ReadOnly state
                            // changes with the flag.
                            Slot3dataGridView2.Rows[i].Cells[8].Style.NullValue = Global.ScanSlot3ChannelParameter[1, i].MathMValue;
                            Slot3dataGridView2.Rows[i].Cells[8].Value = Global.ScanSlot3ChannelParameter[1, i].MathMValue;

                            Slot3dataGridView2.Rows[i].Cells[9].Style.NullValue = Global.ScanSlot3ChannelParameter[1, i].MathBValue;
                            Slot3dataGridView2.Rows[i].Cells[9].Value = Global.ScanSlot3ChannelParameter[1, i].MathBValue;

                            Slot3dataGridView2.Rows[i].Cells[10].Style.NullValue = Global.ScanSlot3ChannelParameter[1, i].MathUnit;
                            Slot3dataGridView2.Rows[i].Cells[10].Value = Global.ScanSlot3ChannelParameter[1, i].MathUnit;


                            // The alarm mode text in column 11 is display only. The ReadOnly
                            // layout of columns 12 to 15 follows the numeric AlarmMode further
                            // down, not this string.
                            Slot3dataGridView2.Rows[i].Cells[11].Style.NullValue = Global.ScanSlot3ChannelParameter[1, i].AlarmModeStr;

                            Slot3dataGridView2.Rows[i].Cells[12].Style.NullValue = Global.ScanSlot3ChannelParameter[1, i].AlarmLowValue;
                            Slot3dataGridView2.Rows[i].Cells[12].Value = Global.ScanSlot3ChannelParameter[1, i].AlarmLowValue;

                            Slot3dataGridView2.Rows[i].Cells[13].Style.NullValue = Global.ScanSlot3ChannelParameter[1, i].AlarmHighValue;
                            Slot3dataGridView2.Rows[i].Cells[13].Value = Global.ScanSlot3ChannelParameter[1, i].AlarmHighValue;

                            Slot3dataGridView2.Rows[i].Cells[14].Style.NullValue = Global.ScanSlot3ChannelParameter[1, i].AlarmOutStr;

                            // Columns 4 and 5 are cast to combo-box cells so that their lists can
                            // be swapped. If either column is not a combo-box column, the cast
                            // throws InvalidCastException and the catch block reports it.
                            DataGridViewComboBoxCell rcell = (DataGridViewComboBoxCell)(Slot3dataGridView2.Rows[i].Cells[4]);
                            DataGridViewComboBoxCell scell = (DataGridViewComboBoxCell)(Slot3dataGridView2.Rows[i].Cells[5]);

                            // Picks the range list for column 4 and the speed list for column 5
                            // from the channel's Function code. Every case sets both, so a row
                            // never keeps lists left over from an earlier restore.
                            switch (Global.ScanSlot3ChannelParameter[1, i].Function)
                            {

                                case Global.FUNC_DCV:
                                    rcell.DataSource = ScanDCVRangeTable;
                                    scell.DataSource = ScanDCSpeedTable;
                                    break;
                                case Global.FUNC_ACV:
                                    rcell.DataSource = ScanACVRangeTable;
                                    scell.DataSource = ScanACSpeedTable;
                                    break;
                                // Both resistance codes, FUNC_2WR and FUNC_2WCOMP, share the ohm
                                // range list and the DC speed list.
                                case Global.FUNC_2WR:
                                case Global.FUNC_2WCOMP:
                                    rcell.DataSource = ScanOHMRangeTable;
                                    scell.DataSource = ScanDCSpeedTable;
                                    break;
                                case Global.FUNC_DCI:
                                    rcell.DataSource = ScanDCIRangeTable;
                                    scell.DataSource = ScanDCSpeedTable;
                                    break;
                                case Global.FUNC_ACI:
                                    rcell.DataSource = ScanACIRangeTable;
                                    scell.DataSource = ScanACSpeedTable;
                                    break;
                                // FUNC_FREQ here and FUNC_PER below take the same pair: the ACV
                                // range list with the frequency speed list.
                                case Global.FUNC_FREQ:
                                    rcell.DataSource = ScanACVRangeTable;
                                    scell.DataSource = ScanFREQSpeedTable;
                                    break;
                                case Global.FUNC_PER:
                                    rcell.DataSource = ScanACVRangeTable;
                                    scell.DataSource = ScanFREQSpeedTable;
                                    break;
                                // FUNC_TEMP gets no range choices but keeps the DC speed list,
                                // whereas FUNC_RTD below gets no choices for either.
                                case Global.FUNC_TEMP:
                                    rcell.DataSource = ScanNONERangeTable;
                                    scell.DataSource = ScanDCSpeedTable;
                                    break;
                                case Global.FUNC_RTD:
                                    rcell.DataSource = ScanNONERangeTable;
                                    scell.DataSource = ScanNONESpeedTable;
                                    break;
                                case Global.FUNC_STRAIN:
                                    // For strain, the range list follows StrainSenseMethod: 0
                                    // selects the DCV ranges, and any other value, such as 1,
                                    // selects the ohm ranges. The speed list is DC in both cases.
                                    if (Global.ScanSlot3ChannelParameter[1, i].StrainSenseMethod == 0)
                                    {
                                        rcell.DataSource = ScanDCVRangeTable;
                                        scell.DataSource = ScanDCSpeedTable;
                                    }
                                    else
                                    {
                                        rcell.DataSource = ScanOHMRangeTable;
                                        scell.DataSource = ScanDCSpeedTable;
                                    }
                                    break;
                                // FUNC_CAP has its own range list but no speed choices.
                                case Global.FUNC_CAP:
                                    rcell.DataSource = ScanCAPRangeTable;
                                    scell.DataSource = ScanNONESpeedTable;
                                    break;
                                // Any Function code not listed falls back to the empty range and
                                // speed tables.
                                default:
                                    rcell.DataSource = ScanNONERangeTable;
                                    scell.DataSource = ScanNONESpeedTable;
                                    break;
                            }


                            // The scale inputs in columns 8 to 10 are editable only while
                            // ScaleEnable is true, so the saved M, B and unit values cannot be
                            // edited while scaling is off.
                            if (Global.ScanSlot3ChannelParameter[1, i].ScaleEnable)
                            {
                                Slot3dataGridView2.Rows[i].Cells[8].ReadOnly = false;
                                Slot3dataGridView2.Rows[i].Cells[9].ReadOnly = false;
                                Slot3dataGridView2.Rows[i].Cells[10].ReadOnly = false;

                            }
                            else
                            {
                                Slot3dataGridView2.Rows[i].Cells[8].ReadOnly = true;
                                Slot3dataGridView2.Rows[i].Cells[9].ReadOnly = true;
                                Slot3dataGridView2.Rows[i].Cells[10].ReadOnly = true;

                            }

                            // AlarmMode decides which of column 12 (low value), column 13 (high
                            // value), column 14 and column 15 the user may edit. The cases differ
                            // only in those four ReadOnly flags.
                            switch (Global.ScanSlot3ChannelParameter[1, i].AlarmMode)
                            {

                                case Global.AlarmOff:
                                    Slot3dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                    Slot3dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                    Slot3dataGridView2.Rows[i].Cells[14].ReadOnly = true;
                                    Slot3dataGridView2.Rows[i].Cells[15].ReadOnly = true;
                                    break;
                                // With both limits active, all four alarm columns are editable.
                                case Global.AlarmAboveBelow:
                                    Slot3dataGridView2.Rows[i].Cells[12].ReadOnly = false;
                                    Slot3dataGridView2.Rows[i].Cells[13].ReadOnly = false;
                                    Slot3dataGridView2.Rows[i].Cells[14].ReadOnly = false;
                                    Slot3dataGridView2.Rows[i].Cells[15].ReadOnly = false;
                                    break;
                                // AlarmAbove locks the low limit in column 12 and leaves the high
                                // limit, column 14 and column 15 editable. AlarmBelow below is the
                                // mirror image and locks column 13 instead.
                                case Global.AlarmAbove:
                                    Slot3dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                    Slot3dataGridView2.Rows[i].Cells[13].ReadOnly = false;
                                    Slot3dataGridView2.Rows[i].Cells[14].ReadOnly = false;
                                    Slot3dataGridView2.Rows[i].Cells[15].ReadOnly = false;
                                    break;
                                case Global.AlarmBelow:
                                    Slot3dataGridView2.Rows[i].Cells[12].ReadOnly = false;
                                    Slot3dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                    Slot3dataGridView2.Rows[i].Cells[14].ReadOnly = false;
                                    Slot3dataGridView2.Rows[i].Cells[15].ReadOnly = false;
                                    break;
                                // An unknown AlarmMode is handled like AlarmOff, with all four
                                // alarm columns locked.
                                default:
                                    Slot3dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                    Slot3dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                    Slot3dataGridView2.Rows[i].Cells[14].ReadOnly = true;
                                    Slot3dataGridView2.Rows[i].Cells[15].ReadOnly = true;
                                    break;
                            }

                            // The note in column 16 is written last for each row, after the
                            // ReadOnly flags, so a failure earlier in the row leaves that row's
                            // note unchanged.
                            Slot3dataGridView2.Rows[i].Cells[16].Style.NullValue = Global.ScanSlot3ChannelParameter[1, i].Note;
                            Slot3dataGridView2.Rows[i].Cells[16].Value = Global.ScanSlot3ChannelParameter[1, i].Note;

                        }

                    }

                    else if (Global.ScanSlot3CardModel[1] == 2)
                    {
                        // Model 2 always walks exactly 32 rows, whatever ScanSlot3TotalChannel[1]
                        // holds. Both the grid and the second dimension of the parameter array
                        // must therefore have at least 32 entries.
                        for (int i = 0; i < 32; i++)
                        {

                            Slot3dataGridView2.Rows[i].Cells[0].Style.NullValue = Global.ScanSlot3ChannelParameter[1, i].CH_On;
                            Slot3dataGridView2.Rows[i].Cells[0].Value = Global.ScanSlot3ChannelParameter[1, i].CH_On;

                            Slot3dataGridView2.Rows[i].Cells[1].Style.NullValue = Global.ScanSlot3ChannelParameter[1, i].CardNumberStr;


                            // Here the label gets only NullValue, while the first branch also
                            // writes Value, so the label shows only while the cell's Value is
                            // null.
                            Slot3dataGridView2.Rows[i].Cells[2].Style.NullValue = Global.ScanSlot3ChannelParameter[1, i].Label;

                            Slot3dataGridView2.Rows[i].Cells[3].Style.NullValue = Global.ScanSlot3ChannelParameter[1, i].FunctionStr;




                            // No range or speed lists are bound in this branch. Columns 4 and 5
                            // keep whatever DataSource they already had and only get display text.
                            Slot3dataGridView2.Rows[i].Cells[4].Style.NullValue = Global.ScanSlot3ChannelParameter[1, i].RangeStr;

                            Slot3dataGridView2.Rows[i].Cells[5].Style.NullValue = Global.ScanSlot3ChannelParameter[1, i].SpeedStr;

                            Slot3dataGridView2.Rows[i].Cells[7].Style.NullValue = Global.ScanSlot3ChannelParameter[1, i].ScaleEnable;
                            Slot3dataGridView2.Rows[i].Cells[7].Value = Global.ScanSlot3ChannelParameter[1, i].ScaleEnable;

                            Slot3dataGridView2.Rows[i].Cells[8].Style.NullValue = Global.ScanSlot3ChannelParameter[1, i].MathMValue;
                            Slot3dataGridView2.Rows[i].Cells[8].Value = Global.ScanSlot3ChannelParameter[1, i].MathMValue;

                            Slot3dataGridView2.Rows[i].Cells[9].Style.NullValue = Global.ScanSlot3ChannelParameter[1, i].MathBValue;
                            Slot3dataGridView2.Rows[i].Cells[9].Value = Global.ScanSlot3ChannelParameter[1, i].MathBValue;

                            Slot3dataGridView2.Rows[i].Cells[10].Style.NullValue = Global.ScanSlot3ChannelParameter[1, i].MathUnit;
                            Slot3dataGridView2.Rows[i].Cells[10].Value = Global.ScanSlot3ChannelParameter[1, i].MathUnit;


                            Slot3dataGridView2.Rows[i].Cells[11].Style.NullValue = Global.ScanSlot3ChannelParameter[1, i].AlarmModeStr;

                            Slot3dataGridView2.Rows[i].Cells[12].Style.NullValue = Global.ScanSlot3ChannelParameter[1, i].AlarmLowValue;
                            Slot3dataGridView2.Rows[i].Cells[12].Value = Global.ScanSlot3ChannelParameter[1, i].AlarmLowValue;

                            Slot3dataGridView2.Rows[i].Cells[13].Style.NullValue = Global.ScanSlot3ChannelParameter[1, i].AlarmHighValue;
                            Slot3dataGridView2.Rows[i].Cells[13].Value = Global.ScanSlot3ChannelParameter[1, i].AlarmHighValue;

                            Slot3dataGridView2.Rows[i].Cells[14].Style.NullValue = Global.ScanSlot3ChannelParameter[1, i].AlarmOutStr;


                            // The scale and alarm ReadOnly rules of the first branch apply in the
                            // same way to each of the 32 rows.
                            if (Global.ScanSlot3ChannelParameter[1, i].ScaleEnable)
                            {
                                Slot3dataGridView2.Rows[i].Cells[8].ReadOnly = false;
                                Slot3dataGridView2.Rows[i].Cells[9].ReadOnly = false;
                                Slot3dataGridView2.Rows[i].Cells[10].ReadOnly = false;

                            }
                            else
                            {
                                Slot3dataGridView2.Rows[i].Cells[8].ReadOnly = true;
                                Slot3dataGridView2.Rows[i].Cells[9].ReadOnly = true;
                                Slot3dataGridView2.Rows[i].Cells[10].ReadOnly = true;

                            }

                            switch (Global.ScanSlot3ChannelParameter[1, i].AlarmMode)
                            {

                                case Global.AlarmOff:
                                    Slot3dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                    Slot3dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                    Slot3dataGridView2.Rows[i].Cells[14].ReadOnly = true;
                                    Slot3dataGridView2.Rows[i].Cells[15].ReadOnly = true;
                                    break;
                                case Global.AlarmAboveBelow:
                                    Slot3dataGridView2.Rows[i].Cells[12].ReadOnly = false;
                                    Slot3dataGridView2.Rows[i].Cells[13].ReadOnly = false;
                                    Slot3dataGridView2.Rows[i].Cells[14].ReadOnly = false;
                                    Slot3dataGridView2.Rows[i].Cells[15].ReadOnly = false;
                                    break;
                                case Global.AlarmAbove:
                                    Slot3dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                    Slot3dataGridView2.Rows[i].Cells[13].ReadOnly = false;
                                    Slot3dataGridView2.Rows[i].Cells[14].ReadOnly = false;
                                    Slot3dataGridView2.Rows[i].Cells[15].ReadOnly = false;
                                    break;
                                case Global.AlarmBelow:
                                    Slot3dataGridView2.Rows[i].Cells[12].ReadOnly = false;
                                    Slot3dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                    Slot3dataGridView2.Rows[i].Cells[14].ReadOnly = false;
                                    Slot3dataGridView2.Rows[i].Cells[15].ReadOnly = false;
                                    break;
                                default:
                                    Slot3dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                    Slot3dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                    Slot3dataGridView2.Rows[i].Cells[14].ReadOnly = true;
                                    Slot3dataGridView2.Rows[i].Cells[15].ReadOnly = true;
                                    break;
                            }

                            // The note is written before the DCV check below, so a row's grid
                            // content is complete before any worker setup for it begins.
                            Slot3dataGridView2.Rows[i].Cells[16].Style.NullValue = Global.ScanSlot3ChannelParameter[1, i].Note;
                            Slot3dataGridView2.Rows[i].Cells[16].Value = Global.ScanSlot3ChannelParameter[1, i].Note;


                            

                            // Runs only while index 1 is not scanning and demo mode is off, and
                            // only for rows whose Function equals FUNC_DCV, since both halves of
                            // the inner test compare the same field. The check runs once per row:
                            // with three DCV rows, for example, the worker setup below runs three
                            // times, and the switch globals end up holding the last of those rows.
                            if (!Global.ScanStartFlag[1] && (Global.DemoTest == false) && ((Global.ScanSlot3ChannelParameter[1, i].Function == Global.FUNC_DCV) && (Global.ScanSlot3ChannelParameter[1, i].Function == Global.FUNC_DCV)))
                            {
                                // These globals are assigned before SetupFlag is raised, so they
                                // are already in place when the worker is resumed below.
                                Global.ScanSwitchOnOff[1] = true;

                                Global.ScanSwitchChannelLabelString[1] = Global.ScanSlot3ChannelParameter[1, i].Label;
                                Global.ScanSwitchChannelString[1] = Global.ScanSlot3ChannelParameter[1, i].CardNumberStr;
                                Global.ScanSwitchChannel[1] = Global.ScanSlot3ChannelParameter[1, i].CardNumber;

                                // Setting SetupFlag to REALTIME_INIT and then resuming Global.wk2,
                                // but only if ThreadWorker2.PauseFlag is set, hands the setup to
                                // that worker. Resume is not called when the pause flag is clear.
                                ThreadWorker2.SetupFlag = Global.REALTIME_INIT;
                                if (ThreadWorker2.PauseFlag) Global.wk2.Resume();
                                // Busy-waits on the UI thread until other code changes SetupFlag
                                // away from REALTIME_INIT. Application.DoEvents keeps the form
                                // processing messages meanwhile, so other UI events can run during
                                // the wait. If the flag is never changed, this loop does not end.
                                while (ThreadWorker2.SetupFlag == Global.REALTIME_INIT)
                                {
                                    Application.DoEvents();
                                }
                                // delay(10) is called after each finished setup, before the next
                                // row is processed.
                                delay(10);
                            }

                        }

                    }

                    else if (Global.ScanSlot3CardModel[1] == 7)
                    {
                        // Model 7 walks exactly 20 rows. Otherwise this branch repeats the model 2
                        // steps, including the label set only as NullValue and no binding of range
                        // or speed lists.
                        for (int i = 0; i < 20; i++)
                        {

                            Slot3dataGridView2.Rows[i].Cells[0].Style.NullValue = Global.ScanSlot3ChannelParameter[1, i].CH_On;
                            Slot3dataGridView2.Rows[i].Cells[0].Value = Global.ScanSlot3ChannelParameter[1, i].CH_On;

                            Slot3dataGridView2.Rows[i].Cells[1].Style.NullValue = Global.ScanSlot3ChannelParameter[1, i].CardNumberStr;


                            Slot3dataGridView2.Rows[i].Cells[2].Style.NullValue = Global.ScanSlot3ChannelParameter[1, i].Label;

                            Slot3dataGridView2.Rows[i].Cells[3].Style.NullValue = Global.ScanSlot3ChannelParameter[1, i].FunctionStr;



                            // As in the model 2 branch, range and speed are display text only,
                            // with no DataSource change.
                            Slot3dataGridView2.Rows[i].Cells[4].Style.NullValue = Global.ScanSlot3ChannelParameter[1, i].RangeStr;

                            Slot3dataGridView2.Rows[i].Cells[5].Style.NullValue = Global.ScanSlot3ChannelParameter[1, i].SpeedStr;

                            Slot3dataGridView2.Rows[i].Cells[7].Style.NullValue = Global.ScanSlot3ChannelParameter[1, i].ScaleEnable;
                            Slot3dataGridView2.Rows[i].Cells[7].Value = Global.ScanSlot3ChannelParameter[1, i].ScaleEnable;

                            Slot3dataGridView2.Rows[i].Cells[8].Style.NullValue = Global.ScanSlot3ChannelParameter[1, i].MathMValue;
                            Slot3dataGridView2.Rows[i].Cells[8].Value = Global.ScanSlot3ChannelParameter[1, i].MathMValue;

                            Slot3dataGridView2.Rows[i].Cells[9].Style.NullValue = Global.ScanSlot3ChannelParameter[1, i].MathBValue;
                            Slot3dataGridView2.Rows[i].Cells[9].Value = Global.ScanSlot3ChannelParameter[1, i].MathBValue;

                            Slot3dataGridView2.Rows[i].Cells[10].Style.NullValue = Global.ScanSlot3ChannelParameter[1, i].MathUnit;
                            Slot3dataGridView2.Rows[i].Cells[10].Value = Global.ScanSlot3ChannelParameter[1, i].MathUnit;


                            Slot3dataGridView2.Rows[i].Cells[11].Style.NullValue = Global.ScanSlot3ChannelParameter[1, i].AlarmModeStr;

                            Slot3dataGridView2.Rows[i].Cells[12].Style.NullValue = Global.ScanSlot3ChannelParameter[1, i].AlarmLowValue;
                            Slot3dataGridView2.Rows[i].Cells[12].Value = Global.ScanSlot3ChannelParameter[1, i].AlarmLowValue;

                            Slot3dataGridView2.Rows[i].Cells[13].Style.NullValue = Global.ScanSlot3ChannelParameter[1, i].AlarmHighValue;
                            Slot3dataGridView2.Rows[i].Cells[13].Value = Global.ScanSlot3ChannelParameter[1, i].AlarmHighValue;

                            Slot3dataGridView2.Rows[i].Cells[14].Style.NullValue = Global.ScanSlot3ChannelParameter[1, i].AlarmOutStr;


                            if (Global.ScanSlot3ChannelParameter[1, i].ScaleEnable)
                            {
                                Slot3dataGridView2.Rows[i].Cells[8].ReadOnly = false;
                                Slot3dataGridView2.Rows[i].Cells[9].ReadOnly = false;
                                Slot3dataGridView2.Rows[i].Cells[10].ReadOnly = false;

                            }
                            else
                            {
                                Slot3dataGridView2.Rows[i].Cells[8].ReadOnly = true;
                                Slot3dataGridView2.Rows[i].Cells[9].ReadOnly = true;
                                Slot3dataGridView2.Rows[i].Cells[10].ReadOnly = true;

                            }

                            switch (Global.ScanSlot3ChannelParameter[1, i].AlarmMode)
                            {

                                case Global.AlarmOff:
                                    Slot3dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                    Slot3dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                    Slot3dataGridView2.Rows[i].Cells[14].ReadOnly = true;
                                    Slot3dataGridView2.Rows[i].Cells[15].ReadOnly = true;
                                    break;
                                case Global.AlarmAboveBelow:
                                    Slot3dataGridView2.Rows[i].Cells[12].ReadOnly = false;
                                    Slot3dataGridView2.Rows[i].Cells[13].ReadOnly = false;
                                    Slot3dataGridView2.Rows[i].Cells[14].ReadOnly = false;
                                    Slot3dataGridView2.Rows[i].Cells[15].ReadOnly = false;
                                    break;
                                case Global.AlarmAbove:
                                    Slot3dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                    Slot3dataGridView2.Rows[i].Cells[13].ReadOnly = false;
                                    Slot3dataGridView2.Rows[i].Cells[14].ReadOnly = false;
                                    Slot3dataGridView2.Rows[i].Cells[15].ReadOnly = false;
                                    break;
                                case Global.AlarmBelow:
                                    Slot3dataGridView2.Rows[i].Cells[12].ReadOnly = false;
                                    Slot3dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                    Slot3dataGridView2.Rows[i].Cells[14].ReadOnly = false;
                                    Slot3dataGridView2.Rows[i].Cells[15].ReadOnly = false;
                                    break;
                                default:
                                    Slot3dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                    Slot3dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                    Slot3dataGridView2.Rows[i].Cells[14].ReadOnly = true;
                                    Slot3dataGridView2.Rows[i].Cells[15].ReadOnly = true;
                                    break;
                            }

                            Slot3dataGridView2.Rows[i].Cells[16].Style.NullValue = Global.ScanSlot3ChannelParameter[1, i].Note;
                            Slot3dataGridView2.Rows[i].Cells[16].Value = Global.ScanSlot3ChannelParameter[1, i].Note;

                            // This is the same DCV-only worker setup as in the model 2 branch,
                            // checked for each of the 20 rows.
                            if (!Global.ScanStartFlag[1] && (Global.DemoTest == false) && ((Global.ScanSlot3ChannelParameter[1, i].Function == Global.FUNC_DCV) && (Global.ScanSlot3ChannelParameter[1, i].Function == Global.FUNC_DCV)))
                            {
                                Global.ScanSwitchOnOff[1] = true;

                                Global.ScanSwitchChannelLabelString[1] = Global.ScanSlot3ChannelParameter[1, i].Label;
                                Global.ScanSwitchChannelString[1] = Global.ScanSlot3ChannelParameter[1, i].CardNumberStr;
                                Global.ScanSwitchChannel[1] = Global.ScanSlot3ChannelParameter[1, i].CardNumber;

                                // Each qualifying row restarts the REALTIME_INIT handshake with
                                // ThreadWorker2, and the loop waits for the worker to leave that
                                // state before going on to the next row.
                                ThreadWorker2.SetupFlag = Global.REALTIME_INIT;
                                if (ThreadWorker2.PauseFlag) Global.wk2.Resume();
                                while (ThreadWorker2.SetupFlag == Global.REALTIME_INIT)
                                {
                                    Application.DoEvents();
                                }
                                delay(10);
                            }
                        }

                    }



                } 
            }

            catch (Exception ex)
            {
                // The dialog title follows Global.Languare: English, Traditional and Simplified
                // each have their own caption, and any other value falls back to the English one.
                // The message text is always the exception's Message.
                switch (Global.Languare)
                {
                    case Global.English:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case Global.Traditional:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case Global.Simplified:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // After the dialog closes, FormTopMost is called first with true and then with
                // false through this.Invoke, so both calls run on the form's UI thread in that
                // order.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });

            }
        }

    }
}
