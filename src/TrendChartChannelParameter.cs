using System;
using System.Drawing;

namespace DAQ_Data_Logger
{
    /// <summary>
    /// One channel of a channel list: the trend chart display list, the export list and the
    /// channel list of a calculated channel.
    /// </summary>
    [Serializable]
    public struct TrendChartChannelParameter
    {
        public bool Enable;
        public string Channel;          // "101" ~ "420"
        public string Function;
        public string Label;
        public Color LineColor;
    }
}
