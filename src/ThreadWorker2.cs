using System;
using System.Threading;

namespace DAQ_Data_Logger
{
    /// <summary>
    /// State of the worker of instrument 2 (index 1), shared with the form through static
    /// fields; the one instance is Global.wk2. A caller hands the worker a request by setting
    /// SetupFlag, resumes it if PauseFlag is set, and waits until SetupFlag changes.
    /// SetupFlag 0 : configured / idle, 1 : send parameters, 2 : monitor channel setup,
    /// 3 : monitor read, 4 : switch channel setup, 5 : multifunction channel setup.
    /// The worker's thread starts with the instance and does each request on the instrument's
    /// session (Form1.ThreadWorkerSetup), then sets SetupFlag back to 0; with no request it
    /// pauses, looking again every 100 ms.
    /// </summary>
    public class ThreadWorker2
    {
        public static volatile int SetupFlag = 0;
        public static volatile bool PauseFlag = false;     // true : worker waits for Resume
        public static volatile bool StartFlag = false;     // true : worker started on an open instrument

        static readonly object pauseLock = new object();

        public ThreadWorker2()
        {
            Thread thread = new Thread(Work);
            thread.IsBackground = true;
            thread.Start();
        }

        void Work()
        {
            int request;

            while (true)
            {
                StartFlag = Form1.ThreadWorkerSessionOpen(1);
                request = SetupFlag;
                if (request != 0)
                {
                    // Without an open instrument there is nothing to send; the request just ends.
                    if (StartFlag == true)
                    {
                        Form1.ThreadWorkerSetup(1, request);
                    }
                    // A request set while this one ran is kept for the next turn.
                    if (SetupFlag == request)
                    {
                        SetupFlag = 0;
                    }
                }
                else
                {
                    lock (pauseLock)
                    {
                        PauseFlag = true;
                        if (SetupFlag == 0)
                        {
                            Monitor.Wait(pauseLock, 100);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lets a paused worker run again, so that it takes the request in SetupFlag.
        /// </summary>
        public void Resume()
        {
            lock (pauseLock)
            {
                PauseFlag = false;
                Monitor.Pulse(pauseLock);
            }
        }
    }
}
