/*
 * Copies the stored settings at index 1 of the slot-2 parameter arrays into the rows of
 * Slot2dataGridView2 and sets which cells are editable. It does nothing unless en is true.
 * Global.ScanSlot2CardModel[1] picks the rows: a model other than NONE, 2 or 7 fills
 * ScanSlot2TotalChannel[1] rows and rebinds each row's range and speed combo lists by function,
 * model 2 fills 32 rows and model 7 fills 20. For models 2 and 7, while no scan is running and
 * demo mode is off, each DCV channel's switch data goes into the shared Global.ScanSwitch slots
 * and is handed to ThreadWorker2 one channel at a time, waiting each time. Any exception stops the
 * work and is shown in a message box.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Data.OleDb;


using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The grid must already hold at least as many rows as the chosen branch walks:
        /// ScanSlot2TotalChannel[1], 32 or 20. A missing row throws, and the catch below reports it
        /// after the earlier rows have already been written.
        /// </summary>
        private void ScanSlot2ChannelParameterRecovery2(bool en)
        {
            // Every exception ends up in the single catch below, whether it comes from a row
            // index, a combo cast or the worker hand-off. A failure on row 5 leaves rows 0 to 4
            // updated and row 5 onward as they were, and the loop does not resume.
            try
            {
                // With en false the method returns without touching the grid or any Global field.
                if (en)
                {
                    // Models 2 and 7 are excluded here so they reach their own branches below. A
                    // NONE model, or any other model with zero channels, matches none of the three
                    // branches and leaves the grid unchanged. Example: model 1 with
                    // ScanSlot2TotalChannel[1] = 10 fills rows 0 to 9; model 2 with 10 channels
                    // still goes to the 32-row branch.
                    if (Global.ScanSlot2CardModel[1] != Global.NONE && Global.ScanSlot2CardModel[1] != 2 && Global.ScanSlot2CardModel[1] != 7 && Global.ScanSlot2TotalChannel[1] > 0)
                    {
                        // The row count comes from ScanSlot2TotalChannel[1], so row i always
                        // matches parameter entry [1, i].
                        for (int i = 0; i < Global.ScanSlot2TotalChannel[1]; i++)
                        {
                            // Each column gets a Style.NullValue, which the grid shows while the
                            // cell's Value is null. Editable columns also get a Value. Columns 1,
                            // 3, 4, 5, 11 and 14 get only a NullValue, so they show the stored
                            // text only while nothing has assigned their Value.
                            Slot2dataGridView2.Rows[i].Cells[0].Style.NullValue = Global.ScanSlot2ChannelParameter[1, i].CH_On;
                            Slot2dataGridView2.Rows[i].Cells[0].Value = Global.ScanSlot2ChannelParameter[1, i].CH_On;
                            Slot2dataGridView2.Rows[i].Cells[1].Style.NullValue = Global.ScanSlot2ChannelParameter[1, i].CardNumberStr;
                            Slot2dataGridView2.Rows[i].Cells[2].Style.NullValue = Global.ScanSlot2ChannelParameter[1, i].Label;
                            Slot2dataGridView2.Rows[i].Cells[2].Value = Global.ScanSlot2ChannelParameter[1, i].Label;
                            Slot2dataGridView2.Rows[i].Cells[3].Style.NullValue = Global.ScanSlot2ChannelParameter[1, i].FunctionStr;
                            Slot2dataGridView2.Rows[i].Cells[4].Style.NullValue = Global.ScanSlot2ChannelParameter[1, i].RangeStr;

                            // Column 6 is skipped in every branch. Column 15 never gets a value
                            // here; the alarm switch below only sets its ReadOnly flag.
                            Slot2dataGridView2.Rows[i].Cells[5].Style.NullValue = Global.ScanSlot2ChannelParameter[1, i].SpeedStr;
                            Slot2dataGridView2.Rows[i].Cells[7].Style.NullValue = Global.ScanSlot2ChannelParameter[1, i].ScaleEnable;
                            Slot2dataGridView2.Rows[i].Cells[7].Value = Global.ScanSlot2ChannelParameter[1, i].ScaleEnable;
                            Slot2dataGridView2.Rows[i].Cells[8].Style.NullValue = Global.ScanSlot2ChannelParameter[1, i].MathMValue;
                            Slot2dataGridView2.Rows[i].Cells[8].Value = Global.ScanSlot2ChannelParameter[1, i].MathMValue;
                            Slot2dataGridView2.Rows[i].Cells[9].Style.NullValue = Global.ScanSlot2ChannelParameter[1, i].MathBValue;
                            Slot2dataGridView2.Rows[i].Cells[9].Value = Global.ScanSlot2ChannelParameter[1, i].MathBValue;
                            Slot2dataGridView2.Rows[i].Cells[10].Style.NullValue = Global.ScanSlot2ChannelParameter[1, i].MathUnit;
                            Slot2dataGridView2.Rows[i].Cells[10].Value = Global.ScanSlot2ChannelParameter[1, i].MathUnit;
                            Slot2dataGridView2.Rows[i].Cells[11].Style.NullValue = Global.ScanSlot2ChannelParameter[1, i].AlarmModeStr;
                            Slot2dataGridView2.Rows[i].Cells[12].Style.NullValue = Global.ScanSlot2ChannelParameter[1, i].AlarmLowValue;
                            Slot2dataGridView2.Rows[i].Cells[12].Value = Global.ScanSlot2ChannelParameter[1, i].AlarmLowValue;
                            Slot2dataGridView2.Rows[i].Cells[13].Style.NullValue = Global.ScanSlot2ChannelParameter[1, i].AlarmHighValue;
                            Slot2dataGridView2.Rows[i].Cells[13].Value = Global.ScanSlot2ChannelParameter[1, i].AlarmHighValue;
                            Slot2dataGridView2.Rows[i].Cells[14].Style.NullValue = Global.ScanSlot2ChannelParameter[1, i].AlarmOutStr;

                            // Columns 4 and 5 must be combo-box cells, or the cast throws
                            // InvalidCastException and the catch reports it. Only this branch
                            // casts them and rebinds their lists.
                            DataGridViewComboBoxCell cbCellRange = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[4];
                            DataGridViewComboBoxCell cbCellSpeed = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[5];

                            // Chooses which item lists the range and speed combos offer for the
                            // channel's function. The text shown still comes from RangeStr and
                            // SpeedStr through NullValue, since this code never sets these cells'
                            // Value.
                            switch (Global.ScanSlot2ChannelParameter[1, i].Function)
                            {
                                case Global.DCV:
                                    // DCV pairs the DCV range list with the DC speed list.
                                    cbCellRange.DataSource = ScanDCVRangeTable;
                                    cbCellSpeed.DataSource = ScanDCSpeedTable;
                                    break;

                                case Global.ACV:
                                    cbCellRange.DataSource = ScanACVRangeTable;
                                    cbCellSpeed.DataSource = ScanACSpeedTable;
                                    break;

                                // OHM2 and OHM4 fall through to the same OHM range list and DC
                                // speed list.
                                case Global.OHM2:
                                case Global.OHM4:
                                    cbCellRange.DataSource = ScanOHMRangeTable;
                                    cbCellSpeed.DataSource = ScanDCSpeedTable;
                                    break;

                                // DCA and ACA each use their own current range list, with the DC
                                // and AC speed lists respectively.
                                case Global.DCA:
                                    cbCellRange.DataSource = ScanDCIRangeTable;
                                    cbCellSpeed.DataSource = ScanDCSpeedTable;
                                    break;

                                case Global.ACA:
                                    cbCellRange.DataSource = ScanACIRangeTable;
                                    cbCellSpeed.DataSource = ScanACSpeedTable;
                                    break;

                                // FREQ and PERIOD both offer the ACV range list together with the
                                // FREQ speed list.
                                case Global.FREQ:
                                    cbCellRange.DataSource = ScanACVRangeTable;
                                    cbCellSpeed.DataSource = ScanFREQSpeedTable;
                                    break;

                                case Global.PERIOD:
                                    cbCellRange.DataSource = ScanACVRangeTable;
                                    cbCellSpeed.DataSource = ScanFREQSpeedTable;
                                    break;

                                // TEMP gets the NONE range list but keeps the DC speed list.
                                case Global.TEMP:
                                    cbCellRange.DataSource = ScanNONERangeTable;
                                    cbCellSpeed.DataSource = ScanDCSpeedTable;
                                    break;

                                // DIGITAL gets both NONE lists, as does the default case below.
                                case Global.DIGITAL:
                                    cbCellRange.DataSource = ScanNONERangeTable;
                                    cbCellSpeed.DataSource = ScanNONESpeedTable;
                                    break;

                                // STRAIN depends on StrainSenseMethod: Voltage gives the DCV range
                                // list and any other value gives the OHM range list. Both use the
                                // DC speed list.
                                case Global.STRAIN:
                                    if (Global.ScanSlot2ChannelParameter[1, i].StrainSenseMethod == Global.Voltage)
                                    {
                                        cbCellRange.DataSource = ScanDCVRangeTable;
                                        cbCellSpeed.DataSource = ScanDCSpeedTable;
                                    }
                                    else
                                    {
                                        cbCellRange.DataSource = ScanOHMRangeTable;
                                        cbCellSpeed.DataSource = ScanDCSpeedTable;
                                    }
                                    break;
                                // CAP offers the CAP range list with the NONE speed list.
                                case Global.CAP:
                                    cbCellRange.DataSource = ScanCAPRangeTable;
                                    cbCellSpeed.DataSource = ScanNONESpeedTable;
                                    break;

                                // Any function code not listed above, including unknown ones, gets
                                // the NONE range and NONE speed lists.
                                default:
                                    cbCellRange.DataSource = ScanNONERangeTable;
                                    cbCellSpeed.DataSource = ScanNONESpeedTable;
                                    break;
                            }



                            // Columns 8, 9 and 10, holding MathMValue, MathBValue and MathUnit,
                            // are editable only while ScaleEnable is true. This matches the
                            // checkbox value just loaded into column 7.
                            if (Global.ScanSlot2ChannelParameter[1, i].ScaleEnable)
                            {
                                Slot2dataGridView2.Rows[i].Cells[8].ReadOnly = false;
                                Slot2dataGridView2.Rows[i].Cells[9].ReadOnly = false;
                                Slot2dataGridView2.Rows[i].Cells[10].ReadOnly = false;
                            }
                            else
                            {
                                Slot2dataGridView2.Rows[i].Cells[8].ReadOnly = true;
                                Slot2dataGridView2.Rows[i].Cells[9].ReadOnly = true;
                                Slot2dataGridView2.Rows[i].Cells[10].ReadOnly = true;
                            }

                            // AlarmMode decides which of columns 12 to 15 can be edited. 0 locks
                            // all four, 1 unlocks all four, 2 locks only the AlarmLowValue cell in
                            // 12, 3 locks only the AlarmHighValue cell in 13, and any other value
                            // locks all four as 0 does. Example: AlarmMode 3 leaves columns 12, 14
                            // and 15 editable and column 13 locked.
                            switch (Global.ScanSlot2ChannelParameter[1, i].AlarmMode)
                            {
                                case 0:
                                    Slot2dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[14].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[15].ReadOnly = true;
                                    break;
                                case 1:
                                    Slot2dataGridView2.Rows[i].Cells[12].ReadOnly = false;
                                    Slot2dataGridView2.Rows[i].Cells[13].ReadOnly = false;
                                    Slot2dataGridView2.Rows[i].Cells[14].ReadOnly = false;
                                    Slot2dataGridView2.Rows[i].Cells[15].ReadOnly = false;
                                    break;
                                case 2:
                                    Slot2dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[13].ReadOnly = false;
                                    Slot2dataGridView2.Rows[i].Cells[14].ReadOnly = false;
                                    Slot2dataGridView2.Rows[i].Cells[15].ReadOnly = false;
                                    break;
                                case 3:
                                    Slot2dataGridView2.Rows[i].Cells[12].ReadOnly = false;
                                    Slot2dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[14].ReadOnly = false;
                                    Slot2dataGridView2.Rows[i].Cells[15].ReadOnly = false;
                                    break;
                                default:
                                    Slot2dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[14].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[15].ReadOnly = true;
                                    break;
                            }
                            // The note column is written last and this method never changes its
                            // ReadOnly flag.
                            Slot2dataGridView2.Rows[i].Cells[16].Style.NullValue = Global.ScanSlot2ChannelParameter[1, i].Note;
                            Slot2dataGridView2.Rows[i].Cells[16].Value = Global.ScanSlot2ChannelParameter[1, i].Note;
                        }
                    }
                    else if (Global.ScanSlot2CardModel[1] == 2)
                    {
                        // Model 2 always walks 32 rows, whatever ScanSlot2TotalChannel[1] holds.
                        // Both the grid and index 1 of the parameter array need at least 32
                        // entries, or the catch fires partway through.
                        for (int i = 0; i < 32; i++)
                        {
                            // The checkbox columns 0 and 7 get both NullValue and Value, as in the
                            // first branch.
                            Slot2dataGridView2.Rows[i].Cells[0].Style.NullValue = Global.ScanSlot2ChannelParameter[1, i].CH_On;
                            Slot2dataGridView2.Rows[i].Cells[0].Value = Global.ScanSlot2ChannelParameter[1, i].CH_On;
                            Slot2dataGridView2.Rows[i].Cells[1].Style.NullValue = Global.ScanSlot2ChannelParameter[1, i].CardNumberStr;

                            // Unlike the first branch, the label is set only as NullValue, not
                            // Value. Columns 4 and 5 get no DataSource here, so whatever combo
                            // lists they already had stay in place.
                            Slot2dataGridView2.Rows[i].Cells[2].Style.NullValue = Global.ScanSlot2ChannelParameter[1, i].Label;
                            Slot2dataGridView2.Rows[i].Cells[3].Style.NullValue = Global.ScanSlot2ChannelParameter[1, i].FunctionStr;
                            Slot2dataGridView2.Rows[i].Cells[4].Style.NullValue = Global.ScanSlot2ChannelParameter[1, i].RangeStr;

                            Slot2dataGridView2.Rows[i].Cells[5].Style.NullValue = Global.ScanSlot2ChannelParameter[1, i].SpeedStr;
                            Slot2dataGridView2.Rows[i].Cells[7].Style.NullValue = Global.ScanSlot2ChannelParameter[1, i].ScaleEnable;
                            Slot2dataGridView2.Rows[i].Cells[7].Value = Global.ScanSlot2ChannelParameter[1, i].ScaleEnable;
                            Slot2dataGridView2.Rows[i].Cells[8].Style.NullValue = Global.ScanSlot2ChannelParameter[1, i].MathMValue;
                            Slot2dataGridView2.Rows[i].Cells[8].Value = Global.ScanSlot2ChannelParameter[1, i].MathMValue;
                            Slot2dataGridView2.Rows[i].Cells[9].Style.NullValue = Global.ScanSlot2ChannelParameter[1, i].MathBValue;
                            Slot2dataGridView2.Rows[i].Cells[9].Value = Global.ScanSlot2ChannelParameter[1, i].MathBValue;
                            Slot2dataGridView2.Rows[i].Cells[10].Style.NullValue = Global.ScanSlot2ChannelParameter[1, i].MathUnit;
                            Slot2dataGridView2.Rows[i].Cells[10].Value = Global.ScanSlot2ChannelParameter[1, i].MathUnit;
                            Slot2dataGridView2.Rows[i].Cells[11].Style.NullValue = Global.ScanSlot2ChannelParameter[1, i].AlarmModeStr;
                            Slot2dataGridView2.Rows[i].Cells[12].Style.NullValue = Global.ScanSlot2ChannelParameter[1, i].AlarmLowValue;
                            Slot2dataGridView2.Rows[i].Cells[12].Value = Global.ScanSlot2ChannelParameter[1, i].AlarmLowValue;
                            Slot2dataGridView2.Rows[i].Cells[13].Style.NullValue = Global.ScanSlot2ChannelParameter[1, i].AlarmHighValue;
                            Slot2dataGridView2.Rows[i].Cells[13].Value = Global.ScanSlot2ChannelParameter[1, i].AlarmHighValue;
                            Slot2dataGridView2.Rows[i].Cells[14].Style.NullValue = Global.ScanSlot2ChannelParameter[1, i].AlarmOutStr;

                            // Same scale locking for columns 8 to 10 and, below, the same
                            // AlarmMode locking for columns 12 to 15 as in the first branch.
                            if (Global.ScanSlot2ChannelParameter[1, i].ScaleEnable)
                            {
                                Slot2dataGridView2.Rows[i].Cells[8].ReadOnly = false;
                                Slot2dataGridView2.Rows[i].Cells[9].ReadOnly = false;
                                Slot2dataGridView2.Rows[i].Cells[10].ReadOnly = false;
                            }
                            else
                            {
                                Slot2dataGridView2.Rows[i].Cells[8].ReadOnly = true;
                                Slot2dataGridView2.Rows[i].Cells[9].ReadOnly = true;
                                Slot2dataGridView2.Rows[i].Cells[10].ReadOnly = true;
                            }

                            switch (Global.ScanSlot2ChannelParameter[1, i].AlarmMode)
                            {
                                case 0:
                                    Slot2dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[14].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[15].ReadOnly = true;
                                    break;
                                case 1:
                                    Slot2dataGridView2.Rows[i].Cells[12].ReadOnly = false;
                                    Slot2dataGridView2.Rows[i].Cells[13].ReadOnly = false;
                                    Slot2dataGridView2.Rows[i].Cells[14].ReadOnly = false;
                                    Slot2dataGridView2.Rows[i].Cells[15].ReadOnly = false;
                                    break;
                                case 2:
                                    Slot2dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[13].ReadOnly = false;
                                    Slot2dataGridView2.Rows[i].Cells[14].ReadOnly = false;
                                    Slot2dataGridView2.Rows[i].Cells[15].ReadOnly = false;
                                    break;
                                case 3:
                                    Slot2dataGridView2.Rows[i].Cells[12].ReadOnly = false;
                                    Slot2dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[14].ReadOnly = false;
                                    Slot2dataGridView2.Rows[i].Cells[15].ReadOnly = false;
                                    break;
                                default:
                                    Slot2dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[14].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[15].ReadOnly = true;
                                    break;
                            }
                            Slot2dataGridView2.Rows[i].Cells[16].Style.NullValue = Global.ScanSlot2ChannelParameter[1, i].Note;
                            Slot2dataGridView2.Rows[i].Cells[16].Value = Global.ScanSlot2ChannelParameter[1, i].Note;

                            // The switch hand-off runs only while Global.ScanStartFlag[1] is false
                            // and Global.DemoTest is false. During a scan or in demo mode only the
                            // grid is updated.
                            if (Global.ScanStartFlag[1] == false && Global.DemoTest == false)
                            {
                                // Each DCV row is sent on its own, in row order; rows with other
                                // functions skip this block. Example: if rows 0 and 3 are DCV, the
                                // worker is set up for row 0 and waited on, then set up again for
                                // row 3.
                                if (Global.ScanSlot2ChannelParameter[1, i].Function == Global.DCV)
                                {
                                    // These shared slots at index 1 hold one channel at a time, so
                                    // the next DCV row overwrites them. The wait below keeps this
                                    // row's values in place until SetupFlag leaves Setup62, and
                                    // only then does the loop move to the next row.
                                    Global.ScanSwitchOnOff[1] = true;
                                    Global.ScanSwitchChannelLabelString[1] = Global.ScanSlot2ChannelParameter[1, i].Label;
                                    Global.ScanSwitchChannelString[1] = Global.ScanSlot2ChannelParameter[1, i].CardNumberStr;
                                    Global.ScanSwitchChannel[1] = Global.ScanSlot2ChannelParameter[1, i].CardNumber;
                                    // Setting SetupFlag to Setup62 makes the request. If the
                                    // worker is paused, it is resumed so it can act on the
                                    // request.
                                    ThreadWorker2.SetupFlag = Global.Setup62;
                                    if (ThreadWorker2.PauseFlag) Global.wk2.Resume();
                                    while (ThreadWorker2.SetupFlag == Global.Setup62) Application.DoEvents();
                                    // The loop above ends only once SetupFlag holds something
                                    // other than Setup62. Application.DoEvents keeps the form
                                    // processing messages meanwhile, so other event handlers can
                                    // run during the wait. delay(10) then runs before the next row
                                    // is handled.
                                    delay(10);
                                }
                            }
                        }
                    }
                    else if (Global.ScanSlot2CardModel[1] == 7)
                    {
                        // Model 7 walks 20 rows with the same display, locking and DCV hand-off
                        // steps as model 2; only the row count differs. The grid and parameter
                        // array need at least 20 entries.
                        for (int i = 0; i < 20; i++)
                        {
                            Slot2dataGridView2.Rows[i].Cells[0].Style.NullValue = Global.ScanSlot2ChannelParameter[1, i].CH_On;
                            Slot2dataGridView2.Rows[i].Cells[0].Value = Global.ScanSlot2ChannelParameter[1, i].CH_On;
                            Slot2dataGridView2.Rows[i].Cells[1].Style.NullValue = Global.ScanSlot2ChannelParameter[1, i].CardNumberStr;

                            Slot2dataGridView2.Rows[i].Cells[2].Style.NullValue = Global.ScanSlot2ChannelParameter[1, i].Label;
                            Slot2dataGridView2.Rows[i].Cells[3].Style.NullValue = Global.ScanSlot2ChannelParameter[1, i].FunctionStr;
                            Slot2dataGridView2.Rows[i].Cells[4].Style.NullValue = Global.ScanSlot2ChannelParameter[1, i].RangeStr;

                            Slot2dataGridView2.Rows[i].Cells[5].Style.NullValue = Global.ScanSlot2ChannelParameter[1, i].SpeedStr;
                            Slot2dataGridView2.Rows[i].Cells[7].Style.NullValue = Global.ScanSlot2ChannelParameter[1, i].ScaleEnable;
                            Slot2dataGridView2.Rows[i].Cells[7].Value = Global.ScanSlot2ChannelParameter[1, i].ScaleEnable;
                            Slot2dataGridView2.Rows[i].Cells[8].Style.NullValue = Global.ScanSlot2ChannelParameter[1, i].MathMValue;
                            Slot2dataGridView2.Rows[i].Cells[8].Value = Global.ScanSlot2ChannelParameter[1, i].MathMValue;
                            Slot2dataGridView2.Rows[i].Cells[9].Style.NullValue = Global.ScanSlot2ChannelParameter[1, i].MathBValue;
                            Slot2dataGridView2.Rows[i].Cells[9].Value = Global.ScanSlot2ChannelParameter[1, i].MathBValue;
                            Slot2dataGridView2.Rows[i].Cells[10].Style.NullValue = Global.ScanSlot2ChannelParameter[1, i].MathUnit;
                            Slot2dataGridView2.Rows[i].Cells[10].Value = Global.ScanSlot2ChannelParameter[1, i].MathUnit;
                            Slot2dataGridView2.Rows[i].Cells[11].Style.NullValue = Global.ScanSlot2ChannelParameter[1, i].AlarmModeStr;
                            Slot2dataGridView2.Rows[i].Cells[12].Style.NullValue = Global.ScanSlot2ChannelParameter[1, i].AlarmLowValue;
                            Slot2dataGridView2.Rows[i].Cells[12].Value = Global.ScanSlot2ChannelParameter[1, i].AlarmLowValue;
                            Slot2dataGridView2.Rows[i].Cells[13].Style.NullValue = Global.ScanSlot2ChannelParameter[1, i].AlarmHighValue;
                            Slot2dataGridView2.Rows[i].Cells[13].Value = Global.ScanSlot2ChannelParameter[1, i].AlarmHighValue;
                            Slot2dataGridView2.Rows[i].Cells[14].Style.NullValue = Global.ScanSlot2ChannelParameter[1, i].AlarmOutStr;

                            // Same ScaleEnable rule for columns 8, 9 and 10, followed by the same
                            // AlarmMode table for columns 12 to 15.
                            if (Global.ScanSlot2ChannelParameter[1, i].ScaleEnable)
                            {
                                Slot2dataGridView2.Rows[i].Cells[8].ReadOnly = false;
                                Slot2dataGridView2.Rows[i].Cells[9].ReadOnly = false;
                                Slot2dataGridView2.Rows[i].Cells[10].ReadOnly = false;
                            }
                            else
                            {
                                Slot2dataGridView2.Rows[i].Cells[8].ReadOnly = true;
                                Slot2dataGridView2.Rows[i].Cells[9].ReadOnly = true;
                                Slot2dataGridView2.Rows[i].Cells[10].ReadOnly = true;
                            }

                            switch (Global.ScanSlot2ChannelParameter[1, i].AlarmMode)
                            {
                                case 0:
                                    Slot2dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[14].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[15].ReadOnly = true;
                                    break;
                                case 1:
                                    Slot2dataGridView2.Rows[i].Cells[12].ReadOnly = false;
                                    Slot2dataGridView2.Rows[i].Cells[13].ReadOnly = false;
                                    Slot2dataGridView2.Rows[i].Cells[14].ReadOnly = false;
                                    Slot2dataGridView2.Rows[i].Cells[15].ReadOnly = false;
                                    break;
                                case 2:
                                    Slot2dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[13].ReadOnly = false;
                                    Slot2dataGridView2.Rows[i].Cells[14].ReadOnly = false;
                                    Slot2dataGridView2.Rows[i].Cells[15].ReadOnly = false;
                                    break;
                                case 3:
                                    Slot2dataGridView2.Rows[i].Cells[12].ReadOnly = false;
                                    Slot2dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[14].ReadOnly = false;
                                    Slot2dataGridView2.Rows[i].Cells[15].ReadOnly = false;
                                    break;
                                default:
                                    Slot2dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[14].ReadOnly = true;
                                    Slot2dataGridView2.Rows[i].Cells[15].ReadOnly = true;
                                    break;
                            }
                            Slot2dataGridView2.Rows[i].Cells[16].Style.NullValue = Global.ScanSlot2ChannelParameter[1, i].Note;
                            Slot2dataGridView2.Rows[i].Cells[16].Value = Global.ScanSlot2ChannelParameter[1, i].Note;

                            // Same ScanStartFlag and DemoTest guard as in the model 2 branch.
                            // While a scan runs, the loop only refreshes the grid.
                            if (Global.ScanStartFlag[1] == false && Global.DemoTest == false)
                            {
                                if (Global.ScanSlot2ChannelParameter[1, i].Function == Global.DCV)
                                {
                                    // The DCV row's label, card number string and card number
                                    // replace whatever the previous DCV row left in the shared
                                    // switch slots.
                                    Global.ScanSwitchOnOff[1] = true;
                                    Global.ScanSwitchChannelLabelString[1] = Global.ScanSlot2ChannelParameter[1, i].Label;
                                    Global.ScanSwitchChannelString[1] = Global.ScanSlot2ChannelParameter[1, i].CardNumberStr;
                                    Global.ScanSwitchChannel[1] = Global.ScanSlot2ChannelParameter[1, i].CardNumber;
                                    // Same request and wait as for model 2: the next row is not
                                    // processed until SetupFlag is no longer Setup62.
                                    ThreadWorker2.SetupFlag = Global.Setup62;
                                    if (ThreadWorker2.PauseFlag) Global.wk2.Resume();
                                    while (ThreadWorker2.SetupFlag == Global.Setup62) Application.DoEvents();
                                    delay(10);
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Only ex.Message is shown, so the failing row and column are not reported. The
                // title follows Global.Languare, and English and any unlisted language both get
                // ERROR. The method then returns, and rows after the failing one stay unchanged.
                switch (Global.Languare)
                {
                    case Global.English:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case Global.Chinese:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case Global.GB:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }

                // MessageBox.Show blocks until the box is closed. After that, FormTopMost is
                // called through Invoke with true and then with false, in that order.
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
    }
}
