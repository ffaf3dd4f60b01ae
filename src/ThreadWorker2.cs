using System;

namespace DAQ_Data_Logger
{
    /// <summary>
    /// State of the worker of instrument 2 (index 1), shared with the form through static
    /// fields; the one instance is Global.wk2. See ThreadWorker.
    /// </summary>
    public class ThreadWorker2 : ThreadWorker
    {
        public static volatile int SetupFlag = 0;
        public static volatile bool PauseFlag = false;     // true : worker waits for Resume
        public static volatile bool StartFlag = false;     // true : worker started on an open instrument

        public ThreadWorker2() : base(1)
        {
        }

        protected override int Request { get { return SetupFlag; } set { SetupFlag = value; } }
        protected override bool Paused { set { PauseFlag = value; } }
        protected override bool Started { set { StartFlag = value; } }
    }
}
