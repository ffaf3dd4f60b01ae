/*
 * Detects whether any scan-channel setting has changed since the last saved snapshot, and if so
 * requests that the settings be sent again. The single method walks the channels of four slots.
 * For each channel it compares the live parameter record in the Global arrays with its saved twin,
 * field by field, and raises a shared change flag on any difference. Once all four slots are
 * checked, a raised flag sets the send flag and copies every live record over its saved twin, so
 * the next call compares against the new baseline. Any exception aborts the pass and is shown in a
 * message box whose caption follows the selected language.
 */
using System;
using System.Windows.Forms;

using NationalInstruments.VisaNS;
using NationalInstruments.UI;


using NPOI.SS.Formula.Functions;
using NationalInstruments.Analysis.Math;
using NPOI.SS.Formula.PTG;

namespace DAQ_Data_Logger
{
    /// <summary>
    /// The User Interface for DAQ_Data_Logger
    /// </summary>
    public partial class Form1 : Form
    {
        #region[Settings codes]

        #region[斷線判斷]
        /// <summary>
        /// Returns nothing; all results go into shared Global state.
        /// Global.ScanParameterChangeFlag[0] is read and written, and
        /// Global.ScanParameterSendFlag[0] is raised. The method never resets
        /// ScanParameterChangeFlag[0] to false before comparing. If another part of the program
        /// left it true, the method sends and re-snapshots even when no field differs. Only index 0
        /// of the flag arrays and row 0 of each two-dimensional parameter array are used. Other
        /// rows are neither compared nor copied.
        /// </summary>
        private void ScanParameterChangeDetectHandle1()
        {   // 偵測 參數改變
            // SLOT 1
            try
            {
                // Walks channels 0 through ScanSlot1TotalChannel[0] - 1. With a count of zero,
                // slot 1 contributes nothing and its saved records are left as they are. If the
                // count is larger than the second dimension of either parameter array, the indexer
                // throws IndexOutOfRangeException. That lands in the catch below, and the
                // comparisons for later slots are skipped.
                for (int i = 0; i < Global.ScanSlot1TotalChannel[0]; i++)
                {
                    // Each test can only set the flag to true and never sets it back, so the order
                    // of the tests does not change the outcome. There is no early exit, so every
                    // listed field of every channel is still compared after the first difference.
                    // For example, if only Function differs on channel 3 of slot 1, the flag
                    // becomes true at i = 3 and stays true while the other channels and slots are
                    // compared.
                    if (Global.ScanSlot1ChannelParameter[0, i].Function != Global.ScanSlot1ChannelParameterSave[0, i].Function) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot1ChannelParameter[0, i].Range != Global.ScanSlot1ChannelParameterSave[0, i].Range) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot1ChannelParameter[0, i].Speed != Global.ScanSlot1ChannelParameterSave[0, i].Speed) Global.ScanParameterChangeFlag[0] = true;
                    // These fields use the != operator, so equality means whatever that operator
                    // means for each field's type. For value types that is an exact comparison.
                    // Any difference at all, however small, counts as a change.
                    if (Global.ScanSlot1ChannelParameter[0, i].AutoZeroEnable != Global.ScanSlot1ChannelParameterSave[0, i].AutoZeroEnable) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot1ChannelParameter[0, i].InputR != Global.ScanSlot1ChannelParameterSave[0, i].InputR) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot1ChannelParameter[0, i].TrigDelayAuto != Global.ScanSlot1ChannelParameterSave[0, i].TrigDelayAuto) Global.ScanParameterChangeFlag[0] = true;
                    // TrigDelayAuto and TrigDelay are compared separately. A channel whose delay
                    // value changed while its auto setting stayed the same still raises the flag,
                    // and so does the reverse.
                    if (Global.ScanSlot1ChannelParameter[0, i].TrigDelay != Global.ScanSlot1ChannelParameterSave[0, i].TrigDelay) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot1ChannelParameter[0, i].TempType != Global.ScanSlot1ChannelParameterSave[0, i].TempType) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot1ChannelParameter[0, i].TempUnit != Global.ScanSlot1ChannelParameterSave[0, i].TempUnit) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot1ChannelParameter[0, i].SensorType != Global.ScanSlot1ChannelParameterSave[0, i].SensorType) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot1ChannelParameter[0, i].SimMethod != Global.ScanSlot1ChannelParameterSave[0, i].SimMethod) Global.ScanParameterChangeFlag[0] = true;
                    // The simulation-related fields (method, value, external value, auto value and
                    // offset) each take part in the test on their own. Changing any one of them
                    // alone is enough to raise the flag for the whole instrument.
                    if (Global.ScanSlot1ChannelParameter[0, i].SimValue != Global.ScanSlot1ChannelParameterSave[0, i].SimValue) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot1ChannelParameter[0, i].AutoSimOffsetValue != Global.ScanSlot1ChannelParameterSave[0, i].AutoSimOffsetValue) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot1ChannelParameter[0, i].TempRefUseChannel != Global.ScanSlot1ChannelParameterSave[0, i].TempRefUseChannel) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot1ChannelParameter[0, i].SimValueEXT != Global.ScanSlot1ChannelParameterSave[0, i].SimValueEXT) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot1ChannelParameter[0, i].AutoSimValue != Global.ScanSlot1ChannelParameterSave[0, i].AutoSimValue) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot1ChannelParameter[0, i].AutoSimOffsetValue != Global.ScanSlot1ChannelParameterSave[0, i].AutoSimOffsetValue) Global.ScanParameterChangeFlag[0] = true;
                    // The RTD type, the three user coefficients and the R0 value are compared with
                    // exact equality. A coefficient re-entered with a tiny rounding difference
                    // therefore counts as changed and triggers a resend.
                    if (Global.ScanSlot1ChannelParameter[0, i].RTDType != Global.ScanSlot1ChannelParameterSave[0, i].RTDType) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot1ChannelParameter[0, i].UserRTDAlpha != Global.ScanSlot1ChannelParameterSave[0, i].UserRTDAlpha) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot1ChannelParameter[0, i].UserRTDBeta != Global.ScanSlot1ChannelParameterSave[0, i].UserRTDBeta) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot1ChannelParameter[0, i].UserRTDDelta != Global.ScanSlot1ChannelParameterSave[0, i].UserRTDDelta) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot1ChannelParameter[0, i].RTDR0Value != Global.ScanSlot1ChannelParameterSave[0, i].RTDR0Value) Global.ScanParameterChangeFlag[0] = true;
                    // FreqTimeOutMode is compared here with the same exact equality as its
                    // neighbours, regardless of the channel's Function.
                    if (Global.ScanSlot1ChannelParameter[0, i].FreqTimeOutMode != Global.ScanSlot1ChannelParameterSave[0, i].FreqTimeOutMode) Global.ScanParameterChangeFlag[0] = true;
                    // Thermistor type and the three user coefficients are compared for every
                    // channel. This holds whether or not the channel currently uses a thermistor
                    // function, so editing an unused coefficient still raises the flag.
                    if (Global.ScanSlot1ChannelParameter[0, i].ThermType != Global.ScanSlot1ChannelParameterSave[0, i].ThermType) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot1ChannelParameter[0, i].ThermUserA != Global.ScanSlot1ChannelParameterSave[0, i].ThermUserA) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot1ChannelParameter[0, i].ThermUserB != Global.ScanSlot1ChannelParameterSave[0, i].ThermUserB) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot1ChannelParameter[0, i].ThermUserC != Global.ScanSlot1ChannelParameterSave[0, i].ThermUserC) Global.ScanParameterChangeFlag[0] = true;
                    // The strain-gauge group covers sense method, configuration, type, gauge
                    // factor, Poisson ratio, bridge reference method, voltage and channel, and
                    // gauge resistance. It is compared field by field the same way as the rest. A
                    // difference in any one of these fields is enough.
                    if (Global.ScanSlot1ChannelParameter[0, i].StrainSenseMethod != Global.ScanSlot1ChannelParameterSave[0, i].StrainSenseMethod) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot1ChannelParameter[0, i].StrainSenseConfig != Global.ScanSlot1ChannelParameterSave[0, i].StrainSenseConfig) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot1ChannelParameter[0, i].StrainSenseType != Global.ScanSlot1ChannelParameterSave[0, i].StrainSenseType) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot1ChannelParameter[0, i].StrainGageFactor != Global.ScanSlot1ChannelParameterSave[0, i].StrainGageFactor) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot1ChannelParameter[0, i].StrainPoissonRatio != Global.ScanSlot1ChannelParameterSave[0, i].StrainPoissonRatio) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot1ChannelParameter[0, i].StrainBridgeRefVoltageMethod != Global.ScanSlot1ChannelParameterSave[0, i].StrainBridgeRefVoltageMethod) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot1ChannelParameter[0, i].StrainBridgeRefVoltage != Global.ScanSlot1ChannelParameterSave[0, i].StrainBridgeRefVoltage) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot1ChannelParameter[0, i].StrainBridgeRefChannel != Global.ScanSlot1ChannelParameterSave[0, i].StrainBridgeRefChannel) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot1ChannelParameter[0, i].StrainGageOhms != Global.ScanSlot1ChannelParameterSave[0, i].StrainGageOhms) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot1ChannelParameter[0, i].ScaleEnable != Global.ScanSlot1ChannelParameterSave[0, i].ScaleEnable) Global.ScanParameterChangeFlag[0] = true;
                    // The alarm mode, output and the stop and beep enables are compared exactly.
                    // The alarm limits themselves are text and are handled by the string tests
                    // further down.
                    if (Global.ScanSlot1ChannelParameter[0, i].AlarmMode != Global.ScanSlot1ChannelParameterSave[0, i].AlarmMode) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot1ChannelParameter[0, i].AlarmOut != Global.ScanSlot1ChannelParameterSave[0, i].AlarmOut) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot1ChannelParameter[0, i].AlarmStopEnable != Global.ScanSlot1ChannelParameterSave[0, i].AlarmStopEnable) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot1ChannelParameter[0, i].AlarmBeepEnable != Global.ScanSlot1ChannelParameterSave[0, i].AlarmBeepEnable) Global.ScanParameterChangeFlag[0] = true;
                    // These five fields are compared as strings with
                    // StringComparison.CurrentCultureIgnoreCase, so a change in letter case alone
                    // is not a change. For example, "mV" and "MV" compare equal and leave the flag
                    // as it was. The call is made on the live value: a null live string throws
                    // NullReferenceException and ends up in the catch. A null saved string with a
                    // non-null live one makes Equals return false, which raises the flag.
                    if (!Global.ScanSlot1ChannelParameter[0, i].MathMValue.Equals(Global.ScanSlot1ChannelParameterSave[0, i].MathMValue, StringComparison.CurrentCultureIgnoreCase)) Global.ScanParameterChangeFlag[0] = true;
                    if (!Global.ScanSlot1ChannelParameter[0, i].MathBValue.Equals(Global.ScanSlot1ChannelParameterSave[0, i].MathBValue, StringComparison.CurrentCultureIgnoreCase)) Global.ScanParameterChangeFlag[0] = true;
                    if (!Global.ScanSlot1ChannelParameter[0, i].MathUnit.Equals(Global.ScanSlot1ChannelParameterSave[0, i].MathUnit, StringComparison.CurrentCultureIgnoreCase)) Global.ScanParameterChangeFlag[0] = true;
                    // The limits are compared as text, not as numbers. For example, "1.0" against
                    // "1" is a difference and raises the flag even though both read as the same
                    // number. Leading or trailing spaces also count as differences.
                    if (!Global.ScanSlot1ChannelParameter[0, i].AlarmLowValue.Equals(Global.ScanSlot1ChannelParameterSave[0, i].AlarmLowValue, StringComparison.CurrentCultureIgnoreCase)) Global.ScanParameterChangeFlag[0] = true;
                    if (!Global.ScanSlot1ChannelParameter[0, i].AlarmHighValue.Equals(Global.ScanSlot1ChannelParameterSave[0, i].AlarmHighValue, StringComparison.CurrentCultureIgnoreCase)) Global.ScanParameterChangeFlag[0] = true;
                }
                // SLOT 2
                for (int i = 0; i < Global.ScanSlot2TotalChannel[0]; i++)
                {
                    // Slot 2 repeats the slot 1 field list against its own live and saved arrays,
                    // bounded by ScanSlot2TotalChannel[0]. It raises the same flag index [0]. The
                    // single flag therefore records that something changed, not which slot or
                    // channel changed.
                    if (Global.ScanSlot2ChannelParameter[0, i].Function != Global.ScanSlot2ChannelParameterSave[0, i].Function) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot2ChannelParameter[0, i].Range != Global.ScanSlot2ChannelParameterSave[0, i].Range) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot2ChannelParameter[0, i].Speed != Global.ScanSlot2ChannelParameterSave[0, i].Speed) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot2ChannelParameter[0, i].AutoZeroEnable != Global.ScanSlot2ChannelParameterSave[0, i].AutoZeroEnable) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot2ChannelParameter[0, i].InputR != Global.ScanSlot2ChannelParameterSave[0, i].InputR) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot2ChannelParameter[0, i].TrigDelayAuto != Global.ScanSlot2ChannelParameterSave[0, i].TrigDelayAuto) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot2ChannelParameter[0, i].TrigDelay != Global.ScanSlot2ChannelParameterSave[0, i].TrigDelay) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot2ChannelParameter[0, i].TempType != Global.ScanSlot2ChannelParameterSave[0, i].TempType) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot2ChannelParameter[0, i].TempUnit != Global.ScanSlot2ChannelParameterSave[0, i].TempUnit) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot2ChannelParameter[0, i].SensorType != Global.ScanSlot2ChannelParameterSave[0, i].SensorType) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot2ChannelParameter[0, i].SimMethod != Global.ScanSlot2ChannelParameterSave[0, i].SimMethod) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot2ChannelParameter[0, i].SimValue != Global.ScanSlot2ChannelParameterSave[0, i].SimValue) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot2ChannelParameter[0, i].AutoSimOffsetValue != Global.ScanSlot2ChannelParameterSave[0, i].AutoSimOffsetValue) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot2ChannelParameter[0, i].TempRefUseChannel != Global.ScanSlot2ChannelParameterSave[0, i].TempRefUseChannel) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot2ChannelParameter[0, i].SimValueEXT != Global.ScanSlot2ChannelParameterSave[0, i].SimValueEXT) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot2ChannelParameter[0, i].AutoSimValue != Global.ScanSlot2ChannelParameterSave[0, i].AutoSimValue) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot2ChannelParameter[0, i].AutoSimOffsetValue != Global.ScanSlot2ChannelParameterSave[0, i].AutoSimOffsetValue) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot2ChannelParameter[0, i].RTDType != Global.ScanSlot2ChannelParameterSave[0, i].RTDType) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot2ChannelParameter[0, i].UserRTDAlpha != Global.ScanSlot2ChannelParameterSave[0, i].UserRTDAlpha) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot2ChannelParameter[0, i].UserRTDBeta != Global.ScanSlot2ChannelParameterSave[0, i].UserRTDBeta) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot2ChannelParameter[0, i].UserRTDDelta != Global.ScanSlot2ChannelParameterSave[0, i].UserRTDDelta) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot2ChannelParameter[0, i].RTDR0Value != Global.ScanSlot2ChannelParameterSave[0, i].RTDR0Value) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot2ChannelParameter[0, i].FreqTimeOutMode != Global.ScanSlot2ChannelParameterSave[0, i].FreqTimeOutMode) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot2ChannelParameter[0, i].ThermType != Global.ScanSlot2ChannelParameterSave[0, i].ThermType) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot2ChannelParameter[0, i].ThermUserA != Global.ScanSlot2ChannelParameterSave[0, i].ThermUserA) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot2ChannelParameter[0, i].ThermUserB != Global.ScanSlot2ChannelParameterSave[0, i].ThermUserB) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot2ChannelParameter[0, i].ThermUserC != Global.ScanSlot2ChannelParameterSave[0, i].ThermUserC) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot2ChannelParameter[0, i].StrainSenseMethod != Global.ScanSlot2ChannelParameterSave[0, i].StrainSenseMethod) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot2ChannelParameter[0, i].StrainSenseConfig != Global.ScanSlot2ChannelParameterSave[0, i].StrainSenseConfig) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot2ChannelParameter[0, i].StrainSenseType != Global.ScanSlot2ChannelParameterSave[0, i].StrainSenseType) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot2ChannelParameter[0, i].StrainGageFactor != Global.ScanSlot2ChannelParameterSave[0, i].StrainGageFactor) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot2ChannelParameter[0, i].StrainPoissonRatio != Global.ScanSlot2ChannelParameterSave[0, i].StrainPoissonRatio) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot2ChannelParameter[0, i].StrainBridgeRefVoltageMethod != Global.ScanSlot2ChannelParameterSave[0, i].StrainBridgeRefVoltageMethod) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot2ChannelParameter[0, i].StrainBridgeRefVoltage != Global.ScanSlot2ChannelParameterSave[0, i].StrainBridgeRefVoltage) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot2ChannelParameter[0, i].StrainBridgeRefChannel != Global.ScanSlot2ChannelParameterSave[0, i].StrainBridgeRefChannel) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot2ChannelParameter[0, i].StrainGageOhms != Global.ScanSlot2ChannelParameterSave[0, i].StrainGageOhms) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot2ChannelParameter[0, i].ScaleEnable != Global.ScanSlot2ChannelParameterSave[0, i].ScaleEnable) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot2ChannelParameter[0, i].AlarmMode != Global.ScanSlot2ChannelParameterSave[0, i].AlarmMode) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot2ChannelParameter[0, i].AlarmOut != Global.ScanSlot2ChannelParameterSave[0, i].AlarmOut) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot2ChannelParameter[0, i].AlarmStopEnable != Global.ScanSlot2ChannelParameterSave[0, i].AlarmStopEnable) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot2ChannelParameter[0, i].AlarmBeepEnable != Global.ScanSlot2ChannelParameterSave[0, i].AlarmBeepEnable) Global.ScanParameterChangeFlag[0] = true;
                    if (!Global.ScanSlot2ChannelParameter[0, i].MathMValue.Equals(Global.ScanSlot2ChannelParameterSave[0, i].MathMValue, StringComparison.CurrentCultureIgnoreCase)) Global.ScanParameterChangeFlag[0] = true;
                    if (!Global.ScanSlot2ChannelParameter[0, i].MathBValue.Equals(Global.ScanSlot2ChannelParameterSave[0, i].MathBValue, StringComparison.CurrentCultureIgnoreCase)) Global.ScanParameterChangeFlag[0] = true;
                    if (!Global.ScanSlot2ChannelParameter[0, i].MathUnit.Equals(Global.ScanSlot2ChannelParameterSave[0, i].MathUnit, StringComparison.CurrentCultureIgnoreCase)) Global.ScanParameterChangeFlag[0] = true;
                    if (!Global.ScanSlot2ChannelParameter[0, i].AlarmLowValue.Equals(Global.ScanSlot2ChannelParameterSave[0, i].AlarmLowValue, StringComparison.CurrentCultureIgnoreCase)) Global.ScanParameterChangeFlag[0] = true;
                    if (!Global.ScanSlot2ChannelParameter[0, i].AlarmHighValue.Equals(Global.ScanSlot2ChannelParameterSave[0, i].AlarmHighValue, StringComparison.CurrentCultureIgnoreCase)) Global.ScanParameterChangeFlag[0] = true;
                }
                // SLOT 3
                for (int i = 0; i < Global.ScanSlot3TotalChannel[0]; i++)
                {
                    // Slot 3 runs the same per-field comparison over its own arrays, bounded by
                    // ScanSlot3TotalChannel[0]. If an exception occurs here after slot 1 or 2 has
                    // already raised the flag, the flag stays true but no snapshot is taken. The
                    // next successful call then sends and copies even if nothing else changes.
                    if (Global.ScanSlot3ChannelParameter[0, i].Function != Global.ScanSlot3ChannelParameterSave[0, i].Function) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot3ChannelParameter[0, i].Range != Global.ScanSlot3ChannelParameterSave[0, i].Range) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot3ChannelParameter[0, i].Speed != Global.ScanSlot3ChannelParameterSave[0, i].Speed) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot3ChannelParameter[0, i].AutoZeroEnable != Global.ScanSlot3ChannelParameterSave[0, i].AutoZeroEnable) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot3ChannelParameter[0, i].InputR != Global.ScanSlot3ChannelParameterSave[0, i].InputR) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot3ChannelParameter[0, i].TrigDelayAuto != Global.ScanSlot3ChannelParameterSave[0, i].TrigDelayAuto) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot3ChannelParameter[0, i].TrigDelay != Global.ScanSlot3ChannelParameterSave[0, i].TrigDelay) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot3ChannelParameter[0, i].TempType != Global.ScanSlot3ChannelParameterSave[0, i].TempType) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot3ChannelParameter[0, i].TempUnit != Global.ScanSlot3ChannelParameterSave[0, i].TempUnit) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot3ChannelParameter[0, i].SensorType != Global.ScanSlot3ChannelParameterSave[0, i].SensorType) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot3ChannelParameter[0, i].SimMethod != Global.ScanSlot3ChannelParameterSave[0, i].SimMethod) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot3ChannelParameter[0, i].SimValue != Global.ScanSlot3ChannelParameterSave[0, i].SimValue) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot3ChannelParameter[0, i].AutoSimOffsetValue != Global.ScanSlot3ChannelParameterSave[0, i].AutoSimOffsetValue) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot3ChannelParameter[0, i].TempRefUseChannel != Global.ScanSlot3ChannelParameterSave[0, i].TempRefUseChannel) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot3ChannelParameter[0, i].SimValueEXT != Global.ScanSlot3ChannelParameterSave[0, i].SimValueEXT) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot3ChannelParameter[0, i].AutoSimValue != Global.ScanSlot3ChannelParameterSave[0, i].AutoSimValue) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot3ChannelParameter[0, i].AutoSimOffsetValue != Global.ScanSlot3ChannelParameterSave[0, i].AutoSimOffsetValue) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot3ChannelParameter[0, i].RTDType != Global.ScanSlot3ChannelParameterSave[0, i].RTDType) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot3ChannelParameter[0, i].UserRTDAlpha != Global.ScanSlot3ChannelParameterSave[0, i].UserRTDAlpha) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot3ChannelParameter[0, i].UserRTDBeta != Global.ScanSlot3ChannelParameterSave[0, i].UserRTDBeta) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot3ChannelParameter[0, i].UserRTDDelta != Global.ScanSlot3ChannelParameterSave[0, i].UserRTDDelta) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot3ChannelParameter[0, i].RTDR0Value != Global.ScanSlot3ChannelParameterSave[0, i].RTDR0Value) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot3ChannelParameter[0, i].FreqTimeOutMode != Global.ScanSlot3ChannelParameterSave[0, i].FreqTimeOutMode) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot3ChannelParameter[0, i].ThermType != Global.ScanSlot3ChannelParameterSave[0, i].ThermType) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot3ChannelParameter[0, i].ThermUserA != Global.ScanSlot3ChannelParameterSave[0, i].ThermUserA) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot3ChannelParameter[0, i].ThermUserB != Global.ScanSlot3ChannelParameterSave[0, i].ThermUserB) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot3ChannelParameter[0, i].ThermUserC != Global.ScanSlot3ChannelParameterSave[0, i].ThermUserC) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot3ChannelParameter[0, i].StrainSenseMethod != Global.ScanSlot3ChannelParameterSave[0, i].StrainSenseMethod) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot3ChannelParameter[0, i].StrainSenseConfig != Global.ScanSlot3ChannelParameterSave[0, i].StrainSenseConfig) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot3ChannelParameter[0, i].StrainSenseType != Global.ScanSlot3ChannelParameterSave[0, i].StrainSenseType) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot3ChannelParameter[0, i].StrainGageFactor != Global.ScanSlot3ChannelParameterSave[0, i].StrainGageFactor) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot3ChannelParameter[0, i].StrainPoissonRatio != Global.ScanSlot3ChannelParameterSave[0, i].StrainPoissonRatio) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot3ChannelParameter[0, i].StrainBridgeRefVoltageMethod != Global.ScanSlot3ChannelParameterSave[0, i].StrainBridgeRefVoltageMethod) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot3ChannelParameter[0, i].StrainBridgeRefVoltage != Global.ScanSlot3ChannelParameterSave[0, i].StrainBridgeRefVoltage) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot3ChannelParameter[0, i].StrainBridgeRefChannel != Global.ScanSlot3ChannelParameterSave[0, i].StrainBridgeRefChannel) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot3ChannelParameter[0, i].StrainGageOhms != Global.ScanSlot3ChannelParameterSave[0, i].StrainGageOhms) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot3ChannelParameter[0, i].ScaleEnable != Global.ScanSlot3ChannelParameterSave[0, i].ScaleEnable) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot3ChannelParameter[0, i].AlarmMode != Global.ScanSlot3ChannelParameterSave[0, i].AlarmMode) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot3ChannelParameter[0, i].AlarmOut != Global.ScanSlot3ChannelParameterSave[0, i].AlarmOut) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot3ChannelParameter[0, i].AlarmStopEnable != Global.ScanSlot3ChannelParameterSave[0, i].AlarmStopEnable) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot3ChannelParameter[0, i].AlarmBeepEnable != Global.ScanSlot3ChannelParameterSave[0, i].AlarmBeepEnable) Global.ScanParameterChangeFlag[0] = true;
                    if (!Global.ScanSlot3ChannelParameter[0, i].MathMValue.Equals(Global.ScanSlot3ChannelParameterSave[0, i].MathMValue, StringComparison.CurrentCultureIgnoreCase)) Global.ScanParameterChangeFlag[0] = true;
                    if (!Global.ScanSlot3ChannelParameter[0, i].MathBValue.Equals(Global.ScanSlot3ChannelParameterSave[0, i].MathBValue, StringComparison.CurrentCultureIgnoreCase)) Global.ScanParameterChangeFlag[0] = true;
                    if (!Global.ScanSlot3ChannelParameter[0, i].MathUnit.Equals(Global.ScanSlot3ChannelParameterSave[0, i].MathUnit, StringComparison.CurrentCultureIgnoreCase)) Global.ScanParameterChangeFlag[0] = true;
                    if (!Global.ScanSlot3ChannelParameter[0, i].AlarmLowValue.Equals(Global.ScanSlot3ChannelParameterSave[0, i].AlarmLowValue, StringComparison.CurrentCultureIgnoreCase)) Global.ScanParameterChangeFlag[0] = true;
                    if (!Global.ScanSlot3ChannelParameter[0, i].AlarmHighValue.Equals(Global.ScanSlot3ChannelParameterSave[0, i].AlarmHighValue, StringComparison.CurrentCultureIgnoreCase)) Global.ScanParameterChangeFlag[0] = true;
                }
                // SLOT 4
                for (int i = 0; i < Global.ScanSlot4TotalChannel[0]; i++)
                {
                    // Slot 4 is the last comparison loop, bounded by ScanSlot4TotalChannel[0]. The
                    // decision below is made only after all four slots have been compared without
                    // an exception.
                    if (Global.ScanSlot4ChannelParameter[0, i].Function != Global.ScanSlot4ChannelParameterSave[0, i].Function) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot4ChannelParameter[0, i].Range != Global.ScanSlot4ChannelParameterSave[0, i].Range) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot4ChannelParameter[0, i].Speed != Global.ScanSlot4ChannelParameterSave[0, i].Speed) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot4ChannelParameter[0, i].AutoZeroEnable != Global.ScanSlot4ChannelParameterSave[0, i].AutoZeroEnable) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot4ChannelParameter[0, i].InputR != Global.ScanSlot4ChannelParameterSave[0, i].InputR) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot4ChannelParameter[0, i].TrigDelayAuto != Global.ScanSlot4ChannelParameterSave[0, i].TrigDelayAuto) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot4ChannelParameter[0, i].TrigDelay != Global.ScanSlot4ChannelParameterSave[0, i].TrigDelay) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot4ChannelParameter[0, i].TempType != Global.ScanSlot4ChannelParameterSave[0, i].TempType) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot4ChannelParameter[0, i].TempUnit != Global.ScanSlot4ChannelParameterSave[0, i].TempUnit) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot4ChannelParameter[0, i].SensorType != Global.ScanSlot4ChannelParameterSave[0, i].SensorType) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot4ChannelParameter[0, i].SimMethod != Global.ScanSlot4ChannelParameterSave[0, i].SimMethod) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot4ChannelParameter[0, i].SimValue != Global.ScanSlot4ChannelParameterSave[0, i].SimValue) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot4ChannelParameter[0, i].AutoSimOffsetValue != Global.ScanSlot4ChannelParameterSave[0, i].AutoSimOffsetValue) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot4ChannelParameter[0, i].TempRefUseChannel != Global.ScanSlot4ChannelParameterSave[0, i].TempRefUseChannel) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot4ChannelParameter[0, i].SimValueEXT != Global.ScanSlot4ChannelParameterSave[0, i].SimValueEXT) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot4ChannelParameter[0, i].AutoSimValue != Global.ScanSlot4ChannelParameterSave[0, i].AutoSimValue) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot4ChannelParameter[0, i].AutoSimOffsetValue != Global.ScanSlot4ChannelParameterSave[0, i].AutoSimOffsetValue) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot4ChannelParameter[0, i].RTDType != Global.ScanSlot4ChannelParameterSave[0, i].RTDType) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot4ChannelParameter[0, i].UserRTDAlpha != Global.ScanSlot4ChannelParameterSave[0, i].UserRTDAlpha) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot4ChannelParameter[0, i].UserRTDBeta != Global.ScanSlot4ChannelParameterSave[0, i].UserRTDBeta) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot4ChannelParameter[0, i].UserRTDDelta != Global.ScanSlot4ChannelParameterSave[0, i].UserRTDDelta) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot4ChannelParameter[0, i].RTDR0Value != Global.ScanSlot4ChannelParameterSave[0, i].RTDR0Value) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot4ChannelParameter[0, i].FreqTimeOutMode != Global.ScanSlot4ChannelParameterSave[0, i].FreqTimeOutMode) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot4ChannelParameter[0, i].ThermType != Global.ScanSlot4ChannelParameterSave[0, i].ThermType) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot4ChannelParameter[0, i].ThermUserA != Global.ScanSlot4ChannelParameterSave[0, i].ThermUserA) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot4ChannelParameter[0, i].ThermUserB != Global.ScanSlot4ChannelParameterSave[0, i].ThermUserB) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot4ChannelParameter[0, i].ThermUserC != Global.ScanSlot4ChannelParameterSave[0, i].ThermUserC) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot4ChannelParameter[0, i].StrainSenseMethod != Global.ScanSlot4ChannelParameterSave[0, i].StrainSenseMethod) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot4ChannelParameter[0, i].StrainSenseConfig != Global.ScanSlot4ChannelParameterSave[0, i].StrainSenseConfig) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot4ChannelParameter[0, i].StrainSenseType != Global.ScanSlot4ChannelParameterSave[0, i].StrainSenseType) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot4ChannelParameter[0, i].StrainGageFactor != Global.ScanSlot4ChannelParameterSave[0, i].StrainGageFactor) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot4ChannelParameter[0, i].StrainPoissonRatio != Global.ScanSlot4ChannelParameterSave[0, i].StrainPoissonRatio) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot4ChannelParameter[0, i].StrainBridgeRefVoltageMethod != Global.ScanSlot4ChannelParameterSave[0, i].StrainBridgeRefVoltageMethod) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot4ChannelParameter[0, i].StrainBridgeRefVoltage != Global.ScanSlot4ChannelParameterSave[0, i].StrainBridgeRefVoltage) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot4ChannelParameter[0, i].StrainBridgeRefChannel != Global.ScanSlot4ChannelParameterSave[0, i].StrainBridgeRefChannel) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot4ChannelParameter[0, i].StrainGageOhms != Global.ScanSlot4ChannelParameterSave[0, i].StrainGageOhms) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot4ChannelParameter[0, i].ScaleEnable != Global.ScanSlot4ChannelParameterSave[0, i].ScaleEnable) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot4ChannelParameter[0, i].AlarmMode != Global.ScanSlot4ChannelParameterSave[0, i].AlarmMode) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot4ChannelParameter[0, i].AlarmOut != Global.ScanSlot4ChannelParameterSave[0, i].AlarmOut) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot4ChannelParameter[0, i].AlarmStopEnable != Global.ScanSlot4ChannelParameterSave[0, i].AlarmStopEnable) Global.ScanParameterChangeFlag[0] = true;
                    if (Global.ScanSlot4ChannelParameter[0, i].AlarmBeepEnable != Global.ScanSlot4ChannelParameterSave[0, i].AlarmBeepEnable) Global.ScanParameterChangeFlag[0] = true;
                    if (!Global.ScanSlot4ChannelParameter[0, i].MathMValue.Equals(Global.ScanSlot4ChannelParameterSave[0, i].MathMValue, StringComparison.CurrentCultureIgnoreCase)) Global.ScanParameterChangeFlag[0] = true;
                    if (!Global.ScanSlot4ChannelParameter[0, i].MathBValue.Equals(Global.ScanSlot4ChannelParameterSave[0, i].MathBValue, StringComparison.CurrentCultureIgnoreCase)) Global.ScanParameterChangeFlag[0] = true;
                    if (!Global.ScanSlot4ChannelParameter[0, i].MathUnit.Equals(Global.ScanSlot4ChannelParameterSave[0, i].MathUnit, StringComparison.CurrentCultureIgnoreCase)) Global.ScanParameterChangeFlag[0] = true;
                    if (!Global.ScanSlot4ChannelParameter[0, i].AlarmLowValue.Equals(Global.ScanSlot4ChannelParameterSave[0, i].AlarmLowValue, StringComparison.CurrentCultureIgnoreCase)) Global.ScanParameterChangeFlag[0] = true;
                    if (!Global.ScanSlot4ChannelParameter[0, i].AlarmHighValue.Equals(Global.ScanSlot4ChannelParameterSave[0, i].AlarmHighValue, StringComparison.CurrentCultureIgnoreCase)) Global.ScanParameterChangeFlag[0] = true;
                }
                // This point is reached only after every comparison finished without throwing. A
                // true flag means that at least one field differed in some slot, or that the flag
                // was already true on entry.
                if (Global.ScanParameterChangeFlag[0] == true)
                {
                    // Raising the send flag is the only output signal for other code. This method
                    // never clears it, so consuming and resetting it is left to whatever reads it.
                    Global.ScanParameterSendFlag[0] = true;
                    // The snapshot copies over the same channel ranges that were compared, one
                    // slot after another. Saved records at indexes at or beyond each slot's
                    // channel count keep their old contents.
                    for (int i = 0; i < Global.ScanSlot1TotalChannel[0]; i++)
                    {
                        // Element assignment replaces the saved slot with the live record. If the
                        // element type is a struct, the saved side gets its own copy. If it is a
                        // class, both arrays afterwards refer to the same object, and later edits
                        // through either array show up in both.
                        Global.ScanSlot1ChannelParameterSave[0, i] = Global.ScanSlot1ChannelParameter[0, i];
                    }
                    for (int i = 0; i < Global.ScanSlot2TotalChannel[0]; i++)
                    {
                        Global.ScanSlot2ChannelParameterSave[0, i] = Global.ScanSlot2ChannelParameter[0, i];
                    }
                    for (int i = 0; i < Global.ScanSlot3TotalChannel[0]; i++)
                    {
                        Global.ScanSlot3ChannelParameterSave[0, i] = Global.ScanSlot3ChannelParameter[0, i];
                    }
                    for (int i = 0; i < Global.ScanSlot4TotalChannel[0]; i++)
                    {
                        Global.ScanSlot4ChannelParameterSave[0, i] = Global.ScanSlot4ChannelParameter[0, i];
                    }
                    // The change flag is cleared only after all four copy loops succeed. If a copy
                    // throws part way, the flag stays true and the send flag is already set. The
                    // next call then repeats the full copy. A call that finds no difference after
                    // this leaves both the flag and the snapshot untouched.
                    Global.ScanParameterChangeFlag[0] = false;
                }
            }
            catch (Exception e1)
            {
                // Any exception from the comparisons or the copies arrives here, and the rest of
                // the pass is abandoned. The exception message is shown to the user. The caption
                // is chosen from Global.Languare by comparing it with the LanguareDef values cast
                // to int.
                switch (Global.Languare)
                {
                    // The Chinese setting uses a traditional-character caption.
                    case (int)LanguareDef.Chinese:
                        System.Windows.Forms.MessageBox.Show(e1.Message, "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                    // The ChineseS setting uses a simplified-character caption.
                    case (int)LanguareDef.ChineseS:
                        System.Windows.Forms.MessageBox.Show(e1.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                    // Any Languare value not matched above, including one outside the defined enum
                    // range, falls back to the English caption "ERROR".
                    default:
                        System.Windows.Forms.MessageBox.Show(e1.Message, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                };
                // MessageBox.Show is called on whatever thread runs this method. After the box is
                // dismissed, FormTopMost is called through Invoke, which runs it on the form's UI
                // thread and waits for it to finish. Invoke can throw if the form's handle has not
                // been created or has been destroyed, and nothing here catches that.
                this.Invoke(new FormTopMostHandler(FormTopMost), new Object[] { true });
                // The second call passes false right after the first passed true, so the two calls
                // run back to back in this order on the UI thread. They leave the form in whatever
                // state FormTopMost sets for false.
                this.Invoke(new FormTopMostHandler(FormTopMost), new Object[] { false });
            }
        }

        #endregion

        #endregion
    }
}
