/*
 * Rebuilds a compact, ordered list of enabled scan channels from four per-slot channel tables,
 * once for row 2 and once for row 3 of the shared Global arrays. Each method first blanks the
 * display and alarm fields of the 140 list positions in its row. It then walks slot 1, 2, 3 and 4
 * in that order, clears every channel's alarm fail counters, and copies each channel whose CH_On
 * is true into the next free list position. ScanChannelListTotalCount for the row ends up equal to
 * the number of enabled channels copied. Any exception shows a message box captioned by
 * Global.Languare and then calls FormTopMost through Invoke.
 */
using System;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    // ******************************************************************************
    // Form1 Class
    public partial class Form1 : Form
    {
        /// <summary>
        /// Works only on row 2 of ScanChannelListParameter, ScanChannelListTotalCount and the four
        /// ScanSlotNChannelParameter tables. The list it builds keeps slot order first and channel
        /// order second, with disabled channels skipped, so list position and slot channel number
        /// usually differ. Anything that reads the list should stop at ScanChannelListTotalCount[2]
        /// and not at the end of the array.
        /// </summary>
        private void ScanChannelEnableListHandle3()
        {
            // Next free list position, shared by all four slot loops so that their entries sit
            // back to back. After the last loop it holds the same value as
            // ScanChannelListTotalCount[2].
            int _listCouple = 0;

            // The count is reset before the try block, so if an exception is thrown part way it
            // still matches the number of entries copied before the failure.
            Global.ScanChannelListTotalCount[2] = 0;

            // An exception inside this block leaves the row partly rebuilt: the positions already
            // handled keep their new values, and the rest keep whatever the clearing loop or an
            // earlier run left in them.
            try
            {
                // 140 equals the largest number of channels the slot loops can copy (40 + 40 + 40
                // + 20), so this clears every position the list can use. Only the fields set here
                // are cleared. Function, FunctionStr and the statistics fields of unused positions
                // keep their old values, because the copy step sets those only for enabled
                // channels.
                for (int i = 0; i < 140; i++)
                {
                    Global.ScanChannelListParameter[2, i].FirstFlag = false;
                    Global.ScanChannelListParameter[2, i].AlarmHoldFlag = false;
                    Global.ScanChannelListParameter[2, i].CardNumber = 0;
                    Global.ScanChannelListParameter[2, i].CardNumberStr = null;
                    Global.ScanChannelListParameter[2, i].Alarm = null;
                    // Every unused position shows the dash placeholder for its value, unit and
                    // alarm text, and is never left empty.
                    Global.ScanChannelListParameter[2, i].ValueStr = "----------";
                    Global.ScanChannelListParameter[2, i].ValueStrUnit = "----------";
                    Global.ScanChannelListParameter[2, i].AlarmValueStr = "----------";
                    Global.ScanChannelListParameter[2, i].AlarmValueStrUnit = "----------";
                }

                // The fail counters are reset for all 40 slot 1 channels, enabled or not. This way
                // a channel that is switched on later does not start with counts carried over from
                // an earlier scan.
                for (int i = 0; i < 40; i++)
                {
                    Global.ScanSlot1ChannelParameter[2, i].AlarmHighFailCount = 0;
                    Global.ScanSlot1ChannelParameter[2, i].AlarmLowFailCount = 0;
                    if (Global.ScanSlot1ChannelParameter[2, i].CH_On == true)
                    {
                        // Both flags are set to true only for positions that hold a channel. The
                        // clearing loop sets them to false everywhere else, so they also mark
                        // which positions are in use.
                        Global.ScanChannelListParameter[2, _listCouple].FirstFlag = true;
                        Global.ScanChannelListParameter[2, _listCouple].AlarmHoldFlag = true;
                        // Only the card number, the function and their strings are copied from the
                        // slot table. Values, alarms and statistics start fresh in the list entry.
                        Global.ScanChannelListParameter[2, _listCouple].CardNumber = Global.ScanSlot1ChannelParameter[2, i].CardNumber;
                        Global.ScanChannelListParameter[2, _listCouple].CardNumberStr = Global.ScanSlot1ChannelParameter[2, i].CardNumberStr;
                        Global.ScanChannelListParameter[2, _listCouple].Function = Global.ScanSlot1ChannelParameter[2, i].Function;
                        Global.ScanChannelListParameter[2, _listCouple].FunctionStr = Global.ScanSlot1ChannelParameter[2, i].FunctionStr;
                        // The running statistics start at zero for each rebuild. The entry's
                        // count, minimum, maximum, peak-to-peak, sum and average therefore cover
                        // only readings taken after this call.
                        Global.ScanChannelListParameter[2, _listCouple].TotalCount = 0;
                        Global.ScanChannelListParameter[2, _listCouple].MinValue = 0;
                        Global.ScanChannelListParameter[2, _listCouple].MaxValue = 0;
                        Global.ScanChannelListParameter[2, _listCouple].PtoPValue = 0;
                        Global.ScanChannelListParameter[2, _listCouple].SumValue = 0;
                        Global.ScanChannelListParameter[2, _listCouple].AVGValue = 0;

                        Global.ScanChannelListTotalCount[2]++;      // 記錄Channel List中的Channel數目
                        // For example, if slot 1 channels 0 and 5 are on and slot 2 channel 3 is
                        // on, they land in list positions 0, 1 and 2, and the count becomes 3.
                        _listCouple++;
                    }
                }

                // Slot 2 carries on from the position where slot 1 stopped, with no gap. With 7
                // slot 1 channels enabled, the first enabled slot 2 channel goes to position 7.
                for (int i = 0; i < 40; i++)
                {
                    Global.ScanSlot2ChannelParameter[2, i].AlarmHighFailCount = 0;
                    Global.ScanSlot2ChannelParameter[2, i].AlarmLowFailCount = 0;

                    if (Global.ScanSlot2ChannelParameter[2, i].CH_On == true)
                    {
                        Global.ScanChannelListParameter[2, _listCouple].FirstFlag = true;
                        Global.ScanChannelListParameter[2, _listCouple].AlarmHoldFlag = true;
                        Global.ScanChannelListParameter[2, _listCouple].CardNumber = Global.ScanSlot2ChannelParameter[2, i].CardNumber;
                        Global.ScanChannelListParameter[2, _listCouple].CardNumberStr = Global.ScanSlot2ChannelParameter[2, i].CardNumberStr;
                        Global.ScanChannelListParameter[2, _listCouple].Function = Global.ScanSlot2ChannelParameter[2, i].Function;
                        Global.ScanChannelListParameter[2, _listCouple].FunctionStr = Global.ScanSlot2ChannelParameter[2, i].FunctionStr;
                        Global.ScanChannelListParameter[2, _listCouple].TotalCount = 0;
                        Global.ScanChannelListParameter[2, _listCouple].MinValue = 0;
                        Global.ScanChannelListParameter[2, _listCouple].MaxValue = 0;
                        Global.ScanChannelListParameter[2, _listCouple].PtoPValue = 0;
                        Global.ScanChannelListParameter[2, _listCouple].SumValue = 0;
                        Global.ScanChannelListParameter[2, _listCouple].AVGValue = 0;

                        Global.ScanChannelListTotalCount[2]++;      // 記錄Channel List中的Channel數目
                        _listCouple++;
                    }
                }

                // Slot 3 follows the same pattern and appends after the last slot 2 entry.
                for (int i = 0; i < 40; i++)
                {
                    Global.ScanSlot3ChannelParameter[2, i].AlarmHighFailCount = 0;
                    Global.ScanSlot3ChannelParameter[2, i].AlarmLowFailCount = 0;
                    if (Global.ScanSlot3ChannelParameter[2, i].CH_On == true)
                    {
                        Global.ScanChannelListParameter[2, _listCouple].FirstFlag = true;
                        Global.ScanChannelListParameter[2, _listCouple].AlarmHoldFlag = true;
                        Global.ScanChannelListParameter[2, _listCouple].CardNumber = Global.ScanSlot3ChannelParameter[2, i].CardNumber;
                        Global.ScanChannelListParameter[2, _listCouple].CardNumberStr = Global.ScanSlot3ChannelParameter[2, i].CardNumberStr;
                        Global.ScanChannelListParameter[2, _listCouple].Function = Global.ScanSlot3ChannelParameter[2, i].Function;
                        Global.ScanChannelListParameter[2, _listCouple].FunctionStr = Global.ScanSlot3ChannelParameter[2, i].FunctionStr;
                        Global.ScanChannelListParameter[2, _listCouple].TotalCount = 0;
                        Global.ScanChannelListParameter[2, _listCouple].MinValue = 0;
                        Global.ScanChannelListParameter[2, _listCouple].MaxValue = 0;
                        Global.ScanChannelListParameter[2, _listCouple].PtoPValue = 0;
                        Global.ScanChannelListParameter[2, _listCouple].SumValue = 0;
                        Global.ScanChannelListParameter[2, _listCouple].AVGValue = 0;

                        Global.ScanChannelListTotalCount[2]++;      // 記錄Channel List中的Channel數目
                        _listCouple++;
                    }
                }

                // Slot 4 is walked for only 20 channels. This is what caps the total at 140 and
                // keeps _listCouple inside the range cleared above.
                for (int i = 0; i < 20; i++)
                {
                    Global.ScanSlot4ChannelParameter[2, i].AlarmHighFailCount = 0;
                    Global.ScanSlot4ChannelParameter[2, i].AlarmLowFailCount = 0;

                    if (Global.ScanSlot4ChannelParameter[2, i].CH_On == true)
                    {
                        Global.ScanChannelListParameter[2, _listCouple].FirstFlag = true;
                        Global.ScanChannelListParameter[2, _listCouple].AlarmHoldFlag = true;
                        Global.ScanChannelListParameter[2, _listCouple].CardNumber = Global.ScanSlot4ChannelParameter[2, i].CardNumber;
                        Global.ScanChannelListParameter[2, _listCouple].CardNumberStr = Global.ScanSlot4ChannelParameter[2, i].CardNumberStr;
                        Global.ScanChannelListParameter[2, _listCouple].Function = Global.ScanSlot4ChannelParameter[2, i].Function;
                        Global.ScanChannelListParameter[2, _listCouple].FunctionStr = Global.ScanSlot4ChannelParameter[2, i].FunctionStr;
                        Global.ScanChannelListParameter[2, _listCouple].TotalCount = 0;
                        Global.ScanChannelListParameter[2, _listCouple].MinValue = 0;
                        Global.ScanChannelListParameter[2, _listCouple].MaxValue = 0;
                        Global.ScanChannelListParameter[2, _listCouple].PtoPValue = 0;
                        Global.ScanChannelListParameter[2, _listCouple].SumValue = 0;
                        Global.ScanChannelListParameter[2, _listCouple].AVGValue = 0;

                        Global.ScanChannelListTotalCount[2]++;      // 記錄Channel List中的Channel數目
                        _listCouple++;
                    }
                }

            }
            catch (Exception _exc)
            {
                // The caption depends on Global.Languare: 1 and 2 pick the two Chinese error
                // captions, and any other value, 0 included, falls back to the English caption.
                // The text shown is always the exception's own message.
                switch (Global.Languare)
                {
                    case 1: MessageBox.Show(_exc.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    case 2: MessageBox.Show(_exc.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    default: MessageBox.Show(_exc.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                }
                // Both calls go through Control.Invoke, so FormTopMost runs on the thread that
                // owns the form's handle. It runs first with true and then with false, so the last
                // state requested is false.
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }

        /// <summary>
        /// Same rebuild as the row 2 method, but with every array index set to row 3. The two
        /// methods share no local state, so rebuilding one row never changes the other. A change to
        /// the copy rules has to be made in both methods to keep the rows consistent.
        /// </summary>
        private void ScanChannelEnableListHandle4()
        {
            // Starts at 0 for every call, so the row 3 list is always rebuilt from the front and
            // never appended to an earlier list.
            int _listCouple = 0;
            // As in the row 2 method, this reset comes before the try block. The count is
            // therefore already zero if the first clearing step throws.
            Global.ScanChannelListTotalCount[3] = 0;

            try
            {
                // Clears row 3 positions 0 to 139. This runs before any copying, so positions from
                // a previous rebuild that are no longer used still show placeholders.
                for (int i = 0; i < 140; i++)
                {
                    Global.ScanChannelListParameter[3, i].FirstFlag = false;
                    Global.ScanChannelListParameter[3, i].AlarmHoldFlag = false;
                    Global.ScanChannelListParameter[3, i].CardNumber = 0;
                    Global.ScanChannelListParameter[3, i].CardNumberStr = null;
                    Global.ScanChannelListParameter[3, i].Alarm = null;
                    Global.ScanChannelListParameter[3, i].ValueStr = "----------";
                    Global.ScanChannelListParameter[3, i].ValueStrUnit = "----------";
                    Global.ScanChannelListParameter[3, i].AlarmValueStr = "----------";
                    Global.ScanChannelListParameter[3, i].AlarmValueStrUnit = "----------";
                }

                // Resets the slot 1 fail counters of row 3 for all 40 channels, enabled or not,
                // before deciding whether a channel goes into the list.
                for (int i = 0; i < 40; i++)
                {
                    Global.ScanSlot1ChannelParameter[3, i].AlarmHighFailCount = 0;
                    Global.ScanSlot1ChannelParameter[3, i].AlarmLowFailCount = 0;
                    // A channel is added only when CH_On is exactly true. The order of the loops
                    // sets the list order, slot 1 before slots 2, 3 and 4.
                    if (Global.ScanSlot1ChannelParameter[3, i].CH_On == true)
                    {
                        Global.ScanChannelListParameter[3, _listCouple].FirstFlag = true;
                        Global.ScanChannelListParameter[3, _listCouple].AlarmHoldFlag = true;
                        Global.ScanChannelListParameter[3, _listCouple].CardNumber = Global.ScanSlot1ChannelParameter[3, i].CardNumber;
                        Global.ScanChannelListParameter[3, _listCouple].CardNumberStr = Global.ScanSlot1ChannelParameter[3, i].CardNumberStr;
                        Global.ScanChannelListParameter[3, _listCouple].Function = Global.ScanSlot1ChannelParameter[3, i].Function;
                        Global.ScanChannelListParameter[3, _listCouple].FunctionStr = Global.ScanSlot1ChannelParameter[3, i].FunctionStr;
                        Global.ScanChannelListParameter[3, _listCouple].TotalCount = 0;
                        Global.ScanChannelListParameter[3, _listCouple].MinValue = 0;
                        Global.ScanChannelListParameter[3, _listCouple].MaxValue = 0;
                        Global.ScanChannelListParameter[3, _listCouple].PtoPValue = 0;
                        Global.ScanChannelListParameter[3, _listCouple].SumValue = 0;
                        Global.ScanChannelListParameter[3, _listCouple].AVGValue = 0;

                        Global.ScanChannelListTotalCount[3]++;      // 記錄Channel List中的Channel數目
                        // After this step _listCouple points to the next empty position, and it
                        // always equals ScanChannelListTotalCount[3].
                        _listCouple++;
                    }
                }

                // The slot 2 entries are appended right after the slot 1 entries of row 3. If slot
                // 1 has no channel switched on, the first enabled slot 2 channel takes position 0.
                for (int i = 0; i < 40; i++)
                {
                    Global.ScanSlot2ChannelParameter[3, i].AlarmHighFailCount = 0;
                    Global.ScanSlot2ChannelParameter[3, i].AlarmLowFailCount = 0;

                    if (Global.ScanSlot2ChannelParameter[3, i].CH_On == true)
                    {
                        Global.ScanChannelListParameter[3, _listCouple].FirstFlag = true;
                        Global.ScanChannelListParameter[3, _listCouple].AlarmHoldFlag = true;
                        Global.ScanChannelListParameter[3, _listCouple].CardNumber = Global.ScanSlot2ChannelParameter[3, i].CardNumber;
                        Global.ScanChannelListParameter[3, _listCouple].CardNumberStr = Global.ScanSlot2ChannelParameter[3, i].CardNumberStr;
                        Global.ScanChannelListParameter[3, _listCouple].Function = Global.ScanSlot2ChannelParameter[3, i].Function;
                        Global.ScanChannelListParameter[3, _listCouple].FunctionStr = Global.ScanSlot2ChannelParameter[3, i].FunctionStr;
                        Global.ScanChannelListParameter[3, _listCouple].TotalCount = 0;
                        Global.ScanChannelListParameter[3, _listCouple].MinValue = 0;
                        Global.ScanChannelListParameter[3, _listCouple].MaxValue = 0;
                        Global.ScanChannelListParameter[3, _listCouple].PtoPValue = 0;
                        Global.ScanChannelListParameter[3, _listCouple].SumValue = 0;
                        Global.ScanChannelListParameter[3, _listCouple].AVGValue = 0;

                        Global.ScanChannelListTotalCount[3]++;      // 記錄Channel List中的Channel數目
                        _listCouple++;
                    }
                }

                // Slot 3 of row 3 is appended in the same way. Up to this point at most 120
                // positions can be filled.
                for (int i = 0; i < 40; i++)
                {
                    Global.ScanSlot3ChannelParameter[3, i].AlarmHighFailCount = 0;
                    Global.ScanSlot3ChannelParameter[3, i].AlarmLowFailCount = 0;
                    if (Global.ScanSlot3ChannelParameter[3, i].CH_On == true)
                    {
                        Global.ScanChannelListParameter[3, _listCouple].FirstFlag = true;
                        Global.ScanChannelListParameter[3, _listCouple].AlarmHoldFlag = true;
                        Global.ScanChannelListParameter[3, _listCouple].CardNumber = Global.ScanSlot3ChannelParameter[3, i].CardNumber;
                        Global.ScanChannelListParameter[3, _listCouple].CardNumberStr = Global.ScanSlot3ChannelParameter[3, i].CardNumberStr;
                        Global.ScanChannelListParameter[3, _listCouple].Function = Global.ScanSlot3ChannelParameter[3, i].Function;
                        Global.ScanChannelListParameter[3, _listCouple].FunctionStr = Global.ScanSlot3ChannelParameter[3, i].FunctionStr;
                        Global.ScanChannelListParameter[3, _listCouple].TotalCount = 0;
                        Global.ScanChannelListParameter[3, _listCouple].MinValue = 0;
                        Global.ScanChannelListParameter[3, _listCouple].MaxValue = 0;
                        Global.ScanChannelListParameter[3, _listCouple].PtoPValue = 0;
                        Global.ScanChannelListParameter[3, _listCouple].SumValue = 0;
                        Global.ScanChannelListParameter[3, _listCouple].AVGValue = 0;

                        Global.ScanChannelListTotalCount[3]++;      // 記錄Channel List中的Channel數目
                        _listCouple++;
                    }
                }

                // Slot 4 has 20 channels, which brings the row 3 list to at most 140 entries.
                for (int i = 0; i < 20; i++)
                {
                    Global.ScanSlot4ChannelParameter[3, i].AlarmHighFailCount = 0;
                    Global.ScanSlot4ChannelParameter[3, i].AlarmLowFailCount = 0;

                    if (Global.ScanSlot4ChannelParameter[3, i].CH_On == true)
                    {
                        Global.ScanChannelListParameter[3, _listCouple].FirstFlag = true;
                        Global.ScanChannelListParameter[3, _listCouple].AlarmHoldFlag = true;
                        Global.ScanChannelListParameter[3, _listCouple].CardNumber = Global.ScanSlot4ChannelParameter[3, i].CardNumber;
                        Global.ScanChannelListParameter[3, _listCouple].CardNumberStr = Global.ScanSlot4ChannelParameter[3, i].CardNumberStr;
                        Global.ScanChannelListParameter[3, _listCouple].Function = Global.ScanSlot4ChannelParameter[3, i].Function;
                        Global.ScanChannelListParameter[3, _listCouple].FunctionStr = Global.ScanSlot4ChannelParameter[3, i].FunctionStr;
                        Global.ScanChannelListParameter[3, _listCouple].TotalCount = 0;
                        Global.ScanChannelListParameter[3, _listCouple].MinValue = 0;
                        Global.ScanChannelListParameter[3, _listCouple].MaxValue = 0;
                        Global.ScanChannelListParameter[3, _listCouple].PtoPValue = 0;
                        Global.ScanChannelListParameter[3, _listCouple].SumValue = 0;
                        Global.ScanChannelListParameter[3, _listCouple].AVGValue = 0;

                        Global.ScanChannelListTotalCount[3]++;      // 記錄Channel List中的Channel數目
                        // With every channel in all four slots switched on, this ends at 140, the
                        // last position cleared at the start plus one.
                        _listCouple++;
                    }
                }

            }
            catch (Exception _exc)
            {
                // Same caption rule as the row 2 handler. The box is modal, so the Invoke calls
                // below run only after the user closes it.
                switch (Global.Languare)
                {
                    case 1: MessageBox.Show(_exc.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    case 2: MessageBox.Show(_exc.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    default: MessageBox.Show(_exc.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                }
                // Runs only after an exception. A rebuild that completes normally never calls
                // FormTopMost.
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
    }
}
