using System;

namespace DAQ_Data_Logger
{
    /// <summary>
    /// Settings of one scan channel, one element per [instrument, channel in slot] of the
    /// Global.ScanSlot1..4ChannelParameter tables. It is a value type: the Save tables hold copies,
    /// which the change check compares field by field with the live tables.
    /// </summary>
    [Serializable]
    public struct ScanChannelParameter
    {
        //----- Grid columns
        public bool CH_On;              // Ch On/Off
        public int CardNumber;          // 101 ~ 140, 201 ~ 240, 301 ~ 340, 401 ~ 420
        public string CardNumberStr;
        public string Label;
        public int Function;            // FunctionString index : 0 OFF, 1 DCV, 2 ACV, 3 DCI, 4 ACI, 5 OHM, 6 OHM4, 7 FREQ, 8 PERIOD, 9 DIODE, 10 TEMP, 11 CAP, 12 STRAIN, 13 COMPUTER
        public string FunctionStr;
        public int Range;               // index in the function's range list
        public string RangeStr;
        public int Speed;               // index in the function's speed list
        public string SpeedStr;
        public bool ScaleEnable;        // Mx+B
        public string MathMValue;
        public string MathBValue;
        public string MathUnit;
        public int AlarmMode;           // AlarmModeString index : 0 OFF, 1 Low+High, 2 High, 3 Low
        public string AlarmModeStr;
        public string AlarmLowValue;
        public string AlarmHighValue;
        public int AlarmOut;            // AlarmOutString index : 0 Alarm1 ~ 3 Alarm4
        public string AlarmOutStr;
        public string Note;

        //----- Alarm
        public bool AlarmStopEnable;
        public bool AlarmBeepEnable;
        public int AlarmHighFailCount;
        public int AlarmLowFailCount;

        //----- DCV / DCI / OHM Advanced
        public bool AutoZeroEnable;
        public bool InputR;             // true : Auto , false : 10M
        public bool TrigDelayAuto;
        public double TrigDelay;
        public string TrigDelayStr;
        public bool AverageEnable;
        public int AverageCount;
        public int AverageMethod;
        public int AverageWindow;

        //----- FREQ Advanced
        public bool FreqTimeOutMode;

        //----- TEMP Advanced
        public int TempType;            // 0 : TC, 1 : RTD, 2 : FRTD, 3 : THER, 4 : FTH
        public int TempUnit;
        public int SensorType;          // thermocouple J, K, N, R, S, T, B, E
        public int SimMethod;
        public double SimValue;
        public double SimValueEXT;
        public double AutoSimValue;
        public double AutoSimOffsetValue;
        public int TempRefUseChannel;
        public int RTDType;
        public double UserRTDAlpha;
        public double UserRTDBeta;
        public double UserRTDDelta;
        public double RTDR0Value;
        public string UserRTDAlphaStr;
        public string UserRTDBetaStr;
        public string UserRTDDeltaStr;
        public string RTDR0ValueStr;
        public int ThermType;
        public double ThermUserA;
        public double ThermUserB;
        public double ThermUserC;
        public string ThermUserAStr;
        public string ThermUserBStr;
        public string ThermUserCStr;

        //----- STRAIN Advanced
        public int StrainSenseMethod;
        public int StrainSenseConfig;
        public int StrainSenseType;
        public double StrainGageFactor;
        public double StrainPoissonRatio;
        public double StrainGageOhms;
        public int StrainBridgeRefVoltageMethod;
        public double StrainBridgeRefVoltage;
        public int StrainBridgeRefChannel;

        //----- Computer channel (slot 4)
        public ComputerChannelParameter ComputerCHPara;
    }

    /// <summary>
    /// Settings of one calculated channel of slot 4 (ScanChannelParameter.ComputerCHPara).
    /// </summary>
    [Serializable]
    public struct ComputerChannelParameter
    {
        public bool Init;
        public int Type;                // ComputerFunctionString index : 0 A+B ~ 13 Rth(A,B)
        public int ChannelA;
        public string ChannelAStr;
        public int ChannelB;
        public string ChannelBStr;

        public double TH0Value;         // 5TH Order(A) coefficients
        public double TH1Value;
        public double TH2Value;
        public double TH3Value;
        public double TH4Value;
        public double TH5Value;
        public string TH0ValueStr;
        public string TH1ValueStr;
        public string TH2ValueStr;
        public string TH3ValueStr;
        public string TH4ValueStr;
        public string TH5ValueStr;

        public int ChannelSelectCount;
        public TrendChartChannelParameter[] ChannelSelectList;     // Max 140 channel (List)
        public int ChannelSelectListCount;
        public int[] Slot1ChannelSelect;                            // 40 channel
        public int Slot1ChannelSelectCount;
        public int[] Slot2ChannelSelect;
        public int Slot2ChannelSelectCount;
        public int[] Slot3ChannelSelect;
        public int Slot3ChannelSelectCount;
    }
}
