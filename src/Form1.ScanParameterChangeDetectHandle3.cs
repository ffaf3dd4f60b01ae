/*
 * Compares the live channel settings in Global for four slots against a saved copy, field by
 * field, always at index 2 of the first array dimension, and records any difference in
 * Global.ScanParameterChangeFlag[2]. After all four slots are checked, a true flag raises
 * Global.ScanParameterSendFlag[2]. It then overwrites the saved copy with the live settings, so
 * the next call compares against them, and lowers the change flag again. Detection must finish
 * before the copy, because the copy erases the differences the comparisons look for. Any exception
 * stops the work at that point; it is reported in a message box whose caption follows
 * Global.Languare, then FormTopMost is called twice through Invoke.
 */
using System;
using System.Windows.Forms;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.Analysis.Math;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        #region Routine
        /// <summary>
        /// Takes no arguments and returns nothing; every input and output is a static field of
        /// Global. ScanSlot1TotalChannel[2] through ScanSlot4TotalChannel[2] set how many entries
        /// of each slot's arrays are read, so they must not exceed the second dimension of the
        /// matching ChannelParameter and ChannelParameterSave arrays. For example, counts of 8, 0,
        /// 16 and 0 compare 8 channels in slot 1 and 16 in slot 3 and skip slots 2 and 4. If
        /// anything differs, the same 8 and 16 entries are copied back.
        /// </summary>
        private void ScanParameterChangeDetectHandle3()
        {
            // Loop index for the four detection loops; each for statement resets it to 0, so no
            // value carries over from one slot to the next.
            int i;
            // Separate index used only by the four copy loops that run after a change is found.
            int count;

            // One try block spans detection, the snapshot copy and the flag reset. An exception at
            // any point skips every step after it, for example an index past the end of a
            // parameter array or a null text field. The change flag may then be left true and the
            // saved copy partly updated; the catch block below only reports the error.
            try
            {
                #region // 偵測通道1至4參數是否被改變 //
                #region // 偵測是否被改變(slot 1) //
                // Walks slot 1 from channel 0 up to, but not including, ScanSlot1TotalChannel[2].
                // A count of zero or less skips the loop. A count larger than the array's second
                // dimension throws IndexOutOfRangeException, which lands in the catch block. There
                // is no break once a difference is found, so every listed field of every channel
                // is still read after the flag is true. The result is the same either way, because
                // each test can only set the flag, never clear it.
                for (i = 0; i < Global.ScanSlot1TotalChannel[2]; i++)
                {
                    // Function is the first field compared with the != operator of its type. One
                    // differing field on one channel is enough. If channel 5 has a new Function
                    // while every other field on every channel matches, the flag still becomes
                    // true, and the whole snapshot for all four slots is rewritten below.
                    if (Global.ScanSlot1ChannelParameter[2, i].Function !=
                        Global.ScanSlot1ChannelParameterSave[2, i].Function)
                        Global.ScanParameterChangeFlag[2] = true;

                    // Range, Speed, AutoZeroEnable, InputR, TrigDelayAuto and TrigDelay are each
                    // tested on their own. Changing several of them at once yields the same single
                    // true flag as changing one; nothing records which field or how many fields
                    // differed.
                    if (Global.ScanSlot1ChannelParameter[2, i].Range !=
                        Global.ScanSlot1ChannelParameterSave[2, i].Range)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot1ChannelParameter[2, i].Speed !=
                        Global.ScanSlot1ChannelParameterSave[2, i].Speed)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot1ChannelParameter[2, i].AutoZeroEnable !=
                        Global.ScanSlot1ChannelParameterSave[2, i].AutoZeroEnable)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot1ChannelParameter[2, i].InputR !=
                        Global.ScanSlot1ChannelParameterSave[2, i].InputR)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot1ChannelParameter[2, i].TrigDelayAuto !=
                        Global.ScanSlot1ChannelParameterSave[2, i].TrigDelayAuto)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot1ChannelParameter[2, i].TrigDelay !=
                        Global.ScanSlot1ChannelParameterSave[2, i].TrigDelay)
                        Global.ScanParameterChangeFlag[2] = true;

                    // TempType through AutoSimValue are checked next. No tolerance is applied in
                    // this code; the outcome is whatever each field's != operator returns for the
                    // two stored values.
                    if (Global.ScanSlot1ChannelParameter[2, i].TempType !=
                        Global.ScanSlot1ChannelParameterSave[2, i].TempType)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot1ChannelParameter[2, i].TempUnit !=
                        Global.ScanSlot1ChannelParameterSave[2, i].TempUnit)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot1ChannelParameter[2, i].SensorType !=
                        Global.ScanSlot1ChannelParameterSave[2, i].SensorType)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot1ChannelParameter[2, i].SimMethod !=
                        Global.ScanSlot1ChannelParameterSave[2, i].SimMethod)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot1ChannelParameter[2, i].SimValue !=
                        Global.ScanSlot1ChannelParameterSave[2, i].SimValue)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot1ChannelParameter[2, i].AutoSimOffsetValue !=
                        Global.ScanSlot1ChannelParameterSave[2, i].AutoSimOffsetValue)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot1ChannelParameter[2, i].TempRefUseChannel !=
                        Global.ScanSlot1ChannelParameterSave[2, i].TempRefUseChannel)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot1ChannelParameter[2, i].SimValueEXT !=
                        Global.ScanSlot1ChannelParameterSave[2, i].SimValueEXT)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot1ChannelParameter[2, i].AutoSimValue !=
                        Global.ScanSlot1ChannelParameterSave[2, i].AutoSimValue)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot1ChannelParameter[2, i].AutoSimOffsetValue !=
                        Global.ScanSlot1ChannelParameterSave[2, i].AutoSimOffsetValue)
                        Global.ScanParameterChangeFlag[2] = true;

                    // RTDType, the three UserRTD coefficients and RTDR0Value form the next group.
                    // No test here depends on Function or any other field. A change to these
                    // values therefore raises the flag whatever the channel is set to measure.
                    if (Global.ScanSlot1ChannelParameter[2, i].RTDType !=
                        Global.ScanSlot1ChannelParameterSave[2, i].RTDType)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot1ChannelParameter[2, i].UserRTDAlpha !=
                        Global.ScanSlot1ChannelParameterSave[2, i].UserRTDAlpha)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot1ChannelParameter[2, i].UserRTDBeta !=
                        Global.ScanSlot1ChannelParameterSave[2, i].UserRTDBeta)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot1ChannelParameter[2, i].UserRTDDelta !=
                        Global.ScanSlot1ChannelParameterSave[2, i].UserRTDDelta)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot1ChannelParameter[2, i].RTDR0Value !=
                        Global.ScanSlot1ChannelParameterSave[2, i].RTDR0Value)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot1ChannelParameter[2, i].FreqTimeOutMode !=
                        Global.ScanSlot1ChannelParameterSave[2, i].FreqTimeOutMode)
                        Global.ScanParameterChangeFlag[2] = true;

                    // ThermType and ThermUserA, ThermUserB and ThermUserC are compared one by one;
                    // there is no whole-object comparison. A field added to the parameter type is
                    // not detected until a matching test is written in all four slot loops.
                    if (Global.ScanSlot1ChannelParameter[2, i].ThermType !=
                        Global.ScanSlot1ChannelParameterSave[2, i].ThermType)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot1ChannelParameter[2, i].ThermUserA !=
                        Global.ScanSlot1ChannelParameterSave[2, i].ThermUserA)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot1ChannelParameter[2, i].ThermUserB !=
                        Global.ScanSlot1ChannelParameterSave[2, i].ThermUserB)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot1ChannelParameter[2, i].ThermUserC !=
                        Global.ScanSlot1ChannelParameterSave[2, i].ThermUserC)
                        Global.ScanParameterChangeFlag[2] = true;

                    
                    // The strain fields, StrainSenseMethod through StrainGageOhms, follow. The
                    // index here is written as [ 2] with a space, which C# reads the same as [2],
                    // so this sets the same flag element as every other test in the method.
                    if (Global.ScanSlot1ChannelParameter[2, i].StrainSenseMethod != 
                        Global.ScanSlot1ChannelParameterSave[2, i].StrainSenseMethod)
                        Global.ScanParameterChangeFlag[ 2] = true;
                        
                    if (Global.ScanSlot1ChannelParameter[2, i].StrainSenseConfig !=
                        Global.ScanSlot1ChannelParameterSave[2, i].StrainSenseConfig)
                        Global.ScanParameterChangeFlag[2] = true;
                        
                    if (Global.ScanSlot1ChannelParameter[2, i].StrainSenseType !=
                       Global.ScanSlot1ChannelParameterSave[2, i].StrainSenseType)
                        Global.ScanParameterChangeFlag[2] = true;
            
                    if (Global.ScanSlot1ChannelParameter[2, i].StrainGageFactor !=
                        Global.ScanSlot1ChannelParameterSave[2, i].StrainGageFactor)
                        Global.ScanParameterChangeFlag[2] = true;
                        
                    if (Global.ScanSlot1ChannelParameter[2, i].StrainPoissonRatio !=
                        Global.ScanSlot1ChannelParameterSave[2, i].StrainPoissonRatio)
                        Global.ScanParameterChangeFlag[2] = true;
                        
                    if (Global.ScanSlot1ChannelParameter[2, i].StrainBridgeRefVoltageMethod !=
                        Global.ScanSlot1ChannelParameterSave[2, i].StrainBridgeRefVoltageMethod)
                        Global.ScanParameterChangeFlag[2] = true;
                        
                    if (Global.ScanSlot1ChannelParameter[2, i].StrainBridgeRefVoltage !=
                        Global.ScanSlot1ChannelParameterSave[2, i].StrainBridgeRefVoltage)
                        Global.ScanParameterChangeFlag[2] = true;
                        
                    if (Global.ScanSlot1ChannelParameter[2, i].StrainBridgeRefChannel !=
                        Global.ScanSlot1ChannelParameterSave[2, i].StrainBridgeRefChannel)
                        Global.ScanParameterChangeFlag[2] = true;
                        
                    if (Global.ScanSlot1ChannelParameter[2, i].StrainGageOhms !=
                        Global.ScanSlot1ChannelParameterSave[2, i].StrainGageOhms)
                        Global.ScanParameterChangeFlag[2] = true;    
                    

                    // ScaleEnable and the alarm settings close the operator-based comparisons.
                    // Only the on/off state of scaling is compared with !=; MathMValue, MathBValue
                    // and MathUnit are compared as text below.
                    if (Global.ScanSlot1ChannelParameter[2, i].ScaleEnable != 
                        Global.ScanSlot1ChannelParameterSave[2, i].ScaleEnable)
                        Global.ScanParameterChangeFlag[2] = true;
                        
                    if (Global.ScanSlot1ChannelParameter[2, i].AlarmMode !=
                        Global.ScanSlot1ChannelParameterSave[2, i].AlarmMode)
                        Global.ScanParameterChangeFlag[2] = true;
                        
                    // AlarmOut, AlarmStopEnable and AlarmBeepEnable are compared like the other
                    // settings. Toggling only the beep or stop behaviour of an alarm therefore
                    // also triggers a send request and a full snapshot copy.
                    if (Global.ScanSlot1ChannelParameter[2, i].AlarmOut !=
                       Global.ScanSlot1ChannelParameterSave[2, i].AlarmOut)
                        Global.ScanParameterChangeFlag[2] = true;
            
                    if (Global.ScanSlot1ChannelParameter[2, i].AlarmStopEnable !=
                        Global.ScanSlot1ChannelParameterSave[2, i].AlarmStopEnable)
                        Global.ScanParameterChangeFlag[2] = true;
                        
                    if (Global.ScanSlot1ChannelParameter[2, i].AlarmBeepEnable !=
                        Global.ScanSlot1ChannelParameterSave[2, i].AlarmBeepEnable)
                        Global.ScanParameterChangeFlag[2] = true;
                        

                    // The text fields use string.Equals with
                    // StringComparison.CurrentCultureIgnoreCase instead of !=, so a difference
                    // only in letter case is not a change: a saved MathUnit of "mV" and a live
                    // "MV" compare equal. Equals is called on the live value, so a null there
                    // throws NullReferenceException and ends in the catch block. A null saved
                    // value against a non-null live value simply returns false and sets the flag.
                    if (!Global.ScanSlot1ChannelParameter[2, i].MathMValue.Equals(
                                      Global.ScanSlot1ChannelParameterSave[2, i].MathMValue,
                                      StringComparison.CurrentCultureIgnoreCase))
                        Global.ScanParameterChangeFlag[2] = true;

                    if (!Global.ScanSlot1ChannelParameter[2, i].MathBValue.Equals(
                                      Global.ScanSlot1ChannelParameterSave[2, i].MathBValue,
                                      StringComparison.CurrentCultureIgnoreCase))
                        Global.ScanParameterChangeFlag[2] = true;

                    if (!Global.ScanSlot1ChannelParameter[2, i].MathUnit.Equals(
                                      Global.ScanSlot1ChannelParameterSave[2, i].MathUnit,
                                      StringComparison.CurrentCultureIgnoreCase))
                        Global.ScanParameterChangeFlag[2] = true;
                        
                    // The alarm limits are compared as text, not as numbers, so equal values
                    // written differently still count as changes. A saved "1.0" against a live "1"
                    // fails Equals and sets the flag. "1E3" against "1e3" passes, because only
                    // letter case differs.
                    if (!Global.ScanSlot1ChannelParameter[2, i].AlarmLowValue.Equals(
                                      Global.ScanSlot1ChannelParameterSave[2, i].AlarmLowValue,
                                      StringComparison.CurrentCultureIgnoreCase))
                        Global.ScanParameterChangeFlag[2] = true;

                    if (!Global.ScanSlot1ChannelParameter[2, i].AlarmHighValue.Equals(
                                      Global.ScanSlot1ChannelParameterSave[2, i].AlarmHighValue,
                                      StringComparison.CurrentCultureIgnoreCase))
                        Global.ScanParameterChangeFlag[2] = true;
                    
                }
                #endregion

                #region // 偵測是否被改變(slot 2) //
                // Slot 2 repeats the slot 1 checks on ScanSlot2ChannelParameter and its saved
                // array, bounded by ScanSlot2TotalChannel[2]. It writes into the same
                // ScanParameterChangeFlag[2], so afterwards the flag cannot tell which slot
                // differed. A change found in slot 1 stays set whatever slot 2 holds.
                for (i = 0; i < Global.ScanSlot2TotalChannel[2]; i++)
                {
                    // Here channel i refers only to the slot 2 arrays. The same i in slot 1 and
                    // slot 2 names different entries, and those are never compared with each
                    // other.
                    if (Global.ScanSlot2ChannelParameter[2, i].Function !=
                        Global.ScanSlot2ChannelParameterSave[2, i].Function)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot2ChannelParameter[2, i].Range !=
                        Global.ScanSlot2ChannelParameterSave[2, i].Range)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot2ChannelParameter[2, i].Speed !=
                        Global.ScanSlot2ChannelParameterSave[2, i].Speed)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot2ChannelParameter[2, i].AutoZeroEnable !=
                        Global.ScanSlot2ChannelParameterSave[2, i].AutoZeroEnable)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot2ChannelParameter[2, i].InputR !=
                        Global.ScanSlot2ChannelParameterSave[2, i].InputR)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot2ChannelParameter[2, i].TrigDelayAuto !=
                        Global.ScanSlot2ChannelParameterSave[2, i].TrigDelayAuto)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot2ChannelParameter[2, i].TrigDelay !=
                        Global.ScanSlot2ChannelParameterSave[2, i].TrigDelay)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot2ChannelParameter[2, i].TempType !=
                        Global.ScanSlot2ChannelParameterSave[2, i].TempType)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot2ChannelParameter[2, i].TempUnit !=
                        Global.ScanSlot2ChannelParameterSave[2, i].TempUnit)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot2ChannelParameter[2, i].SensorType !=
                        Global.ScanSlot2ChannelParameterSave[2, i].SensorType)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot2ChannelParameter[2, i].SimMethod !=
                        Global.ScanSlot2ChannelParameterSave[2, i].SimMethod)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot2ChannelParameter[2, i].SimValue !=
                        Global.ScanSlot2ChannelParameterSave[2, i].SimValue)
                        Global.ScanParameterChangeFlag[2] = true;
                    
                    if (Global.ScanSlot2ChannelParameter[2, i].AutoSimOffsetValue !=
                        Global.ScanSlot2ChannelParameterSave[2, i].AutoSimOffsetValue)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot2ChannelParameter[2, i].TempRefUseChannel !=
                        Global.ScanSlot2ChannelParameterSave[2, i].TempRefUseChannel)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot2ChannelParameter[2, i].SimValueEXT !=
                        Global.ScanSlot2ChannelParameterSave[2, i].SimValueEXT)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot2ChannelParameter[2, i].AutoSimValue !=
                        Global.ScanSlot2ChannelParameterSave[2, i].AutoSimValue)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot2ChannelParameter[2, i].AutoSimOffsetValue !=
                        Global.ScanSlot2ChannelParameterSave[2, i].AutoSimOffsetValue)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot2ChannelParameter[2, i].RTDType !=
                        Global.ScanSlot2ChannelParameterSave[2, i].RTDType)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot2ChannelParameter[2, i].UserRTDAlpha !=
                        Global.ScanSlot2ChannelParameterSave[2, i].UserRTDAlpha)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot2ChannelParameter[2, i].UserRTDBeta !=
                        Global.ScanSlot2ChannelParameterSave[2, i].UserRTDBeta)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot2ChannelParameter[2, i].UserRTDDelta !=
                        Global.ScanSlot2ChannelParameterSave[2, i].UserRTDDelta)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot2ChannelParameter[2, i].RTDR0Value !=
                        Global.ScanSlot2ChannelParameterSave[2, i].RTDR0Value)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot2ChannelParameter[2, i].FreqTimeOutMode !=
                        Global.ScanSlot2ChannelParameterSave[2, i].FreqTimeOutMode)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot2ChannelParameter[2, i].ThermType !=
                        Global.ScanSlot2ChannelParameterSave[2, i].ThermType)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot2ChannelParameter[2, i].ThermUserA !=
                        Global.ScanSlot2ChannelParameterSave[2, i].ThermUserA)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot2ChannelParameter[2, i].ThermUserB !=
                        Global.ScanSlot2ChannelParameterSave[2, i].ThermUserB)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot2ChannelParameter[2, i].ThermUserC !=
                        Global.ScanSlot2ChannelParameterSave[2, i].ThermUserC)
                        Global.ScanParameterChangeFlag[2] = true;


                    if (Global.ScanSlot2ChannelParameter[2, i].StrainSenseMethod !=
                        Global.ScanSlot2ChannelParameterSave[2, i].StrainSenseMethod)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot2ChannelParameter[2, i].StrainSenseConfig !=
                        Global.ScanSlot2ChannelParameterSave[2, i].StrainSenseConfig)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot2ChannelParameter[2, i].StrainSenseType !=
                       Global.ScanSlot2ChannelParameterSave[2, i].StrainSenseType)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot2ChannelParameter[2, i].StrainGageFactor !=
                        Global.ScanSlot2ChannelParameterSave[2, i].StrainGageFactor)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot2ChannelParameter[2, i].StrainPoissonRatio !=
                        Global.ScanSlot2ChannelParameterSave[2, i].StrainPoissonRatio)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot2ChannelParameter[2, i].StrainBridgeRefVoltageMethod !=
                        Global.ScanSlot2ChannelParameterSave[2, i].StrainBridgeRefVoltageMethod)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot2ChannelParameter[2, i].StrainBridgeRefVoltage !=
                        Global.ScanSlot2ChannelParameterSave[2, i].StrainBridgeRefVoltage)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot2ChannelParameter[2, i].StrainBridgeRefChannel !=
                        Global.ScanSlot2ChannelParameterSave[2, i].StrainBridgeRefChannel)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot2ChannelParameter[2, i].StrainGageOhms !=
                        Global.ScanSlot2ChannelParameterSave[2, i].StrainGageOhms)
                        Global.ScanParameterChangeFlag[2] = true;



                    if (Global.ScanSlot2ChannelParameter[2, i].ScaleEnable !=
                        Global.ScanSlot2ChannelParameterSave[2, i].ScaleEnable)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot2ChannelParameter[2, i].AlarmMode !=
                        Global.ScanSlot2ChannelParameterSave[2, i].AlarmMode)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot2ChannelParameter[2, i].AlarmOut !=
                       Global.ScanSlot2ChannelParameterSave[2, i].AlarmOut)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot2ChannelParameter[2, i].AlarmStopEnable !=
                        Global.ScanSlot2ChannelParameterSave[2, i].AlarmStopEnable)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot2ChannelParameter[2, i].AlarmBeepEnable !=
                        Global.ScanSlot2ChannelParameterSave[2, i].AlarmBeepEnable)
                        Global.ScanParameterChangeFlag[2] = true;


                    // Because each text check calls Equals on the live string, every slot 2
                    // channel below ScanSlot2TotalChannel[2] needs non-null MathMValue,
                    // MathBValue, MathUnit, AlarmLowValue and AlarmHighValue. Otherwise the method
                    // never reaches the snapshot copy.
                    if (!Global.ScanSlot2ChannelParameter[2, i].MathMValue.Equals(
                                      Global.ScanSlot2ChannelParameterSave[2, i].MathMValue,
                                      StringComparison.CurrentCultureIgnoreCase))
                        Global.ScanParameterChangeFlag[2] = true;

                    if (!Global.ScanSlot2ChannelParameter[2, i].MathBValue.Equals(
                                      Global.ScanSlot2ChannelParameterSave[2, i].MathBValue,
                                      StringComparison.CurrentCultureIgnoreCase))
                        Global.ScanParameterChangeFlag[2] = true;

                    if (!Global.ScanSlot2ChannelParameter[2, i].MathUnit.Equals(
                                      Global.ScanSlot2ChannelParameterSave[2, i].MathUnit,
                                      StringComparison.CurrentCultureIgnoreCase))
                        Global.ScanParameterChangeFlag[2] = true;
                        
                    if (!Global.ScanSlot2ChannelParameter[2, i].AlarmLowValue.Equals(
                                      Global.ScanSlot2ChannelParameterSave[2, i].AlarmLowValue,
                                      StringComparison.CurrentCultureIgnoreCase))
                        Global.ScanParameterChangeFlag[2] = true;

                    if (!Global.ScanSlot2ChannelParameter[2, i].AlarmHighValue.Equals(
                                      Global.ScanSlot2ChannelParameterSave[2, i].AlarmHighValue,
                                      StringComparison.CurrentCultureIgnoreCase))
                        Global.ScanParameterChangeFlag[2] = true;

                }
                #endregion

                #region // 偵測是否被改變(slot 3) //
                // Slot 3 is checked only after slots 1 and 2 have been read without an exception.
                // Its bound, ScanSlot3TotalChannel[2], is independent of the other slots, so slot
                // 3 may hold more or fewer channels than slot 1.
                for (i = 0; i < Global.ScanSlot3TotalChannel[2]; i++)
                {
                    // Each test pairs a live entry with the saved entry at the same slot and
                    // channel position. Settings moved from one channel position to another are
                    // therefore seen as changes at both positions.
                    if (Global.ScanSlot3ChannelParameter[2, i].Function !=
                        Global.ScanSlot3ChannelParameterSave[2, i].Function)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot3ChannelParameter[2, i].Range !=
                        Global.ScanSlot3ChannelParameterSave[2, i].Range)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot3ChannelParameter[2, i].Speed !=
                        Global.ScanSlot3ChannelParameterSave[2, i].Speed)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot3ChannelParameter[2, i].AutoZeroEnable !=
                        Global.ScanSlot3ChannelParameterSave[2, i].AutoZeroEnable)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot3ChannelParameter[2, i].InputR !=
                        Global.ScanSlot3ChannelParameterSave[2, i].InputR)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot3ChannelParameter[2, i].TrigDelayAuto !=
                        Global.ScanSlot3ChannelParameterSave[2, i].TrigDelayAuto)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot3ChannelParameter[2, i].TrigDelay !=
                        Global.ScanSlot3ChannelParameterSave[2, i].TrigDelay)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot3ChannelParameter[2, i].TempType !=
                        Global.ScanSlot3ChannelParameterSave[2, i].TempType)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot3ChannelParameter[2, i].TempUnit !=
                        Global.ScanSlot3ChannelParameterSave[2, i].TempUnit)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot3ChannelParameter[2, i].SensorType !=
                        Global.ScanSlot3ChannelParameterSave[2, i].SensorType)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot3ChannelParameter[2, i].SimMethod !=
                        Global.ScanSlot3ChannelParameterSave[2, i].SimMethod)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot3ChannelParameter[2, i].SimValue !=
                        Global.ScanSlot3ChannelParameterSave[2, i].SimValue)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot3ChannelParameter[2, i].AutoSimOffsetValue !=
                        Global.ScanSlot3ChannelParameterSave[2, i].AutoSimOffsetValue)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot3ChannelParameter[2, i].TempRefUseChannel !=
                        Global.ScanSlot3ChannelParameterSave[2, i].TempRefUseChannel)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot3ChannelParameter[2, i].SimValueEXT !=
                        Global.ScanSlot3ChannelParameterSave[2, i].SimValueEXT)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot3ChannelParameter[2, i].AutoSimValue !=
                        Global.ScanSlot3ChannelParameterSave[2, i].AutoSimValue)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot3ChannelParameter[2, i].AutoSimOffsetValue !=
                        Global.ScanSlot3ChannelParameterSave[2, i].AutoSimOffsetValue)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot3ChannelParameter[2, i].RTDType !=
                        Global.ScanSlot3ChannelParameterSave[2, i].RTDType)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot3ChannelParameter[2, i].UserRTDAlpha !=
                        Global.ScanSlot3ChannelParameterSave[2, i].UserRTDAlpha)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot3ChannelParameter[2, i].UserRTDBeta !=
                        Global.ScanSlot3ChannelParameterSave[2, i].UserRTDBeta)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot3ChannelParameter[2, i].UserRTDDelta !=
                        Global.ScanSlot3ChannelParameterSave[2, i].UserRTDDelta)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot3ChannelParameter[2, i].RTDR0Value !=
                        Global.ScanSlot3ChannelParameterSave[2, i].RTDR0Value)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot3ChannelParameter[2, i].FreqTimeOutMode !=
                        Global.ScanSlot3ChannelParameterSave[2, i].FreqTimeOutMode)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot3ChannelParameter[2, i].ThermType !=
                        Global.ScanSlot3ChannelParameterSave[2, i].ThermType)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot3ChannelParameter[2, i].ThermUserA !=
                        Global.ScanSlot3ChannelParameterSave[2, i].ThermUserA)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot3ChannelParameter[2, i].ThermUserB !=
                        Global.ScanSlot3ChannelParameterSave[2, i].ThermUserB)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot3ChannelParameter[2, i].ThermUserC !=
                        Global.ScanSlot3ChannelParameterSave[2, i].ThermUserC)
                        Global.ScanParameterChangeFlag[2] = true;


                    if (Global.ScanSlot3ChannelParameter[2, i].StrainSenseMethod !=
                        Global.ScanSlot3ChannelParameterSave[2, i].StrainSenseMethod)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot3ChannelParameter[2, i].StrainSenseConfig !=
                        Global.ScanSlot3ChannelParameterSave[2, i].StrainSenseConfig)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot3ChannelParameter[2, i].StrainSenseType !=
                       Global.ScanSlot3ChannelParameterSave[2, i].StrainSenseType)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot3ChannelParameter[2, i].StrainGageFactor !=
                        Global.ScanSlot3ChannelParameterSave[2, i].StrainGageFactor)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot3ChannelParameter[2, i].StrainPoissonRatio !=
                        Global.ScanSlot3ChannelParameterSave[2, i].StrainPoissonRatio)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot3ChannelParameter[2, i].StrainBridgeRefVoltageMethod !=
                        Global.ScanSlot3ChannelParameterSave[2, i].StrainBridgeRefVoltageMethod)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot3ChannelParameter[2, i].StrainBridgeRefVoltage !=
                        Global.ScanSlot3ChannelParameterSave[2, i].StrainBridgeRefVoltage)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot3ChannelParameter[2, i].StrainBridgeRefChannel !=
                        Global.ScanSlot3ChannelParameterSave[2, i].StrainBridgeRefChannel)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot3ChannelParameter[2, i].StrainGageOhms !=
                        Global.ScanSlot3ChannelParameterSave[2, i].StrainGageOhms)
                        Global.ScanParameterChangeFlag[2] = true;



                    if (Global.ScanSlot3ChannelParameter[2, i].ScaleEnable !=
                        Global.ScanSlot3ChannelParameterSave[2, i].ScaleEnable)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot3ChannelParameter[2, i].AlarmMode !=
                        Global.ScanSlot3ChannelParameterSave[2, i].AlarmMode)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot3ChannelParameter[2, i].AlarmOut !=
                       Global.ScanSlot3ChannelParameterSave[2, i].AlarmOut)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot3ChannelParameter[2, i].AlarmStopEnable !=
                        Global.ScanSlot3ChannelParameterSave[2, i].AlarmStopEnable)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot3ChannelParameter[2, i].AlarmBeepEnable !=
                        Global.ScanSlot3ChannelParameterSave[2, i].AlarmBeepEnable)
                        Global.ScanParameterChangeFlag[2] = true;


                    // CurrentCultureIgnoreCase uses the thread's current culture at the moment of
                    // the call. For letters whose case rules differ between cultures, the result
                    // of these text checks can depend on that setting.
                    if (!Global.ScanSlot3ChannelParameter[2, i].MathMValue.Equals(
                                      Global.ScanSlot3ChannelParameterSave[2, i].MathMValue,
                                      StringComparison.CurrentCultureIgnoreCase))
                        Global.ScanParameterChangeFlag[2] = true;

                    if (!Global.ScanSlot3ChannelParameter[2, i].MathBValue.Equals(
                                      Global.ScanSlot3ChannelParameterSave[2, i].MathBValue,
                                      StringComparison.CurrentCultureIgnoreCase))
                        Global.ScanParameterChangeFlag[2] = true;

                    if (!Global.ScanSlot3ChannelParameter[2, i].MathUnit.Equals(
                                      Global.ScanSlot3ChannelParameterSave[2, i].MathUnit,
                                      StringComparison.CurrentCultureIgnoreCase))
                        Global.ScanParameterChangeFlag[2] = true;
                        
                    if (!Global.ScanSlot3ChannelParameter[2, i].AlarmLowValue.Equals(
                                      Global.ScanSlot3ChannelParameterSave[2, i].AlarmLowValue,
                                      StringComparison.CurrentCultureIgnoreCase))
                        Global.ScanParameterChangeFlag[2] = true;

                    if (!Global.ScanSlot3ChannelParameter[2, i].AlarmHighValue.Equals(
                                      Global.ScanSlot3ChannelParameterSave[2, i].AlarmHighValue,
                                      StringComparison.CurrentCultureIgnoreCase))
                        Global.ScanParameterChangeFlag[2] = true;
                }
                #endregion

                #region // 偵測是否被改變(slot 4) //
                // Slot 4 is the last slot compared. When this loop ends,
                // ScanParameterChangeFlag[2] holds the combined result of all four slots plus
                // whatever value it had on entry, since nothing before the loops resets it.
                for (i = 0; i < Global.ScanSlot4TotalChannel[2]; i++)
                {
                    // Each slot 4 test reads both arrays at [2, i]. The saved array must be at
                    // least as long in its second dimension as the live one for every i below
                    // ScanSlot4TotalChannel[2], or the read throws.
                    if (Global.ScanSlot4ChannelParameter[2, i].Function !=
                        Global.ScanSlot4ChannelParameterSave[2, i].Function)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot4ChannelParameter[2, i].Range !=
                        Global.ScanSlot4ChannelParameterSave[2, i].Range)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot4ChannelParameter[2, i].Speed !=
                        Global.ScanSlot4ChannelParameterSave[2, i].Speed)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot4ChannelParameter[2, i].AutoZeroEnable !=
                        Global.ScanSlot4ChannelParameterSave[2, i].AutoZeroEnable)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot4ChannelParameter[2, i].InputR !=
                        Global.ScanSlot4ChannelParameterSave[2, i].InputR)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot4ChannelParameter[2, i].TrigDelayAuto !=
                        Global.ScanSlot4ChannelParameterSave[2, i].TrigDelayAuto)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot4ChannelParameter[2, i].TrigDelay !=
                        Global.ScanSlot4ChannelParameterSave[2, i].TrigDelay)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot4ChannelParameter[2, i].TempType !=
                        Global.ScanSlot4ChannelParameterSave[2, i].TempType)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot4ChannelParameter[2, i].TempUnit !=
                        Global.ScanSlot4ChannelParameterSave[2, i].TempUnit)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot4ChannelParameter[2, i].SensorType !=
                        Global.ScanSlot4ChannelParameterSave[2, i].SensorType)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot4ChannelParameter[2, i].SimMethod !=
                        Global.ScanSlot4ChannelParameterSave[2, i].SimMethod)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot4ChannelParameter[2, i].SimValue !=
                        Global.ScanSlot4ChannelParameterSave[2, i].SimValue)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot4ChannelParameter[2, i].AutoSimOffsetValue !=
                        Global.ScanSlot4ChannelParameterSave[2, i].AutoSimOffsetValue)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot4ChannelParameter[2, i].TempRefUseChannel !=
                        Global.ScanSlot4ChannelParameterSave[2, i].TempRefUseChannel)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot4ChannelParameter[2, i].SimValueEXT !=
                        Global.ScanSlot4ChannelParameterSave[2, i].SimValueEXT)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot4ChannelParameter[2, i].AutoSimValue !=
                        Global.ScanSlot4ChannelParameterSave[2, i].AutoSimValue)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot4ChannelParameter[2, i].AutoSimOffsetValue !=
                        Global.ScanSlot4ChannelParameterSave[2, i].AutoSimOffsetValue)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot4ChannelParameter[2, i].RTDType !=
                        Global.ScanSlot4ChannelParameterSave[2, i].RTDType)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot4ChannelParameter[2, i].UserRTDAlpha !=
                        Global.ScanSlot4ChannelParameterSave[2, i].UserRTDAlpha)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot4ChannelParameter[2, i].UserRTDBeta !=
                        Global.ScanSlot4ChannelParameterSave[2, i].UserRTDBeta)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot4ChannelParameter[2, i].UserRTDDelta !=
                        Global.ScanSlot4ChannelParameterSave[2, i].UserRTDDelta)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot4ChannelParameter[2, i].RTDR0Value !=
                        Global.ScanSlot4ChannelParameterSave[2, i].RTDR0Value)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot4ChannelParameter[2, i].FreqTimeOutMode !=
                        Global.ScanSlot4ChannelParameterSave[2, i].FreqTimeOutMode)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot4ChannelParameter[2, i].ThermType !=
                        Global.ScanSlot4ChannelParameterSave[2, i].ThermType)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot4ChannelParameter[2, i].ThermUserA !=
                        Global.ScanSlot4ChannelParameterSave[2, i].ThermUserA)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot4ChannelParameter[2, i].ThermUserB !=
                        Global.ScanSlot4ChannelParameterSave[2, i].ThermUserB)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot4ChannelParameter[2, i].ThermUserC !=
                        Global.ScanSlot4ChannelParameterSave[2, i].ThermUserC)
                        Global.ScanParameterChangeFlag[2] = true;


                    if (Global.ScanSlot4ChannelParameter[2, i].StrainSenseMethod !=
                        Global.ScanSlot4ChannelParameterSave[2, i].StrainSenseMethod)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot4ChannelParameter[2, i].StrainSenseConfig !=
                        Global.ScanSlot4ChannelParameterSave[2, i].StrainSenseConfig)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot4ChannelParameter[2, i].StrainSenseType !=
                       Global.ScanSlot4ChannelParameterSave[2, i].StrainSenseType)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot4ChannelParameter[2, i].StrainGageFactor !=
                        Global.ScanSlot4ChannelParameterSave[2, i].StrainGageFactor)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot4ChannelParameter[2, i].StrainPoissonRatio !=
                        Global.ScanSlot4ChannelParameterSave[2, i].StrainPoissonRatio)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot4ChannelParameter[2, i].StrainBridgeRefVoltageMethod !=
                        Global.ScanSlot4ChannelParameterSave[2, i].StrainBridgeRefVoltageMethod)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot4ChannelParameter[2, i].StrainBridgeRefVoltage !=
                        Global.ScanSlot4ChannelParameterSave[2, i].StrainBridgeRefVoltage)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot4ChannelParameter[2, i].StrainBridgeRefChannel !=
                        Global.ScanSlot4ChannelParameterSave[2, i].StrainBridgeRefChannel)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot4ChannelParameter[2, i].StrainGageOhms !=
                        Global.ScanSlot4ChannelParameterSave[2, i].StrainGageOhms)
                        Global.ScanParameterChangeFlag[2] = true;



                    if (Global.ScanSlot4ChannelParameter[2, i].ScaleEnable !=
                        Global.ScanSlot4ChannelParameterSave[2, i].ScaleEnable)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot4ChannelParameter[2, i].AlarmMode !=
                        Global.ScanSlot4ChannelParameterSave[2, i].AlarmMode)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot4ChannelParameter[2, i].AlarmOut !=
                       Global.ScanSlot4ChannelParameterSave[2, i].AlarmOut)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot4ChannelParameter[2, i].AlarmStopEnable !=
                        Global.ScanSlot4ChannelParameterSave[2, i].AlarmStopEnable)
                        Global.ScanParameterChangeFlag[2] = true;

                    if (Global.ScanSlot4ChannelParameter[2, i].AlarmBeepEnable !=
                        Global.ScanSlot4ChannelParameterSave[2, i].AlarmBeepEnable)
                        Global.ScanParameterChangeFlag[2] = true;


                    // These slot 4 text checks are the last comparisons. If
                    // ScanSlot4TotalChannel[2] is zero, none of slot 4's tests run, and slot 4
                    // cannot contribute to the flag.
                    if (!Global.ScanSlot4ChannelParameter[2, i].MathMValue.Equals(
                                      Global.ScanSlot4ChannelParameterSave[2, i].MathMValue,
                                      StringComparison.CurrentCultureIgnoreCase))
                        Global.ScanParameterChangeFlag[2] = true;

                    if (!Global.ScanSlot4ChannelParameter[2, i].MathBValue.Equals(
                                      Global.ScanSlot4ChannelParameterSave[2, i].MathBValue,
                                      StringComparison.CurrentCultureIgnoreCase))
                        Global.ScanParameterChangeFlag[2] = true;

                    if (!Global.ScanSlot4ChannelParameter[2, i].MathUnit.Equals(
                                      Global.ScanSlot4ChannelParameterSave[2, i].MathUnit,
                                      StringComparison.CurrentCultureIgnoreCase))
                        Global.ScanParameterChangeFlag[2] = true;

                    if (!Global.ScanSlot4ChannelParameter[2, i].AlarmLowValue.Equals(
                                      Global.ScanSlot4ChannelParameterSave[2, i].AlarmLowValue,
                                      StringComparison.CurrentCultureIgnoreCase))
                        Global.ScanParameterChangeFlag[2] = true;

                    if (!Global.ScanSlot4ChannelParameter[2, i].AlarmHighValue.Equals(
                                      Global.ScanSlot4ChannelParameterSave[2, i].AlarmHighValue,
                                      StringComparison.CurrentCultureIgnoreCase))
                        Global.ScanParameterChangeFlag[2] = true;

                }
                #endregion
                #endregion

                // Branches on the shared flag itself rather than a local result. A true value left
                // on entry, for example by an earlier call whose copy step threw, also leads to a
                // send request and snapshot copy even when no field differs now.
                if (Global.ScanParameterChangeFlag[2])
                {
                    // Raises the send request for entry 2. This method only ever sets
                    // ScanParameterSendFlag[2] and nothing here clears it. Several changes
                    // detected before it is reset elsewhere collapse into one pending request.
                    Global.ScanParameterSendFlag[2] = true;

                    #region // 保存新的通道設定給對比用 //
                    // Copies each live slot 1 entry over its saved entry, for the same channel
                    // range the detection loop used. This keeps the flag from firing again on the
                    // next call: afterwards the comparisons see matching fields until the live
                    // settings change again. Entries at or beyond ScanSlot1TotalChannel[2] are
                    // untouched and keep their older saved values.
                    for (count = 0; count < Global.ScanSlot1TotalChannel[2]; count++)
                    {
                        Global.ScanSlot1ChannelParameterSave[2, count] =
                            Global.ScanSlot1ChannelParameter[2, count];
                    }

                    // Slot 2 snapshot. With a zero ScanSlot2TotalChannel[2] the body never runs,
                    // and the saved slot 2 array stays as it was.
                    for (count = 0; count < Global.ScanSlot2TotalChannel[2]; count++)
                    {
                        Global.ScanSlot2ChannelParameterSave[2, count] =
                            Global.ScanSlot2ChannelParameter[2, count];
                    }

                    // Slot 3 snapshot, bounded by ScanSlot3TotalChannel[2]. All four slots are
                    // copied whenever the flag is set, even slots in which no field differed.
                    for (count = 0; count < Global.ScanSlot3TotalChannel[2]; count++)
                    {
                        Global.ScanSlot3ChannelParameterSave[2, count] =
                            Global.ScanSlot3ChannelParameter[2, count];
                    }

                    // Slot 4 snapshot. An exception in any copy loop leaves earlier slots updated
                    // and later ones not, and skips the flag reset below.
                    for (count = 0; count < Global.ScanSlot4TotalChannel[2]; count++)
                    {
                        Global.ScanSlot4ChannelParameterSave[2, count] =
                            Global.ScanSlot4ChannelParameter[2, count];
                    }
                    #endregion

                    // Lowers the change flag only after all four snapshots are written, so the
                    // next call starts its comparisons from false. If an exception stops execution
                    // before this line, the flag stays true, and the next call repeats the send
                    // request and copy.
                    Global.ScanParameterChangeFlag[2] = false;
                }
            }
            catch (Exception Exp)
            {
                // Shows the exception's message with a caption picked by Global.Languare. A value
                // of 1 gives a Traditional Chinese caption and 2 a Simplified Chinese one; any
                // other value gives the English caption.
                switch (Global.Languare)
                {
                    case 1:
                        // MessageBox.Show blocks until the user presses OK, so the FormTopMost
                        // calls below run only after the box is dismissed.
                        MessageBox.Show(Exp.Message, "錯誤", MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(Exp.Message, "错误", MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        break;
                    // The default branch covers every value not listed, so an unset or unexpected
                    // Global.Languare still produces a message box.
                    default:
                        MessageBox.Show(Exp.Message, "ERROR", MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        break;
                }

                // Calls FormTopMost through Control.Invoke with true, then with false on the next
                // line. Invoke runs the delegate synchronously on the thread that owns the form's
                // window handle. Both calls therefore finish in this order before the method
                // returns, whichever thread called it.
                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { true });
                // Runs directly after the true call; swapping the two lines would make true the
                // last value passed to FormTopMost.
                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { false });
            }
        }
        #endregion
    }
}
