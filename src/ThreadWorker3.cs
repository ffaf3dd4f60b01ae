using System;

namespace DAQ_Data_Logger
{
    /// <summary>
    /// State of the worker of instrument 3 (index 2), shared with the form through static
    /// fields; the one instance is Global.wk3. A caller hands the worker a request by setting
    /// SetupFlag, resumes it if PauseFlag is set, and waits until SetupFlag changes.
    /// SetupFlag 0 : configured / idle, 1 : send parameters, 2 : monitor channel setup,
    /// 3 : monitor read, 4 : switch channel setup, 5 : multifunction channel setup.
    /// </summary>
    public class ThreadWorker3
    {
        public static byte SetupFlag = 0;
        public static bool PauseFlag = false;     // true : worker waits for Resume
        public static bool StartFlag = false;     // true : worker started on an open instrument

        /// <summary>
        /// Request codes that have a name at their callers.
        /// </summary>
        public enum SetupFlagEnum : byte
        {
            READ = 4,                   // same request as 4 : switch channel setup
        }

        /// <summary>
        /// Lets a paused worker run again, so that it takes the request in SetupFlag.
        /// </summary>
        public void Resume()
        {
            PauseFlag = false;
        }
    }
}
