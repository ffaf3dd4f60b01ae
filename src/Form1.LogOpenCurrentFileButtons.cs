/*
 * Handles the log-file buttons and the row context menus for slots 1 to 4. Each "current file"
 * button sets that slot's entry in Global.SaveFilePathSaveUserFlag and then runs the slot's
 * tool-strip open handler. The other buttons only forward to an existing handler with null
 * arguments. All four grids share one context menu for their rows.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using NationalInstruments.VisaNS;
using NationalInstruments.UI.WindowsForms;
using NPOI.SS.Formula.Functions;
using System.Security.Cryptography.X509Certificates;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Slot numbers map to zero-based flag indexes, so button 1 writes index 0 and button 4
        /// writes index 3. The flag is set first, so it is already true when the open handler runs.
        /// </summary>
        private void LogOpenCurrentFileButton1_Click(object sender, EventArgs e)
        {
            Global.SaveFilePathSaveUserFlag[0] = true;
            // Null sender and event args are passed, so the called handler receives neither.
            LogOpenFileToolStripButton1_Click(null, null);
        }

        private void LogOpenCurrentFileButton2_Click(object sender, EventArgs e)
        {
            Global.SaveFilePathSaveUserFlag[1] = true;
            LogOpenFileToolStripButton2_Click(null, null);
        }

        private void LogOpenCurrentFileButton3_Click(object sender, EventArgs e)
        {
            Global.SaveFilePathSaveUserFlag[2] = true;
            LogOpenFileToolStripButton3_Click(null, null);
        }

        private void LogOpenCurrentFileButton4_Click(object sender, EventArgs e)
        {
            Global.SaveFilePathSaveUserFlag[3] = true;
            LogOpenFileToolStripButton4_Click(null, null);
        }

        /// <summary>
        /// Forwards to the slot 1 open-file handler, and buttons 2 to 4 below do the same for their
        /// own slots.
        /// </summary>
        private void LogOpenFile1Button1_Click(object sender, EventArgs e)
        {
            LogOpenFileButton1_Click(null, null);
        }

        private void LogOpenFile1Button2_Click(object sender, EventArgs e)
        {
            LogOpenFileButton2_Click(null, null);
        }

        private void LogOpenFile1Button3_Click(object sender, EventArgs e)
        {
            LogOpenFileButton3_Click(null, null);
        }

        private void LogOpenFile1Button4_Click(object sender, EventArgs e)
        {
            LogOpenFileButton4_Click(null, null);
        }

        /// <summary>
        /// Reaches the same flag-setting path as LogOpenCurrentFileButton1_Click, with one such
        /// method per slot.
        /// </summary>
        private void LogOpenCurrentFile1Button1_Click(object sender, EventArgs e)
        {
            LogOpenCurrentFileButton1_Click(null, null);
        }

        private void LogOpenCurrentFile1Button2_Click(object sender, EventArgs e)
        {
            LogOpenCurrentFileButton2_Click(null, null);
        }

        private void LogOpenCurrentFile1Button3_Click(object sender, EventArgs e)
        {
            LogOpenCurrentFileButton3_Click(null, null);
        }

        private void LogOpenCurrentFile1Button4_Click(object sender, EventArgs e)
        {
            LogOpenCurrentFileButton4_Click(null, null);
        }

        /// <summary>
        /// Every row of all four grids gets ContextMenuStrip1, so any change to that menu shows in
        /// each grid.
        /// </summary>
        private void Slot1dataGridView_RowContextMenuStripNeeded(object sender, DataGridViewRowContextMenuStripNeededEventArgs e)
        {
            var dgv = (DataGridView)sender;
            e.ContextMenuStrip = ContextMenuStrip1;
        }

        private void Slot2dataGridView_RowContextMenuStripNeeded(object sender, DataGridViewRowContextMenuStripNeededEventArgs e)
        {
            e.ContextMenuStrip = ContextMenuStrip1;
        }

        private void Slot3dataGridView_RowContextMenuStripNeeded(object sender, DataGridViewRowContextMenuStripNeededEventArgs e)
        {
            e.ContextMenuStrip = ContextMenuStrip1;
        }

        private void Slot4dataGridView_RowContextMenuStripNeeded(object sender, DataGridViewRowContextMenuStripNeededEventArgs e)
        {
            e.ContextMenuStrip = ContextMenuStrip1;
        }
    }
}
