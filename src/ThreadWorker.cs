using System;
using System.Threading;

namespace DAQ_Data_Logger
{
    /// <summary>
    /// The worker of one instrument (ThreadWorker1..4, index 0..3). A caller hands the worker a
    /// request by setting the derived class's static SetupFlag, resumes it if PauseFlag is set,
    /// and waits until SetupFlag changes.
    /// SetupFlag 0 : configured / idle, 1 : send parameters, 2 : monitor channel setup,
    /// 3 : monitor read, 4 : switch channel setup, 5 : multifunction channel setup.
    /// The worker's thread starts with the instance and does each request on the instrument's
    /// session (Form1.ThreadWorkerSetup), then sets SetupFlag back to 0; with no request it
    /// pauses, looking again every 100 ms.
    /// </summary>
    public abstract class ThreadWorker
    {
        readonly int index;
        readonly object pauseLock = new object();

        protected ThreadWorker(int index)
        {
            this.index = index;
            Thread thread = new Thread(Work);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>The derived class's SetupFlag.</summary>
        protected abstract int Request { get; set; }
        /// <summary>The derived class's PauseFlag: true while the worker waits for Resume.</summary>
        protected abstract bool Paused { set; }
        /// <summary>The derived class's StartFlag: true while the worker runs on an open instrument.</summary>
        protected abstract bool Started { set; }

        void Work()
        {
            int request;

            while (true)
            {
                bool open = Form1.ThreadWorkerSessionOpen(index);
                Started = open;
                request = Request;
                if (request != 0)
                {
                    // Without an open instrument there is nothing to send; the request just ends.
                    if (open)
                    {
                        Form1.ThreadWorkerSetup(index, request);
                    }
                    // A request set while this one ran is kept for the next turn.
                    if (Request == request)
                    {
                        Request = 0;
                    }
                }
                else
                {
                    lock (pauseLock)
                    {
                        Paused = true;
                        if (Request == 0)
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
                Paused = false;
                Monitor.Pulse(pauseLock);
            }
        }
    }
}
