using System.Drawing;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    partial class Form1
    {
        private void Slot2DataGridViewEnable1(int index)
        {
            int CurrentInstrumentTabIndex = InstrumentTabControl.SelectedIndex;
            if (Instrument1TabPage.Parent == null) Instrument1TabPage.Parent = InstrumentTabControl;
            InstrumentTabControl.SelectedIndex = 0;
            DataGridViewTextBoxCell c1 = (DataGridViewTextBoxCell)(Slot2dataGridView1.Rows[index].Cells[1]);
            DataGridViewTextBoxCell c2 = (DataGridViewTextBoxCell)(Slot2dataGridView1.Rows[index].Cells[2]);
            DataGridViewComboBoxCell c3 = (DataGridViewComboBoxCell)(Slot2dataGridView1.Rows[index].Cells[3]);
            DataGridViewComboBoxCell c4 = (DataGridViewComboBoxCell)(Slot2dataGridView1.Rows[index].Cells[4]);
            DataGridViewComboBoxCell c5 = (DataGridViewComboBoxCell)(Slot2dataGridView1.Rows[index].Cells[5]);
            DataGridViewButtonCell c6 = (DataGridViewButtonCell)(Slot2dataGridView1.Rows[index].Cells[6]);
            DataGridViewTextBoxCell c10 = (DataGridViewTextBoxCell)(Slot2dataGridView1.Rows[index].Cells[10]);
            DataGridViewComboBoxCell c11 = (DataGridViewComboBoxCell)(Slot2dataGridView1.Rows[index].Cells[11]);
            DataGridViewComboBoxCell c14 = (DataGridViewComboBoxCell)(Slot2dataGridView1.Rows[index].Cells[14]);
            DataGridViewTextBoxCell c8 = (DataGridViewTextBoxCell)(Slot2dataGridView1.Rows[index].Cells[8]);
            DataGridViewTextBoxCell c9 = (DataGridViewTextBoxCell)(Slot2dataGridView1.Rows[index].Cells[9]);
            DataGridViewTextBoxCell c13 = (DataGridViewTextBoxCell)(Slot2dataGridView1.Rows[index].Cells[13]);
            DataGridViewTextBoxCell c12 = (DataGridViewTextBoxCell)(Slot2dataGridView1.Rows[index].Cells[12]);
            DataGridViewButtonCell c15 = (DataGridViewButtonCell)(Slot2dataGridView1.Rows[index].Cells[15]);
            DataGridViewTextBoxCell c16 = (DataGridViewTextBoxCell)(Slot2dataGridView1.Rows[index].Cells[16]);
            c1.Style.BackColor = SystemColors.Window;
            c2.Style.BackColor = SystemColors.Window;
            c3.Style.BackColor = SystemColors.Window;
            c4.Style.BackColor = SystemColors.Window;
            c5.Style.BackColor = SystemColors.Window;
            c10.Style.BackColor = SystemColors.Window;
            c11.Style.BackColor = SystemColors.Window;
            c14.Style.BackColor = SystemColors.Window;
            c8.Style.BackColor = SystemColors.Window;
            c9.Style.BackColor = SystemColors.Window;
            c13.Style.BackColor = SystemColors.Window;
            c12.Style.BackColor = SystemColors.Window;
            c16.Style.BackColor = SystemColors.Window;
            Slot2dataGridView1.Rows[index].Cells[0].Style.BackColor = SystemColors.Window;
            Slot2dataGridView1.Rows[index].Cells[7].Style.BackColor = SystemColors.Window;
            Slot2dataGridView1.Rows[index].ReadOnly = false;
            if (Global.ScanSlot2ChannelParameter[0, index].ScaleEnable)
            {
                Slot2dataGridView1.Rows[index].Cells[8].ReadOnly = false;
                Slot2dataGridView1.Rows[index].Cells[9].ReadOnly = false;
                Slot2dataGridView1.Rows[index].Cells[10].ReadOnly = false;
            }
            else
            {
                Slot2dataGridView1.Rows[index].Cells[8].ReadOnly = true;
                Slot2dataGridView1.Rows[index].Cells[9].ReadOnly = true;
                Slot2dataGridView1.Rows[index].Cells[10].ReadOnly = true;
            }
            switch (Global.ScanSlot2ChannelParameter[0, index].AlarmMode)
            {
                case 0:
                    Slot2dataGridView1.Rows[index].Cells[12].ReadOnly = true;
                    Slot2dataGridView1.Rows[index].Cells[13].ReadOnly = true;
                    Slot2dataGridView1.Rows[index].Cells[14].ReadOnly = true;
                    Slot2dataGridView1.Rows[index].Cells[15].ReadOnly = true;
                    break;
                case 1:
                    Slot2dataGridView1.Rows[index].Cells[12].ReadOnly = false;
                    Slot2dataGridView1.Rows[index].Cells[13].ReadOnly = false;
                    Slot2dataGridView1.Rows[index].Cells[14].ReadOnly = false;
                    Slot2dataGridView1.Rows[index].Cells[15].ReadOnly = false;
                    break;
                case 2:
                    Slot2dataGridView1.Rows[index].Cells[12].ReadOnly = true;
                    Slot2dataGridView1.Rows[index].Cells[13].ReadOnly = false;
                    Slot2dataGridView1.Rows[index].Cells[14].ReadOnly = false;
                    Slot2dataGridView1.Rows[index].Cells[15].ReadOnly = false;
                    break;
                case 3:
                    Slot2dataGridView1.Rows[index].Cells[12].ReadOnly = false;
                    Slot2dataGridView1.Rows[index].Cells[13].ReadOnly = true;
                    Slot2dataGridView1.Rows[index].Cells[14].ReadOnly = false;
                    Slot2dataGridView1.Rows[index].Cells[15].ReadOnly = false;
                    break;
                default:
                    Slot2dataGridView1.Rows[index].Cells[12].ReadOnly = true;
                    Slot2dataGridView1.Rows[index].Cells[13].ReadOnly = true;
                    Slot2dataGridView1.Rows[index].Cells[14].ReadOnly = true;
                    Slot2dataGridView1.Rows[index].Cells[15].ReadOnly = true;
                    break;
            }
            InstrumentTabControl.SelectedIndex = CurrentInstrumentTabIndex;
        }
        private void Slot2DataGridViewEnable2(int index)
        {
            int CurrentInstrumentTabIndex = InstrumentTabControl.SelectedIndex;
            if (Instrument2TabPage.Parent == null) Instrument2TabPage.Parent = InstrumentTabControl;
            InstrumentTabControl.SelectedIndex = 1;
            DataGridViewTextBoxCell c1 = (DataGridViewTextBoxCell)(Slot2dataGridView2.Rows[index].Cells[1]);
            DataGridViewTextBoxCell c2 = (DataGridViewTextBoxCell)(Slot2dataGridView2.Rows[index].Cells[2]);
            DataGridViewComboBoxCell c3 = (DataGridViewComboBoxCell)(Slot2dataGridView2.Rows[index].Cells[3]);
            DataGridViewComboBoxCell c4 = (DataGridViewComboBoxCell)(Slot2dataGridView2.Rows[index].Cells[4]);
            DataGridViewComboBoxCell c5 = (DataGridViewComboBoxCell)(Slot2dataGridView2.Rows[index].Cells[5]);
            DataGridViewButtonCell c6 = (DataGridViewButtonCell)(Slot2dataGridView2.Rows[index].Cells[6]);
            DataGridViewTextBoxCell c10 = (DataGridViewTextBoxCell)(Slot2dataGridView2.Rows[index].Cells[10]);
            DataGridViewComboBoxCell c11 = (DataGridViewComboBoxCell)(Slot2dataGridView2.Rows[index].Cells[11]);
            DataGridViewComboBoxCell c14 = (DataGridViewComboBoxCell)(Slot2dataGridView2.Rows[index].Cells[14]);
            DataGridViewTextBoxCell c8 = (DataGridViewTextBoxCell)(Slot2dataGridView2.Rows[index].Cells[8]);
            DataGridViewTextBoxCell c9 = (DataGridViewTextBoxCell)(Slot2dataGridView2.Rows[index].Cells[9]);
            DataGridViewTextBoxCell c13 = (DataGridViewTextBoxCell)(Slot2dataGridView2.Rows[index].Cells[13]);
            DataGridViewTextBoxCell c12 = (DataGridViewTextBoxCell)(Slot2dataGridView2.Rows[index].Cells[12]);
            DataGridViewButtonCell c15 = (DataGridViewButtonCell)(Slot2dataGridView2.Rows[index].Cells[15]);
            DataGridViewTextBoxCell c16 = (DataGridViewTextBoxCell)(Slot2dataGridView2.Rows[index].Cells[16]);
            c1.Style.BackColor = SystemColors.Window;
            c2.Style.BackColor = SystemColors.Window;
            c3.Style.BackColor = SystemColors.Window;
            c4.Style.BackColor = SystemColors.Window;
            c5.Style.BackColor = SystemColors.Window;
            c10.Style.BackColor = SystemColors.Window;
            c11.Style.BackColor = SystemColors.Window;
            c14.Style.BackColor = SystemColors.Window;
            c8.Style.BackColor = SystemColors.Window;
            c9.Style.BackColor = SystemColors.Window;
            c13.Style.BackColor = SystemColors.Window;
            c12.Style.BackColor = SystemColors.Window;
            c16.Style.BackColor = SystemColors.Window;
            Slot2dataGridView2.Rows[index].Cells[0].Style.BackColor = SystemColors.Window;
            Slot2dataGridView2.Rows[index].Cells[7].Style.BackColor = SystemColors.Window;
            Slot2dataGridView2.Rows[index].ReadOnly = false;
            if (Global.ScanSlot2ChannelParameter[1, index].ScaleEnable)
            {
                Slot2dataGridView2.Rows[index].Cells[8].ReadOnly = false;
                Slot2dataGridView2.Rows[index].Cells[9].ReadOnly = false;
                Slot2dataGridView2.Rows[index].Cells[10].ReadOnly = false;
            }
            else
            {
                Slot2dataGridView2.Rows[index].Cells[8].ReadOnly = true;
                Slot2dataGridView2.Rows[index].Cells[9].ReadOnly = true;
                Slot2dataGridView2.Rows[index].Cells[10].ReadOnly = true;
            }
            switch (Global.ScanSlot2ChannelParameter[1, index].AlarmMode)
            {
                case 0:
                    Slot2dataGridView2.Rows[index].Cells[12].ReadOnly = true;
                    Slot2dataGridView2.Rows[index].Cells[13].ReadOnly = true;
                    Slot2dataGridView2.Rows[index].Cells[14].ReadOnly = true;
                    Slot2dataGridView2.Rows[index].Cells[15].ReadOnly = true;
                    break;
                case 1:
                    Slot2dataGridView2.Rows[index].Cells[12].ReadOnly = false;
                    Slot2dataGridView2.Rows[index].Cells[13].ReadOnly = false;
                    Slot2dataGridView2.Rows[index].Cells[14].ReadOnly = false;
                    Slot2dataGridView2.Rows[index].Cells[15].ReadOnly = false;
                    break;
                case 2:
                    Slot2dataGridView2.Rows[index].Cells[12].ReadOnly = true;
                    Slot2dataGridView2.Rows[index].Cells[13].ReadOnly = false;
                    Slot2dataGridView2.Rows[index].Cells[14].ReadOnly = false;
                    Slot2dataGridView2.Rows[index].Cells[15].ReadOnly = false;
                    break;
                case 3:
                    Slot2dataGridView2.Rows[index].Cells[12].ReadOnly = false;
                    Slot2dataGridView2.Rows[index].Cells[13].ReadOnly = true;
                    Slot2dataGridView2.Rows[index].Cells[14].ReadOnly = false;
                    Slot2dataGridView2.Rows[index].Cells[15].ReadOnly = false;
                    break;
                default:
                    Slot2dataGridView2.Rows[index].Cells[12].ReadOnly = true;
                    Slot2dataGridView2.Rows[index].Cells[13].ReadOnly = true;
                    Slot2dataGridView2.Rows[index].Cells[14].ReadOnly = true;
                    Slot2dataGridView2.Rows[index].Cells[15].ReadOnly = true;
                    break;
            }
            InstrumentTabControl.SelectedIndex = CurrentInstrumentTabIndex;
        }
        private void Slot2DataGridViewEnable3(int index)
        {
            int CurrentInstrumentTabIndex = InstrumentTabControl.SelectedIndex;
            if (Instrument3TabPage.Parent == null) Instrument3TabPage.Parent = InstrumentTabControl;
            InstrumentTabControl.SelectedIndex = 2;
            DataGridViewTextBoxCell c1 = (DataGridViewTextBoxCell)(Slot2dataGridView3.Rows[index].Cells[1]);
            DataGridViewTextBoxCell c2 = (DataGridViewTextBoxCell)(Slot2dataGridView3.Rows[index].Cells[2]);
            DataGridViewComboBoxCell c3 = (DataGridViewComboBoxCell)(Slot2dataGridView3.Rows[index].Cells[3]);
            DataGridViewComboBoxCell c4 = (DataGridViewComboBoxCell)(Slot2dataGridView3.Rows[index].Cells[4]);
            DataGridViewComboBoxCell c5 = (DataGridViewComboBoxCell)(Slot2dataGridView3.Rows[index].Cells[5]);
            DataGridViewButtonCell c6 = (DataGridViewButtonCell)(Slot2dataGridView3.Rows[index].Cells[6]);
            DataGridViewTextBoxCell c10 = (DataGridViewTextBoxCell)(Slot2dataGridView3.Rows[index].Cells[10]);
            DataGridViewComboBoxCell c11 = (DataGridViewComboBoxCell)(Slot2dataGridView3.Rows[index].Cells[11]);
            DataGridViewComboBoxCell c14 = (DataGridViewComboBoxCell)(Slot2dataGridView3.Rows[index].Cells[14]);
            DataGridViewTextBoxCell c8 = (DataGridViewTextBoxCell)(Slot2dataGridView3.Rows[index].Cells[8]);
            DataGridViewTextBoxCell c9 = (DataGridViewTextBoxCell)(Slot2dataGridView3.Rows[index].Cells[9]);
            DataGridViewTextBoxCell c13 = (DataGridViewTextBoxCell)(Slot2dataGridView3.Rows[index].Cells[13]);
            DataGridViewTextBoxCell c12 = (DataGridViewTextBoxCell)(Slot2dataGridView3.Rows[index].Cells[12]);
            DataGridViewButtonCell c15 = (DataGridViewButtonCell)(Slot2dataGridView3.Rows[index].Cells[15]);
            DataGridViewTextBoxCell c16 = (DataGridViewTextBoxCell)(Slot2dataGridView3.Rows[index].Cells[16]);
            c1.Style.BackColor = SystemColors.Window;
            c2.Style.BackColor = SystemColors.Window;
            c3.Style.BackColor = SystemColors.Window;
            c4.Style.BackColor = SystemColors.Window;
            c5.Style.BackColor = SystemColors.Window;
            c10.Style.BackColor = SystemColors.Window;
            c11.Style.BackColor = SystemColors.Window;
            c14.Style.BackColor = SystemColors.Window;
            c8.Style.BackColor = SystemColors.Window;
            c9.Style.BackColor = SystemColors.Window;
            c13.Style.BackColor = SystemColors.Window;
            c12.Style.BackColor = SystemColors.Window;
            c16.Style.BackColor = SystemColors.Window;
            Slot2dataGridView3.Rows[index].Cells[0].Style.BackColor = SystemColors.Window;
            Slot2dataGridView3.Rows[index].Cells[7].Style.BackColor = SystemColors.Window;
            Slot2dataGridView3.Rows[index].ReadOnly = false;
            if (Global.ScanSlot2ChannelParameter[2, index].ScaleEnable)
            {
                Slot2dataGridView3.Rows[index].Cells[8].ReadOnly = false;
                Slot2dataGridView3.Rows[index].Cells[9].ReadOnly = false;
                Slot2dataGridView3.Rows[index].Cells[10].ReadOnly = false;
            }
            else
            {
                Slot2dataGridView3.Rows[index].Cells[8].ReadOnly = true;
                Slot2dataGridView3.Rows[index].Cells[9].ReadOnly = true;
                Slot2dataGridView3.Rows[index].Cells[10].ReadOnly = true;
            }
            switch (Global.ScanSlot2ChannelParameter[2, index].AlarmMode)
            {
                case 0:
                    Slot2dataGridView3.Rows[index].Cells[12].ReadOnly = true;
                    Slot2dataGridView3.Rows[index].Cells[13].ReadOnly = true;
                    Slot2dataGridView3.Rows[index].Cells[14].ReadOnly = true;
                    Slot2dataGridView3.Rows[index].Cells[15].ReadOnly = true;
                    break;
                case 1:
                    Slot2dataGridView3.Rows[index].Cells[12].ReadOnly = false;
                    Slot2dataGridView3.Rows[index].Cells[13].ReadOnly = false;
                    Slot2dataGridView3.Rows[index].Cells[14].ReadOnly = false;
                    Slot2dataGridView3.Rows[index].Cells[15].ReadOnly = false;
                    break;
                case 2:
                    Slot2dataGridView3.Rows[index].Cells[12].ReadOnly = true;
                    Slot2dataGridView3.Rows[index].Cells[13].ReadOnly = false;
                    Slot2dataGridView3.Rows[index].Cells[14].ReadOnly = false;
                    Slot2dataGridView3.Rows[index].Cells[15].ReadOnly = false;
                    break;
                case 3:
                    Slot2dataGridView3.Rows[index].Cells[12].ReadOnly = false;
                    Slot2dataGridView3.Rows[index].Cells[13].ReadOnly = true;
                    Slot2dataGridView3.Rows[index].Cells[14].ReadOnly = false;
                    Slot2dataGridView3.Rows[index].Cells[15].ReadOnly = false;
                    break;
                default:
                    Slot2dataGridView3.Rows[index].Cells[12].ReadOnly = true;
                    Slot2dataGridView3.Rows[index].Cells[13].ReadOnly = true;
                    Slot2dataGridView3.Rows[index].Cells[14].ReadOnly = true;
                    Slot2dataGridView3.Rows[index].Cells[15].ReadOnly = true;
                    break;
            }
            InstrumentTabControl.SelectedIndex = CurrentInstrumentTabIndex;
        }
        private void Slot2DataGridViewEnable4(int index)
        {
            int CurrentInstrumentTabIndex = InstrumentTabControl.SelectedIndex;
            if (Instrument4TabPage.Parent == null) Instrument4TabPage.Parent = InstrumentTabControl;
            InstrumentTabControl.SelectedIndex = 3;
            DataGridViewTextBoxCell c1 = (DataGridViewTextBoxCell)(Slot2dataGridView4.Rows[index].Cells[1]);
            DataGridViewTextBoxCell c2 = (DataGridViewTextBoxCell)(Slot2dataGridView4.Rows[index].Cells[2]);
            DataGridViewComboBoxCell c3 = (DataGridViewComboBoxCell)(Slot2dataGridView4.Rows[index].Cells[3]);
            DataGridViewComboBoxCell c4 = (DataGridViewComboBoxCell)(Slot2dataGridView4.Rows[index].Cells[4]);
            DataGridViewComboBoxCell c5 = (DataGridViewComboBoxCell)(Slot2dataGridView4.Rows[index].Cells[5]);
            DataGridViewButtonCell c6 = (DataGridViewButtonCell)(Slot2dataGridView4.Rows[index].Cells[6]);
            DataGridViewTextBoxCell c10 = (DataGridViewTextBoxCell)(Slot2dataGridView4.Rows[index].Cells[10]);
            DataGridViewComboBoxCell c11 = (DataGridViewComboBoxCell)(Slot2dataGridView4.Rows[index].Cells[11]);
            DataGridViewComboBoxCell c14 = (DataGridViewComboBoxCell)(Slot2dataGridView4.Rows[index].Cells[14]);
            DataGridViewTextBoxCell c8 = (DataGridViewTextBoxCell)(Slot2dataGridView4.Rows[index].Cells[8]);
            DataGridViewTextBoxCell c9 = (DataGridViewTextBoxCell)(Slot2dataGridView4.Rows[index].Cells[9]);
            DataGridViewTextBoxCell c13 = (DataGridViewTextBoxCell)(Slot2dataGridView4.Rows[index].Cells[13]);
            DataGridViewTextBoxCell c12 = (DataGridViewTextBoxCell)(Slot2dataGridView4.Rows[index].Cells[12]);
            DataGridViewButtonCell c15 = (DataGridViewButtonCell)(Slot2dataGridView4.Rows[index].Cells[15]);
            DataGridViewTextBoxCell c16 = (DataGridViewTextBoxCell)(Slot2dataGridView4.Rows[index].Cells[16]);
            c1.Style.BackColor = SystemColors.Window;
            c2.Style.BackColor = SystemColors.Window;
            c3.Style.BackColor = SystemColors.Window;
            c4.Style.BackColor = SystemColors.Window;
            c5.Style.BackColor = SystemColors.Window;
            c10.Style.BackColor = SystemColors.Window;
            c11.Style.BackColor = SystemColors.Window;
            c14.Style.BackColor = SystemColors.Window;
            c8.Style.BackColor = SystemColors.Window;
            c9.Style.BackColor = SystemColors.Window;
            c13.Style.BackColor = SystemColors.Window;
            c12.Style.BackColor = SystemColors.Window;
            c16.Style.BackColor = SystemColors.Window;
            Slot2dataGridView4.Rows[index].Cells[0].Style.BackColor = SystemColors.Window;
            Slot2dataGridView4.Rows[index].Cells[7].Style.BackColor = SystemColors.Window;
            Slot2dataGridView4.Rows[index].ReadOnly = false;
            if (Global.ScanSlot2ChannelParameter[3, index].ScaleEnable)
            {
                Slot2dataGridView4.Rows[index].Cells[8].ReadOnly = false;
                Slot2dataGridView4.Rows[index].Cells[9].ReadOnly = false;
                Slot2dataGridView4.Rows[index].Cells[10].ReadOnly = false;
            }
            else
            {
                Slot2dataGridView4.Rows[index].Cells[8].ReadOnly = true;
                Slot2dataGridView4.Rows[index].Cells[9].ReadOnly = true;
                Slot2dataGridView4.Rows[index].Cells[10].ReadOnly = true;
            }
            switch (Global.ScanSlot2ChannelParameter[3, index].AlarmMode)
            {
                case 0:
                    Slot2dataGridView4.Rows[index].Cells[12].ReadOnly = true;
                    Slot2dataGridView4.Rows[index].Cells[13].ReadOnly = true;
                    Slot2dataGridView4.Rows[index].Cells[14].ReadOnly = true;
                    Slot2dataGridView4.Rows[index].Cells[15].ReadOnly = true;
                    break;
                case 1:
                    Slot2dataGridView4.Rows[index].Cells[12].ReadOnly = false;
                    Slot2dataGridView4.Rows[index].Cells[13].ReadOnly = false;
                    Slot2dataGridView4.Rows[index].Cells[14].ReadOnly = false;
                    Slot2dataGridView4.Rows[index].Cells[15].ReadOnly = false;
                    break;
                case 2:
                    Slot2dataGridView4.Rows[index].Cells[12].ReadOnly = true;
                    Slot2dataGridView4.Rows[index].Cells[13].ReadOnly = false;
                    Slot2dataGridView4.Rows[index].Cells[14].ReadOnly = false;
                    Slot2dataGridView4.Rows[index].Cells[15].ReadOnly = false;
                    break;
                case 3:
                    Slot2dataGridView4.Rows[index].Cells[12].ReadOnly = false;
                    Slot2dataGridView4.Rows[index].Cells[13].ReadOnly = true;
                    Slot2dataGridView4.Rows[index].Cells[14].ReadOnly = false;
                    Slot2dataGridView4.Rows[index].Cells[15].ReadOnly = false;
                    break;
                default:
                    Slot2dataGridView4.Rows[index].Cells[12].ReadOnly = true;
                    Slot2dataGridView4.Rows[index].Cells[13].ReadOnly = true;
                    Slot2dataGridView4.Rows[index].Cells[14].ReadOnly = true;
                    Slot2dataGridView4.Rows[index].Cells[15].ReadOnly = true;
                    break;
            }
            InstrumentTabControl.SelectedIndex = CurrentInstrumentTabIndex;
        }
    }
}
