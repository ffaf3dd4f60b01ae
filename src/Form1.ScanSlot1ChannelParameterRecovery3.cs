/*
 * Copies the stored settings at index 2 of the slot-1 scan arrays into the rows of
 * Slot1dataGridView3, and sets which cells the user may edit. The card model in
 * Global.ScanSlot1CardModel[2] picks one of three fill paths. One path is driven by the count in
 * ScanSlot1TotalChannel[2] and also rebinds each row's range and speed drop-downs. The other two
 * walk a fixed 32 rows for model 2 and a fixed 20 rows for model 7. On those two fixed paths, each
 * channel whose Function is 1 is handed to ThreadWorker3 through shared Global switch fields and
 * the worker's SetupFlag, and the method waits for the worker before going on to the next row. Any
 * exception stops the fill and is shown in a message box whose caption follows Global.Languare.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Security.Permissions;
using System.Data.OleDb;
using NationalInstruments;
using NationalInstruments.VisaNS;
using NationalInstruments.UI.WindowsForms;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        #region Scan Control
        /// <summary>
        /// Called with en false it does nothing. Global.ScanSlot1ChannelParameter is only read
        /// here, never written. The grid and, on the fixed-row paths, the Global switch fields and
        /// ThreadWorker3.SetupFlag are what change. Rows are addressed by index, so the grid must
        /// already hold at least as many rows as the chosen path visits.
        /// </summary>
        private void ScanSlot1ChannelParameterRecovery3(Boolean en)
        {
            // Everything, including the wait on the worker, sits in one try block. A bad row
            // index, a failed cast or any other exception ends the whole refresh at the first
            // failing row, and rows already written keep their new contents.
            try
            {
                if (en == true)
                {
                    // Models 0, 2 and 7 are excluded here, and so is a channel total of zero or
                    // less. Example: model 3 with ScanSlot1TotalChannel[2] = 16 fills rows 0 to
                    // 15. Model 3 with a total of 0 fills nothing, because the later branches
                    // match only models 2 and 7; model 0 is never filled either.
                    if ((Global.ScanSlot1CardModel[2] != 0) && (Global.ScanSlot1CardModel[2] != 2) && (Global.ScanSlot1CardModel[2] != 7) && (Global.ScanSlot1TotalChannel[2] > 0))
                    {                        
                        // The channel total sets both how many grid rows are visited and how far
                        // into the second dimension of ScanSlot1ChannelParameter the loop reads.
                        // It must not exceed the grid's row count or that array's bound, or the
                        // indexer throws and the catch block ends the refresh.
                        for (int rCnt = 0; rCnt < Global.ScanSlot1TotalChannel[2]; rCnt++)
                        {
                            // Where both are written, Style.NullValue is what the DataGridView
                            // displays while the cell's value is null, and Value is the stored
                            // value, so the setting shows either way.
                            Slot1dataGridView3.Rows[rCnt].Cells[0].Style.NullValue = Global.ScanSlot1ChannelParameter[2, rCnt].CH_On;
                            Slot1dataGridView3.Rows[rCnt].Cells[0].Value = Global.ScanSlot1ChannelParameter[2, rCnt].CH_On;
                            // Columns 1, 3, 4, 5, 11 and 14 receive only the NullValue fallback.
                            // Their stored text is therefore displayed only while those cells hold
                            // no value; a non-null value already in the cell is shown instead.
                            Slot1dataGridView3.Rows[rCnt].Cells[1].Style.NullValue = Global.ScanSlot1ChannelParameter[2, rCnt].CardNumberStr;
                            Slot1dataGridView3.Rows[rCnt].Cells[2].Style.NullValue = Global.ScanSlot1ChannelParameter[2, rCnt].Label;                            
                            // Only this branch sets a real Value on the label cell; the fixed-row
                            // branches below give column 2 only its NullValue.
                            Slot1dataGridView3.Rows[rCnt].Cells[2].Value = Global.ScanSlot1ChannelParameter[2, rCnt].Label;                                                    
                            Slot1dataGridView3.Rows[rCnt].Cells[3].Style.NullValue = Global.ScanSlot1ChannelParameter[2, rCnt].FunctionStr;                       
                            Slot1dataGridView3.Rows[rCnt].Cells[4].Style.NullValue = Global.ScanSlot1ChannelParameter[2, rCnt].RangeStr;
                            Slot1dataGridView3.Rows[rCnt].Cells[5].Style.NullValue = Global.ScanSlot1ChannelParameter[2, rCnt].SpeedStr;
                            // Column 6 is skipped on every path in this method. Column 7 holds the
                            // scale switch whose stored value later decides whether columns 8 to
                            // 10 are editable.
                            Slot1dataGridView3.Rows[rCnt].Cells[7].Style.NullValue = Global.ScanSlot1ChannelParameter[2, rCnt].ScaleEnable;
                            Slot1dataGridView3.Rows[rCnt].Cells[7].Value = Global.ScanSlot1ChannelParameter[2, rCnt].ScaleEnable;
                            Slot1dataGridView3.Rows[rCnt].Cells[8].Style.NullValue = Global.ScanSlot1ChannelParameter[2, rCnt].MathMValue;
                            Slot1dataGridView3.Rows[rCnt].Cells[8].Value = Global.ScanSlot1ChannelParameter[2, rCnt].MathMValue;
                            Slot1dataGridView3.Rows[rCnt].Cells[9].Style.NullValue = Global.ScanSlot1ChannelParameter[2, rCnt].MathBValue;
                            Slot1dataGridView3.Rows[rCnt].Cells[9].Value = Global.ScanSlot1ChannelParameter[2, rCnt].MathBValue;
                            Slot1dataGridView3.Rows[rCnt].Cells[10].Style.NullValue = Global.ScanSlot1ChannelParameter[2, rCnt].MathUnit;
                            Slot1dataGridView3.Rows[rCnt].Cells[10].Value = Global.ScanSlot1ChannelParameter[2, rCnt].MathUnit;
                            Slot1dataGridView3.Rows[rCnt].Cells[11].Style.NullValue = Global.ScanSlot1ChannelParameter[2, rCnt].AlarmModeStr;
                            Slot1dataGridView3.Rows[rCnt].Cells[12].Style.NullValue = Global.ScanSlot1ChannelParameter[2, rCnt].AlarmLowValue;
                            Slot1dataGridView3.Rows[rCnt].Cells[12].Value = Global.ScanSlot1ChannelParameter[2, rCnt].AlarmLowValue;
                            Slot1dataGridView3.Rows[rCnt].Cells[13].Style.NullValue = Global.ScanSlot1ChannelParameter[2, rCnt].AlarmHighValue;
                            Slot1dataGridView3.Rows[rCnt].Cells[13].Value = Global.ScanSlot1ChannelParameter[2, rCnt].AlarmHighValue;
                            Slot1dataGridView3.Rows[rCnt].Cells[14].Style.NullValue = Global.ScanSlot1ChannelParameter[2, rCnt].AlarmOutStr;

                            // Columns 4 and 5 are cast to combo box cells so each row can get its
                            // own list of ranges and speeds. If either column holds another cell
                            // type, the cast throws and the refresh stops there.
                            DataGridViewComboBoxCell CBoxCell1;
                            DataGridViewComboBoxCell CBoxCell2;
                            CBoxCell1 = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[rCnt].Cells[4];
                            CBoxCell2 = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[rCnt].Cells[5];
                            // Assigning DataSource on a single DataGridViewComboBoxCell changes
                            // the choices of that one row only, so channels with different
                            // function codes in the same grid offer different range and speed
                            // lists. Any code not listed below falls to the default pair of NONE
                            // tables.
                            switch (Global.ScanSlot1ChannelParameter[2, rCnt].Function)
                            {
                                case 1:
                                    CBoxCell1.DataSource = ScanDCVRangeTable;                                    
                                    CBoxCell2.DataSource = ScanDCSpeedTable;                                        
                                    break;
                                case 2:
                                    CBoxCell1.DataSource = ScanACVRangeTable;                                    
                                    CBoxCell2.DataSource = ScanACSpeedTable;                                        
                                    break;
                                // Codes 5 and 6 share one case block and so always get identical
                                // lists.
                                case 5:
                                case 6:
                                    CBoxCell1.DataSource = ScanOHMRangeTable;                                    
                                    CBoxCell2.DataSource = ScanDCSpeedTable;                                        
                                    break;
                                case 3:
                                    CBoxCell1.DataSource = ScanDCIRangeTable;                                    
                                    CBoxCell2.DataSource = ScanDCSpeedTable;                                        
                                    break;
                                case 4:
                                    CBoxCell1.DataSource = ScanACIRangeTable;                                    
                                    CBoxCell2.DataSource = ScanACSpeedTable;                                        
                                    break;
                                // Codes 7 and 8 bind the same pair of tables through separate case
                                // blocks, so changing one of them does not change the other.
                                case 7:
                                    CBoxCell1.DataSource = ScanACVRangeTable;                                        
                                    CBoxCell2.DataSource = ScanFREQSpeedTable;                                        
                                    break;
                                case 8:
                                    CBoxCell1.DataSource = ScanACVRangeTable;                                        
                                    CBoxCell2.DataSource = ScanFREQSpeedTable;                                        
                                    break;
                                // Code 10 keeps a NONE range list but a DC speed list. Code 9
                                // binds the NONE tables for both columns, the same pair the
                                // default case uses.
                                case 10:
                                    CBoxCell1.DataSource = ScanNONERangeTable;                                        
                                    CBoxCell2.DataSource = ScanDCSpeedTable;                                        
                                    break;
                                case 9: //Temp
                                    CBoxCell1.DataSource = ScanNONERangeTable;                                        
                                    CBoxCell2.DataSource = ScanNONESpeedTable;                                        
                                    break;
                                case 12: //Strain GAUGE Strain
                                    // For code 12 the range list depends on StrainSenseMethod. A
                                    // value of 0 selects the DC voltage range list, and every
                                    // other value, negative ones included, selects the ohm range
                                    // list. The speed list is the DC one in both cases.
                                    if (Global.ScanSlot1ChannelParameter[2, rCnt].StrainSenseMethod == 0)
                                    {
                                        CBoxCell1.DataSource = ScanDCVRangeTable;
                                        CBoxCell2.DataSource = ScanDCSpeedTable;
                                    }
                                    else
                                    {
                                        CBoxCell1.DataSource = ScanOHMRangeTable;
                                        CBoxCell2.DataSource = ScanDCSpeedTable;
                                    }
                                    break;
                                case 11: //電容量外掛
                                    // Code 11 pairs the CAP range list with the NONE speed list,
                                    // so only the range column offers real choices.
                                    CBoxCell1.DataSource = ScanCAPRangeTable;                                        
                                    CBoxCell2.DataSource = ScanNONESpeedTable;                                        
                                    break;
                                default:
                                    CBoxCell1.DataSource = ScanNONERangeTable;                                        
                                    CBoxCell2.DataSource = ScanNONESpeedTable;
                                    break;
                            }
                            // With scaling on, columns 8, 9 and 10 (MathMValue, MathBValue,
                            // MathUnit) become editable. With it off they are locked, but they
                            // still display the stored values written above.
                            if (Global.ScanSlot1ChannelParameter[2, rCnt].ScaleEnable == true)
                            {
                                Slot1dataGridView3.Rows[rCnt].Cells[8].ReadOnly = false;
                                Slot1dataGridView3.Rows[rCnt].Cells[9].ReadOnly = false;
                                Slot1dataGridView3.Rows[rCnt].Cells[10].ReadOnly = false;
                            }
                            else
                            {
                                Slot1dataGridView3.Rows[rCnt].Cells[8].ReadOnly = true;
                                Slot1dataGridView3.Rows[rCnt].Cells[9].ReadOnly = true;
                                Slot1dataGridView3.Rows[rCnt].Cells[10].ReadOnly = true;
                            }
                            // Column 12 holds AlarmLowValue and column 13 AlarmHighValue; columns
                            // 14 and 15 are locked or opened together. Example: AlarmMode 2 locks
                            // column 12 and opens 13, 14 and 15, while AlarmMode 3 locks 13 and
                            // opens 12, 14 and 15. Any value outside 0 to 3 is treated like 0.
                            switch (Global.ScanSlot1ChannelParameter[2, rCnt].AlarmMode)
                            {
                                case 0://OFF
                                    Slot1dataGridView3.Rows[rCnt].Cells[12].ReadOnly = true;
                                    Slot1dataGridView3.Rows[rCnt].Cells[13].ReadOnly = true;
                                    Slot1dataGridView3.Rows[rCnt].Cells[14].ReadOnly = true;
                                    Slot1dataGridView3.Rows[rCnt].Cells[15].ReadOnly = true;
                                    break;
                                case 1://Both
                                    Slot1dataGridView3.Rows[rCnt].Cells[12].ReadOnly = false;
                                    Slot1dataGridView3.Rows[rCnt].Cells[13].ReadOnly = false;
                                    Slot1dataGridView3.Rows[rCnt].Cells[14].ReadOnly = false;
                                    Slot1dataGridView3.Rows[rCnt].Cells[15].ReadOnly = false;
                                    break;
                                case 2://High
                                    Slot1dataGridView3.Rows[rCnt].Cells[12].ReadOnly = true;
                                    Slot1dataGridView3.Rows[rCnt].Cells[13].ReadOnly = false;
                                    Slot1dataGridView3.Rows[rCnt].Cells[14].ReadOnly = false;
                                    Slot1dataGridView3.Rows[rCnt].Cells[15].ReadOnly = false;
                                    break;
                                case 3://Low
                                    Slot1dataGridView3.Rows[rCnt].Cells[12].ReadOnly = false;
                                    Slot1dataGridView3.Rows[rCnt].Cells[13].ReadOnly = true;
                                    Slot1dataGridView3.Rows[rCnt].Cells[14].ReadOnly = false;
                                    Slot1dataGridView3.Rows[rCnt].Cells[15].ReadOnly = false;
                                    break;
                                default://OFF
                                    Slot1dataGridView3.Rows[rCnt].Cells[12].ReadOnly = true;
                                    Slot1dataGridView3.Rows[rCnt].Cells[13].ReadOnly = true;
                                    Slot1dataGridView3.Rows[rCnt].Cells[14].ReadOnly = true;
                                    Slot1dataGridView3.Rows[rCnt].Cells[15].ReadOnly = true;
                                    break;
                            }
                            // The note column is filled last on every path, after the read-only
                            // flags are set, and it is never locked by this method.
                            Slot1dataGridView3.Rows[rCnt].Cells[16].Style.NullValue = Global.ScanSlot1ChannelParameter[2, rCnt].Note;
                            Slot1dataGridView3.Rows[rCnt].Cells[16].Value = Global.ScanSlot1ChannelParameter[2, rCnt].Note;
                        }
                    }
                    else if (Global.ScanSlot1CardModel[2] == 2)
                    {
                        // Model 2 ignores ScanSlot1TotalChannel[2] and always walks 32 rows, so
                        // the grid and the parameter array must both have at least 32 entries for
                        // this index.
                        for (int rCnt = 0; rCnt < 32; rCnt++)
                        {
                            // The cell writes match the first branch except for two points: the
                            // label gets only its NullValue, and the range and speed combo lists
                            // are left as they already are.
                            Slot1dataGridView3.Rows[rCnt].Cells[0].Style.NullValue = Global.ScanSlot1ChannelParameter[2, rCnt].CH_On;
                            Slot1dataGridView3.Rows[rCnt].Cells[0].Value = Global.ScanSlot1ChannelParameter[2, rCnt].CH_On;
                            Slot1dataGridView3.Rows[rCnt].Cells[1].Style.NullValue = Global.ScanSlot1ChannelParameter[2, rCnt].CardNumberStr;
                            Slot1dataGridView3.Rows[rCnt].Cells[2].Style.NullValue = Global.ScanSlot1ChannelParameter[2, rCnt].Label;
                            Slot1dataGridView3.Rows[rCnt].Cells[3].Style.NullValue = Global.ScanSlot1ChannelParameter[2, rCnt].FunctionStr;
                            Slot1dataGridView3.Rows[rCnt].Cells[4].Style.NullValue = Global.ScanSlot1ChannelParameter[2, rCnt].RangeStr;
                            Slot1dataGridView3.Rows[rCnt].Cells[5].Style.NullValue = Global.ScanSlot1ChannelParameter[2, rCnt].SpeedStr;
                            Slot1dataGridView3.Rows[rCnt].Cells[7].Style.NullValue = Global.ScanSlot1ChannelParameter[2, rCnt].ScaleEnable;
                            Slot1dataGridView3.Rows[rCnt].Cells[7].Value = Global.ScanSlot1ChannelParameter[2, rCnt].ScaleEnable;
                            Slot1dataGridView3.Rows[rCnt].Cells[8].Style.NullValue = Global.ScanSlot1ChannelParameter[2, rCnt].MathMValue;
                            Slot1dataGridView3.Rows[rCnt].Cells[8].Value = Global.ScanSlot1ChannelParameter[2, rCnt].MathMValue;
                            Slot1dataGridView3.Rows[rCnt].Cells[9].Style.NullValue = Global.ScanSlot1ChannelParameter[2, rCnt].MathBValue;
                            Slot1dataGridView3.Rows[rCnt].Cells[9].Value = Global.ScanSlot1ChannelParameter[2, rCnt].MathBValue;
                            Slot1dataGridView3.Rows[rCnt].Cells[10].Style.NullValue = Global.ScanSlot1ChannelParameter[2, rCnt].MathUnit;
                            Slot1dataGridView3.Rows[rCnt].Cells[10].Value = Global.ScanSlot1ChannelParameter[2, rCnt].MathUnit;
                            Slot1dataGridView3.Rows[rCnt].Cells[11].Style.NullValue = Global.ScanSlot1ChannelParameter[2, rCnt].AlarmModeStr;
                            Slot1dataGridView3.Rows[rCnt].Cells[12].Style.NullValue = Global.ScanSlot1ChannelParameter[2, rCnt].AlarmLowValue;
                            Slot1dataGridView3.Rows[rCnt].Cells[12].Value = Global.ScanSlot1ChannelParameter[2, rCnt].AlarmLowValue;
                            Slot1dataGridView3.Rows[rCnt].Cells[13].Style.NullValue = Global.ScanSlot1ChannelParameter[2, rCnt].AlarmHighValue;
                            Slot1dataGridView3.Rows[rCnt].Cells[13].Value = Global.ScanSlot1ChannelParameter[2, rCnt].AlarmHighValue;
                            Slot1dataGridView3.Rows[rCnt].Cells[14].Style.NullValue = Global.ScanSlot1ChannelParameter[2, rCnt].AlarmOutStr;
                            // The scale and alarm locking rules here are the same as on the
                            // variable-count path.
                            if (Global.ScanSlot1ChannelParameter[2, rCnt].ScaleEnable == true)
                            {
                                Slot1dataGridView3.Rows[rCnt].Cells[8].ReadOnly = false;
                                Slot1dataGridView3.Rows[rCnt].Cells[9].ReadOnly = false;
                                Slot1dataGridView3.Rows[rCnt].Cells[10].ReadOnly = false;
                            }
                            else
                            {
                                Slot1dataGridView3.Rows[rCnt].Cells[8].ReadOnly = true;
                                Slot1dataGridView3.Rows[rCnt].Cells[9].ReadOnly = true;
                                Slot1dataGridView3.Rows[rCnt].Cells[10].ReadOnly = true;
                            }
                            switch (Global.ScanSlot1ChannelParameter[2, rCnt].AlarmMode)
                            {
                                case 0://OFF
                                    Slot1dataGridView3.Rows[rCnt].Cells[12].ReadOnly = true;
                                    Slot1dataGridView3.Rows[rCnt].Cells[13].ReadOnly = true;
                                    Slot1dataGridView3.Rows[rCnt].Cells[14].ReadOnly = true;
                                    Slot1dataGridView3.Rows[rCnt].Cells[15].ReadOnly = true;
                                    break;
                                case 1://Both
                                    Slot1dataGridView3.Rows[rCnt].Cells[12].ReadOnly = false;
                                    Slot1dataGridView3.Rows[rCnt].Cells[13].ReadOnly = false;
                                    Slot1dataGridView3.Rows[rCnt].Cells[14].ReadOnly = false;
                                    Slot1dataGridView3.Rows[rCnt].Cells[15].ReadOnly = false;
                                    break;
                                case 2://High
                                    Slot1dataGridView3.Rows[rCnt].Cells[12].ReadOnly = true;
                                    Slot1dataGridView3.Rows[rCnt].Cells[13].ReadOnly = false;
                                    Slot1dataGridView3.Rows[rCnt].Cells[14].ReadOnly = false;
                                    Slot1dataGridView3.Rows[rCnt].Cells[15].ReadOnly = false;
                                    break;
                                case 3://Low
                                    Slot1dataGridView3.Rows[rCnt].Cells[12].ReadOnly = false;
                                    Slot1dataGridView3.Rows[rCnt].Cells[13].ReadOnly = true;
                                    Slot1dataGridView3.Rows[rCnt].Cells[14].ReadOnly = false;
                                    Slot1dataGridView3.Rows[rCnt].Cells[15].ReadOnly = false;
                                    break;
                                default://OFF
                                    Slot1dataGridView3.Rows[rCnt].Cells[12].ReadOnly = true;
                                    Slot1dataGridView3.Rows[rCnt].Cells[13].ReadOnly = true;
                                    Slot1dataGridView3.Rows[rCnt].Cells[14].ReadOnly = true;
                                    Slot1dataGridView3.Rows[rCnt].Cells[15].ReadOnly = true;
                                    break;
                            }
                            Slot1dataGridView3.Rows[rCnt].Cells[16].Style.NullValue = Global.ScanSlot1ChannelParameter[2, rCnt].Note;
                            Slot1dataGridView3.Rows[rCnt].Cells[16].Value = Global.ScanSlot1ChannelParameter[2, rCnt].Note;

                            // A channel is handed to the worker only when no scan is running for
                            // this index (ScanStartFlag[2] false), demo mode is off and the
                            // channel's Function is 1. Each qualifying row runs its own hand-off,
                            // in row order. Example: if rows 0 and 5 have Function 1, the
                            // handshake runs for row 0, rows 1 to 4 are only filled, then the
                            // switch fields are overwritten and the handshake runs again for row
                            // 5.
                            if ((Global.ScanStartFlag[2] == false) && (Global.DemoTest == false) && (Global.ScanSlot1ChannelParameter[2, rCnt].Function == 1) && (Global.ScanSlot1ChannelParameter[2, rCnt].Function == 1))
                            {
                                // The shared switch fields at index 2 are written before SetupFlag
                                // changes, so the worker finds this channel's label, channel text
                                // and number in place when it sees the request.
                                Global.ScanSwitchOnOff[2] = true;
                                Global.ScanSwitchChannelLabelString[2] = Global.ScanSlot1ChannelParameter[2, rCnt].Label;
                                Global.ScanSwitchChannelString[2] = Global.ScanSlot1ChannelParameter[2, rCnt].CardNumberStr;
                                Global.ScanSwitchChannel[2] = Global.ScanSlot1ChannelParameter[2, rCnt].CardNumber;
                                // SetupFlag 4 is the request to ThreadWorker3. It is set before
                                // any resume, so a paused worker finds the request waiting as soon
                                // as it runs again.
                                ThreadWorker3.SetupFlag = 4;
                                if (ThreadWorker3.PauseFlag)
                                {
                                    Global.wk3.Resume();
                                }
                                // This loop holds the method until the worker moves SetupFlag off
                                // 4. Application.DoEvents keeps the UI message queue pumping while
                                // it waits, which means other event handlers of this form can run
                                // during the wait. The method depends on the worker clearing the
                                // flag in order to continue.
                                while (ThreadWorker3.SetupFlag == 4)
                                {
                                    Application.DoEvents();
                                }
                                // delay is called with 10 after each completed hand-off, before
                                // the next row is filled.
                                delay(10);
                            }
                        }
                    }
                    else if (Global.ScanSlot1CardModel[2] == 7)
                    {
                        // Model 7 follows the model-2 path row for row, including the worker
                        // hand-off, but always walks a fixed 20 rows, so 20 grid rows and 20
                        // parameter entries must exist.
                        for (int rCnt = 0; rCnt < 20; rCnt++)
                        {
                            // As on the model-2 path, the label gets only its NullValue and the
                            // range and speed combo lists are not rebound.
                            Slot1dataGridView3.Rows[rCnt].Cells[0].Style.NullValue = Global.ScanSlot1ChannelParameter[2, rCnt].CH_On;
                            Slot1dataGridView3.Rows[rCnt].Cells[0].Value = Global.ScanSlot1ChannelParameter[2, rCnt].CH_On;
                            Slot1dataGridView3.Rows[rCnt].Cells[1].Style.NullValue = Global.ScanSlot1ChannelParameter[2, rCnt].CardNumberStr;
                            Slot1dataGridView3.Rows[rCnt].Cells[2].Style.NullValue = Global.ScanSlot1ChannelParameter[2, rCnt].Label;
                            Slot1dataGridView3.Rows[rCnt].Cells[3].Style.NullValue = Global.ScanSlot1ChannelParameter[2, rCnt].FunctionStr;
                            Slot1dataGridView3.Rows[rCnt].Cells[4].Style.NullValue = Global.ScanSlot1ChannelParameter[2, rCnt].RangeStr;
                            Slot1dataGridView3.Rows[rCnt].Cells[5].Style.NullValue = Global.ScanSlot1ChannelParameter[2, rCnt].SpeedStr;
                            Slot1dataGridView3.Rows[rCnt].Cells[7].Style.NullValue = Global.ScanSlot1ChannelParameter[2, rCnt].ScaleEnable;
                            Slot1dataGridView3.Rows[rCnt].Cells[7].Value = Global.ScanSlot1ChannelParameter[2, rCnt].ScaleEnable;
                            Slot1dataGridView3.Rows[rCnt].Cells[8].Style.NullValue = Global.ScanSlot1ChannelParameter[2, rCnt].MathMValue;
                            Slot1dataGridView3.Rows[rCnt].Cells[8].Value = Global.ScanSlot1ChannelParameter[2, rCnt].MathMValue;
                            Slot1dataGridView3.Rows[rCnt].Cells[9].Style.NullValue = Global.ScanSlot1ChannelParameter[2, rCnt].MathBValue;
                            Slot1dataGridView3.Rows[rCnt].Cells[9].Value = Global.ScanSlot1ChannelParameter[2, rCnt].MathBValue;
                            Slot1dataGridView3.Rows[rCnt].Cells[10].Style.NullValue = Global.ScanSlot1ChannelParameter[2, rCnt].MathUnit;
                            Slot1dataGridView3.Rows[rCnt].Cells[10].Value = Global.ScanSlot1ChannelParameter[2, rCnt].MathUnit;
                            Slot1dataGridView3.Rows[rCnt].Cells[11].Style.NullValue = Global.ScanSlot1ChannelParameter[2, rCnt].AlarmModeStr;
                            Slot1dataGridView3.Rows[rCnt].Cells[12].Style.NullValue = Global.ScanSlot1ChannelParameter[2, rCnt].AlarmLowValue;
                            Slot1dataGridView3.Rows[rCnt].Cells[12].Value = Global.ScanSlot1ChannelParameter[2, rCnt].AlarmLowValue;
                            Slot1dataGridView3.Rows[rCnt].Cells[13].Style.NullValue = Global.ScanSlot1ChannelParameter[2, rCnt].AlarmHighValue;
                            Slot1dataGridView3.Rows[rCnt].Cells[13].Value = Global.ScanSlot1ChannelParameter[2, rCnt].AlarmHighValue;
                            Slot1dataGridView3.Rows[rCnt].Cells[14].Style.NullValue = Global.ScanSlot1ChannelParameter[2, rCnt].AlarmOutStr;
                            // The editing rules for the scale and alarm cells are the same as on
                            // the other two paths.
                            if (Global.ScanSlot1ChannelParameter[2, rCnt].ScaleEnable == true)
                            {
                                Slot1dataGridView3.Rows[rCnt].Cells[8].ReadOnly = false;
                                Slot1dataGridView3.Rows[rCnt].Cells[9].ReadOnly = false;
                                Slot1dataGridView3.Rows[rCnt].Cells[10].ReadOnly = false;
                            }
                            else
                            {
                                Slot1dataGridView3.Rows[rCnt].Cells[8].ReadOnly = true;
                                Slot1dataGridView3.Rows[rCnt].Cells[9].ReadOnly = true;
                                Slot1dataGridView3.Rows[rCnt].Cells[10].ReadOnly = true;
                            }
                            switch (Global.ScanSlot1ChannelParameter[2, rCnt].AlarmMode)
                            {
                                case 0://OFF
                                    Slot1dataGridView3.Rows[rCnt].Cells[12].ReadOnly = true;
                                    Slot1dataGridView3.Rows[rCnt].Cells[13].ReadOnly = true;
                                    Slot1dataGridView3.Rows[rCnt].Cells[14].ReadOnly = true;
                                    Slot1dataGridView3.Rows[rCnt].Cells[15].ReadOnly = true;
                                    break;
                                case 1://Both
                                    Slot1dataGridView3.Rows[rCnt].Cells[12].ReadOnly = false;
                                    Slot1dataGridView3.Rows[rCnt].Cells[13].ReadOnly = false;
                                    Slot1dataGridView3.Rows[rCnt].Cells[14].ReadOnly = false;
                                    Slot1dataGridView3.Rows[rCnt].Cells[15].ReadOnly = false;
                                    break;
                                case 2://High
                                    Slot1dataGridView3.Rows[rCnt].Cells[12].ReadOnly = true;
                                    Slot1dataGridView3.Rows[rCnt].Cells[13].ReadOnly = false;
                                    Slot1dataGridView3.Rows[rCnt].Cells[14].ReadOnly = false;
                                    Slot1dataGridView3.Rows[rCnt].Cells[15].ReadOnly = false;
                                    break;
                                case 3://Low
                                    Slot1dataGridView3.Rows[rCnt].Cells[12].ReadOnly = false;
                                    Slot1dataGridView3.Rows[rCnt].Cells[13].ReadOnly = true;
                                    Slot1dataGridView3.Rows[rCnt].Cells[14].ReadOnly = false;
                                    Slot1dataGridView3.Rows[rCnt].Cells[15].ReadOnly = false;
                                    break;
                                default://OFF
                                    Slot1dataGridView3.Rows[rCnt].Cells[12].ReadOnly = true;
                                    Slot1dataGridView3.Rows[rCnt].Cells[13].ReadOnly = true;
                                    Slot1dataGridView3.Rows[rCnt].Cells[14].ReadOnly = true;
                                    Slot1dataGridView3.Rows[rCnt].Cells[15].ReadOnly = true;
                                    break;
                            }
                            Slot1dataGridView3.Rows[rCnt].Cells[16].Style.NullValue = Global.ScanSlot1ChannelParameter[2, rCnt].Note;
                            Slot1dataGridView3.Rows[rCnt].Cells[16].Value = Global.ScanSlot1ChannelParameter[2, rCnt].Note;
                            // This is the same handshake as on the model-2 path: the switch fields
                            // are set first, then SetupFlag becomes 4, the worker is resumed if
                            // paused, and the loop waits until the worker clears the flag.
                            if ((Global.ScanStartFlag[2] == false) && (Global.DemoTest == false) && (Global.ScanSlot1ChannelParameter[2, rCnt].Function == 1) && (Global.ScanSlot1ChannelParameter[2, rCnt].Function == 1))
                            {
                                Global.ScanSwitchOnOff[2] = true;
                                Global.ScanSwitchChannelLabelString[2] = Global.ScanSlot1ChannelParameter[2, rCnt].Label;
                                Global.ScanSwitchChannelString[2] = Global.ScanSlot1ChannelParameter[2, rCnt].CardNumberStr;
                                Global.ScanSwitchChannel[2] = Global.ScanSlot1ChannelParameter[2, rCnt].CardNumber;
                                ThreadWorker3.SetupFlag = 4;
                                if (ThreadWorker3.PauseFlag)
                                {
                                    Global.wk3.Resume();
                                }
                                while (ThreadWorker3.SetupFlag == 4)
                                {
                                    Application.DoEvents();
                                }
                                delay(10);
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // The caption follows Global.Languare: the two Chinese settings each get their own
                // caption, and English and any unknown value share the English one. err.Message is
                // shown unchanged in every case.
                switch (Global.Languare)
                {
                    case (int)Constants.LanguareDefine.TChinese:
                        MessageBox.Show(err.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Constants.LanguareDefine.Schinese:
                        MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Constants.LanguareDefine.English:
                    default:
                        MessageBox.Show(err.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // FormTopMost is called through Invoke, first with true and then with false.
                // Invoke runs each call on the thread that owns the form's handle and blocks until
                // it finishes, so the two calls always complete in this order.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
        #endregion
    }
}
