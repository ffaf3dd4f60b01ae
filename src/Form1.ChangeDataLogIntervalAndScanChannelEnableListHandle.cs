/*
 * Keeps per-unit scan settings in the shared static arrays of Global, indexed by unit. The
 * interval methods convert a unit's scan period between one millisecond total and separate hour,
 * minute, second and millisecond fields. The channel-list methods gather the enabled channels of
 * four slot tables into one compact, zero-based list and reset its statistics. SaveFilePathName4
 * builds the save folder for unit index 3 and records a shorter path with the same sub folder.
 * Errors are caught in each method and shown in a message box whose caption follows
 * Global.Languare.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Timers;
using System.IO.Ports;
using System.Net.Sockets;
using NationalInstruments.VisaNS;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Returns the folder path for unit index 3, ending in a backslash, and also writes a
        /// matching short path into Global.SaveFileShortPath[3]. The base folder comes from
        /// Global.PersonalFilePath[3]. The sub folder depends on demo mode or on
        /// Global.VendorName[3], followed by a further sub folder from SaveFileNameExtension4.
        /// </summary>
        private static string SaveFilePathName4()
        {
            // Stays null if an exception is thrown before the first branch assigns it, and callers
            // then receive null.
            string strFileName = null;

            try
            {
                // Demo mode is checked first, so it wins even when a vendor name is set.
                if (Global.DemoTest)
                {
                    strFileName = Global.PersonalFilePath[3] + @"\DAQ-Demo\DAQ-Data Logger\";

                    // Each branch sets the full path and the short path together, so the two
                    // always name the same folder structure under different roots.
                    Global.SaveFileShortPath[3] = @"\My Documents\DAQ-Demo\DAQ-Data Logger\";

                }
                else if (Global.VendorName[3] == null)
                {
                    // With no vendor name, both paths use fixed folder names in place of the
                    // vendor folder.
                    strFileName = Global.PersonalFilePath[3] + @"\GWInstek\DAQ-Data Logger\";

                    Global.SaveFileShortPath[3] = @"\My Documents\PelneTra\DAQ-Data Logger\";
                }
                else
                {
                    // Places the vendor name as its own folder between the base path and the
                    // data-logger folder, so each vendor's data lands in a separate tree.
                    strFileName = Global.PersonalFilePath[3] + @"\" + Global.VendorName[3] + @"\DAQ-Data Logger" + @"\";

                    Global.SaveFileShortPath[3] = @"\My Documents\" + Global.VendorName[3] + @"\DAQ-Data Logger" + @"\";
                }

                // Appends the sub folder from SaveFileNameExtension4, selected by
                // Global.SaveFileSubCount[3], plus a trailing backslash. A caller can then add a
                // file name directly.
                strFileName = strFileName + SaveFileNameExtension4(false, false, Global.SaveFileSubCount[3]) + "\\";
                // Gives the short path the same sub folder suffix so it stays in step with the
                // returned full path.
                Global.SaveFileShortPath[3] = Global.SaveFileShortPath[3] + SaveFileNameExtension4(false, false, Global.SaveFileSubCount[3]) + "\\";
            }
            catch (Exception ex)
            {
                // Picks the caption by language code: 1 and 2 give localized captions, and 0 or
                // any other value gives the English one. This method is static, so unlike the
                // instance methods below it has no form to re-raise after the message.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    case 0:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                }
            }

            // On failure this may be null or a path that was only partly built, depending on where
            // the exception occurred.
            return strFileName;
        }

        /// <summary>
        /// Keeps unit index 0's scan interval and its split display fields consistent. With flag 0,
        /// Global.ScanInterval[0] (milliseconds) is split into hours, minutes, seconds and
        /// milliseconds. With any other flag, the four fields are first combined into
        /// ScanInterval[0] and then split again, which normalizes them.
        /// </summary>
        private void ChangeDataLogInterval1(int flag)
        {
            // Declared as long because ScanInterval holds a long millisecond total. Each step
            // divides out one unit and keeps the remainder.
            long temp = 0;

            try
            {
                // Flag 0 treats ScanInterval as the source of truth. Every other value treats the
                // four separate fields as the source.
                if (flag == 0)
                {
                    temp = Global.ScanInterval[0];
                    // For example, 3723456 ms: 3723456 / 3600000 gives hour 1, leaving 123456.
                    // Then 123456 / 60000 gives minute 2, leaving 3456. That gives second 3 and
                    // millisecond 456.
                    Global.DataLogIntervalHour[0] = (int)(temp / 3600000);
                    temp %= 3600000;

                    Global.DataLogIntervalMin[0] = (int)(temp / 60000);
                    temp %= 60000;

                    // Casting before dividing is safe here because the remainder is already below
                    // 60000 and fits in an int.
                    Global.DataLogIntervalSec[0] = (int)temp / 1000;
                    temp %= 1000;

                    Global.DataLogIntervalms[0] = (int)temp;
                }
                else
                {
                    // Rebuilding the total and then splitting it again carries any overflowing
                    // field upward. For example, hour 0, minute 0, second 90 and ms 1500 gives
                    // 91500 ms, which becomes minute 1, second 31 and ms 500.
                    Global.ScanInterval[0] = Global.DataLogIntervalHour[0] * 3600000 + Global.DataLogIntervalMin[0] * 60000 + (long)(Global.DataLogIntervalSec[0] * 1000) + Global.DataLogIntervalms[0];

                    temp = Global.ScanInterval[0];
                    Global.DataLogIntervalHour[0] = (int)(temp / 3600000);
                    temp %= 3600000;

                    Global.DataLogIntervalMin[0] = (int)(temp / 60000);
                    temp %= 60000;

                    Global.DataLogIntervalSec[0] = (int)temp / 1000;
                    temp %= 1000;

                    Global.DataLogIntervalms[0] = (int)temp;
                }
            }
            catch (Exception ex)
            {
                // The same language-based caption choice as above. The message shows the exception
                // text, and the fields can be left partly updated.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    case 0:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                }

                // FormTopMost is called with true and then with false through Invoke, so both
                // calls run on the thread that owns the form's handle, even when this method runs
                // on another thread.
                this.Invoke(new FormTopMostHandler(FormTopMost), new Object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new Object[] { false });
            }
        }

        /// <summary>
        /// The same conversion as ChangeDataLogInterval1, applied to unit index 1 in
        /// Global.ScanInterval and the DataLogInterval arrays.
        /// </summary>
        private void ChangeDataLogInterval2(int flag)
        {
            long temp = 0;

            try
            {
                // Flag 0 splits ScanInterval[1] into fields. Any other flag rebuilds it from the
                // fields and then splits it again.
                if (flag == 0)
                {
                    temp = Global.ScanInterval[1];
                    Global.DataLogIntervalHour[1] = (int)(temp / 3600000);
                    temp %= 3600000;

                    Global.DataLogIntervalMin[1] = (int)(temp / 60000);
                    temp %= 60000;

                    Global.DataLogIntervalSec[1] = (int)temp / 1000;
                    temp %= 1000;

                    Global.DataLogIntervalms[1] = (int)temp;
                }
                else
                {
                    // The total is rebuilt in milliseconds and then redistributed, so a field past
                    // its range carries into the next larger unit.
                    Global.ScanInterval[1] = Global.DataLogIntervalHour[1] * 3600000 + Global.DataLogIntervalMin[1] * 60000 + (long)(Global.DataLogIntervalSec[1] * 1000) + Global.DataLogIntervalms[1];

                    temp = Global.ScanInterval[1];
                    Global.DataLogIntervalHour[1] = (int)(temp / 3600000);
                    temp %= 3600000;

                    Global.DataLogIntervalMin[1] = (int)(temp / 60000);
                    temp %= 60000;

                    Global.DataLogIntervalSec[1] = (int)temp / 1000;
                    temp %= 1000;

                    Global.DataLogIntervalms[1] = (int)temp;
                }
            }
            catch (Exception ex)
            {
                // Shows the error with a caption chosen by Global.Languare, then raises the form
                // as in the other interval methods.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    case 0:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                }

                this.Invoke(new FormTopMostHandler(FormTopMost), new Object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new Object[] { false });
            }
        }

        /// <summary>
        /// The same conversion for unit index 2. Only the array index differs from the other
        /// interval methods.
        /// </summary>
        private void ChangeDataLogInterval3(int flag)
        {
            long temp = 0;

            try
            {
                if (flag == 0)
                {
                    // Example: a ScanInterval[2] of 1000 ms gives hour 0, minute 0, second 1 and
                    // ms 0.
                    temp = Global.ScanInterval[2];
                    Global.DataLogIntervalHour[2] = (int)(temp / 3600000);
                    temp %= 3600000;

                    Global.DataLogIntervalMin[2] = (int)(temp / 60000);
                    temp %= 60000;

                    Global.DataLogIntervalSec[2] = (int)temp / 1000;
                    temp %= 1000;

                    Global.DataLogIntervalms[2] = (int)temp;
                }
                else
                {
                    // Recombining before splitting means a value such as 75 minutes becomes hour 1
                    // and minute 15.
                    Global.ScanInterval[2] = Global.DataLogIntervalHour[2] * 3600000 + Global.DataLogIntervalMin[2] * 60000 + (long)(Global.DataLogIntervalSec[2] * 1000) + Global.DataLogIntervalms[2];

                    temp = Global.ScanInterval[2];
                    Global.DataLogIntervalHour[2] = (int)(temp / 3600000);
                    temp %= 3600000;

                    Global.DataLogIntervalMin[2] = (int)(temp / 60000);
                    temp %= 60000;

                    Global.DataLogIntervalSec[2] = (int)temp / 1000;
                    temp %= 1000;

                    Global.DataLogIntervalms[2] = (int)temp;
                }
            }
            catch (Exception ex)
            {
                // Shows the error with a caption chosen by Global.Languare, then raises the form
                // as in the other interval methods.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    case 0:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                }

                this.Invoke(new FormTopMostHandler(FormTopMost), new Object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new Object[] { false });
            }
        }

        /// <summary>
        /// The same conversion for unit index 3, the unit whose save path SaveFilePathName4 builds.
        /// </summary>
        private void ChangeDataLogInterval4(int flag)
        {
            long temp = 0;

            try
            {
                if (flag == 0)
                {
                    // Splits the stored millisecond total for unit index 3 into its four display
                    // fields.
                    temp = Global.ScanInterval[3];
                    Global.DataLogIntervalHour[3] = (int)(temp / 3600000);
                    temp %= 3600000;

                    Global.DataLogIntervalMin[3] = (int)(temp / 60000);
                    temp %= 60000;

                    Global.DataLogIntervalSec[3] = (int)temp / 1000;
                    temp %= 1000;

                    Global.DataLogIntervalms[3] = (int)temp;
                }
                else
                {
                    // Fields are first combined into milliseconds: hours × 3600000, minutes ×
                    // 60000, seconds × 1000, plus ms.
                    Global.ScanInterval[3] = Global.DataLogIntervalHour[3] * 3600000 + Global.DataLogIntervalMin[3] * 60000 + (long)(Global.DataLogIntervalSec[3] * 1000) + Global.DataLogIntervalms[3];

                    temp = Global.ScanInterval[3];
                    Global.DataLogIntervalHour[3] = (int)(temp / 3600000);
                    temp %= 3600000;

                    Global.DataLogIntervalMin[3] = (int)(temp / 60000);
                    temp %= 60000;

                    Global.DataLogIntervalSec[3] = (int)temp / 1000;
                    temp %= 1000;

                    Global.DataLogIntervalms[3] = (int)temp;
                }
            }
            catch (Exception ex)
            {
                // Shows the error with a caption chosen by Global.Languare, then raises the form
                // as in the other interval methods.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    case 0:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                }

                this.Invoke(new FormTopMostHandler(FormTopMost), new Object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new Object[] { false });
            }
        }

        /// <summary>
        /// Rebuilds unit index 0's list of enabled channels in Global.ScanChannelListParameter row
        /// 0. It walks slot 1, slot 2, slot 3 and then slot 4 in order and copies each enabled
        /// channel into the next free entry. Global.ScanChannelListTotalCount[0] ends up equal to
        /// the number of entries filled.
        /// </summary>
        private void ScanChannelEnableListHandle1()
        {
            // Index of the next free entry in the compact list. It is shared across all four slot
            // loops, so later slots continue where earlier ones stopped.
            int count = 0;

            // Reset before the try block, so an exception part-way through leaves it counting only
            // the channels copied so far.
            Global.ScanChannelListTotalCount[0] = 0;
            try
            {
                // Clears all 140 entries first, so entries beyond the new count do not keep
                // channels from a previous list. 140 equals the slot capacities 40 + 40 + 40 + 20.
                // Function, FunctionStr and the statistics fields are not cleared here; they are
                // set only for entries that get filled.
                for (int m = 0; m < 140; m++)
                {
                    Global.ScanChannelListParameter[0, m].FirstFlag = false;
                    Global.ScanChannelListParameter[0, m].AlarmHoldFlag = false;
                    Global.ScanChannelListParameter[0, m].CardNumber = 0;
                    Global.ScanChannelListParameter[0, m].CardNumberStr = null;
                    Global.ScanChannelListParameter[0, m].Alarm = null;

                    // Dashes fill the value and alarm text so an unused or not yet measured entry
                    // shows a placeholder instead of stale or null text.
                    Global.ScanChannelListParameter[0, m].ValueStr = "----------";
                    Global.ScanChannelListParameter[0, m].ValueStrUnit = "----------";

                    Global.ScanChannelListParameter[0, m].AlarmValueStr = "----------";
                    Global.ScanChannelListParameter[0, m].AlarmValueStrUnit = "----------";
                }

                // Slot 1 holds 40 channels, and its enabled channels take the first list
                // positions.
                for (int i = 0; i < 40; i++)
                {
                    // Alarm failure counters are reset for every channel, whether enabled or not,
                    // so a rebuilt list starts with no carried-over alarm history.
                    Global.ScanSlot1ChannelParameter[0, i].AlarmHighFailCount = 0;
                    Global.ScanSlot1ChannelParameter[0, i].AlarmLowFailCount = 0;

                    // Only channels with CH_On set enter the list. Example: if channels 0 and 5 of
                    // slot 1 and channel 2 of slot 3 are on, entries 0, 1 and 2 hold them and the
                    // total count is 3.
                    if (Global.ScanSlot1ChannelParameter[0, i].CH_On)
                    {
                        // Both flags are set to true only for filled entries, which tells the rest
                        // of the program which entries are in use.
                        Global.ScanChannelListParameter[0, count].FirstFlag = true;
                        Global.ScanChannelListParameter[0, count].AlarmHoldFlag = true;

                        // Copies the channel's identity and function from the slot table, so later
                        // code can read the compact list without going back to the slot.
                        Global.ScanChannelListParameter[0, count].CardNumber = Global.ScanSlot1ChannelParameter[0, i].CardNumber;
                        Global.ScanChannelListParameter[0, count].CardNumberStr = Global.ScanSlot1ChannelParameter[0, i].CardNumberStr;
                        Global.ScanChannelListParameter[0, count].Function = Global.ScanSlot1ChannelParameter[0, i].Function;
                        Global.ScanChannelListParameter[0, count].FunctionStr = Global.ScanSlot1ChannelParameter[0, i].FunctionStr;

                        // Statistics start at zero for each enabled channel: sample count,
                        // minimum, maximum, peak-to-peak, sum and average.
                        Global.ScanChannelListParameter[0, count].TotalCount = 0;

                        Global.ScanChannelListParameter[0, count].MinValue = 0.0;
                        Global.ScanChannelListParameter[0, count].MaxValue = 0.0;

                        Global.ScanChannelListParameter[0, count].PtoPValue = 0;
                        Global.ScanChannelListParameter[0, count].SumValue = 0;
                        Global.ScanChannelListParameter[0, count].AVGValue = 0;

                        // Grows in step with count, so after the loops both hold the same value.
                        Global.ScanChannelListTotalCount[0]++;

                        count++;
                    }
                }


                // Slot 2 channels are appended after all enabled slot 1 channels.
                for (int i = 0; i < 40; i++)
                {
                    Global.ScanSlot2ChannelParameter[0, i].AlarmHighFailCount = 0;
                    Global.ScanSlot2ChannelParameter[0, i].AlarmLowFailCount = 0;

                    if (Global.ScanSlot2ChannelParameter[0, i].CH_On)
                    {
                        Global.ScanChannelListParameter[0, count].FirstFlag = true;
                        Global.ScanChannelListParameter[0, count].AlarmHoldFlag = true;

                        Global.ScanChannelListParameter[0, count].CardNumber = Global.ScanSlot2ChannelParameter[0, i].CardNumber;
                        Global.ScanChannelListParameter[0, count].CardNumberStr = Global.ScanSlot2ChannelParameter[0, i].CardNumberStr;
                        Global.ScanChannelListParameter[0, count].Function = Global.ScanSlot2ChannelParameter[0, i].Function;
                        Global.ScanChannelListParameter[0, count].FunctionStr = Global.ScanSlot2ChannelParameter[0, i].FunctionStr;

                        Global.ScanChannelListParameter[0, count].TotalCount = 0;

                        Global.ScanChannelListParameter[0, count].MinValue = 0.0;
                        Global.ScanChannelListParameter[0, count].MaxValue = 0.0;

                        Global.ScanChannelListParameter[0, count].PtoPValue = 0;
                        Global.ScanChannelListParameter[0, count].SumValue = 0;
                        Global.ScanChannelListParameter[0, count].AVGValue = 0;

                        Global.ScanChannelListTotalCount[0]++;

                        count++;
                    }                    
                }

                // Slot 3 channels follow those of slots 1 and 2.
                for (int i = 0; i < 40; i++)
                {
                    Global.ScanSlot3ChannelParameter[0, i].AlarmHighFailCount = 0;
                    Global.ScanSlot3ChannelParameter[0, i].AlarmLowFailCount = 0;

                    if (Global.ScanSlot3ChannelParameter[0, i].CH_On)
                    {
                        Global.ScanChannelListParameter[0, count].FirstFlag = true;
                        Global.ScanChannelListParameter[0, count].AlarmHoldFlag = true;

                        Global.ScanChannelListParameter[0, count].CardNumber = Global.ScanSlot3ChannelParameter[0, i].CardNumber;
                        Global.ScanChannelListParameter[0, count].CardNumberStr = Global.ScanSlot3ChannelParameter[0, i].CardNumberStr;
                        Global.ScanChannelListParameter[0, count].Function = Global.ScanSlot3ChannelParameter[0, i].Function;
                        Global.ScanChannelListParameter[0, count].FunctionStr = Global.ScanSlot3ChannelParameter[0, i].FunctionStr;

                        Global.ScanChannelListParameter[0, count].TotalCount = 0;

                        Global.ScanChannelListParameter[0, count].MinValue = 0.0;
                        Global.ScanChannelListParameter[0, count].MaxValue = 0.0;

                        Global.ScanChannelListParameter[0, count].PtoPValue = 0;
                        Global.ScanChannelListParameter[0, count].SumValue = 0;
                        Global.ScanChannelListParameter[0, count].AVGValue = 0;

                        Global.ScanChannelListTotalCount[0]++;

                        count++;
                    }
                }

                // Slot 4 has only 20 channels. With every channel enabled, the last write goes to
                // entry 139, the final one cleared above.
                for (int i = 0; i < 20; i++)
                {
                    Global.ScanSlot4ChannelParameter[0, i].AlarmHighFailCount = 0;
                    Global.ScanSlot4ChannelParameter[0, i].AlarmLowFailCount = 0;

                    if (Global.ScanSlot4ChannelParameter[0, i].CH_On)
                    {
                        Global.ScanChannelListParameter[0, count].FirstFlag = true;
                        Global.ScanChannelListParameter[0, count].AlarmHoldFlag = true;

                        Global.ScanChannelListParameter[0, count].CardNumber = Global.ScanSlot4ChannelParameter[0, i].CardNumber;
                        Global.ScanChannelListParameter[0, count].CardNumberStr = Global.ScanSlot4ChannelParameter[0, i].CardNumberStr;
                        Global.ScanChannelListParameter[0, count].Function = Global.ScanSlot4ChannelParameter[0, i].Function;
                        Global.ScanChannelListParameter[0, count].FunctionStr = Global.ScanSlot4ChannelParameter[0, i].FunctionStr;

                        Global.ScanChannelListParameter[0, count].TotalCount = 0;

                        Global.ScanChannelListParameter[0, count].MinValue = 0.0;
                        Global.ScanChannelListParameter[0, count].MaxValue = 0.0;

                        Global.ScanChannelListParameter[0, count].PtoPValue = 0;
                        Global.ScanChannelListParameter[0, count].SumValue = 0;
                        Global.ScanChannelListParameter[0, count].AVGValue = 0;

                        Global.ScanChannelListTotalCount[0]++;

                        count++;
                    }
                }
            }
            catch (Exception ex)
            {
                // Shows the exception in a message box captioned by language code. The list and
                // total count keep whatever was built before the failure.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    case 0:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                }


                // Calls FormTopMost with true and then false through Invoke, as the interval
                // methods do after an error.
                this.Invoke(new FormTopMostHandler(FormTopMost), new Object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new Object[] { false });
            }
        }

        /// <summary>
        /// The same list rebuild as ScanChannelEnableListHandle1, for unit index 1. It reads row 1
        /// of each slot table and writes row 1 of the compact list and
        /// ScanChannelListTotalCount[1].
        /// </summary>
        private void ScanChannelEnableListHandle2()
        {
            // Next free entry in row 1, carried across all four slot loops.
            int count = 0;

            // Set to zero outside the try block, so the count is restarted even if clearing fails.
            Global.ScanChannelListTotalCount[1] = 0;
            try
            {
                // Clears all 140 entries of row 1 to in-use false, no card and placeholder text
                // before refilling.
                for (int m = 0; m < 140; m++)
                {
                    Global.ScanChannelListParameter[1, m].FirstFlag = false;
                    Global.ScanChannelListParameter[1, m].AlarmHoldFlag = false;
                    Global.ScanChannelListParameter[1, m].CardNumber = 0;
                    Global.ScanChannelListParameter[1, m].CardNumberStr = null;
                    Global.ScanChannelListParameter[1, m].Alarm = null;
                    Global.ScanChannelListParameter[1, m].ValueStr = "----------";
                    Global.ScanChannelListParameter[1, m].ValueStrUnit = "----------";

                    Global.ScanChannelListParameter[1, m].AlarmValueStr = "----------";
                    Global.ScanChannelListParameter[1, m].AlarmValueStrUnit = "----------";
                }

                for (int i = 0; i < 40; i++)
                {
                    // Fail counters are cleared for every slot 1 channel of this unit, even
                    // disabled ones.
                    Global.ScanSlot1ChannelParameter[1, i].AlarmHighFailCount = 0;
                    Global.ScanSlot1ChannelParameter[1, i].AlarmLowFailCount = 0;

                    if (Global.ScanSlot1ChannelParameter[1, i].CH_On)
                    {
                        // Enabled slot 1 channels take the first entries of row 1, in channel
                        // order.
                        Global.ScanChannelListParameter[1, count].FirstFlag = true;
                        Global.ScanChannelListParameter[1, count].AlarmHoldFlag = true;

                        Global.ScanChannelListParameter[1, count].CardNumber = Global.ScanSlot1ChannelParameter[1, i].CardNumber;
                        Global.ScanChannelListParameter[1, count].CardNumberStr = Global.ScanSlot1ChannelParameter[1, i].CardNumberStr;
                        Global.ScanChannelListParameter[1, count].Function = Global.ScanSlot1ChannelParameter[1, i].Function;
                        Global.ScanChannelListParameter[1, count].FunctionStr = Global.ScanSlot1ChannelParameter[1, i].FunctionStr;

                        Global.ScanChannelListParameter[1, count].TotalCount = 0;

                        Global.ScanChannelListParameter[1, count].MinValue = 0.0;
                        Global.ScanChannelListParameter[1, count].MaxValue = 0.0;

                        Global.ScanChannelListParameter[1, count].PtoPValue = 0;
                        Global.ScanChannelListParameter[1, count].SumValue = 0;
                        Global.ScanChannelListParameter[1, count].AVGValue = 0;

                        Global.ScanChannelListTotalCount[1]++;

                        count++;
                    }
                }

                for (int i = 0; i < 40; i++)
                {
                    // Slot 2 continues at the count left by slot 1.
                    Global.ScanSlot2ChannelParameter[1, i].AlarmHighFailCount = 0;
                    Global.ScanSlot2ChannelParameter[1, i].AlarmLowFailCount = 0;

                    if (Global.ScanSlot2ChannelParameter[1, i].CH_On)
                    {
                        Global.ScanChannelListParameter[1, count].FirstFlag = true;
                        Global.ScanChannelListParameter[1, count].AlarmHoldFlag = true;

                        Global.ScanChannelListParameter[1, count].CardNumber = Global.ScanSlot2ChannelParameter[1, i].CardNumber;
                        Global.ScanChannelListParameter[1, count].CardNumberStr = Global.ScanSlot2ChannelParameter[1, i].CardNumberStr;
                        Global.ScanChannelListParameter[1, count].Function = Global.ScanSlot2ChannelParameter[1, i].Function;
                        Global.ScanChannelListParameter[1, count].FunctionStr = Global.ScanSlot2ChannelParameter[1, i].FunctionStr;

                        // Statistics for the new entry start from zero, so the first sample
                        // defines the values.
                        Global.ScanChannelListParameter[1, count].TotalCount = 0;

                        Global.ScanChannelListParameter[1, count].MinValue = 0.0;
                        Global.ScanChannelListParameter[1, count].MaxValue = 0.0;
                        
                        Global.ScanChannelListParameter[1, count].PtoPValue = 0;
                        Global.ScanChannelListParameter[1, count].SumValue = 0;
                        Global.ScanChannelListParameter[1, count].AVGValue = 0;

                        Global.ScanChannelListTotalCount[1]++;

                        count++;
                    }
                }

                for (int i = 0; i < 40; i++)
                {
                    // Slot 3 appends after slots 1 and 2.
                    Global.ScanSlot3ChannelParameter[1, i].AlarmHighFailCount = 0;
                    Global.ScanSlot3ChannelParameter[1, i].AlarmLowFailCount = 0;

                    if (Global.ScanSlot3ChannelParameter[1, i].CH_On)
                    {
                        Global.ScanChannelListParameter[1, count].FirstFlag = true;
                        Global.ScanChannelListParameter[1, count].AlarmHoldFlag = true;

                        Global.ScanChannelListParameter[1, count].CardNumber = Global.ScanSlot3ChannelParameter[1, i].CardNumber;
                        Global.ScanChannelListParameter[1, count].CardNumberStr = Global.ScanSlot3ChannelParameter[1, i].CardNumberStr;
                        Global.ScanChannelListParameter[1, count].Function = Global.ScanSlot3ChannelParameter[1, i].Function;
                        Global.ScanChannelListParameter[1, count].FunctionStr = Global.ScanSlot3ChannelParameter[1, i].FunctionStr;

                        Global.ScanChannelListParameter[1, count].TotalCount = 0;

                        Global.ScanChannelListParameter[1, count].MinValue = 0.0;
                        Global.ScanChannelListParameter[1, count].MaxValue = 0.0;

                        Global.ScanChannelListParameter[1, count].PtoPValue = 0;
                        Global.ScanChannelListParameter[1, count].SumValue = 0;
                        Global.ScanChannelListParameter[1, count].AVGValue = 0;

                        Global.ScanChannelListTotalCount[1]++;

                        count++;
                    }
                }

                // Slot 4 has 20 channels, which brings the maximum to 140 entries.
                for (int i = 0; i < 20; i++)
                {
                    Global.ScanSlot4ChannelParameter[1, i].AlarmHighFailCount = 0;
                    Global.ScanSlot4ChannelParameter[1, i].AlarmLowFailCount = 0;

                    if (Global.ScanSlot4ChannelParameter[1, i].CH_On)
                    {
                        Global.ScanChannelListParameter[1, count].FirstFlag = true;
                        Global.ScanChannelListParameter[1, count].AlarmHoldFlag = true;

                        Global.ScanChannelListParameter[1, count].CardNumber = Global.ScanSlot4ChannelParameter[1, i].CardNumber;
                        Global.ScanChannelListParameter[1, count].CardNumberStr = Global.ScanSlot4ChannelParameter[1, i].CardNumberStr;
                        Global.ScanChannelListParameter[1, count].Function = Global.ScanSlot4ChannelParameter[1, i].Function;
                        Global.ScanChannelListParameter[1, count].FunctionStr = Global.ScanSlot4ChannelParameter[1, i].FunctionStr;

                        // Each filled entry starts its sample count and statistics at zero.
                        Global.ScanChannelListParameter[1, count].TotalCount = 0;

                        Global.ScanChannelListParameter[1, count].MinValue = 0.0;
                        Global.ScanChannelListParameter[1, count].MaxValue = 0.0;

                        Global.ScanChannelListParameter[1, count].PtoPValue = 0;
                        Global.ScanChannelListParameter[1, count].SumValue = 0;
                        Global.ScanChannelListParameter[1, count].AVGValue = 0;

                        // Matches count when the loops finish, which gives the number of valid
                        // entries in row 1.
                        Global.ScanChannelListTotalCount[1]++;

                        count++;
                    }
                }
            }
            catch (Exception ex)
            {
                // Shows the exception with a caption chosen by Global.Languare. Row 1 keeps its
                // partial state.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    case 0:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                }


                // FormTopMost is called with true and then false on the form's thread, as the
                // other methods do after an error.
                this.Invoke(new FormTopMostHandler(FormTopMost), new Object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new Object[] { false });
            }
        }
    }
}
