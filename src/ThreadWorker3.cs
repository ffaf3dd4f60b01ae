using System;

namespace DAQ_Data_Logger
{
    /// <summary>
    /// State of the worker of instrument 3 (index 2), shared with the form through static
    /// fields; the one instance is Global.wk3. See ThreadWorker.
    /// </summary>
    public class ThreadWorker3 : ThreadWorker
    {
        public static volatile byte SetupFlag = 0;
        public static volatile bool PauseFlag = false;     // true : worker waits for Resume
        public static volatile bool StartFlag = false;     // true : worker started on an open instrument

        public ThreadWorker3() : base(2)
        {
        }

        protected override int Request { get { return SetupFlag; } set { SetupFlag = (byte)value; } }
        protected override bool Paused { set { PauseFlag = value; } }
        protected override bool Started { set { StartFlag = value; } }

        /// <summary>
        /// Request codes that have a name at their callers.
        /// </summary>
        public enum SetupFlagEnum : byte
        {
            READ = 4,                   // same request as 4 : switch channel setup
        }
    }
}
