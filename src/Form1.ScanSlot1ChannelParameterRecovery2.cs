/*
 * Copies the saved per-channel settings held in Global.ScanSlot1ChannelParameter for entry 1 back
 * into the rows of Slot1dataGridView2. It then sets which cells can be edited from each channel's
 * scale flag and alarm mode. The card model in Global.ScanSlot1CardModel[1] decides how many rows
 * are filled: Global.ScanSlot1TotalChannel[1] rows for most models, a fixed 32 for model 2, a
 * fixed 20 for model 7, and none for model 0. Only the general branch also picks the range and
 * speed choice lists for each channel. For models 2 and 7, when no scan has started and
 * Global.DemoTest is off, each function-1 channel is passed to ThreadWorker2 through shared Global
 * fields and SetupFlag, and the method waits, pumping UI messages, until that flag leaves 4.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using NationalInstruments.Analysis.Math;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NationalInstruments.VisaNS;
using NationalInstruments;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Does nothing when en is false. In every branch, row i of the grid is paired with channel
        /// i of entry 1, and every Global array here is read or written at index 1.
        /// </summary>
        private void ScanSlot1ChannelParameterRecovery2(bool en)
        {
            // One try covers the whole fill. A throw on row i leaves rows 0 to i-1 already updated
            // and later rows untouched, and the catch below only reports the error. Likely throws
            // are an index past the grid's row count or past the parameter array, and a failed
            // cast in the combo-box lines.
            try
            {
                if (en)
                {
                    // Model 0 matches none of the three branches, and models 2 and 7 have their
                    // own fixed-count branches. This branch therefore serves every other model,
                    // but only when the stored channel total is above zero. Example: model 3 with
                    // a total of 10 fills rows 0 to 9, and model 3 with a total of 0 fills
                    // nothing. Model 2 with a total of 0 still reaches the 32-row branch, because
                    // that test ignores the total.
                    if ((Global.ScanSlot1CardModel[1] != 0) && (Global.ScanSlot1CardModel[1] != 2) && (Global.ScanSlot1CardModel[1] != 7) && (Global.ScanSlot1TotalChannel[1] > 0))
                    {
                        // The grid must already hold at least ScanSlot1TotalChannel[1] rows. A
                        // larger total throws on Rows[i] and stops the loop through the catch.
                        for (int i = 0; i < Global.ScanSlot1TotalChannel[1]; i++)
                        {
                            // Each saved value is written as the cell style's NullValue, which the
                            // grid shows when the cell's Value is null or DBNull. For the editable
                            // columns it is also written as the Value itself. Columns 1, 3, 4, 5,
                            // 11 and 14 get only a NullValue here, so they show the saved text
                            // only while their Value stays null.
                            Slot1dataGridView2.Rows[i].Cells[0].Style.NullValue = Global.ScanSlot1ChannelParameter[1, i].CH_On;
                            Slot1dataGridView2.Rows[i].Cells[0].Value = Global.ScanSlot1ChannelParameter[1, i].CH_On;
                            Slot1dataGridView2.Rows[i].Cells[1].Style.NullValue = Global.ScanSlot1ChannelParameter[1, i].CardNumberStr;
                            Slot1dataGridView2.Rows[i].Cells[2].Style.NullValue = Global.ScanSlot1ChannelParameter[1, i].Label;
                            Slot1dataGridView2.Rows[i].Cells[2].Value = Global.ScanSlot1ChannelParameter[1, i].Label;
                            Slot1dataGridView2.Rows[i].Cells[3].Style.NullValue = Global.ScanSlot1ChannelParameter[1, i].FunctionStr;
                            Slot1dataGridView2.Rows[i].Cells[4].Style.NullValue = Global.ScanSlot1ChannelParameter[1, i].RangeStr;
                            Slot1dataGridView2.Rows[i].Cells[5].Style.NullValue = Global.ScanSlot1ChannelParameter[1, i].SpeedStr;
                            // Column 7 holds the scale flag. Its value decides below whether the
                            // scaling columns 8 to 10 can be edited.
                            Slot1dataGridView2.Rows[i].Cells[7].Style.NullValue = Global.ScanSlot1ChannelParameter[1, i].ScaleEnable;
                            Slot1dataGridView2.Rows[i].Cells[7].Value = Global.ScanSlot1ChannelParameter[1, i].ScaleEnable;
                            Slot1dataGridView2.Rows[i].Cells[8].Style.NullValue = Global.ScanSlot1ChannelParameter[1, i].MathMValue;
                            Slot1dataGridView2.Rows[i].Cells[8].Value = Global.ScanSlot1ChannelParameter[1, i].MathMValue;
                            Slot1dataGridView2.Rows[i].Cells[9].Style.NullValue = Global.ScanSlot1ChannelParameter[1, i].MathBValue;
                            Slot1dataGridView2.Rows[i].Cells[9].Value = Global.ScanSlot1ChannelParameter[1, i].MathBValue;
                            Slot1dataGridView2.Rows[i].Cells[10].Style.NullValue = Global.ScanSlot1ChannelParameter[1, i].MathUnit;
                            Slot1dataGridView2.Rows[i].Cells[10].Value = Global.ScanSlot1ChannelParameter[1, i].MathUnit;
                            // Column 11 shows the alarm mode text. The numeric AlarmMode, read in
                            // the switch below, decides which of columns 12 to 15 accept input.
                            Slot1dataGridView2.Rows[i].Cells[11].Style.NullValue = Global.ScanSlot1ChannelParameter[1, i].AlarmModeStr;
                            Slot1dataGridView2.Rows[i].Cells[12].Style.NullValue = Global.ScanSlot1ChannelParameter[1, i].AlarmLowValue;
                            Slot1dataGridView2.Rows[i].Cells[12].Value = Global.ScanSlot1ChannelParameter[1, i].AlarmLowValue;
                            Slot1dataGridView2.Rows[i].Cells[13].Style.NullValue = Global.ScanSlot1ChannelParameter[1, i].AlarmHighValue;
                            Slot1dataGridView2.Rows[i].Cells[13].Value = Global.ScanSlot1ChannelParameter[1, i].AlarmHighValue;
                            Slot1dataGridView2.Rows[i].Cells[14].Style.NullValue = Global.ScanSlot1ChannelParameter[1, i].AlarmOutStr;
                            // Both cells are cast to DataGridViewComboBoxCell, so columns 4 and 5
                            // must be combo-box columns. Otherwise the cast throws
                            // InvalidCastException and the catch ends the fill. CellFunction is
                            // column 4, which shows RangeStr, so it receives a range table.
                            // CellSpeed is column 5 and receives a speed table.
                            DataGridViewComboBoxCell CellFunction = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[4];
                            DataGridViewComboBoxCell CellSpeed = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[5];
                            // Picks the range list and the speed list offered by the two combo
                            // cells from the channel's numeric Function code. Every case,
                            // including the default, assigns both DataSource properties.
                            switch (Global.ScanSlot1ChannelParameter[1, i].Function)
                            {
                                // Code 1 pairs the DCV range table with the DC speed table.
                                case 1:
                                    CellFunction.DataSource = ScanDCVRangeTable;
                                    CellSpeed.DataSource = ScanDCSpeedTable;
                                    break;

                                case 2:
                                    CellFunction.DataSource = ScanACVRangeTable;
                                    CellSpeed.DataSource = ScanACSpeedTable;
                                    break;

                                // Codes 5 and 6 share the OHM range table with the DC speed table.
                                case 5:
                                case 6:
                                    CellFunction.DataSource = ScanOHMRangeTable;
                                    CellSpeed.DataSource = ScanDCSpeedTable;
                                    break;

                                case 3:
                                    CellFunction.DataSource = ScanDCIRangeTable;
                                    CellSpeed.DataSource = ScanDCSpeedTable;
                                    break;

                                case 4:
                                    CellFunction.DataSource = ScanACIRangeTable;
                                    CellSpeed.DataSource = ScanACSpeedTable;
                                    break;

                                // Codes 7 and 8 both pair the ACV range table with the FREQ speed
                                // table.
                                case 7:
                                    CellFunction.DataSource = ScanACVRangeTable;
                                    CellSpeed.DataSource = ScanFREQSpeedTable;
                                    break;

                                case 8:
                                    CellFunction.DataSource = ScanACVRangeTable;
                                    CellSpeed.DataSource = ScanFREQSpeedTable;
                                    break;

                                // Code 10 offers the NONE range table but still offers the DC
                                // speed table. Code 9 below gets NONE for both.
                                case 10:
                                    CellFunction.DataSource = ScanNONERangeTable;
                                    CellSpeed.DataSource = ScanDCSpeedTable;
                                    break;

                                case 9:
                                    CellFunction.DataSource = ScanNONERangeTable;
                                    CellSpeed.DataSource = ScanNONESpeedTable;
                                    break;

                                // Code 12 depends on StrainSenseMethod. A value of 0 gives the DCV
                                // range table and any other value gives the OHM range table, and
                                // both use the DC speed table. Example: StrainSenseMethod 1 shows
                                // OHM ranges.
                                case 12:
                                    if (Global.ScanSlot1ChannelParameter[1, i].StrainSenseMethod == 0) //V
                                    {
                                        CellFunction.DataSource = ScanDCVRangeTable;
                                        CellSpeed.DataSource = ScanDCSpeedTable;
                                    }
                                    else                                                                                     //Ohm
                                    {
                                        CellFunction.DataSource = ScanOHMRangeTable;
                                        CellSpeed.DataSource = ScanDCSpeedTable;
                                    }
                                    break;

                                // Code 11 pairs the CAP range table with the NONE speed table.
                                case 11:
                                    CellFunction.DataSource = ScanCAPRangeTable;
                                    CellSpeed.DataSource = ScanNONESpeedTable;
                                    break;

                                // Any code not listed, such as 0 or 13, gets the NONE tables for
                                // both cells.
                                default:
                                    CellFunction.DataSource = ScanNONERangeTable;
                                    CellSpeed.DataSource = ScanNONESpeedTable;
                                    break;
                            }
                            // ScaleEnable true unlocks columns 8, 9 and 10 (MathMValue,
                            // MathBValue, MathUnit). False locks them, so their saved values stay
                            // visible but cannot be typed over.
                            if (Global.ScanSlot1ChannelParameter[1, i].ScaleEnable == true)
                            {
                                Slot1dataGridView2.Rows[i].Cells[8].ReadOnly = false;
                                Slot1dataGridView2.Rows[i].Cells[9].ReadOnly = false;
                                Slot1dataGridView2.Rows[i].Cells[10].ReadOnly = false;
                            }
                            else
                            {
                                Slot1dataGridView2.Rows[i].Cells[8].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[9].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[10].ReadOnly = true;
                            }
                            // AlarmMode sets ReadOnly on columns 12 (AlarmLowValue), 13
                            // (AlarmHighValue), 14 (AlarmOutStr) and 15, which gets no value in
                            // this method. Mode 0 and any unlisted mode lock all four, and mode 1
                            // opens all four. Mode 2 locks only the low value and mode 3 locks
                            // only the high value. Example: mode 2 leaves 13, 14 and 15 editable.
                            switch (Global.ScanSlot1ChannelParameter[1, i].AlarmMode)
                            {
                                case 0:
                                    Slot1dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                    Slot1dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                    Slot1dataGridView2.Rows[i].Cells[14].ReadOnly = true;
                                    Slot1dataGridView2.Rows[i].Cells[15].ReadOnly = true;
                                    break;

                                case 1:
                                    Slot1dataGridView2.Rows[i].Cells[12].ReadOnly = false;
                                    Slot1dataGridView2.Rows[i].Cells[13].ReadOnly = false;
                                    Slot1dataGridView2.Rows[i].Cells[14].ReadOnly = false;
                                    Slot1dataGridView2.Rows[i].Cells[15].ReadOnly = false;
                                    break;

                                case 2:
                                    Slot1dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                    Slot1dataGridView2.Rows[i].Cells[13].ReadOnly = false;
                                    Slot1dataGridView2.Rows[i].Cells[14].ReadOnly = false;
                                    Slot1dataGridView2.Rows[i].Cells[15].ReadOnly = false;
                                    break;

                                case 3:
                                    Slot1dataGridView2.Rows[i].Cells[12].ReadOnly = false;
                                    Slot1dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                    Slot1dataGridView2.Rows[i].Cells[14].ReadOnly = false;
                                    Slot1dataGridView2.Rows[i].Cells[15].ReadOnly = false;
                                    break;

                                // Values outside 0 to 3, negatives included, land here and lock
                                // the same four cells as mode 0.
                                default:
                                    Slot1dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                    Slot1dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                    Slot1dataGridView2.Rows[i].Cells[14].ReadOnly = true;
                                    Slot1dataGridView2.Rows[i].Cells[15].ReadOnly = true;
                                    break;
                            }
                            // Column 16 receives the channel's note both as NullValue and as
                            // Value. Column 6 is neither read nor written anywhere in this method.
                            Slot1dataGridView2.Rows[i].Cells[16].Style.NullValue = Global.ScanSlot1ChannelParameter[1, i].Note;
                            Slot1dataGridView2.Rows[i].Cells[16].Value = Global.ScanSlot1ChannelParameter[1, i].Note;
                        }
                    }
                    else if (Global.ScanSlot1CardModel[1] == 2)
                    {
                        // Model 2 always fills 32 rows, whatever ScanSlot1TotalChannel[1] holds,
                        // so the grid and the parameter array must both reach index 31. This
                        // branch sets no DataSource on columns 4 and 5, so those cells keep
                        // whatever lists they already have.
                        for (int i = 0; i < 32; i++)
                        {
                            Slot1dataGridView2.Rows[i].Cells[0].Style.NullValue = Global.ScanSlot1ChannelParameter[1, i].CH_On;
                            Slot1dataGridView2.Rows[i].Cells[0].Value = Global.ScanSlot1ChannelParameter[1, i].CH_On;
                            Slot1dataGridView2.Rows[i].Cells[1].Style.NullValue = Global.ScanSlot1ChannelParameter[1, i].CardNumberStr;
                            // Here the label goes only into NullValue, so column 2 shows the saved
                            // label only while its Value is null.
                            Slot1dataGridView2.Rows[i].Cells[2].Style.NullValue = Global.ScanSlot1ChannelParameter[1, i].Label;
                            Slot1dataGridView2.Rows[i].Cells[3].Style.NullValue = Global.ScanSlot1ChannelParameter[1, i].FunctionStr;
                            Slot1dataGridView2.Rows[i].Cells[4].Style.NullValue = Global.ScanSlot1ChannelParameter[1, i].RangeStr;
                            Slot1dataGridView2.Rows[i].Cells[5].Style.NullValue = Global.ScanSlot1ChannelParameter[1, i].SpeedStr;
                            Slot1dataGridView2.Rows[i].Cells[7].Style.NullValue = Global.ScanSlot1ChannelParameter[1, i].ScaleEnable;
                            Slot1dataGridView2.Rows[i].Cells[7].Value = Global.ScanSlot1ChannelParameter[1, i].ScaleEnable;
                            Slot1dataGridView2.Rows[i].Cells[8].Style.NullValue = Global.ScanSlot1ChannelParameter[1, i].MathMValue;
                            Slot1dataGridView2.Rows[i].Cells[8].Value = Global.ScanSlot1ChannelParameter[1, i].MathMValue;
                            Slot1dataGridView2.Rows[i].Cells[9].Style.NullValue = Global.ScanSlot1ChannelParameter[1, i].MathBValue;
                            Slot1dataGridView2.Rows[i].Cells[9].Value = Global.ScanSlot1ChannelParameter[1, i].MathBValue;
                            Slot1dataGridView2.Rows[i].Cells[10].Style.NullValue = Global.ScanSlot1ChannelParameter[1, i].MathUnit;
                            Slot1dataGridView2.Rows[i].Cells[10].Value = Global.ScanSlot1ChannelParameter[1, i].MathUnit;
                            Slot1dataGridView2.Rows[i].Cells[11].Style.NullValue = Global.ScanSlot1ChannelParameter[1, i].AlarmModeStr;
                            Slot1dataGridView2.Rows[i].Cells[12].Style.NullValue = Global.ScanSlot1ChannelParameter[1, i].AlarmLowValue;
                            Slot1dataGridView2.Rows[i].Cells[12].Value = Global.ScanSlot1ChannelParameter[1, i].AlarmLowValue;
                            Slot1dataGridView2.Rows[i].Cells[13].Style.NullValue = Global.ScanSlot1ChannelParameter[1, i].AlarmHighValue;
                            Slot1dataGridView2.Rows[i].Cells[13].Value = Global.ScanSlot1ChannelParameter[1, i].AlarmHighValue;
                            Slot1dataGridView2.Rows[i].Cells[14].Style.NullValue = Global.ScanSlot1ChannelParameter[1, i].AlarmOutStr;
                            // The same scale rule and the same alarm-mode locking as the general
                            // branch apply to each row here.
                            if (Global.ScanSlot1ChannelParameter[1, i].ScaleEnable)
                            {
                                Slot1dataGridView2.Rows[i].Cells[8].ReadOnly = false;
                                Slot1dataGridView2.Rows[i].Cells[9].ReadOnly = false;
                                Slot1dataGridView2.Rows[i].Cells[10].ReadOnly = false;
                            }
                            else
                            {
                                Slot1dataGridView2.Rows[i].Cells[8].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[9].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[10].ReadOnly = true;
                            }
                            switch (Global.ScanSlot1ChannelParameter[1, i].AlarmMode)
                            {
                                case 0:
                                    Slot1dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                    Slot1dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                    Slot1dataGridView2.Rows[i].Cells[14].ReadOnly = true;
                                    Slot1dataGridView2.Rows[i].Cells[15].ReadOnly = true;
                                    break;

                                case 1:
                                    Slot1dataGridView2.Rows[i].Cells[12].ReadOnly = false;
                                    Slot1dataGridView2.Rows[i].Cells[13].ReadOnly = false;
                                    Slot1dataGridView2.Rows[i].Cells[14].ReadOnly = false;
                                    Slot1dataGridView2.Rows[i].Cells[15].ReadOnly = false;
                                    break;

                                case 2:
                                    Slot1dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                    Slot1dataGridView2.Rows[i].Cells[13].ReadOnly = false;
                                    Slot1dataGridView2.Rows[i].Cells[14].ReadOnly = false;
                                    Slot1dataGridView2.Rows[i].Cells[15].ReadOnly = false;
                                    break;

                                case 3:
                                    Slot1dataGridView2.Rows[i].Cells[12].ReadOnly = false;
                                    Slot1dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                    Slot1dataGridView2.Rows[i].Cells[14].ReadOnly = false;
                                    Slot1dataGridView2.Rows[i].Cells[15].ReadOnly = false;
                                    break;

                                default:
                                    Slot1dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                    Slot1dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                    Slot1dataGridView2.Rows[i].Cells[14].ReadOnly = true;
                                    Slot1dataGridView2.Rows[i].Cells[15].ReadOnly = true;
                                    break;
                            }
                            Slot1dataGridView2.Rows[i].Cells[16].Style.NullValue = Global.ScanSlot1ChannelParameter[1, i].Note;
                            Slot1dataGridView2.Rows[i].Cells[16].Value = Global.ScanSlot1ChannelParameter[1, i].Note;
                            // The hand-off below runs only while ScanStartFlag[1] is false and
                            // Global.DemoTest is off. When either is set, the branch just fills
                            // the grid. It runs inside the fill loop, so row i+1 is not written
                            // until the wait for row i ends.
                            if ((!Global.ScanStartFlag[1]) && (!Global.DemoTest))
                            {
                                // Only channels whose Function is 1 are handed off. Rows with
                                // other codes go straight to the next row.
                                if ((Global.ScanSlot1ChannelParameter[1, i].Function == 1) && (Global.ScanSlot1ChannelParameter[1, i].Function == 1))
                                {
                                    // These four Global fields at index 1 take the channel's on
                                    // request, label, number text and numeric CardNumber. All are
                                    // written before SetupFlag is set to 4. Each qualifying row
                                    // overwrites them, so after the loop they hold the last
                                    // function-1 channel.
                                    Global.ScanSwitchOnOff[1] = true;
                                    Global.ScanSwitchChannelLabelString[1] = Global.ScanSlot1ChannelParameter[1, i].Label;
                                    Global.ScanSwitchChannelString[1] = Global.ScanSlot1ChannelParameter[1, i].CardNumberStr;
                                    Global.ScanSwitchChannel[1] = Global.ScanSlot1ChannelParameter[1, i].CardNumber;
                                    // Setting SetupFlag to 4 is the request to ThreadWorker2. The
                                    // wait below ends only when SetupFlag holds some other value.
                                    ThreadWorker2.SetupFlag = 4;
                                    // A paused worker is resumed through Global.wk2 before the
                                    // wait starts.
                                    if (ThreadWorker2.PauseFlag == true)
                                    {
                                        Global.wk2.Resume();
                                    }
                                    // Application.DoEvents processes the UI thread's message queue
                                    // during the wait, so the form keeps responding. Other event
                                    // handlers, including ones that touch this grid or these
                                    // Global fields, can run before this loop ends. The loop has
                                    // no timeout and exits only on a change of SetupFlag.
                                    while (ThreadWorker2.SetupFlag == 4)
                                    {
                                        Application.DoEvents();
                                    }
                                    // delay(10) runs after each finished hand-off and before the
                                    // next row is filled.
                                    delay(10);
                                }
                            }
                        }
                    }
                    else if (Global.ScanSlot1CardModel[1] == 7)
                    {
                        // Model 7 repeats the model 2 branch with a fixed 20 rows, so the grid and
                        // the parameter array must reach index 19. Like model 2, it sets no
                        // combo-box DataSource and writes the label only as NullValue.
                        for (int i = 0; i < 20; i++)
                        {
                            Slot1dataGridView2.Rows[i].Cells[0].Style.NullValue = Global.ScanSlot1ChannelParameter[1, i].CH_On;
                            Slot1dataGridView2.Rows[i].Cells[0].Value = Global.ScanSlot1ChannelParameter[1, i].CH_On;
                            Slot1dataGridView2.Rows[i].Cells[1].Style.NullValue = Global.ScanSlot1ChannelParameter[1, i].CardNumberStr;
                            Slot1dataGridView2.Rows[i].Cells[2].Style.NullValue = Global.ScanSlot1ChannelParameter[1, i].Label;
                            Slot1dataGridView2.Rows[i].Cells[3].Style.NullValue = Global.ScanSlot1ChannelParameter[1, i].FunctionStr;
                            Slot1dataGridView2.Rows[i].Cells[4].Style.NullValue = Global.ScanSlot1ChannelParameter[1, i].RangeStr;
                            Slot1dataGridView2.Rows[i].Cells[5].Style.NullValue = Global.ScanSlot1ChannelParameter[1, i].SpeedStr;
                            Slot1dataGridView2.Rows[i].Cells[7].Style.NullValue = Global.ScanSlot1ChannelParameter[1, i].ScaleEnable;
                            Slot1dataGridView2.Rows[i].Cells[7].Value = Global.ScanSlot1ChannelParameter[1, i].ScaleEnable;
                            Slot1dataGridView2.Rows[i].Cells[8].Style.NullValue = Global.ScanSlot1ChannelParameter[1, i].MathMValue;
                            Slot1dataGridView2.Rows[i].Cells[8].Value = Global.ScanSlot1ChannelParameter[1, i].MathMValue;
                            Slot1dataGridView2.Rows[i].Cells[9].Style.NullValue = Global.ScanSlot1ChannelParameter[1, i].MathBValue;
                            Slot1dataGridView2.Rows[i].Cells[9].Value = Global.ScanSlot1ChannelParameter[1, i].MathBValue;
                            Slot1dataGridView2.Rows[i].Cells[10].Style.NullValue = Global.ScanSlot1ChannelParameter[1, i].MathUnit;
                            Slot1dataGridView2.Rows[i].Cells[10].Value = Global.ScanSlot1ChannelParameter[1, i].MathUnit;
                            Slot1dataGridView2.Rows[i].Cells[11].Style.NullValue = Global.ScanSlot1ChannelParameter[1, i].AlarmModeStr;
                            Slot1dataGridView2.Rows[i].Cells[12].Style.NullValue = Global.ScanSlot1ChannelParameter[1, i].AlarmLowValue;
                            Slot1dataGridView2.Rows[i].Cells[12].Value = Global.ScanSlot1ChannelParameter[1, i].AlarmLowValue;
                            Slot1dataGridView2.Rows[i].Cells[13].Style.NullValue = Global.ScanSlot1ChannelParameter[1, i].AlarmHighValue;
                            Slot1dataGridView2.Rows[i].Cells[13].Value = Global.ScanSlot1ChannelParameter[1, i].AlarmHighValue;
                            Slot1dataGridView2.Rows[i].Cells[14].Style.NullValue = Global.ScanSlot1ChannelParameter[1, i].AlarmOutStr;
                            // Same scale and alarm-mode locking rules as the other branches.
                            if (Global.ScanSlot1ChannelParameter[1, i].ScaleEnable)
                            {
                                Slot1dataGridView2.Rows[i].Cells[8].ReadOnly = false;
                                Slot1dataGridView2.Rows[i].Cells[9].ReadOnly = false;
                                Slot1dataGridView2.Rows[i].Cells[10].ReadOnly = false;
                            }
                            else
                            {
                                Slot1dataGridView2.Rows[i].Cells[8].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[9].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[10].ReadOnly = true;
                            }
                            switch (Global.ScanSlot1ChannelParameter[1, i].AlarmMode)
                            {
                                case 0:
                                    Slot1dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                    Slot1dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                    Slot1dataGridView2.Rows[i].Cells[14].ReadOnly = true;
                                    Slot1dataGridView2.Rows[i].Cells[15].ReadOnly = true;
                                    break;

                                case 1:
                                    Slot1dataGridView2.Rows[i].Cells[12].ReadOnly = false;
                                    Slot1dataGridView2.Rows[i].Cells[13].ReadOnly = false;
                                    Slot1dataGridView2.Rows[i].Cells[14].ReadOnly = false;
                                    Slot1dataGridView2.Rows[i].Cells[15].ReadOnly = false;
                                    break;

                                case 2:
                                    Slot1dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                    Slot1dataGridView2.Rows[i].Cells[13].ReadOnly = false;
                                    Slot1dataGridView2.Rows[i].Cells[14].ReadOnly = false;
                                    Slot1dataGridView2.Rows[i].Cells[15].ReadOnly = false;
                                    break;

                                case 3:
                                    Slot1dataGridView2.Rows[i].Cells[12].ReadOnly = false;
                                    Slot1dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                    Slot1dataGridView2.Rows[i].Cells[14].ReadOnly = false;
                                    Slot1dataGridView2.Rows[i].Cells[15].ReadOnly = false;
                                    break;

                                default:
                                    Slot1dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                    Slot1dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                    Slot1dataGridView2.Rows[i].Cells[14].ReadOnly = true;
                                    Slot1dataGridView2.Rows[i].Cells[15].ReadOnly = true;
                                    break;
                            }
                            Slot1dataGridView2.Rows[i].Cells[16].Style.NullValue = Global.ScanSlot1ChannelParameter[1, i].Note;
                            Slot1dataGridView2.Rows[i].Cells[16].Value = Global.ScanSlot1ChannelParameter[1, i].Note;
                            // Same hand-off as the model 2 branch. It runs only before a scan
                            // starts and outside demo mode, only for function-1 channels, one
                            // channel at a time, with a wait on SetupFlag and a delay(10) after
                            // each.
                            if ((!Global.ScanStartFlag[1]) && (!Global.DemoTest))
                            {
                                if ((Global.ScanSlot1ChannelParameter[1, i].Function == 1) && (Global.ScanSlot1ChannelParameter[1, i].Function == 1))
                                {
                                    Global.ScanSwitchOnOff[1] = true;
                                    Global.ScanSwitchChannelLabelString[1] = Global.ScanSlot1ChannelParameter[1, i].Label;
                                    Global.ScanSwitchChannelString[1] = Global.ScanSlot1ChannelParameter[1, i].CardNumberStr;
                                    Global.ScanSwitchChannel[1] = Global.ScanSlot1ChannelParameter[1, i].CardNumber;
                                    ThreadWorker2.SetupFlag = 4;
                                    if (ThreadWorker2.PauseFlag == true)
                                    {
                                        Global.wk2.Resume();
                                    }
                                    while (ThreadWorker2.SetupFlag == 4)
                                    {
                                        Application.DoEvents();
                                    }

                                    delay(10);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the fill or the hand-off lands here. The message box caption
                // follows Global.Languare: values 1 and 2 give the two Chinese captions and any
                // other value gives ERROR. MessageBox.Show is modal, so the calls below run only
                // after the user closes it.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;

                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;

                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                }
                // FormTopMost is called through Control.Invoke with true and then with false.
                // Invoke finishes each call on the form's UI thread before returning, so the two
                // calls always run in that order.
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
    }
}
