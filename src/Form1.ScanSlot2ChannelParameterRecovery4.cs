/*
 * Copies the stored channel settings for entry 3 of the Slot2 arrays in Global into the rows of
 * Slot2dataGridView4, choosing one of three branches by Global.ScanSlot2CardModel[3]. Each row it
 * handles gets its check box, label, function, range, speed, scaling, alarm and note cells filled,
 * and its scaling and alarm cells are made editable or read-only from ScaleEnable and AlarmMode.
 * Only the branch for models other than 0, 2 and 7 rebinds the range and speed combo boxes, using
 * tables chosen by Function. In the model 2 and model 7 branches, rows with Function 1 are also
 * written into Global's ScanSwitch entries and handed to ThreadWorker4 one at a time. Any
 * exception stops the remaining rows and is reported in a message box.
 */
using System;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
    	//******************************************************************************
        //int; 恢復SCAN Slot2通道設定4
        private void ScanSlot2ChannelParameterRecovery4(bool en)
        {
            // Every step below reads the grid by fixed row and column indexes, so a grid with too
            // few rows or columns throws here. The catch at the end then reports it, and rows
            // already written stay as they are.
            try
            {
                // When en is false the method returns without touching the grid or Global.
                if (en)  //啟動此程序
                {
                    // Index 3 selects this grid's entry in every Global array used here. This
                    // branch needs a model that is not 0, 2 or 7 and a positive channel count. For
                    // example, model 5 with TotalChannel 10 fills rows 0 to 9, and model 5 with
                    // TotalChannel 0 fills nothing. Model 0 matches no branch, so nothing is
                    // filled for it.
                    if ((Global.ScanSlot2CardModel[3] != 0) && (Global.ScanSlot2CardModel[3] != 2) && (Global.ScanSlot2CardModel[3] != 7) && (Global.ScanSlot2TotalChannel[3] > 0))  //若不是SCAN卡
                    {
                        // The row count comes from the stored channel total, so the grid must
                        // already have at least that many rows.
                        for (int i = 0; i < Global.ScanSlot2TotalChannel[3]; i++)  //自己的通道數
                        {
                            // In a WinForms grid, Style.NullValue is what the cell shows while its
                            // Value is null. Setting both it and Value means the stored setting
                            // appears whether or not the cell holds a value.
                            Slot2dataGridView4.Rows[i].Cells[0].Style.NullValue = Global.ScanSlot2ChannelParameter[3, i].CH_On;
                            Slot2dataGridView4.Rows[i].Cells[0].Value = Global.ScanSlot2ChannelParameter[3, i].CH_On;
                            // Cells 1, 3, 4, 5, 11 and 14 get only a NullValue here. Their Value
                            // is left unchanged, so the stored text shows only while that Value is
                            // null.
                            Slot2dataGridView4.Rows[i].Cells[1].Style.NullValue = Global.ScanSlot2ChannelParameter[3, i].CardNumberStr;
                            Slot2dataGridView4.Rows[i].Cells[2].Style.NullValue = Global.ScanSlot2ChannelParameter[3, i].Label;
                            Slot2dataGridView4.Rows[i].Cells[2].Value = Global.ScanSlot2ChannelParameter[3, i].Label;
                            Slot2dataGridView4.Rows[i].Cells[3].Style.NullValue = Global.ScanSlot2ChannelParameter[3, i].FunctionStr;
                            Slot2dataGridView4.Rows[i].Cells[4].Style.NullValue = Global.ScanSlot2ChannelParameter[3, i].RangeStr;
                            Slot2dataGridView4.Rows[i].Cells[5].Style.NullValue = Global.ScanSlot2ChannelParameter[3, i].SpeedStr;
                            // Column 7 holds the ScaleEnable flag. The same flag decides below
                            // whether the scaling cells 8 to 10 can be edited.
                            Slot2dataGridView4.Rows[i].Cells[7].Style.NullValue = Global.ScanSlot2ChannelParameter[3, i].ScaleEnable;
                            Slot2dataGridView4.Rows[i].Cells[7].Value = Global.ScanSlot2ChannelParameter[3, i].ScaleEnable;
                            Slot2dataGridView4.Rows[i].Cells[8].Style.NullValue = Global.ScanSlot2ChannelParameter[3, i].MathMValue;
                            Slot2dataGridView4.Rows[i].Cells[8].Value = Global.ScanSlot2ChannelParameter[3, i].MathMValue;
                            Slot2dataGridView4.Rows[i].Cells[9].Style.NullValue = Global.ScanSlot2ChannelParameter[3, i].MathBValue;
                            Slot2dataGridView4.Rows[i].Cells[9].Value = Global.ScanSlot2ChannelParameter[3, i].MathBValue;
                            Slot2dataGridView4.Rows[i].Cells[10].Style.NullValue = Global.ScanSlot2ChannelParameter[3, i].MathUnit;
                            Slot2dataGridView4.Rows[i].Cells[10].Value = Global.ScanSlot2ChannelParameter[3, i].MathUnit;
                            // Cell 11 shows the alarm mode text. The numeric AlarmMode, not this
                            // text, sets which alarm cells are locked further down.
                            Slot2dataGridView4.Rows[i].Cells[11].Style.NullValue = Global.ScanSlot2ChannelParameter[3, i].AlarmModeStr;
                            Slot2dataGridView4.Rows[i].Cells[12].Style.NullValue = Global.ScanSlot2ChannelParameter[3, i].AlarmLowValue;
                            Slot2dataGridView4.Rows[i].Cells[12].Value = Global.ScanSlot2ChannelParameter[3, i].AlarmLowValue;
                            Slot2dataGridView4.Rows[i].Cells[13].Style.NullValue = Global.ScanSlot2ChannelParameter[3, i].AlarmHighValue;
                            Slot2dataGridView4.Rows[i].Cells[13].Value = Global.ScanSlot2ChannelParameter[3, i].AlarmHighValue;
                            // Column 6 is never written in any branch, and column 15 is only made
                            // read-only or editable further down.
                            Slot2dataGridView4.Rows[i].Cells[14].Style.NullValue = Global.ScanSlot2ChannelParameter[3, i].AlarmOutStr;

                            //更新量測范圍
                            DataGridViewComboBoxCell RangeCellI = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[4];
                            // Both casts throw InvalidCastException if columns 4 and 5 are not
                            // combo box columns. Setting DataSource replaces the list the user can
                            // pick from, while the text shown before a pick comes from the
                            // NullValue set above.
                            DataGridViewComboBoxCell SpeedCellI = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[i].Cells[5];
                            // Function picks the range and speed tables. Several codes share
                            // tables, and any code not listed falls to the default, which uses the
                            // NONE tables.
                            switch (Global.ScanSlot2ChannelParameter[3, i].Function)
                            {
                                // Function 1 uses the DCV range table with the DC speed table.
                                case 1:
                                    RangeCellI.DataSource = ScanDCVRangeTable;
                                    SpeedCellI.DataSource = ScanDCSpeedTable;
                                    break;

                                // Function 2 uses the ACV range table and the AC speed table.
                                case 2:
                                    RangeCellI.DataSource = ScanACVRangeTable;
                                    SpeedCellI.DataSource = ScanACSpeedTable;
                                    break;

                                // Codes 5 and 6 share the OHM range table with the DC speed table.
                                case 5:
                                case 6:
                                    RangeCellI.DataSource = ScanOHMRangeTable;
                                    SpeedCellI.DataSource = ScanDCSpeedTable;
                                    break;

                                // Function 3 uses the DCI range table with the DC speed table.
                                case 3:
                                    RangeCellI.DataSource = ScanDCIRangeTable;
                                    SpeedCellI.DataSource = ScanDCSpeedTable;
                                    break;

                                // Function 4 uses the ACI range table with the AC speed table.
                                case 4:
                                    RangeCellI.DataSource = ScanACIRangeTable;
                                    SpeedCellI.DataSource = ScanACSpeedTable;
                                    break;

                                // Codes 7 and 8 both get the ACV range table with the FREQ speed
                                // table.
                                case 7:
                                    RangeCellI.DataSource = ScanACVRangeTable;
                                    SpeedCellI.DataSource = ScanFREQSpeedTable;
                                    break;
                                case 8:
                                    RangeCellI.DataSource = ScanACVRangeTable;
                                    SpeedCellI.DataSource = ScanFREQSpeedTable;
                                    break;

                                // Code 10 has no range choice but still offers the DC speed table,
                                // unlike code 9, which gets NONE for both.
                                case 10:
                                    RangeCellI.DataSource = ScanNONERangeTable;
                                    SpeedCellI.DataSource = ScanDCSpeedTable;
                                    break;

                                case 9:
                                    RangeCellI.DataSource = ScanNONERangeTable;
                                    SpeedCellI.DataSource = ScanNONESpeedTable;
                                    break;
                                // For code 12 the tables depend on StrainSenseMethod. A value of 0
                                // gives the DCV range table, and any other value, such as 1, gives
                                // the OHM range table. Both cases use the DC speed table.
                                case 12:
                                    if (Global.ScanSlot2ChannelParameter[3, i].StrainSenseMethod == 0)
                                    {
                                        RangeCellI.DataSource = ScanDCVRangeTable;
                                        SpeedCellI.DataSource = ScanDCSpeedTable;
                                    }
                                    else
                                    {
                                        RangeCellI.DataSource = ScanOHMRangeTable;
                                        SpeedCellI.DataSource = ScanDCSpeedTable;
                                    }
                                    break;

                                // Code 11 gets the CAP range table and no speed choice.
                                case 11:
                                    RangeCellI.DataSource = ScanCAPRangeTable;
                                    SpeedCellI.DataSource = ScanNONESpeedTable;
                                    break;

                                // Any code not listed, such as 0 or 13, gets the NONE tables for
                                // both range and speed.
                                default:
                                    RangeCellI.DataSource = ScanNONERangeTable;
                                    SpeedCellI.DataSource = ScanNONESpeedTable;
                                    break;
                            }

                            //更新Scaling Value Editibity
                            if (Global.ScanSlot2ChannelParameter[3, i].ScaleEnable)
                            {
                                // With scaling on, the M value, B value and unit cells (8, 9, 10)
                                // become editable. With scaling off they are locked, but the
                                // values written above still show.
                                Slot2dataGridView4.Rows[i].Cells[8].ReadOnly = false;
                                Slot2dataGridView4.Rows[i].Cells[9].ReadOnly = false;
                                Slot2dataGridView4.Rows[i].Cells[10].ReadOnly = false;
                            }
                            else
                            {
                                Slot2dataGridView4.Rows[i].Cells[8].ReadOnly = true;
                                Slot2dataGridView4.Rows[i].Cells[9].ReadOnly = true;
                                Slot2dataGridView4.Rows[i].Cells[10].ReadOnly = true;
                            }

                            //更新Alarm Value Editibity
                            switch (Global.ScanSlot2ChannelParameter[3, i].AlarmMode)
                            {
                                // AlarmMode 0 locks all four alarm cells, 12 to 15.
                                case 0:
                                    Slot2dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                    Slot2dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                    Slot2dataGridView4.Rows[i].Cells[14].ReadOnly = true;
                                    Slot2dataGridView4.Rows[i].Cells[15].ReadOnly = true;
                                    break;
                                // AlarmMode 1 unlocks all four alarm cells.
                                case 1:
                                    Slot2dataGridView4.Rows[i].Cells[12].ReadOnly = false;
                                    Slot2dataGridView4.Rows[i].Cells[13].ReadOnly = false;
                                    Slot2dataGridView4.Rows[i].Cells[14].ReadOnly = false;
                                    Slot2dataGridView4.Rows[i].Cells[15].ReadOnly = false;
                                    break;
                                // AlarmMode 2 locks only the low value in cell 12, so the high
                                // value in cell 13 and cells 14 and 15 stay editable.
                                case 2:
                                    Slot2dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                    Slot2dataGridView4.Rows[i].Cells[13].ReadOnly = false;
                                    Slot2dataGridView4.Rows[i].Cells[14].ReadOnly = false;
                                    Slot2dataGridView4.Rows[i].Cells[15].ReadOnly = false;
                                    break;
                                // AlarmMode 3 is the opposite of mode 2: the high value in cell 13
                                // is locked, while the low value in cell 12 and cells 14 and 15
                                // stay editable.
                                case 3:
                                    Slot2dataGridView4.Rows[i].Cells[12].ReadOnly = false;
                                    Slot2dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                    Slot2dataGridView4.Rows[i].Cells[14].ReadOnly = false;
                                    Slot2dataGridView4.Rows[i].Cells[15].ReadOnly = false;
                                    break;
                                // Any other AlarmMode, such as 4 or a negative value, locks all
                                // four alarm cells the same way mode 0 does.
                                default:
                                    Slot2dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                    Slot2dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                    Slot2dataGridView4.Rows[i].Cells[14].ReadOnly = true;
                                    Slot2dataGridView4.Rows[i].Cells[15].ReadOnly = true;
                                    break;
                            }

                            // The note cell is filled last, after the editability rules, and gets
                            // both NullValue and Value.
                            Slot2dataGridView4.Rows[i].Cells[16].Style.NullValue = Global.ScanSlot2ChannelParameter[3, i].Note;
                            Slot2dataGridView4.Rows[i].Cells[16].Value = Global.ScanSlot2ChannelParameter[3, i].Note;
                        }
                    }
                    else if (Global.ScanSlot2CardModel[3] == 2)  //若是SCAN卡
                    {
                        // For model 2 the loop covers a fixed 32 rows regardless of
                        // ScanSlot2TotalChannel[3], so the grid must have at least 32 rows and the
                        // parameter array at least 32 entries in its second dimension.
                        for (int i = 0; i < 32; i++)
                        {
                            Slot2dataGridView4.Rows[i].Cells[0].Style.NullValue = Global.ScanSlot2ChannelParameter[3, i].CH_On;
                            Slot2dataGridView4.Rows[i].Cells[0].Value = Global.ScanSlot2ChannelParameter[3, i].CH_On;
                            Slot2dataGridView4.Rows[i].Cells[1].Style.NullValue = Global.ScanSlot2ChannelParameter[3, i].CardNumberStr;
                            // Unlike the first branch, this branch sets only the NullValue of the
                            // label cell, not its Value.
                            Slot2dataGridView4.Rows[i].Cells[2].Style.NullValue = Global.ScanSlot2ChannelParameter[3, i].Label;
                            Slot2dataGridView4.Rows[i].Cells[3].Style.NullValue = Global.ScanSlot2ChannelParameter[3, i].FunctionStr;
                            // This branch does not change the DataSource of the range and speed
                            // combo cells. They keep whatever lists were bound before this call.
                            Slot2dataGridView4.Rows[i].Cells[4].Style.NullValue = Global.ScanSlot2ChannelParameter[3, i].RangeStr;
                            Slot2dataGridView4.Rows[i].Cells[5].Style.NullValue = Global.ScanSlot2ChannelParameter[3, i].SpeedStr;
                            Slot2dataGridView4.Rows[i].Cells[7].Style.NullValue = Global.ScanSlot2ChannelParameter[3, i].ScaleEnable;
                            Slot2dataGridView4.Rows[i].Cells[7].Value = Global.ScanSlot2ChannelParameter[3, i].ScaleEnable;
                            Slot2dataGridView4.Rows[i].Cells[8].Style.NullValue = Global.ScanSlot2ChannelParameter[3, i].MathMValue;
                            Slot2dataGridView4.Rows[i].Cells[8].Value = Global.ScanSlot2ChannelParameter[3, i].MathMValue;
                            Slot2dataGridView4.Rows[i].Cells[9].Style.NullValue = Global.ScanSlot2ChannelParameter[3, i].MathBValue;
                            Slot2dataGridView4.Rows[i].Cells[9].Value = Global.ScanSlot2ChannelParameter[3, i].MathBValue;
                            Slot2dataGridView4.Rows[i].Cells[10].Style.NullValue = Global.ScanSlot2ChannelParameter[3, i].MathUnit;
                            Slot2dataGridView4.Rows[i].Cells[10].Value = Global.ScanSlot2ChannelParameter[3, i].MathUnit;
                            Slot2dataGridView4.Rows[i].Cells[11].Style.NullValue = Global.ScanSlot2ChannelParameter[3, i].AlarmModeStr;
                            Slot2dataGridView4.Rows[i].Cells[12].Style.NullValue = Global.ScanSlot2ChannelParameter[3, i].AlarmLowValue;
                            Slot2dataGridView4.Rows[i].Cells[12].Value = Global.ScanSlot2ChannelParameter[3, i].AlarmLowValue;
                            Slot2dataGridView4.Rows[i].Cells[13].Style.NullValue = Global.ScanSlot2ChannelParameter[3, i].AlarmHighValue;
                            Slot2dataGridView4.Rows[i].Cells[13].Value = Global.ScanSlot2ChannelParameter[3, i].AlarmHighValue;
                            Slot2dataGridView4.Rows[i].Cells[14].Style.NullValue = Global.ScanSlot2ChannelParameter[3, i].AlarmOutStr;

                            //更新Scaling Value Editibity
                            if (Global.ScanSlot2ChannelParameter[3, i].ScaleEnable)
                            {
                                Slot2dataGridView4.Rows[i].Cells[8].ReadOnly = false;
                                Slot2dataGridView4.Rows[i].Cells[9].ReadOnly = false;
                                Slot2dataGridView4.Rows[i].Cells[10].ReadOnly = false;
                            }
                            else
                            {
                                Slot2dataGridView4.Rows[i].Cells[8].ReadOnly = true;
                                Slot2dataGridView4.Rows[i].Cells[9].ReadOnly = true;
                                Slot2dataGridView4.Rows[i].Cells[10].ReadOnly = true;
                            }

                            //更新Alarm Value Editibity
                            switch (Global.ScanSlot2ChannelParameter[3, i].AlarmMode)
                            {
                                case 0:
                                    Slot2dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                    Slot2dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                    Slot2dataGridView4.Rows[i].Cells[14].ReadOnly = true;
                                    Slot2dataGridView4.Rows[i].Cells[15].ReadOnly = true;
                                    break;
                                case 1:
                                    Slot2dataGridView4.Rows[i].Cells[12].ReadOnly = false;
                                    Slot2dataGridView4.Rows[i].Cells[13].ReadOnly = false;
                                    Slot2dataGridView4.Rows[i].Cells[14].ReadOnly = false;
                                    Slot2dataGridView4.Rows[i].Cells[15].ReadOnly = false;
                                    break;
                                case 2:
                                    Slot2dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                    Slot2dataGridView4.Rows[i].Cells[13].ReadOnly = false;
                                    Slot2dataGridView4.Rows[i].Cells[14].ReadOnly = false;
                                    Slot2dataGridView4.Rows[i].Cells[15].ReadOnly = false;
                                    break;
                                case 3:
                                    Slot2dataGridView4.Rows[i].Cells[12].ReadOnly = false;
                                    Slot2dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                    Slot2dataGridView4.Rows[i].Cells[14].ReadOnly = false;
                                    Slot2dataGridView4.Rows[i].Cells[15].ReadOnly = false;
                                    break;
                                default:
                                    Slot2dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                    Slot2dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                    Slot2dataGridView4.Rows[i].Cells[14].ReadOnly = true;
                                    Slot2dataGridView4.Rows[i].Cells[15].ReadOnly = true;
                                    break;
                            }

                            // The note is written before the switch setup below, so the grid row
                            // is complete before the worker wait begins.
                            Slot2dataGridView4.Rows[i].Cells[16].Style.NullValue = Global.ScanSlot2ChannelParameter[3, i].Note;
                            Slot2dataGridView4.Rows[i].Cells[16].Value = Global.ScanSlot2ChannelParameter[3, i].Note;

                            // A row is sent to the worker only when entry 3 is not marked started,
                            // DemoTest is off and the row's Function is 1. A row with Function 2
                            // is filled in the grid but skipped here.
                            if (!Global.ScanStartFlag[3] && !Global.DemoTest && (Global.ScanSlot2ChannelParameter[3, i].Function == 1) && (Global.ScanSlot2ChannelParameter[3, i].Function == 1))
                            {
                                // All four ScanSwitch values sit at the single index 3. Each
                                // matching row overwrites the previous row's values, which is why
                                // the wait below has to finish before the next row is handled.
                                Global.ScanSwitchOnOff[3] = true;
                                Global.ScanSwitchChannelLabelString[3] = Global.ScanSlot2ChannelParameter[3, i].Label;
                                Global.ScanSwitchChannelString[3] = Global.ScanSlot2ChannelParameter[3, i].CardNumberStr;
                                // Both the display string and the numeric CardNumber are copied,
                                // so the worker side has both forms of the same channel.
                                Global.ScanSwitchChannel[3] = Global.ScanSlot2ChannelParameter[3, i].CardNumber;
                                // The value 4 is the signal this method waits on. The loop below
                                // runs until SetupFlag holds some other value.
                                ThreadWorker4.SetupFlag = 4;
                                // The worker is resumed only if it reports PauseFlag. Otherwise it
                                // is expected to notice SetupFlag while it is already running.
                                if (ThreadWorker4.PauseFlag)  //繼續SCAN執行緒工作
                                    Global.wk4.Resume();

                                // Nothing in this method changes SetupFlag, so the loop ends only
                                // when other code sets it to a value other than 4.
                                // Application.DoEvents processes pending window messages on each
                                // pass, which keeps the form painting and lets event handlers run
                                // during the wait.
                                while (ThreadWorker4.SetupFlag == 4)
                                    Application.DoEvents();
                                // delay(10) adds a short pause after the worker responds, before
                                // the next row overwrites the shared ScanSwitch values.
                                delay(10);
                            }
                        }
                    }
                    else if (Global.ScanSlot2CardModel[3] == 7)  //6485
                    {
                        // For model 7 the loop covers a fixed 20 rows, so the grid and the
                        // parameter array must have at least 20 rows for this entry.
                        for (int i = 0; i < 20; i++)
                        {
                            // The cell filling, editability rules and worker handoff in this
                            // branch match the model 2 branch. The only difference is the count of
                            // 20 rows instead of 32.
                            Slot2dataGridView4.Rows[i].Cells[0].Style.NullValue = Global.ScanSlot2ChannelParameter[3, i].CH_On;
                            Slot2dataGridView4.Rows[i].Cells[0].Value = Global.ScanSlot2ChannelParameter[3, i].CH_On;
                            Slot2dataGridView4.Rows[i].Cells[1].Style.NullValue = Global.ScanSlot2ChannelParameter[3, i].CardNumberStr;
                            Slot2dataGridView4.Rows[i].Cells[2].Style.NullValue = Global.ScanSlot2ChannelParameter[3, i].Label;
                            Slot2dataGridView4.Rows[i].Cells[3].Style.NullValue = Global.ScanSlot2ChannelParameter[3, i].FunctionStr;
                            Slot2dataGridView4.Rows[i].Cells[4].Style.NullValue = Global.ScanSlot2ChannelParameter[3, i].RangeStr;
                            Slot2dataGridView4.Rows[i].Cells[5].Style.NullValue = Global.ScanSlot2ChannelParameter[3, i].SpeedStr;
                            Slot2dataGridView4.Rows[i].Cells[7].Style.NullValue = Global.ScanSlot2ChannelParameter[3, i].ScaleEnable;
                            Slot2dataGridView4.Rows[i].Cells[7].Value = Global.ScanSlot2ChannelParameter[3, i].ScaleEnable;
                            Slot2dataGridView4.Rows[i].Cells[8].Style.NullValue = Global.ScanSlot2ChannelParameter[3, i].MathMValue;
                            Slot2dataGridView4.Rows[i].Cells[8].Value = Global.ScanSlot2ChannelParameter[3, i].MathMValue;
                            Slot2dataGridView4.Rows[i].Cells[9].Style.NullValue = Global.ScanSlot2ChannelParameter[3, i].MathBValue;
                            Slot2dataGridView4.Rows[i].Cells[9].Value = Global.ScanSlot2ChannelParameter[3, i].MathBValue;
                            Slot2dataGridView4.Rows[i].Cells[10].Style.NullValue = Global.ScanSlot2ChannelParameter[3, i].MathUnit;
                            Slot2dataGridView4.Rows[i].Cells[10].Value = Global.ScanSlot2ChannelParameter[3, i].MathUnit;
                            Slot2dataGridView4.Rows[i].Cells[11].Style.NullValue = Global.ScanSlot2ChannelParameter[3, i].AlarmModeStr;
                            Slot2dataGridView4.Rows[i].Cells[12].Style.NullValue = Global.ScanSlot2ChannelParameter[3, i].AlarmLowValue;
                            Slot2dataGridView4.Rows[i].Cells[12].Value = Global.ScanSlot2ChannelParameter[3, i].AlarmLowValue;
                            Slot2dataGridView4.Rows[i].Cells[13].Style.NullValue = Global.ScanSlot2ChannelParameter[3, i].AlarmHighValue;
                            Slot2dataGridView4.Rows[i].Cells[13].Value = Global.ScanSlot2ChannelParameter[3, i].AlarmHighValue;
                            Slot2dataGridView4.Rows[i].Cells[14].Style.NullValue = Global.ScanSlot2ChannelParameter[3, i].AlarmOutStr;

                            //更新Scaling Value Editibity
                            if (Global.ScanSlot2ChannelParameter[3, i].ScaleEnable)
                            {
                                Slot2dataGridView4.Rows[i].Cells[8].ReadOnly = false;
                                Slot2dataGridView4.Rows[i].Cells[9].ReadOnly = false;
                                Slot2dataGridView4.Rows[i].Cells[10].ReadOnly = false;
                            }
                            else
                            {
                                Slot2dataGridView4.Rows[i].Cells[8].ReadOnly = true;
                                Slot2dataGridView4.Rows[i].Cells[9].ReadOnly = true;
                                Slot2dataGridView4.Rows[i].Cells[10].ReadOnly = true;
                            }

                            //更新Alarm Value Editibity
                            switch (Global.ScanSlot2ChannelParameter[3, i].AlarmMode)
                            {
                                case 0:
                                    Slot2dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                    Slot2dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                    Slot2dataGridView4.Rows[i].Cells[14].ReadOnly = true;
                                    Slot2dataGridView4.Rows[i].Cells[15].ReadOnly = true;
                                    break;
                                case 1:
                                    Slot2dataGridView4.Rows[i].Cells[12].ReadOnly = false;
                                    Slot2dataGridView4.Rows[i].Cells[13].ReadOnly = false;
                                    Slot2dataGridView4.Rows[i].Cells[14].ReadOnly = false;
                                    Slot2dataGridView4.Rows[i].Cells[15].ReadOnly = false;
                                    break;
                                case 2:
                                    Slot2dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                    Slot2dataGridView4.Rows[i].Cells[13].ReadOnly = false;
                                    Slot2dataGridView4.Rows[i].Cells[14].ReadOnly = false;
                                    Slot2dataGridView4.Rows[i].Cells[15].ReadOnly = false;
                                    break;
                                case 3:
                                    Slot2dataGridView4.Rows[i].Cells[12].ReadOnly = false;
                                    Slot2dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                    Slot2dataGridView4.Rows[i].Cells[14].ReadOnly = false;
                                    Slot2dataGridView4.Rows[i].Cells[15].ReadOnly = false;
                                    break;
                                default:
                                    Slot2dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                    Slot2dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                    Slot2dataGridView4.Rows[i].Cells[14].ReadOnly = true;
                                    Slot2dataGridView4.Rows[i].Cells[15].ReadOnly = true;
                                    break;
                            }

                            // The note is written last in the row, after the editability rules.
                            Slot2dataGridView4.Rows[i].Cells[16].Style.NullValue = Global.ScanSlot2ChannelParameter[3, i].Note;
                            Slot2dataGridView4.Rows[i].Cells[16].Value = Global.ScanSlot2ChannelParameter[3, i].Note;

                            // Only rows with Function 1 are handed to the worker, and only while
                            // entry 3 is not started and DemoTest is off.
                            if (!Global.ScanStartFlag[3] && !Global.DemoTest && (Global.ScanSlot2ChannelParameter[3, i].Function == 1) && (Global.ScanSlot2ChannelParameter[3, i].Function == 1))
                            {
                                Global.ScanSwitchOnOff[3] = true;
                                Global.ScanSwitchChannelLabelString[3] = Global.ScanSlot2ChannelParameter[3, i].Label;
                                Global.ScanSwitchChannelString[3] = Global.ScanSlot2ChannelParameter[3, i].CardNumberStr;
                                Global.ScanSwitchChannel[3] = Global.ScanSlot2ChannelParameter[3, i].CardNumber;
                                // Setting SetupFlag after the four ScanSwitch values means the
                                // worker sees a complete channel description for this row.
                                ThreadWorker4.SetupFlag = 4;
                                if (ThreadWorker4.PauseFlag)  //繼續SCAN執行緒工作
                                    Global.wk4.Resume();

                                // The loop waits, pumping window messages, until SetupFlag is no
                                // longer 4. Rows that follow are not filled until then.
                                while (ThreadWorker4.SetupFlag == 4)
                                    Application.DoEvents();
                                // delay(10) adds a short pause before the next of the 20 rows is
                                // processed.
                                delay(10);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The message box caption depends on Global.Languare. Values 1 and 2 pick the two
                // Chinese captions, and any other value, including 0, falls to the English
                // default.
                switch (Global.Languare)
                {
                    // The default label is listed first, but it still matches only values not
                    // covered by case 1 or case 2.
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // FormTopMost is called through Control.Invoke, first with true and then with
                // false. Invoke runs each call synchronously on the thread that owns the form's
                // handle, so the two calls run in that order.
                Invoke(new FormTopMostHandler(FormTopMost), new object[1] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[1] { false });
            }
        }
    }
}
