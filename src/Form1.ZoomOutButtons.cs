/*
 * Handles the four zoom-out toolbar buttons, one per graph. Once that graph's sweep count is above
 * zero, each handler turns X and Y auto-scale on by checking the graph's two auto-scale
 * checkboxes. It then calls the matching UpdateTrendChartXRange with true, followed by
 * GraphViewToolClear with false.
 */
using System;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Graph 1 uses index 0; a click before any sweep, when the count is 0, does nothing.
        /// </summary>
        private void ZoomOut1ToolStripButton_Click(object sender, EventArgs e)
        {
            if (Global.ScanSweepTotalCount[0] > 0)
            {
                // Checked is set only when it is false. Setting an unchecked box to true changes
                // its state and raises CheckedChanged, so any handlers attached to that event run
                // at this point.
                if (!GraphPriXScaleAuto1CheckBox.Checked)
                {
                    GraphPriXScaleAuto1CheckBox.Checked = true;
                }
                if (!GraphPriYScaleAuto1CheckBox.Checked)
                {
                    GraphPriYScaleAuto1CheckBox.Checked = true;
                }
                // Called only after both boxes are checked, with the same true/false arguments
                // that all four handlers pass.
                UpdateTrendChartXRange1(true);
                GraphViewToolClear1(false);
            }
        }

        private void ZoomOut2ToolStripButton_Click(object sender, EventArgs e)
        {
            if (Global.ScanSweepTotalCount[1] > 0)
            {
                if (!GraphPriXScaleAuto2CheckBox.Checked)
                {
                    GraphPriXScaleAuto2CheckBox.Checked = true;
                }
                if (!GraphPriYScaleAuto2CheckBox.Checked)
                {
                    GraphPriYScaleAuto2CheckBox.Checked = true;
                }
                UpdateTrendChartXRange2(true);
                GraphViewToolClear2(false);
            }
        }

        private void ZoomOut3ToolStripButton_Click(object sender, EventArgs e)
        {
            if (Global.ScanSweepTotalCount[2] > 0)
            {
                if (!GraphPriXScaleAuto3CheckBox.Checked)
                {
                    GraphPriXScaleAuto3CheckBox.Checked = true;
                }
                if (!GraphPriYScaleAuto3CheckBox.Checked)
                {
                    GraphPriYScaleAuto3CheckBox.Checked = true;
                }
                UpdateTrendChartXRange3(true);
                GraphViewToolClear3(false);
            }
        }

        /// <summary>
        /// Graph-4 version, using index 3 and the *4 checkboxes.
        /// </summary>
        private void ZoomOut4ToolStripButton_Click(object sender, EventArgs e)
        {
            if (Global.ScanSweepTotalCount[3] > 0)
            {
                if (!GraphPriXScaleAuto4CheckBox.Checked)
                {
                    GraphPriXScaleAuto4CheckBox.Checked = true;
                }
                if (!GraphPriYScaleAuto4CheckBox.Checked)
                {
                    GraphPriYScaleAuto4CheckBox.Checked = true;
                }
                UpdateTrendChartXRange4(true);
                GraphViewToolClear4(false);
            }
        }
    }
}
