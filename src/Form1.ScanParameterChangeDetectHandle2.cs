/*
 * Detects whether any per-channel scan setting stored under first index 1 has changed since it was
 * last recorded, across four slot tables kept in the shared Global class. If so, it marks that set
 * for sending and records the current values. Each of four loops walks one slot's channels up to
 * that slot's channel count and compares every listed field of the live entry with the same field
 * of its Save twin, setting Global.ScanParameterChangeFlag[1] on any difference. Only after all
 * four loops finish does that flag decide whether Global.ScanParameterSendFlag[1] is raised, each
 * live entry is assigned into its Save slot, and the change flag is lowered again. Any exception
 * during compare or record is caught and shown in a message box whose title follows
 * Global.Languare, after which FormTopMost is invoked twice.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using NPOI.XSSF.UserModel;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Takes no arguments and returns nothing. Its only outputs are writes to
        /// Global.ScanParameterChangeFlag[1], Global.ScanParameterSendFlag[1] and the four Save
        /// tables, plus a message box on failure. Every array access here uses first index 1, so
        /// other rows of these two-dimensional tables are neither read nor written by this method.
        /// </summary>
        private void ScanParameterChangeDetectHandle2()
        {
            // One try covers all four compare loops and the record step. An exception from any
            // slot, such as an index past the end of a table or a string method called on a null
            // value, abandons the remaining slots and goes straight to the message box in the
            // catch.
            try
            {
                // Walks slot 1 channels 0 through ScanSlot1TotalChannel[1] minus 1; with a count
                // of 3 it checks entries [1,0], [1,1] and [1,2]. A count of zero or less skips the
                // loop, so that slot cannot raise the flag. The count must not exceed the second
                // dimension of either slot 1 table, or the access throws IndexOutOfRangeException
                // and ends in the catch.
                for (int i = 0; i < Global.ScanSlot1TotalChannel[1]; i++)
                {
                    // The flag is only ever set to true inside these checks and never cleared. No
                    // check breaks out early: once one field differs, the rest still run but
                    // cannot change the outcome.
                    if (Global.ScanSlot1ChannelParameter[1, i].Function != Global.ScanSlot1ChannelParameterSave[1, i].Function)
                    {
                        // The write goes to Global, so the result is visible to any other code
                        // that reads ScanParameterChangeFlag[1]. It stays true until the record
                        // step at the end of this method clears it.
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    // Fields compared with != use the type's equality operator. Numbers, enums and
                    // strings compare by value, so saved Range 2 against live Range 2 leaves the
                    // flag alone while 2 against 4 sets it. A class type without an overloaded
                    // operator would instead compare references.
                    if (Global.ScanSlot1ChannelParameter[1, i].Range != Global.ScanSlot1ChannelParameterSave[1, i].Range)
                    {
                        // Setting an already-true bool to true again has no further effect, so
                        // several differing fields in one channel give the same result as one.
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    // Each comparison is independent of the others, so the order of these checks
                    // has no effect on the result. A new field can be inserted anywhere in this
                    // list, as long as it goes into the matching place in the other three slot
                    // loops too.
                    if (Global.ScanSlot1ChannelParameter[1, i].Speed != Global.ScanSlot1ChannelParameterSave[1, i].Speed)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    // Only the values present when this method runs are compared. If
                    // AutoZeroEnable is switched and then switched back between two calls, live
                    // and saved match again and nothing is detected.
                    if (Global.ScanSlot1ChannelParameter[1, i].AutoZeroEnable != Global.ScanSlot1ChannelParameterSave[1, i].AutoZeroEnable)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    // A field left out of this list is invisible to change detection. Editing only
                    // that field leaves the flag false, so the record step does not run and the
                    // Save entry keeps its old value for that field.
                    if (Global.ScanSlot1ChannelParameter[1, i].InputR != Global.ScanSlot1ChannelParameterSave[1, i].InputR)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    // TrigDelayAuto and TrigDelay have separate checks, so changing only TrigDelay
                    // while TrigDelayAuto stays the same still sets the flag.
                    if (Global.ScanSlot1ChannelParameter[1, i].TrigDelayAuto != Global.ScanSlot1ChannelParameterSave[1, i].TrigDelayAuto)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot1ChannelParameter[1, i].TrigDelay != Global.ScanSlot1ChannelParameterSave[1, i].TrigDelay)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    // TempType and TempUnit each get their own check, so a change to either alone
                    // is enough to set the flag; for example, TempUnit going from 0 to 1 with
                    // TempType unchanged.
                    if (Global.ScanSlot1ChannelParameter[1, i].TempType != Global.ScanSlot1ChannelParameterSave[1, i].TempType)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot1ChannelParameter[1, i].TempUnit != Global.ScanSlot1ChannelParameterSave[1, i].TempUnit)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    // The loop does not track which channel or field differed. One changed
                    // SensorType in a single channel makes the later step record every counted
                    // channel of all four slots, not only the one that changed.
                    if (Global.ScanSlot1ChannelParameter[1, i].SensorType != Global.ScanSlot1ChannelParameterSave[1, i].SensorType)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    // SimValue is checked regardless of what SimMethod holds, so editing SimValue
                    // alone sets the flag even while SimMethod is unchanged.
                    if (Global.ScanSlot1ChannelParameter[1, i].SimMethod != Global.ScanSlot1ChannelParameterSave[1, i].SimMethod)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    // If SimValue is a floating-point type, != is an exact comparison: 1.0 against
                    // 1.0000001 counts as a change, while two values that print the same but
                    // differ in the last bit also differ here.
                    if (Global.ScanSlot1ChannelParameter[1, i].SimValue != Global.ScanSlot1ChannelParameterSave[1, i].SimValue)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot1ChannelParameter[1, i].AutoSimOffsetValue != Global.ScanSlot1ChannelParameterSave[1, i].AutoSimOffsetValue)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    // TempRefUseChannel is compared as a plain value like the other fields.
                    // Nothing in this method checks that it refers to a channel present in any
                    // slot.
                    if (Global.ScanSlot1ChannelParameter[1, i].TempRefUseChannel != Global.ScanSlot1ChannelParameterSave[1, i].TempRefUseChannel)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    // SimValueEXT is a separate field from SimValue, so a change to either one
                    // alone sets the flag.
                    if (Global.ScanSlot1ChannelParameter[1, i].SimValueEXT != Global.ScanSlot1ChannelParameterSave[1, i].SimValueEXT)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot1ChannelParameter[1, i].AutoSimValue != Global.ScanSlot1ChannelParameterSave[1, i].AutoSimValue)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot1ChannelParameter[1, i].AutoSimOffsetValue != Global.ScanSlot1ChannelParameterSave[1, i].AutoSimOffsetValue)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    // The RTDType check and the four RTD value checks below are independent. A
                    // changed UserRTDAlpha, for example, sets the flag even if RTDType is
                    // unchanged.
                    if (Global.ScanSlot1ChannelParameter[1, i].RTDType != Global.ScanSlot1ChannelParameterSave[1, i].RTDType)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot1ChannelParameter[1, i].UserRTDAlpha != Global.ScanSlot1ChannelParameterSave[1, i].UserRTDAlpha)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot1ChannelParameter[1, i].UserRTDBeta != Global.ScanSlot1ChannelParameterSave[1, i].UserRTDBeta)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot1ChannelParameter[1, i].UserRTDDelta != Global.ScanSlot1ChannelParameterSave[1, i].UserRTDDelta)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot1ChannelParameter[1, i].RTDR0Value != Global.ScanSlot1ChannelParameterSave[1, i].RTDR0Value)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    // FreqTimeOutMode is compared for every counted channel regardless of
                    // Function, so a change to it on a channel whose Function is unchanged still
                    // leads to sending.
                    if (Global.ScanSlot1ChannelParameter[1, i].FreqTimeOutMode != Global.ScanSlot1ChannelParameterSave[1, i].FreqTimeOutMode)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    // ThermType and the three fields ThermUserA, ThermUserB and ThermUserC each
                    // have their own check. Changing ThermUserB from 2 to 3 while the others stay
                    // the same sets the flag.
                    if (Global.ScanSlot1ChannelParameter[1, i].ThermType != Global.ScanSlot1ChannelParameterSave[1, i].ThermType)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot1ChannelParameter[1, i].ThermUserA != Global.ScanSlot1ChannelParameterSave[1, i].ThermUserA)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot1ChannelParameter[1, i].ThermUserB != Global.ScanSlot1ChannelParameterSave[1, i].ThermUserB)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot1ChannelParameter[1, i].ThermUserC != Global.ScanSlot1ChannelParameterSave[1, i].ThermUserC)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    // The Strain fields from here through StrainGageOhms are each compared on
                    // their own with !=, in the same way as the fields above.
                    if (Global.ScanSlot1ChannelParameter[1, i].StrainSenseMethod != Global.ScanSlot1ChannelParameterSave[1, i].StrainSenseMethod)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot1ChannelParameter[1, i].StrainSenseConfig != Global.ScanSlot1ChannelParameterSave[1, i].StrainSenseConfig)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot1ChannelParameter[1, i].StrainSenseType != Global.ScanSlot1ChannelParameterSave[1, i].StrainSenseType)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    // If StrainGageFactor is numeric, 2.0 and 2.00 are the same value and do not
                    // count as a change; only a different number does.
                    if (Global.ScanSlot1ChannelParameter[1, i].StrainGageFactor != Global.ScanSlot1ChannelParameterSave[1, i].StrainGageFactor)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot1ChannelParameter[1, i].StrainPoissonRatio != Global.ScanSlot1ChannelParameterSave[1, i].StrainPoissonRatio)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    // StrainBridgeRefVoltageMethod and StrainBridgeRefVoltage are checked
                    // separately, so a new voltage with the same method still sets the flag.
                    if (Global.ScanSlot1ChannelParameter[1, i].StrainBridgeRefVoltageMethod != Global.ScanSlot1ChannelParameterSave[1, i].StrainBridgeRefVoltageMethod)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot1ChannelParameter[1, i].StrainBridgeRefVoltage != Global.ScanSlot1ChannelParameterSave[1, i].StrainBridgeRefVoltage)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot1ChannelParameter[1, i].StrainBridgeRefChannel != Global.ScanSlot1ChannelParameterSave[1, i].StrainBridgeRefChannel)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot1ChannelParameter[1, i].StrainGageOhms != Global.ScanSlot1ChannelParameterSave[1, i].StrainGageOhms)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    // ScaleEnable uses !=, while the MathMValue, MathBValue and MathUnit strings
                    // below use a case-insensitive text comparison instead.
                    if (Global.ScanSlot1ChannelParameter[1, i].ScaleEnable != Global.ScanSlot1ChannelParameterSave[1, i].ScaleEnable)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    // AlarmMode, AlarmOut, AlarmStopEnable and AlarmBeepEnable use !=, while
                    // AlarmLowValue and AlarmHighValue, compared further down, use the text
                    // comparison.
                    if (Global.ScanSlot1ChannelParameter[1, i].AlarmMode != Global.ScanSlot1ChannelParameterSave[1, i].AlarmMode)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot1ChannelParameter[1, i].AlarmOut != Global.ScanSlot1ChannelParameterSave[1, i].AlarmOut)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    // All branches write the same single bool. If AlarmStopEnable and
                    // AlarmBeepEnable both differ, the result is the same as if only one did.
                    if (Global.ScanSlot1ChannelParameter[1, i].AlarmStopEnable != Global.ScanSlot1ChannelParameterSave[1, i].AlarmStopEnable)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot1ChannelParameter[1, i].AlarmBeepEnable != Global.ScanSlot1ChannelParameterSave[1, i].AlarmBeepEnable)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    // From here the string fields use Equals with
                    // StringComparison.CurrentCultureIgnoreCase instead of !=, so a difference in
                    // letter case alone is not a change: live "mV" against saved "MV" leaves the
                    // flag untouched. Equals is called on the live value, so a null live string
                    // throws NullReferenceException and ends in the catch. A null saved value with
                    // a non-null live one compares unequal and sets the flag.
                    if (!Global.ScanSlot1ChannelParameter[1, i].MathMValue.Equals(Global.ScanSlot1ChannelParameterSave[1, i].MathMValue, StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    // MathBValue gets the same case-insensitive comparison as MathMValue, so only
                    // a difference beyond letter case sets the flag.
                    if (!Global.ScanSlot1ChannelParameter[1, i].MathBValue.Equals(Global.ScanSlot1ChannelParameterSave[1, i].MathBValue, StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    // MathUnit is compared as text in the same way, so "V" and "v" are treated as
                    // the same unit here.
                    if (!Global.ScanSlot1ChannelParameter[1, i].MathUnit.Equals(Global.ScanSlot1ChannelParameterSave[1, i].MathUnit, StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    // AlarmLowValue is compared as text, not as a number, so saved "10" and live
                    // "10.0" count as different even though they would parse to the same value.
                    if (!Global.ScanSlot1ChannelParameter[1, i].AlarmLowValue.Equals(Global.ScanSlot1ChannelParameterSave[1, i].AlarmLowValue, StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    // This is the last field checked for a slot 1 channel. Control then moves on
                    // to slot 2 even if the flag is already set, so every call reads every listed
                    // field of every counted channel.
                    if (!Global.ScanSlot1ChannelParameter[1, i].AlarmHighValue.Equals(Global.ScanSlot1ChannelParameterSave[1, i].AlarmHighValue, StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                }
                // Slot 2 repeats the slot 1 checks field for field against
                // ScanSlot2ChannelParameter and its Save table, bounded by
                // ScanSlot2TotalChannel[1]. It writes the same shared flag, so a difference in any
                // slot triggers recording of all four slots.
                for (int i = 0; i < Global.ScanSlot2TotalChannel[1]; i++)
                {
                    // The four slot loops list the same fields in the same order, which makes it
                    // easy to confirm that a field was added to all of them.
                    if (Global.ScanSlot2ChannelParameter[1, i].Function != Global.ScanSlot2ChannelParameterSave[1, i].Function)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    // With ScanSlot2TotalChannel[1] equal to 8 and only channel 5's Range
                    // differing, iterations 0 to 4 leave the flag as it was, iteration 5 sets it,
                    // and iterations 6 and 7 still run all their checks.
                    if (Global.ScanSlot2ChannelParameter[1, i].Range != Global.ScanSlot2ChannelParameterSave[1, i].Range)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot2ChannelParameter[1, i].Speed != Global.ScanSlot2ChannelParameterSave[1, i].Speed)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot2ChannelParameter[1, i].AutoZeroEnable != Global.ScanSlot2ChannelParameterSave[1, i].AutoZeroEnable)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    // Each slot reads its own tables and its own count, so slot 2 can hold a
                    // different number of channels than slot 1 without affecting the slot 1 loop.
                    if (Global.ScanSlot2ChannelParameter[1, i].InputR != Global.ScanSlot2ChannelParameterSave[1, i].InputR)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot2ChannelParameter[1, i].TrigDelayAuto != Global.ScanSlot2ChannelParameterSave[1, i].TrigDelayAuto)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot2ChannelParameter[1, i].TrigDelay != Global.ScanSlot2ChannelParameterSave[1, i].TrigDelay)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot2ChannelParameter[1, i].TempType != Global.ScanSlot2ChannelParameterSave[1, i].TempType)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot2ChannelParameter[1, i].TempUnit != Global.ScanSlot2ChannelParameterSave[1, i].TempUnit)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot2ChannelParameter[1, i].SensorType != Global.ScanSlot2ChannelParameterSave[1, i].SensorType)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot2ChannelParameter[1, i].SimMethod != Global.ScanSlot2ChannelParameterSave[1, i].SimMethod)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot2ChannelParameter[1, i].SimValue != Global.ScanSlot2ChannelParameterSave[1, i].SimValue)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot2ChannelParameter[1, i].AutoSimOffsetValue != Global.ScanSlot2ChannelParameterSave[1, i].AutoSimOffsetValue)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot2ChannelParameter[1, i].TempRefUseChannel != Global.ScanSlot2ChannelParameterSave[1, i].TempRefUseChannel)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot2ChannelParameter[1, i].SimValueEXT != Global.ScanSlot2ChannelParameterSave[1, i].SimValueEXT)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot2ChannelParameter[1, i].AutoSimValue != Global.ScanSlot2ChannelParameterSave[1, i].AutoSimValue)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot2ChannelParameter[1, i].AutoSimOffsetValue != Global.ScanSlot2ChannelParameterSave[1, i].AutoSimOffsetValue)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    // These RTD checks match slot 1's. A field compared only in slot 1 would let
                    // changes to it on slot 2 channels pass undetected.
                    if (Global.ScanSlot2ChannelParameter[1, i].RTDType != Global.ScanSlot2ChannelParameterSave[1, i].RTDType)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot2ChannelParameter[1, i].UserRTDAlpha != Global.ScanSlot2ChannelParameterSave[1, i].UserRTDAlpha)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot2ChannelParameter[1, i].UserRTDBeta != Global.ScanSlot2ChannelParameterSave[1, i].UserRTDBeta)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot2ChannelParameter[1, i].UserRTDDelta != Global.ScanSlot2ChannelParameterSave[1, i].UserRTDDelta)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot2ChannelParameter[1, i].RTDR0Value != Global.ScanSlot2ChannelParameterSave[1, i].RTDR0Value)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot2ChannelParameter[1, i].FreqTimeOutMode != Global.ScanSlot2ChannelParameterSave[1, i].FreqTimeOutMode)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    // ThermType and the ThermUser values for slot 2 are compared the same way as
                    // for slot 1; any single mismatch sets the shared flag.
                    if (Global.ScanSlot2ChannelParameter[1, i].ThermType != Global.ScanSlot2ChannelParameterSave[1, i].ThermType)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot2ChannelParameter[1, i].ThermUserA != Global.ScanSlot2ChannelParameterSave[1, i].ThermUserA)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot2ChannelParameter[1, i].ThermUserB != Global.ScanSlot2ChannelParameterSave[1, i].ThermUserB)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot2ChannelParameter[1, i].ThermUserC != Global.ScanSlot2ChannelParameterSave[1, i].ThermUserC)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot2ChannelParameter[1, i].StrainSenseMethod != Global.ScanSlot2ChannelParameterSave[1, i].StrainSenseMethod)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot2ChannelParameter[1, i].StrainSenseConfig != Global.ScanSlot2ChannelParameterSave[1, i].StrainSenseConfig)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot2ChannelParameter[1, i].StrainSenseType != Global.ScanSlot2ChannelParameterSave[1, i].StrainSenseType)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    // StrainGageFactor and StrainPoissonRatio for slot 2 are exact comparisons if
                    // they are numeric, just as in slot 1.
                    if (Global.ScanSlot2ChannelParameter[1, i].StrainGageFactor != Global.ScanSlot2ChannelParameterSave[1, i].StrainGageFactor)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot2ChannelParameter[1, i].StrainPoissonRatio != Global.ScanSlot2ChannelParameterSave[1, i].StrainPoissonRatio)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot2ChannelParameter[1, i].StrainBridgeRefVoltageMethod != Global.ScanSlot2ChannelParameterSave[1, i].StrainBridgeRefVoltageMethod)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot2ChannelParameter[1, i].StrainBridgeRefVoltage != Global.ScanSlot2ChannelParameterSave[1, i].StrainBridgeRefVoltage)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot2ChannelParameter[1, i].StrainBridgeRefChannel != Global.ScanSlot2ChannelParameterSave[1, i].StrainBridgeRefChannel)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot2ChannelParameter[1, i].StrainGageOhms != Global.ScanSlot2ChannelParameterSave[1, i].StrainGageOhms)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    // ScaleEnable for slot 2 uses !=; the Math strings after the alarm fields use
                    // the case-insensitive text comparison.
                    if (Global.ScanSlot2ChannelParameter[1, i].ScaleEnable != Global.ScanSlot2ChannelParameterSave[1, i].ScaleEnable)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot2ChannelParameter[1, i].AlarmMode != Global.ScanSlot2ChannelParameterSave[1, i].AlarmMode)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot2ChannelParameter[1, i].AlarmOut != Global.ScanSlot2ChannelParameterSave[1, i].AlarmOut)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot2ChannelParameter[1, i].AlarmStopEnable != Global.ScanSlot2ChannelParameterSave[1, i].AlarmStopEnable)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot2ChannelParameter[1, i].AlarmBeepEnable != Global.ScanSlot2ChannelParameterSave[1, i].AlarmBeepEnable)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    // As in slot 1, case-only differences in these strings are ignored: live
                    // "degC" against saved "DEGC" is treated as equal and does not set the flag.
                    if (!Global.ScanSlot2ChannelParameter[1, i].MathMValue.Equals(Global.ScanSlot2ChannelParameterSave[1, i].MathMValue, StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (!Global.ScanSlot2ChannelParameter[1, i].MathBValue.Equals(Global.ScanSlot2ChannelParameterSave[1, i].MathBValue, StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (!Global.ScanSlot2ChannelParameter[1, i].MathUnit.Equals(Global.ScanSlot2ChannelParameterSave[1, i].MathUnit, StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    // Because this is a text comparison, saved "5" and live "05" count as
                    // different and set the flag, even though they read as the same number.
                    if (!Global.ScanSlot2ChannelParameter[1, i].AlarmLowValue.Equals(Global.ScanSlot2ChannelParameterSave[1, i].AlarmLowValue, StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (!Global.ScanSlot2ChannelParameter[1, i].AlarmHighValue.Equals(Global.ScanSlot2ChannelParameterSave[1, i].AlarmHighValue, StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                }
                // Slot 3 follows the same pattern with its own count. If ScanSlot3TotalChannel[1]
                // is 0, this loop does nothing; slot 3's copy loop below then also runs zero
                // times, even when another slot's change triggers recording.
                for (int i = 0; i < Global.ScanSlot3TotalChannel[1]; i++)
                {
                    // If the element type is a class and the entry at [1, i] is null, reading
                    // Function throws NullReferenceException and the catch shows the message,
                    // skipping slot 4 and the record step.
                    if (Global.ScanSlot3ChannelParameter[1, i].Function != Global.ScanSlot3ChannelParameterSave[1, i].Function)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot3ChannelParameter[1, i].Range != Global.ScanSlot3ChannelParameterSave[1, i].Range)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot3ChannelParameter[1, i].Speed != Global.ScanSlot3ChannelParameterSave[1, i].Speed)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot3ChannelParameter[1, i].AutoZeroEnable != Global.ScanSlot3ChannelParameterSave[1, i].AutoZeroEnable)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot3ChannelParameter[1, i].InputR != Global.ScanSlot3ChannelParameterSave[1, i].InputR)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot3ChannelParameter[1, i].TrigDelayAuto != Global.ScanSlot3ChannelParameterSave[1, i].TrigDelayAuto)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot3ChannelParameter[1, i].TrigDelay != Global.ScanSlot3ChannelParameterSave[1, i].TrigDelay)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot3ChannelParameter[1, i].TempType != Global.ScanSlot3ChannelParameterSave[1, i].TempType)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot3ChannelParameter[1, i].TempUnit != Global.ScanSlot3ChannelParameterSave[1, i].TempUnit)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot3ChannelParameter[1, i].SensorType != Global.ScanSlot3ChannelParameterSave[1, i].SensorType)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot3ChannelParameter[1, i].SimMethod != Global.ScanSlot3ChannelParameterSave[1, i].SimMethod)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot3ChannelParameter[1, i].SimValue != Global.ScanSlot3ChannelParameterSave[1, i].SimValue)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot3ChannelParameter[1, i].AutoSimOffsetValue != Global.ScanSlot3ChannelParameterSave[1, i].AutoSimOffsetValue)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot3ChannelParameter[1, i].TempRefUseChannel != Global.ScanSlot3ChannelParameterSave[1, i].TempRefUseChannel)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot3ChannelParameter[1, i].SimValueEXT != Global.ScanSlot3ChannelParameterSave[1, i].SimValueEXT)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot3ChannelParameter[1, i].AutoSimValue != Global.ScanSlot3ChannelParameterSave[1, i].AutoSimValue)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot3ChannelParameter[1, i].AutoSimOffsetValue != Global.ScanSlot3ChannelParameterSave[1, i].AutoSimOffsetValue)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot3ChannelParameter[1, i].RTDType != Global.ScanSlot3ChannelParameterSave[1, i].RTDType)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    // For slot 3, any one of the user RTD values differing is enough. Which one
                    // differed is not recorded anywhere, only the shared flag.
                    if (Global.ScanSlot3ChannelParameter[1, i].UserRTDAlpha != Global.ScanSlot3ChannelParameterSave[1, i].UserRTDAlpha)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot3ChannelParameter[1, i].UserRTDBeta != Global.ScanSlot3ChannelParameterSave[1, i].UserRTDBeta)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot3ChannelParameter[1, i].UserRTDDelta != Global.ScanSlot3ChannelParameterSave[1, i].UserRTDDelta)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot3ChannelParameter[1, i].RTDR0Value != Global.ScanSlot3ChannelParameterSave[1, i].RTDR0Value)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot3ChannelParameter[1, i].FreqTimeOutMode != Global.ScanSlot3ChannelParameterSave[1, i].FreqTimeOutMode)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot3ChannelParameter[1, i].ThermType != Global.ScanSlot3ChannelParameterSave[1, i].ThermType)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot3ChannelParameter[1, i].ThermUserA != Global.ScanSlot3ChannelParameterSave[1, i].ThermUserA)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot3ChannelParameter[1, i].ThermUserB != Global.ScanSlot3ChannelParameterSave[1, i].ThermUserB)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot3ChannelParameter[1, i].ThermUserC != Global.ScanSlot3ChannelParameterSave[1, i].ThermUserC)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    // The Strain checks for slot 3 run for every counted channel, whatever its
                    // Function holds.
                    if (Global.ScanSlot3ChannelParameter[1, i].StrainSenseMethod != Global.ScanSlot3ChannelParameterSave[1, i].StrainSenseMethod)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot3ChannelParameter[1, i].StrainSenseConfig != Global.ScanSlot3ChannelParameterSave[1, i].StrainSenseConfig)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot3ChannelParameter[1, i].StrainSenseType != Global.ScanSlot3ChannelParameterSave[1, i].StrainSenseType)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot3ChannelParameter[1, i].StrainGageFactor != Global.ScanSlot3ChannelParameterSave[1, i].StrainGageFactor)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot3ChannelParameter[1, i].StrainPoissonRatio != Global.ScanSlot3ChannelParameterSave[1, i].StrainPoissonRatio)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot3ChannelParameter[1, i].StrainBridgeRefVoltageMethod != Global.ScanSlot3ChannelParameterSave[1, i].StrainBridgeRefVoltageMethod)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot3ChannelParameter[1, i].StrainBridgeRefVoltage != Global.ScanSlot3ChannelParameterSave[1, i].StrainBridgeRefVoltage)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot3ChannelParameter[1, i].StrainBridgeRefChannel != Global.ScanSlot3ChannelParameterSave[1, i].StrainBridgeRefChannel)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot3ChannelParameter[1, i].StrainGageOhms != Global.ScanSlot3ChannelParameterSave[1, i].StrainGageOhms)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot3ChannelParameter[1, i].ScaleEnable != Global.ScanSlot3ChannelParameterSave[1, i].ScaleEnable)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    // The alarm settings are compared for every counted channel, whatever
                    // AlarmMode holds.
                    if (Global.ScanSlot3ChannelParameter[1, i].AlarmMode != Global.ScanSlot3ChannelParameterSave[1, i].AlarmMode)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot3ChannelParameter[1, i].AlarmOut != Global.ScanSlot3ChannelParameterSave[1, i].AlarmOut)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot3ChannelParameter[1, i].AlarmStopEnable != Global.ScanSlot3ChannelParameterSave[1, i].AlarmStopEnable)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot3ChannelParameter[1, i].AlarmBeepEnable != Global.ScanSlot3ChannelParameterSave[1, i].AlarmBeepEnable)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    // The text checks use the current culture of the thread running this method,
                    // so a case-insensitive match can depend on the machine's culture settings for
                    // letters whose case mapping differs between cultures.
                    if (!Global.ScanSlot3ChannelParameter[1, i].MathMValue.Equals(Global.ScanSlot3ChannelParameterSave[1, i].MathMValue, StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (!Global.ScanSlot3ChannelParameter[1, i].MathBValue.Equals(Global.ScanSlot3ChannelParameterSave[1, i].MathBValue, StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (!Global.ScanSlot3ChannelParameter[1, i].MathUnit.Equals(Global.ScanSlot3ChannelParameterSave[1, i].MathUnit, StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    //parameter change flag
                    if (!Global.ScanSlot3ChannelParameter[1, i].AlarmLowValue.Equals(Global.ScanSlot3ChannelParameterSave[1, i].AlarmLowValue, StringComparison.CurrentCultureIgnoreCase))
                    {
                        // Several text fields differing at once still produce a single true flag,
                        // since each branch assigns the same value.
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    //parameter change flag
                    if (!Global.ScanSlot3ChannelParameter[1, i].AlarmHighValue.Equals(Global.ScanSlot3ChannelParameterSave[1, i].AlarmHighValue, StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                }
                // Slot 4 is the last slot checked. After this loop the flag holds the combined
                // result for every counted channel of all four slots.
                for (int i = 0; i < Global.ScanSlot4TotalChannel[1]; i++)
                {
                    if (Global.ScanSlot4ChannelParameter[1, i].Function != Global.ScanSlot4ChannelParameterSave[1, i].Function)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot4ChannelParameter[1, i].Range != Global.ScanSlot4ChannelParameterSave[1, i].Range)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot4ChannelParameter[1, i].Speed != Global.ScanSlot4ChannelParameterSave[1, i].Speed)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot4ChannelParameter[1, i].AutoZeroEnable != Global.ScanSlot4ChannelParameterSave[1, i].AutoZeroEnable)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot4ChannelParameter[1, i].InputR != Global.ScanSlot4ChannelParameterSave[1, i].InputR)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot4ChannelParameter[1, i].TrigDelayAuto != Global.ScanSlot4ChannelParameterSave[1, i].TrigDelayAuto)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    // A slot 4 channel whose TrigDelay differs sets the same flag that slots 1 to
                    // 3 use, so it also causes those slots to be recorded.
                    if (Global.ScanSlot4ChannelParameter[1, i].TrigDelay != Global.ScanSlot4ChannelParameterSave[1, i].TrigDelay)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot4ChannelParameter[1, i].TempType != Global.ScanSlot4ChannelParameterSave[1, i].TempType)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot4ChannelParameter[1, i].TempUnit != Global.ScanSlot4ChannelParameterSave[1, i].TempUnit)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot4ChannelParameter[1, i].SensorType != Global.ScanSlot4ChannelParameterSave[1, i].SensorType)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot4ChannelParameter[1, i].SimMethod != Global.ScanSlot4ChannelParameterSave[1, i].SimMethod)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot4ChannelParameter[1, i].SimValue != Global.ScanSlot4ChannelParameterSave[1, i].SimValue)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot4ChannelParameter[1, i].AutoSimOffsetValue != Global.ScanSlot4ChannelParameterSave[1, i].AutoSimOffsetValue)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot4ChannelParameter[1, i].TempRefUseChannel != Global.ScanSlot4ChannelParameterSave[1, i].TempRefUseChannel)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot4ChannelParameter[1, i].SimValueEXT != Global.ScanSlot4ChannelParameterSave[1, i].SimValueEXT)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot4ChannelParameter[1, i].AutoSimValue != Global.ScanSlot4ChannelParameterSave[1, i].AutoSimValue)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot4ChannelParameter[1, i].AutoSimOffsetValue != Global.ScanSlot4ChannelParameterSave[1, i].AutoSimOffsetValue)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot4ChannelParameter[1, i].RTDType != Global.ScanSlot4ChannelParameterSave[1, i].RTDType)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot4ChannelParameter[1, i].UserRTDAlpha != Global.ScanSlot4ChannelParameterSave[1, i].UserRTDAlpha)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot4ChannelParameter[1, i].UserRTDBeta != Global.ScanSlot4ChannelParameterSave[1, i].UserRTDBeta)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot4ChannelParameter[1, i].UserRTDDelta != Global.ScanSlot4ChannelParameterSave[1, i].UserRTDDelta)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot4ChannelParameter[1, i].RTDR0Value != Global.ScanSlot4ChannelParameterSave[1, i].RTDR0Value)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot4ChannelParameter[1, i].FreqTimeOutMode != Global.ScanSlot4ChannelParameterSave[1, i].FreqTimeOutMode)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot4ChannelParameter[1, i].ThermType != Global.ScanSlot4ChannelParameterSave[1, i].ThermType)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot4ChannelParameter[1, i].ThermUserA != Global.ScanSlot4ChannelParameterSave[1, i].ThermUserA)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot4ChannelParameter[1, i].ThermUserB != Global.ScanSlot4ChannelParameterSave[1, i].ThermUserB)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot4ChannelParameter[1, i].ThermUserC != Global.ScanSlot4ChannelParameterSave[1, i].ThermUserC)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot4ChannelParameter[1, i].StrainSenseMethod != Global.ScanSlot4ChannelParameterSave[1, i].StrainSenseMethod)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot4ChannelParameter[1, i].StrainSenseConfig != Global.ScanSlot4ChannelParameterSave[1, i].StrainSenseConfig)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot4ChannelParameter[1, i].StrainSenseType != Global.ScanSlot4ChannelParameterSave[1, i].StrainSenseType)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    // StrainGageFactor for slot 4 is compared with != like the other slots; if it
                    // is numeric, equal numbers written differently elsewhere still compare equal
                    // here.
                    if (Global.ScanSlot4ChannelParameter[1, i].StrainGageFactor != Global.ScanSlot4ChannelParameterSave[1, i].StrainGageFactor)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot4ChannelParameter[1, i].StrainPoissonRatio != Global.ScanSlot4ChannelParameterSave[1, i].StrainPoissonRatio)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot4ChannelParameter[1, i].StrainBridgeRefVoltageMethod != Global.ScanSlot4ChannelParameterSave[1, i].StrainBridgeRefVoltageMethod)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot4ChannelParameter[1, i].StrainBridgeRefVoltage != Global.ScanSlot4ChannelParameterSave[1, i].StrainBridgeRefVoltage)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot4ChannelParameter[1, i].StrainBridgeRefChannel != Global.ScanSlot4ChannelParameterSave[1, i].StrainBridgeRefChannel)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot4ChannelParameter[1, i].StrainGageOhms != Global.ScanSlot4ChannelParameterSave[1, i].StrainGageOhms)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot4ChannelParameter[1, i].ScaleEnable != Global.ScanSlot4ChannelParameterSave[1, i].ScaleEnable)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot4ChannelParameter[1, i].AlarmMode != Global.ScanSlot4ChannelParameterSave[1, i].AlarmMode)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot4ChannelParameter[1, i].AlarmOut != Global.ScanSlot4ChannelParameterSave[1, i].AlarmOut)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (Global.ScanSlot4ChannelParameter[1, i].AlarmStopEnable != Global.ScanSlot4ChannelParameterSave[1, i].AlarmStopEnable)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    // AlarmBeepEnable is the last field compared with != in slot 4; the rest of
                    // the loop uses the text comparison.
                    if (Global.ScanSlot4ChannelParameter[1, i].AlarmBeepEnable != Global.ScanSlot4ChannelParameterSave[1, i].AlarmBeepEnable)
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (!Global.ScanSlot4ChannelParameter[1, i].MathMValue.Equals(Global.ScanSlot4ChannelParameterSave[1, i].MathMValue, StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (!Global.ScanSlot4ChannelParameter[1, i].MathBValue.Equals(Global.ScanSlot4ChannelParameterSave[1, i].MathBValue, StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (!Global.ScanSlot4ChannelParameter[1, i].MathUnit.Equals(Global.ScanSlot4ChannelParameterSave[1, i].MathUnit, StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    if (!Global.ScanSlot4ChannelParameter[1, i].AlarmLowValue.Equals(Global.ScanSlot4ChannelParameterSave[1, i].AlarmLowValue, StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                    // After this final check the loop moves on to the next slot 4 channel. Once i
                    // reaches ScanSlot4TotalChannel[1], the compare phase is over.
                    if (!Global.ScanSlot4ChannelParameter[1, i].AlarmHighValue.Equals(Global.ScanSlot4ChannelParameterSave[1, i].AlarmHighValue, StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanParameterChangeFlag[1] = true;
                    }
                }
                // This point is reached only when all four loops finish without throwing. One
                // differing field in any channel of any slot is enough: if only slot 4 channel 7's
                // AlarmOut changed, all four slots are still marked and recorded. It is also true
                // if the flag was already set before this call, because nothing above clears it
                // first.
                if (Global.ScanParameterChangeFlag[1] == true)
                {
                    // The send flag is raised before copying and never lowered in this method. If
                    // a copy below throws, this flag stays true, and the change flag also stays
                    // true.
                    Global.ScanParameterSendFlag[1] = true;
                    // Records slot 1's live entries into its Save table, so the next call compares
                    // against what was just marked for sending. Without this, the same difference
                    // would be detected and sent again on every call. The loop uses the current
                    // count, so Save entries beyond a count that has shrunk keep their older
                    // contents.
                    for (int i = 0; i < Global.ScanSlot1TotalChannel[1]; i++)
                    {
                        // For a struct element type this whole-entry assignment copies every
                        // field; for a class it copies the reference.
                        Global.ScanSlot1ChannelParameterSave[1, i] = Global.ScanSlot1ChannelParameter[1, i];
                    }
                    // Slot 2 is recorded with its own count, independently of slot 1's.
                    for (int i = 0; i < Global.ScanSlot2TotalChannel[1]; i++)
                    {
                        Global.ScanSlot2ChannelParameterSave[1, i] = Global.ScanSlot2ChannelParameter[1, i];
                    }
                    // Slot 3 is recorded with its own count; a count of zero leaves its Save table
                    // as it was.
                    for (int i = 0; i < Global.ScanSlot3TotalChannel[1]; i++)
                    {
                        Global.ScanSlot3ChannelParameterSave[1, i] = Global.ScanSlot3ChannelParameter[1, i];
                    }
                    // Slot 4 is recorded last. After this, every counted channel's Save entry
                    // matches its live entry as of this call.
                    for (int i = 0; i < Global.ScanSlot4TotalChannel[1]; i++)
                    {
                        Global.ScanSlot4ChannelParameterSave[1, i] = Global.ScanSlot4ChannelParameter[1, i];
                    }
                    // Lowered only after all four copies succeed, so the next call starts from
                    // false. If it stayed true, every later call would resend and re-record
                    // without any edit. An exception during the copies leaves it true, so the next
                    // call treats the set as changed again.
                    Global.ScanParameterChangeFlag[1] = false;
                }
            }
            catch (Exception ex)
            {
                // The title follows Global.Languare. Value 1 gives a Traditional Chinese title, 2
                // gives a Simplified Chinese one, and any other value, including 0, gives the
                // English one. The message text is ex.Message in every case.
                switch (Global.Languare)
                {
                    case 1:
                        // MessageBox.Show blocks until the user presses OK, so the FormTopMost
                        // calls below run only after the box is closed.
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        // The same message and icon as case 1; only the title text differs.
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        // Any Languare value other than 1 or 2 falls here, so an unset or
                        // unexpected value still shows a message.
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // for SOMETIMES  appears under the other forms once closing MessageBox
                //https://stackoverflow.com/questions/3618884/message-box-alert-on-top-of-all-windows
                Invoke(new FormTopMostHandler(FormTopMost), true);
                // Control.Invoke runs FormTopMost on the thread that owns the form's handle and
                // waits for it to return. The call with true therefore finishes before this call
                // with false starts, and the last value passed is always false.
                Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
    }
}
