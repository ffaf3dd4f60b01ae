/*
 * Compares the live per-channel scan settings held at index 3 of the shared Global arrays with a
 * saved snapshot, across four slot groups, and reacts when anything differs. Each of the four
 * loops walks that slot's channel count and sets one shared change flag on every mismatch it
 * finds, and the flag is read only after all four loops finish. When the flag is set, the method
 * raises a send flag, overwrites the snapshot with the current settings and clears the change
 * flag. A second call with no new edits then finds nothing to do. Any exception during the compare
 * or the copy is shown in a message box whose caption follows the language setting, after which
 * the form's top-most helper is invoked twice.
 */
using System;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Takes no arguments and returns nothing, so its whole contract is the Global state it
        /// reads and writes. It touches only the fourth entry (index 3) of every per-slot array, so
        /// the counts, settings and flags stored at other indexes are left alone. Callers that want
        /// the send flag to reflect recent edits must call it after those edits have been written
        /// into the live parameter arrays.
        /// </summary>
        private void ScanParameterChangeDetectHandle4()
        {
            // One try block covers both the comparison and the copy-back, so an out-of-range
            // channel count or a null text field in either phase jumps straight to the catch. The
            // change flag is cleared only at the very end of the copy phase. A failure anywhere
            // therefore leaves the flag as it was, and a flag already set true stays true, so the
            // next call runs the copy again.
            try
            {
                // Slot 1 comparison. i runs from 0 to ScanSlot1TotalChannel[3] minus one, so a
                // count of 0 skips the loop and a count of 3 checks channels 0, 1 and 2. The count
                // must not exceed the second dimension of both the live and the saved array, or
                // the indexer throws IndexOutOfRangeException and the catch reports it. There is
                // no early exit: every field of every channel is compared even after the flag is
                // already true.
                for (int i = 0; i < Global.ScanSlot1TotalChannel[3]; i++)
                {
                    // Each check only ever writes true into ScanParameterChangeFlag[3] and never
                    // false, so the flag acts as a running OR over all comparisons in all four
                    // slots. If it was already true on entry, no check can lower it, and the copy
                    // block below runs whether or not any field differs now.
                    if (Global.ScanSlot1ChannelParameter[3, i].Function != Global.ScanSlot1ChannelParameterSave[3, i].Function) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot1ChannelParameter[3, i].Range != Global.ScanSlot1ChannelParameterSave[3, i].Range) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot1ChannelParameter[3, i].Speed != Global.ScanSlot1ChannelParameterSave[3, i].Speed) { Global.ScanParameterChangeFlag[3] = true; }
                    // Fields compared with != use the equality defined by their declared types. If
                    // any of them is a string, != compares ordinally and case-sensitively, which
                    // differs from the culture-aware, case-insensitive checks used for the math
                    // and alarm text further down.
                    if (Global.ScanSlot1ChannelParameter[3, i].AutoZeroEnable != Global.ScanSlot1ChannelParameterSave[3, i].AutoZeroEnable) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot1ChannelParameter[3, i].InputR != Global.ScanSlot1ChannelParameterSave[3, i].InputR) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot1ChannelParameter[3, i].TrigDelayAuto != Global.ScanSlot1ChannelParameterSave[3, i].TrigDelayAuto) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot1ChannelParameter[3, i].TrigDelay != Global.ScanSlot1ChannelParameterSave[3, i].TrigDelay) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot1ChannelParameter[3, i].TempType != Global.ScanSlot1ChannelParameterSave[3, i].TempType) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot1ChannelParameter[3, i].TempUnit != Global.ScanSlot1ChannelParameterSave[3, i].TempUnit) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot1ChannelParameter[3, i].SensorType != Global.ScanSlot1ChannelParameterSave[3, i].SensorType) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot1ChannelParameter[3, i].SimMethod != Global.ScanSlot1ChannelParameterSave[3, i].SimMethod) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot1ChannelParameter[3, i].SimValue != Global.ScanSlot1ChannelParameterSave[3, i].SimValue) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot1ChannelParameter[3, i].AutoSimOffsetValue != Global.ScanSlot1ChannelParameterSave[3, i].AutoSimOffsetValue) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot1ChannelParameter[3, i].TempRefUseChannel != Global.ScanSlot1ChannelParameterSave[3, i].TempRefUseChannel) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot1ChannelParameter[3, i].SimValueEXT != Global.ScanSlot1ChannelParameterSave[3, i].SimValueEXT) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot1ChannelParameter[3, i].AutoSimValue != Global.ScanSlot1ChannelParameterSave[3, i].AutoSimValue) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot1ChannelParameter[3, i].AutoSimOffsetValue != Global.ScanSlot1ChannelParameterSave[3, i].AutoSimOffsetValue) { Global.ScanParameterChangeFlag[3] = true; }
                    // The RTD, thermistor and strain fields are checked on every channel, whatever
                    // its Function. An edit to a setting that the channel's current function does
                    // not use still counts as a change and triggers a send.
                    if (Global.ScanSlot1ChannelParameter[3, i].RTDType != Global.ScanSlot1ChannelParameterSave[3, i].RTDType) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot1ChannelParameter[3, i].UserRTDAlpha != Global.ScanSlot1ChannelParameterSave[3, i].UserRTDAlpha) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot1ChannelParameter[3, i].UserRTDBeta != Global.ScanSlot1ChannelParameterSave[3, i].UserRTDBeta) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot1ChannelParameter[3, i].UserRTDDelta != Global.ScanSlot1ChannelParameterSave[3, i].UserRTDDelta) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot1ChannelParameter[3, i].RTDR0Value != Global.ScanSlot1ChannelParameterSave[3, i].RTDR0Value) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot1ChannelParameter[3, i].FreqTimeOutMode != Global.ScanSlot1ChannelParameterSave[3, i].FreqTimeOutMode) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot1ChannelParameter[3, i].ThermType != Global.ScanSlot1ChannelParameterSave[3, i].ThermType) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot1ChannelParameter[3, i].ThermUserA != Global.ScanSlot1ChannelParameterSave[3, i].ThermUserA) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot1ChannelParameter[3, i].ThermUserB != Global.ScanSlot1ChannelParameterSave[3, i].ThermUserB) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot1ChannelParameter[3, i].ThermUserC != Global.ScanSlot1ChannelParameterSave[3, i].ThermUserC) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot1ChannelParameter[3, i].StrainSenseMethod != Global.ScanSlot1ChannelParameterSave[3, i].StrainSenseMethod) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot1ChannelParameter[3, i].StrainSenseConfig != Global.ScanSlot1ChannelParameterSave[3, i].StrainSenseConfig) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot1ChannelParameter[3, i].StrainSenseType != Global.ScanSlot1ChannelParameterSave[3, i].StrainSenseType)
                    { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot1ChannelParameter[3, i].StrainGageFactor != Global.ScanSlot1ChannelParameterSave[3, i].StrainGageFactor) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot1ChannelParameter[3, i].StrainPoissonRatio != Global.ScanSlot1ChannelParameterSave[3, i].StrainPoissonRatio) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot1ChannelParameter[3, i].StrainBridgeRefVoltageMethod != Global.ScanSlot1ChannelParameterSave[3, i].StrainBridgeRefVoltageMethod) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot1ChannelParameter[3, i].StrainBridgeRefVoltage != Global.ScanSlot1ChannelParameterSave[3, i].StrainBridgeRefVoltage) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot1ChannelParameter[3, i].StrainBridgeRefChannel != Global.ScanSlot1ChannelParameterSave[3, i].StrainBridgeRefChannel) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot1ChannelParameter[3, i].StrainGageOhms != Global.ScanSlot1ChannelParameterSave[3, i].StrainGageOhms) { Global.ScanParameterChangeFlag[3] = true; }
                    // ScaleEnable and the alarm settings that follow are compared the same way as
                    // the measurement settings. There is no grouping or priority, so a change to
                    // an alarm-only field triggers the same full send and copy as a change to
                    // Function or Range.
                    if (Global.ScanSlot1ChannelParameter[3, i].ScaleEnable != Global.ScanSlot1ChannelParameterSave[3, i].ScaleEnable) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot1ChannelParameter[3, i].AlarmMode != Global.ScanSlot1ChannelParameterSave[3, i].AlarmMode) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot1ChannelParameter[3, i].AlarmOut != Global.ScanSlot1ChannelParameterSave[3, i].AlarmOut) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot1ChannelParameter[3, i].AlarmStopEnable != Global.ScanSlot1ChannelParameterSave[3, i].AlarmStopEnable) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot1ChannelParameter[3, i].AlarmBeepEnable != Global.ScanSlot1ChannelParameterSave[3, i].AlarmBeepEnable) { Global.ScanParameterChangeFlag[3] = true; }
                    // MathMValue is compared with String.Equals under CurrentCultureIgnoreCase. A
                    // value that changes only in letter case, such as "1E3" edited to "1e3",
                    // counts as unchanged and does not set the flag. Equals is called on the live
                    // value, so a null live MathMValue throws NullReferenceException into the
                    // catch. A null saved value simply compares unequal and sets the flag.
                    if (!Global.ScanSlot1ChannelParameter[3, i].MathMValue.Equals(Global.ScanSlot1ChannelParameterSave[3, i].MathMValue, StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanParameterChangeFlag[3] = true;
                    }
                    // MathBValue uses the same culture-aware, case-insensitive rule, so the
                    // current thread culture decides which letters match. For letters whose case
                    // mapping depends on culture, two machines with different culture settings can
                    // disagree about whether this field changed.
                    if (!Global.ScanSlot1ChannelParameter[3, i].MathBValue.Equals(Global.ScanSlot1ChannelParameterSave[3, i].MathBValue, StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanParameterChangeFlag[3] = true;
                    }
                    // MathUnit follows the same rule: a unit edited from "mV" to "MV" reads as
                    // equal here. Such an edit on its own neither sets the change flag nor reaches
                    // the saved snapshot. It is only saved when some other field also changes and
                    // the whole entry is copied.
                    if (!Global.ScanSlot1ChannelParameter[3, i].MathUnit.Equals(Global.ScanSlot1ChannelParameterSave[3, i].MathUnit, StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanParameterChangeFlag[3] = true;
                    }
                    // AlarmLowValue is held as text and compared as text, so "5" and "5.0" count
                    // as different even though they denote the same number, and that edit sets the
                    // flag.
                    if (!Global.ScanSlot1ChannelParameter[3, i].AlarmLowValue.Equals(Global.ScanSlot1ChannelParameterSave[3, i].AlarmLowValue, StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanParameterChangeFlag[3] = true;
                    }
                    // AlarmHighValue is the last check per channel. When the loop ends, i goes out
                    // of scope, and the next loop starts its own i at 0 against the next slot's
                    // arrays and count.
                    if (!Global.ScanSlot1ChannelParameter[3, i].AlarmHighValue.Equals(Global.ScanSlot1ChannelParameterSave[3, i].AlarmHighValue, StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanParameterChangeFlag[3] = true;
                    }
                }
                // Slot 2 repeats the slot 1 checks field for field, but reads the ScanSlot2 live
                // and saved arrays and bounds i by ScanSlot2TotalChannel[3]. All four slots feed
                // the same flag, so a single changed field in any slot causes all four slots to be
                // copied back below. Adding a new per-channel field means adding the same
                // comparison to each of the four loops.
                for (int i = 0; i < Global.ScanSlot2TotalChannel[3]; i++)
                {
                    if (Global.ScanSlot2ChannelParameter[3, i].Function != Global.ScanSlot2ChannelParameterSave[3, i].Function) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot2ChannelParameter[3, i].Range != Global.ScanSlot2ChannelParameterSave[3, i].Range) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot2ChannelParameter[3, i].Speed != Global.ScanSlot2ChannelParameterSave[3, i].Speed) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot2ChannelParameter[3, i].AutoZeroEnable != Global.ScanSlot2ChannelParameterSave[3, i].AutoZeroEnable) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot2ChannelParameter[3, i].InputR != Global.ScanSlot2ChannelParameterSave[3, i].InputR) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot2ChannelParameter[3, i].TrigDelayAuto != Global.ScanSlot2ChannelParameterSave[3, i].TrigDelayAuto) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot2ChannelParameter[3, i].TrigDelay != Global.ScanSlot2ChannelParameterSave[3, i].TrigDelay) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot2ChannelParameter[3, i].TempType != Global.ScanSlot2ChannelParameterSave[3, i].TempType) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot2ChannelParameter[3, i].TempUnit != Global.ScanSlot2ChannelParameterSave[3, i].TempUnit) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot2ChannelParameter[3, i].SensorType != Global.ScanSlot2ChannelParameterSave[3, i].SensorType) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot2ChannelParameter[3, i].SimMethod != Global.ScanSlot2ChannelParameterSave[3, i].SimMethod) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot2ChannelParameter[3, i].SimValue != Global.ScanSlot2ChannelParameterSave[3, i].SimValue) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot2ChannelParameter[3, i].AutoSimOffsetValue != Global.ScanSlot2ChannelParameterSave[3, i].AutoSimOffsetValue) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot2ChannelParameter[3, i].TempRefUseChannel != Global.ScanSlot2ChannelParameterSave[3, i].TempRefUseChannel) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot2ChannelParameter[3, i].SimValueEXT != Global.ScanSlot2ChannelParameterSave[3, i].SimValueEXT) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot2ChannelParameter[3, i].AutoSimValue != Global.ScanSlot2ChannelParameterSave[3, i].AutoSimValue) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot2ChannelParameter[3, i].AutoSimOffsetValue != Global.ScanSlot2ChannelParameterSave[3, i].AutoSimOffsetValue) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot2ChannelParameter[3, i].RTDType != Global.ScanSlot2ChannelParameterSave[3, i].RTDType) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot2ChannelParameter[3, i].UserRTDAlpha != Global.ScanSlot2ChannelParameterSave[3, i].UserRTDAlpha) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot2ChannelParameter[3, i].UserRTDBeta != Global.ScanSlot2ChannelParameterSave[3, i].UserRTDBeta) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot2ChannelParameter[3, i].UserRTDDelta != Global.ScanSlot2ChannelParameterSave[3, i].UserRTDDelta) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot2ChannelParameter[3, i].RTDR0Value != Global.ScanSlot2ChannelParameterSave[3, i].RTDR0Value) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot2ChannelParameter[3, i].FreqTimeOutMode != Global.ScanSlot2ChannelParameterSave[3, i].FreqTimeOutMode) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot2ChannelParameter[3, i].ThermType != Global.ScanSlot2ChannelParameterSave[3, i].ThermType) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot2ChannelParameter[3, i].ThermUserA != Global.ScanSlot2ChannelParameterSave[3, i].ThermUserA) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot2ChannelParameter[3, i].ThermUserB != Global.ScanSlot2ChannelParameterSave[3, i].ThermUserB) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot2ChannelParameter[3, i].ThermUserC != Global.ScanSlot2ChannelParameterSave[3, i].ThermUserC) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot2ChannelParameter[3, i].StrainSenseMethod != Global.ScanSlot2ChannelParameterSave[3, i].StrainSenseMethod) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot2ChannelParameter[3, i].StrainSenseConfig != Global.ScanSlot2ChannelParameterSave[3, i].StrainSenseConfig) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot2ChannelParameter[3, i].StrainSenseType != Global.ScanSlot2ChannelParameterSave[3, i].StrainSenseType)
                    { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot2ChannelParameter[3, i].StrainGageFactor != Global.ScanSlot2ChannelParameterSave[3, i].StrainGageFactor) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot2ChannelParameter[3, i].StrainPoissonRatio != Global.ScanSlot2ChannelParameterSave[3, i].StrainPoissonRatio) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot2ChannelParameter[3, i].StrainBridgeRefVoltageMethod != Global.ScanSlot2ChannelParameterSave[3, i].StrainBridgeRefVoltageMethod) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot2ChannelParameter[3, i].StrainBridgeRefVoltage != Global.ScanSlot2ChannelParameterSave[3, i].StrainBridgeRefVoltage) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot2ChannelParameter[3, i].StrainBridgeRefChannel != Global.ScanSlot2ChannelParameterSave[3, i].StrainBridgeRefChannel) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot2ChannelParameter[3, i].StrainGageOhms != Global.ScanSlot2ChannelParameterSave[3, i].StrainGageOhms) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot2ChannelParameter[3, i].ScaleEnable != Global.ScanSlot2ChannelParameterSave[3, i].ScaleEnable) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot2ChannelParameter[3, i].AlarmMode != Global.ScanSlot2ChannelParameterSave[3, i].AlarmMode) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot2ChannelParameter[3, i].AlarmOut != Global.ScanSlot2ChannelParameterSave[3, i].AlarmOut) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot2ChannelParameter[3, i].AlarmStopEnable != Global.ScanSlot2ChannelParameterSave[3, i].AlarmStopEnable) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot2ChannelParameter[3, i].AlarmBeepEnable != Global.ScanSlot2ChannelParameterSave[3, i].AlarmBeepEnable) { Global.ScanParameterChangeFlag[3] = true; }
                    // Same null rule as in slot 1: the live string must be non-null for the
                    // instance Equals call, otherwise the exception ends the comparison for every
                    // remaining slot.
                    if (!Global.ScanSlot2ChannelParameter[3, i].MathMValue.Equals(Global.ScanSlot2ChannelParameterSave[3, i].MathMValue, StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanParameterChangeFlag[3] = true;
                    }
                    if (!Global.ScanSlot2ChannelParameter[3, i].MathBValue.Equals(Global.ScanSlot2ChannelParameterSave[3, i].MathBValue, StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanParameterChangeFlag[3] = true;
                    }
                    if (!Global.ScanSlot2ChannelParameter[3, i].MathUnit.Equals(Global.ScanSlot2ChannelParameterSave[3, i].MathUnit, StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanParameterChangeFlag[3] = true;
                    }
                    if (!Global.ScanSlot2ChannelParameter[3, i].AlarmLowValue.Equals(Global.ScanSlot2ChannelParameterSave[3, i].AlarmLowValue, StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanParameterChangeFlag[3] = true;
                    }
                    // A case-only edit to the high alarm text in slot 2 is ignored here in the
                    // same way as in slot 1.
                    if (!Global.ScanSlot2ChannelParameter[3, i].AlarmHighValue.Equals(Global.ScanSlot2ChannelParameterSave[3, i].AlarmHighValue, StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanParameterChangeFlag[3] = true;
                    }
                }
                // Slot 3 comparison, bounded by ScanSlot3TotalChannel[3]. Afterwards a mismatch
                // found here cannot be told apart from one found in slot 1, because only the
                // shared flag records it, not which slot, channel or field changed.
                for (int i = 0; i < Global.ScanSlot3TotalChannel[3]; i++)
                {
                    if (Global.ScanSlot3ChannelParameter[3, i].Function != Global.ScanSlot3ChannelParameterSave[3, i].Function) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot3ChannelParameter[3, i].Range != Global.ScanSlot3ChannelParameterSave[3, i].Range) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot3ChannelParameter[3, i].Speed != Global.ScanSlot3ChannelParameterSave[3, i].Speed) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot3ChannelParameter[3, i].AutoZeroEnable != Global.ScanSlot3ChannelParameterSave[3, i].AutoZeroEnable) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot3ChannelParameter[3, i].InputR != Global.ScanSlot3ChannelParameterSave[3, i].InputR) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot3ChannelParameter[3, i].TrigDelayAuto != Global.ScanSlot3ChannelParameterSave[3, i].TrigDelayAuto) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot3ChannelParameter[3, i].TrigDelay != Global.ScanSlot3ChannelParameterSave[3, i].TrigDelay) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot3ChannelParameter[3, i].TempType != Global.ScanSlot3ChannelParameterSave[3, i].TempType) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot3ChannelParameter[3, i].TempUnit != Global.ScanSlot3ChannelParameterSave[3, i].TempUnit) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot3ChannelParameter[3, i].SensorType != Global.ScanSlot3ChannelParameterSave[3, i].SensorType) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot3ChannelParameter[3, i].SimMethod != Global.ScanSlot3ChannelParameterSave[3, i].SimMethod) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot3ChannelParameter[3, i].SimValue != Global.ScanSlot3ChannelParameterSave[3, i].SimValue) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot3ChannelParameter[3, i].AutoSimOffsetValue != Global.ScanSlot3ChannelParameterSave[3, i].AutoSimOffsetValue) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot3ChannelParameter[3, i].TempRefUseChannel != Global.ScanSlot3ChannelParameterSave[3, i].TempRefUseChannel) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot3ChannelParameter[3, i].SimValueEXT != Global.ScanSlot3ChannelParameterSave[3, i].SimValueEXT) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot3ChannelParameter[3, i].AutoSimValue != Global.ScanSlot3ChannelParameterSave[3, i].AutoSimValue) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot3ChannelParameter[3, i].AutoSimOffsetValue != Global.ScanSlot3ChannelParameterSave[3, i].AutoSimOffsetValue) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot3ChannelParameter[3, i].RTDType != Global.ScanSlot3ChannelParameterSave[3, i].RTDType) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot3ChannelParameter[3, i].UserRTDAlpha != Global.ScanSlot3ChannelParameterSave[3, i].UserRTDAlpha) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot3ChannelParameter[3, i].UserRTDBeta != Global.ScanSlot3ChannelParameterSave[3, i].UserRTDBeta) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot3ChannelParameter[3, i].UserRTDDelta != Global.ScanSlot3ChannelParameterSave[3, i].UserRTDDelta) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot3ChannelParameter[3, i].RTDR0Value != Global.ScanSlot3ChannelParameterSave[3, i].RTDR0Value) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot3ChannelParameter[3, i].FreqTimeOutMode != Global.ScanSlot3ChannelParameterSave[3, i].FreqTimeOutMode) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot3ChannelParameter[3, i].ThermType != Global.ScanSlot3ChannelParameterSave[3, i].ThermType) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot3ChannelParameter[3, i].ThermUserA != Global.ScanSlot3ChannelParameterSave[3, i].ThermUserA) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot3ChannelParameter[3, i].ThermUserB != Global.ScanSlot3ChannelParameterSave[3, i].ThermUserB) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot3ChannelParameter[3, i].ThermUserC != Global.ScanSlot3ChannelParameterSave[3, i].ThermUserC) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot3ChannelParameter[3, i].StrainSenseMethod != Global.ScanSlot3ChannelParameterSave[3, i].StrainSenseMethod) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot3ChannelParameter[3, i].StrainSenseConfig != Global.ScanSlot3ChannelParameterSave[3, i].StrainSenseConfig) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot3ChannelParameter[3, i].StrainSenseType != Global.ScanSlot3ChannelParameterSave[3, i].StrainSenseType)
                    { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot3ChannelParameter[3, i].StrainGageFactor != Global.ScanSlot3ChannelParameterSave[3, i].StrainGageFactor) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot3ChannelParameter[3, i].StrainPoissonRatio != Global.ScanSlot3ChannelParameterSave[3, i].StrainPoissonRatio) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot3ChannelParameter[3, i].StrainBridgeRefVoltageMethod != Global.ScanSlot3ChannelParameterSave[3, i].StrainBridgeRefVoltageMethod) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot3ChannelParameter[3, i].StrainBridgeRefVoltage != Global.ScanSlot3ChannelParameterSave[3, i].StrainBridgeRefVoltage) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot3ChannelParameter[3, i].StrainBridgeRefChannel != Global.ScanSlot3ChannelParameterSave[3, i].StrainBridgeRefChannel) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot3ChannelParameter[3, i].StrainGageOhms != Global.ScanSlot3ChannelParameterSave[3, i].StrainGageOhms) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot3ChannelParameter[3, i].ScaleEnable != Global.ScanSlot3ChannelParameterSave[3, i].ScaleEnable) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot3ChannelParameter[3, i].AlarmMode != Global.ScanSlot3ChannelParameterSave[3, i].AlarmMode) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot3ChannelParameter[3, i].AlarmOut != Global.ScanSlot3ChannelParameterSave[3, i].AlarmOut) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot3ChannelParameter[3, i].AlarmStopEnable != Global.ScanSlot3ChannelParameterSave[3, i].AlarmStopEnable) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot3ChannelParameter[3, i].AlarmBeepEnable != Global.ScanSlot3ChannelParameterSave[3, i].AlarmBeepEnable) { Global.ScanParameterChangeFlag[3] = true; }
                    // Slot 3 text fields use the same culture-aware, case-insensitive comparison
                    // and the same null behaviour as the other slots.
                    if (!Global.ScanSlot3ChannelParameter[3, i].MathMValue.Equals(Global.ScanSlot3ChannelParameterSave[3, i].MathMValue, StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanParameterChangeFlag[3] = true;
                    }
                    if (!Global.ScanSlot3ChannelParameter[3, i].MathBValue.Equals(Global.ScanSlot3ChannelParameterSave[3, i].MathBValue, StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanParameterChangeFlag[3] = true;
                    }
                    if (!Global.ScanSlot3ChannelParameter[3, i].MathUnit.Equals(Global.ScanSlot3ChannelParameterSave[3, i].MathUnit, StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanParameterChangeFlag[3] = true;
                    }
                    if (!Global.ScanSlot3ChannelParameter[3, i].AlarmLowValue.Equals(Global.ScanSlot3ChannelParameterSave[3, i].AlarmLowValue, StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanParameterChangeFlag[3] = true;
                    }
                    if (!Global.ScanSlot3ChannelParameter[3, i].AlarmHighValue.Equals(Global.ScanSlot3ChannelParameterSave[3, i].AlarmHighValue, StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanParameterChangeFlag[3] = true;
                    }
                }
                // Slot 4 is the last compare loop. Only after it finishes is the accumulated flag
                // examined, so the send-and-copy decision always reflects all four slots together
                // rather than one slot at a time.
                for (int i = 0; i < Global.ScanSlot4TotalChannel[3]; i++)
                {
                    if (Global.ScanSlot4ChannelParameter[3, i].Function != Global.ScanSlot4ChannelParameterSave[3, i].Function) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot4ChannelParameter[3, i].Range != Global.ScanSlot4ChannelParameterSave[3, i].Range) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot4ChannelParameter[3, i].Speed != Global.ScanSlot4ChannelParameterSave[3, i].Speed) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot4ChannelParameter[3, i].AutoZeroEnable != Global.ScanSlot4ChannelParameterSave[3, i].AutoZeroEnable) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot4ChannelParameter[3, i].InputR != Global.ScanSlot4ChannelParameterSave[3, i].InputR) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot4ChannelParameter[3, i].TrigDelayAuto != Global.ScanSlot4ChannelParameterSave[3, i].TrigDelayAuto) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot4ChannelParameter[3, i].TrigDelay != Global.ScanSlot4ChannelParameterSave[3, i].TrigDelay) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot4ChannelParameter[3, i].TempType != Global.ScanSlot4ChannelParameterSave[3, i].TempType) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot4ChannelParameter[3, i].TempUnit != Global.ScanSlot4ChannelParameterSave[3, i].TempUnit) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot4ChannelParameter[3, i].SensorType != Global.ScanSlot4ChannelParameterSave[3, i].SensorType) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot4ChannelParameter[3, i].SimMethod != Global.ScanSlot4ChannelParameterSave[3, i].SimMethod) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot4ChannelParameter[3, i].SimValue != Global.ScanSlot4ChannelParameterSave[3, i].SimValue) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot4ChannelParameter[3, i].AutoSimOffsetValue != Global.ScanSlot4ChannelParameterSave[3, i].AutoSimOffsetValue) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot4ChannelParameter[3, i].TempRefUseChannel != Global.ScanSlot4ChannelParameterSave[3, i].TempRefUseChannel) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot4ChannelParameter[3, i].SimValueEXT != Global.ScanSlot4ChannelParameterSave[3, i].SimValueEXT) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot4ChannelParameter[3, i].AutoSimValue != Global.ScanSlot4ChannelParameterSave[3, i].AutoSimValue) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot4ChannelParameter[3, i].AutoSimOffsetValue != Global.ScanSlot4ChannelParameterSave[3, i].AutoSimOffsetValue) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot4ChannelParameter[3, i].RTDType != Global.ScanSlot4ChannelParameterSave[3, i].RTDType) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot4ChannelParameter[3, i].UserRTDAlpha != Global.ScanSlot4ChannelParameterSave[3, i].UserRTDAlpha) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot4ChannelParameter[3, i].UserRTDBeta != Global.ScanSlot4ChannelParameterSave[3, i].UserRTDBeta) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot4ChannelParameter[3, i].UserRTDDelta != Global.ScanSlot4ChannelParameterSave[3, i].UserRTDDelta) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot4ChannelParameter[3, i].RTDR0Value != Global.ScanSlot4ChannelParameterSave[3, i].RTDR0Value) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot4ChannelParameter[3, i].FreqTimeOutMode != Global.ScanSlot4ChannelParameterSave[3, i].FreqTimeOutMode) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot4ChannelParameter[3, i].ThermType != Global.ScanSlot4ChannelParameterSave[3, i].ThermType) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot4ChannelParameter[3, i].ThermUserA != Global.ScanSlot4ChannelParameterSave[3, i].ThermUserA) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot4ChannelParameter[3, i].ThermUserB != Global.ScanSlot4ChannelParameterSave[3, i].ThermUserB) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot4ChannelParameter[3, i].ThermUserC != Global.ScanSlot4ChannelParameterSave[3, i].ThermUserC) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot4ChannelParameter[3, i].StrainSenseMethod != Global.ScanSlot4ChannelParameterSave[3, i].StrainSenseMethod) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot4ChannelParameter[3, i].StrainSenseConfig != Global.ScanSlot4ChannelParameterSave[3, i].StrainSenseConfig) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot4ChannelParameter[3, i].StrainSenseType != Global.ScanSlot4ChannelParameterSave[3, i].StrainSenseType)
                    { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot4ChannelParameter[3, i].StrainGageFactor != Global.ScanSlot4ChannelParameterSave[3, i].StrainGageFactor) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot4ChannelParameter[3, i].StrainPoissonRatio != Global.ScanSlot4ChannelParameterSave[3, i].StrainPoissonRatio) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot4ChannelParameter[3, i].StrainBridgeRefVoltageMethod != Global.ScanSlot4ChannelParameterSave[3, i].StrainBridgeRefVoltageMethod) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot4ChannelParameter[3, i].StrainBridgeRefVoltage != Global.ScanSlot4ChannelParameterSave[3, i].StrainBridgeRefVoltage) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot4ChannelParameter[3, i].StrainBridgeRefChannel != Global.ScanSlot4ChannelParameterSave[3, i].StrainBridgeRefChannel) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot4ChannelParameter[3, i].StrainGageOhms != Global.ScanSlot4ChannelParameterSave[3, i].StrainGageOhms) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot4ChannelParameter[3, i].ScaleEnable != Global.ScanSlot4ChannelParameterSave[3, i].ScaleEnable) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot4ChannelParameter[3, i].AlarmMode != Global.ScanSlot4ChannelParameterSave[3, i].AlarmMode) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot4ChannelParameter[3, i].AlarmOut != Global.ScanSlot4ChannelParameterSave[3, i].AlarmOut) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot4ChannelParameter[3, i].AlarmStopEnable != Global.ScanSlot4ChannelParameterSave[3, i].AlarmStopEnable) { Global.ScanParameterChangeFlag[3] = true; }
                    if (Global.ScanSlot4ChannelParameter[3, i].AlarmBeepEnable != Global.ScanSlot4ChannelParameterSave[3, i].AlarmBeepEnable) { Global.ScanParameterChangeFlag[3] = true; }
                    // As in the other slots, a null live MathMValue here throws, and the copy
                    // block is then skipped for this call.
                    if (!Global.ScanSlot4ChannelParameter[3, i].MathMValue.Equals(Global.ScanSlot4ChannelParameterSave[3, i].MathMValue, StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanParameterChangeFlag[3] = true;
                    }
                    if (!Global.ScanSlot4ChannelParameter[3, i].MathBValue.Equals(Global.ScanSlot4ChannelParameterSave[3, i].MathBValue, StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanParameterChangeFlag[3] = true;
                    }
                    if (!Global.ScanSlot4ChannelParameter[3, i].MathUnit.Equals(Global.ScanSlot4ChannelParameterSave[3, i].MathUnit, StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanParameterChangeFlag[3] = true;
                    }
                    if (!Global.ScanSlot4ChannelParameter[3, i].AlarmLowValue.Equals(Global.ScanSlot4ChannelParameterSave[3, i].AlarmLowValue, StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanParameterChangeFlag[3] = true;
                    }
                    if (!Global.ScanSlot4ChannelParameter[3, i].AlarmHighValue.Equals(Global.ScanSlot4ChannelParameterSave[3, i].AlarmHighValue, StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanParameterChangeFlag[3] = true;
                    }
                }
                // Reached only when all four compare loops finished without throwing. For example,
                // if one channel in slot 2 had its Range changed, the flag is true here and every
                // slot's snapshot is refreshed. If nothing differed and the flag was false on
                // entry, the method returns without changing any Global value.
                if (Global.ScanParameterChangeFlag[3])
                {
                    // The send flag is set before any copying. This method only ever sets it to
                    // true and nothing here clears it, so it stays true across later calls that
                    // find no change.
                    Global.ScanParameterSendFlag[3] = true;
                    // The copy loops use the same channel counts as the compare loops, so channels
                    // at or beyond a slot's count are neither compared nor saved. If a count grows
                    // between calls, the newly included channels are compared against whatever
                    // their saved entries already hold.
                    for (int i = 0; i < Global.ScanSlot1TotalChannel[3]; i++)
                    {
                        // This is plain element assignment. For a struct element it stores a
                        // separate copy, so later edits to the live entry show up as differences
                        // on the next call. For a class element both arrays would refer to the
                        // same object, and the comparison above would then see them as equal.
                        Global.ScanSlot1ChannelParameterSave[3, i] = Global.ScanSlot1ChannelParameter[3, i];
                    }
                    // Slot 2 snapshot refresh, bounded by ScanSlot2TotalChannel[3]. An exception
                    // part way through leaves slot 1 saved and later slots unsaved. The change
                    // flag is still true in that case, so the next call repeats the whole copy.
                    for (int i = 0; i < Global.ScanSlot2TotalChannel[3]; i++)
                    {
                        Global.ScanSlot2ChannelParameterSave[3, i] = Global.ScanSlot2ChannelParameter[3, i];
                    }
                    // Slot 3 snapshot refresh, using the same bound as its compare loop.
                    for (int i = 0; i < Global.ScanSlot3TotalChannel[3]; i++)
                    {
                        Global.ScanSlot3ChannelParameterSave[3, i] = Global.ScanSlot3ChannelParameter[3, i];
                    }
                    // Slot 4 snapshot refresh. After this loop every compared channel's saved
                    // entry holds the value assigned from its live entry.
                    for (int i = 0; i < Global.ScanSlot4TotalChannel[3]; i++)
                    {
                        Global.ScanSlot4ChannelParameterSave[3, i] = Global.ScanSlot4ChannelParameter[3, i];
                    }
                    // Clearing the flag last means it becomes false only when all four copy loops
                    // have completed. A second call with no new edits then finds every field equal
                    // and leaves both flags as they are.
                    Global.ScanParameterChangeFlag[3] = false;
                }
            }
            catch (Exception ex)
            {
                // Chooses the message box caption from Global.Languare. The exception's own
                // message text is shown unchanged in every branch; only the title differs.
                switch (Global.Languare)
                {
                    // default is written first, but C# matches cases regardless of their order. It
                    // therefore applies to every value other than 1 and 2, including 0 or any
                    // out-of-range setting, and shows the English caption.
                    default:
                        {
                            // MessageBox.Show is modal and blocks this method until the user
                            // presses OK. It is called directly on the current thread, unlike the
                            // top-most calls below, which go through Invoke.
                            MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                    // Value 1 selects a caption written in traditional Chinese characters.
                    case 1:
                        {
                            MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                    // Value 2 selects the simplified Chinese form of the same caption.
                    case 2:
                        {
                            MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                }
                // Control.Invoke runs FormTopMost on the thread that owns the form and waits for
                // it to return, so the call with true completes before the call with false starts.
                // Invoke throws if the form's window handle has not yet been created. Because this
                // call is outside the try, that exception would leave the method.
                this.Invoke(new FormTopMostHandler(FormTopMost), new Object[] { true });
                // The second call passes false, so FormTopMost last receives false. The catch then
                // ends and the method returns normally, so callers never see the original
                // exception; they only see that the flags were not updated.
                this.Invoke(new FormTopMostHandler(FormTopMost), new Object[] { false });
            }
        }
    }
}
