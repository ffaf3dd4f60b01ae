using System;

namespace DAQ_Data_Logger
{
    // Names of the numbers that the per-slot / per-instrument methods of Form1 write as literals.
    // Language : Global.Languare, 0 English, 1 Traditional Chinese, 2 Simplified Chinese
    // Function : index in Form1.FunctionString, 0 OFF, 1 DCV, 2 ACV, 3 DCI, 4 ACI, 5 OHM, 6 OHM4, 7 FREQ, 8 PERIOD,
    //            9 DIODE, 10 TEMP, 11 CAP, 12 STRAIN ; the range / speed lists follow it : 9 has neither, 10 has the DC speeds only
    // Card model : index in Form1.ScanSlotCardLabel, 0 NONE, 1 20+2CH Relay MUX, 2 4x8 Matrix, 3 20CH Solid-State,
    //            4 8+2CH HV_HA, 5 40CH Relay, 6 16CH Reed, 7 20CH GPSwitch, 8 Computer
    // AlarmMode : index in Form1.AlarmModeString, 0 OFF, 1 Low+High, 2 High, 3 Low ; AlarmOut : 0 Alarm1 ~ 3 Alarm4

    //----- Language
    public static class Language
    {
        public const int EN = 0, ENG = 0, English = 0;
        public const int TW = 1, CHT = 1, TraditionalChinese = 1, Chinese_Traditional = 1;
        public const int CN = 2, CHS = 2, SimplifiedChinese = 2, Chinese_Simplified = 2;
    }
    public static class Languare { public const int English = 0, Traditional = 1, Simplified = 2; }
    public enum language { English = 0, ChineseT = 1, ChineseS = 2 }
    public enum EnumLanguare { EN = 0, TW = 1, CN = 2 }
    public enum eLanguage { Tranditional_Chinese = 1, Simplified_Chinese = 2 }
    public enum CONST_Language { CHT = 1, CHS = 2 }
    public enum LanguareDef { Chinese = 1, ChineseS = 2 }
    public enum LanguareProperty { Language_English_US = 0, Language_Chese_TW = 1, Language_Chese_CN = 2 }
    public enum ControlStatus { ENGLISH = 0, TRADITION_CHINESE = 1, SIMPLE_CHINESE = 2 }
    public static class Constants { public enum LanguareDefine { English = 0, TChinese = 1, Schinese = 2 } }

    //----- Instrument 1 ~ 4 : index 0 ~ 3
    public enum EnumInstrument { Ins3 = 2, Ins4 = 3 }
    public enum eSlot { eSlot2 = 1 }

    //----- Function table of a card : GetFunctionTable(card model, 0 : measure / 1 : current, 1 : with OHM4 / 0 : without, language)
    public static class CommonDefine
    {
        public const int LANG_EN = 0, LANG_CHT = 1, LANG_CHS = 2;
        public const int SCANCARD_ID_AC = 1, SCANCARD_ID_MIX = 2, SCANCARD_ID_DC = 3, SCANCARD_ID_RTD4W = 4, SCANCARD_ID_TC = 5, SCANCARD_ID_RTD = 6, SCANCARD_ID_8VM1 = 7;
        public const int MEASMODE_RESISTANCE = 0, MEASMODE_CURRENT = 1;
    }
    public static class DAQCardType { public const int DAQM908 = 1, DAQ6560 = 2, DAQ6510 = 3, DAQ6544 = 4, DAQ6522 = 5, DAQ6524 = 6, DAQ6820 = 7; }
    public enum CardModel { DAQM904 = 1, DAQM911 = 2, DAQM905 = 3, DAQM910 = 4, DAQM906 = 5, DAQM909 = 6, DAQM912 = 7 }
    public enum eModuleType { C34901A = 1, C34902A = 2, C34903A = 3, C34904A = 4, C34907A = 5, C34908A = 6, C34937A = 7 }
    public class SCANCARD
    {
        public enum CardModel
        {
            TWENTY_CHANNELS_40948A = 1, THIRTYTWO_UART_34950A = 2, TWENTY_CHANNELS_40950A = 3, TEN_CHANNELS_34970A = 4,
            FOURTY_CHANNELS_34907A = 5, SIXTEEN_CHANNELS_34908A = 6, TWENTY_DO_34921A = 7
        }
        public enum OTHER_TYPE { NONE = 0, OHM = 1, DCI = 1 }
    }
    public enum eScanCardModel { eModel34970A = 1, eModel34922A = 2, eModel34952A = 3, eModel34951A = 4, eModel34953A = 5, eModel34954A = 6, eModel34923A = 7 }
    public enum eScanTypeIndex { eType_V = 0, eType_I = 1 }
    public enum eScanOHM4Con_Index { eOHM4NA = 0, eOHM4Con2Wire = 1 }
    public enum eScanAC_Link_Index { eNone = 0 }
    public enum ScanModelType { SCAN_20_20I_25_25I = 1, SCAN_2012M = 2, SCAN_40 = 3, SCAN_7081_7708 = 4, SCAN_80 = 5, SCAN_16 = 6, SCAN_7012 = 7 }
    public enum ScanCardType { SCAN_DCV = 0, SCAN_DCI = 1 }
    public enum ScanR2Wire { NoTwoWire = 0, TwoWire = 1 }
    public enum DCARelay { ADCV = 0 }

    //----- Card model
    public enum MultiplexerModelType { U3501A = 1, U3251A = 2, U3503A = 3, U3530 = 4, U3520 = 6, U3531A = 7 }
    public enum CardEquip { Model2510 = 2, Model2790 = 7 }
    public enum DAQ970ACardModel { CARD_DAQ970A_20210 = 2, CARD_DAQ970A_20750 = 7 }

    //----- Function, alarm, sensor
    public enum FunctionType { VOLT = 1, AC_VOLT = 2, CURR = 3, AC_CURR = 4, RESI = 5, FRESI = 6, FREQ = 7, PERIOD = 8, TEMP = 10, CAP = 11, STRAIN = 12 }
    public enum ScanConst
    {
        DCVoltage1 = 1, ACVoltage1 = 2, DCCurrent1 = 3, ACCurrent1 = 4, TwoWireOhm1 = 5, FourWireOhm1 = 6, Frequency = 7, Period = 8,
        Diode = 9, Temperature = 10, Capacitance = 11, Strain = 12
    }
    public enum AlarmType { OFF = 0, LOW = 1, HIGH = 2, HIGH_AND_LOW = 3 }
    public enum AlarmOutType { ALARM1 = 0, ALARM2 = 1, ALARM3 = 2, ALARM4 = 3 }
    public enum SEN_TYPE { RTD = 1, FRTD = 2, THER = 3, FTHER = 4 }     // TempType
    public enum SetupType { SWITCH_RELAY = 4 }                           // ThreadWorker SetupFlag : switch channel setup

    public class LXI
    {
        public enum _MODEL { E_M_CARD = 0, R_CARD = 2, L_Current_CARD = 7 }
        // Continuity shares Diode's lists (no range, no speed), as the OFF function does
        public enum CHFunction { Continuity = 0, DCV = 1, ACV = 2, DCI = 3, ACI = 4, Ohm2W = 5, Ohm4W = 6, FREQ = 7, Period = 8, Diode = 9, Logic = 10, Capacitor = 11, Strain = 12 }
        public enum StrainSenseMethodItem { TwoW = 0 }
        public enum AlarmModeItem { Disabled = 0, Both = 1, LO = 2, HI = 3 }
        public enum ThreadSetupFlag { Setup = 4 }                        // ThreadWorker SetupFlag : switch channel setup
    }

    //----- Slot 4 (Computer) grid
    public enum ChannelDataGrid
    {
        ch201Enable = 0, ch201CardNumber = 1, ch201Label = 2, ch201Function = 3, ch201Range = 4, ch201Speed = 5, ch201Scale = 7,
        ch201MEnum = 8, ch201BEnum = 9, ch201Unit = 10, ch201AlarmMode = 11, ch201AlarmLow = 12, ch201AlarmHigh = 13, ch201AlarmOut = 14, ch201Note = 16
    }
    public enum DaqCHFunctionMode { TC = 0 }
    public enum DaqCHTmpScale { FS_Auto = 0 }
    public enum DaqCHSpeed { Slow = 0 }
    public enum DaqChAlarmMode { NoneAlarm = 0, HighAlarm = 1, LowAlarm = 2, BothAlarm = 3 }
    public enum DaqChAlarmOut { NoneOut = 0, AnalogOut = 1, DigitalOut = 2, BothOut = 3 }

    //----- Scan / data log
    public enum DataLogStartModeProperty { Now = 0, Alarm = 1, AtTime = 2, External = 3 }
    public enum DataLogEndModeProperty { Manual = 0, ScanCount = 1, AtTime = 2, Duration = 3 }
    public static class Data_Log_End_Mode { public const int At_Time = 2, After_Duration = 3; }
    public enum DataLogStartExtModeProperty { WaitTrigger = 0x20 }       // :stat:oper:cond? bit, set while waiting for trigger
    public enum ScanStopModeProperty
    {
        ScanStopMode_Manual = 1, ScanStopMode_Sweep = 2, ScanStopMode_Time = 3, ScanStopMode_Duration = 4, ScanStopMode_Alarm = 5, ScanStopMode_Error = 6
    }
    public enum AlarmModeProperty { Off = 0, HighLow = 1, High = 2, Low = 3 }
    public enum FileNameModeProperty { CountFile = 0 }
    public enum CardConnectNumberProperty { Connect_1 = 1 }
}
