using System;

namespace DAQ_Data_Logger
{
    /// <summary>
    /// Reading of one enabled scan channel, one element per [instrument, list position] of
    /// Global.ScanChannelListParameter: the channel it comes from, the last value and its alarm
    /// text, and the running statistics since the scan started.
    /// </summary>
    public struct ScanChannelDataParameter
    {
        public int CardNumber;          // 101 ~ 420
        public string CardNumberStr;
        public int Function;
        public string FunctionStr;

        public string ValueStr;
        public string ValueStrUnit;
        public string Alarm;
        public string AlarmValueStr;
        public string AlarmValueStrUnit;
        public bool AlarmHoldFlag;

        //----- Statistics
        public bool FirstFlag;          // true : next reading starts Min/Max
        public double MinValue;
        public double MaxValue;
        public double AVGValue;
        public double PtoPValue;
        public double SumValue;
        public int TotalCount;
    }
}
