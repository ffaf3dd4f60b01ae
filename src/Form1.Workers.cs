using System;
using System.Globalization;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        #region ThreadWorker 儀器工作
        /// <summary>
        /// True while instrument index has an open session, that is, its worker runs on an open
        /// instrument (ThreadWorkerN.StartFlag).
        /// </summary>
        internal static bool ThreadWorkerSessionOpen(int index)
        {
            return (mbSession[index] != null) && (Global.ResourceNameOk[index] == true);
        }

        /// <summary>
        /// Does the request that the worker of instrument index has in its SetupFlag, on the
        /// instrument's session:
        /// 1 : send parameters (the whole scan setup, ReadWriteScanParameter.Write) and count the
        ///     channels to scan,
        /// 2 : monitor channel setup,
        /// 3 : monitor read,
        /// 4 : switch channel setup (a relay of a matrix card closed or opened),
        /// 5 : multifunction channel setup (the channel settings of the DAC, DIO and totalizer
        ///     dialogs go out with the scan setup).
        /// A VISA error (or a reply that is no number) ends the request, here on the worker's thread;
        /// the next request talks to the instrument again.
        /// </summary>
        internal static void ThreadWorkerSetup(int index, int request)
        {
            string rspstr;

            try
            {
                switch (request)
                {
                    case 1: //Send Parameter
                        new ReadWriteScanParameter().Write(index);
                        Global.ScanChannelTotalCount[index] = Global.ScanSlot1EnableTotalChannel[index] + Global.ScanSlot2EnableTotalChannel[index] + Global.ScanSlot3EnableTotalChannel[index] + Global.ScanSlot4EnableTotalChannel[index];
                        break;

                    case 2: //Monitor Channel Setup
                        if (Global.ScanMonitorChannel[index] == 0)
                        {
                            mbSession[index].Write(":rout:mon:stat off\n");
                        }
                        else if (Global.ScanMonitorEnableFlag[index] == true)
                        {
                            mbSession[index].Write(":rout:mon (@" + Global.ScanMonitorChannelString[index] + ")\n");
                            mbSession[index].Write(":rout:mon:stat on\n");
                        }
                        Global.ScanMonitorChannelSave[index] = Global.ScanMonitorChannel[index];
                        break;

                    case 3: //Monitor Read
                        rspstr = mbSession[index].Query("rout:mon:data?\n");
                        rspstr = rspstr.Replace("\"", "");
                        rspstr = rspstr.Replace("\r", "");
                        rspstr = rspstr.Replace("\n", "");
                        Global.ScanMonitorValueString[index] = rspstr;
                        Global.ScanMonitorValue[index] = System.Convert.ToDouble(Global.ScanMonitorValueString[index], new CultureInfo("en-US"));
                        Global.ScanMonitorChangeFlag[index] = false;
                        break;

                    case 4: //Switch Channel Setup
                        mbSession[index].Write(":rout:chan:lab \"" + Global.ScanSwitchChannelLabelString[index] + "\",(@" + Global.ScanSwitchChannelString[index] + ")\r");
                        if (Global.ScanSwitchOnOff[index] == true)
                        {
                            mbSession[index].Write(":rout:clos (@" + Global.ScanSwitchChannelString[index] + ")\n");
                        }
                        else
                        {
                            mbSession[index].Write(":rout:open (@" + Global.ScanSwitchChannelString[index] + ")\n");
                        }
                        break;

                    case 5: //MultiFunction Channel Setup
                        new ReadWriteScanParameter().Write(index);
                        break;
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
