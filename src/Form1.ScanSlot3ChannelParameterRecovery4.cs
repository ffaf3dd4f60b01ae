/*
 * Restores one scan card's saved channel settings into the fourth channel grid. Every value is
 * read from the Global slot arrays at index 3 and written into the grid row by row. The card model
 * picks one of three loops. The general loop is sized by the stored channel count and also rebinds
 * each row's range and speed drop-downs; fixed 32-row and 20-row loops handle the R and L_Current
 * cards. In those two loops, while the scan is idle, each DCV channel is handed one at a time to
 * ThreadWorker4 through shared Global switch fields and a SetupFlag handshake. Any exception ends
 * the pass and is reported in a message box.
 */
using System;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Ports;
using System.Net.NetworkInformation;

using NationalInstruments.VisaNS;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

using NPOI.Util;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.HPSF;
using NPOI.POIFS.FileSystem;
using NPOI.XSSF.UserModel;
using System.Data.OleDb;
using System.CodeDom.Compiler;


namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Rows are addressed by position, so the grid must already hold at least as many rows as
        /// the chosen branch loops over. A shorter grid raises an out-of-range exception that the
        /// catch reports, leaving earlier rows restored and later rows untouched.
        /// </summary>
        private void ScanSlot3ChannelParameterRecovery4(bool en)
        {

            // A single try covers all three branches, so a failure on any row stops the whole pass
            // rather than skipping just that row.
            try
            {
                // When en is false the method does nothing: no cell is written and the worker is
                // not signalled.
                if (en)
                {
                    // General branch: any model other than E_M, R and L_Current, and only when the
                    // stored channel count is positive. An E_M card matches none of the branches,
                    // so nothing is restored for it. A general card with a count of zero also
                    // falls through every test below.
                    if ((Global.ScanSlot3CardModel[3] != (Int32)LXI._MODEL.E_M_CARD)
                    && (Global.ScanSlot3CardModel[3] != (Int32)LXI._MODEL.R_CARD)
                    && (Global.ScanSlot3CardModel[3] != (Int32)LXI._MODEL.L_Current_CARD)
                        && (Global.ScanSlot3TotalChannel[3] > 0))  //slot3
                    {
                        // The bound is the stored count. For example, a count of 20 restores rows
                        // 0 to 19 and leaves any further grid rows as they were.
                        for (Int32 i = 0; i < Global.ScanSlot3TotalChannel[3]; i++)
                        {
                            // Each cell gets Style.NullValue, which the grid shows while the
                            // cell's Value is null, and editable values also get Value. Cells that
                            // receive only NullValue (channel, function, range, speed, alarm mode,
                            // alarm output) show the stored text only while their Value stays
                            // null.
                            Slot3dataGridView4.Rows[i].Cells[0].Style.NullValue         = Global.ScanSlot3ChannelParameter[3, i].CH_On;                                        //On
                            Slot3dataGridView4.Rows[i].Cells[0].Value                   = Global.ScanSlot3ChannelParameter[3, i].CH_On;                                        //On
                            Slot3dataGridView4.Rows[i].Cells[1].Style.NullValue         = Global.ScanSlot3ChannelParameter[3, i].CardNumberStr;  //Ch  107~127
                            Slot3dataGridView4.Rows[i].Cells[2].Style.NullValue         = Global.ScanSlot3ChannelParameter[3, i].Label;
                            Slot3dataGridView4.Rows[i].Cells[2].Value                   = Global.ScanSlot3ChannelParameter[3, i].Label;
                            Slot3dataGridView4.Rows[i].Cells[3].Style.NullValue         = Global.ScanSlot3ChannelParameter[3, i].FunctionStr;
                            Slot3dataGridView4.Rows[i].Cells[4].Style.NullValue         = Global.ScanSlot3ChannelParameter[3, i].RangeStr;
                            Slot3dataGridView4.Rows[i].Cells[5].Style.NullValue         = Global.ScanSlot3ChannelParameter[3, i].SpeedStr;
                            // Column 6 is not written in any branch. The scaling group starts here
                            // with the enable flag in column 7, followed by M, B and unit in
                            // columns 8 to 10.
                            Slot3dataGridView4.Rows[i].Cells[7].Style.NullValue         = Global.ScanSlot3ChannelParameter[3, i].ScaleEnable;
                            Slot3dataGridView4.Rows[i].Cells[7].Value                   = Global.ScanSlot3ChannelParameter[3, i].ScaleEnable;
                            Slot3dataGridView4.Rows[i].Cells[8].Style.NullValue         = Global.ScanSlot3ChannelParameter[3, i].MathMValue;
                            Slot3dataGridView4.Rows[i].Cells[8].Value                   = Global.ScanSlot3ChannelParameter[3, i].MathMValue;
                            Slot3dataGridView4.Rows[i].Cells[9].Style.NullValue         = Global.ScanSlot3ChannelParameter[3, i].MathBValue;
                            Slot3dataGridView4.Rows[i].Cells[9].Value                   = Global.ScanSlot3ChannelParameter[3, i].MathBValue;
                            Slot3dataGridView4.Rows[i].Cells[10].Style.NullValue        = Global.ScanSlot3ChannelParameter[3, i].MathUnit;
                            Slot3dataGridView4.Rows[i].Cells[10].Value                  = Global.ScanSlot3ChannelParameter[3, i].MathUnit;
                            // The alarm group is columns 11 to 14: mode text, low value, high
                            // value and output text. Column 15 is only locked or unlocked further
                            // down, never filled.
                            Slot3dataGridView4.Rows[i].Cells[11].Style.NullValue        = Global.ScanSlot3ChannelParameter[3, i].AlarmModeStr;
                            Slot3dataGridView4.Rows[i].Cells[12].Style.NullValue        = Global.ScanSlot3ChannelParameter[3, i].AlarmLowValue;
                            Slot3dataGridView4.Rows[i].Cells[12].Value                  = Global.ScanSlot3ChannelParameter[3, i].AlarmLowValue;
                            Slot3dataGridView4.Rows[i].Cells[13].Style.NullValue        = Global.ScanSlot3ChannelParameter[3, i].AlarmHighValue;
                            Slot3dataGridView4.Rows[i].Cells[13].Value                  = Global.ScanSlot3ChannelParameter[3, i].AlarmHighValue;
                            Slot3dataGridView4.Rows[i].Cells[14].Style.NullValue        = Global.ScanSlot3ChannelParameter[3, i].AlarmOutStr;

                            // The casts assume columns 4 and 5 are combo-box columns. Any other
                            // cell type throws InvalidCastException, which lands in the catch and
                            // ends the pass.
                            DataGridViewComboBoxCell cbx = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[4];
                            DataGridViewComboBoxCell cbx1 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[i].Cells[5];
                            // The function code chooses the lists the range and speed drop-downs
                            // offer, so a later edit only sees choices that suit that function.
                            // For example, a DCI channel gets the DCI range list with the DC speed
                            // list, while an ACI channel gets the ACI range list with the AC speed
                            // list.
                            switch (Global.ScanSlot3ChannelParameter[3, i].Function)
                            {
                                // DC voltage pairs its own range list with the DC speed list; AC
                                // voltage below pairs its list with the AC speed list.
                                case (int)LXI.CHFunction.DCV:
                                    {
                                        cbx.DataSource = ScanDCVRangeTable;
                                        cbx1.DataSource = ScanDCSpeedTable;
                                    }
                                    break;
                                case (int)LXI.CHFunction.ACV:
                                    {
                                        cbx.DataSource = ScanACVRangeTable;
                                        cbx1.DataSource = ScanACSpeedTable;
                                    }
                                    break;
                                // Both resistance modes share the ohm range list and the DC speed
                                // list.
                                case (int)LXI.CHFunction.Ohm4W:
                                case (int)LXI.CHFunction.Ohm2W:
                                    {
                                        cbx.DataSource = ScanOHMRangeTable;
                                        cbx1.DataSource = ScanDCSpeedTable;
                                    }
                                    break;
                                case (int)LXI.CHFunction.DCI:
                                    {
                                        cbx.DataSource = ScanDCIRangeTable;
                                        cbx1.DataSource = ScanDCSpeedTable;
                                    }
                                    break;
                                case (int)LXI.CHFunction.ACI:
                                    {
                                        cbx.DataSource = ScanACIRangeTable;
                                        cbx1.DataSource = ScanACSpeedTable;
                                    }
                                    break;
                                // Frequency and Period reuse the ACV range list but take the
                                // frequency speed list instead of the AC one.
                                case (int)LXI.CHFunction.FREQ:
                                    {
                                        cbx.DataSource = ScanACVRangeTable;
                                        cbx1.DataSource = ScanFREQSpeedTable;
                                    }
                                    break;
                                case (int)LXI.CHFunction.Period:
                                    {
                                        cbx.DataSource = ScanACVRangeTable;
                                        cbx1.DataSource = ScanFREQSpeedTable;
                                    }
                                    break;
                                // Logic offers no range choice but keeps the DC speed list.
                                case (int)LXI.CHFunction.Logic:
                                    {
                                        cbx.DataSource = ScanNONERangeTable;
                                        cbx1.DataSource = ScanDCSpeedTable;
                                    }
                                    break;
                                // Diode and Continuity offer neither a range nor a speed choice.
                                case (int)LXI.CHFunction.Diode:
                                case (int)LXI.CHFunction.Continuity:
                                    {
                                        cbx.DataSource = ScanNONERangeTable;
                                        cbx1.DataSource = ScanNONESpeedTable;
                                    }
                                    break;
                                // For strain the range list follows the sense method. TwoW uses
                                // the DCV ranges, and any other value is treated as four-wire and
                                // gets the ohm ranges. Speed is the DC list in both cases.
                                case (int)LXI.CHFunction.Strain:
                                    {
                                        if (Global.ScanSlot3ChannelParameter[3, i].StrainSenseMethod == (int)LXI.StrainSenseMethodItem.TwoW)
                                        {
                                            cbx.DataSource = ScanDCVRangeTable;
                                            cbx1.DataSource = ScanDCSpeedTable;
                                        }
                                        else   //FourW
                                        {
                                            cbx.DataSource = ScanOHMRangeTable;
                                            cbx1.DataSource = ScanDCSpeedTable;
                                        }
                                    }
                                    break;
                                // Capacitance has its own range list and no speed choice.
                                case (int)LXI.CHFunction.Capacitor:
                                    {
                                        cbx.DataSource = ScanCAPRangeTable;
                                        cbx1.DataSource = ScanNONESpeedTable;
                                    }
                                    break;
                                // An unknown function code gets the empty-choice lists for both
                                // drop-downs rather than keeping whatever list the cell held
                                // before.
                                default:
                                    {
                                        cbx.DataSource = ScanNONERangeTable;
                                        cbx1.DataSource = ScanNONESpeedTable;
                                    }
                                    break;
                            }
                            // Cells 8 to 10 are editable only while scaling is on. With scaling
                            // off, their restored values are still shown but cannot be changed.
                            if (Global.ScanSlot3ChannelParameter[3, i].ScaleEnable)
                            {
                                Slot3dataGridView4.Rows[i].Cells[8].ReadOnly = false;
                                Slot3dataGridView4.Rows[i].Cells[9].ReadOnly = false;
                                Slot3dataGridView4.Rows[i].Cells[10].ReadOnly = false;
                            }
                            else
                            {
                                Slot3dataGridView4.Rows[i].Cells[8].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[9].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[10].ReadOnly = true;
                            }
                            // The alarm mode decides which of cells 12 to 15 can be edited.
                            // Disabled and any unknown code lock all four, and Both opens all
                            // four. LO locks cell 12, which holds the low value, and opens cell
                            // 13, which holds the high value. HI is the mirror, locking 13 and
                            // opening 12. Cells 14 and 15 stay open in LO, HI and Both.
                            switch (Global.ScanSlot3ChannelParameter[3, i].AlarmMode)
                            {
                                case (int)LXI.AlarmModeItem.Disabled:
                                    Slot3dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                    Slot3dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                    Slot3dataGridView4.Rows[i].Cells[14].ReadOnly = true;
                                    Slot3dataGridView4.Rows[i].Cells[15].ReadOnly = true;
                                    break;
                                case (int)LXI.AlarmModeItem.Both:
                                    Slot3dataGridView4.Rows[i].Cells[12].ReadOnly = false;
                                    Slot3dataGridView4.Rows[i].Cells[13].ReadOnly = false;
                                    Slot3dataGridView4.Rows[i].Cells[14].ReadOnly = false;
                                    Slot3dataGridView4.Rows[i].Cells[15].ReadOnly = false;
                                    break;
                                case (int)LXI.AlarmModeItem.LO:
                                    Slot3dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                    Slot3dataGridView4.Rows[i].Cells[13].ReadOnly = false;
                                    Slot3dataGridView4.Rows[i].Cells[14].ReadOnly = false;
                                    Slot3dataGridView4.Rows[i].Cells[15].ReadOnly = false;
                                    break;
                                case (int)LXI.AlarmModeItem.HI:
                                    Slot3dataGridView4.Rows[i].Cells[12].ReadOnly = false;
                                    Slot3dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                    Slot3dataGridView4.Rows[i].Cells[14].ReadOnly = false;
                                    Slot3dataGridView4.Rows[i].Cells[15].ReadOnly = false;
                                    break;
                                // An alarm mode outside the four known codes is handled like
                                // Disabled.
                                default:
                                    Slot3dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                    Slot3dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                    Slot3dataGridView4.Rows[i].Cells[14].ReadOnly = true;
                                    Slot3dataGridView4.Rows[i].Cells[15].ReadOnly = true;
                                    break;
                            }
                            // The note in column 16 is restored in all three branches and is never
                            // locked by this method.
                            Slot3dataGridView4.Rows[i].Cells[16].Style.NullValue = Global.ScanSlot3ChannelParameter[3, i].Note;
                            Slot3dataGridView4.Rows[i].Cells[16].Value = Global.ScanSlot3ChannelParameter[3, i].Note;

                        }
                    }
                    else if (Global.ScanSlot3CardModel[3] == (Int32)LXI._MODEL.R_CARD)   //slot3
                    {
                        // All 32 rows are read from ScanSlot3ChannelParameter[3, 0..31], so both
                        // that array's second dimension and the grid must reach index 31.
                        for (Int32 i = 0; i < 32; i++)
                        {
                            // The cell layout is the same as in the general branch: column 0
                            // on/off, 1 channel, 2 label, 3 function, 4 range, 5 speed.
                            Slot3dataGridView4.Rows[i].Cells[0].Style.NullValue = Global.ScanSlot3ChannelParameter[3, i].CH_On;                                        //On
                            Slot3dataGridView4.Rows[i].Cells[0].Value = Global.ScanSlot3ChannelParameter[3, i].CH_On;                                        //On
                            Slot3dataGridView4.Rows[i].Cells[1].Style.NullValue = Global.ScanSlot3ChannelParameter[3, i].CardNumberStr;  //Ch  107~127
                            Slot3dataGridView4.Rows[i].Cells[2].Style.NullValue = Global.ScanSlot3ChannelParameter[3, i].Label;
                            Slot3dataGridView4.Rows[i].Cells[3].Style.NullValue = Global.ScanSlot3ChannelParameter[3, i].FunctionStr;
                            Slot3dataGridView4.Rows[i].Cells[4].Style.NullValue = Global.ScanSlot3ChannelParameter[3, i].RangeStr;
                            Slot3dataGridView4.Rows[i].Cells[5].Style.NullValue = Global.ScanSlot3ChannelParameter[3, i].SpeedStr;
                            Slot3dataGridView4.Rows[i].Cells[7].Style.NullValue = Global.ScanSlot3ChannelParameter[3, i].ScaleEnable;
                            Slot3dataGridView4.Rows[i].Cells[7].Value = Global.ScanSlot3ChannelParameter[3, i].ScaleEnable;
                            Slot3dataGridView4.Rows[i].Cells[8].Style.NullValue = Global.ScanSlot3ChannelParameter[3, i].MathMValue;
                            Slot3dataGridView4.Rows[i].Cells[8].Value = Global.ScanSlot3ChannelParameter[3, i].MathMValue;
                            Slot3dataGridView4.Rows[i].Cells[9].Style.NullValue = Global.ScanSlot3ChannelParameter[3, i].MathBValue;
                            Slot3dataGridView4.Rows[i].Cells[9].Value = Global.ScanSlot3ChannelParameter[3, i].MathBValue;
                            Slot3dataGridView4.Rows[i].Cells[10].Style.NullValue = Global.ScanSlot3ChannelParameter[3, i].MathUnit;
                            Slot3dataGridView4.Rows[i].Cells[10].Value = Global.ScanSlot3ChannelParameter[3, i].MathUnit;
                            Slot3dataGridView4.Rows[i].Cells[11].Style.NullValue = Global.ScanSlot3ChannelParameter[3, i].AlarmModeStr;
                            Slot3dataGridView4.Rows[i].Cells[12].Style.NullValue = Global.ScanSlot3ChannelParameter[3, i].AlarmLowValue;
                            Slot3dataGridView4.Rows[i].Cells[12].Value = Global.ScanSlot3ChannelParameter[3, i].AlarmLowValue;
                            Slot3dataGridView4.Rows[i].Cells[13].Style.NullValue = Global.ScanSlot3ChannelParameter[3, i].AlarmHighValue;
                            Slot3dataGridView4.Rows[i].Cells[13].Value = Global.ScanSlot3ChannelParameter[3, i].AlarmHighValue;
                            Slot3dataGridView4.Rows[i].Cells[14].Style.NullValue = Global.ScanSlot3ChannelParameter[3, i].AlarmOutStr;

                            // Same scaling lock rule as in the general branch.
                            if (Global.ScanSlot3ChannelParameter[3, i].ScaleEnable)
                            {
                                Slot3dataGridView4.Rows[i].Cells[8].ReadOnly = false;
                                Slot3dataGridView4.Rows[i].Cells[9].ReadOnly = false;
                                Slot3dataGridView4.Rows[i].Cells[10].ReadOnly = false;
                            }
                            else
                            {
                                Slot3dataGridView4.Rows[i].Cells[8].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[9].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[10].ReadOnly = true;
                            }
                            // Same alarm-cell rules as in the general branch, including an unknown
                            // mode locking all four cells.
                            switch (Global.ScanSlot3ChannelParameter[3, i].AlarmMode)
                            {
                                case (int)LXI.AlarmModeItem.Disabled:
                                    Slot3dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                    Slot3dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                    Slot3dataGridView4.Rows[i].Cells[14].ReadOnly = true;
                                    Slot3dataGridView4.Rows[i].Cells[15].ReadOnly = true;
                                    break;
                                case (int)LXI.AlarmModeItem.Both:
                                    Slot3dataGridView4.Rows[i].Cells[12].ReadOnly = false;
                                    Slot3dataGridView4.Rows[i].Cells[13].ReadOnly = false;
                                    Slot3dataGridView4.Rows[i].Cells[14].ReadOnly = false;
                                    Slot3dataGridView4.Rows[i].Cells[15].ReadOnly = false;
                                    break;
                                case (int)LXI.AlarmModeItem.LO:
                                    Slot3dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                    Slot3dataGridView4.Rows[i].Cells[13].ReadOnly = false;
                                    Slot3dataGridView4.Rows[i].Cells[14].ReadOnly = false;
                                    Slot3dataGridView4.Rows[i].Cells[15].ReadOnly = false;
                                    break;
                                case (int)LXI.AlarmModeItem.HI:
                                    Slot3dataGridView4.Rows[i].Cells[12].ReadOnly = false;
                                    Slot3dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                    Slot3dataGridView4.Rows[i].Cells[14].ReadOnly = false;
                                    Slot3dataGridView4.Rows[i].Cells[15].ReadOnly = false;
                                    break;
                                default:
                                    Slot3dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                    Slot3dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                    Slot3dataGridView4.Rows[i].Cells[14].ReadOnly = true;
                                    Slot3dataGridView4.Rows[i].Cells[15].ReadOnly = true;
                                    break;
                            }
                            Slot3dataGridView4.Rows[i].Cells[16].Style.NullValue = Global.ScanSlot3ChannelParameter[3, i].Note;
                            Slot3dataGridView4.Rows[i].Cells[16].Value = Global.ScanSlot3ChannelParameter[3, i].Note;
                            // Only while no scan is running at this index and demo mode is off,
                            // each DCV channel is also pushed to the worker thread as its row is
                            // restored.
                            if (!Global.ScanStartFlag[3])
                            {
                                if (!Global.DemoTest)
                                {
                                    // The condition passes only for channels whose function is
                                    // DCV; every other function is restored to the grid without a
                                    // hand-off.
                                    if ((Global.ScanSlot3ChannelParameter[3, i].Function == (Int32)LXI.CHFunction.DCV) && (Global.ScanSlot3ChannelParameter[3, i].Function == (Int32)LXI.CHFunction.DCV))//modi 103.3.26
                                    {
                                        // These index-3 Global fields are the shared hand-off to
                                        // the worker. They are all written before SetupFlag is
                                        // raised, because raising the flag is what signals the
                                        // worker to read them.
                                        Global.ScanSwitchOnOff[3] = true;
                                        Global.ScanSwitchChannelLabelString[3] = Global.ScanSlot3ChannelParameter[3, i].Label;
                                        Global.ScanSwitchChannelString[3] = Global.ScanSlot3ChannelParameter[3, i].CardNumberStr;
                                        Global.ScanSwitchChannel[3] = Global.ScanSlot3ChannelParameter[3, i].CardNumber;
                                        // The flag is raised only after the shared fields are
                                        // complete. A paused worker is resumed so it can pick up
                                        // the request.
                                        ThreadWorker4.SetupFlag = (byte)LXI.ThreadSetupFlag.Setup;
                                        if (ThreadWorker4.PauseFlag)
                                        {
                                            Global.wk4.Resume();
                                        }

                                        // Busy wait until the worker moves SetupFlag off Setup,
                                        // which marks this channel as handled; only then may the
                                        // next row overwrite the shared fields. DoEvents keeps the
                                        // form responsive and lets other UI events run during the
                                        // wait. If the worker never changes the flag, this loop
                                        // does not end.
                                        while (ThreadWorker4.SetupFlag == (byte)LXI.ThreadSetupFlag.Setup)
                                        {
                                            Application.DoEvents();
                                        }
                                        // A short pause follows each hand-off. With n DCV channels
                                        // the pass therefore spends at least n of these pauses on
                                        // top of the worker's own time.
                                        delay(10);
                                    }

                                }
                            }
                        }

                    }
                    else if (Global.ScanSlot3CardModel[3] == (Int32)LXI._MODEL.L_Current_CARD)  //slot3
                    {
                        // Rows 0 to 19 of both the grid and the parameter array must exist. As in
                        // the R-card branch, the drop-down lists are not rebound and the label
                        // cell gets only its NullValue.
                        for (Int32 i = 0; i < 20; i++)
                        {
                            Slot3dataGridView4.Rows[i].Cells[0].Style.NullValue = Global.ScanSlot3ChannelParameter[3, i].CH_On;                                        //On
                            Slot3dataGridView4.Rows[i].Cells[0].Value = Global.ScanSlot3ChannelParameter[3, i].CH_On;                                        //On
                            Slot3dataGridView4.Rows[i].Cells[1].Style.NullValue = Global.ScanSlot3ChannelParameter[3, i].CardNumberStr;  //Ch  107~127
                            Slot3dataGridView4.Rows[i].Cells[2].Style.NullValue = Global.ScanSlot3ChannelParameter[3, i].Label;
                            Slot3dataGridView4.Rows[i].Cells[3].Style.NullValue = Global.ScanSlot3ChannelParameter[3, i].FunctionStr;
                            Slot3dataGridView4.Rows[i].Cells[4].Style.NullValue = Global.ScanSlot3ChannelParameter[3, i].RangeStr;
                            Slot3dataGridView4.Rows[i].Cells[5].Style.NullValue = Global.ScanSlot3ChannelParameter[3, i].SpeedStr;
                            Slot3dataGridView4.Rows[i].Cells[7].Style.NullValue = Global.ScanSlot3ChannelParameter[3, i].ScaleEnable;
                            Slot3dataGridView4.Rows[i].Cells[7].Value = Global.ScanSlot3ChannelParameter[3, i].ScaleEnable;
                            Slot3dataGridView4.Rows[i].Cells[8].Style.NullValue = Global.ScanSlot3ChannelParameter[3, i].MathMValue;
                            Slot3dataGridView4.Rows[i].Cells[8].Value = Global.ScanSlot3ChannelParameter[3, i].MathMValue;
                            Slot3dataGridView4.Rows[i].Cells[9].Style.NullValue = Global.ScanSlot3ChannelParameter[3, i].MathBValue;
                            Slot3dataGridView4.Rows[i].Cells[9].Value = Global.ScanSlot3ChannelParameter[3, i].MathBValue;
                            Slot3dataGridView4.Rows[i].Cells[10].Style.NullValue = Global.ScanSlot3ChannelParameter[3, i].MathUnit;
                            Slot3dataGridView4.Rows[i].Cells[10].Value = Global.ScanSlot3ChannelParameter[3, i].MathUnit;
                            Slot3dataGridView4.Rows[i].Cells[11].Style.NullValue = Global.ScanSlot3ChannelParameter[3, i].AlarmModeStr;
                            Slot3dataGridView4.Rows[i].Cells[12].Style.NullValue = Global.ScanSlot3ChannelParameter[3, i].AlarmLowValue;
                            Slot3dataGridView4.Rows[i].Cells[12].Value = Global.ScanSlot3ChannelParameter[3, i].AlarmLowValue;
                            Slot3dataGridView4.Rows[i].Cells[13].Style.NullValue = Global.ScanSlot3ChannelParameter[3, i].AlarmHighValue;
                            Slot3dataGridView4.Rows[i].Cells[13].Value = Global.ScanSlot3ChannelParameter[3, i].AlarmHighValue;
                            Slot3dataGridView4.Rows[i].Cells[14].Style.NullValue = Global.ScanSlot3ChannelParameter[3, i].AlarmOutStr;

                            // Same scaling lock rule as in the other branches.
                            if (Global.ScanSlot3ChannelParameter[3, i].ScaleEnable)
                            {
                                Slot3dataGridView4.Rows[i].Cells[8].ReadOnly = false;
                                Slot3dataGridView4.Rows[i].Cells[9].ReadOnly = false;
                                Slot3dataGridView4.Rows[i].Cells[10].ReadOnly = false;
                            }
                            else
                            {
                                Slot3dataGridView4.Rows[i].Cells[8].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[9].ReadOnly = true;
                                Slot3dataGridView4.Rows[i].Cells[10].ReadOnly = true;
                            }
                            // Same alarm-cell rules as in the other branches.
                            switch (Global.ScanSlot3ChannelParameter[3, i].AlarmMode)
                            {
                                case (int)LXI.AlarmModeItem.Disabled:
                                    Slot3dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                    Slot3dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                    Slot3dataGridView4.Rows[i].Cells[14].ReadOnly = true;
                                    Slot3dataGridView4.Rows[i].Cells[15].ReadOnly = true;
                                    break;
                                case (int)LXI.AlarmModeItem.Both:
                                    Slot3dataGridView4.Rows[i].Cells[12].ReadOnly = false;
                                    Slot3dataGridView4.Rows[i].Cells[13].ReadOnly = false;
                                    Slot3dataGridView4.Rows[i].Cells[14].ReadOnly = false;
                                    Slot3dataGridView4.Rows[i].Cells[15].ReadOnly = false;
                                    break;
                                case (int)LXI.AlarmModeItem.LO:
                                    Slot3dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                    Slot3dataGridView4.Rows[i].Cells[13].ReadOnly = false;
                                    Slot3dataGridView4.Rows[i].Cells[14].ReadOnly = false;
                                    Slot3dataGridView4.Rows[i].Cells[15].ReadOnly = false;
                                    break;
                                case (int)LXI.AlarmModeItem.HI:
                                    Slot3dataGridView4.Rows[i].Cells[12].ReadOnly = false;
                                    Slot3dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                    Slot3dataGridView4.Rows[i].Cells[14].ReadOnly = false;
                                    Slot3dataGridView4.Rows[i].Cells[15].ReadOnly = false;
                                    break;
                                default:
                                    Slot3dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                    Slot3dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                    Slot3dataGridView4.Rows[i].Cells[14].ReadOnly = true;
                                    Slot3dataGridView4.Rows[i].Cells[15].ReadOnly = true;
                                    break;
                            }
                            Slot3dataGridView4.Rows[i].Cells[16].Style.NullValue = Global.ScanSlot3ChannelParameter[3, i].Note;
                            Slot3dataGridView4.Rows[i].Cells[16].Value = Global.ScanSlot3ChannelParameter[3, i].Note;
                            // Same hand-off to ThreadWorker4 as in the R-card branch: one DCV
                            // channel at a time, only while idle and outside demo mode.
                            if (!Global.ScanStartFlag[3])
                            {
                                if (!Global.DemoTest)
                                {
                                    if ((Global.ScanSlot3ChannelParameter[3, i].Function == (Int32)LXI.CHFunction.DCV) && (Global.ScanSlot3ChannelParameter[3, i].Function == (Int32)LXI.CHFunction.DCV))
                                    {
                                        // Switch state, label, channel text and channel number are
                                        // all set before the flag, so the worker never sees a
                                        // half-written request.
                                        Global.ScanSwitchOnOff[3] = true;
                                        Global.ScanSwitchChannelLabelString[3] = Global.ScanSlot3ChannelParameter[3, i].Label;
                                        Global.ScanSwitchChannelString[3] = Global.ScanSlot3ChannelParameter[3, i].CardNumberStr;
                                        Global.ScanSwitchChannel[3] = Global.ScanSlot3ChannelParameter[3, i].CardNumber;
                                        // Raising Setup is the signal; Resume runs only when the
                                        // worker reports itself paused.
                                        ThreadWorker4.SetupFlag = (byte)LXI.ThreadSetupFlag.Setup;
                                        if (ThreadWorker4.PauseFlag)
                                        {
                                            Global.wk4.Resume();
                                        }

                                        // The next row is not processed until the worker clears
                                        // Setup. Other UI events can run during this wait through
                                        // DoEvents.
                                        while (ThreadWorker4.SetupFlag == (byte)LXI.ThreadSetupFlag.Setup)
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
            }
            catch (Exception ex)
            {
                // The language value picks the caption. Values 1 and 2 get the two localized
                // captions, while 0 or any other value gets "ERROR", because default shares the
                // case 0 label.
                switch (Global.Languare)
                {
                    default:
                    case 0:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // The form is made top-most and then released straight away. This brings it to the
                // front after the message box without leaving it pinned above other windows.
                // Invoke runs both calls on the UI thread and waits for each one.
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }

    }
}
