using System;

namespace DAQ_Data_Logger
{
    /// <summary>
    /// State of the worker of instrument 1 (index 0), shared with the form through static
    /// fields; the one instance is Global.wk1. See ThreadWorker.
    /// </summary>
    public class ThreadWorker1 : ThreadWorker
    {
        public static volatile uint SetupFlag = 0;
        public static volatile bool PauseFlag = false;     // true : worker waits for Resume
        public static volatile bool StartFlag = false;     // true : worker started on an open instrument

        public ThreadWorker1() : base(0)
        {
        }

        protected override int Request { get { return (int)SetupFlag; } set { SetupFlag = (uint)value; } }
        protected override bool Paused { set { PauseFlag = value; } }
        protected override bool Started { set { StartFlag = value; } }

        /// <summary>
        /// Request codes that have a name at their callers.
        /// </summary>
        public enum SetupFlags : uint
        {
            NPLC = 4,                   // same request as 4 : switch channel setup
        }
    }
}
