/*
 * Switches one channel row of a data grid between an editable look and a locked, greyed-out look.
 * Four enable methods each handle one Slot3 grid on one of four instrument tabs, and one disable
 * method handles the Slot1 grid on the first tab. Each method saves the tab control's current
 * selection and re-attaches the instrument's tab page if it has been taken out. It then selects
 * that tab, restyles and locks or unlocks the row given by index, and re-selects the saved tab.
 * The enable methods read Global.ScanSlot3ChannelParameter, indexed by instrument (0 to 3) and
 * row, so the grid rows and that array must line up.
 */
namespace DAQ_Data_Logger
{
    using System.Drawing;
    using System.IO.Ports;
    using System.Windows.Forms;
    using NationalInstruments.UI;
    using NationalInstruments.UI.WindowsForms;
    
    public partial class Form1 : Form
    {
        /// <summary>
        /// Unlocks row index of Slot3dataGridView1 and gives its cells the normal Window
        /// background, then re-locks the scaling and alarm columns that the settings in
        /// Global.ScanSlot3ChannelParameter[0, index] switch off. Precondition: index must be a
        /// valid row of this grid and a valid second index of that array, or the indexers throw.
        /// </summary>
        private void Slot3DataGridViewEnable1(int index)
        {
            // Saved so the tab that was showing on entry can be re-selected at the end, after the
            // temporary selection below.
            int tempIndex = InstrumentTabControl.SelectedIndex;

            // A tab page with no parent is not in the tab control, so it is attached before the
            // tab is selected. Nothing detaches it again, so it stays in the tab control after
            // this method returns.
            if (Instrument1TabPage.Parent == null)
            {
                Instrument1TabPage.Parent = this.InstrumentTabControl;
            }

            this.InstrumentTabControl.SelectedIndex = 0;
            // Each cast also checks the column's cell type. For example, if column 3 were not a
            // combo box column, InvalidCastException would be thrown here, before any colour or
            // lock changes.
            DataGridViewTextBoxCell cell1 = (DataGridViewTextBoxCell)Slot3dataGridView1.Rows[index].Cells[1];
            DataGridViewTextBoxCell cell2 = (DataGridViewTextBoxCell)Slot3dataGridView1.Rows[index].Cells[2];
            DataGridViewComboBoxCell cell3 = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[index].Cells[3];
            DataGridViewComboBoxCell cell4 = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[index].Cells[4];
            DataGridViewComboBoxCell cell5 = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[index].Cells[5];
            DataGridViewButtonCell cell6 = (DataGridViewButtonCell)Slot3dataGridView1.Rows[index].Cells[6];
            DataGridViewTextBoxCell cell10 = (DataGridViewTextBoxCell)Slot3dataGridView1.Rows[index].Cells[10];
            DataGridViewComboBoxCell cell11 = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[index].Cells[11];
            DataGridViewComboBoxCell cell14 = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[index].Cells[14];
            DataGridViewTextBoxCell cell8 = (DataGridViewTextBoxCell)Slot3dataGridView1.Rows[index].Cells[8];
            DataGridViewTextBoxCell cell9 = (DataGridViewTextBoxCell)Slot3dataGridView1.Rows[index].Cells[9];
            DataGridViewTextBoxCell cell13 = (DataGridViewTextBoxCell)Slot3dataGridView1.Rows[index].Cells[13];
            DataGridViewTextBoxCell cell12 = (DataGridViewTextBoxCell)Slot3dataGridView1.Rows[index].Cells[12];
            DataGridViewButtonCell cell15 = (DataGridViewButtonCell)Slot3dataGridView1.Rows[index].Cells[15];
            DataGridViewTextBoxCell cell16 = (DataGridViewTextBoxCell)Slot3dataGridView1.Rows[index].Cells[16];

            // Gives the text and combo box columns the standard Window colour, which replaces the
            // LightGray used for the locked look in this file. The button columns 6 and 15 keep
            // whatever back colour they already have.
            cell1.Style.BackColor = SystemColors.Window;
            cell2.Style.BackColor = SystemColors.Window;
            cell3.Style.BackColor = SystemColors.Window;
            cell4.Style.BackColor = SystemColors.Window;
            cell5.Style.BackColor = SystemColors.Window;
            cell10.Style.BackColor = SystemColors.Window;
            cell11.Style.BackColor = SystemColors.Window;
            cell14.Style.BackColor = SystemColors.Window;
            cell8.Style.BackColor = SystemColors.Window;
            cell9.Style.BackColor = SystemColors.Window;
            cell13.Style.BackColor = SystemColors.Window;
            cell12.Style.BackColor = SystemColors.Window;
            cell16.Style.BackColor = SystemColors.Window;
            // Columns 0 and 7 are recoloured through the row's cell collection rather than through
            // a cast local, so their cell type is not checked.
            Slot3dataGridView1.Rows[index].Cells[0].Style.BackColor = SystemColors.Window;
            Slot3dataGridView1.Rows[index].Cells[7].Style.BackColor = SystemColors.Window;
            // Unlocks the whole row first. The two checks below then re-lock only the columns that
            // the channel's settings switch off. Columns 0 to 7, 11 and 16 are left editable
            // whatever those settings are.
            Slot3dataGridView1.Rows[index].ReadOnly = false;

            // ScaleEnable controls columns 8, 9 and 10 together. They become editable when it is
            // true and read-only when it is false.
            if (Global.ScanSlot3ChannelParameter[0, index].ScaleEnable == true)
            {
                Slot3dataGridView1.Rows[index].Cells[8].ReadOnly = false;
                Slot3dataGridView1.Rows[index].Cells[9].ReadOnly = false;
                Slot3dataGridView1.Rows[index].Cells[10].ReadOnly = false;
            }
            else
            {
                Slot3dataGridView1.Rows[index].Cells[8].ReadOnly = true;
                Slot3dataGridView1.Rows[index].Cells[9].ReadOnly = true;
                Slot3dataGridView1.Rows[index].Cells[10].ReadOnly = true;
            }

            // AlarmMode controls columns 12 to 15. Mode 1 opens all four, mode 2 locks only 12,
            // mode 3 locks only 13, and mode 0 locks all four. For example, AlarmMode 3 leaves 12,
            // 14 and 15 editable while 13 is locked.
            switch (Global.ScanSlot3ChannelParameter[0, index].AlarmMode)
            {
                case 0:
                    Slot3dataGridView1.Rows[index].Cells[12].ReadOnly = true;
                    Slot3dataGridView1.Rows[index].Cells[13].ReadOnly = true;
                    Slot3dataGridView1.Rows[index].Cells[14].ReadOnly = true;
                    Slot3dataGridView1.Rows[index].Cells[15].ReadOnly = true;
                    break;
                case 1:
                    Slot3dataGridView1.Rows[index].Cells[12].ReadOnly = false;
                    Slot3dataGridView1.Rows[index].Cells[13].ReadOnly = false;
                    Slot3dataGridView1.Rows[index].Cells[14].ReadOnly = false;
                    Slot3dataGridView1.Rows[index].Cells[15].ReadOnly = false;
                    break;
                case 2:
                    Slot3dataGridView1.Rows[index].Cells[12].ReadOnly = true;
                    Slot3dataGridView1.Rows[index].Cells[13].ReadOnly = false;
                    Slot3dataGridView1.Rows[index].Cells[14].ReadOnly = false;
                    Slot3dataGridView1.Rows[index].Cells[15].ReadOnly = false;
                    break;
                case 3:
                    Slot3dataGridView1.Rows[index].Cells[12].ReadOnly = false;
                    Slot3dataGridView1.Rows[index].Cells[13].ReadOnly = true;
                    Slot3dataGridView1.Rows[index].Cells[14].ReadOnly = false;
                    Slot3dataGridView1.Rows[index].Cells[15].ReadOnly = false;
                    break;
                // Any AlarmMode other than 0 to 3 is handled like 0, so all four alarm columns are
                // locked.
                default:
                    Slot3dataGridView1.Rows[index].Cells[12].ReadOnly = true;
                    Slot3dataGridView1.Rows[index].Cells[13].ReadOnly = true;
                    Slot3dataGridView1.Rows[index].Cells[14].ReadOnly = true;
                    Slot3dataGridView1.Rows[index].Cells[15].ReadOnly = true;
                    break;
            }

            // Puts back the selection saved on entry, so the only lasting change to the tab
            // control is a re-attached tab page.
            this.InstrumentTabControl.SelectedIndex = tempIndex;
        }

        /// <summary>
        /// Does the same as Slot3DataGridViewEnable1, but on Slot3dataGridView2 at tab position 1.
        /// It reads its settings from Global.ScanSlot3ChannelParameter[1, index], so index must be
        /// valid for both this grid and that array.
        /// </summary>
        private void Slot3DataGridViewEnable2(int index)
        {
            int tempIndex = InstrumentTabControl.SelectedIndex;

            // Re-attaches the second instrument's page if it has been removed. It remains attached
            // after the method ends.
            if (Instrument2TabPage.Parent == null)
            {
                Instrument2TabPage.Parent = this.InstrumentTabControl;
            }
            
            // Position 1 stays selected only until the row has been restyled and its locks set.
            this.InstrumentTabControl.SelectedIndex = 1;
            // A column whose cell type differs from the cast makes this block throw
            // InvalidCastException before the row is touched.
            DataGridViewTextBoxCell cell1 = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[index].Cells[1];
            DataGridViewTextBoxCell cell2 = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[index].Cells[2];
            DataGridViewComboBoxCell cell3 = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[index].Cells[3];
            DataGridViewComboBoxCell cell4 = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[index].Cells[4];
            DataGridViewComboBoxCell cell5 = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[index].Cells[5];
            DataGridViewButtonCell cell6 = (DataGridViewButtonCell)Slot3dataGridView2.Rows[index].Cells[6];
            DataGridViewTextBoxCell cell10 = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[index].Cells[10];
            DataGridViewComboBoxCell cell11 = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[index].Cells[11];
            DataGridViewComboBoxCell cell14 = (DataGridViewComboBoxCell)Slot3dataGridView2.Rows[index].Cells[14];
            DataGridViewTextBoxCell cell8 = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[index].Cells[8];
            DataGridViewTextBoxCell cell9 = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[index].Cells[9];
            DataGridViewTextBoxCell cell13 = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[index].Cells[13];
            DataGridViewTextBoxCell cell12 = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[index].Cells[12];
            DataGridViewButtonCell cell15 = (DataGridViewButtonCell)Slot3dataGridView2.Rows[index].Cells[15];
            DataGridViewTextBoxCell cell16 = (DataGridViewTextBoxCell)Slot3dataGridView2.Rows[index].Cells[16];

            // Resets the row to the Window colour. The button cells in columns 6 and 15 are left
            // with their current colour.
            cell1.Style.BackColor = SystemColors.Window;
            cell2.Style.BackColor = SystemColors.Window;
            cell3.Style.BackColor = SystemColors.Window;
            cell4.Style.BackColor = SystemColors.Window;
            cell5.Style.BackColor = SystemColors.Window;
            cell10.Style.BackColor = SystemColors.Window;
            cell11.Style.BackColor = SystemColors.Window;
            cell14.Style.BackColor = SystemColors.Window;
            cell8.Style.BackColor = SystemColors.Window;
            cell9.Style.BackColor = SystemColors.Window;
            cell13.Style.BackColor = SystemColors.Window;
            cell12.Style.BackColor = SystemColors.Window;
            cell16.Style.BackColor = SystemColors.Window;
            Slot3dataGridView2.Rows[index].Cells[0].Style.BackColor = SystemColors.Window;
            Slot3dataGridView2.Rows[index].Cells[7].Style.BackColor = SystemColors.Window;
            // Unlocking the whole row comes before the per-cell locks, so the scaling and alarm
            // checks decide the final state of columns 8 to 10 and 12 to 15.
            Slot3dataGridView2.Rows[index].ReadOnly = false;

            // With scaling on for instrument 1's channel, columns 8 to 10 can be edited. With it
            // off, they are locked.
            if (Global.ScanSlot3ChannelParameter[1, index].ScaleEnable == true)
            {
                Slot3dataGridView2.Rows[index].Cells[8].ReadOnly = false;
                Slot3dataGridView2.Rows[index].Cells[9].ReadOnly = false;
                Slot3dataGridView2.Rows[index].Cells[10].ReadOnly = false;
            }
            else
            {
                Slot3dataGridView2.Rows[index].Cells[8].ReadOnly = true;
                Slot3dataGridView2.Rows[index].Cells[9].ReadOnly = true;
                Slot3dataGridView2.Rows[index].Cells[10].ReadOnly = true;
            }

            // Same alarm table as the first tab. For example, AlarmMode 2 locks column 12 and
            // leaves 13, 14 and 15 editable, and an unknown mode locks all four.
            switch (Global.ScanSlot3ChannelParameter[1, index].AlarmMode)
            {
                case 0:
                    Slot3dataGridView2.Rows[index].Cells[12].ReadOnly = true;
                    Slot3dataGridView2.Rows[index].Cells[13].ReadOnly = true;
                    Slot3dataGridView2.Rows[index].Cells[14].ReadOnly = true;
                    Slot3dataGridView2.Rows[index].Cells[15].ReadOnly = true;
                    break;
                case 1:
                    Slot3dataGridView2.Rows[index].Cells[12].ReadOnly = false;
                    Slot3dataGridView2.Rows[index].Cells[13].ReadOnly = false;
                    Slot3dataGridView2.Rows[index].Cells[14].ReadOnly = false;
                    Slot3dataGridView2.Rows[index].Cells[15].ReadOnly = false;
                    break;
                case 2:
                    Slot3dataGridView2.Rows[index].Cells[12].ReadOnly = true;
                    Slot3dataGridView2.Rows[index].Cells[13].ReadOnly = false;
                    Slot3dataGridView2.Rows[index].Cells[14].ReadOnly = false;
                    Slot3dataGridView2.Rows[index].Cells[15].ReadOnly = false;
                    break;
                case 3:
                    Slot3dataGridView2.Rows[index].Cells[12].ReadOnly = false;
                    Slot3dataGridView2.Rows[index].Cells[13].ReadOnly = true;
                    Slot3dataGridView2.Rows[index].Cells[14].ReadOnly = false;
                    Slot3dataGridView2.Rows[index].Cells[15].ReadOnly = false;
                    break;
                default:
                    Slot3dataGridView2.Rows[index].Cells[12].ReadOnly = true;
                    Slot3dataGridView2.Rows[index].Cells[13].ReadOnly = true;
                    Slot3dataGridView2.Rows[index].Cells[14].ReadOnly = true;
                    Slot3dataGridView2.Rows[index].Cells[15].ReadOnly = true;
                    break;
            }
            
            // Restores the tab that was selected on entry.
            this.InstrumentTabControl.SelectedIndex = tempIndex;
        }

        /// <summary>
        /// Does the same as the other enable methods, for Slot3dataGridView3 at tab position 2. Its
        /// settings come from Global.ScanSlot3ChannelParameter[2, index], and index must exist in
        /// both that grid and that array.
        /// </summary>
        private void Slot3DataGridViewEnable3(int index)
        {
            int tempIndex = InstrumentTabControl.SelectedIndex;

            // Instrument3TabPage is attached to the tab control if it has no parent, and it stays
            // attached afterwards.
            if (Instrument3TabPage.Parent == null)
            {
                Instrument3TabPage.Parent = this.InstrumentTabControl;
            }
            
            // Tab position 2 is selected for the duration of the update.
            this.InstrumentTabControl.SelectedIndex = 2;
            // The casts throw InvalidCastException if any column's cell type does not match,
            // leaving the row unchanged.
            DataGridViewTextBoxCell cell1 = (DataGridViewTextBoxCell)Slot3dataGridView3.Rows[index].Cells[1];
            DataGridViewTextBoxCell cell2 = (DataGridViewTextBoxCell)Slot3dataGridView3.Rows[index].Cells[2];
            DataGridViewComboBoxCell cell3 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[index].Cells[3];
            DataGridViewComboBoxCell cell4 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[index].Cells[4];
            DataGridViewComboBoxCell cell5 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[index].Cells[5];
            DataGridViewButtonCell cell6 = (DataGridViewButtonCell)Slot3dataGridView3.Rows[index].Cells[6];
            DataGridViewTextBoxCell cell10 = (DataGridViewTextBoxCell)Slot3dataGridView3.Rows[index].Cells[10];
            DataGridViewComboBoxCell cell11 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[index].Cells[11];
            DataGridViewComboBoxCell cell14 = (DataGridViewComboBoxCell)Slot3dataGridView3.Rows[index].Cells[14];
            DataGridViewTextBoxCell cell8 = (DataGridViewTextBoxCell)Slot3dataGridView3.Rows[index].Cells[8];
            DataGridViewTextBoxCell cell9 = (DataGridViewTextBoxCell)Slot3dataGridView3.Rows[index].Cells[9];
            DataGridViewTextBoxCell cell13 = (DataGridViewTextBoxCell)Slot3dataGridView3.Rows[index].Cells[13];
            DataGridViewTextBoxCell cell12 = (DataGridViewTextBoxCell)Slot3dataGridView3.Rows[index].Cells[12];
            DataGridViewButtonCell cell15 = (DataGridViewButtonCell)Slot3dataGridView3.Rows[index].Cells[15];
            DataGridViewTextBoxCell cell16 = (DataGridViewTextBoxCell)Slot3dataGridView3.Rows[index].Cells[16];

            // The Window colour marks the row as editable again. Columns 6 and 15 are not
            // recoloured.
            cell1.Style.BackColor = SystemColors.Window;
            cell2.Style.BackColor = SystemColors.Window;
            cell3.Style.BackColor = SystemColors.Window;
            cell4.Style.BackColor = SystemColors.Window;
            cell5.Style.BackColor = SystemColors.Window;
            cell10.Style.BackColor = SystemColors.Window;
            cell11.Style.BackColor = SystemColors.Window;
            cell14.Style.BackColor = SystemColors.Window;
            cell8.Style.BackColor = SystemColors.Window;
            cell9.Style.BackColor = SystemColors.Window;
            cell13.Style.BackColor = SystemColors.Window;
            cell12.Style.BackColor = SystemColors.Window;
            cell16.Style.BackColor = SystemColors.Window;
            Slot3dataGridView3.Rows[index].Cells[0].Style.BackColor = SystemColors.Window;
            Slot3dataGridView3.Rows[index].Cells[7].Style.BackColor = SystemColors.Window;
            // The row is unlocked as a whole. The checks below then lock individual cells
            // according to the third instrument's channel settings.
            Slot3dataGridView3.Rows[index].ReadOnly = false;

            // ScaleEnable true makes columns 8 to 10 editable, and false locks them.
            if (Global.ScanSlot3ChannelParameter[2, index].ScaleEnable == true)
            {
                Slot3dataGridView3.Rows[index].Cells[8].ReadOnly = false;
                Slot3dataGridView3.Rows[index].Cells[9].ReadOnly = false;
                Slot3dataGridView3.Rows[index].Cells[10].ReadOnly = false;
            }
            else
            {
                Slot3dataGridView3.Rows[index].Cells[8].ReadOnly = true;
                Slot3dataGridView3.Rows[index].Cells[9].ReadOnly = true;
                Slot3dataGridView3.Rows[index].Cells[10].ReadOnly = true;
            }

            // AlarmMode 1 leaves 12 to 15 open, 2 locks 12, 3 locks 13, and 0 or any other value
            // locks all four.
            switch (Global.ScanSlot3ChannelParameter[2, index].AlarmMode)
            {
                case 0:
                    Slot3dataGridView3.Rows[index].Cells[12].ReadOnly = true;
                    Slot3dataGridView3.Rows[index].Cells[13].ReadOnly = true;
                    Slot3dataGridView3.Rows[index].Cells[14].ReadOnly = true;
                    Slot3dataGridView3.Rows[index].Cells[15].ReadOnly = true;
                    break;
                case 1:
                    Slot3dataGridView3.Rows[index].Cells[12].ReadOnly = false;
                    Slot3dataGridView3.Rows[index].Cells[13].ReadOnly = false;
                    Slot3dataGridView3.Rows[index].Cells[14].ReadOnly = false;
                    Slot3dataGridView3.Rows[index].Cells[15].ReadOnly = false;
                    break;
                case 2:
                    Slot3dataGridView3.Rows[index].Cells[12].ReadOnly = true;
                    Slot3dataGridView3.Rows[index].Cells[13].ReadOnly = false;
                    Slot3dataGridView3.Rows[index].Cells[14].ReadOnly = false;
                    Slot3dataGridView3.Rows[index].Cells[15].ReadOnly = false;
                    break;
                case 3:
                    Slot3dataGridView3.Rows[index].Cells[12].ReadOnly = false;
                    Slot3dataGridView3.Rows[index].Cells[13].ReadOnly = true;
                    Slot3dataGridView3.Rows[index].Cells[14].ReadOnly = false;
                    Slot3dataGridView3.Rows[index].Cells[15].ReadOnly = false;
                    break;
                default:
                    Slot3dataGridView3.Rows[index].Cells[12].ReadOnly = true;
                    Slot3dataGridView3.Rows[index].Cells[13].ReadOnly = true;
                    Slot3dataGridView3.Rows[index].Cells[14].ReadOnly = true;
                    Slot3dataGridView3.Rows[index].Cells[15].ReadOnly = true;
                    break;
            }
            // Returns to the tab that was showing before this call.
            this.InstrumentTabControl.SelectedIndex = tempIndex;
        }

        /// <summary>
        /// Does the same as the other enable methods, for Slot3dataGridView4 at tab position 3. It
        /// uses Global.ScanSlot3ChannelParameter[3, index], so the array's first dimension must
        /// have at least four entries.
        /// </summary>
        private void Slot3DataGridViewEnable4(int index)
        {
            int tempIndex = InstrumentTabControl.SelectedIndex;

            // The fourth instrument's page is put back into the tab control if it has been
            // removed, and it is not taken out again.
            if (Instrument4TabPage.Parent == null)
            {
                Instrument4TabPage.Parent = this.InstrumentTabControl;
            }
            
            // Tab position 3 is selected while this row is changed.
            this.InstrumentTabControl.SelectedIndex = 3;
            // A column of an unexpected cell type makes these casts throw InvalidCastException
            // before any styling.
            DataGridViewTextBoxCell cell1 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[index].Cells[1];
            DataGridViewTextBoxCell cell2 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[index].Cells[2];
            DataGridViewComboBoxCell cell3 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[index].Cells[3];
            DataGridViewComboBoxCell cell4 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[index].Cells[4];
            DataGridViewComboBoxCell cell5 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[index].Cells[5];
            DataGridViewButtonCell cell6 = (DataGridViewButtonCell)Slot3dataGridView4.Rows[index].Cells[6];
            DataGridViewTextBoxCell cell10 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[index].Cells[10];
            DataGridViewComboBoxCell cell11 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[index].Cells[11];
            DataGridViewComboBoxCell cell14 = (DataGridViewComboBoxCell)Slot3dataGridView4.Rows[index].Cells[14];
            DataGridViewTextBoxCell cell8 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[index].Cells[8];
            DataGridViewTextBoxCell cell9 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[index].Cells[9];
            DataGridViewTextBoxCell cell13 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[index].Cells[13];
            DataGridViewTextBoxCell cell12 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[index].Cells[12];
            DataGridViewButtonCell cell15 = (DataGridViewButtonCell)Slot3dataGridView4.Rows[index].Cells[15];
            DataGridViewTextBoxCell cell16 = (DataGridViewTextBoxCell)Slot3dataGridView4.Rows[index].Cells[16];

            // Restores the editable colour to every column except the button columns 6 and 15.
            cell1.Style.BackColor = SystemColors.Window;
            cell2.Style.BackColor = SystemColors.Window;
            cell3.Style.BackColor = SystemColors.Window;
            cell4.Style.BackColor = SystemColors.Window;
            cell5.Style.BackColor = SystemColors.Window;
            cell10.Style.BackColor = SystemColors.Window;
            cell11.Style.BackColor = SystemColors.Window;
            cell14.Style.BackColor = SystemColors.Window;
            cell8.Style.BackColor = SystemColors.Window;
            cell9.Style.BackColor = SystemColors.Window;
            cell13.Style.BackColor = SystemColors.Window;
            cell12.Style.BackColor = SystemColors.Window;
            cell16.Style.BackColor = SystemColors.Window;
            Slot3dataGridView4.Rows[index].Cells[0].Style.BackColor = SystemColors.Window;
            Slot3dataGridView4.Rows[index].Cells[7].Style.BackColor = SystemColors.Window;
            // Whole-row unlock. The settings below then decide which scaling and alarm cells are
            // locked again.
            Slot3dataGridView4.Rows[index].ReadOnly = false;

            // The fourth instrument's ScaleEnable flag opens or locks columns 8, 9 and 10 as a
            // group.
            if (Global.ScanSlot3ChannelParameter[3, index].ScaleEnable == true)
            {
                Slot3dataGridView4.Rows[index].Cells[8].ReadOnly = false;
                Slot3dataGridView4.Rows[index].Cells[9].ReadOnly = false;
                Slot3dataGridView4.Rows[index].Cells[10].ReadOnly = false;
            }
            else
            {
                Slot3dataGridView4.Rows[index].Cells[8].ReadOnly = true;
                Slot3dataGridView4.Rows[index].Cells[9].ReadOnly = true;
                Slot3dataGridView4.Rows[index].Cells[10].ReadOnly = true;
            }

            // For example, AlarmMode 0 or an unlisted value such as 7 locks columns 12 to 15,
            // while mode 1 leaves all four editable.
            switch (Global.ScanSlot3ChannelParameter[3, index].AlarmMode)
            {
                case 0:
                    Slot3dataGridView4.Rows[index].Cells[12].ReadOnly = true;
                    Slot3dataGridView4.Rows[index].Cells[13].ReadOnly = true;
                    Slot3dataGridView4.Rows[index].Cells[14].ReadOnly = true;
                    Slot3dataGridView4.Rows[index].Cells[15].ReadOnly = true;
                    break;
                case 1:
                    Slot3dataGridView4.Rows[index].Cells[12].ReadOnly = false;
                    Slot3dataGridView4.Rows[index].Cells[13].ReadOnly = false;
                    Slot3dataGridView4.Rows[index].Cells[14].ReadOnly = false;
                    Slot3dataGridView4.Rows[index].Cells[15].ReadOnly = false;
                    break;
                case 2:
                    Slot3dataGridView4.Rows[index].Cells[12].ReadOnly = true;
                    Slot3dataGridView4.Rows[index].Cells[13].ReadOnly = false;
                    Slot3dataGridView4.Rows[index].Cells[14].ReadOnly = false;
                    Slot3dataGridView4.Rows[index].Cells[15].ReadOnly = false;
                    break;
                case 3:
                    Slot3dataGridView4.Rows[index].Cells[12].ReadOnly = false;
                    Slot3dataGridView4.Rows[index].Cells[13].ReadOnly = true;
                    Slot3dataGridView4.Rows[index].Cells[14].ReadOnly = false;
                    Slot3dataGridView4.Rows[index].Cells[15].ReadOnly = false;
                    break;
                default:
                    Slot3dataGridView4.Rows[index].Cells[12].ReadOnly = true;
                    Slot3dataGridView4.Rows[index].Cells[13].ReadOnly = true;
                    Slot3dataGridView4.Rows[index].Cells[14].ReadOnly = true;
                    Slot3dataGridView4.Rows[index].Cells[15].ReadOnly = true;
                    break;
            }

            // Restores the selection that was current on entry.
            this.InstrumentTabControl.SelectedIndex = tempIndex;
        }

        /// <summary>
        /// Greys out and locks row index of Slot1dataGridView1 on the first tab. Unlike the enable
        /// methods, it reads no channel settings and locks the whole row at once. index must be a
        /// valid row of that grid.
        /// </summary>
        private void Slot1DataGridViewDisable1(int index)
        {
            int tempIndex = InstrumentTabControl.SelectedIndex;

            // Attaches the first instrument's page if it has been removed. It stays attached
            // afterwards.
            if (Instrument1TabPage.Parent == null)
            {
                Instrument1TabPage.Parent = this.InstrumentTabControl;
            }

            // Tab position 0 is selected while the row is greyed out.
            this.InstrumentTabControl.SelectedIndex = 0;
            // A cell type that does not match its cast throws InvalidCastException before any
            // change is made.
            DataGridViewTextBoxCell cell1 = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[index].Cells[1];
            DataGridViewTextBoxCell cell2 = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[index].Cells[2];
            DataGridViewComboBoxCell cell3 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[index].Cells[3];
            DataGridViewComboBoxCell cell4 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[index].Cells[4];
            DataGridViewComboBoxCell cell5 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[index].Cells[5];
            DataGridViewButtonCell cell6 = (DataGridViewButtonCell)Slot1dataGridView1.Rows[index].Cells[6];
            DataGridViewTextBoxCell cell10 = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[index].Cells[10];
            DataGridViewComboBoxCell cell11 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[index].Cells[11];
            DataGridViewComboBoxCell cell14 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[index].Cells[14];
            DataGridViewTextBoxCell cell8 = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[index].Cells[8];
            DataGridViewTextBoxCell cell9 = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[index].Cells[9];
            DataGridViewTextBoxCell cell13 = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[index].Cells[13];
            DataGridViewTextBoxCell cell12 = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[index].Cells[12];
            DataGridViewButtonCell cell15 = (DataGridViewButtonCell)Slot1dataGridView1.Rows[index].Cells[15];
            DataGridViewTextBoxCell cell16 = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[index].Cells[16];

            // LightGray is the locked look used in this file. Columns 6 and 15 keep their current
            // colour.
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
            Slot1dataGridView1.Rows[index].Cells[0].Style.BackColor = Color.LightGray;
            Slot1dataGridView1.Rows[index].Cells[7].Style.BackColor = Color.LightGray;
            // Column 0 is set to false before the row is locked.
            Slot1dataGridView1.Rows[index].Cells[0].Value = false;
            // Locks every cell of the row, including any that were editable.
            Slot1dataGridView1.Rows[index].ReadOnly = true;

            // Returns the tab control to the tab that was selected before the call.
            this.InstrumentTabControl.SelectedIndex = tempIndex;
        }
    }

}
