using System.Drawing;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    partial class Form1
    {
        private void Slot3DataGridViewDisable1(int index)
        {
            int currentTabIndex = this.InstrumentTabControl.SelectedIndex;

            // Ensure Instrument1TabPage is in the tab control before making it active
            if (Instrument1TabPage.Parent == null)
            {
                Instrument1TabPage.Parent = InstrumentTabControl;
            }
            // Force refresh of the tab page's handle
            InstrumentTabControl.SelectedIndex = 0;

            var cell1 = (DataGridViewTextBoxCell)Slot3dataGridView1.Rows[index].Cells[1];
            var cell2 = (DataGridViewTextBoxCell)Slot3dataGridView1.Rows[index].Cells[2];
            var cell3 = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[index].Cells[3];
            var cell4 = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[index].Cells[4];
            var cell5 = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[index].Cells[5];
            var buttonCell6 = (DataGridViewButtonCell)Slot3dataGridView1.Rows[index].Cells[6];
            var cell10 = (DataGridViewTextBoxCell)Slot3dataGridView1.Rows[index].Cells[10];
            var cell11 = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[index].Cells[11];
            var cell14 = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[index].Cells[14];
            var cell8 = (DataGridViewTextBoxCell)Slot3dataGridView1.Rows[index].Cells[8];
            var cell9 = (DataGridViewTextBoxCell)Slot3dataGridView1.Rows[index].Cells[9];
            var cell13 = (DataGridViewTextBoxCell)Slot3dataGridView1.Rows[index].Cells[13];
            var cell12 = (DataGridViewTextBoxCell)Slot3dataGridView1.Rows[index].Cells[12];
            var buttonCell15 = (DataGridViewButtonCell)Slot3dataGridView1.Rows[index].Cells[15];
            var cell16 = (DataGridViewTextBoxCell)Slot3dataGridView1.Rows[index].Cells[16];


            cell1.Style.BackColor = Color.LightGray;
            cell2.Style.BackColor = Color.LightGray;
            cell3.Style.BackColor = Color.LightGray;
            cell4.Style.BackColor = Color.LightGray;
            cell5.Style.BackColor = Color.LightGray;

            cell10.Style.BackColor = Color.LightGray;
            cell11.Style.BackColor = Color.LightGray;
            cell14.Style.BackColor = Color.LightGray;
            cell8.Style.BackColor = Color.LightGray;
            cell9.Style.BackColor = Color.LightGray;
            cell13.Style.BackColor = Color.LightGray;
            cell12.Style.BackColor = Color.LightGray;
            cell16.Style.BackColor = Color.LightGray;

            Slot3dataGridView1.Rows[index].Cells[0].Style.BackColor = Color.LightGray;
            Slot3dataGridView1.Rows[index].Cells[7].Style.BackColor = Color.LightGray;

            Slot3dataGridView1.Rows[index].Cells[0].Value = false;
            Slot3dataGridView1.Rows[index].ReadOnly = true;

            InstrumentTabControl.SelectedIndex = currentTabIndex;
        }
        private void Slot3DataGridViewDisable2(int index)
        {
            int currentTabIndex = this.InstrumentTabControl.SelectedIndex;

            // Ensure Instrument2TabPage is in the tab control before making it active
            if (Instrument2TabPage.Parent == null)
            {
                Instrument2TabPage.Parent = InstrumentTabControl;
            }
            // Force refresh of the tab page's handle
            InstrumentTabControl.SelectedIndex = 1;

            var cell1 = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[index].Cells[1];
            var cell2 = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[index].Cells[2];
            var cell3 = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[index].Cells[3];
            var cell4 = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[index].Cells[4];
            var cell5 = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[index].Cells[5];
            var buttonCell6 = (DataGridViewButtonCell)Slot3dataGridView2.Rows[index].Cells[6];
            var cell10 = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[index].Cells[10];
            var cell11 = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[index].Cells[11];
            var cell14 = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[index].Cells[14];
            var cell8 = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[index].Cells[8];
            var cell9 = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[index].Cells[9];
            var cell13 = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[index].Cells[13];
            var cell12 = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[index].Cells[12];
            var buttonCell15 = (DataGridViewButtonCell)Slot3dataGridView2.Rows[index].Cells[15];
            var cell16 = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[index].Cells[16];


            cell1.Style.BackColor = Color.LightGray;
            cell2.Style.BackColor = Color.LightGray;
            cell3.Style.BackColor = Color.LightGray;
            cell4.Style.BackColor = Color.LightGray;
            cell5.Style.BackColor = Color.LightGray;

            cell10.Style.BackColor = Color.LightGray;
            cell11.Style.BackColor = Color.LightGray;
            cell14.Style.BackColor = Color.LightGray;
            cell8.Style.BackColor = Color.LightGray;
            cell9.Style.BackColor = Color.LightGray;
            cell13.Style.BackColor = Color.LightGray;
            cell12.Style.BackColor = Color.LightGray;
            cell16.Style.BackColor = Color.LightGray;

            Slot3dataGridView2.Rows[index].Cells[0].Style.BackColor = Color.LightGray;
            Slot3dataGridView2.Rows[index].Cells[7].Style.BackColor = Color.LightGray;

            Slot3dataGridView2.Rows[index].Cells[0].Value = false;
            Slot3dataGridView2.Rows[index].ReadOnly = true;

            InstrumentTabControl.SelectedIndex = currentTabIndex;
        }

        private void Slot3DataGridViewDisable3(int index)
        {
            int currentTabIndex = this.InstrumentTabControl.SelectedIndex;

            // Ensure Instrument3TabPage is in the tab control before making it active
            if (Instrument3TabPage.Parent == null)
            {
                Instrument3TabPage.Parent = InstrumentTabControl;
            }
            // Force refresh of the tab page's handle
            InstrumentTabControl.SelectedIndex = 2;

            var cell1 = (DataGridViewTextBoxCell)Slot3dataGridView3.Rows[index].Cells[1];
            var cell2 = (DataGridViewTextBoxCell)Slot3dataGridView3.Rows[index].Cells[2];
            var cell3 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[index].Cells[3];
            var cell4 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[index].Cells[4];
            var cell5 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[index].Cells[5];
            var buttonCell6 = (DataGridViewButtonCell)Slot3dataGridView3.Rows[index].Cells[6];
            var cell10 = (DataGridViewTextBoxCell)Slot3dataGridView3.Rows[index].Cells[10];
            var cell11 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[index].Cells[11];
            var cell14 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[index].Cells[14];
            var cell8 = (DataGridViewTextBoxCell)Slot3dataGridView3.Rows[index].Cells[8];
            var cell9 = (DataGridViewTextBoxCell)Slot3dataGridView3.Rows[index].Cells[9];
            var cell13 = (DataGridViewTextBoxCell)Slot3dataGridView3.Rows[index].Cells[13];
            var cell12 = (DataGridViewTextBoxCell)Slot3dataGridView3.Rows[index].Cells[12];
            var buttonCell15 = (DataGridViewButtonCell)Slot3dataGridView3.Rows[index].Cells[15];
            var cell16 = (DataGridViewTextBoxCell)Slot3dataGridView3.Rows[index].Cells[16];


            cell1.Style.BackColor = Color.LightGray;
            cell2.Style.BackColor = Color.LightGray;
            cell3.Style.BackColor = Color.LightGray;
            cell4.Style.BackColor = Color.LightGray;
            cell5.Style.BackColor = Color.LightGray;

            cell10.Style.BackColor = Color.LightGray;
            cell11.Style.BackColor = Color.LightGray;
            cell14.Style.BackColor = Color.LightGray;
            cell8.Style.BackColor = Color.LightGray;
            cell9.Style.BackColor = Color.LightGray;
            cell13.Style.BackColor = Color.LightGray;
            cell12.Style.BackColor = Color.LightGray;
            cell16.Style.BackColor = Color.LightGray;

            Slot3dataGridView3.Rows[index].Cells[0].Style.BackColor = Color.LightGray;
            Slot3dataGridView3.Rows[index].Cells[7].Style.BackColor = Color.LightGray;

            Slot3dataGridView3.Rows[index].Cells[0].Value = false;
            Slot3dataGridView3.Rows[index].ReadOnly = true;

            InstrumentTabControl.SelectedIndex = currentTabIndex;
        }

        private void Slot3DataGridViewDisable4(int index)
        {
            int currentTabIndex = this.InstrumentTabControl.SelectedIndex;

            // Ensure Instrument4TabPage is in the tab control before making it active
            if (Instrument4TabPage.Parent == null)
            {
                Instrument4TabPage.Parent = InstrumentTabControl;
            }
            // Force refresh of the tab page's handle
            InstrumentTabControl.SelectedIndex = 3;

            var cell1 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[index].Cells[1];
            var cell2 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[index].Cells[2];
            var cell3 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[index].Cells[3];
            var cell4 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[index].Cells[4];
            var cell5 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[index].Cells[5];
            var buttonCell6 = (DataGridViewButtonCell)Slot3dataGridView4.Rows[index].Cells[6];
            var cell10 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[index].Cells[10];
            var cell11 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[index].Cells[11];
            var cell14 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[index].Cells[14];
            var cell8 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[index].Cells[8];
            var cell9 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[index].Cells[9];
            var cell13 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[index].Cells[13];
            var cell12 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[index].Cells[12];
            var buttonCell15 = (DataGridViewButtonCell)Slot3dataGridView4.Rows[index].Cells[15];
            var cell16 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[index].Cells[16];


            cell1.Style.BackColor = Color.LightGray;
            cell2.Style.BackColor = Color.LightGray;
            cell3.Style.BackColor = Color.LightGray;
            cell4.Style.BackColor = Color.LightGray;
            cell5.Style.BackColor = Color.LightGray;

            cell10.Style.BackColor = Color.LightGray;
            cell11.Style.BackColor = Color.LightGray;
            cell14.Style.BackColor = Color.LightGray;
            cell8.Style.BackColor = Color.LightGray;
            cell9.Style.BackColor = Color.LightGray;
            cell13.Style.BackColor = Color.LightGray;
            cell12.Style.BackColor = Color.LightGray;
            cell16.Style.BackColor = Color.LightGray;

            Slot3dataGridView4.Rows[index].Cells[0].Style.BackColor = Color.LightGray;
            Slot3dataGridView4.Rows[index].Cells[7].Style.BackColor = Color.LightGray;

            Slot3dataGridView4.Rows[index].Cells[0].Value = false;
            Slot3dataGridView4.Rows[index].ReadOnly = true;

            InstrumentTabControl.SelectedIndex = currentTabIndex;
        }

    }
}
