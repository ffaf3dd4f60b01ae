using System;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    static class Program
    {
        /// <summary>
        /// The program's start: application setup, then the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
