/*
 * Copies the stored channel settings for slot 3 from Global.ScanSlot3ChannelParameter into the
 * rows of Slot3dataGridView1, one row per channel, and sets which cells of each row the user may
 * edit. The card model in Global.ScanSlot3CardModel[0] picks one of three branches. The first is a
 * general branch sized by Global.ScanSlot3TotalChannel[0] that also binds the range and speed
 * choice lists to each channel's function. The other two are fixed-size branches for models 2 and
 * 7 that skip that binding. In those two fixed-size branches, each channel whose Function is 1 is
 * also handed to the worker thread through the Global.ScanSwitch* fields and
 * ThreadWorker1.SetupFlag, and the UI thread waits for that hand-off before filling the next row.
 * Any exception ends the whole pass and is shown in a message box titled according to
 * Global.Languare.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using NationalInstruments.VisaNS;
using NationalInstruments.UI.WindowsForms;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using NationalInstruments.UI;
using NPOI.HSSF.Util;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;


namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        #region ____背景掃描設置_Parameter____
        /// <summary>
        /// Does nothing unless en is true. The grid must already hold at least as many rows as the
        /// chosen branch loops over (TotalChannel[0], 32 or 20). A shorter grid throws an
        /// out-of-range exception, which the catch below reports, leaving the earlier rows filled
        /// and the later ones untouched.
        /// </summary>
        private void ScanSlot3ChannelParameterRecovery1(bool en)
        {
            try
            {
                if (en)
                {
                    // General branch: any model other than 0, 2 and 7, and only when at least one
                    // channel is counted. For example, model 1 with TotalChannel[0] = 8 fills rows
                    // 0 to 7. Model 0 matches none of the three branches, so nothing changes, and
                    // the same holds for a general model whose count is 0 or less.
                    if ((Global.ScanSlot3CardModel[0] != 0) && (Global.ScanSlot3CardModel[0] != 2) && (Global.ScanSlot3CardModel[0] != 7) && (Global.ScanSlot3TotalChannel[0] > 0))
                    {
                        // x1 is both the grid row index and the second index into
                        // ScanSlot3ChannelParameter, so row n always shows entry [0, n].
                        for (int x1 = 0; x1 < Global.ScanSlot3TotalChannel[0]; x1++)
                        {
                            // Where a column holds an editable value, it gets both Style.NullValue
                            // and Value. NullValue is what the grid draws whenever the cell's
                            // Value is null, so the stored setting is still what appears if the
                            // Value is empty.
                            Slot3dataGridView1.Rows[x1].Cells[0].Style.NullValue = Global.ScanSlot3ChannelParameter[0, x1].CH_On;
                            Slot3dataGridView1.Rows[x1].Cells[0].Value = Global.ScanSlot3ChannelParameter[0, x1].CH_On;

                            // Channel number, function, range and speed are written only as
                            // NullValue. This method leaves their Value as it is, so the stored
                            // string is what shows only while that Value is null. Column 6 is not
                            // touched anywhere in this method.
                            Slot3dataGridView1.Rows[x1].Cells[1].Style.NullValue = Global.ScanSlot3ChannelParameter[0, x1].CardNumberStr;
                            Slot3dataGridView1.Rows[x1].Cells[2].Style.NullValue = Global.ScanSlot3ChannelParameter[0, x1].Label;
                            Slot3dataGridView1.Rows[x1].Cells[2].Value = Global.ScanSlot3ChannelParameter[0, x1].Label;
                            Slot3dataGridView1.Rows[x1].Cells[3].Style.NullValue = Global.ScanSlot3ChannelParameter[0, x1].FunctionStr;
                            Slot3dataGridView1.Rows[x1].Cells[4].Style.NullValue = Global.ScanSlot3ChannelParameter[0, x1].RangeStr;
                            Slot3dataGridView1.Rows[x1].Cells[5].Style.NullValue = Global.ScanSlot3ChannelParameter[0, x1].SpeedStr;

                            // Columns 7 to 10 hold the scaling switch and its M value, B value and
                            // unit. Whether 8 to 10 can be edited is decided further down from
                            // ScaleEnable.
                            Slot3dataGridView1.Rows[x1].Cells[7].Style.NullValue = Global.ScanSlot3ChannelParameter[0, x1].ScaleEnable;
                            Slot3dataGridView1.Rows[x1].Cells[7].Value = Global.ScanSlot3ChannelParameter[0, x1].ScaleEnable;
                            Slot3dataGridView1.Rows[x1].Cells[8].Style.NullValue = Global.ScanSlot3ChannelParameter[0, x1].MathMValue;
                            Slot3dataGridView1.Rows[x1].Cells[8].Value = Global.ScanSlot3ChannelParameter[0, x1].MathMValue;
                            Slot3dataGridView1.Rows[x1].Cells[9].Style.NullValue = Global.ScanSlot3ChannelParameter[0, x1].MathBValue;
                            Slot3dataGridView1.Rows[x1].Cells[9].Value = Global.ScanSlot3ChannelParameter[0, x1].MathBValue;
                            Slot3dataGridView1.Rows[x1].Cells[10].Style.NullValue = Global.ScanSlot3ChannelParameter[0, x1].MathUnit;
                            Slot3dataGridView1.Rows[x1].Cells[10].Value = Global.ScanSlot3ChannelParameter[0, x1].MathUnit;

                            // Columns 11 to 14 carry the alarm mode, low and high limits and alarm
                            // output. Mode and output text are shown through NullValue only, like
                            // the function column. Column 15 is never filled here; it is only
                            // locked or unlocked by the alarm switch below.
                            Slot3dataGridView1.Rows[x1].Cells[11].Style.NullValue = Global.ScanSlot3ChannelParameter[0, x1].AlarmModeStr;
                            Slot3dataGridView1.Rows[x1].Cells[12].Style.NullValue = Global.ScanSlot3ChannelParameter[0, x1].AlarmLowValue;
                            Slot3dataGridView1.Rows[x1].Cells[12].Value = Global.ScanSlot3ChannelParameter[0, x1].AlarmLowValue;
                            Slot3dataGridView1.Rows[x1].Cells[13].Style.NullValue = Global.ScanSlot3ChannelParameter[0, x1].AlarmHighValue;
                            Slot3dataGridView1.Rows[x1].Cells[13].Value = Global.ScanSlot3ChannelParameter[0, x1].AlarmHighValue;
                            Slot3dataGridView1.Rows[x1].Cells[14].Style.NullValue = Global.ScanSlot3ChannelParameter[0, x1].AlarmOutStr;

                            // The range and speed cells are cast to combo-box cells so their
                            // choice lists can follow the channel's function. If either column is
                            // not a combo-box column, the cast throws and the catch reports it.
                            // Only this general branch rebinds these lists.
                            DataGridViewComboBoxCell Range = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[x1].Cells[4];
                            DataGridViewComboBoxCell Speed = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[x1].Cells[5];
                            // Picks the range and speed list pair from the numeric Function code.
                            // Codes with no case of their own, such as 0 or 13, fall to default
                            // and get the NONE lists for both.
                            switch (Global.ScanSlot3ChannelParameter[0, x1].Function)
                            {
                                // Codes 1 and 2 use the DC and AC voltage range lists. The AC
                                // codes 2 and 4 share the AC speed list, while codes 1, 3, 5, 6,
                                // 10 and both paths of code 12 use the DC speed list.
                                case 1:
                                    Range.DataSource = ScanDCVRangeTable;
                                    Speed.DataSource = ScanDCSpeedTable;
                                    break;
                                case 2:
                                    Range.DataSource = ScanACVRangeTable;
                                    Speed.DataSource = ScanACSpeedTable;
                                    break;
                                // Codes 5 and 6 fall through to one body and get the same
                                // resistance range list.
                                case 5:
                                case 6:
                                    Range.DataSource = ScanOHMRangeTable;
                                    Speed.DataSource = ScanDCSpeedTable;
                                    break;
                                case 3:
                                    Range.DataSource = ScanDCIRangeTable;
                                    Speed.DataSource = ScanDCSpeedTable;
                                    break;
                                case 4:
                                    Range.DataSource = ScanACIRangeTable;
                                    Speed.DataSource = ScanACSpeedTable;
                                    break;
                                // Codes 7 and 8 are separate cases with the same body: AC voltage
                                // ranges with the frequency speed list.
                                case 7:
                                    Range.DataSource = ScanACVRangeTable;
                                    Speed.DataSource = ScanFREQSpeedTable;
                                    break;
                                case 8:
                                    Range.DataSource = ScanACVRangeTable;
                                    Speed.DataSource = ScanFREQSpeedTable;
                                    break;
                                // Code 10 has no range choices but keeps the DC speed list. Code 9
                                // gets NONE for both, the same pair as default.
                                case 10:
                                    Range.DataSource = ScanNONERangeTable;
                                    Speed.DataSource = ScanDCSpeedTable;
                                    break;
                                case 9:
                                    Range.DataSource = ScanNONERangeTable;
                                    Speed.DataSource = ScanNONESpeedTable;
                                    break;
                                // Code 12 depends on StrainSenseMethod: 0 gives the voltage range
                                // list and any other value gives the resistance list. Both paths
                                // use the DC speed list.
                                case 12:
                                    if (Global.ScanSlot3ChannelParameter[0, x1].StrainSenseMethod == 0)
                                    {
                                        Range.DataSource = ScanDCVRangeTable;
                                        Speed.DataSource = ScanDCSpeedTable;
                                    }
                                    else
                                    {
                                        Range.DataSource = ScanOHMRangeTable;
                                        Speed.DataSource = ScanDCSpeedTable;
                                    }
                                    break;
                                // Code 11 uses the capacitance range list with the NONE speed
                                // list.
                                case 11:
                                    Range.DataSource = ScanCAPRangeTable;
                                    Speed.DataSource = ScanNONESpeedTable;
                                    break;
                                default:
                                    Range.DataSource = ScanNONERangeTable;
                                    Speed.DataSource = ScanNONESpeedTable;
                                    break;
                            }
                            // Scaling columns 8 to 10 are editable only while ScaleEnable is true.
                            // Otherwise they stay locked, still showing the stored M, B and unit.
                            if (Global.ScanSlot3ChannelParameter[0, x1].ScaleEnable)
                            {
                                Slot3dataGridView1.Rows[x1].Cells[8].ReadOnly = false;
                                Slot3dataGridView1.Rows[x1].Cells[9].ReadOnly = false;
                                Slot3dataGridView1.Rows[x1].Cells[10].ReadOnly = false;
                            }
                            else
                            {
                                Slot3dataGridView1.Rows[x1].Cells[8].ReadOnly = true;
                                Slot3dataGridView1.Rows[x1].Cells[9].ReadOnly = true;
                                Slot3dataGridView1.Rows[x1].Cells[10].ReadOnly = true;
                            }
                            // AlarmMode sets the lock on columns 12 to 15. Mode 1 unlocks all
                            // four, and mode 0 or any value other than 1 to 3 locks all four. Mode
                            // 2 locks only the low limit in 12, and mode 3 locks only the high
                            // limit in 13, leaving the other three editable. For example,
                            // AlarmMode = 2 leaves 12 locked and 13, 14 and 15 editable.
                            switch (Global.ScanSlot3ChannelParameter[0, x1].AlarmMode)
                            {
                                case 0:
                                    Slot3dataGridView1.Rows[x1].Cells[12].ReadOnly = true;
                                    Slot3dataGridView1.Rows[x1].Cells[13].ReadOnly = true;
                                    Slot3dataGridView1.Rows[x1].Cells[14].ReadOnly = true;
                                    Slot3dataGridView1.Rows[x1].Cells[15].ReadOnly = true;
                                    break;
                                case 1:
                                    Slot3dataGridView1.Rows[x1].Cells[12].ReadOnly = false;
                                    Slot3dataGridView1.Rows[x1].Cells[13].ReadOnly = false;
                                    Slot3dataGridView1.Rows[x1].Cells[14].ReadOnly = false;
                                    Slot3dataGridView1.Rows[x1].Cells[15].ReadOnly = false;
                                    break;
                                case 2:
                                    Slot3dataGridView1.Rows[x1].Cells[12].ReadOnly = true;
                                    Slot3dataGridView1.Rows[x1].Cells[13].ReadOnly = false;
                                    Slot3dataGridView1.Rows[x1].Cells[14].ReadOnly = false;
                                    Slot3dataGridView1.Rows[x1].Cells[15].ReadOnly = false;
                                    break;
                                case 3:
                                    Slot3dataGridView1.Rows[x1].Cells[12].ReadOnly = false;
                                    Slot3dataGridView1.Rows[x1].Cells[13].ReadOnly = true;
                                    Slot3dataGridView1.Rows[x1].Cells[14].ReadOnly = false;
                                    Slot3dataGridView1.Rows[x1].Cells[15].ReadOnly = false;
                                    break;
                                default:
                                    Slot3dataGridView1.Rows[x1].Cells[12].ReadOnly = true;
                                    Slot3dataGridView1.Rows[x1].Cells[13].ReadOnly = true;
                                    Slot3dataGridView1.Rows[x1].Cells[14].ReadOnly = true;
                                    Slot3dataGridView1.Rows[x1].Cells[15].ReadOnly = true;
                                    break;
                            }
                            // The note column is written last in every branch, after the locks,
                            // with both NullValue and Value.
                            Slot3dataGridView1.Rows[x1].Cells[16].Style.NullValue = Global.ScanSlot3ChannelParameter[0, x1].Note;
                            Slot3dataGridView1.Rows[x1].Cells[16].Value = Global.ScanSlot3ChannelParameter[0, x1].Note;
                        }
                    }
                    else if (Global.ScanSlot3CardModel[0] == 2)
                    {
                        // Model 2 always fills exactly 32 rows, regardless of
                        // Global.ScanSlot3TotalChannel[0], and does not rebind the range and speed
                        // lists, so those combo cells keep whatever lists they already have.
                        for (int x1 = 0; x1 < 32; x1++)
                        {
                            Slot3dataGridView1.Rows[x1].Cells[0].Style.NullValue = Global.ScanSlot3ChannelParameter[0, x1].CH_On;
                            Slot3dataGridView1.Rows[x1].Cells[0].Value = Global.ScanSlot3ChannelParameter[0, x1].CH_On;

                            Slot3dataGridView1.Rows[x1].Cells[1].Style.NullValue = Global.ScanSlot3ChannelParameter[0, x1].CardNumberStr;
                            // Unlike the general branch, the label column here gets only
                            // NullValue. Any existing Value in column 2 stays in place and is
                            // shown instead of the stored label.
                            Slot3dataGridView1.Rows[x1].Cells[2].Style.NullValue = Global.ScanSlot3ChannelParameter[0, x1].Label;
                            Slot3dataGridView1.Rows[x1].Cells[3].Style.NullValue = Global.ScanSlot3ChannelParameter[0, x1].FunctionStr;
                            Slot3dataGridView1.Rows[x1].Cells[4].Style.NullValue = Global.ScanSlot3ChannelParameter[0, x1].RangeStr;
                            Slot3dataGridView1.Rows[x1].Cells[5].Style.NullValue = Global.ScanSlot3ChannelParameter[0, x1].SpeedStr;

                            Slot3dataGridView1.Rows[x1].Cells[7].Style.NullValue = Global.ScanSlot3ChannelParameter[0, x1].ScaleEnable;
                            Slot3dataGridView1.Rows[x1].Cells[7].Value = Global.ScanSlot3ChannelParameter[0, x1].ScaleEnable;
                            Slot3dataGridView1.Rows[x1].Cells[8].Style.NullValue = Global.ScanSlot3ChannelParameter[0, x1].MathMValue;
                            Slot3dataGridView1.Rows[x1].Cells[8].Value = Global.ScanSlot3ChannelParameter[0, x1].MathMValue;
                            Slot3dataGridView1.Rows[x1].Cells[9].Style.NullValue = Global.ScanSlot3ChannelParameter[0, x1].MathBValue;
                            Slot3dataGridView1.Rows[x1].Cells[9].Value = Global.ScanSlot3ChannelParameter[0, x1].MathBValue;
                            Slot3dataGridView1.Rows[x1].Cells[10].Style.NullValue = Global.ScanSlot3ChannelParameter[0, x1].MathUnit;
                            Slot3dataGridView1.Rows[x1].Cells[10].Value = Global.ScanSlot3ChannelParameter[0, x1].MathUnit;

                            Slot3dataGridView1.Rows[x1].Cells[11].Style.NullValue = Global.ScanSlot3ChannelParameter[0, x1].AlarmModeStr;
                            Slot3dataGridView1.Rows[x1].Cells[12].Style.NullValue = Global.ScanSlot3ChannelParameter[0, x1].AlarmLowValue;
                            Slot3dataGridView1.Rows[x1].Cells[12].Value = Global.ScanSlot3ChannelParameter[0, x1].AlarmLowValue;
                            Slot3dataGridView1.Rows[x1].Cells[13].Style.NullValue = Global.ScanSlot3ChannelParameter[0, x1].AlarmHighValue;
                            Slot3dataGridView1.Rows[x1].Cells[13].Value = Global.ScanSlot3ChannelParameter[0, x1].AlarmHighValue;
                            Slot3dataGridView1.Rows[x1].Cells[14].Style.NullValue = Global.ScanSlot3ChannelParameter[0, x1].AlarmOutStr;

                            if (Global.ScanSlot3ChannelParameter[0, x1].ScaleEnable)
                            {
                                Slot3dataGridView1.Rows[x1].Cells[8].ReadOnly = false;
                                Slot3dataGridView1.Rows[x1].Cells[9].ReadOnly = false;
                                Slot3dataGridView1.Rows[x1].Cells[10].ReadOnly = false;
                            }
                            else
                            {
                                Slot3dataGridView1.Rows[x1].Cells[8].ReadOnly = true;
                                Slot3dataGridView1.Rows[x1].Cells[9].ReadOnly = true;
                                Slot3dataGridView1.Rows[x1].Cells[10].ReadOnly = true;
                            }
                            switch (Global.ScanSlot3ChannelParameter[0, x1].AlarmMode)
                            {
                                case 0:
                                    Slot3dataGridView1.Rows[x1].Cells[12].ReadOnly = true;
                                    Slot3dataGridView1.Rows[x1].Cells[13].ReadOnly = true;
                                    Slot3dataGridView1.Rows[x1].Cells[14].ReadOnly = true;
                                    Slot3dataGridView1.Rows[x1].Cells[15].ReadOnly = true;
                                    break;
                                case 1:
                                    Slot3dataGridView1.Rows[x1].Cells[12].ReadOnly = false;
                                    Slot3dataGridView1.Rows[x1].Cells[13].ReadOnly = false;
                                    Slot3dataGridView1.Rows[x1].Cells[14].ReadOnly = false;
                                    Slot3dataGridView1.Rows[x1].Cells[15].ReadOnly = false;
                                    break;
                                case 2:
                                    Slot3dataGridView1.Rows[x1].Cells[12].ReadOnly = true;
                                    Slot3dataGridView1.Rows[x1].Cells[13].ReadOnly = false;
                                    Slot3dataGridView1.Rows[x1].Cells[14].ReadOnly = false;
                                    Slot3dataGridView1.Rows[x1].Cells[15].ReadOnly = false;
                                    break;
                                case 3:
                                    Slot3dataGridView1.Rows[x1].Cells[12].ReadOnly = false;
                                    Slot3dataGridView1.Rows[x1].Cells[13].ReadOnly = true;
                                    Slot3dataGridView1.Rows[x1].Cells[14].ReadOnly = false;
                                    Slot3dataGridView1.Rows[x1].Cells[15].ReadOnly = false;
                                    break;
                                default:
                                    Slot3dataGridView1.Rows[x1].Cells[12].ReadOnly = true;
                                    Slot3dataGridView1.Rows[x1].Cells[13].ReadOnly = true;
                                    Slot3dataGridView1.Rows[x1].Cells[14].ReadOnly = true;
                                    Slot3dataGridView1.Rows[x1].Cells[15].ReadOnly = true;
                                    break;
                            }
                            Slot3dataGridView1.Rows[x1].Cells[16].Style.NullValue = Global.ScanSlot3ChannelParameter[0, x1].Note;
                            Slot3dataGridView1.Rows[x1].Cells[16].Value = Global.ScanSlot3ChannelParameter[0, x1].Note;

                            // After the row is filled, a channel whose Function is 1 is sent to
                            // the worker, but only while no scan is running (ScanStartFlag[0] is
                            // false) and demo mode is off. Both Function tests compare with 1, so
                            // the check reduces to Function == 1. Every matching row among the 32
                            // triggers its own hand-off, one after another.
                            if (!Global.ScanStartFlag[0] && !Global.DemoTest && Global.ScanSlot3ChannelParameter[0, x1].Function == 1 && Global.ScanSlot3ChannelParameter[0, x1].Function == 1)
                            {
                                // The target channel is passed through shared Global fields at
                                // index 0: the on/off flag, label, channel text and channel
                                // number. Each matching row overwrites them, and the wait below
                                // holds the next row back until SetupFlag leaves 4.
                                Global.ScanSwitchOnOff[0] = true;
                                Global.ScanSwitchChannelLabelString[0] = Global.ScanSlot3ChannelParameter[0, x1].Label;
                                Global.ScanSwitchChannelString[0] = Global.ScanSlot3ChannelParameter[0, x1].CardNumberStr;
                                Global.ScanSwitchChannel[0] = Global.ScanSlot3ChannelParameter[0, x1].CardNumber;

                                // Setting SetupFlag to 4 is the request. If
                                // ThreadWorker1.PauseFlag reports the worker as paused, Global.wk1
                                // is resumed so the request can be picked up.
                                ThreadWorker1.SetupFlag = 4;
                                // The while loop that follows spins on the UI thread until
                                // something else changes SetupFlag from 4. It calls
                                // Application.DoEvents on each pass, so the window keeps
                                // processing messages and other UI handlers can run during the
                                // wait. If SetupFlag never leaves 4, the loop does not end and the
                                // rows after this one are never filled.
                                if (ThreadWorker1.PauseFlag) Global.wk1.Resume();
                                while (ThreadWorker1.SetupFlag == 4) Application.DoEvents();
                                // A short delay(10) follows each completed hand-off before the
                                // loop moves to the next row.
                                delay(10);
                            }
                        }
                    }
                    else if (Global.ScanSlot3CardModel[0] == 7)
                    {
                        // Model 7 follows the same steps as model 2 over a fixed 20 rows. This
                        // includes the label shown through NullValue only, no rebinding of the
                        // range and speed lists, and the worker hand-off for Function 1 channels.
                        for (int x1 = 0; x1 < 20; x1++)
                        {
                            Slot3dataGridView1.Rows[x1].Cells[0].Style.NullValue = Global.ScanSlot3ChannelParameter[0, x1].CH_On;
                            Slot3dataGridView1.Rows[x1].Cells[0].Value = Global.ScanSlot3ChannelParameter[0, x1].CH_On;

                            Slot3dataGridView1.Rows[x1].Cells[1].Style.NullValue = Global.ScanSlot3ChannelParameter[0, x1].CardNumberStr;
                            Slot3dataGridView1.Rows[x1].Cells[2].Style.NullValue = Global.ScanSlot3ChannelParameter[0, x1].Label;
                            Slot3dataGridView1.Rows[x1].Cells[3].Style.NullValue = Global.ScanSlot3ChannelParameter[0, x1].FunctionStr;
                            Slot3dataGridView1.Rows[x1].Cells[4].Style.NullValue = Global.ScanSlot3ChannelParameter[0, x1].RangeStr;
                            Slot3dataGridView1.Rows[x1].Cells[5].Style.NullValue = Global.ScanSlot3ChannelParameter[0, x1].SpeedStr;

                            Slot3dataGridView1.Rows[x1].Cells[7].Style.NullValue = Global.ScanSlot3ChannelParameter[0, x1].ScaleEnable;
                            Slot3dataGridView1.Rows[x1].Cells[7].Value = Global.ScanSlot3ChannelParameter[0, x1].ScaleEnable;
                            Slot3dataGridView1.Rows[x1].Cells[8].Style.NullValue = Global.ScanSlot3ChannelParameter[0, x1].MathMValue;
                            Slot3dataGridView1.Rows[x1].Cells[8].Value = Global.ScanSlot3ChannelParameter[0, x1].MathMValue;
                            Slot3dataGridView1.Rows[x1].Cells[9].Style.NullValue = Global.ScanSlot3ChannelParameter[0, x1].MathBValue;
                            Slot3dataGridView1.Rows[x1].Cells[9].Value = Global.ScanSlot3ChannelParameter[0, x1].MathBValue;
                            Slot3dataGridView1.Rows[x1].Cells[10].Style.NullValue = Global.ScanSlot3ChannelParameter[0, x1].MathUnit;
                            Slot3dataGridView1.Rows[x1].Cells[10].Value = Global.ScanSlot3ChannelParameter[0, x1].MathUnit;

                            Slot3dataGridView1.Rows[x1].Cells[11].Style.NullValue = Global.ScanSlot3ChannelParameter[0, x1].AlarmModeStr;
                            Slot3dataGridView1.Rows[x1].Cells[12].Style.NullValue = Global.ScanSlot3ChannelParameter[0, x1].AlarmLowValue;
                            Slot3dataGridView1.Rows[x1].Cells[12].Value = Global.ScanSlot3ChannelParameter[0, x1].AlarmLowValue;
                            Slot3dataGridView1.Rows[x1].Cells[13].Style.NullValue = Global.ScanSlot3ChannelParameter[0, x1].AlarmHighValue;
                            Slot3dataGridView1.Rows[x1].Cells[13].Value = Global.ScanSlot3ChannelParameter[0, x1].AlarmHighValue;
                            Slot3dataGridView1.Rows[x1].Cells[14].Style.NullValue = Global.ScanSlot3ChannelParameter[0, x1].AlarmOutStr;

                            if (Global.ScanSlot3ChannelParameter[0, x1].ScaleEnable)
                            {
                                Slot3dataGridView1.Rows[x1].Cells[8].ReadOnly = false;
                                Slot3dataGridView1.Rows[x1].Cells[9].ReadOnly = false;
                                Slot3dataGridView1.Rows[x1].Cells[10].ReadOnly = false;
                            }
                            else
                            {
                                Slot3dataGridView1.Rows[x1].Cells[8].ReadOnly = true;
                                Slot3dataGridView1.Rows[x1].Cells[9].ReadOnly = true;
                                Slot3dataGridView1.Rows[x1].Cells[10].ReadOnly = true;
                            }
                            switch (Global.ScanSlot3ChannelParameter[0, x1].AlarmMode)
                            {
                                case 0:
                                    Slot3dataGridView1.Rows[x1].Cells[12].ReadOnly = true;
                                    Slot3dataGridView1.Rows[x1].Cells[13].ReadOnly = true;
                                    Slot3dataGridView1.Rows[x1].Cells[14].ReadOnly = true;
                                    Slot3dataGridView1.Rows[x1].Cells[15].ReadOnly = true;
                                    break;
                                case 1:
                                    Slot3dataGridView1.Rows[x1].Cells[12].ReadOnly = false;
                                    Slot3dataGridView1.Rows[x1].Cells[13].ReadOnly = false;
                                    Slot3dataGridView1.Rows[x1].Cells[14].ReadOnly = false;
                                    Slot3dataGridView1.Rows[x1].Cells[15].ReadOnly = false;
                                    break;
                                case 2:
                                    Slot3dataGridView1.Rows[x1].Cells[12].ReadOnly = true;
                                    Slot3dataGridView1.Rows[x1].Cells[13].ReadOnly = false;
                                    Slot3dataGridView1.Rows[x1].Cells[14].ReadOnly = false;
                                    Slot3dataGridView1.Rows[x1].Cells[15].ReadOnly = false;
                                    break;
                                case 3:
                                    Slot3dataGridView1.Rows[x1].Cells[12].ReadOnly = false;
                                    Slot3dataGridView1.Rows[x1].Cells[13].ReadOnly = true;
                                    Slot3dataGridView1.Rows[x1].Cells[14].ReadOnly = false;
                                    Slot3dataGridView1.Rows[x1].Cells[15].ReadOnly = false;
                                    break;
                                default:
                                    Slot3dataGridView1.Rows[x1].Cells[12].ReadOnly = true;
                                    Slot3dataGridView1.Rows[x1].Cells[13].ReadOnly = true;
                                    Slot3dataGridView1.Rows[x1].Cells[14].ReadOnly = true;
                                    Slot3dataGridView1.Rows[x1].Cells[15].ReadOnly = true;
                                    break;
                            }
                            Slot3dataGridView1.Rows[x1].Cells[16].Style.NullValue = Global.ScanSlot3ChannelParameter[0, x1].Note;
                            Slot3dataGridView1.Rows[x1].Cells[16].Value = Global.ScanSlot3ChannelParameter[0, x1].Note;

                            // Same hand-off as in the model 2 branch. The index-0 fields are
                            // overwritten, the worker is asked through SetupFlag 4, and the UI
                            // thread waits for SetupFlag to change before the next of the 20 rows.
                            if (!Global.ScanStartFlag[0] && !Global.DemoTest && Global.ScanSlot3ChannelParameter[0, x1].Function == 1 && Global.ScanSlot3ChannelParameter[0, x1].Function == 1)
                            {
                                Global.ScanSwitchOnOff[0] = true;
                                Global.ScanSwitchChannelLabelString[0] = Global.ScanSlot3ChannelParameter[0, x1].Label;
                                Global.ScanSwitchChannelString[0] = Global.ScanSlot3ChannelParameter[0, x1].CardNumberStr;
                                Global.ScanSwitchChannel[0] = Global.ScanSlot3ChannelParameter[0, x1].CardNumber;

                                ThreadWorker1.SetupFlag = 4;
                                if (ThreadWorker1.PauseFlag) Global.wk1.Resume();
                                while (ThreadWorker1.SetupFlag == 4) Application.DoEvents();
                                delay(10);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // An exception from any branch lands here and ends the loop at the failing row, so
                // later rows keep their old contents. The message box title follows
                // Global.Languare: 1 and 2 give the two Chinese titles, and every other value
                // gives the English one.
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
                // After the box is closed, FormTopMost is called on the form's thread through
                // Invoke, first with true and then with false. Invoke waits for each call to
                // finish, so the two always run in that order.
                this.Invoke(new FormTopMostHandler(FormTopMost), true /* Run Type */);
                this.Invoke(new FormTopMostHandler(FormTopMost), false /* Run Type */);
            }
        }
        #endregion ____背景掃描設置_Parameter____
    }
}
