/*
 * Copies the stored settings for the channels at index 3 of the Slot 1 arrays into the rows of
 * Slot1dataGridView4, and sets which cells of each row a user may edit.
 * ScanSlot1ChannelParameterRecovery4 picks one of three paths from Global.ScanSlot1CardModel[3].
 * The general path is sized by Global.ScanSlot1TotalChannel[3] and also binds each row's range and
 * speed drop-downs to tables chosen by measurement function. The MODEL_16AIO path always covers 32
 * rows and the MODEL_31CH path always covers 20. Those two paths also hand each DCV channel to the
 * worker behind ThreadWorker4 through shared Global fields, then wait with UI messages pumping
 * until the worker changes ThreadWorker4.SetupFlag. Any exception stops the work and is shown in a
 * message box whose title follows Global.Languare.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Media;
using System.Security;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.Analysis.Math;
using NationalInstruments.VisaNS;
using System.Data.SqlClient;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using System.Security.Cryptography.X509Certificates;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        #region Scan parameter table
        #endregion

        #region for slot parameter
        /// <summary>
        /// Does nothing when en is false. A MODEL_40CH card matches none of the branches, and
        /// neither does any other model outside the 16AIO and 31CH cases whose
        /// ScanSlot1TotalChannel[3] is zero or less, so the grid keeps its old contents. Index 3 in
        /// every Global array ties this method to Slot1dataGridView4 and ThreadWorker4. The grid
        /// must already hold at least as many rows as the chosen branch walks through.
        /// </summary>
        private void ScanSlot1ChannelParameterRecovery4(bool en)
        {
            // The whole refresh sits in one try block. An exception on any row, such as a row
            // index past the grid's last row or a failed cell cast, ends the loop at that row;
            // rows already written keep their new contents, and later rows keep their old ones.
            try
            {
                if (en)
                {
                    // General path: every model other than the three named ones, provided it
                    // reports at least one channel. For example, with ScanSlot1TotalChannel[3]
                    // equal to 8, rows 0 to 7 are refreshed and any rows after that are left
                    // untouched.
                    if ((Global.ScanSlot1CardModel[3] != (int)Global.CARD1MODEL.MODEL_40CH) &&
                        (Global.ScanSlot1CardModel[3] != (int)Global.CARD1MODEL.MODEL_16AIO) &&
                        (Global.ScanSlot1CardModel[3] != (int)Global.CARD1MODEL.MODEL_31CH) &&
                        (Global.ScanSlot1TotalChannel[3] > 0))
                    {
                        for (int i = 0; i < Global.ScanSlot1TotalChannel[3]; i++)
                        {
                            // Each editable value is written both as Style.NullValue, which the
                            // grid shows while the cell's Value is null, and as Value. The cell
                            // therefore shows the stored setting even if its Value is later
                            // cleared.
                            Slot1dataGridView4.Rows[i].Cells[0].Style.NullValue = Global.ScanSlot1ChannelParameter[3, i].CH_On;
                            Slot1dataGridView4.Rows[i].Cells[0].Value = Global.ScanSlot1ChannelParameter[3, i].CH_On;

                            // Cells 1, 3, 4 and 5 (channel number, function, range and speed) get
                            // only a Style.NullValue. Their shown text comes from the stored
                            // strings as long as their Value stays null.
                            Slot1dataGridView4.Rows[i].Cells[1].Style.NullValue = Global.ScanSlot1ChannelParameter[3, i].CardNumberStr;
                            Slot1dataGridView4.Rows[i].Cells[2].Style.NullValue = Global.ScanSlot1ChannelParameter[3, i].Label;
                            Slot1dataGridView4.Rows[i].Cells[2].Value = Global.ScanSlot1ChannelParameter[3, i].Label;

                            Slot1dataGridView4.Rows[i].Cells[3].Style.NullValue = Global.ScanSlot1ChannelParameter[3, i].FunctionStr;
                            Slot1dataGridView4.Rows[i].Cells[4].Style.NullValue = Global.ScanSlot1ChannelParameter[3, i].RangeStr;
                            Slot1dataGridView4.Rows[i].Cells[5].Style.NullValue = Global.ScanSlot1ChannelParameter[3, i].SpeedStr;

                            // Cells 7 to 10 hold the scale flag, the MathM and MathB values and
                            // the unit. Whether cells 8 to 10 can be edited is decided further
                            // down from ScaleEnable.
                            Slot1dataGridView4.Rows[i].Cells[7].Style.NullValue = Global.ScanSlot1ChannelParameter[3, i].ScaleEnable;
                            Slot1dataGridView4.Rows[i].Cells[7].Value = Global.ScanSlot1ChannelParameter[3, i].ScaleEnable;
                            Slot1dataGridView4.Rows[i].Cells[8].Style.NullValue = Global.ScanSlot1ChannelParameter[3, i].MathMValue;
                            Slot1dataGridView4.Rows[i].Cells[8].Value = Global.ScanSlot1ChannelParameter[3, i].MathMValue;
                            Slot1dataGridView4.Rows[i].Cells[9].Style.NullValue = Global.ScanSlot1ChannelParameter[3, i].MathBValue;
                            Slot1dataGridView4.Rows[i].Cells[9].Value = Global.ScanSlot1ChannelParameter[3, i].MathBValue;
                            Slot1dataGridView4.Rows[i].Cells[10].Style.NullValue = Global.ScanSlot1ChannelParameter[3, i].MathUnit;
                            Slot1dataGridView4.Rows[i].Cells[10].Value = Global.ScanSlot1ChannelParameter[3, i].MathUnit;

                            // Cells 11 to 14 carry the alarm mode, the low and high limits and the
                            // alarm output. Of these, 11 and 14 get only a NullValue. The alarm
                            // switch further down sets which of cells 12 to 15 can be edited.
                            Slot1dataGridView4.Rows[i].Cells[11].Style.NullValue = Global.ScanSlot1ChannelParameter[3, i].AlarmModeStr;
                            Slot1dataGridView4.Rows[i].Cells[12].Style.NullValue = Global.ScanSlot1ChannelParameter[3, i].AlarmLowValue;
                            Slot1dataGridView4.Rows[i].Cells[12].Value = Global.ScanSlot1ChannelParameter[3, i].AlarmLowValue;
                            Slot1dataGridView4.Rows[i].Cells[13].Style.NullValue = Global.ScanSlot1ChannelParameter[3, i].AlarmHighValue;
                            Slot1dataGridView4.Rows[i].Cells[13].Value = Global.ScanSlot1ChannelParameter[3, i].AlarmHighValue;
                            Slot1dataGridView4.Rows[i].Cells[14].Style.NullValue = Global.ScanSlot1ChannelParameter[3, i].AlarmOutStr;

                            // These direct casts require cells 4 and 5 to be
                            // DataGridViewComboBoxCell. Any other cell type throws
                            // InvalidCastException, which ends the refresh through the catch
                            // block.
                            DataGridViewComboBoxCell RangeCmbRow = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[4];
                            DataGridViewComboBoxCell SpeedCmbRow = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[i].Cells[5];
                            // Binds the range and speed drop-downs to the tables for the stored
                            // function code, so the lists a user can pick from fit that function.
                            // A function code not listed here falls to the default case, which
                            // gives both lists the NONE tables.
                            switch (Global.ScanSlot1ChannelParameter[3, i].Function)
                            {
                                case (int)Global.FunctionEnum.DCV:
                                    RangeCmbRow.DataSource = ScanDCVRangeTable;
                                    SpeedCmbRow.DataSource = ScanDCSpeedTable;
                                    break;
                                case (int)Global.FunctionEnum.ACV:
                                    RangeCmbRow.DataSource = ScanACVRangeTable;
                                    SpeedCmbRow.DataSource = ScanACSpeedTable;
                                    break;
                                // Both resistance functions use the ohm ranges together with the
                                // DC speed table.
                                case (int)Global.FunctionEnum.T2WIREOHM:
                                case (int)Global.FunctionEnum.T4WIREOHM:
                                    RangeCmbRow.DataSource = ScanOHMRangeTable;
                                    SpeedCmbRow.DataSource = ScanDCSpeedTable;
                                    break;
                                case (int)Global.FunctionEnum.DCI:
                                    RangeCmbRow.DataSource = ScanDCIRangeTable;
                                    SpeedCmbRow.DataSource = ScanDCSpeedTable;
                                    break;
                                case (int)Global.FunctionEnum.ACI:
                                    RangeCmbRow.DataSource = ScanACIRangeTable;
                                    SpeedCmbRow.DataSource = ScanACSpeedTable;
                                    break;
                                // FREQ and Period both reuse the AC voltage range table, paired
                                // with the frequency speed table.
                                case (int)Global.FunctionEnum.FREQ:
                                    RangeCmbRow.DataSource = ScanACVRangeTable;
                                    SpeedCmbRow.DataSource = ScanFREQSpeedTable;
                                    break;
                                case (int)Global.FunctionEnum.Period:
                                    RangeCmbRow.DataSource = ScanACVRangeTable;
                                    SpeedCmbRow.DataSource = ScanFREQSpeedTable;
                                    break;
                                // The diode function gets the NONE range table but still offers
                                // the DC speeds. TOTALIZE below gets NONE tables for both lists.
                                case (int)Global.FunctionEnum.DIRDIODE:
                                    RangeCmbRow.DataSource = ScanNONERangeTable;
                                    SpeedCmbRow.DataSource = ScanDCSpeedTable;
                                    break;
                                case (int)Global.FunctionEnum.TOTALIZE:
                                    RangeCmbRow.DataSource = ScanNONERangeTable;
                                    SpeedCmbRow.DataSource = ScanNONESpeedTable;
                                    break;
                                // For DCVSTRAIN the range list depends on StrainSenseMethod: 0
                                // selects the DC voltage ranges and any other value selects the
                                // ohm ranges. The speed list is the DC table either way.
                                case (int)Global.FunctionEnum.DCVSTRAIN:
                                    if (Global.ScanSlot1ChannelParameter[3, i].StrainSenseMethod == 0)
                                    {
                                        RangeCmbRow.DataSource = ScanDCVRangeTable;
                                        SpeedCmbRow.DataSource = ScanDCSpeedTable;
                                    }
                                    else
                                    {
                                        RangeCmbRow.DataSource = ScanOHMRangeTable;
                                        SpeedCmbRow.DataSource = ScanDCSpeedTable;
                                    }
                                    break;
                                // Capacitance gets its own range table but the NONE speed table.
                                case (int)Global.FunctionEnum.CAPACITANCE:
                                    RangeCmbRow.DataSource = ScanCAPRangeTable;
                                    SpeedCmbRow.DataSource = ScanNONESpeedTable;
                                    break;
                                default:
                                    RangeCmbRow.DataSource = ScanNONERangeTable;
                                    SpeedCmbRow.DataSource = ScanNONESpeedTable;
                                    break;
                            }
                            // The MathM, MathB and unit cells can be edited only while scaling is
                            // enabled for the channel. Otherwise they are locked, but their stored
                            // values are still shown.
                            if (Global.ScanSlot1ChannelParameter[3, i].ScaleEnable)
                            {
                                Slot1dataGridView4.Rows[i].Cells[8].ReadOnly = false;
                                Slot1dataGridView4.Rows[i].Cells[9].ReadOnly = false;
                                Slot1dataGridView4.Rows[i].Cells[10].ReadOnly = false;
                            }
                            else
                            {
                                Slot1dataGridView4.Rows[i].Cells[8].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[9].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[10].ReadOnly = true;
                            }

                            // AlarmMode decides which alarm cells can be edited. Mode 0 locks
                            // cells 12 to 15, mode 1 unlocks all four, mode 2 locks only the
                            // low-limit cell 12, and mode 3 locks only the high-limit cell 13. Any
                            // other value locks all four, the same as mode 0. For example,
                            // AlarmMode 3 leaves cells 12, 14 and 15 open.
                            switch (Global.ScanSlot1ChannelParameter[3, i].AlarmMode)
                            {
                                case 0:
                                    Slot1dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                    Slot1dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                    Slot1dataGridView4.Rows[i].Cells[14].ReadOnly = true;
                                    // Cell 15 is never given a value in this method; only its
                                    // ReadOnly state follows the alarm mode.
                                    Slot1dataGridView4.Rows[i].Cells[15].ReadOnly = true;
                                    break;
                                case 1:
                                    Slot1dataGridView4.Rows[i].Cells[12].ReadOnly = false;
                                    Slot1dataGridView4.Rows[i].Cells[13].ReadOnly = false;
                                    Slot1dataGridView4.Rows[i].Cells[14].ReadOnly = false;
                                    Slot1dataGridView4.Rows[i].Cells[15].ReadOnly = false;
                                    break;
                                case 2:
                                    Slot1dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                    Slot1dataGridView4.Rows[i].Cells[13].ReadOnly = false;
                                    Slot1dataGridView4.Rows[i].Cells[14].ReadOnly = false;
                                    Slot1dataGridView4.Rows[i].Cells[15].ReadOnly = false;
                                    break;
                                case 3:
                                    Slot1dataGridView4.Rows[i].Cells[12].ReadOnly = false;
                                    Slot1dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                    Slot1dataGridView4.Rows[i].Cells[14].ReadOnly = false;
                                    Slot1dataGridView4.Rows[i].Cells[15].ReadOnly = false;
                                    break;
                                default:
                                    Slot1dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                    Slot1dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                    Slot1dataGridView4.Rows[i].Cells[14].ReadOnly = true;
                                    Slot1dataGridView4.Rows[i].Cells[15].ReadOnly = true;
                                    break;
                            }
                            // The note in cell 16 is written last in each row, after the edit
                            // states have been set.
                            Slot1dataGridView4.Rows[i].Cells[16].Style.NullValue = Global.ScanSlot1ChannelParameter[3, i].Note;
                            Slot1dataGridView4.Rows[i].Cells[16].Value = Global.ScanSlot1ChannelParameter[3, i].Note;
                        }
                    }
                    else if (Global.ScanSlot1CardModel[3] == (int)Global.CARD1MODEL.MODEL_16AIO)
                    {
                        // MODEL_16AIO path: exactly 32 rows are filled whatever
                        // ScanSlot1TotalChannel[3] holds, so both the grid and the parameter array
                        // need at least 32 entries here. Unlike the general path, this path writes
                        // the label only as a NullValue and does not rebind the range and speed
                        // lists.
                        for (int i = 0; i < 32; i++)
                        {
                            Slot1dataGridView4.Rows[i].Cells[0].Style.NullValue = Global.ScanSlot1ChannelParameter[3, i].CH_On;
                            Slot1dataGridView4.Rows[i].Cells[0].Value = Global.ScanSlot1ChannelParameter[3, i].CH_On;

                            Slot1dataGridView4.Rows[i].Cells[1].Style.NullValue = Global.ScanSlot1ChannelParameter[3, i].CardNumberStr;
                            // Only the NullValue is set for the label here, so a Value already
                            // present in cell 2 stays and hides the stored label.
                            Slot1dataGridView4.Rows[i].Cells[2].Style.NullValue = Global.ScanSlot1ChannelParameter[3, i].Label;

                            Slot1dataGridView4.Rows[i].Cells[3].Style.NullValue = Global.ScanSlot1ChannelParameter[3, i].FunctionStr;
                            Slot1dataGridView4.Rows[i].Cells[4].Style.NullValue = Global.ScanSlot1ChannelParameter[3, i].RangeStr;
                            Slot1dataGridView4.Rows[i].Cells[5].Style.NullValue = Global.ScanSlot1ChannelParameter[3, i].SpeedStr;

                            Slot1dataGridView4.Rows[i].Cells[7].Style.NullValue = Global.ScanSlot1ChannelParameter[3, i].ScaleEnable;
                            Slot1dataGridView4.Rows[i].Cells[7].Value = Global.ScanSlot1ChannelParameter[3, i].ScaleEnable;
                            Slot1dataGridView4.Rows[i].Cells[8].Style.NullValue = Global.ScanSlot1ChannelParameter[3, i].MathMValue;
                            Slot1dataGridView4.Rows[i].Cells[8].Value = Global.ScanSlot1ChannelParameter[3, i].MathMValue;
                            Slot1dataGridView4.Rows[i].Cells[9].Style.NullValue = Global.ScanSlot1ChannelParameter[3, i].MathBValue;
                            Slot1dataGridView4.Rows[i].Cells[9].Value = Global.ScanSlot1ChannelParameter[3, i].MathBValue;
                            Slot1dataGridView4.Rows[i].Cells[10].Style.NullValue = Global.ScanSlot1ChannelParameter[3, i].MathUnit;
                            Slot1dataGridView4.Rows[i].Cells[10].Value = Global.ScanSlot1ChannelParameter[3, i].MathUnit;

                            Slot1dataGridView4.Rows[i].Cells[11].Style.NullValue = Global.ScanSlot1ChannelParameter[3, i].AlarmModeStr;
                            Slot1dataGridView4.Rows[i].Cells[12].Style.NullValue = Global.ScanSlot1ChannelParameter[3, i].AlarmLowValue;
                            Slot1dataGridView4.Rows[i].Cells[12].Value = Global.ScanSlot1ChannelParameter[3, i].AlarmLowValue;
                            Slot1dataGridView4.Rows[i].Cells[13].Style.NullValue = Global.ScanSlot1ChannelParameter[3, i].AlarmHighValue;
                            Slot1dataGridView4.Rows[i].Cells[13].Value = Global.ScanSlot1ChannelParameter[3, i].AlarmHighValue;
                            Slot1dataGridView4.Rows[i].Cells[14].Style.NullValue = Global.ScanSlot1ChannelParameter[3, i].AlarmOutStr;

                            // Same scale rule as the general path: cells 8 to 10 are editable only
                            // while ScaleEnable is true.
                            if (Global.ScanSlot1ChannelParameter[3, i].ScaleEnable)
                            {
                                Slot1dataGridView4.Rows[i].Cells[8].ReadOnly = false;
                                Slot1dataGridView4.Rows[i].Cells[9].ReadOnly = false;
                                Slot1dataGridView4.Rows[i].Cells[10].ReadOnly = false;
                            }
                            else
                            {
                                Slot1dataGridView4.Rows[i].Cells[8].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[9].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[10].ReadOnly = true;
                            }

                            // Same alarm-mode mapping as the general path: modes 2 and 3 each lock
                            // one limit cell, and unknown modes lock all four cells.
                            switch (Global.ScanSlot1ChannelParameter[3, i].AlarmMode)
                            {
                                case 0:
                                    Slot1dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                    Slot1dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                    Slot1dataGridView4.Rows[i].Cells[14].ReadOnly = true;
                                    Slot1dataGridView4.Rows[i].Cells[15].ReadOnly = true;
                                    break;
                                case 1:
                                    Slot1dataGridView4.Rows[i].Cells[12].ReadOnly = false;
                                    Slot1dataGridView4.Rows[i].Cells[13].ReadOnly = false;
                                    Slot1dataGridView4.Rows[i].Cells[14].ReadOnly = false;
                                    Slot1dataGridView4.Rows[i].Cells[15].ReadOnly = false;
                                    break;
                                case 2:
                                    Slot1dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                    Slot1dataGridView4.Rows[i].Cells[13].ReadOnly = false;
                                    Slot1dataGridView4.Rows[i].Cells[14].ReadOnly = false;
                                    Slot1dataGridView4.Rows[i].Cells[15].ReadOnly = false;
                                    break;
                                case 3:
                                    Slot1dataGridView4.Rows[i].Cells[12].ReadOnly = false;
                                    Slot1dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                    Slot1dataGridView4.Rows[i].Cells[14].ReadOnly = false;
                                    Slot1dataGridView4.Rows[i].Cells[15].ReadOnly = false;
                                    break;
                                default:
                                    Slot1dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                    Slot1dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                    Slot1dataGridView4.Rows[i].Cells[14].ReadOnly = true;
                                    Slot1dataGridView4.Rows[i].Cells[15].ReadOnly = true;
                                    break;
                            }
                            // The note is written before the switch handoff below, so the row
                            // shows its full contents while the wait runs.
                            Slot1dataGridView4.Rows[i].Cells[16].Style.NullValue = Global.ScanSlot1ChannelParameter[3, i].Note;
                            Slot1dataGridView4.Rows[i].Cells[16].Value = Global.ScanSlot1ChannelParameter[3, i].Note;
                            // A channel is handed to the worker only when its function is DCV,
                            // ScanStartFlag[3] is false and DemoTest is false. Otherwise the row
                            // is only displayed and the loop moves on.
                            if (((Global.ScanStartFlag[3] == false) && (Global.DemoTest == false)) && ((Global.ScanSlot1ChannelParameter[3, i].Function == (int)Global.FunctionEnum.DCV) && (Global.ScanSlot1ChannelParameter[3, i].Function == (int)Global.FunctionEnum.DCV)))
                            {
                                // The worker takes its target from these shared Global fields, so
                                // all four must be filled before SetupFlag is raised.
                                Global.ScanSwitchOnOff[3] = true;
                                Global.ScanSwitchChannelLabelString[3] = Global.ScanSlot1ChannelParameter[3, i].Label;
                                Global.ScanSwitchChannelString[3] = Global.ScanSlot1ChannelParameter[3, i].CardNumberStr;
                                Global.ScanSwitchChannel[3] = Global.ScanSlot1ChannelParameter[3, i].CardNumber;
                                // Setting SetupFlag to 4 tells ThreadWorker4 to act on the fields
                                // above. If the worker is paused, it is resumed first through
                                // Global.wk4 so that it can see the flag.
                                ThreadWorker4.SetupFlag = 4;
                                if (ThreadWorker4.PauseFlag == true) Global.wk4.Resume();      //thread4
                                while (ThreadWorker4.SetupFlag == 4) Application.DoEvents();
                                // The preceding loop spins on the UI thread, processing pending
                                // window messages through Application.DoEvents, and ends only once
                                // something else changes SetupFlag away from 4. Only then does
                                // this short delay run and the next row start. Because every DCV
                                // row repeats the handoff, the Global switch fields end up holding
                                // the last DCV channel in the loop.
                                delay(10);
                            }
                        }
                    }
                    else if (Global.ScanSlot1CardModel[3] == (int)Global.CARD1MODEL.MODEL_31CH)
                    {
                        // MODEL_31CH path: exactly 20 rows are filled whatever
                        // ScanSlot1TotalChannel[3] holds. Apart from that row count it follows the
                        // 16AIO path step for step, including writing the label only as a
                        // NullValue and making the DCV handoff.
                        for (int i = 0; i < 20; i++)
                        {
                            Slot1dataGridView4.Rows[i].Cells[0].Style.NullValue = Global.ScanSlot1ChannelParameter[3, i].CH_On;
                            Slot1dataGridView4.Rows[i].Cells[0].Value = Global.ScanSlot1ChannelParameter[3, i].CH_On;

                            Slot1dataGridView4.Rows[i].Cells[1].Style.NullValue = Global.ScanSlot1ChannelParameter[3, i].CardNumberStr;
                            Slot1dataGridView4.Rows[i].Cells[2].Style.NullValue = Global.ScanSlot1ChannelParameter[3, i].Label;

                            Slot1dataGridView4.Rows[i].Cells[3].Style.NullValue = Global.ScanSlot1ChannelParameter[3, i].FunctionStr;
                            Slot1dataGridView4.Rows[i].Cells[4].Style.NullValue = Global.ScanSlot1ChannelParameter[3, i].RangeStr;
                            Slot1dataGridView4.Rows[i].Cells[5].Style.NullValue = Global.ScanSlot1ChannelParameter[3, i].SpeedStr;

                            Slot1dataGridView4.Rows[i].Cells[7].Style.NullValue = Global.ScanSlot1ChannelParameter[3, i].ScaleEnable;
                            Slot1dataGridView4.Rows[i].Cells[7].Value = Global.ScanSlot1ChannelParameter[3, i].ScaleEnable;
                            Slot1dataGridView4.Rows[i].Cells[8].Style.NullValue = Global.ScanSlot1ChannelParameter[3, i].MathMValue;
                            Slot1dataGridView4.Rows[i].Cells[8].Value = Global.ScanSlot1ChannelParameter[3, i].MathMValue;
                            Slot1dataGridView4.Rows[i].Cells[9].Style.NullValue = Global.ScanSlot1ChannelParameter[3, i].MathBValue;
                            Slot1dataGridView4.Rows[i].Cells[9].Value = Global.ScanSlot1ChannelParameter[3, i].MathBValue;
                            Slot1dataGridView4.Rows[i].Cells[10].Style.NullValue = Global.ScanSlot1ChannelParameter[3, i].MathUnit;
                            Slot1dataGridView4.Rows[i].Cells[10].Value = Global.ScanSlot1ChannelParameter[3, i].MathUnit;

                            Slot1dataGridView4.Rows[i].Cells[11].Style.NullValue = Global.ScanSlot1ChannelParameter[3, i].AlarmModeStr;
                            Slot1dataGridView4.Rows[i].Cells[12].Style.NullValue = Global.ScanSlot1ChannelParameter[3, i].AlarmLowValue;
                            Slot1dataGridView4.Rows[i].Cells[12].Value = Global.ScanSlot1ChannelParameter[3, i].AlarmLowValue;
                            Slot1dataGridView4.Rows[i].Cells[13].Style.NullValue = Global.ScanSlot1ChannelParameter[3, i].AlarmHighValue;
                            Slot1dataGridView4.Rows[i].Cells[13].Value = Global.ScanSlot1ChannelParameter[3, i].AlarmHighValue;
                            Slot1dataGridView4.Rows[i].Cells[14].Style.NullValue = Global.ScanSlot1ChannelParameter[3, i].AlarmOutStr;

                            // Scale cells 8 to 10 unlock only while ScaleEnable is true, as in the
                            // other paths.
                            if (Global.ScanSlot1ChannelParameter[3, i].ScaleEnable)
                            {
                                Slot1dataGridView4.Rows[i].Cells[8].ReadOnly = false;
                                Slot1dataGridView4.Rows[i].Cells[9].ReadOnly = false;
                                Slot1dataGridView4.Rows[i].Cells[10].ReadOnly = false;
                            }
                            else
                            {
                                Slot1dataGridView4.Rows[i].Cells[8].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[9].ReadOnly = true;
                                Slot1dataGridView4.Rows[i].Cells[10].ReadOnly = true;
                            }

                            // Alarm cells 12 to 15 follow the same mode table as the other paths,
                            // with modes outside 0 to 3 locking all four.
                            switch (Global.ScanSlot1ChannelParameter[3, i].AlarmMode)
                            {
                                case 0:
                                    Slot1dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                    Slot1dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                    Slot1dataGridView4.Rows[i].Cells[14].ReadOnly = true;
                                    Slot1dataGridView4.Rows[i].Cells[15].ReadOnly = true;
                                    break;
                                case 1:
                                    Slot1dataGridView4.Rows[i].Cells[12].ReadOnly = false;
                                    Slot1dataGridView4.Rows[i].Cells[13].ReadOnly = false;
                                    Slot1dataGridView4.Rows[i].Cells[14].ReadOnly = false;
                                    Slot1dataGridView4.Rows[i].Cells[15].ReadOnly = false;
                                    break;
                                case 2:
                                    Slot1dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                    Slot1dataGridView4.Rows[i].Cells[13].ReadOnly = false;
                                    Slot1dataGridView4.Rows[i].Cells[14].ReadOnly = false;
                                    Slot1dataGridView4.Rows[i].Cells[15].ReadOnly = false;
                                    break;
                                case 3:
                                    Slot1dataGridView4.Rows[i].Cells[12].ReadOnly = false;
                                    Slot1dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                    Slot1dataGridView4.Rows[i].Cells[14].ReadOnly = false;
                                    Slot1dataGridView4.Rows[i].Cells[15].ReadOnly = false;
                                    break;
                                default:
                                    Slot1dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                    Slot1dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                    Slot1dataGridView4.Rows[i].Cells[14].ReadOnly = true;
                                    Slot1dataGridView4.Rows[i].Cells[15].ReadOnly = true;
                                    break;
                            }
                            // Note text is written before the handoff, as in the 16AIO path.
                            Slot1dataGridView4.Rows[i].Cells[16].Style.NullValue = Global.ScanSlot1ChannelParameter[3, i].Note;
                            Slot1dataGridView4.Rows[i].Cells[16].Value = Global.ScanSlot1ChannelParameter[3, i].Note;
                            // Same handoff test as the 16AIO path: only DCV channels, and only
                            // while ScanStartFlag[3] and DemoTest are both false.
                            if (((Global.ScanStartFlag[3] == false) && (Global.DemoTest == false)) && ((Global.ScanSlot1ChannelParameter[3, i].Function == (int)Global.FunctionEnum.DCV) && (Global.ScanSlot1ChannelParameter[3, i].Function == (int)Global.FunctionEnum.DCV)))
                            {
                                // These shared fields must be set before SetupFlag, because the
                                // worker reads them once it sees the flag.
                                Global.ScanSwitchOnOff[3] = true;
                                Global.ScanSwitchChannelLabelString[3] = Global.ScanSlot1ChannelParameter[3, i].Label;
                                Global.ScanSwitchChannelString[3] = Global.ScanSlot1ChannelParameter[3, i].CardNumberStr;
                                Global.ScanSwitchChannel[3] = Global.ScanSlot1ChannelParameter[3, i].CardNumber;
                                // Raising SetupFlag to 4 starts the worker's setup. A paused
                                // worker is resumed first, otherwise the wait after this would
                                // never see the flag change.
                                ThreadWorker4.SetupFlag = 4;
                                if (ThreadWorker4.PauseFlag == true) Global.wk4.Resume();      //thread4
                                while (ThreadWorker4.SetupFlag == 4) Application.DoEvents();
                                // Reached only after the worker has changed SetupFlag away from 4.
                                // Application.DoEvents keeps the form responsive during that wait,
                                // which also lets other UI event handlers run before this loop
                                // moves to the next row.
                                delay(10);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error dialog title follows Global.Languare. English, traditional Chinese and
                // simplified Chinese each have their own title, and any other value falls back to
                // the English one. The text is always the exception's message.
                switch (Global.Languare)
                {
                    case (int)Global.LanguareEnum.ENGLISH:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Global.LanguareEnum.CHT:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Global.LanguareEnum.CHS:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // FormTopMost is called through Invoke, first with true and then with false. The
                // order matters: the form is left with false as the last value passed.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
        #endregion

    }
}
