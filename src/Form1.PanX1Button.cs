/*
 * Toggles Global.GraphXPanEnable[0] on each click of the graph-1 pan button, but only while
 * ScanSweepTotalCount[0] is above zero; otherwise the flag stays as it was.
 */
using System;

namespace DAQ_Data_Logger
{
    public partial class Form1
    {
        private void PanX1ToolStripButton_Click(object sender, EventArgs e)
        {
            if (Global.ScanSweepTotalCount[0] > 0)
            {
                if (!Global.GraphXPanEnable[0])
                {
                    Global.GraphXPanEnable[0] = true;
                }
                else
                {
                    Global.GraphXPanEnable[0] = false;
                }
            }
        }
    }
}
