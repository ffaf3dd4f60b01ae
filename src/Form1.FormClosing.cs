/*
 * Closes the main form safely and turns raw readings into fixed-width display text with a unit
 * prefix. On close, the form asks for confirmation in the selected language. On Yes, outside demo
 * mode, it saves the last parameters to LastParameter.sav, stores slot card models and instrument
 * resource names in application settings, and sends every open instrument session a command
 * sequence that leaves it idle and under local control. It then saves the settings once.
 * MathValueToString chooses a decimal exponent for a reading, scales and rounds the value, records
 * the exponent in Global.MathUnitValue[instrument] and returns the digits. MathUnitToString maps
 * such an exponent and a function code to a prefix and unit string.
 */
using System;
using System.Windows.Forms;
using NationalInstruments.UI;
using System.IO.Ports;
using System.IO;//Stream
using NationalInstruments.VisaNS;

using NPOI.SS.Util;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.XSSF.Util;
using System.Globalization;
using Microsoft.Win32;
using DAQ_Data_Logger.Properties;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {

        //------------------Close------------------------
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)//CloseControl
        {
            //---------CloseControl---------
            string SaveControlFileDir =null;
            // result is assigned in every branch, because default shares the case 0 body, so it is
            // definitely assigned before the test below.
            DialogResult result;

            // Global.Languare picks the prompt language: 1 and 2 select the two Chinese texts,
            // while 0 and any other value fall to English. Button2 (No) is the default, so
            // pressing Enter keeps the program open.
            switch (Global.Languare)
            {
                case 0:
                default:
                    result = MessageBox.Show("Are you sure you want to close the program?",
                        "Close program", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Asterisk,
                        MessageBoxDefaultButton.Button2);
                    break;
                case 1:
                    result = MessageBox.Show("是否確定要關閉程式?",
                        "關閉程式", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Asterisk,
                        MessageBoxDefaultButton.Button2);
                        break;
                case 2:
                result = MessageBox.Show("是否确定要关闭程序?",
                    "关闭程序", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button2);
                    break;
            }
            // FormTopMost is called on the UI thread with true and then false. The same pair
            // follows every message box in this handler.
            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            // Only Yes lets shutdown work run; any other answer sets e.Cancel so the form stays
            // open.
            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                // In demo mode nothing is saved and no instrument is touched, yet the close still
                // proceeds because e.Cancel is left false.
                if (Global.DemoTest == false)
                {
                    // Parameters and slot card models are written only when the first connection
                    // flag is set, while the per-instrument shutdown further down runs whatever
                    // this flag is.
                    if (Global.ConnectFlag[0] == true)//21 Scan Card
                    {

                        if (Global.DemoTest == true)
                        {


                            SaveControlFileDir = Global.PersonalFilePath[0] + "\\DAQ-Demo\\DAQ-Data Logger\\Parameter\\";

                        }
                        else
                        {
                            // The parameter folder sits under Global.PersonalFilePath[0]. A null
                            // vendor name uses a fixed default folder name; otherwise the path
                            // becomes PersonalFilePath[0] + "\\<vendor>\\DAQ-Data
                            // Logger\\Parameter\\".
                            if (Global.VendorName[0] == null)
                            {
                                SaveControlFileDir = Global.PersonalFilePath[0] + "\\PelneTra\\DAQ-Data Logger\\Parameter\\";
                            }
                            else
                            {
                                SaveControlFileDir = Global.PersonalFilePath[0] + "\\" + Global.VendorName[0] + "\\DAQ-Data Logger\\Parameter\\";
                            }
                        }
                        // The folder is created when absent so SaveParameter has somewhere to
                        // write; Directory.CreateDirectory also creates any missing parent
                        // folders.
                        if (Directory.Exists(SaveControlFileDir))
                        {

                        }
                        else
                        {
                            System.IO.Directory.CreateDirectory(SaveControlFileDir);
                        }
                        // The file name is appended only after the folder check, so the existence
                        // test and CreateDirectory act on the folder and not on the file.
                        SaveControlFileDir = SaveControlFileDir + "LastParameter.sav";
                        SaveParameter(SaveControlFileDir);
                        // Within this branch the four resource-name settings are blanked first. An
                        // instrument whose resource name or session is null is then saved as an
                        // empty string, because the blocks below refill only the instruments they
                        // actually reach.
                        DAQ_Data_Logger.Properties.Settings.Default["Instrument1"] = "";
                        DAQ_Data_Logger.Properties.Settings.Default["Instrument2"] = "";
                        DAQ_Data_Logger.Properties.Settings.Default["Instrument3"] = "";
                        DAQ_Data_Logger.Properties.Settings.Default["Instrument4"] = "";

                        // Setting InstrumentXSlotYCardModel is filled from
                        // Global.ScanSlotYCardModel[X-1]. For example, instrument 3 slot 2 takes
                        // ScanSlot2CardModel[2], so each array must hold at least four entries.
                        DAQ_Data_Logger.Properties.Settings.Default["Instrument1Slot1CardModel"] = 0;
                        DAQ_Data_Logger.Properties.Settings.Default["Instrument1Slot2CardModel"] = 0;
                        DAQ_Data_Logger.Properties.Settings.Default["Instrument1Slot3CardModel"] = 0;
                        DAQ_Data_Logger.Properties.Settings.Default["Instrument2Slot1CardModel"] = 0;
                        DAQ_Data_Logger.Properties.Settings.Default["Instrument2Slot2CardModel"] = 0;
                        DAQ_Data_Logger.Properties.Settings.Default["Instrument2Slot3CardModel"] = 0;
                        DAQ_Data_Logger.Properties.Settings.Default["Instrument3Slot1CardModel"] = 0;
                        DAQ_Data_Logger.Properties.Settings.Default["Instrument3Slot2CardModel"] = 0;
                        DAQ_Data_Logger.Properties.Settings.Default["Instrument3Slot3CardModel"] = 0;
                        DAQ_Data_Logger.Properties.Settings.Default["Instrument4Slot1CardModel"] = 0;
                        DAQ_Data_Logger.Properties.Settings.Default["Instrument4Slot2CardModel"] = 0;
                        DAQ_Data_Logger.Properties.Settings.Default["Instrument4Slot3CardModel"] = 0;

                        //Instrument Slot
                        DAQ_Data_Logger.Properties.Settings.Default["Instrument1Slot1CardModel"] = Global.ScanSlot1CardModel[0];
                        DAQ_Data_Logger.Properties.Settings.Default["Instrument1Slot2CardModel"] = Global.ScanSlot2CardModel[0];
                        DAQ_Data_Logger.Properties.Settings.Default["Instrument1Slot3CardModel"] = Global.ScanSlot3CardModel[0];
                        DAQ_Data_Logger.Properties.Settings.Default["Instrument2Slot1CardModel"] = Global.ScanSlot1CardModel[1];
                        DAQ_Data_Logger.Properties.Settings.Default["Instrument2Slot2CardModel"] = Global.ScanSlot2CardModel[1];
                        DAQ_Data_Logger.Properties.Settings.Default["Instrument2Slot3CardModel"] = Global.ScanSlot3CardModel[1];
                        DAQ_Data_Logger.Properties.Settings.Default["Instrument3Slot1CardModel"] = Global.ScanSlot1CardModel[2];
                        DAQ_Data_Logger.Properties.Settings.Default["Instrument3Slot2CardModel"] = Global.ScanSlot2CardModel[2];
                        DAQ_Data_Logger.Properties.Settings.Default["Instrument3Slot3CardModel"] = Global.ScanSlot3CardModel[2];
                        DAQ_Data_Logger.Properties.Settings.Default["Instrument4Slot1CardModel"] = Global.ScanSlot1CardModel[3];
                        DAQ_Data_Logger.Properties.Settings.Default["Instrument4Slot2CardModel"] = Global.ScanSlot2CardModel[3];
                        DAQ_Data_Logger.Properties.Settings.Default["Instrument4Slot3CardModel"] = Global.ScanSlot3CardModel[3];


                    }
                    // Each of the four instruments is handled on its own. Both its resource name
                    // and its session must be non-null. If a write throws, only that instrument's
                    // error is shown, and the code goes on to the next instrument and to the final
                    // settings save.
                    if (Global.ResourceName[0] != null && mbSession[0] != null)
                    {
                        try
                        {


                            // The resource name is stored before any command is sent, so it is
                            // kept in settings even when a write below fails.
                            DAQ_Data_Logger.Properties.Settings.Default["Instrument1"] = Global.ResourceName[0];

                            // Each Write sends one newline-terminated SCPI command. In order, they
                            // abort any running scan, turn channel monitoring off, set a single
                            // immediate trigger, and drop alarm, channel, time and unit fields
                            // from readings. They then disable LAN broadcast and return the front
                            // panel to local control.
                            mbSession[0].Write("abor\n");
                            mbSession[0].Write(":rout:mon:stat off\n");
                            mbSession[0].Write(":trig:coun 1\n");
                            mbSession[0].Write(":trig:sour imm\n");
                            mbSession[0].Write(":form:read:alar off\n");
                            mbSession[0].Write(":form:read:chan off\n");
                            mbSession[0].Write(":form:read:time off\n");
                            mbSession[0].Write(":form:read:unit off\n");
                            mbSession[0].Write(":syst:comm:lan:bro:enab  off\n");
                            mbSession[0].Write(":syst:loc\n");
                        }
                        catch (Exception ex)
                        {
                            // The error title follows the same language rule as the close prompt,
                            // and the exception message is shown unchanged.
                            switch (Global.Languare)
                            {
                                case 0:
                                default:
                                    MessageBox.Show(ex.Message, "ERROR",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                                    break;
                                case 1:
                                    MessageBox.Show(ex.Message, "錯誤",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                                    break;
                                case 2:
                                    MessageBox.Show(ex.Message, "错误",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                                    break;
                            }
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                        }
                    }

                    // Same shutdown sequence for the second instrument, using ResourceName[1],
                    // mbSession[1] and setting Instrument2.
                    if (Global.ResourceName[1] != null && mbSession[1] != null)
                    {
                        try
                        {


                            DAQ_Data_Logger.Properties.Settings.Default["Instrument2"] = Global.ResourceName[1];
                            mbSession[1].Write("abor\n");
                            mbSession[1].Write(":rout:mon:stat off\n");
                            mbSession[1].Write(":trig:coun 1\n");
                            mbSession[1].Write(":trig:sour imm\n");
                            mbSession[1].Write(":form:read:alar off\n");
                            mbSession[1].Write(":form:read:chan off\n");
                            mbSession[1].Write(":form:read:time off\n");
                            mbSession[1].Write(":form:read:unit off\n");
                            mbSession[1].Write(":syst:comm:lan:bro:enab  off\n");
                            mbSession[1].Write(":syst:loc\n");
                        }
                        catch (Exception ex)
                        {
                            switch (Global.Languare)
                            {
                                case 0:
                                default:
                                    MessageBox.Show(ex.Message, "ERROR",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                                    break;
                                case 1:
                                    MessageBox.Show(ex.Message, "錯誤",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                                    break;
                                case 2:
                                    MessageBox.Show(ex.Message, "错误",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                                    break;
                            }
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                        }
                    }

                    // Same shutdown sequence for the third instrument, using index 2 and setting
                    // Instrument3.
                    if (Global.ResourceName[2] != null && mbSession[2] != null)
                    {
                        try
                        {

                            DAQ_Data_Logger.Properties.Settings.Default["Instrument3"] = Global.ResourceName[2];
                            mbSession[2].Write("abor\n");
                            mbSession[2].Write(":rout:mon:stat off\n");
                            mbSession[2].Write(":trig:coun 1\n");
                            mbSession[2].Write(":trig:sour imm\n");
                            mbSession[2].Write(":form:read:alar off\n");
                            mbSession[2].Write(":form:read:chan off\n");
                            mbSession[2].Write(":form:read:time off\n");
                            mbSession[2].Write(":form:read:unit off\n");
                            mbSession[2].Write(":syst:comm:lan:bro:enab  off\n");
                            mbSession[2].Write(":syst:loc\n");
                        }
                        catch (Exception ex)
                        {
                            switch (Global.Languare)
                            {
                                case 0:
                                default:
                                    MessageBox.Show(ex.Message, "ERROR",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                                    break;
                                case 1:
                                    MessageBox.Show(ex.Message, "錯誤",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                                    break;
                                case 2:
                                    MessageBox.Show(ex.Message, "错误",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                                    break;
                            }
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                        }
                    }

                    // Same shutdown sequence for the fourth instrument, using index 3 and setting
                    // Instrument4.
                    if (Global.ResourceName[3] != null && mbSession[3] != null)
                    {
                        try
                        {

                            DAQ_Data_Logger.Properties.Settings.Default["Instrument4"] = Global.ResourceName[3];
                            mbSession[3].Write("abor\n");
                            mbSession[3].Write(":rout:mon:stat off\n");
                            mbSession[3].Write(":trig:coun 1\n");
                            mbSession[3].Write(":trig:sour imm\n");
                            mbSession[3].Write(":form:read:alar off\n");
                            mbSession[3].Write(":form:read:chan off\n");
                            mbSession[3].Write(":form:read:time off\n");
                            mbSession[3].Write(":form:read:unit off\n");
                            mbSession[3].Write(":syst:comm:lan:bro:enab  off\n");
                            mbSession[3].Write(":syst:loc\n");
                        }
                        catch (Exception ex)
                        {
                            switch (Global.Languare)
                            {
                                case 0:
                                default:
                                    MessageBox.Show(ex.Message, "ERROR",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                                    break;
                                case 1:
                                    MessageBox.Show(ex.Message, "錯誤",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                                    break;
                                case 2:
                                    MessageBox.Show(ex.Message, "错误",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                                    break;
                            }
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                        }
                    }
                    // Settings are persisted once, after all four instruments, so every value
                    // assigned above is written together. The return leaves e.Cancel false and the
                    // form closes.
                    DAQ_Data_Logger.Properties.Settings.Default.Save();
                    return;

                }
            }
            else
            {
                // Cancelling here keeps the form and all sessions open.
                e.Cancel = true;

            }

        }

        /// <summary>
        /// 單位轉換
        /// </summary> 
        /// <param name="func">功能</param>
        /// <param name="value">數值</param>
        /// <param name="mindot">小數點偏移最小值</param>
        /// <param name="maxdot">小數點偏移最大值</param>   
        /// <param name="dotpass">小數偏移數值使用一個值</param>
        /// <param name="minnopass">偏移最小值區分功能</param>
        /// <param name="instrument">使用哪一台儀器</param>   
        /// <returns></returns>
        private static string MathValueToString(int func, double value, int mindot, int maxdot, int dotpass, int minnopass, int instrument)
        {
            // The reading is reduced to a magnitude and matched to an exponent "dot" between
            // mindot and maxdot. It is then scaled into the digit range of that exponent's
            // thousand-group, rounded to a fixed number of decimals, and printed with its sign
            // restored. It prints "OverLoad" when the scaled value exceeds the widest displayable
            // number.
            string stringValue = null;

            // dot is the chosen decimal exponent, floatcount the decimals to print, and overload
            // becomes 1 when the value had to be clipped; mul holds the scaled integer used for
            // rounding.
            int dot = 0;
            int minus = 0;

            int mul = 0;
            int floatcount = 0;
            int overload = 0;
            //dotpass=0 使用independend設定
            //dotpass=1 統一顯示
            if (dotpass == 1)
            {
                // With unified display (dotpass 1) the caller's range is replaced. maxdot becomes
                // 14, and mindot becomes -9 when minnopass is 0, otherwise the per-function
                // minimum from this table. For example, func 5 gets mindot 2, so 0.5 comes out as
                // "000.5000" rather than in a smaller range.
                if (minnopass == 0)
                {
                    mindot = -9;
                }
                else
                {
                    switch (func)
                    {
                        case 1://vdc
                        case 2://vac
                            {
                                mindot = -1;
                            }
                            break;
                        case 3://adc
                        case 4://aac

                            {
                                mindot = -4;
                            }
                            break;
                        case 5://ohm2
                        case 6://ohm4

                            {
                                mindot = 2;
                            }
                            break;
                        case 8:
                            {

                                mindot = -6;
                            }
                            break;
                        case 7:
                            {
                                mindot = 0;
                            }
                            break;
                        case 11://pf
                            {
                                mindot = -9;
                            }
                            break;
                        case 9://vdc
                            {
                                mindot = 1;
                            }
                            break;
                        case 10://temp
                            {
                                mindot = 0;
                            }
                            break;
                        case 12://mu
                            {
                                mindot = -6;
                            }
                            break;
                        case 13://mu
                            {
                                mindot = -6;
                            }
                            break;
                        // Function codes not listed fall back to the widest lower limit of -9.
                        default:
                            {
                                mindot = -9;
                            }
                            break;
                    }
                }
                maxdot = 14;
            }


            // Functions 10, 9 and 12 always use fixed ranges and force dotpass to 0 after the
            // table above, so the caller's dotpass, mindot and maxdot do not matter for them. The
            // change to dotpass is local to this call.
            if (func == 10)//temp
            {
                mindot = 0;
                maxdot = 3;
                dotpass = 0;
            }
            else if (func == 9)
            {
                mindot = 1;
                maxdot = 1;
                dotpass = 0;
            }
            else if (func == 12)//ε
            {
                mindot = -6;
                maxdot = 3;
                dotpass = 0;
            }

            //取出數值的正負號
            if (value < 0)
            {
                // The sign is removed so the threshold tests work on magnitude. It is put back
                // after rounding, and only when the result is not OverLoad.
                value = value * -1;
                minus = 1;
            }

            // The ladder takes the first exponent whose threshold, 1.2 × 10^dot, covers the
            // magnitude and lies within [mindot, maxdot]; the 1.2 factor lets a value slightly
            // over a decade stay in the lower range. Example: 0.05 with range -9..14 fails every
            // test up to 0.012, meets 0.12 and so gets dot -1. It is multiplied by 1000 to 50 and
            // later printed "050.0000".
            if (value <= 1.2e-8 && mindot <= -8 && maxdot >= -8)
            {
                value = value * 1000000000;
                dot = -8;
            }
            else if (value <= 1.2e-7 && mindot <= -7 && maxdot >= -7)
            {
                value = value * 1000000000;
                dot = -7;
            }
            else if (value <= 1.2e-6 && mindot <= -6 && maxdot >= -6)
            {
                value = value * 1000000;
                dot = -6;
            }
            else if (value <= 1.2e-5 && mindot <= -5 && maxdot >= -5)
            {
                value = value * 1000000;
                dot = -5;
            }
            else if (value <= 0.00012 && mindot <= -4 && maxdot >= -4)
            {
                value = value * 1000000;
                dot = -4;
            }
            else if (value <= 0.0012 && mindot <= -3 && maxdot >= -3)
            {
                value = value * 1000;
                dot = -3;
            }
            else if (value <= 0.012 && mindot <= -2 && maxdot >= -2)
            {
                value = value * 1000;
                dot = -2;
            }
            else if (value <= 0.12 && mindot <= -1 && maxdot >= -1)
            {
                value = value * 1000;
                dot = -1;
            }
            else if (value <= 1.2 && mindot <= 0 && maxdot >= 0)
            {
                dot = 0;
            }
            else if (value <= 12 && mindot <= 1 && maxdot >= 1)
            {
                dot = 1;
            }
            else if (value <= 120 && mindot <= 2 && maxdot >= 2)
            {
                dot = 2;
            }
            else if (value <= 1200 && mindot <= 3 && maxdot >= 3)
            {
                // For functions 1, 2 and 10 with dotpass 0, exponent 3 keeps the raw number, up to
                // 1200, so it prints as, for example, "1000.000" with no k prefix. Every other
                // case at exponent 3 is divided by 1000 into the k range.
                if (func == 1 || func == 2 || func == 10)
                {
                    if (dotpass == 0)
                    {
                        dot = 3;
                    }
                    else
                    {
                        value = value / 1000;
                        dot = 3;
                    }
                }
                else
                {
                    value = value / 1000;
                    dot = 3;
                }
            }
            else if (value <= 12000 && mindot <= 4 && maxdot >= 4)
            {
                value = value / 1000;
                dot = 4;
            }
            else if (value <= 120000 && mindot <= 5 && maxdot >= 5)
            {
                value = value / 1000;
                dot = 5;
            }
            else if (value <= 1200000 && mindot <= 6 && maxdot >= 6)
            {
                value = value / 1000000;
                dot = 6;
            }
            else if (value <= 12000000 && mindot <= 7 && maxdot >= 7)
            {
                value = value / 1000000;
                dot = 7;
            }
            else if (value <= 120000000 && mindot <= 8 && maxdot >= 8)
            {
                value = value / 1000000;
                dot = 8;
            }
            else if (value <= 1200000000 && mindot <= 9 && maxdot >= 9)
            {
                value = value / 1000000000;
                dot = 9;
            }
            else if (value <= 12000000000 && mindot <= 10 && maxdot >= 10)
            {
                value = value / 1000000000;
                dot = 10;
            }
            else if (value <= 120000000000 && mindot <= 11 && maxdot >= 11)
            {
                value = value / 1000000000;
                dot = 11;
            }
            else if (value <= 1200000000000 && mindot <= 12 && maxdot >= 12)
            {
                value = value / 1000000000000;
                dot = 12;
            }
            else if (value <= 12000000000000 && mindot <= 13 && maxdot >= 13)
            {
                value = value / 1000000000000;
                dot = 13;
            }
            else if (value <= 120000000000000 && mindot <= 14 && maxdot >= 14)
            {
                value = value / 1000000000000;
                dot = 14;
            }
            else
            {
                // When no rung fits, dot becomes maxdot and the value stays unscaled; the clip in
                // the switch below then decides whether it prints or shows OverLoad. Example:
                // temperature 5000 with maxdot 3 prints "5000.000".
                dot = maxdot;
            }
            // The exponent is recorded before rounding so the caller can later derive the unit
            // prefix for this instrument; one case below rewrites it.
            Global.MathUnitValue[instrument] = dot;//將存單位數字記錄下來

            // Exponents are grouped by their position inside a thousand-group, which fixes the
            // digit layout. Positions 0 print one integer digit and 6 decimals, positions 1 print
            // two and 5, and positions 2 print three and 4. Each group clips at its widest
            // displayable value and flags overload.
            switch (dot)
            {
                case -9:
                case -6:
                case -3:
                case 0:
                case 3:
                case 6:
                case 9:
                case 12:
                    {

                        if (func == 1 || func == 2 || func == 10)
                        {

                            if (dot == 3)
                            {
                                if (dotpass == 0)
                                {
                                    floatcount = 3;
                                    if (value > 9999.999)
                                    {
                                        value = 9999.999;
                                        overload = 1;
                                    }

                                    // Rounding scales by 10^(floatcount+1), adds 0.5, truncates,
                                    // then drops the extra digit with integer divide and multiply
                                    // by 10. So 1234.5678 gives 12345678, then 12345670, then
                                    // 1234.567. The clip above keeps mul well inside int range.
                                    mul = (int)((value * 10000) + 0.5);
                                    mul = (mul / 10) * 10;
                                    value = (double)mul / 10000;

                                    // The unscaled exponent-3 reading carries no k prefix, so the
                                    // stored exponent is reset to 0 to match the printed number.
                                    Global.MathUnitValue[instrument] = 0;
                                }
                                else
                                {
                                    // Here the value was already divided by 1000 in the ladder, so
                                    // it is shown as one integer digit with 6 decimals in the k
                                    // range.
                                    floatcount = 6;
                                    if (value > 9.999999)
                                    {
                                        value = 9.999999;
                                        overload = 1;
                                    }

                                    mul = (int)((value * 10000000) + 0.5);
                                    mul = (mul / 10) * 10;
                                    value = (double)mul / 10000000;
                                }
                            }
                            else
                            {
                                floatcount = 6;
                                if (value > 9.999999)
                                {
                                    value = 9.999999;
                                    overload = 1;
                                }

                                // Example: 1.9999996 becomes 19999996 after adding 0.5 and
                                // truncating, then 19999990, then 1.999999. The seventh decimal is
                                // only used for rounding and never appears.
                                mul = (int)((value * 10000000) + 0.5);

                                mul = (mul / 10) * 10;


                                value = (double)mul / 10000000;
                            }
                        }
                        else
                        {
                            floatcount = 6;
                            if (value > 9.999999)
                            {
                                value = 9.999999;
                                overload = 1;
                            }

                            mul = (int)((value * 10000000) + 0.5);
                            mul = (mul / 10) * 10;
                            value = (double)mul / 10000000;
                        }
                    }
                    break;
                case -8:
                case -5:
                case -2:
                case 1:
                case 4:
                case 7:
                case 10:
                case 13:
                    {
                        // Two integer digits and five decimals; 99.99999 is the widest value this
                        // layout can show before OverLoad.
                        floatcount = 5;
                        if (value > 99.99999)
                        {
                            value = 99.99999;
                            overload = 1;
                        }
                       
                        mul = (int)((value * 1000000) + .5);
                        mul = (mul / 10) * 10;
                      
                        value = (double)mul / 1000000;
                    }
                    break;
                case -7:
                case -4:
                case -1:
                case 2:
                case 5:
                case 8:
                case 11:
                case 14:
                    {
                        // Three integer digits and four decimals; 999.9999 is the widest value
                        // this layout can show before OverLoad.
                        floatcount = 4;
                        if (value > 999.9999)
                        {
                            value = 999.9999;
                            overload = 1;
                        }
                  
                        mul = (int)((value * 100000) + .5);
                        mul = (mul / 10) * 10;
                        value = (double)mul / 100000;
                    }
                    break;
            }

            // OverLoad is shown instead of any number, whatever the sign of the reading.
            if (overload == 1)//過載直接顯示OverLoad
            {
                stringValue = "OverLoad";
            }
            else
            {

                if (minus == 1)//判斷數值是否為負數
                {
                    // The sign is restored only now, because the clip and rounding above assume a
                    // non-negative value.
                    value = value * -1;
                }
                // Each format pads the integer part with zeros to a fixed width. The en-US culture
                // forces '.' as the decimal point whatever the system locale is.
                switch (floatcount)//依據單位輸出數值
                {
                    case 3:
                        stringValue = value.ToString("0000.000", new CultureInfo("en-US"));
                        break;
                    case 4:
                        stringValue = value.ToString("000.0000", new CultureInfo("en-US"));
                        break;
                    case 5:
                        stringValue = value.ToString("00.00000", new CultureInfo("en-US"));
                        break;
                    case 6:
                        stringValue = value.ToString("0.000000", new CultureInfo("en-US"));
                        break;
                    // floatcount stays 0 only when dot falls outside every case list, for example
                    // a caller's maxdot above 14 reached through the fallback. The value is then
                    // rounded only by this three-decimal format.
                    default:
                        stringValue = value.ToString("0000.000", new CultureInfo("en-US"));
                        break;
                }
            }
            return (stringValue);//返回數值顯示結果
        }



        /// <summary>
        /// 單位轉換
        /// </summary> 
        /// <param name="func">功能</param>
        /// <param name="dot">偏移量</param>
        ///  <param name="dotpass">偏移量功能區分</param>
        ///   <param name="addunit">單位加入功能</param>
        ///    <param name="scaleenable">單位Scale功能</param>
        ///     <param name="scalenunit">Scale之後單位</param>
        /// <returns></returns>
        private static string MathUnitToString(int func, int dot, int dotpass, int addunit, bool scaleenable, string scalenunit, int tempunit)
        {
            // The exponent's thousand-group is turned into an SI prefix and the function code into
            // a unit. The two are joined or not according to addunit and the scale settings.
            string stringValue = null;
            string unit = null;
            string dotunit = null;

            // Each thousand-group of exponents shares one prefix, from n for -9..-7 up to T for
            // 12..14. The groups match the scaling steps in MathValueToString, and an exponent
            // outside -9..14 leaves the prefix null.
            switch (dot)
            {
                case -9:
                case -8:
                case -7:
                    dotunit = "n";
                    break;
                case -6:
                case -5:
                case -4:
                    dotunit = "μ";
                    break;
                case -3:
                case -2:
                case -1:
                    dotunit = "m";
                    break;
                case 0:
                case 1:
                case 2:
                    dotunit = null;
                    break;
                case 3:
                    // This mirrors the exponent-3 rule in MathValueToString: unscaled voltage or
                    // temperature readings with dotpass 0 get no k prefix.
                    if (func == 1 || func == 2 || func == 10)
                    {
                        if (dotpass == 0)
                        {
                            dotunit = null;
                        }
                        else
                        {
                            dotunit = "k";
                        }
                    }
                    else
                    {
                        dotunit = "k";
                    }

                    break;
                case 4:
                case 5:
                    dotunit = "k";
                    break;
                case 6:
                case 7:
                case 8:
                    dotunit = "M";
                    break;
                case 9:
                case 10:
                case 11:
                    dotunit = "G";
                    break;
                case 12:
                case 13:
                case 14:
                    dotunit = "T";
                    break;

            }
            // Function codes select the base unit. Temperature takes °C, °F or °K from tempunit 0,
            // 1 or 2 and °C for any other value. Code 13 has an empty unit, and unknown codes give
            // "---" and drop the prefix.
            switch (func)
            {
                case 1:
                    unit = "VDC";
                    break;
                case 2:
                    unit = "VAC";
                    break;
                case 3:
                    unit = "ADC";
                    break;
                case 4:
                    unit = "AAC";
                    break;
                case 5:
                case 6:
                    unit = "Ω";
                    break;
                case 7:
                    unit = "Hz";
                    break;
                case 8:
                    unit = "s";
                    break;
                case 9:
                    unit = "VDC";
                    break;
                case 10://temp
                    switch (tempunit)
                    {
                        case 0:
                            unit = "°C";
                            break;
                        case 1:
                            unit = "°F";
                            break;
                        case 2:
                            unit = "°K";
                            break;
                        default:
                            unit = "°C";
                            break;
                    }
                    break;
                case 11:
                    unit = "F";
                    break;
                case 12:
                    unit = "ε";
                    break;
                case 13:
                    unit = "";
                    break;
                default:

                    unit = "---";
                    dotunit = null;
                    break;
            }
            // With addunit 1 the prefix is joined to the unit, or to scalenunit when scaling is
            // enabled. For example, dot -1 with func 1 gives "mVDC". Otherwise only the prefix is
            // returned, which is null for exponents 0 to 2; concatenating a null prefix yields
            // just the unit.
            if (addunit == 1)
            {
                if (scaleenable)
                {
                    stringValue = dotunit + scalenunit;
                }
                else
                {
                    stringValue = dotunit + unit;
                }
            }
            else
            {
                stringValue = dotunit;
            }



            return (stringValue);//返回單位顯示結果
        }
    }
}
