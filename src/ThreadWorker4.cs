using System;

namespace DAQ_Data_Logger
{
    /// <summary>
    /// State of the worker of instrument 4 (index 3), shared with the form through static
    /// fields; the one instance is Global.wk4. See ThreadWorker.
    /// </summary>
    public class ThreadWorker4 : ThreadWorker
    {
        public static volatile int SetupFlag = 0;
        public static volatile bool PauseFlag = false;     // true : worker waits for Resume
        public static volatile bool StartFlag = false;     // true : worker started on an open instrument

        public ThreadWorker4() : base(3)
        {
        }

        protected override int Request { get { return SetupFlag; } set { SetupFlag = value; } }
        protected override bool Paused { set { PauseFlag = value; } }
        protected override bool Started { set { StartFlag = value; } }
    }
}
