/*
 * Handles the exit menu item by closing this form through the normal Windows Forms close sequence.
 */
using NationalInstruments.VisaNS;
using System;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing first, so a handler for that event can cancel the exit.
            this.Close();
        }
    }
}
