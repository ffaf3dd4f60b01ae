/*
 * Switches the four slot channel-setup grids on the form between a locked, grayed state and an
 * editable state. SlotDataGridViewEnable2 first works out how many rows to touch in the grids for
 * slots 1 to 3. It uses fixed counts for two card models and the stored channel total otherwise,
 * while slot 4 always uses its stored total. With en false, it paints the configurable cells
 * LightGray, marks each row read-only and detaches the grid's cell-content click and double-click
 * handlers. With en true, it restores the window background and reopens each row, then relocks
 * scale and alarm cells from the per-channel ScaleEnable and AlarmMode values in Global and
 * reattaches the handlers. All state it reads lives in shared Global arrays, always at element 1,
 * and each grid must already hold enough rows, with cells of the types it casts to.
 */
using System;
using System.Net.Sockets;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.ComponentModel.Design ;
using System.Data.SqlClient;
using System.Runtime;

using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

using NPOI.HSSF.UserModel;
using System.Data.OleDb;
using NPOI.XSSF.UserModel;

namespace DAQ_Data_Logger
{
    public partial class Form1 : System.Windows.Forms.Form
    {

             
        /// <summary>
        /// en is the target state for all four grids at once; there is no per-slot choice. Every
        /// slot follows the same pattern: pick the row count, walk rows 0 to count-1 setting colors
        /// and read-only flags, then change the two cell-content event subscriptions. The
        /// subscriptions change only if the count was above zero, so a slot with no rows keeps its
        /// handlers exactly as they were.
        /// </summary>
        private void SlotDataGridViewEnable2(Boolean en)
        {
            // The row counts for slots 1 to 3 start at zero, and exactly one branch of the model
            // checks below overwrites each of them. A zero therefore survives only when the stored
            // total itself is zero.
            int TotalChannel1 = 0;
            int TotalChannel2 = 0;
            int TotalChannel3 = 0;

            // The card model at element 1 of ScanSlot1CardModel is compared with the enum values
            // converted to int. An NI_9208 card forces 32 rows and an NI_9481 card forces 20,
            // whatever ScanSlot1TotalChannel holds; any other model uses the stored total. For
            // example, model NI_9481 with a stored total of 8 still walks rows 0 to 19, while an
            // unlisted model with a total of 8 walks rows 0 to 7.
            if (Global.ScanSlot1CardModel[1] == Convert.ToInt32(DAQ_Data_Logger.Global.ModuleName.NI_9208)) TotalChannel1 = 32;
            else if (Global.ScanSlot1CardModel[1] == Convert.ToInt32(DAQ_Data_Logger.Global.ModuleName.NI_9481)) TotalChannel1 = 20;
            else TotalChannel1 = Global.ScanSlot1TotalChannel[1];

            // Slot 2 follows the same rule as slot 1 but reads its own model and total arrays. The
            // slots are independent, so different cards give different row counts in each grid.
            if (Global.ScanSlot2CardModel[1] == Convert.ToInt32(DAQ_Data_Logger.Global.ModuleName.NI_9208)) TotalChannel2 = 32;
            else if (Global.ScanSlot2CardModel[1] == Convert.ToInt32(DAQ_Data_Logger.Global.ModuleName.NI_9481)) TotalChannel2 = 20;
            else TotalChannel2 = Global.ScanSlot2TotalChannel[1];

            // Slot 3 repeats the rule once more. Slot 4 has no such block: its loops below read
            // ScanSlot4TotalChannel[1] directly, so the slot 4 card model is never consulted and
            // the 32 and 20 overrides do not apply to that grid.
            if (Global.ScanSlot3CardModel[1] == Convert.ToInt32(DAQ_Data_Logger.Global.ModuleName.NI_9208)) TotalChannel3 = 32;
            else if (Global.ScanSlot3CardModel[1] == Convert.ToInt32(DAQ_Data_Logger.Global.ModuleName.NI_9481)) TotalChannel3 = 20;
            else TotalChannel3 = Global.ScanSlot3TotalChannel[1];

            // The false branch locks the grids and the else branch unlocks them. Both branches
            // recolor the same set of cell indices, so a grid that is disabled and then enabled
            // ends with the same cells recolored. Only the enable side also refines read-only
            // state cell by cell from channel settings.
            if (en == false)
            {
                // A zero count skips the slot entirely, including the handler removal, so nothing
                // is done to a grid whose slot reports no channels.
                if (TotalChannel1 > 0)
                {
                    // Rows are indexed directly from 0 upward, so Slot1dataGridView2 must hold at
                    // least TotalChannel1 rows. If a forced count of 32 meets a grid with fewer
                    // rows, Rows[i] throws ArgumentOutOfRangeException, and the rows before it
                    // stay grayed while the handlers stay attached.
                    for (int i = 0; i < TotalChannel1; i++)
                    {
                        // The casts fix the column layout this method expects: text cells at 1, 2,
                        // 8, 9, 10, 12, 13 and 16, combo cells at 3, 4, 5, 11 and 14, and button
                        // cells at 6 and 15. If a column is reordered or changes type, the
                        // explicit cast throws InvalidCastException, so any change to the grid
                        // layout must be mirrored in all eight loops of this method.
                        DataGridViewTextBoxCell TextboxCell_Unit1 = ((DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[1]);
                        DataGridViewTextBoxCell TextboxCell_Description1 = ((DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[2]);
                        DataGridViewComboBoxCell ComboboxCell_TestMode1 = ((DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[3]);
                        DataGridViewComboBoxCell ComboboxCell_Range1 = ((DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[4]);
                        DataGridViewComboBoxCell ComboboxCell_VExcitation1 = ((DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[5]);
                        DataGridViewButtonCell DataGridViewButtonCell_SensorType1 = ((DataGridViewButtonCell)Slot1dataGridView2.Rows[i].Cells[6]);
                        DataGridViewTextBoxCell TextboxCell_Option1 = ((DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[10]);
                        DataGridViewComboBoxCell ComboboxCell_ModuleName_Timebase1 = ((DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[11]);
                        DataGridViewComboBoxCell ComboboxCell_ScaleType1 = ((DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[14]);
                        DataGridViewTextBoxCell TextboxCell_S1 = ((DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[8]);
                        DataGridViewTextBoxCell TextboxCell_S2 = ((DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[9]);
                        DataGridViewTextBoxCell TextboxCell_B1 = ((DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[13]);
                        DataGridViewTextBoxCell TextboxCell_Unit1a = ((DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[12]);
                        DataGridViewButtonCell DataGridViewButtonCell_Alarm1 = ((DataGridViewButtonCell)Slot1dataGridView2.Rows[i].Cells[15]);
                        DataGridViewTextBoxCell TextboxCell_AlarmID1 = ((DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[16]);

                        // Gray is applied through each cell's own Style, which takes precedence
                        // over the row, column and grid default styles for that cell only. The
                        // button cells at 6 and 15 get no color here and keep whatever background
                        // they already have.
                        TextboxCell_Unit1.Style.BackColor = System.Drawing.Color.LightGray;
                        TextboxCell_Description1.Style.BackColor = System.Drawing.Color.LightGray;
                        ComboboxCell_TestMode1.Style.BackColor = System.Drawing.Color.LightGray;
                        ComboboxCell_Range1.Style.BackColor = System.Drawing.Color.LightGray;
                        ComboboxCell_VExcitation1.Style.BackColor = System.Drawing.Color.LightGray;
                        TextboxCell_Option1.Style.BackColor = System.Drawing.Color.LightGray;
                        ComboboxCell_ModuleName_Timebase1.Style.BackColor = System.Drawing.Color.LightGray;
                        ComboboxCell_ScaleType1.Style.BackColor = System.Drawing.Color.LightGray;
                        TextboxCell_S1.Style.BackColor = System.Drawing.Color.LightGray;
                        TextboxCell_S2.Style.BackColor = System.Drawing.Color.LightGray;
                        TextboxCell_B1.Style.BackColor = System.Drawing.Color.LightGray;
                        TextboxCell_Unit1a.Style.BackColor = System.Drawing.Color.LightGray;
                        TextboxCell_AlarmID1.Style.BackColor = System.Drawing.Color.LightGray;
                        // Cells 0 and 7 are recolored by index without a cast, so their cell type
                        // does not matter to this method.
                        Slot1dataGridView2.Rows[i].Cells[0].Style.BackColor = System.Drawing.Color.LightGray;
                        Slot1dataGridView2.Rows[i].Cells[7].Style.BackColor = System.Drawing.Color.LightGray;

                        // A read-only row blocks editing of every cell in it, including cells
                        // whose own ReadOnly flag an earlier enable call cleared. The individual
                        // scale and alarm flags therefore need no reset on this path.
                        Slot1dataGridView2.Rows[i].ReadOnly = true;
                    }
                    // The -= removes one subscription of the click handler. A delegate built from
                    // the same method and target compares equal, so this new instance matches the
                    // one added on the enable path. If no subscription exists, the removal does
                    // nothing. Once it is gone, content clicks in this grid, such as button
                    // presses, no longer reach Slot1dataGridView2_CellContentClick.
                    this.Slot1dataGridView2.CellContentClick -= new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot1dataGridView2_CellContentClick);
                    // The double-click handler is removed together with the click handler, so
                    // after a disable call neither content event of this grid runs its handler.
                    // That holds even for cells such as 0 and 7, which carry no per-cell lock.
                    this.Slot1dataGridView2.CellContentDoubleClick -= new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot1dataGridView2_CellContentDoubleClick);
                }
                // Slot 2 is processed after slot 1 in the same sequence. Each slot has its own
                // guard, so a slot with zero rows is skipped without affecting the others.
                if (TotalChannel2 > 0)
                {
                    // The bound is TotalChannel2 from above, so an NI_9208 or NI_9481 card in slot
                    // 2 fixes it at 32 or 20 rows regardless of the stored total.
                    for (int i = 0; i < TotalChannel2; i++)
                    {
                        // The locals are fetched again from the current row on every pass.
                        // DataGridViewCell is a reference type, so setting a style through these
                        // locals changes the grid's own cells directly.
                        DataGridViewTextBoxCell TextboxCell_Unit2 = ((DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[1]);
                        DataGridViewTextBoxCell TextboxCell_Description2 = ((DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[2]);
                        DataGridViewComboBoxCell ComboboxCell_TestMode2 = ((DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[3]);
                        DataGridViewComboBoxCell ComboboxCell_Range2 = ((DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[4]);
                        DataGridViewComboBoxCell ComboboxCell_VExcitation2 = ((DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[5]);
                        DataGridViewButtonCell DataGridViewButtonCell_SensorType2 = ((DataGridViewButtonCell)Slot2dataGridView2.Rows[i].Cells[6]);
                        DataGridViewTextBoxCell TextboxCell_Option2 = ((DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[10]);
                        DataGridViewComboBoxCell ComboboxCell_ModuleName_Timebase2 = ((DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[11]);
                        DataGridViewComboBoxCell ComboboxCell_ScaleType2 = ((DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[14]);
                        DataGridViewTextBoxCell TextboxCell_S1 = ((DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[8]);
                        DataGridViewTextBoxCell TextboxCell_S2 = ((DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[9]);
                        DataGridViewTextBoxCell TextboxCell_B1 = ((DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[13]);
                        DataGridViewTextBoxCell TextboxCell_Unit1a = ((DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[12]);
                        DataGridViewButtonCell DataGridViewButtonCell_Alarm2 = ((DataGridViewButtonCell)Slot2dataGridView2.Rows[i].Cells[15]);
                        DataGridViewTextBoxCell TextboxCell_AlarmID2 = ((DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[16]);

                        // Same gray treatment as slot 1, applied cell by cell. The name
                        // TextboxCell_Unit1a is reused in every slot's loop, but here it refers to
                        // cell 12 of Slot2dataGridView2.
                        TextboxCell_Unit2.Style.BackColor = System.Drawing.Color.LightGray;
                        TextboxCell_Description2.Style.BackColor = System.Drawing.Color.LightGray;
                        ComboboxCell_TestMode2.Style.BackColor = System.Drawing.Color.LightGray;
                        ComboboxCell_Range2.Style.BackColor = System.Drawing.Color.LightGray;
                        ComboboxCell_VExcitation2.Style.BackColor = System.Drawing.Color.LightGray;
                        TextboxCell_Option2.Style.BackColor = System.Drawing.Color.LightGray;
                        ComboboxCell_ModuleName_Timebase2.Style.BackColor = System.Drawing.Color.LightGray;
                        ComboboxCell_ScaleType2.Style.BackColor = System.Drawing.Color.LightGray;
                        TextboxCell_S1.Style.BackColor = System.Drawing.Color.LightGray;
                        TextboxCell_S2.Style.BackColor = System.Drawing.Color.LightGray;
                        TextboxCell_B1.Style.BackColor = System.Drawing.Color.LightGray;
                        TextboxCell_Unit1a.Style.BackColor = System.Drawing.Color.LightGray;
                        TextboxCell_AlarmID2.Style.BackColor = System.Drawing.Color.LightGray;
                        Slot2dataGridView2.Rows[i].Cells[0].Style.BackColor = System.Drawing.Color.LightGray;
                        Slot2dataGridView2.Rows[i].Cells[7].Style.BackColor = System.Drawing.Color.LightGray;

                        // This is the row-level lock for slot 2; as in slot 1, it overrides any
                        // per-cell flags set during a previous enable call.
                        Slot2dataGridView2.Rows[i].ReadOnly = true;
                    }
                    // Handlers are removed once after the loop, not per row, because subscriptions
                    // belong to the grid and not to individual rows.
                    this.Slot2dataGridView2.CellContentClick -= new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot2dataGridView2_CellContentClick);
                    this.Slot2dataGridView2.CellContentDoubleClick -= new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot2dataGridView2_CellContentDoubleClick);
                }
                // Slot 3 disable uses TotalChannel3, which its card model can also force to 32 or
                // 20.
                if (TotalChannel3 > 0)
                {
                    for (int i = 0; i < TotalChannel3; i++)
                    {
                        // The same casts apply to Slot3dataGridView2, so that grid needs the same
                        // column types at the same indices as slots 1 and 2.
                        DataGridViewTextBoxCell TextboxCell_Unit3 = ((DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[1]);
                        DataGridViewTextBoxCell TextboxCell_Description3 = ((DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[2]);
                        DataGridViewComboBoxCell ComboboxCell_TestMode3 = ((DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[3]);
                        DataGridViewComboBoxCell ComboboxCell_Range3 = ((DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[4]);
                        DataGridViewComboBoxCell ComboboxCell_VExcitation3 = ((DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[5]);
                        DataGridViewButtonCell DataGridViewButtonCell_SensorType3 = ((DataGridViewButtonCell)Slot3dataGridView2.Rows[i].Cells[6]);
                        DataGridViewTextBoxCell TextboxCell_Option3 = ((DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[10]);
                        DataGridViewComboBoxCell ComboboxCell_ModuleName_Timebase3 = ((DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[11]);
                        DataGridViewComboBoxCell ComboboxCell_ScaleType3 = ((DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[14]);
                        DataGridViewTextBoxCell TextboxCell_S1 = ((DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[8]);
                        DataGridViewTextBoxCell TextboxCell_S2 = ((DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[9]);
                        DataGridViewTextBoxCell TextboxCell_B1 = ((DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[13]);
                        DataGridViewTextBoxCell TextboxCell_Unit1a = ((DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[12]);
                        DataGridViewButtonCell DataGridViewButtonCell_Alarm3 = ((DataGridViewButtonCell)Slot3dataGridView2.Rows[i].Cells[15]);
                        DataGridViewTextBoxCell TextboxCell_AlarmID3 = ((DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[16]);

                        TextboxCell_Unit3.Style.BackColor = System.Drawing.Color.LightGray;
                        TextboxCell_Description3.Style.BackColor = System.Drawing.Color.LightGray;
                        ComboboxCell_TestMode3.Style.BackColor = System.Drawing.Color.LightGray;
                        ComboboxCell_Range3.Style.BackColor = System.Drawing.Color.LightGray;
                        ComboboxCell_VExcitation3.Style.BackColor = System.Drawing.Color.LightGray;
                        TextboxCell_Option3.Style.BackColor = System.Drawing.Color.LightGray;
                        ComboboxCell_ModuleName_Timebase3.Style.BackColor = System.Drawing.Color.LightGray;
                        ComboboxCell_ScaleType3.Style.BackColor = System.Drawing.Color.LightGray;
                        TextboxCell_S1.Style.BackColor = System.Drawing.Color.LightGray;
                        TextboxCell_S2.Style.BackColor = System.Drawing.Color.LightGray;
                        TextboxCell_B1.Style.BackColor = System.Drawing.Color.LightGray;
                        TextboxCell_Unit1a.Style.BackColor = System.Drawing.Color.LightGray;
                        TextboxCell_AlarmID3.Style.BackColor = System.Drawing.Color.LightGray;
                        Slot3dataGridView2.Rows[i].Cells[0].Style.BackColor = System.Drawing.Color.LightGray;
                        Slot3dataGridView2.Rows[i].Cells[7].Style.BackColor = System.Drawing.Color.LightGray;

                        Slot3dataGridView2.Rows[i].ReadOnly = true;
                    }
                    // After this removal, slot 3's grid no longer reacts to content clicks or
                    // double-clicks until an enable call adds the handlers back.
                    this.Slot3dataGridView2.CellContentClick -= new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot3dataGridView2_CellContentClick);
                    this.Slot3dataGridView2.CellContentDoubleClick -= new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot3dataGridView2_CellContentDoubleClick);
                }
                // Slot 4 has no local count. The guard and the loop bound both read
                // ScanSlot4TotalChannel[1], and the loop condition reads it again on each pass, so
                // the loop follows the stored total alone. For example, a stored total of 16 grays
                // rows 0 to 15.
                if (Global.ScanSlot4TotalChannel[1] > 0)
                {
                    for (int i = 0; i < Global.ScanSlot4TotalChannel[1]; i++)
                    {
                        // The slot 4 grid is assumed to have the same layout, with cells at
                        // indices 0 to 16; a cast mismatch throws here just as it would in the
                        // other slots.
                        DataGridViewTextBoxCell TextboxCell_Unit4 = ((DataGridViewTextBoxCell)Slot4dataGridView2.Rows[i].Cells[1]);
                        DataGridViewTextBoxCell TextboxCell_Description4 = ((DataGridViewTextBoxCell)Slot4dataGridView2.Rows[i].Cells[2]);
                        DataGridViewComboBoxCell ComboboxCell_TestMode4 = ((DataGridViewComboBoxCell)Slot4dataGridView2.Rows[i].Cells[3]);
                        DataGridViewComboBoxCell ComboboxCell_Range4 = ((DataGridViewComboBoxCell)Slot4dataGridView2.Rows[i].Cells[4]);
                        DataGridViewComboBoxCell ComboboxCell_VExcitation4 = ((DataGridViewComboBoxCell)Slot4dataGridView2.Rows[i].Cells[5]);
                        DataGridViewButtonCell DataGridViewButtonCell_SensorType4 = ((DataGridViewButtonCell)Slot4dataGridView2.Rows[i].Cells[6]);
                        DataGridViewTextBoxCell TextboxCell_Option4 = ((DataGridViewTextBoxCell)Slot4dataGridView2.Rows[i].Cells[10]);
                        DataGridViewComboBoxCell ComboboxCell_ModuleName_Timebase4 = ((DataGridViewComboBoxCell)Slot4dataGridView2.Rows[i].Cells[11]);
                        DataGridViewComboBoxCell ComboboxCell_ScaleType4 = ((DataGridViewComboBoxCell)Slot4dataGridView2.Rows[i].Cells[14]);
                        DataGridViewTextBoxCell TextboxCell_S1 = ((DataGridViewTextBoxCell)Slot4dataGridView2.Rows[i].Cells[8]);
                        DataGridViewTextBoxCell TextboxCell_S2 = ((DataGridViewTextBoxCell)Slot4dataGridView2.Rows[i].Cells[9]);
                        DataGridViewTextBoxCell TextboxCell_B1 = ((DataGridViewTextBoxCell)Slot4dataGridView2.Rows[i].Cells[13]);
                        DataGridViewTextBoxCell TextboxCell_Unit1a = ((DataGridViewTextBoxCell)Slot4dataGridView2.Rows[i].Cells[12]);
                        DataGridViewButtonCell DataGridViewButtonCell_Alarm4 = ((DataGridViewButtonCell)Slot4dataGridView2.Rows[i].Cells[15]);
                        DataGridViewTextBoxCell TextboxCell_AlarmID4 = ((DataGridViewTextBoxCell)Slot4dataGridView2.Rows[i].Cells[16]);

                        TextboxCell_Unit4.Style.BackColor = System.Drawing.Color.LightGray;
                        TextboxCell_Description4.Style.BackColor = System.Drawing.Color.LightGray;
                        ComboboxCell_TestMode4.Style.BackColor = System.Drawing.Color.LightGray;
                        ComboboxCell_Range4.Style.BackColor = System.Drawing.Color.LightGray;
                        ComboboxCell_VExcitation4.Style.BackColor = System.Drawing.Color.LightGray;
                        TextboxCell_Option4.Style.BackColor = System.Drawing.Color.LightGray;
                        ComboboxCell_ModuleName_Timebase4.Style.BackColor = System.Drawing.Color.LightGray;
                        ComboboxCell_ScaleType4.Style.BackColor = System.Drawing.Color.LightGray;
                        TextboxCell_S1.Style.BackColor = System.Drawing.Color.LightGray;
                        TextboxCell_S2.Style.BackColor = System.Drawing.Color.LightGray;
                        TextboxCell_B1.Style.BackColor = System.Drawing.Color.LightGray;
                        TextboxCell_Unit1a.Style.BackColor = System.Drawing.Color.LightGray;
                        TextboxCell_AlarmID4.Style.BackColor = System.Drawing.Color.LightGray;
                        Slot4dataGridView2.Rows[i].Cells[0].Style.BackColor = System.Drawing.Color.LightGray;
                        Slot4dataGridView2.Rows[i].Cells[7].Style.BackColor = System.Drawing.Color.LightGray;

                        // Locks the slot 4 rows. The handler removal that follows completes the
                        // disable path for all four grids.
                        Slot4dataGridView2.Rows[i].ReadOnly = true;
                    }
                    this.Slot4dataGridView2.CellContentClick -= new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot4dataGridView2_CellContentClick);
                    this.Slot4dataGridView2.CellContentDoubleClick -= new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot4dataGridView2_CellContentDoubleClick);
                }
            }
            else
            {
                // The enable branch mirrors the disable branch slot by slot but does more per row.
                // It restores colors and reopens the row, then relocks individual cells from each
                // channel's ScaleEnable and AlarmMode, and finally subscribes the handlers again.
                if (TotalChannel1 > 0)
                {
                    // Row i of the grid is paired with channel i of ScanSlot1ChannelParameter at
                    // first index 1, so the second dimension of that array must hold at least
                    // TotalChannel1 entries. If a forced count of 32 meets a smaller array, the
                    // lookup throws IndexOutOfRangeException partway through the loop.
                    for (int i = 0; i < TotalChannel1; i++)
                    {
                        // The casts match the disable path exactly, so a change to the grid layout
                        // must update both branches together.
                        DataGridViewTextBoxCell TextboxCell_Unit1 = ((DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[1]);
                        DataGridViewTextBoxCell TextboxCell_Description1 = ((DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[2]);
                        DataGridViewComboBoxCell ComboboxCell_TestMode1 = ((DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[3]);
                        DataGridViewComboBoxCell ComboboxCell_Range1 = ((DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[4]);
                        DataGridViewComboBoxCell ComboboxCell_VExcitation1 = ((DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[5]);
                        DataGridViewButtonCell DataGridViewButtonCell_SensorType1 = ((DataGridViewButtonCell)Slot1dataGridView2.Rows[i].Cells[6]);
                        DataGridViewTextBoxCell TextboxCell_Option1 = ((DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[10]);
                        DataGridViewComboBoxCell ComboboxCell_ModuleName_Timebase1 = ((DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[11]);
                        DataGridViewComboBoxCell ComboboxCell_ScaleType1 = ((DataGridViewComboBoxCell)Slot1dataGridView2.Rows[i].Cells[14]);
                        DataGridViewTextBoxCell TextboxCell_S1 = ((DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[8]);
                        DataGridViewTextBoxCell TextboxCell_S2 = ((DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[9]);
                        DataGridViewTextBoxCell TextboxCell_B1 = ((DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[13]);
                        DataGridViewTextBoxCell TextboxCell_Unit1a = ((DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[12]);
                        DataGridViewButtonCell DataGridViewButtonCell_Alarm1 = ((DataGridViewButtonCell)Slot1dataGridView2.Rows[i].Cells[15]);
                        DataGridViewTextBoxCell TextboxCell_AlarmID1 = ((DataGridViewTextBoxCell)Slot1dataGridView2.Rows[i].Cells[16]);

                        // SystemColors.Window is the system's standard background for editable
                        // content, so enabled cells look like ordinary input fields. As with the
                        // gray, cells 6 and 15 are left unchanged.
                        TextboxCell_Unit1.Style.BackColor = System.Drawing.SystemColors.Window;
                        TextboxCell_Description1.Style.BackColor = System.Drawing.SystemColors.Window;
                        ComboboxCell_TestMode1.Style.BackColor = System.Drawing.SystemColors.Window;
                        ComboboxCell_Range1.Style.BackColor = System.Drawing.SystemColors.Window;
                        ComboboxCell_VExcitation1.Style.BackColor = System.Drawing.SystemColors.Window;
                        TextboxCell_Option1.Style.BackColor = System.Drawing.SystemColors.Window;
                        ComboboxCell_ModuleName_Timebase1.Style.BackColor = System.Drawing.SystemColors.Window;
                        ComboboxCell_ScaleType1.Style.BackColor = System.Drawing.SystemColors.Window;
                        TextboxCell_S1.Style.BackColor = System.Drawing.SystemColors.Window;
                        TextboxCell_S2.Style.BackColor = System.Drawing.SystemColors.Window;
                        TextboxCell_B1.Style.BackColor = System.Drawing.SystemColors.Window;
                        TextboxCell_Unit1a.Style.BackColor = System.Drawing.SystemColors.Window;
                        TextboxCell_AlarmID1.Style.BackColor = System.Drawing.SystemColors.Window;
                        
                        // Cells 0 and 7 are restored by index, as on the disable path, so both
                        // directions recolor the same set of cells.
                        Slot1dataGridView2.Rows[i].Cells[0].Style.BackColor = System.Drawing.SystemColors.Window;
                        Slot1dataGridView2.Rows[i].Cells[7].Style.BackColor = System.Drawing.SystemColors.Window;

                        // The row lock is cleared first, so that the per-cell flags set below
                        // decide, cell by cell, which fields stay locked while the rest of the row
                        // becomes editable.
                        Slot1dataGridView2.Rows[i].ReadOnly = false;

                        // The ScaleEnable value of the channel at row i decides whether cells 8, 9
                        // and 10 (the S1, S2 and Option cells) can be edited. When it is false
                        // they stay read-only even though their background has already returned to
                        // the window color, so color alone does not show which cells accept input.
                        if (Global.ScanSlot1ChannelParameter[1, i].ScaleEnable == true)
                        {
                            Slot1dataGridView2.Rows[i].Cells[8].ReadOnly = false;
                            Slot1dataGridView2.Rows[i].Cells[9].ReadOnly = false;
                            Slot1dataGridView2.Rows[i].Cells[10].ReadOnly = false;
                        }
                        else
                        {
                            Slot1dataGridView2.Rows[i].Cells[8].ReadOnly = true;
                            Slot1dataGridView2.Rows[i].Cells[9].ReadOnly = true;
                            Slot1dataGridView2.Rows[i].Cells[10].ReadOnly = true;
                        }

                        // AlarmMode picks which of cells 12 to 15 can be edited: 0 locks all four,
                        // 1 opens all four, 2 locks only cell 12, 3 locks only cell 13, and any
                        // other value locks all four, like 0. For example, a channel with
                        // AlarmMode 3 can edit cells 12, 14 and 15 but not 13. Cells 0 to 7, 11
                        // and 16 get no per-cell flag in this method.
                        switch (Global.ScanSlot1ChannelParameter[1, i].AlarmMode)
                        {
                            // Mode 0 has the same outcome as the default case, so an unlisted mode
                            // value locks the same cells as mode 0.
                            case 0:
                                Slot1dataGridView2.Rows[i].Cells[12].ReadOnly = true;//alarm
                                Slot1dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[14].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[15].ReadOnly = true;
                                break;

                            case 1:
                                Slot1dataGridView2.Rows[i].Cells[12].ReadOnly = false;//alarm
                                Slot1dataGridView2.Rows[i].Cells[13].ReadOnly = false;
                                Slot1dataGridView2.Rows[i].Cells[14].ReadOnly = false;
                                Slot1dataGridView2.Rows[i].Cells[15].ReadOnly = false;
                                break;

                            // Mode 2 differs from mode 1 only in cell 12, which stays locked.
                            case 2:
                                Slot1dataGridView2.Rows[i].Cells[12].ReadOnly = true;//alarm
                                Slot1dataGridView2.Rows[i].Cells[13].ReadOnly = false;
                                Slot1dataGridView2.Rows[i].Cells[14].ReadOnly = false;
                                Slot1dataGridView2.Rows[i].Cells[15].ReadOnly = false;
                                break;

                            // Mode 3 differs from mode 1 only in cell 13. Cells 14 and 15 are
                            // editable in modes 1, 2 and 3 and locked for 0 and every other value.
                            case 3:
                                Slot1dataGridView2.Rows[i].Cells[12].ReadOnly = false;//alarm
                                Slot1dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[14].ReadOnly = false;
                                Slot1dataGridView2.Rows[i].Cells[15].ReadOnly = false;
                                break;

                            // Negative values and values above 3 end up here.
                            default:
                                Slot1dataGridView2.Rows[i].Cells[12].ReadOnly = true;//alarm
                                Slot1dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[14].ReadOnly = true;
                                Slot1dataGridView2.Rows[i].Cells[15].ReadOnly = true;
                                break;
                        }
                    }
                    // The click handler is subscribed again once per enable call, after all rows
                    // are set up. += adds a new subscription even if one already exists, and two
                    // subscriptions make the handler run twice per click. To keep exactly one,
                    // callers alternate disable and enable calls.
                    this.Slot1dataGridView2.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot1dataGridView2_CellContentClick);
                    // The double-click handler is added under the same guard, pairing with its
                    // removal on the disable path.
                    this.Slot1dataGridView2.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot1dataGridView2_CellContentDoubleClick);
                }
                // Slot 2 enable uses TotalChannel2 and ScanSlot2ChannelParameter, and matches each
                // row to a channel by the same index i.
                if (TotalChannel2 > 0)
                {
                    for (int i = 0; i < TotalChannel2; i++)
                    {
                        DataGridViewTextBoxCell TextboxCell_Unit2 = ((DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[1]);
                        DataGridViewTextBoxCell TextboxCell_Description2 = ((DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[2]);
                        DataGridViewComboBoxCell ComboboxCell_TestMode2 = ((DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[3]);
                        DataGridViewComboBoxCell ComboboxCell_Range2 = ((DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[4]);
                        DataGridViewComboBoxCell ComboboxCell_VExcitation2 = ((DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[5]);
                        DataGridViewButtonCell DataGridViewButtonCell_SensorType2 = ((DataGridViewButtonCell)Slot2dataGridView2.Rows[i].Cells[6]);
                        DataGridViewTextBoxCell TextboxCell_Option2 = ((DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[10]);
                        DataGridViewComboBoxCell ComboboxCell_ModuleName_Timebase2 = ((DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[11]);
                        DataGridViewComboBoxCell ComboboxCell_ScaleType2 = ((DataGridViewComboBoxCell)Slot2dataGridView2.Rows[i].Cells[14]);
                        DataGridViewTextBoxCell TextboxCell_S1 = ((DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[8]);
                        DataGridViewTextBoxCell TextboxCell_S2 = ((DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[9]);
                        DataGridViewTextBoxCell TextboxCell_B1 = ((DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[13]);
                        DataGridViewTextBoxCell TextboxCell_Unit1a = ((DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[12]);
                        DataGridViewButtonCell DataGridViewButtonCell_Alarm2 = ((DataGridViewButtonCell)Slot2dataGridView2.Rows[i].Cells[15]);
                        DataGridViewTextBoxCell TextboxCell_AlarmID2 = ((DataGridViewTextBoxCell)Slot2dataGridView2.Rows[i].Cells[16]);

                        // The window background is restored on slot 2's cells; the colors are the
                        // same for every grid.
                        TextboxCell_Unit2.Style.BackColor = System.Drawing.SystemColors.Window;
                        TextboxCell_Description2.Style.BackColor = System.Drawing.SystemColors.Window;
                        ComboboxCell_TestMode2.Style.BackColor = System.Drawing.SystemColors.Window;
                        ComboboxCell_Range2.Style.BackColor = System.Drawing.SystemColors.Window;
                        ComboboxCell_VExcitation2.Style.BackColor = System.Drawing.SystemColors.Window;
                        TextboxCell_Option2.Style.BackColor = System.Drawing.SystemColors.Window;
                        ComboboxCell_ModuleName_Timebase2.Style.BackColor = System.Drawing.SystemColors.Window;
                        ComboboxCell_ScaleType2.Style.BackColor = System.Drawing.SystemColors.Window;
                        TextboxCell_S1.Style.BackColor = System.Drawing.SystemColors.Window;
                        TextboxCell_S2.Style.BackColor = System.Drawing.SystemColors.Window;
                        TextboxCell_B1.Style.BackColor = System.Drawing.SystemColors.Window;
                        TextboxCell_Unit1a.Style.BackColor = System.Drawing.SystemColors.Window;
                        TextboxCell_AlarmID2.Style.BackColor = System.Drawing.SystemColors.Window;

                        Slot2dataGridView2.Rows[i].Cells[0].Style.BackColor = System.Drawing.SystemColors.Window;
                        Slot2dataGridView2.Rows[i].Cells[7].Style.BackColor = System.Drawing.SystemColors.Window;

                        // Reopens the slot 2 row before its per-cell locks, in the same order as
                        // slot 1.
                        Slot2dataGridView2.Rows[i].ReadOnly = false;

                        // ScaleEnable is read from ScanSlot2ChannelParameter[1, i]. The lock on
                        // cells 8 to 10 matches a channel's setting only if grid row i holds
                        // channel i.
                        if (Global.ScanSlot2ChannelParameter[1, i].ScaleEnable == true)
                        {
                            Slot2dataGridView2.Rows[i].Cells[8].ReadOnly = false;
                            Slot2dataGridView2.Rows[i].Cells[9].ReadOnly = false;
                            Slot2dataGridView2.Rows[i].Cells[10].ReadOnly = false;
                        }
                        else
                        {
                            Slot2dataGridView2.Rows[i].Cells[8].ReadOnly = true;
                            Slot2dataGridView2.Rows[i].Cells[9].ReadOnly = true;
                            Slot2dataGridView2.Rows[i].Cells[10].ReadOnly = true;
                        }

                        // This is the same four-mode table as slot 1. The mapping is repeated in
                        // each slot, so any change to what a mode unlocks must be made in all four
                        // switches.
                        switch (Global.ScanSlot2ChannelParameter[1, i].AlarmMode)
                        {
                            case 0:
                                Slot2dataGridView2.Rows[i].Cells[12].ReadOnly = true;//alarm
                                Slot2dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                Slot2dataGridView2.Rows[i].Cells[14].ReadOnly = true;
                                Slot2dataGridView2.Rows[i].Cells[15].ReadOnly = true;
                                break;

                            case 1:
                                Slot2dataGridView2.Rows[i].Cells[12].ReadOnly = false;//alarm
                                Slot2dataGridView2.Rows[i].Cells[13].ReadOnly = false;
                                Slot2dataGridView2.Rows[i].Cells[14].ReadOnly = false;
                                Slot2dataGridView2.Rows[i].Cells[15].ReadOnly = false;
                                break;

                            case 2:
                                Slot2dataGridView2.Rows[i].Cells[12].ReadOnly = true;//alarm
                                Slot2dataGridView2.Rows[i].Cells[13].ReadOnly = false;
                                Slot2dataGridView2.Rows[i].Cells[14].ReadOnly = false;
                                Slot2dataGridView2.Rows[i].Cells[15].ReadOnly = false;
                                break;

                            case 3:
                                Slot2dataGridView2.Rows[i].Cells[12].ReadOnly = false;//alarm
                                Slot2dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                Slot2dataGridView2.Rows[i].Cells[14].ReadOnly = false;
                                Slot2dataGridView2.Rows[i].Cells[15].ReadOnly = false;
                                break;

                            default:
                                Slot2dataGridView2.Rows[i].Cells[12].ReadOnly = true;//alarm
                                Slot2dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                Slot2dataGridView2.Rows[i].Cells[14].ReadOnly = true;
                                Slot2dataGridView2.Rows[i].Cells[15].ReadOnly = true;
                                break;
                        }
                    }
                    // Slot 2's handlers are reattached only when TotalChannel2 was above zero, the
                    // same guard that governs their removal on the disable path.
                    this.Slot2dataGridView2.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot2dataGridView2_CellContentClick);
                    this.Slot2dataGridView2.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot2dataGridView2_CellContentDoubleClick);
                }
                // In slot 3, a forced count of 32 or 20 must also fit the second dimension of
                // ScanSlot3ChannelParameter.
                if (TotalChannel3 > 0)
                {
                    for (int i = 0; i < TotalChannel3; i++)
                    {
                        DataGridViewTextBoxCell TextboxCell_Unit3 = ((DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[1]);
                        DataGridViewTextBoxCell TextboxCell_Description3 = ((DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[2]);
                        DataGridViewComboBoxCell ComboboxCell_TestMode3 = ((DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[3]);
                        DataGridViewComboBoxCell ComboboxCell_Range3 = ((DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[4]);
                        DataGridViewComboBoxCell ComboboxCell_VExcitation3 = ((DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[5]);
                        DataGridViewButtonCell DataGridViewButtonCell_SensorType3 = ((DataGridViewButtonCell)Slot3dataGridView2.Rows[i].Cells[6]);
                        DataGridViewTextBoxCell TextboxCell_Option3 = ((DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[10]);
                        DataGridViewComboBoxCell ComboboxCell_ModuleName_Timebase3 = ((DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[11]);
                        DataGridViewComboBoxCell ComboboxCell_ScaleType3 = ((DataGridViewComboBoxCell)Slot3dataGridView2.Rows[i].Cells[14]);
                        DataGridViewTextBoxCell TextboxCell_S1 = ((DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[8]);
                        DataGridViewTextBoxCell TextboxCell_S2 = ((DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[9]);
                        DataGridViewTextBoxCell TextboxCell_B1 = ((DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[13]);
                        DataGridViewTextBoxCell TextboxCell_Unit1a = ((DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[12]);
                        DataGridViewButtonCell DataGridViewButtonCell_Alarm3 = ((DataGridViewButtonCell)Slot3dataGridView2.Rows[i].Cells[15]);
                        DataGridViewTextBoxCell TextboxCell_AlarmID3 = ((DataGridViewTextBoxCell)Slot3dataGridView2.Rows[i].Cells[16]);

                        TextboxCell_Unit3.Style.BackColor = System.Drawing.SystemColors.Window;
                        TextboxCell_Description3.Style.BackColor = System.Drawing.SystemColors.Window;
                        ComboboxCell_TestMode3.Style.BackColor = System.Drawing.SystemColors.Window;
                        ComboboxCell_Range3.Style.BackColor = System.Drawing.SystemColors.Window;
                        ComboboxCell_VExcitation3.Style.BackColor = System.Drawing.SystemColors.Window;
                        TextboxCell_Option3.Style.BackColor = System.Drawing.SystemColors.Window;
                        ComboboxCell_ModuleName_Timebase3.Style.BackColor = System.Drawing.SystemColors.Window;
                        ComboboxCell_ScaleType3.Style.BackColor = System.Drawing.SystemColors.Window;
                        TextboxCell_S1.Style.BackColor = System.Drawing.SystemColors.Window;
                        TextboxCell_S2.Style.BackColor = System.Drawing.SystemColors.Window;
                        TextboxCell_B1.Style.BackColor = System.Drawing.SystemColors.Window;
                        TextboxCell_Unit1a.Style.BackColor = System.Drawing.SystemColors.Window;
                        TextboxCell_AlarmID3.Style.BackColor = System.Drawing.SystemColors.Window;

                        Slot3dataGridView2.Rows[i].Cells[0].Style.BackColor = System.Drawing.SystemColors.Window;
                        Slot3dataGridView2.Rows[i].Cells[7].Style.BackColor = System.Drawing.SystemColors.Window;

                        // The slot 3 row is reopened before its scale and alarm flags are applied.
                        Slot3dataGridView2.Rows[i].ReadOnly = false;

                        // Cells 8 to 10 follow ScaleEnable for channel i of slot 3.
                        if (Global.ScanSlot3ChannelParameter[1, i].ScaleEnable == true)
                        {
                            Slot3dataGridView2.Rows[i].Cells[8].ReadOnly = false;
                            Slot3dataGridView2.Rows[i].Cells[9].ReadOnly = false;
                            Slot3dataGridView2.Rows[i].Cells[10].ReadOnly = false;
                        }
                        else
                        {
                            Slot3dataGridView2.Rows[i].Cells[8].ReadOnly = true;
                            Slot3dataGridView2.Rows[i].Cells[9].ReadOnly = true;
                            Slot3dataGridView2.Rows[i].Cells[10].ReadOnly = true;
                        }

                        // The alarm table for slot 3 repeats slots 1 and 2; for example, AlarmMode
                        // 2 leaves cell 12 locked and cells 13 to 15 editable.
                        switch (Global.ScanSlot3ChannelParameter[1, i].AlarmMode)
                        {
                            case 0:
                                Slot3dataGridView2.Rows[i].Cells[12].ReadOnly = true;//alarm
                                Slot3dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                Slot3dataGridView2.Rows[i].Cells[14].ReadOnly = true;
                                Slot3dataGridView2.Rows[i].Cells[15].ReadOnly = true;
                                break;

                            case 1:
                                Slot3dataGridView2.Rows[i].Cells[12].ReadOnly = false;//alarm
                                Slot3dataGridView2.Rows[i].Cells[13].ReadOnly = false;
                                Slot3dataGridView2.Rows[i].Cells[14].ReadOnly = false;
                                Slot3dataGridView2.Rows[i].Cells[15].ReadOnly = false;
                                break;

                            case 2:
                                Slot3dataGridView2.Rows[i].Cells[12].ReadOnly = true;//alarm
                                Slot3dataGridView2.Rows[i].Cells[13].ReadOnly = false;
                                Slot3dataGridView2.Rows[i].Cells[14].ReadOnly = false;
                                Slot3dataGridView2.Rows[i].Cells[15].ReadOnly = false;
                                break;

                            case 3:
                                Slot3dataGridView2.Rows[i].Cells[12].ReadOnly = false;//alarm
                                Slot3dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                Slot3dataGridView2.Rows[i].Cells[14].ReadOnly = false;
                                Slot3dataGridView2.Rows[i].Cells[15].ReadOnly = false;
                                break;

                            default:
                                Slot3dataGridView2.Rows[i].Cells[12].ReadOnly = true;//alarm
                                Slot3dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                Slot3dataGridView2.Rows[i].Cells[14].ReadOnly = true;
                                Slot3dataGridView2.Rows[i].Cells[15].ReadOnly = true;
                                break;
                        }
                    }
                    // Slot 3's content handlers are attached again after all its rows are set up.
                    this.Slot3dataGridView2.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot3dataGridView2_CellContentClick);
                    this.Slot3dataGridView2.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot3dataGridView2_CellContentDoubleClick);
                }
                // Slot 4 enable reads ScanSlot4TotalChannel[1] for both the guard and the bound,
                // without the model overrides used for the other slots.
                if (Global.ScanSlot4TotalChannel[1] > 0)
                {
                    // Row i maps to ScanSlot4ChannelParameter[1, i], so that array must cover the
                    // stored slot 4 total as well.
                    for (int i = 0; i < Global.ScanSlot4TotalChannel[1]; i++)
                    {
                        DataGridViewTextBoxCell TextboxCell_Unit4 = ((DataGridViewTextBoxCell)Slot4dataGridView2.Rows[i].Cells[1]);
                        DataGridViewTextBoxCell TextboxCell_Description4 = ((DataGridViewTextBoxCell)Slot4dataGridView2.Rows[i].Cells[2]);
                        DataGridViewComboBoxCell ComboboxCell_TestMode4 = ((DataGridViewComboBoxCell)Slot4dataGridView2.Rows[i].Cells[3]);
                        DataGridViewComboBoxCell ComboboxCell_Range4 = ((DataGridViewComboBoxCell)Slot4dataGridView2.Rows[i].Cells[4]);
                        DataGridViewComboBoxCell ComboboxCell_VExcitation4 = ((DataGridViewComboBoxCell)Slot4dataGridView2.Rows[i].Cells[5]);
                        DataGridViewButtonCell DataGridViewButtonCell_SensorType4 = ((DataGridViewButtonCell)Slot4dataGridView2.Rows[i].Cells[6]);
                        DataGridViewTextBoxCell TextboxCell_Option4 = ((DataGridViewTextBoxCell)Slot4dataGridView2.Rows[i].Cells[10]);
                        DataGridViewComboBoxCell ComboboxCell_ModuleName_Timebase4 = ((DataGridViewComboBoxCell)Slot4dataGridView2.Rows[i].Cells[11]);
                        DataGridViewComboBoxCell ComboboxCell_ScaleType4 = ((DataGridViewComboBoxCell)Slot4dataGridView2.Rows[i].Cells[14]);
                        DataGridViewTextBoxCell TextboxCell_S1 = ((DataGridViewTextBoxCell)Slot4dataGridView2.Rows[i].Cells[8]);
                        DataGridViewTextBoxCell TextboxCell_S2 = ((DataGridViewTextBoxCell)Slot4dataGridView2.Rows[i].Cells[9]);
                        DataGridViewTextBoxCell TextboxCell_B1 = ((DataGridViewTextBoxCell)Slot4dataGridView2.Rows[i].Cells[13]);
                        DataGridViewTextBoxCell TextboxCell_Unit1a = ((DataGridViewTextBoxCell)Slot4dataGridView2.Rows[i].Cells[12]);
                        DataGridViewButtonCell DataGridViewButtonCell_Alarm4 = ((DataGridViewButtonCell)Slot4dataGridView2.Rows[i].Cells[15]);
                        DataGridViewTextBoxCell TextboxCell_AlarmID4 = ((DataGridViewTextBoxCell)Slot4dataGridView2.Rows[i].Cells[16]);

                        TextboxCell_Unit4.Style.BackColor = System.Drawing.SystemColors.Window;
                        TextboxCell_Description4.Style.BackColor = System.Drawing.SystemColors.Window;
                        ComboboxCell_TestMode4.Style.BackColor = System.Drawing.SystemColors.Window;
                        ComboboxCell_Range4.Style.BackColor = System.Drawing.SystemColors.Window;
                        ComboboxCell_VExcitation4.Style.BackColor = System.Drawing.SystemColors.Window;
                        TextboxCell_Option4.Style.BackColor = System.Drawing.SystemColors.Window;
                        ComboboxCell_ModuleName_Timebase4.Style.BackColor = System.Drawing.SystemColors.Window;
                        ComboboxCell_ScaleType4.Style.BackColor = System.Drawing.SystemColors.Window;
                        TextboxCell_S1.Style.BackColor = System.Drawing.SystemColors.Window;
                        TextboxCell_S2.Style.BackColor = System.Drawing.SystemColors.Window;
                        TextboxCell_B1.Style.BackColor = System.Drawing.SystemColors.Window;
                        TextboxCell_Unit1a.Style.BackColor = System.Drawing.SystemColors.Window;
                        TextboxCell_AlarmID4.Style.BackColor = System.Drawing.SystemColors.Window;

                        Slot4dataGridView2.Rows[i].Cells[0].Style.BackColor = System.Drawing.SystemColors.Window;
                        Slot4dataGridView2.Rows[i].Cells[7].Style.BackColor = System.Drawing.SystemColors.Window;

                        // The slot 4 row is reopened first, so that the scale and alarm flags
                        // below decide which of its cells stay locked.
                        Slot4dataGridView2.Rows[i].ReadOnly = false;

                        // ScaleEnable for channel i of slot 4 decides whether cells 8 to 10 can be
                        // edited.
                        if (Global.ScanSlot4ChannelParameter[1, i].ScaleEnable == true)
                        {
                            Slot4dataGridView2.Rows[i].Cells[8].ReadOnly = false;
                            Slot4dataGridView2.Rows[i].Cells[9].ReadOnly = false;
                            Slot4dataGridView2.Rows[i].Cells[10].ReadOnly = false;
                        }
                        else
                        {
                            Slot4dataGridView2.Rows[i].Cells[8].ReadOnly = true;
                            Slot4dataGridView2.Rows[i].Cells[9].ReadOnly = true;
                            Slot4dataGridView2.Rows[i].Cells[10].ReadOnly = true;
                        }

                        // This is the same alarm table once more; an AlarmMode outside 0 to 3
                        // locks cells 12 to 15, as mode 0 does.
                        switch (Global.ScanSlot4ChannelParameter[1, i].AlarmMode)
                        {
                            case 0:
                                Slot4dataGridView2.Rows[i].Cells[12].ReadOnly = true;//alarm
                                Slot4dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                Slot4dataGridView2.Rows[i].Cells[14].ReadOnly = true;
                                Slot4dataGridView2.Rows[i].Cells[15].ReadOnly = true;
                                break;

                            case 1:
                                Slot4dataGridView2.Rows[i].Cells[12].ReadOnly = false;//alarm
                                Slot4dataGridView2.Rows[i].Cells[13].ReadOnly = false;
                                Slot4dataGridView2.Rows[i].Cells[14].ReadOnly = false;
                                Slot4dataGridView2.Rows[i].Cells[15].ReadOnly = false;
                                break;

                            case 2:
                                Slot4dataGridView2.Rows[i].Cells[12].ReadOnly = true;//alarm
                                Slot4dataGridView2.Rows[i].Cells[13].ReadOnly = false;
                                Slot4dataGridView2.Rows[i].Cells[14].ReadOnly = false;
                                Slot4dataGridView2.Rows[i].Cells[15].ReadOnly = false;
                                break;

                            case 3:
                                Slot4dataGridView2.Rows[i].Cells[12].ReadOnly = false;//alarm
                                Slot4dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                Slot4dataGridView2.Rows[i].Cells[14].ReadOnly = false;
                                Slot4dataGridView2.Rows[i].Cells[15].ReadOnly = false;
                                break;

                            default:
                                Slot4dataGridView2.Rows[i].Cells[12].ReadOnly = true;//alarm
                                Slot4dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                Slot4dataGridView2.Rows[i].Cells[14].ReadOnly = true;
                                Slot4dataGridView2.Rows[i].Cells[15].ReadOnly = true;
                                break;
                        }
                    }
                    // Last step of the enable path: slot 4's content handlers are subscribed
                    // again. Every slot that had rows now has its click and double-click handlers
                    // attached.
                    this.Slot4dataGridView2.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot4dataGridView2_CellContentClick);
                    this.Slot4dataGridView2.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot4dataGridView2_CellContentDoubleClick);
                }
            }
        }
    }
}
