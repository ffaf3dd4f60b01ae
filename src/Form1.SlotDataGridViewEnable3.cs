/*
 * Switches the four per-slot channel grids between a greyed-out, read-only state and an editable
 * state, and detaches or reattaches each grid's cell click handlers to match. For slots 1 to 3,
 * the number of rows to change depends on the card model at index 2: model 2 gives 32 rows, model
 * 7 gives 20, and any other model uses that slot's total channel count. Slot 4 uses its total
 * channel count directly. On disable, every row that is touched turns light grey and read-only. On
 * enable, rows get the window colour back, and each row's scale and alarm columns are opened or
 * locked again from that channel's ScaleEnable and AlarmMode values in the shared Global tables.
 * Within each slot the rows are changed first and the handlers second, and a slot whose count is
 * zero or less is left alone.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.POIFS.FileSystem;
using NPOI.HSSF.Model;
using NPOI.HSSF.Record;
using NPOI.SS.Util;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The en flag is the target state: false greys out and locks the rows, true restores them.
        /// The method returns nothing. All of its effect is on the four Slot*dataGridView3 grids
        /// and their event subscriptions, and it is driven entirely by Global values read at index
        /// 2.
        /// </summary>
        private void SlotDataGridViewEnable3(Boolean en)//executed only when scan is intialised or reset. 
        {
            
            // Row counts for slots 1 to 3 are worked out here, before either branch runs, so the
            // disable and enable branches walk exactly the same number of rows in each grid.
            int row1 = 0;
            int row2 = 0;
            int row3 = 0;


            // Card model 2 fixes the count at 32 rows whatever ScanSlot1TotalChannel[2] holds. For
            // example, a model-2 card makes both loops below visit rows 0 through 31 of
            // Slot1dataGridView3.
            if (Global.ScanSlot1CardModel[2]==2)//excluded brain box relay
            {
                row1 = 32; 
                
            }

            else if (Global.ScanSlot1CardModel[2] == 7)//excluded brain box relay
            {
                // Model 7 fixes the count at 20, so only rows 0 through 19 are touched. Any grid
                // rows beyond that keep whatever colour and read-only state they already had.
                row1 = 20;
            }
            else
            {
                // Any other model uses the stored channel count. A value of 16 touches rows 0 to
                // 15, and a value of 0 or below makes both slot-1 blocks below skip this grid
                // entirely, including its handlers.
                row1 = Global.ScanSlot1TotalChannel[2];
            }



            // Slot 2 follows the same model-to-count rule as slot 1, reading its own model and
            // channel-count arrays at index 2.
            if (Global.ScanSlot2CardModel[2] ==2)//excluded brain box relay
            {
                row2 = 32;
            }
            else if (Global.ScanSlot2CardModel[2] == 7)//excluded brain box relay
            {
                row2 = 20;
            }
            else
            {
                // This is the same fallback as slot 1: slot 2's own channel count at index 2
                // decides how many grid rows are changed.
                row2 = Global.ScanSlot2TotalChannel[2];
            }



            // Slot 3 repeats the same three-way choice. Slot 4 has no such choice and reads
            // ScanSlot4TotalChannel[2] directly in both branches.
            if (Global.ScanSlot3CardModel[2] == 2)//excluded brain box relay
            {
                row3 = 32;
            }
            else if (Global.ScanSlot3CardModel[2] == 7)//excluded brain box relay
            {
                row3 = 20;
            }
            else
            {
                // Fallback for slot 3. A zero here means the slot-3 blocks in both branches are
                // skipped.
                row3 = Global.ScanSlot3TotalChannel[2];
            }



            // Both branches handle the slots in the order 1, 2, 3, 4. Each slot is guarded on its
            // own, so a zero count on one slot does not stop the others from being processed.
            if (!en)//disable
            {

                // This guard stops a zero or negative count from touching the grid. The loop alone
                // would not run for such counts, but the handler removal after it is also tied to
                // this guard.
                if (row1 > 0)
                {
                    // Rows are addressed by index, so the grid must already hold at least row1
                    // rows. A Rows[x] past the end throws ArgumentOutOfRangeException, and the
                    // remaining slots are then not processed.
                    for (int x = 0; x < row1; x++)
                    {
                        // Each cast assumes the column type at that index (text box, combo box or
                        // button). A column of any other type makes the cast throw
                        // InvalidCastException before any colour in the row is changed.
                        DataGridViewTextBoxCell cell1 = ((DataGridViewTextBoxCell)this.Slot1dataGridView3.Rows[x].Cells[1]);
                        DataGridViewTextBoxCell cell2 = ((DataGridViewTextBoxCell)this.Slot1dataGridView3.Rows[x].Cells[2]);
                        // Columns 3, 4, 5, 11 and 14 are expected to be combo box cells. Columns
                        // 1, 2, 8, 9, 10, 12, 13 and 16 are expected to be text box cells.
                        DataGridViewComboBoxCell cell3 = ((DataGridViewComboBoxCell)this.Slot1dataGridView3.Rows[x].Cells[3]);
                        DataGridViewComboBoxCell cell4 = ((DataGridViewComboBoxCell)this.Slot1dataGridView3.Rows[x].Cells[4]);
                        DataGridViewComboBoxCell cell5 = ((DataGridViewComboBoxCell)this.Slot1dataGridView3.Rows[x].Cells[5]);
                        // Columns 6 and 15 are fetched as button cells, but this branch never sets
                        // their colour, so they keep their current background.
                        DataGridViewButtonCell cell6 = ((DataGridViewButtonCell)this.Slot1dataGridView3.Rows[x].Cells[6]);

                        DataGridViewTextBoxCell cell10 = ((DataGridViewTextBoxCell)this.Slot1dataGridView3.Rows[x].Cells[10]);
                        DataGridViewComboBoxCell cell11 = ((DataGridViewComboBoxCell)this.Slot1dataGridView3.Rows[x].Cells[11]);
                        DataGridViewComboBoxCell cell14 = ((DataGridViewComboBoxCell)this.Slot1dataGridView3.Rows[x].Cells[14]);

                        // Of these text box columns, 8, 9 and 10 and the alarm columns 12 to 15
                        // are the ones the enable branch later unlocks selectively, cell by cell.
                        DataGridViewTextBoxCell cell8 = ((DataGridViewTextBoxCell)this.Slot1dataGridView3.Rows[x].Cells[8]);
                        DataGridViewTextBoxCell cell9 = ((DataGridViewTextBoxCell)this.Slot1dataGridView3.Rows[x].Cells[9]);
                        DataGridViewTextBoxCell cell13 = ((DataGridViewTextBoxCell)this.Slot1dataGridView3.Rows[x].Cells[13]);
                        DataGridViewTextBoxCell cell12 = ((DataGridViewTextBoxCell)this.Slot1dataGridView3.Rows[x].Cells[12]);
                        DataGridViewButtonCell cell15 = ((DataGridViewButtonCell)this.Slot1dataGridView3.Rows[x].Cells[15]);
                        DataGridViewTextBoxCell cell16 = ((DataGridViewTextBoxCell)this.Slot1dataGridView3.Rows[x].Cells[16]);

                        // Light grey marks the row as unavailable. The colour is set on each
                        // cell's own Style, which takes precedence over row, column and grid
                        // default styles.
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

                        // Columns 0 and 7 are not held in locals but are greyed here as well, so
                        // every column except 6 and 15 ends up light grey.
                        this.Slot1dataGridView3.Rows[x].Cells[0].Style.BackColor = Color.LightGray;
                        this.Slot1dataGridView3.Rows[x].Cells[7].Style.BackColor = Color.LightGray;

                        // Making the whole row read-only locks every cell in it, including cells
                        // whose own ReadOnly flag was cleared by an earlier enable call.
                        this.Slot1dataGridView3.Rows[x].ReadOnly = true;

                    }
                    // The content click handler is detached only after the rows are locked, so
                    // clicks on this grid's cell content no longer reach
                    // Slot1dataGridView3_CellContentClick.
                    this.Slot1dataGridView3.CellContentClick -= new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot1dataGridView3_CellContentClick);
                    // Double clicks are detached the same way. Each -= removes one matching
                    // subscription and does nothing if none is attached.
                    this.Slot1dataGridView3.CellContentDoubleClick -= new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot1dataGridView3_CellContentDoubleClick);



                }
                // Disabling slot 2 repeats the slot-1 steps on Slot2dataGridView3 over row2 rows;
                // the same cast and row-count requirements apply.
                if (row2 > 0)
                {
                    // Slot2dataGridView3 must hold at least row2 rows; with card model 2 that
                    // means 32.
                    for (int x = 0; x < row2; x++)
                    {

                        // These are the same column-type casts as in slot 1, so slot 2's grid
                        // needs the same column layout.
                        DataGridViewTextBoxCell cell1 = ((DataGridViewTextBoxCell)this.Slot2dataGridView3.Rows[x].Cells[1]);
                        DataGridViewTextBoxCell cell2 = ((DataGridViewTextBoxCell)this.Slot2dataGridView3.Rows[x].Cells[2]);
                        DataGridViewComboBoxCell cell3 = ((DataGridViewComboBoxCell)this.Slot2dataGridView3.Rows[x].Cells[3]);
                        DataGridViewComboBoxCell cell4 = ((DataGridViewComboBoxCell)this.Slot2dataGridView3.Rows[x].Cells[4]);
                        DataGridViewComboBoxCell cell5 = ((DataGridViewComboBoxCell)this.Slot2dataGridView3.Rows[x].Cells[5]);
                        DataGridViewButtonCell cell6 = ((DataGridViewButtonCell)this.Slot2dataGridView3.Rows[x].Cells[6]);

                        DataGridViewTextBoxCell cell10 = ((DataGridViewTextBoxCell)this.Slot2dataGridView3.Rows[x].Cells[10]);
                        DataGridViewComboBoxCell cell11 = ((DataGridViewComboBoxCell)this.Slot2dataGridView3.Rows[x].Cells[11]);
                        DataGridViewComboBoxCell cell14 = ((DataGridViewComboBoxCell)this.Slot2dataGridView3.Rows[x].Cells[14]);

                        DataGridViewTextBoxCell cell8 = ((DataGridViewTextBoxCell)this.Slot2dataGridView3.Rows[x].Cells[8]);
                        DataGridViewTextBoxCell cell9 = ((DataGridViewTextBoxCell)this.Slot2dataGridView3.Rows[x].Cells[9]);
                        DataGridViewTextBoxCell cell13 = ((DataGridViewTextBoxCell)this.Slot2dataGridView3.Rows[x].Cells[13]);
                        DataGridViewTextBoxCell cell12 = ((DataGridViewTextBoxCell)this.Slot2dataGridView3.Rows[x].Cells[12]);
                        DataGridViewButtonCell cell15 = ((DataGridViewButtonCell)this.Slot2dataGridView3.Rows[x].Cells[15]);
                        DataGridViewTextBoxCell cell16 = ((DataGridViewTextBoxCell)this.Slot2dataGridView3.Rows[x].Cells[16]);

                        // Slot 2 cells get the same light grey, and columns 6 and 15 again keep
                        // their background.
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

                        this.Slot2dataGridView3.Rows[x].Cells[0].Style.BackColor = Color.LightGray;
                        this.Slot2dataGridView3.Rows[x].Cells[7].Style.BackColor = Color.LightGray;

                        // The row-level read-only flag locks every cell of this slot-2 row,
                        // whatever the cell flags say.
                        this.Slot2dataGridView3.Rows[x].ReadOnly = true;

                    }
                    // Handlers are detached only when row2 is positive. A slot with no rows keeps
                    // whatever subscriptions it had.
                    this.Slot2dataGridView3.CellContentClick -= new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot2dataGridView3_CellContentClick);
                    this.Slot2dataGridView3.CellContentDoubleClick -= new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot2dataGridView3_CellContentDoubleClick);

                }
                // Disabling slot 3 repeats the same steps on Slot3dataGridView3 over row3 rows.
                if (row3 > 0)
                {
                    // Slot3dataGridView3 must hold at least row3 rows, or indexing throws here.
                    for (int x = 0; x < row3; x++)
                    {

                        // These are the same casts as in slots 1 and 2, so slot 3 needs the same
                        // column layout.
                        DataGridViewTextBoxCell cell1 = ((DataGridViewTextBoxCell)this.Slot3dataGridView3.Rows[x].Cells[1]);
                        DataGridViewTextBoxCell cell2 = ((DataGridViewTextBoxCell)this.Slot3dataGridView3.Rows[x].Cells[2]);
                        DataGridViewComboBoxCell cell3 = ((DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[x].Cells[3]);
                        DataGridViewComboBoxCell cell4 = ((DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[x].Cells[4]);
                        DataGridViewComboBoxCell cell5 = ((DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[x].Cells[5]);
                        DataGridViewButtonCell cell6 = ((DataGridViewButtonCell)this.Slot3dataGridView3.Rows[x].Cells[6]);

                        DataGridViewTextBoxCell cell10 = ((DataGridViewTextBoxCell)this.Slot3dataGridView3.Rows[x].Cells[10]);
                        DataGridViewComboBoxCell cell11 = ((DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[x].Cells[11]);
                        DataGridViewComboBoxCell cell14 = ((DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[x].Cells[14]);

                        DataGridViewTextBoxCell cell8 = ((DataGridViewTextBoxCell)this.Slot3dataGridView3.Rows[x].Cells[8]);
                        DataGridViewTextBoxCell cell9 = ((DataGridViewTextBoxCell)this.Slot3dataGridView3.Rows[x].Cells[9]);
                        DataGridViewTextBoxCell cell13 = ((DataGridViewTextBoxCell)this.Slot3dataGridView3.Rows[x].Cells[13]);
                        DataGridViewTextBoxCell cell12 = ((DataGridViewTextBoxCell)this.Slot3dataGridView3.Rows[x].Cells[12]);
                        DataGridViewButtonCell cell15 = ((DataGridViewButtonCell)this.Slot3dataGridView3.Rows[x].Cells[15]);
                        DataGridViewTextBoxCell cell16 = ((DataGridViewTextBoxCell)this.Slot3dataGridView3.Rows[x].Cells[16]);

                        // This greying matches the other slots; columns 0 and 7 follow after the
                        // locals.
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

                        this.Slot3dataGridView3.Rows[x].Cells[0].Style.BackColor = Color.LightGray;
                        this.Slot3dataGridView3.Rows[x].Cells[7].Style.BackColor = Color.LightGray;

                        // Locking the row overrides the cell-level flags left over from an earlier
                        // enable.
                        this.Slot3dataGridView3.Rows[x].ReadOnly = true;

                    }
                    // Slot 3's click and double-click handlers are detached once its rows are
                    // locked.
                    this.Slot3dataGridView3.CellContentClick -= new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot3dataGridView3_CellContentClick);
                    this.Slot3dataGridView3.CellContentDoubleClick -= new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot3dataGridView3_CellContentDoubleClick);

                }
                // Slot 4 takes its count straight from ScanSlot4TotalChannel[2] with no card-model
                // check, so the 32 and 20 overrides never apply to this grid.
                if (Global.ScanSlot4TotalChannel[2] > 0)
                {
                    // The bound is read from Global on each iteration rather than stored in a
                    // local. The grid must hold at least that many rows.
                    for (int x = 0; x < Global.ScanSlot4TotalChannel[2]; x++)
                    {

                        // These are the same column-type casts as the other slots, applied to
                        // Slot4dataGridView3.
                        DataGridViewTextBoxCell cell1 = ((DataGridViewTextBoxCell)this.Slot4dataGridView3.Rows[x].Cells[1]);
                        DataGridViewTextBoxCell cell2 = ((DataGridViewTextBoxCell)this.Slot4dataGridView3.Rows[x].Cells[2]);
                        DataGridViewComboBoxCell cell3 = ((DataGridViewComboBoxCell)this.Slot4dataGridView3.Rows[x].Cells[3]);
                        DataGridViewComboBoxCell cell4 = ((DataGridViewComboBoxCell)this.Slot4dataGridView3.Rows[x].Cells[4]);
                        DataGridViewComboBoxCell cell5 = ((DataGridViewComboBoxCell)this.Slot4dataGridView3.Rows[x].Cells[5]);
                        DataGridViewButtonCell cell6 = ((DataGridViewButtonCell)this.Slot4dataGridView3.Rows[x].Cells[6]);

                        DataGridViewTextBoxCell cell10 = ((DataGridViewTextBoxCell)this.Slot4dataGridView3.Rows[x].Cells[10]);
                        DataGridViewComboBoxCell cell11 = ((DataGridViewComboBoxCell)this.Slot4dataGridView3.Rows[x].Cells[11]);
                        DataGridViewComboBoxCell cell14 = ((DataGridViewComboBoxCell)this.Slot4dataGridView3.Rows[x].Cells[14]);

                        DataGridViewTextBoxCell cell8 = ((DataGridViewTextBoxCell)this.Slot4dataGridView3.Rows[x].Cells[8]);
                        DataGridViewTextBoxCell cell9 = ((DataGridViewTextBoxCell)this.Slot4dataGridView3.Rows[x].Cells[9]);
                        DataGridViewTextBoxCell cell13 = ((DataGridViewTextBoxCell)this.Slot4dataGridView3.Rows[x].Cells[13]);
                        DataGridViewTextBoxCell cell12 = ((DataGridViewTextBoxCell)this.Slot4dataGridView3.Rows[x].Cells[12]);
                        DataGridViewButtonCell cell15 = ((DataGridViewButtonCell)this.Slot4dataGridView3.Rows[x].Cells[15]);
                        DataGridViewTextBoxCell cell16 = ((DataGridViewTextBoxCell)this.Slot4dataGridView3.Rows[x].Cells[16]);

                        // The same light grey is applied, leaving columns 6 and 15 unchanged.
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

                        this.Slot4dataGridView3.Rows[x].Cells[0].Style.BackColor = Color.LightGray;
                        this.Slot4dataGridView3.Rows[x].Cells[7].Style.BackColor = Color.LightGray;

                        // The slot-4 row becomes read-only, which locks all its cells.
                        this.Slot4dataGridView3.Rows[x].ReadOnly = true;

                    }
                    // Detaching slot 4's handlers is the last step of the disable branch.
                    this.Slot4dataGridView3.CellContentClick -= new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot4dataGridView3_CellContentClick);
                    this.Slot4dataGridView3.CellContentDoubleClick -= new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot4dataGridView3_CellContentDoubleClick);

                }

            }



            else//enable
            {

                // The enable branch reverses the disable branch slot by slot. It restores the
                // window colour, makes the row editable, locks individual cells from the channel
                // settings, and then reattaches the handlers.
                if (row1 > 0)
                {
                    // x also indexes ScanSlot1ChannelParameter[2, x], so that table needs at least
                    // row1 entries in its second dimension. With card model 2, that means 32
                    // entries.
                    for (int x = 0; x < row1; x++)
                    {

                        // These are the same casts as in the disable branch, so the same column
                        // types are required.
                        DataGridViewTextBoxCell cell1 = ((DataGridViewTextBoxCell)this.Slot1dataGridView3.Rows[x].Cells[1]);
                        DataGridViewTextBoxCell cell2 = ((DataGridViewTextBoxCell)this.Slot1dataGridView3.Rows[x].Cells[2]);
                        DataGridViewComboBoxCell cell3 = ((DataGridViewComboBoxCell)this.Slot1dataGridView3.Rows[x].Cells[3]);
                        DataGridViewComboBoxCell cell4 = ((DataGridViewComboBoxCell)this.Slot1dataGridView3.Rows[x].Cells[4]);
                        DataGridViewComboBoxCell cell5 = ((DataGridViewComboBoxCell)this.Slot1dataGridView3.Rows[x].Cells[5]);
                        DataGridViewButtonCell cell6 = ((DataGridViewButtonCell)this.Slot1dataGridView3.Rows[x].Cells[6]);

                        DataGridViewTextBoxCell cell10 = ((DataGridViewTextBoxCell)this.Slot1dataGridView3.Rows[x].Cells[10]);
                        DataGridViewComboBoxCell cell11 = ((DataGridViewComboBoxCell)this.Slot1dataGridView3.Rows[x].Cells[11]);
                        DataGridViewComboBoxCell cell14 = ((DataGridViewComboBoxCell)this.Slot1dataGridView3.Rows[x].Cells[14]);

                        DataGridViewTextBoxCell cell8 = ((DataGridViewTextBoxCell)this.Slot1dataGridView3.Rows[x].Cells[8]);
                        DataGridViewTextBoxCell cell9 = ((DataGridViewTextBoxCell)this.Slot1dataGridView3.Rows[x].Cells[9]);
                        DataGridViewTextBoxCell cell13 = ((DataGridViewTextBoxCell)this.Slot1dataGridView3.Rows[x].Cells[13]);
                        DataGridViewTextBoxCell cell12 = ((DataGridViewTextBoxCell)this.Slot1dataGridView3.Rows[x].Cells[12]);
                        DataGridViewButtonCell cell15 = ((DataGridViewButtonCell)this.Slot1dataGridView3.Rows[x].Cells[15]);
                        DataGridViewTextBoxCell cell16 = ((DataGridViewTextBoxCell)this.Slot1dataGridView3.Rows[x].Cells[16]);


                        // SystemColors.Window restores the standard editable background, which
                        // follows the user's system colour scheme instead of a fixed colour.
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

                        // Columns 0 and 7 are restored here too. Columns 6 and 15 are again not
                        // recoloured.
                        this.Slot1dataGridView3.Rows[x].Cells[0].Style.BackColor = SystemColors.Window;
                        this.Slot1dataGridView3.Rows[x].Cells[7].Style.BackColor = SystemColors.Window;
              
                        // The row is unlocked before the per-cell flags are set, so those flags
                        // decide columns 8 to 10 and 12 to 15. The remaining columns are left
                        // editable as far as the row is concerned.
                        this.Slot1dataGridView3.Rows[x].ReadOnly = false;

                        // When scaling is on, columns 8, 9 and 10 open for editing. When it is
                        // off, they stay locked even though the row itself is now editable.
                        if (Global.ScanSlot1ChannelParameter[2, x].ScaleEnable)
                        {
                            this.Slot1dataGridView3.Rows[x].Cells[8].ReadOnly = false;
                            this.Slot1dataGridView3.Rows[x].Cells[9].ReadOnly = false;
                            this.Slot1dataGridView3.Rows[x].Cells[10].ReadOnly = false;
                        }
                        else
                        {
                            // Locked cells keep the window colour set above, so they look the same
                            // as editable ones.
                            this.Slot1dataGridView3.Rows[x].Cells[8].ReadOnly = true;
                            this.Slot1dataGridView3.Rows[x].Cells[9].ReadOnly = true;
                            this.Slot1dataGridView3.Rows[x].Cells[10].ReadOnly = true;

                        }
                        // AlarmMode decides which of columns 12 to 15 can be edited. Mode 0 locks
                        // all four, mode 1 opens all four, mode 2 locks only 12, mode 3 locks only
                        // 13, and any other value locks all four.
                        switch (Global.ScanSlot1ChannelParameter[2, x].AlarmMode)
                        {
                            // Mode 0 locks every alarm column.
                            case 0:
                                this.Slot1dataGridView3.Rows[x].Cells[12].ReadOnly = true;
                                this.Slot1dataGridView3.Rows[x].Cells[13].ReadOnly = true;
                                this.Slot1dataGridView3.Rows[x].Cells[14].ReadOnly = true;
                                this.Slot1dataGridView3.Rows[x].Cells[15].ReadOnly = true;
                                break;
                            // Mode 1 opens columns 12 through 15 together.
                            case 1:
                                this.Slot1dataGridView3.Rows[x].Cells[12].ReadOnly = false;
                                this.Slot1dataGridView3.Rows[x].Cells[13].ReadOnly = false;
                                this.Slot1dataGridView3.Rows[x].Cells[14].ReadOnly = false;
                                this.Slot1dataGridView3.Rows[x].Cells[15].ReadOnly = false;
                                break;
                            // Mode 2 keeps column 12 locked while columns 13, 14 and 15 open.
                            case 2:
                                this.Slot1dataGridView3.Rows[x].Cells[12].ReadOnly = true;
                                this.Slot1dataGridView3.Rows[x].Cells[13].ReadOnly = false;
                                this.Slot1dataGridView3.Rows[x].Cells[14].ReadOnly = false;
                                this.Slot1dataGridView3.Rows[x].Cells[15].ReadOnly = false;

                                break;
                            // Mode 3 is the mirror of mode 2: column 13 is locked while columns
                            // 12, 14 and 15 open.
                            case 3:
                                this.Slot1dataGridView3.Rows[x].Cells[12].ReadOnly = false;
                                this.Slot1dataGridView3.Rows[x].Cells[13].ReadOnly = true;
                                this.Slot1dataGridView3.Rows[x].Cells[14].ReadOnly = false;
                                this.Slot1dataGridView3.Rows[x].Cells[15].ReadOnly = false;


                                break;
                            // Any AlarmMode outside 0 to 3 lands here and leaves columns 12 to 15
                            // locked, the same result as mode 0.
                            default:
                                this.Slot1dataGridView3.Rows[x].Cells[12].ReadOnly = true;
                                this.Slot1dataGridView3.Rows[x].Cells[13].ReadOnly = true;
                                this.Slot1dataGridView3.Rows[x].Cells[14].ReadOnly = true;
                                this.Slot1dataGridView3.Rows[x].Cells[15].ReadOnly = true;
                                break;
                        }

                    }
                    // Handlers are attached after the rows are set up. Each += adds one
                    // subscription and each disable call removes one, so alternating enable and
                    // disable calls keep a single subscription per handler.
                    this.Slot1dataGridView3.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot1dataGridView3_CellContentClick);
                    this.Slot1dataGridView3.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot1dataGridView3_CellContentDoubleClick);

                }

                // Enabling slot 2 repeats the slot-1 steps, using Slot2dataGridView3 and
                // ScanSlot2ChannelParameter.
                if (row2 > 0)
                {
                    // x indexes both the grid rows and ScanSlot2ChannelParameter[2, x], so both
                    // must cover row2 entries.
                    for (int x = 0; x < row2; x++)
                    {

                        // These are the same column-type casts as everywhere else in this method.
                        DataGridViewTextBoxCell cell1 = ((DataGridViewTextBoxCell)this.Slot2dataGridView3.Rows[x].Cells[1]);
                        DataGridViewTextBoxCell cell2 = ((DataGridViewTextBoxCell)this.Slot2dataGridView3.Rows[x].Cells[2]);
                        DataGridViewComboBoxCell cell3 = ((DataGridViewComboBoxCell)this.Slot2dataGridView3.Rows[x].Cells[3]);
                        DataGridViewComboBoxCell cell4 = ((DataGridViewComboBoxCell)this.Slot2dataGridView3.Rows[x].Cells[4]);
                        DataGridViewComboBoxCell cell5 = ((DataGridViewComboBoxCell)this.Slot2dataGridView3.Rows[x].Cells[5]);
                        DataGridViewButtonCell cell6 = ((DataGridViewButtonCell)this.Slot2dataGridView3.Rows[x].Cells[6]);

                        DataGridViewTextBoxCell cell10 = ((DataGridViewTextBoxCell)this.Slot2dataGridView3.Rows[x].Cells[10]);
                        DataGridViewComboBoxCell cell11 = ((DataGridViewComboBoxCell)this.Slot2dataGridView3.Rows[x].Cells[11]);
                        DataGridViewComboBoxCell cell14 = ((DataGridViewComboBoxCell)this.Slot2dataGridView3.Rows[x].Cells[14]);

                        DataGridViewTextBoxCell cell8 = ((DataGridViewTextBoxCell)this.Slot2dataGridView3.Rows[x].Cells[8]);
                        DataGridViewTextBoxCell cell9 = ((DataGridViewTextBoxCell)this.Slot2dataGridView3.Rows[x].Cells[9]);
                        DataGridViewTextBoxCell cell13 = ((DataGridViewTextBoxCell)this.Slot2dataGridView3.Rows[x].Cells[13]);
                        DataGridViewTextBoxCell cell12 = ((DataGridViewTextBoxCell)this.Slot2dataGridView3.Rows[x].Cells[12]);
                        DataGridViewButtonCell cell15 = ((DataGridViewButtonCell)this.Slot2dataGridView3.Rows[x].Cells[15]);
                        DataGridViewTextBoxCell cell16 = ((DataGridViewTextBoxCell)this.Slot2dataGridView3.Rows[x].Cells[16]);


                        // Slot 2 rows get the window background back.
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

                        this.Slot2dataGridView3.Rows[x].Cells[0].Style.BackColor = SystemColors.Window;
                        this.Slot2dataGridView3.Rows[x].Cells[7].Style.BackColor = SystemColors.Window;

                        // The slot-2 row is unlocked before its scale and alarm cells are set.
                        this.Slot2dataGridView3.Rows[x].ReadOnly = false;

                        // Scale columns 8 to 10 for slot 2 follow that channel's ScaleEnable.
                        if (Global.ScanSlot2ChannelParameter[2, x].ScaleEnable)
                        {
                            this.Slot2dataGridView3.Rows[x].Cells[8].ReadOnly = false;
                            this.Slot2dataGridView3.Rows[x].Cells[9].ReadOnly = false;
                            this.Slot2dataGridView3.Rows[x].Cells[10].ReadOnly = false;
                        }
                        else
                        {
                            this.Slot2dataGridView3.Rows[x].Cells[8].ReadOnly = true;
                            this.Slot2dataGridView3.Rows[x].Cells[9].ReadOnly = true;
                            this.Slot2dataGridView3.Rows[x].Cells[10].ReadOnly = true;

                        }
                        // The same AlarmMode mapping as slot 1 decides which of columns 12 to 15
                        // can be edited.
                        switch (Global.ScanSlot2ChannelParameter[2, x].AlarmMode)
                        {
                            case 0:
                                this.Slot2dataGridView3.Rows[x].Cells[12].ReadOnly = true;
                                this.Slot2dataGridView3.Rows[x].Cells[13].ReadOnly = true;
                                this.Slot2dataGridView3.Rows[x].Cells[14].ReadOnly = true;
                                this.Slot2dataGridView3.Rows[x].Cells[15].ReadOnly = true;
                                break;
                            case 1:
                                this.Slot2dataGridView3.Rows[x].Cells[12].ReadOnly = false;
                                this.Slot2dataGridView3.Rows[x].Cells[13].ReadOnly = false;
                                this.Slot2dataGridView3.Rows[x].Cells[14].ReadOnly = false;
                                this.Slot2dataGridView3.Rows[x].Cells[15].ReadOnly = false;
                                break;
                            // Mode 2 locks column 12 only.
                            case 2:
                                this.Slot2dataGridView3.Rows[x].Cells[12].ReadOnly = true;
                                this.Slot2dataGridView3.Rows[x].Cells[13].ReadOnly = false;
                                this.Slot2dataGridView3.Rows[x].Cells[14].ReadOnly = false;
                                this.Slot2dataGridView3.Rows[x].Cells[15].ReadOnly = false;

                                break;
                            // Mode 3 locks column 13 only.
                            case 3:
                                this.Slot2dataGridView3.Rows[x].Cells[12].ReadOnly = false;
                                this.Slot2dataGridView3.Rows[x].Cells[13].ReadOnly = true;
                                this.Slot2dataGridView3.Rows[x].Cells[14].ReadOnly = false;
                                this.Slot2dataGridView3.Rows[x].Cells[15].ReadOnly = false;


                                break;
                            default:
                                this.Slot2dataGridView3.Rows[x].Cells[12].ReadOnly = true;
                                this.Slot2dataGridView3.Rows[x].Cells[13].ReadOnly = true;
                                this.Slot2dataGridView3.Rows[x].Cells[14].ReadOnly = true;
                                this.Slot2dataGridView3.Rows[x].Cells[15].ReadOnly = true;
                                break;
                        }

                    }
                    // Slot 2's handlers are reattached once its rows are configured.
                    this.Slot2dataGridView3.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot2dataGridView3_CellContentClick);
                    this.Slot2dataGridView3.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot2dataGridView3_CellContentDoubleClick);

                }

                // Enabling slot 3 repeats the same steps, using Slot3dataGridView3 and
                // ScanSlot3ChannelParameter.
                if (row3 > 0)
                {
                    for (int x = 0; x < row3; x++)
                    {

                        // These are the same casts, so Slot3dataGridView3 needs the same column
                        // layout.
                        DataGridViewTextBoxCell cell1 = ((DataGridViewTextBoxCell)this.Slot3dataGridView3.Rows[x].Cells[1]);
                        DataGridViewTextBoxCell cell2 = ((DataGridViewTextBoxCell)this.Slot3dataGridView3.Rows[x].Cells[2]);
                        DataGridViewComboBoxCell cell3 = ((DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[x].Cells[3]);
                        DataGridViewComboBoxCell cell4 = ((DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[x].Cells[4]);
                        DataGridViewComboBoxCell cell5 = ((DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[x].Cells[5]);
                        DataGridViewButtonCell cell6 = ((DataGridViewButtonCell)this.Slot3dataGridView3.Rows[x].Cells[6]);

                        DataGridViewTextBoxCell cell10 = ((DataGridViewTextBoxCell)this.Slot3dataGridView3.Rows[x].Cells[10]);
                        DataGridViewComboBoxCell cell11 = ((DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[x].Cells[11]);
                        DataGridViewComboBoxCell cell14 = ((DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[x].Cells[14]);

                        DataGridViewTextBoxCell cell8 = ((DataGridViewTextBoxCell)this.Slot3dataGridView3.Rows[x].Cells[8]);
                        DataGridViewTextBoxCell cell9 = ((DataGridViewTextBoxCell)this.Slot3dataGridView3.Rows[x].Cells[9]);
                        DataGridViewTextBoxCell cell13 = ((DataGridViewTextBoxCell)this.Slot3dataGridView3.Rows[x].Cells[13]);
                        DataGridViewTextBoxCell cell12 = ((DataGridViewTextBoxCell)this.Slot3dataGridView3.Rows[x].Cells[12]);
                        DataGridViewButtonCell cell15 = ((DataGridViewButtonCell)this.Slot3dataGridView3.Rows[x].Cells[15]);
                        DataGridViewTextBoxCell cell16 = ((DataGridViewTextBoxCell)this.Slot3dataGridView3.Rows[x].Cells[16]);


                        // Slot 3 rows get the window background back.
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

                        this.Slot3dataGridView3.Rows[x].Cells[0].Style.BackColor = SystemColors.Window;
                        this.Slot3dataGridView3.Rows[x].Cells[7].Style.BackColor = SystemColors.Window;

                        // The slot-3 row is unlocked before its per-cell flags are set.
                        this.Slot3dataGridView3.Rows[x].ReadOnly = false;

                        // Scale columns 8 to 10 for slot 3 follow ScaleEnable.
                        if (Global.ScanSlot3ChannelParameter[2, x].ScaleEnable)
                        {
                            this.Slot3dataGridView3.Rows[x].Cells[8].ReadOnly = false;
                            this.Slot3dataGridView3.Rows[x].Cells[9].ReadOnly = false;
                            this.Slot3dataGridView3.Rows[x].Cells[10].ReadOnly = false;
                        }
                        else
                        {
                            this.Slot3dataGridView3.Rows[x].Cells[8].ReadOnly = true;
                            this.Slot3dataGridView3.Rows[x].Cells[9].ReadOnly = true;
                            this.Slot3dataGridView3.Rows[x].Cells[10].ReadOnly = true;

                        }
                        // The same AlarmMode mapping applies to slot 3.
                        switch (Global.ScanSlot3ChannelParameter[2, x].AlarmMode)
                        {
                            case 0:
                                this.Slot3dataGridView3.Rows[x].Cells[12].ReadOnly = true;
                                this.Slot3dataGridView3.Rows[x].Cells[13].ReadOnly = true;
                                this.Slot3dataGridView3.Rows[x].Cells[14].ReadOnly = true;
                                this.Slot3dataGridView3.Rows[x].Cells[15].ReadOnly = true;
                                break;
                            case 1:
                                this.Slot3dataGridView3.Rows[x].Cells[12].ReadOnly = false;
                                this.Slot3dataGridView3.Rows[x].Cells[13].ReadOnly = false;
                                this.Slot3dataGridView3.Rows[x].Cells[14].ReadOnly = false;
                                this.Slot3dataGridView3.Rows[x].Cells[15].ReadOnly = false;
                                break;
                            case 2:
                                this.Slot3dataGridView3.Rows[x].Cells[12].ReadOnly = true;
                                this.Slot3dataGridView3.Rows[x].Cells[13].ReadOnly = false;
                                this.Slot3dataGridView3.Rows[x].Cells[14].ReadOnly = false;
                                this.Slot3dataGridView3.Rows[x].Cells[15].ReadOnly = false;

                                break;
                            case 3:
                                this.Slot3dataGridView3.Rows[x].Cells[12].ReadOnly = false;
                                this.Slot3dataGridView3.Rows[x].Cells[13].ReadOnly = true;
                                this.Slot3dataGridView3.Rows[x].Cells[14].ReadOnly = false;
                                this.Slot3dataGridView3.Rows[x].Cells[15].ReadOnly = false;


                                break;
                            default:
                                this.Slot3dataGridView3.Rows[x].Cells[12].ReadOnly = true;
                                this.Slot3dataGridView3.Rows[x].Cells[13].ReadOnly = true;
                                this.Slot3dataGridView3.Rows[x].Cells[14].ReadOnly = true;
                                this.Slot3dataGridView3.Rows[x].Cells[15].ReadOnly = true;
                                break;
                        }

                    }
                    // Slot 3's click handlers are reattached.
                    this.Slot3dataGridView3.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot3dataGridView3_CellContentClick);
                    this.Slot3dataGridView3.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot3dataGridView3_CellContentDoubleClick);


                }
                // Enabling slot 4 takes its count straight from ScanSlot4TotalChannel[2], with no
                // card-model override.
                if (Global.ScanSlot4TotalChannel[2] > 0)
                {
                    // ScanSlot4ChannelParameter's second dimension and the grid's row count must
                    // both cover this count.
                    for (int x = 0; x < Global.ScanSlot4TotalChannel[2]; x++)
                    {

                        // These are the same column-type casts, applied to Slot4dataGridView3.
                        DataGridViewTextBoxCell cell1 = ((DataGridViewTextBoxCell)this.Slot4dataGridView3.Rows[x].Cells[1]);
                        DataGridViewTextBoxCell cell2 = ((DataGridViewTextBoxCell)this.Slot4dataGridView3.Rows[x].Cells[2]);
                        DataGridViewComboBoxCell cell3 = ((DataGridViewComboBoxCell)this.Slot4dataGridView3.Rows[x].Cells[3]);
                        DataGridViewComboBoxCell cell4 = ((DataGridViewComboBoxCell)this.Slot4dataGridView3.Rows[x].Cells[4]);
                        DataGridViewComboBoxCell cell5 = ((DataGridViewComboBoxCell)this.Slot4dataGridView3.Rows[x].Cells[5]);
                        DataGridViewButtonCell cell6 = ((DataGridViewButtonCell)this.Slot4dataGridView3.Rows[x].Cells[6]);

                        DataGridViewTextBoxCell cell10 = ((DataGridViewTextBoxCell)this.Slot4dataGridView3.Rows[x].Cells[10]);
                        DataGridViewComboBoxCell cell11 = ((DataGridViewComboBoxCell)this.Slot4dataGridView3.Rows[x].Cells[11]);
                        DataGridViewComboBoxCell cell14 = ((DataGridViewComboBoxCell)this.Slot4dataGridView3.Rows[x].Cells[14]);

                        DataGridViewTextBoxCell cell8 = ((DataGridViewTextBoxCell)this.Slot4dataGridView3.Rows[x].Cells[8]);
                        DataGridViewTextBoxCell cell9 = ((DataGridViewTextBoxCell)this.Slot4dataGridView3.Rows[x].Cells[9]);
                        DataGridViewTextBoxCell cell13 = ((DataGridViewTextBoxCell)this.Slot4dataGridView3.Rows[x].Cells[13]);
                        DataGridViewTextBoxCell cell12 = ((DataGridViewTextBoxCell)this.Slot4dataGridView3.Rows[x].Cells[12]);
                        DataGridViewButtonCell cell15 = ((DataGridViewButtonCell)this.Slot4dataGridView3.Rows[x].Cells[15]);
                        DataGridViewTextBoxCell cell16 = ((DataGridViewTextBoxCell)this.Slot4dataGridView3.Rows[x].Cells[16]);


                        // Slot 4 rows get the window background back.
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

                        this.Slot4dataGridView3.Rows[x].Cells[0].Style.BackColor = SystemColors.Window;
                        this.Slot4dataGridView3.Rows[x].Cells[7].Style.BackColor = SystemColors.Window;

                        // The slot-4 row is unlocked before the scale and alarm cells are set.
                        this.Slot4dataGridView3.Rows[x].ReadOnly = false;

                        // Scale columns 8 to 10 for slot 4 follow that channel's ScaleEnable.
                        if (Global.ScanSlot4ChannelParameter[2, x].ScaleEnable)
                        {
                            this.Slot4dataGridView3.Rows[x].Cells[8].ReadOnly = false;
                            this.Slot4dataGridView3.Rows[x].Cells[9].ReadOnly = false;
                            this.Slot4dataGridView3.Rows[x].Cells[10].ReadOnly = false;
                        }
                        else
                        {
                            this.Slot4dataGridView3.Rows[x].Cells[8].ReadOnly = true;
                            this.Slot4dataGridView3.Rows[x].Cells[9].ReadOnly = true;
                            this.Slot4dataGridView3.Rows[x].Cells[10].ReadOnly = true;

                        }
                        // The same AlarmMode mapping decides which of slot 4's columns 12 to 15
                        // can be edited.
                        switch (Global.ScanSlot4ChannelParameter[2, x].AlarmMode)
                        {
                            case 0:
                                this.Slot4dataGridView3.Rows[x].Cells[12].ReadOnly = true;
                                this.Slot4dataGridView3.Rows[x].Cells[13].ReadOnly = true;
                                this.Slot4dataGridView3.Rows[x].Cells[14].ReadOnly = true;
                                this.Slot4dataGridView3.Rows[x].Cells[15].ReadOnly = true;
                                break;
                            case 1:
                                this.Slot4dataGridView3.Rows[x].Cells[12].ReadOnly = false;
                                this.Slot4dataGridView3.Rows[x].Cells[13].ReadOnly = false;
                                this.Slot4dataGridView3.Rows[x].Cells[14].ReadOnly = false;
                                this.Slot4dataGridView3.Rows[x].Cells[15].ReadOnly = false;
                                break;
                            case 2:
                                this.Slot4dataGridView3.Rows[x].Cells[12].ReadOnly = true;
                                this.Slot4dataGridView3.Rows[x].Cells[13].ReadOnly = false;
                                this.Slot4dataGridView3.Rows[x].Cells[14].ReadOnly = false;
                                this.Slot4dataGridView3.Rows[x].Cells[15].ReadOnly = false;

                                break;
                            // Mode 3 locks column 13 and opens columns 12, 14 and 15.
                            case 3:
                                this.Slot4dataGridView3.Rows[x].Cells[12].ReadOnly = false;
                                this.Slot4dataGridView3.Rows[x].Cells[13].ReadOnly = true;
                                this.Slot4dataGridView3.Rows[x].Cells[14].ReadOnly = false;
                                this.Slot4dataGridView3.Rows[x].Cells[15].ReadOnly = false;


                                break;
                            // Any value outside 0 to 3 locks all four alarm columns.
                            default:
                                this.Slot4dataGridView3.Rows[x].Cells[12].ReadOnly = true;
                                this.Slot4dataGridView3.Rows[x].Cells[13].ReadOnly = true;
                                this.Slot4dataGridView3.Rows[x].Cells[14].ReadOnly = true;
                                this.Slot4dataGridView3.Rows[x].Cells[15].ReadOnly = true;
                                break;
                        }

                    }
                    // Reattaching slot 4's handlers is the last step of the enable branch.
                    this.Slot4dataGridView3.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot4dataGridView3_CellContentClick);
                    this.Slot4dataGridView3.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot4dataGridView3_CellContentDoubleClick);

                }
               

            }
        }
    }
}
