/*
 * Unlocks one channel row in one of four instrument grids and decides which of its cells the user
 * may edit. Each method follows the same steps. It saves the selected instrument tab and makes
 * sure the matching tab page is attached to InstrumentTabControl. It then selects that page,
 * resets the row's cell colors to the window color and clears the row's read-only flag. Next it
 * locks or unlocks cells 8–10 from the channel's ScaleEnable flag and cells 12–15 from its
 * AlarmMode, and finally restores the earlier tab. Both flags come from
 * Global.ScanSlot1ChannelParameter, whose first index picks the grid (0 to 3) and whose second is
 * the row number passed in.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments;

using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        #region Slot1DataGridView Visible And Enable
        /// <summary>
        /// Applies the steps to Slot1dataGridView1 and parameter entry [0, index]. index must be a
        /// valid row of that grid. Otherwise Rows[index] throws after the tab selection has already
        /// moved to 0, and the saved tab is not restored.
        /// </summary>
        private void Slot1DataGridViewEnable1(int index)
        {
            // Saved so the tab the user was on can be put back at the end. The switch to tab 0
            // below lasts only for this call.
            int TempSelectedIndex = InstrumentTabControl.SelectedIndex;

            // A page whose Parent is null has been detached from the tab control, so it is
            // attached again before its grid's cells are changed.
            if (Instrument1TabPage.Parent == null)
                Instrument1TabPage.Parent = InstrumentTabControl;

            // Brings the first tab page forward while the row is set up. For example, with tab 2
            // showing, selection moves to 0 here and back to 2 at the end.
            InstrumentTabControl.SelectedIndex = 0;
            // Each cast fixes the expected column type by position. Cells 1, 2, 8, 9, 10, 12, 13
            // and 16 must be text box cells, 3, 4, 5, 11 and 14 combo box cells, and 6 and 15
            // button cells, or the cast throws InvalidCastException.
            DataGridViewTextBoxCell TextColumn_ChannelName1 = (DataGridViewTextBoxCell)this.Slot1dataGridView1.Rows[index].Cells[1];
            DataGridViewTextBoxCell TextColumn_HardwareCode1 = (DataGridViewTextBoxCell)this.Slot1dataGridView1.Rows[index].Cells[2];

            DataGridViewComboBoxCell ComboColumn_MeasureType = (DataGridViewComboBoxCell)this.Slot1dataGridView1.Rows[index].Cells[3];
            DataGridViewComboBoxCell ComboColumn_ThermocoupleType = (DataGridViewComboBoxCell)this.Slot1dataGridView1.Rows[index].Cells[4];
            DataGridViewComboBoxCell ComboColumn_RTDType = (DataGridViewComboBoxCell)this.Slot1dataGridView1.Rows[index].Cells[5];
            DataGridViewButtonCell ButtonColumn_MathPrecision = (DataGridViewButtonCell)this.Slot1dataGridView1.Rows[index].Cells[6];
            DataGridViewTextBoxCell TextColumn_ScaleFactor1 = (DataGridViewTextBoxCell)this.Slot1dataGridView1.Rows[index].Cells[10];
            DataGridViewComboBoxCell ComboColumn_AlarmMode1 = (DataGridViewComboBoxCell)this.Slot1dataGridView1.Rows[index].Cells[11];
            // Cell 14 is held in ComboColumn_ScaleEnable, yet its read-only state is set by the
            // AlarmMode switch below. The ScaleEnable flag governs only cells 8 to 10.
            DataGridViewComboBoxCell ComboColumn_ScaleEnable = (DataGridViewComboBoxCell)this.Slot1dataGridView1.Rows[index].Cells[14];
            DataGridViewTextBoxCell TextColumn_UL = (DataGridViewTextBoxCell)this.Slot1dataGridView1.Rows[index].Cells[8];
            DataGridViewTextBoxCell TextColumn_LL = (DataGridViewTextBoxCell)this.Slot1dataGridView1.Rows[index].Cells[9];
            DataGridViewTextBoxCell TextColumn_ScaleMax = (DataGridViewTextBoxCell)this.Slot1dataGridView1.Rows[index].Cells[13];
            DataGridViewTextBoxCell TextColumn_DeadBand = (DataGridViewTextBoxCell)this.Slot1dataGridView1.Rows[index].Cells[12];
            //第十五為ButtonColumn_SetParameter
            DataGridViewButtonCell ButtonColumn_SetParameter = (DataGridViewButtonCell)this.Slot1dataGridView1.Rows[index].Cells[15];
            //第十六列的Text
            DataGridViewTextBoxCell TextColumn_SetMax1 = (DataGridViewTextBoxCell)this.Slot1dataGridView1.Rows[index].Cells[16];

            // Every cell of the row except the two button cells, 6 and 15, gets
            // SystemColors.Window as its back color. This replaces whatever back color the cell
            // style held before. Cells 0 and 7 have no typed local and are reached by index
            // further down.
            TextColumn_ChannelName1.Style.BackColor = System.Drawing.SystemColors.Window;
            TextColumn_HardwareCode1.Style.BackColor = System.Drawing.SystemColors.Window;
            ComboColumn_MeasureType.Style.BackColor = System.Drawing.SystemColors.Window;
            ComboColumn_ThermocoupleType.Style.BackColor = System.Drawing.SystemColors.Window;
            ComboColumn_RTDType.Style.BackColor = System.Drawing.SystemColors.Window;
            TextColumn_ScaleFactor1.Style.BackColor = System.Drawing.SystemColors.Window;
            ComboColumn_AlarmMode1.Style.BackColor = System.Drawing.SystemColors.Window;
            ComboColumn_ScaleEnable.Style.BackColor = System.Drawing.SystemColors.Window;
            TextColumn_UL.Style.BackColor = System.Drawing.SystemColors.Window;
            TextColumn_LL.Style.BackColor = System.Drawing.SystemColors.Window;
            TextColumn_ScaleMax.Style.BackColor = System.Drawing.SystemColors.Window;
            TextColumn_DeadBand.Style.BackColor = System.Drawing.SystemColors.Window;
            TextColumn_SetMax1.Style.BackColor = System.Drawing.SystemColors.Window;
            this.Slot1dataGridView1.Rows[index].Cells[0].Style.BackColor = System.Drawing.SystemColors.Window;
            this.Slot1dataGridView1.Rows[index].Cells[7].Style.BackColor = System.Drawing.SystemColors.Window;
            // Cleared before the per-cell flags because a cell reports read-only whenever its row
            // is. If the row stayed read-only, every cell would stay locked whatever the flags
            // below say.
            this.Slot1dataGridView1.Rows[index].ReadOnly = false;
            // ScaleEnable true unlocks cells 8, 9 and 10 together, and false locks all three, so
            // the group is set as one here.
            if (Global.ScanSlot1ChannelParameter[0, index].ScaleEnable)
            {
                this.Slot1dataGridView1.Rows[index].Cells[8].ReadOnly = false;
                this.Slot1dataGridView1.Rows[index].Cells[9].ReadOnly = false;
                this.Slot1dataGridView1.Rows[index].Cells[10].ReadOnly = false;
            }
            else
            {
                this.Slot1dataGridView1.Rows[index].Cells[8].ReadOnly = true;
                this.Slot1dataGridView1.Rows[index].Cells[9].ReadOnly = true;
                this.Slot1dataGridView1.Rows[index].Cells[10].ReadOnly = true;
            }

            // AlarmMode picks which of cells 12 to 15 are editable. Any value outside 0–3 falls to
            // the default branch and locks all four, the same as mode 0.
            switch (Global.ScanSlot1ChannelParameter[0, index].AlarmMode)
            {
                case 0:
                    this.Slot1dataGridView1.Rows[index].Cells[12].ReadOnly = true;
                    this.Slot1dataGridView1.Rows[index].Cells[13].ReadOnly = true;
                    this.Slot1dataGridView1.Rows[index].Cells[14].ReadOnly = true;
                    this.Slot1dataGridView1.Rows[index].Cells[15].ReadOnly = true;
                    break;
                // Mode 1 opens all four alarm cells.
                case 1:
                    this.Slot1dataGridView1.Rows[index].Cells[12].ReadOnly = false;
                    this.Slot1dataGridView1.Rows[index].Cells[13].ReadOnly = false;
                    this.Slot1dataGridView1.Rows[index].Cells[14].ReadOnly = false;
                    this.Slot1dataGridView1.Rows[index].Cells[15].ReadOnly = false;
                    break;
                // Mode 2 locks only cell 12, and cells 13, 14 and 15 stay editable.
                case 2:
                    this.Slot1dataGridView1.Rows[index].Cells[12].ReadOnly = true;
                    this.Slot1dataGridView1.Rows[index].Cells[13].ReadOnly = false;
                    this.Slot1dataGridView1.Rows[index].Cells[14].ReadOnly = false;
                    this.Slot1dataGridView1.Rows[index].Cells[15].ReadOnly = false;
                    break;
                // Mode 3 swaps the first two: cell 12 is editable and cell 13 is locked, with 14
                // and 15 editable.
                case 3:
                    this.Slot1dataGridView1.Rows[index].Cells[12].ReadOnly = false;
                    this.Slot1dataGridView1.Rows[index].Cells[13].ReadOnly = true;
                    this.Slot1dataGridView1.Rows[index].Cells[14].ReadOnly = false;
                    this.Slot1dataGridView1.Rows[index].Cells[15].ReadOnly = false;
                    break;
                default:
                    this.Slot1dataGridView1.Rows[index].Cells[12].ReadOnly = true;
                    this.Slot1dataGridView1.Rows[index].Cells[13].ReadOnly = true;
                    this.Slot1dataGridView1.Rows[index].Cells[14].ReadOnly = true;
                    this.Slot1dataGridView1.Rows[index].Cells[15].ReadOnly = true;
                    break;
            }

            // Restores the tab saved at the start, so the caller sees the same page selected as
            // before the call.
            InstrumentTabControl.SelectedIndex = TempSelectedIndex;
        }

        /// <summary>
        /// Same steps for the second instrument: grid Slot1dataGridView2, page Instrument2TabPage
        /// at tab index 1, and parameter entry [1, index]. A change to the column layout or the
        /// locking rules has to be made in all four methods to keep them in step.
        /// </summary>
        private void Slot1DataGridViewEnable2(int index)
        {
            // Held until the end, so selecting index 1 below does not leave the user on the second
            // tab.
            int TempSelectedIndex = InstrumentTabControl.SelectedIndex;

            // A detached Instrument2TabPage is attached to InstrumentTabControl again before any
            // tab is selected.
            if (Instrument2TabPage.Parent == null)
                Instrument2TabPage.Parent = InstrumentTabControl;

            // Selects by position, so this relies on the page holding Slot1dataGridView2 sitting
            // at index 1 of the tab control.
            InstrumentTabControl.SelectedIndex = 1;
            // Cells are fetched by column position up to 16. A grid with fewer than 17 columns
            // makes the Cells[16] lookup throw ArgumentOutOfRangeException.
            DataGridViewTextBoxCell TextColumn_ChannelName1 = (DataGridViewTextBoxCell)this.Slot1dataGridView2.Rows[index].Cells[1];
            DataGridViewTextBoxCell TextColumn_HardwareCode1 = (DataGridViewTextBoxCell)this.Slot1dataGridView2.Rows[index].Cells[2];
            DataGridViewComboBoxCell ComboColumn_MeasureType = (DataGridViewComboBoxCell)this.Slot1dataGridView2.Rows[index].Cells[3];
            DataGridViewComboBoxCell ComboColumn_ThermocoupleType = (DataGridViewComboBoxCell)this.Slot1dataGridView2.Rows[index].Cells[4];
            DataGridViewComboBoxCell ComboColumn_RTDType = (DataGridViewComboBoxCell)this.Slot1dataGridView2.Rows[index].Cells[5];
            DataGridViewButtonCell ButtonColumn_MathPrecision = (DataGridViewButtonCell)this.Slot1dataGridView2.Rows[index].Cells[6];
            DataGridViewTextBoxCell TextColumn_ScaleFactor1 = (DataGridViewTextBoxCell)this.Slot1dataGridView2.Rows[index].Cells[10];
            DataGridViewComboBoxCell ComboColumn_AlarmMode1 = (DataGridViewComboBoxCell)this.Slot1dataGridView2.Rows[index].Cells[11];
            DataGridViewComboBoxCell ComboColumn_ScaleEnable = (DataGridViewComboBoxCell)this.Slot1dataGridView2.Rows[index].Cells[14];
            DataGridViewTextBoxCell TextColumn_UL = (DataGridViewTextBoxCell)this.Slot1dataGridView2.Rows[index].Cells[8];
            DataGridViewTextBoxCell TextColumn_LL = (DataGridViewTextBoxCell)this.Slot1dataGridView2.Rows[index].Cells[9];
            DataGridViewTextBoxCell TextColumn_ScaleMax = (DataGridViewTextBoxCell)this.Slot1dataGridView2.Rows[index].Cells[13];
            DataGridViewTextBoxCell TextColumn_DeadBand = (DataGridViewTextBoxCell)this.Slot1dataGridView2.Rows[index].Cells[12];
            //第十五為ButtonColumn_SetParameter
            DataGridViewButtonCell ButtonColumn_SetParameter = (DataGridViewButtonCell)this.Slot1dataGridView2.Rows[index].Cells[15];
            //第十六列的Text
            DataGridViewTextBoxCell TextColumn_SetMax1 = (DataGridViewTextBoxCell)this.Slot1dataGridView2.Rows[index].Cells[16];

            // For example, a cell earlier given another back color shows the normal window
            // background again once this block runs.
            TextColumn_ChannelName1.Style.BackColor = System.Drawing.SystemColors.Window;
            TextColumn_HardwareCode1.Style.BackColor = System.Drawing.SystemColors.Window;
            ComboColumn_MeasureType.Style.BackColor = System.Drawing.SystemColors.Window;
            ComboColumn_ThermocoupleType.Style.BackColor = System.Drawing.SystemColors.Window;
            ComboColumn_RTDType.Style.BackColor = System.Drawing.SystemColors.Window;
            TextColumn_ScaleFactor1.Style.BackColor = System.Drawing.SystemColors.Window;
            ComboColumn_AlarmMode1.Style.BackColor = System.Drawing.SystemColors.Window;
            ComboColumn_ScaleEnable.Style.BackColor = System.Drawing.SystemColors.Window;
            TextColumn_UL.Style.BackColor = System.Drawing.SystemColors.Window;
            TextColumn_LL.Style.BackColor = System.Drawing.SystemColors.Window;
            TextColumn_ScaleMax.Style.BackColor = System.Drawing.SystemColors.Window;
            TextColumn_DeadBand.Style.BackColor = System.Drawing.SystemColors.Window;
            TextColumn_SetMax1.Style.BackColor = System.Drawing.SystemColors.Window;
            this.Slot1dataGridView2.Rows[index].Cells[0].Style.BackColor = System.Drawing.SystemColors.Window;
            this.Slot1dataGridView2.Rows[index].Cells[7].Style.BackColor = System.Drawing.SystemColors.Window;
            // Must run before the cell-level settings, because a row left read-only would lock all
            // its cells regardless of them.
            this.Slot1dataGridView2.Rows[index].ReadOnly = false;
            // Example: with ScaleEnable false for channel [1, 4], cells 8, 9 and 10 of row 4
            // become read-only. The rest of the row stays editable unless the alarm switch locks
            // it.
            if (Global.ScanSlot1ChannelParameter[1, index].ScaleEnable)
            {
                this.Slot1dataGridView2.Rows[index].Cells[8].ReadOnly = false;
                this.Slot1dataGridView2.Rows[index].Cells[9].ReadOnly = false;
                this.Slot1dataGridView2.Rows[index].Cells[10].ReadOnly = false;
            }
            else
            {
                this.Slot1dataGridView2.Rows[index].Cells[8].ReadOnly = true;
                this.Slot1dataGridView2.Rows[index].Cells[9].ReadOnly = true;
                this.Slot1dataGridView2.Rows[index].Cells[10].ReadOnly = true;
            }

            // Examples: AlarmMode 3 leaves cell 12 open and locks 13. AlarmMode 5 matches no case
            // and locks 12 through 15.
            switch (Global.ScanSlot1ChannelParameter[1, index].AlarmMode)
            {
                // Mode 0 locks all four alarm cells, the same result as the default branch.
                case 0:
                    this.Slot1dataGridView2.Rows[index].Cells[12].ReadOnly = true;
                    this.Slot1dataGridView2.Rows[index].Cells[13].ReadOnly = true;
                    this.Slot1dataGridView2.Rows[index].Cells[14].ReadOnly = true;
                    this.Slot1dataGridView2.Rows[index].Cells[15].ReadOnly = true;
                    break;
                case 1:
                    this.Slot1dataGridView2.Rows[index].Cells[12].ReadOnly = false;
                    this.Slot1dataGridView2.Rows[index].Cells[13].ReadOnly = false;
                    this.Slot1dataGridView2.Rows[index].Cells[14].ReadOnly = false;
                    this.Slot1dataGridView2.Rows[index].Cells[15].ReadOnly = false;
                    break;
                case 2:
                    this.Slot1dataGridView2.Rows[index].Cells[12].ReadOnly = true;
                    this.Slot1dataGridView2.Rows[index].Cells[13].ReadOnly = false;
                    this.Slot1dataGridView2.Rows[index].Cells[14].ReadOnly = false;
                    this.Slot1dataGridView2.Rows[index].Cells[15].ReadOnly = false;
                    break;
                case 3:
                    this.Slot1dataGridView2.Rows[index].Cells[12].ReadOnly = false;
                    this.Slot1dataGridView2.Rows[index].Cells[13].ReadOnly = true;
                    this.Slot1dataGridView2.Rows[index].Cells[14].ReadOnly = false;
                    this.Slot1dataGridView2.Rows[index].Cells[15].ReadOnly = false;
                    break;
                // Fallback for any AlarmMode value not handled above, including negative ones.
                default:
                    this.Slot1dataGridView2.Rows[index].Cells[12].ReadOnly = true;
                    this.Slot1dataGridView2.Rows[index].Cells[13].ReadOnly = true;
                    this.Slot1dataGridView2.Rows[index].Cells[14].ReadOnly = true;
                    this.Slot1dataGridView2.Rows[index].Cells[15].ReadOnly = true;
                    break;
            }

            // Puts back the tab that was selected when the method was entered.
            InstrumentTabControl.SelectedIndex = TempSelectedIndex;
        }

        /// <summary>
        /// Third-instrument version: Slot1dataGridView3 on Instrument3TabPage at tab index 2,
        /// reading Global.ScanSlot1ChannelParameter[2, index]. Apart from these four names and
        /// numbers it matches the other methods line for line.
        /// </summary>
        private void Slot1DataGridViewEnable3(int index)
        {
            // Saved before the page check, because the tab selection changes below.
            int TempSelectedIndex = InstrumentTabControl.SelectedIndex;

            // Attaching the page again makes the grid part of the tab control before tab index 2
            // is selected.
            if (Instrument3TabPage.Parent == null)
                Instrument3TabPage.Parent = InstrumentTabControl;

            // Tab index 2 is assumed to be the page holding Slot1dataGridView3, since only the
            // position is used here.
            InstrumentTabControl.SelectedIndex = 2;
            // The typed locals are taken from row index. A failing cast stops the method before
            // any color or read-only state changes.
            DataGridViewTextBoxCell TextColumn_ChannelName1 = (DataGridViewTextBoxCell)this.Slot1dataGridView3.Rows[index].Cells[1];
            DataGridViewTextBoxCell TextColumn_HardwareCode1 = (DataGridViewTextBoxCell)this.Slot1dataGridView3.Rows[index].Cells[2];
            DataGridViewComboBoxCell ComboColumn_MeasureType = (DataGridViewComboBoxCell)this.Slot1dataGridView3.Rows[index].Cells[3];
            DataGridViewComboBoxCell ComboColumn_ThermocoupleType = (DataGridViewComboBoxCell)this.Slot1dataGridView3.Rows[index].Cells[4];
            DataGridViewComboBoxCell ComboColumn_RTDType = (DataGridViewComboBoxCell)this.Slot1dataGridView3.Rows[index].Cells[5];
            DataGridViewButtonCell ButtonColumn_MathPrecision = (DataGridViewButtonCell)this.Slot1dataGridView3.Rows[index].Cells[6];
            DataGridViewTextBoxCell TextColumn_ScaleFactor1 = (DataGridViewTextBoxCell)this.Slot1dataGridView3.Rows[index].Cells[10];
            DataGridViewComboBoxCell ComboColumn_AlarmMode1 = (DataGridViewComboBoxCell)this.Slot1dataGridView3.Rows[index].Cells[11];
            DataGridViewComboBoxCell ComboColumn_ScaleEnable = (DataGridViewComboBoxCell)this.Slot1dataGridView3.Rows[index].Cells[14];
            DataGridViewTextBoxCell TextColumn_UL = (DataGridViewTextBoxCell)this.Slot1dataGridView3.Rows[index].Cells[8];
            DataGridViewTextBoxCell TextColumn_LL = (DataGridViewTextBoxCell)this.Slot1dataGridView3.Rows[index].Cells[9];
            DataGridViewTextBoxCell TextColumn_ScaleMax = (DataGridViewTextBoxCell)this.Slot1dataGridView3.Rows[index].Cells[13];
            DataGridViewTextBoxCell TextColumn_DeadBand = (DataGridViewTextBoxCell)this.Slot1dataGridView3.Rows[index].Cells[12];
            //第十五為ButtonColumn_SetParameter
            DataGridViewButtonCell ButtonColumn_SetParameter = (DataGridViewButtonCell)this.Slot1dataGridView3.Rows[index].Cells[15];
            //第十六列的Text
            DataGridViewTextBoxCell TextColumn_SetMax1 = (DataGridViewTextBoxCell)this.Slot1dataGridView3.Rows[index].Cells[16];

            // Only the back color is changed. Cell values, fore colors and the two button cells
            // are left as they were.
            TextColumn_ChannelName1.Style.BackColor = System.Drawing.SystemColors.Window;
            TextColumn_HardwareCode1.Style.BackColor = System.Drawing.SystemColors.Window;
            ComboColumn_MeasureType.Style.BackColor = System.Drawing.SystemColors.Window;
            ComboColumn_ThermocoupleType.Style.BackColor = System.Drawing.SystemColors.Window;
            ComboColumn_RTDType.Style.BackColor = System.Drawing.SystemColors.Window;
            TextColumn_ScaleFactor1.Style.BackColor = System.Drawing.SystemColors.Window;
            ComboColumn_AlarmMode1.Style.BackColor = System.Drawing.SystemColors.Window;
            ComboColumn_ScaleEnable.Style.BackColor = System.Drawing.SystemColors.Window;
            TextColumn_UL.Style.BackColor = System.Drawing.SystemColors.Window;
            TextColumn_LL.Style.BackColor = System.Drawing.SystemColors.Window;
            TextColumn_ScaleMax.Style.BackColor = System.Drawing.SystemColors.Window;
            TextColumn_DeadBand.Style.BackColor = System.Drawing.SystemColors.Window;
            TextColumn_SetMax1.Style.BackColor = System.Drawing.SystemColors.Window;
            this.Slot1dataGridView3.Rows[index].Cells[0].Style.BackColor = System.Drawing.SystemColors.Window;
            this.Slot1dataGridView3.Rows[index].Cells[7].Style.BackColor = System.Drawing.SystemColors.Window;
            // Cleared first, so that the ScaleEnable and AlarmMode rules below decide the final
            // lock state of their cells.
            this.Slot1dataGridView3.Rows[index].ReadOnly = false;
            // Reads the flag for channel [2, index] at the moment of the call. A later change to
            // that flag has no effect on the grid until this method runs again.
            if (Global.ScanSlot1ChannelParameter[2, index].ScaleEnable)
            {
                this.Slot1dataGridView3.Rows[index].Cells[8].ReadOnly = false;
                this.Slot1dataGridView3.Rows[index].Cells[9].ReadOnly = false;
                this.Slot1dataGridView3.Rows[index].Cells[10].ReadOnly = false;
            }
            else
            {
                this.Slot1dataGridView3.Rows[index].Cells[8].ReadOnly = true;
                this.Slot1dataGridView3.Rows[index].Cells[9].ReadOnly = true;
                this.Slot1dataGridView3.Rows[index].Cells[10].ReadOnly = true;
            }

            // Example for AlarmMode 2 on row 5: cell 12 of row 5 is locked, while cells 13, 14 and
            // 15 of that row can be edited.
            switch (Global.ScanSlot1ChannelParameter[2, index].AlarmMode)
            {
                case 0:
                    this.Slot1dataGridView3.Rows[index].Cells[12].ReadOnly = true;
                    this.Slot1dataGridView3.Rows[index].Cells[13].ReadOnly = true;
                    this.Slot1dataGridView3.Rows[index].Cells[14].ReadOnly = true;
                    this.Slot1dataGridView3.Rows[index].Cells[15].ReadOnly = true;
                    break;
                case 1:
                    this.Slot1dataGridView3.Rows[index].Cells[12].ReadOnly = false;
                    this.Slot1dataGridView3.Rows[index].Cells[13].ReadOnly = false;
                    this.Slot1dataGridView3.Rows[index].Cells[14].ReadOnly = false;
                    this.Slot1dataGridView3.Rows[index].Cells[15].ReadOnly = false;
                    break;
                case 2:
                    this.Slot1dataGridView3.Rows[index].Cells[12].ReadOnly = true;
                    this.Slot1dataGridView3.Rows[index].Cells[13].ReadOnly = false;
                    this.Slot1dataGridView3.Rows[index].Cells[14].ReadOnly = false;
                    this.Slot1dataGridView3.Rows[index].Cells[15].ReadOnly = false;
                    break;
                case 3:
                    this.Slot1dataGridView3.Rows[index].Cells[12].ReadOnly = false;
                    this.Slot1dataGridView3.Rows[index].Cells[13].ReadOnly = true;
                    this.Slot1dataGridView3.Rows[index].Cells[14].ReadOnly = false;
                    this.Slot1dataGridView3.Rows[index].Cells[15].ReadOnly = false;
                    break;
                default:
                    this.Slot1dataGridView3.Rows[index].Cells[12].ReadOnly = true;
                    this.Slot1dataGridView3.Rows[index].Cells[13].ReadOnly = true;
                    this.Slot1dataGridView3.Rows[index].Cells[14].ReadOnly = true;
                    this.Slot1dataGridView3.Rows[index].Cells[15].ReadOnly = true;
                    break;
            }

            // Restores the saved selection, leaving the third tab shown only if it was already
            // selected before the call.
            InstrumentTabControl.SelectedIndex = TempSelectedIndex;
        }

        /// <summary>
        /// Fourth-instrument version: Slot1dataGridView4 on Instrument4TabPage at tab index 3, with
        /// flags from Global.ScanSlot1ChannelParameter[3, index].
        /// </summary>
        private void Slot1DataGridViewEnable4(int index)
        {
            // The user's tab is kept here and reinstated at the end of the method.
            int TempSelectedIndex = InstrumentTabControl.SelectedIndex;

            // Reattaches Instrument4TabPage when it has no parent, so the page can be selected and
            // its grid set up.
            if (Instrument4TabPage.Parent == null)
                Instrument4TabPage.Parent = InstrumentTabControl;

            // Selects the fourth tab by position while row index of Slot1dataGridView4 is being
            // changed.
            InstrumentTabControl.SelectedIndex = 3;
            // Same column positions as the other grids, so Slot1dataGridView4 must share their
            // 17-column layout and cell types.
            DataGridViewTextBoxCell TextColumn_ChannelName1 = (DataGridViewTextBoxCell)this.Slot1dataGridView4.Rows[index].Cells[1];
            DataGridViewTextBoxCell TextColumn_HardwareCode1 = (DataGridViewTextBoxCell)this.Slot1dataGridView4.Rows[index].Cells[2];
            DataGridViewComboBoxCell ComboColumn_MeasureType = (DataGridViewComboBoxCell)this.Slot1dataGridView4.Rows[index].Cells[3];
            DataGridViewComboBoxCell ComboColumn_ThermocoupleType = (DataGridViewComboBoxCell)this.Slot1dataGridView4.Rows[index].Cells[4];
            DataGridViewComboBoxCell ComboColumn_RTDType = (DataGridViewComboBoxCell)this.Slot1dataGridView4.Rows[index].Cells[5];
            DataGridViewButtonCell ButtonColumn_MathPrecision = (DataGridViewButtonCell)this.Slot1dataGridView4.Rows[index].Cells[6];
            DataGridViewTextBoxCell TextColumn_ScaleFactor1 = (DataGridViewTextBoxCell)this.Slot1dataGridView4.Rows[index].Cells[10];
            DataGridViewComboBoxCell ComboColumn_AlarmMode1 = (DataGridViewComboBoxCell)this.Slot1dataGridView4.Rows[index].Cells[11];
            DataGridViewComboBoxCell ComboColumn_ScaleEnable = (DataGridViewComboBoxCell)this.Slot1dataGridView4.Rows[index].Cells[14];
            DataGridViewTextBoxCell TextColumn_UL = (DataGridViewTextBoxCell)this.Slot1dataGridView4.Rows[index].Cells[8];
            DataGridViewTextBoxCell TextColumn_LL = (DataGridViewTextBoxCell)this.Slot1dataGridView4.Rows[index].Cells[9];
            DataGridViewTextBoxCell TextColumn_ScaleMax = (DataGridViewTextBoxCell)this.Slot1dataGridView4.Rows[index].Cells[13];
            DataGridViewTextBoxCell TextColumn_DeadBand = (DataGridViewTextBoxCell)this.Slot1dataGridView4.Rows[index].Cells[12];
            //第十五為ButtonColumn_SetParameter
            DataGridViewButtonCell ButtonColumn_SetParameter = (DataGridViewButtonCell)this.Slot1dataGridView4.Rows[index].Cells[15];
            //第十六列的Text
            DataGridViewTextBoxCell TextColumn_SetMax1 = (DataGridViewTextBoxCell)this.Slot1dataGridView4.Rows[index].Cells[16];

            // Resets the back color of every non-button cell of the row, including cells 0 and 7
            // below, to SystemColors.Window.
            TextColumn_ChannelName1.Style.BackColor = System.Drawing.SystemColors.Window;
            TextColumn_HardwareCode1.Style.BackColor = System.Drawing.SystemColors.Window;
            ComboColumn_MeasureType.Style.BackColor = System.Drawing.SystemColors.Window;
            ComboColumn_ThermocoupleType.Style.BackColor = System.Drawing.SystemColors.Window;
            ComboColumn_RTDType.Style.BackColor = System.Drawing.SystemColors.Window;
            TextColumn_ScaleFactor1.Style.BackColor = System.Drawing.SystemColors.Window;
            ComboColumn_AlarmMode1.Style.BackColor = System.Drawing.SystemColors.Window;
            ComboColumn_ScaleEnable.Style.BackColor = System.Drawing.SystemColors.Window;
            TextColumn_UL.Style.BackColor = System.Drawing.SystemColors.Window;
            TextColumn_LL.Style.BackColor = System.Drawing.SystemColors.Window;
            TextColumn_ScaleMax.Style.BackColor = System.Drawing.SystemColors.Window;
            TextColumn_DeadBand.Style.BackColor = System.Drawing.SystemColors.Window;
            TextColumn_SetMax1.Style.BackColor = System.Drawing.SystemColors.Window;
            this.Slot1dataGridView4.Rows[index].Cells[0].Style.BackColor = System.Drawing.SystemColors.Window;
            this.Slot1dataGridView4.Rows[index].Cells[7].Style.BackColor = System.Drawing.SystemColors.Window;
            // Lifts the row-level lock. Without it, the cell flags set below could not make any
            // cell of this row editable.
            this.Slot1dataGridView4.Rows[index].ReadOnly = false;
            // ScaleEnable of channel [3, index] toggles the read-only state of cells 8, 9 and 10
            // together.
            if (Global.ScanSlot1ChannelParameter[3, index].ScaleEnable)
            {
                this.Slot1dataGridView4.Rows[index].Cells[8].ReadOnly = false;
                this.Slot1dataGridView4.Rows[index].Cells[9].ReadOnly = false;
                this.Slot1dataGridView4.Rows[index].Cells[10].ReadOnly = false;
            }
            else
            {
                this.Slot1dataGridView4.Rows[index].Cells[8].ReadOnly = true;
                this.Slot1dataGridView4.Rows[index].Cells[9].ReadOnly = true;
                this.Slot1dataGridView4.Rows[index].Cells[10].ReadOnly = true;
            }

            // Same four-way mapping as the other grids. Mode 0 and unknown values lock cells
            // 12–15, mode 1 opens them, mode 2 locks only 12, and mode 3 locks only 13.
            switch (Global.ScanSlot1ChannelParameter[3, index].AlarmMode)
            {
                case 0:
                    this.Slot1dataGridView4.Rows[index].Cells[12].ReadOnly = true;
                    this.Slot1dataGridView4.Rows[index].Cells[13].ReadOnly = true;
                    this.Slot1dataGridView4.Rows[index].Cells[14].ReadOnly = true;
                    this.Slot1dataGridView4.Rows[index].Cells[15].ReadOnly = true;
                    break;
                case 1:
                    this.Slot1dataGridView4.Rows[index].Cells[12].ReadOnly = false;
                    this.Slot1dataGridView4.Rows[index].Cells[13].ReadOnly = false;
                    this.Slot1dataGridView4.Rows[index].Cells[14].ReadOnly = false;
                    this.Slot1dataGridView4.Rows[index].Cells[15].ReadOnly = false;
                    break;
                case 2:
                    this.Slot1dataGridView4.Rows[index].Cells[12].ReadOnly = true;
                    this.Slot1dataGridView4.Rows[index].Cells[13].ReadOnly = false;
                    this.Slot1dataGridView4.Rows[index].Cells[14].ReadOnly = false;
                    this.Slot1dataGridView4.Rows[index].Cells[15].ReadOnly = false;
                    break;
                case 3:
                    this.Slot1dataGridView4.Rows[index].Cells[12].ReadOnly = false;
                    this.Slot1dataGridView4.Rows[index].Cells[13].ReadOnly = true;
                    this.Slot1dataGridView4.Rows[index].Cells[14].ReadOnly = false;
                    this.Slot1dataGridView4.Rows[index].Cells[15].ReadOnly = false;
                    break;
                // Any AlarmMode that is not 0, 1, 2 or 3 ends here with all four alarm cells
                // read-only.
                default:
                    this.Slot1dataGridView4.Rows[index].Cells[12].ReadOnly = true;
                    this.Slot1dataGridView4.Rows[index].Cells[13].ReadOnly = true;
                    this.Slot1dataGridView4.Rows[index].Cells[14].ReadOnly = true;
                    this.Slot1dataGridView4.Rows[index].Cells[15].ReadOnly = true;
                    break;
            }

            // Returns the tab control to the page that was selected before this method switched it
            // to index 3.
            InstrumentTabControl.SelectedIndex = TempSelectedIndex;
        }
        #endregion
    }
}
