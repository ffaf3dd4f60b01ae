/*
 * Switches the four slot channel grids between a locked, grey, read-only state and an editable
 * state, depending on the en flag. For slots 1 to 3, the number of rows handled comes from the
 * card model stored in Global: model 2 gives 32 rows, model 7 gives 20, and any other model uses
 * the stored channel total. Slot 4 always uses its stored total. Locking greys the editable cells,
 * makes each counted row read-only and detaches the grid's content click and double-click
 * handlers. Unlocking restores the window colour, makes rows writable, re-locks scale and alarm
 * cells per channel, then reattaches the handlers, so lock and unlock calls need to alternate.
 */
using NationalInstruments.VisaNS;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments;
using NationalInstruments.UI.WindowsForms;
using System.Xml.XPath;
using System.Xml.Xsl;
using NationalInstruments.Analysis.Math;
using NPOI.SS.UserModel;
using Application = System.Windows.Forms.Application;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Applies the lock or unlock state to all four slot grids in one pass, in slot order 1 to
        /// 4; en true unlocks and en false locks. Each grid needs at least as many rows as its
        /// derived channel count and at least 17 columns of the cell types the casts expect.
        /// Otherwise the row indexer or a cast throws partway through, and any slots after the
        /// failing one keep their previous state.
        /// </summary>
        private void SlotDataGridViewEnable1(bool en)
        {
            // Row counts for slots 1 to 3. Each starts at zero, and one of the three branches
            // below always overwrites it before use.
            int Slot1ChannelSum = 0;
            int Slot2ChannelSum = 0;
            int Slot3ChannelSum = 0;
            // The card model overrides the stored channel total for slot 1. For example, model 2
            // with ScanSlot1TotalChannel[0] equal to 16 still walks rows 0 to 31, because the
            // model decides the count and the total is ignored.
            if (Global.ScanSlot1CardModel[0] == 2)
            {
                // Model 2 fixes slot 1 at 32 rows, so its grid must already hold at least 32 rows
                // when this method runs.
                Slot1ChannelSum = 32;
            }
            else if (Global.ScanSlot1CardModel[0] == 7)
            {
                // Model 7 fixes slot 1 at 20 rows, so only rows 0 to 19 are recoloured and
                // toggled, even if the grid holds more.
                Slot1ChannelSum = 20;
            }
            else
            {
                // Any other model uses the stored total. For example, model 5 with a total of 16
                // gives 16 rows, and a total of 0 or below makes slot 1 skip both its loop and its
                // handler changes.
                Slot1ChannelSum = Global.ScanSlot1TotalChannel[0];
            }
            // Slot 2 follows the same model-to-row-count rule as slot 1, reading
            // ScanSlot2CardModel[0] and ScanSlot2TotalChannel[0] instead.
            if (Global.ScanSlot2CardModel[0] == 2)
            {
                Slot2ChannelSum = 32;
            }
            else if (Global.ScanSlot2CardModel[0] == 7)
            {
                // Model 7 in slot 2 gives 20 rows. Rows 20 and above, if present, keep whatever
                // colour and read-only state they already had.
                Slot2ChannelSum = 20;
            }
            else
            {
                // For slot 2 models other than 2 and 7, the stored total is taken as is; a value
                // of 0 leaves the slot 2 grid and its handlers untouched in both branches.
                Slot2ChannelSum = Global.ScanSlot2TotalChannel[0];
            }
            // Slot 3 applies the same three-way rule to ScanSlot3CardModel[0] and
            // ScanSlot3TotalChannel[0]; slot 4 below has no model check.
            if (Global.ScanSlot3CardModel[0] == 2)
            {
                Slot3ChannelSum = 32;
            }
            else if (Global.ScanSlot3CardModel[0] == 7)
            {
                Slot3ChannelSum = 20;
            }
            else
            {
                Slot3ChannelSum = Global.ScanSlot3TotalChannel[0];
            }
            // Lock branch. Every counted row in each slot is greyed and made read-only. After each
            // slot's loop, that grid's two content event handlers are detached.
            if (!en)
            {
                //False情況下, 將改過的內容關起來
                if (Slot1ChannelSum > 0)
                {
                    // Visits rows 0 to Slot1ChannelSum - 1. The count was fixed before the branch,
                    // so the lock and unlock paths always visit the same rows for the same Global
                    // state.
                    for (int i = 0; i < Slot1ChannelSum; i++)
                    {
                        // These casts fix the expected column layout. Columns 1, 2, 8, 9, 10, 12,
                        // 13 and 16 must be text box cells; columns 3, 4, 5, 11 and 14 must be
                        // combo box cells; columns 6 and 15 must be button cells. A different cell
                        // type throws InvalidCastException.
                        DataGridViewTextBoxCell txt0 = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[1];
                        DataGridViewTextBoxCell txt1 = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[2];
                        DataGridViewComboBoxCell cmb0 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[3];
                        DataGridViewComboBoxCell cmb1 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[4];
                        DataGridViewComboBoxCell cmb2 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[5];
                        // m_Control and m_Control1 refer to columns 6 and 15. Neither branch gives
                        // them a colour or a cell-level read-only flag.
                        DataGridViewButtonCell m_Control = (DataGridViewButtonCell)Slot1dataGridView1.Rows[i].Cells[6];
                        DataGridViewTextBoxCell txt_Combind = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[10];
                        DataGridViewComboBoxCell cmb3 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[11];
                        DataGridViewComboBoxCell cmb4 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[14];
                        DataGridViewTextBoxCell txt2 = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[8];
                        DataGridViewTextBoxCell txt3 = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[9];
                        // txt_ScaleCoefficient refers to column 13 and txt_ScaleConstant to column
                        // 12. The alarm switch in the unlock branch addresses these same two
                        // columns by index.
                        DataGridViewTextBoxCell txt_ScaleCoefficient = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[13];
                        DataGridViewTextBoxCell txt_ScaleConstant = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[12];
                        DataGridViewButtonCell m_Control1 = (DataGridViewButtonCell)Slot1dataGridView1.Rows[i].Cells[15];
                        DataGridViewTextBoxCell txt_ScaleCSVPath = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[16];
                        //關閉輸入
                        txt0.Style.BackColor = Color.LightGray; 
                        txt1.Style.BackColor = Color.LightGray; 
                        cmb0.Style.BackColor = Color.LightGray; 
                        cmb1.Style.BackColor = Color.LightGray; 
                        cmb2.Style.BackColor = Color.LightGray; 
                        // Column 10 is greyed here. In the unlock branch it is one of the three
                        // columns, with 8 and 9, whose editability depends on ScaleEnable.
                        txt_Combind.Style.BackColor = Color.LightGray; 
                        cmb3.Style.BackColor = Color.LightGray; 
                        // Column 14 is one of the four alarm columns, 12 to 15, whose editability
                        // depends on AlarmMode when the grid is unlocked.
                        cmb4.Style.BackColor = Color.LightGray; 
                        txt2.Style.BackColor = Color.LightGray; 
                        txt3.Style.BackColor = Color.LightGray; 
                        txt_ScaleCoefficient.Style.BackColor = Color.LightGray; 
                        txt_ScaleConstant.Style.BackColor = Color.LightGray; 
                        // Column 16 is greyed and unlocked along with the rest of the row, but
                        // neither ScaleEnable nor AlarmMode gates it. Once the row is writable it
                        // stays writable.
                        txt_ScaleCSVPath.Style.BackColor = Color.LightGray; //文字
                        // Columns 0 and 7 are reached through the row without a cast, so they may
                        // be any cell type. They are still greyed so the whole row reads as
                        // locked.
                        Slot1dataGridView1.Rows[i].Cells[0].Style.BackColor = Color.LightGray;
                        Slot1dataGridView1.Rows[i].Cells[7].Style.BackColor = Color.LightGray;
                        // A read-only row makes each of its cells report ReadOnly, including cells
                        // whose own flag was cleared by an earlier unlock. That is why locking
                        // needs no per-cell reset.
                        Slot1dataGridView1.Rows[i].ReadOnly = true;
                    }
                    // The handlers are removed once, after the loop, rather than once per row.
                    // Removing a delegate that is not subscribed does nothing, so two locks in a
                    // row leave the grid with no handler and raise no error.
                    this.Slot1dataGridView1.CellContentClick -= new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot1dataGridView1_CellContentClick);
                    // Double-click is detached together with single click, so neither content
                    // event reaches the slot 1 handlers while the grid is locked.
                    this.Slot1dataGridView1.CellContentDoubleClick -= new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot1dataGridView1_CellContentDoubleClick);
                }

                // Slot 2 is locked the same way, using the row count derived above from its card
                // model. With model 2 that means rows 0 to 31.
                if (Slot2ChannelSum > 0)
                {
                    // The loop bound is the local Slot2ChannelSum, so changes to Global during the
                    // loop do not change how many rows are visited.
                    for (int i = 0; i < Slot2ChannelSum; i++)
                    {
                        // Slot 2 uses the same column layout and cast requirements as slot 1. A
                        // grid with fewer than 17 columns throws on the Cells indexer.
                        DataGridViewTextBoxCell txt0 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[1];
                        DataGridViewTextBoxCell txt1 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[2];
                        DataGridViewComboBoxCell cmb0 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[3];
                        DataGridViewComboBoxCell cmb1 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[4];
                        DataGridViewComboBoxCell cmb2 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[5];
                        DataGridViewButtonCell m_Control = (DataGridViewButtonCell)Slot2dataGridView1.Rows[i].Cells[6];
                        DataGridViewTextBoxCell txt_Combind = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[10];
                        DataGridViewComboBoxCell cmb3 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[11];
                        DataGridViewComboBoxCell cmb4 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[14];
                        DataGridViewTextBoxCell txt2 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[8];
                        DataGridViewTextBoxCell txt3 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[9];
                        DataGridViewTextBoxCell txt_ScaleCoefficient = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[13];
                        DataGridViewTextBoxCell txt_ScaleConstant = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[12];
                        DataGridViewButtonCell m_Control1 = (DataGridViewButtonCell)Slot2dataGridView1.Rows[i].Cells[15];
                        DataGridViewTextBoxCell txt_ScaleCSVPath = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[16];
                        //關閉輸入
                        txt0.Style.BackColor = Color.LightGray; 
                        txt1.Style.BackColor = Color.LightGray; 
                        cmb0.Style.BackColor = Color.LightGray; 
                        cmb1.Style.BackColor = Color.LightGray; 
                        cmb2.Style.BackColor = Color.LightGray; 
                        txt_Combind.Style.BackColor = Color.LightGray; 
                        cmb3.Style.BackColor = Color.LightGray; 
                        cmb4.Style.BackColor = Color.LightGray; 
                        txt2.Style.BackColor = Color.LightGray; 
                        txt3.Style.BackColor = Color.LightGray; 
                        txt_ScaleCoefficient.Style.BackColor = Color.LightGray; 
                        txt_ScaleConstant.Style.BackColor = Color.LightGray; 
                        // As in slot 1, the button columns 6 and 15 keep their colour while every
                        // other column in the row turns light grey.
                        txt_ScaleCSVPath.Style.BackColor = Color.LightGray; //文字
                        Slot2dataGridView1.Rows[i].Cells[0].Style.BackColor = Color.LightGray;
                        Slot2dataGridView1.Rows[i].Cells[7].Style.BackColor = Color.LightGray;
                        // Making the row read-only overrides any per-cell flags set by a previous
                        // unlock for slot 2.
                        Slot2dataGridView1.Rows[i].ReadOnly = true;
                    }
                    // Detaching only happens when slot 2 has a positive row count. A slot with
                    // zero rows keeps whatever subscription state it had before.
                    this.Slot2dataGridView1.CellContentClick -= new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot2dataGridView1_CellContentClick);
                    this.Slot2dataGridView1.CellContentDoubleClick -= new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot2dataGridView1_CellContentDoubleClick);
                }

                // Slot 3 is locked with the row count from its card model. Model 7 limits this to
                // rows 0 to 19.
                if (Slot3ChannelSum > 0)
                {
                    // Rows at or beyond Slot3ChannelSum are not visited, so their look and
                    // editability stay as they were.
                    for (int i = 0; i < Slot3ChannelSum; i++)
                    {
                        DataGridViewTextBoxCell txt0 = (DataGridViewTextBoxCell)Slot3dataGridView1.Rows[i].Cells[1];
                        DataGridViewTextBoxCell txt1 = (DataGridViewTextBoxCell)Slot3dataGridView1.Rows[i].Cells[2];
                        DataGridViewComboBoxCell cmb0 = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[3];
                        DataGridViewComboBoxCell cmb1 = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[4];
                        DataGridViewComboBoxCell cmb2 = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[5];
                        DataGridViewButtonCell m_Control = (DataGridViewButtonCell)Slot3dataGridView1.Rows[i].Cells[6];
                        DataGridViewTextBoxCell txt_Combind = (DataGridViewTextBoxCell)Slot3dataGridView1.Rows[i].Cells[10];
                        DataGridViewComboBoxCell cmb3 = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[11];
                        DataGridViewComboBoxCell cmb4 = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[14];
                        DataGridViewTextBoxCell txt2 = (DataGridViewTextBoxCell)Slot3dataGridView1.Rows[i].Cells[8];
                        DataGridViewTextBoxCell txt3 = (DataGridViewTextBoxCell)Slot3dataGridView1.Rows[i].Cells[9];
                        DataGridViewTextBoxCell txt_ScaleCoefficient = (DataGridViewTextBoxCell)Slot3dataGridView1.Rows[i].Cells[13];
                        DataGridViewTextBoxCell txt_ScaleConstant = (DataGridViewTextBoxCell)Slot3dataGridView1.Rows[i].Cells[12];
                        DataGridViewButtonCell m_Control1 = (DataGridViewButtonCell)Slot3dataGridView1.Rows[i].Cells[15];
                        DataGridViewTextBoxCell txt_ScaleCSVPath = (DataGridViewTextBoxCell)Slot3dataGridView1.Rows[i].Cells[16];
                        //關閉輸入
                        txt0.Style.BackColor = Color.LightGray; 
                        txt1.Style.BackColor = Color.LightGray; 
                        cmb0.Style.BackColor = Color.LightGray; 
                        cmb1.Style.BackColor = Color.LightGray; 
                        cmb2.Style.BackColor = Color.LightGray; 
                        txt_Combind.Style.BackColor = Color.LightGray; 
                        cmb3.Style.BackColor = Color.LightGray; 
                        cmb4.Style.BackColor = Color.LightGray; 
                        txt2.Style.BackColor = Color.LightGray; 
                        txt3.Style.BackColor = Color.LightGray; 
                        txt_ScaleCoefficient.Style.BackColor = Color.LightGray; 
                        txt_ScaleConstant.Style.BackColor = Color.LightGray; 
                        txt_ScaleCSVPath.Style.BackColor = Color.LightGray; //文字
                        Slot3dataGridView1.Rows[i].Cells[0].Style.BackColor = Color.LightGray;
                        Slot3dataGridView1.Rows[i].Cells[7].Style.BackColor = Color.LightGray;
                        // The row-level read-only flag is the only thing that stops slot 3
                        // editing. The cell-level flags from an earlier unlock stay set but have
                        // no effect.
                        Slot3dataGridView1.Rows[i].ReadOnly = true;
                    }
                    // Once removed, both slot 3 handlers stay detached until the unlock branch
                    // adds them back.
                    this.Slot3dataGridView1.CellContentClick -= new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot3dataGridView1_CellContentClick);
                    this.Slot3dataGridView1.CellContentDoubleClick -= new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot3dataGridView1_CellContentDoubleClick);
                }

                // Slot 4 has no card-model override: the check and the loop both read
                // ScanSlot4TotalChannel[0] directly.
                if (Global.ScanSlot4TotalChannel[0] > 0)
                {
                    // The bound is read from Global on every iteration. Unlike slots 1 to 3, the
                    // number of rows visited follows the live value of ScanSlot4TotalChannel[0].
                    for (int i = 0; i < Global.ScanSlot4TotalChannel[0]; i++)
                    {
                        DataGridViewTextBoxCell txt0 = (DataGridViewTextBoxCell)Slot4dataGridView1.Rows[i].Cells[1];
                        DataGridViewTextBoxCell txt1 = (DataGridViewTextBoxCell)Slot4dataGridView1.Rows[i].Cells[2];
                        DataGridViewComboBoxCell cmb0 = (DataGridViewComboBoxCell)Slot4dataGridView1.Rows[i].Cells[3];
                        DataGridViewComboBoxCell cmb1 = (DataGridViewComboBoxCell)Slot4dataGridView1.Rows[i].Cells[4];
                        DataGridViewComboBoxCell cmb2 = (DataGridViewComboBoxCell)Slot4dataGridView1.Rows[i].Cells[5];
                        DataGridViewButtonCell m_Control = (DataGridViewButtonCell)Slot4dataGridView1.Rows[i].Cells[6];
                        DataGridViewTextBoxCell txt_Combind = (DataGridViewTextBoxCell)Slot4dataGridView1.Rows[i].Cells[10];
                        DataGridViewComboBoxCell cmb3 = (DataGridViewComboBoxCell)Slot4dataGridView1.Rows[i].Cells[11];
                        DataGridViewComboBoxCell cmb4 = (DataGridViewComboBoxCell)Slot4dataGridView1.Rows[i].Cells[14];
                        DataGridViewTextBoxCell txt2 = (DataGridViewTextBoxCell)Slot4dataGridView1.Rows[i].Cells[8];
                        DataGridViewTextBoxCell txt3 = (DataGridViewTextBoxCell)Slot4dataGridView1.Rows[i].Cells[9];
                        DataGridViewTextBoxCell txt_ScaleCoefficient = (DataGridViewTextBoxCell)Slot4dataGridView1.Rows[i].Cells[13];
                        DataGridViewTextBoxCell txt_ScaleConstant = (DataGridViewTextBoxCell)Slot4dataGridView1.Rows[i].Cells[12];
                        DataGridViewButtonCell m_Control1 = (DataGridViewButtonCell)Slot4dataGridView1.Rows[i].Cells[15];
                        DataGridViewTextBoxCell txt_ScaleCSVPath = (DataGridViewTextBoxCell)Slot4dataGridView1.Rows[i].Cells[16];
                        //關閉輸入
                        txt0.Style.BackColor = Color.LightGray; 
                        txt1.Style.BackColor = Color.LightGray; 
                        cmb0.Style.BackColor = Color.LightGray; 
                        cmb1.Style.BackColor = Color.LightGray; 
                        cmb2.Style.BackColor = Color.LightGray; 
                        txt_Combind.Style.BackColor = Color.LightGray; 
                        cmb3.Style.BackColor = Color.LightGray; 
                        cmb4.Style.BackColor = Color.LightGray; 
                        txt2.Style.BackColor = Color.LightGray; 
                        txt3.Style.BackColor = Color.LightGray; 
                        txt_ScaleCoefficient.Style.BackColor = Color.LightGray; 
                        txt_ScaleConstant.Style.BackColor = Color.LightGray; 
                        txt_ScaleCSVPath.Style.BackColor = Color.LightGray; //文字
                        Slot4dataGridView1.Rows[i].Cells[0].Style.BackColor = Color.LightGray;
                        Slot4dataGridView1.Rows[i].Cells[7].Style.BackColor = Color.LightGray;
                        // Locking slot 4 sets the row flag only, as for the other slots, so the
                        // ScaleEnable and AlarmMode settings are hidden rather than cleared.
                        Slot4dataGridView1.Rows[i].ReadOnly = true;
                    }
                    // Slot 4 handlers are detached only when its stored total is positive,
                    // matching the guard above.
                    this.Slot4dataGridView1.CellContentClick -= new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot4dataGridView1_CellContentClick);
                    this.Slot4dataGridView1.CellContentDoubleClick -= new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot4dataGridView1_CellContentDoubleClick);
                }
            }
            else
            {
                //True情況下, 開通畫面
                if (Slot1ChannelSum > 0)
                {
                    // Unlock branch for slot 1. Each counted row gets the window colour and is
                    // made writable. Then the scale and alarm columns are set per channel from
                    // ScanSlot1ChannelParameter.
                    for (int i = 0; i < Slot1ChannelSum; i++)
                    {
                        // The casts repeat the lock branch's layout checks. A grid that passed the
                        // lock path with the same Global state will pass here too.
                        DataGridViewTextBoxCell txt0 = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[1];
                        DataGridViewTextBoxCell txt1 = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[2];
                        DataGridViewComboBoxCell cmb0 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[3];
                        DataGridViewComboBoxCell cmb1 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[4];
                        DataGridViewComboBoxCell cmb2 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[5];
                        DataGridViewButtonCell m_Control = (DataGridViewButtonCell)Slot1dataGridView1.Rows[i].Cells[6];
                        DataGridViewTextBoxCell txt_Combind = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[10];
                        DataGridViewComboBoxCell cmb3 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[11];
                        DataGridViewComboBoxCell cmb4 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[14];
                        DataGridViewTextBoxCell txt2 = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[8];
                        DataGridViewTextBoxCell txt3 = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[9];
                        DataGridViewTextBoxCell txt_ScaleCoefficient = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[13];
                        DataGridViewTextBoxCell txt_ScaleConstant = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[12];
                        DataGridViewButtonCell m_Control1 = (DataGridViewButtonCell)Slot1dataGridView1.Rows[i].Cells[15];
                        DataGridViewTextBoxCell txt_ScaleCSVPath = (DataGridViewTextBoxCell)Slot1dataGridView1.Rows[i].Cells[16];
                        //開啟輸入
                        txt0.Style.BackColor = System.Drawing.SystemColors.Window;
                        txt1.Style.BackColor = System.Drawing.SystemColors.Window;
                        cmb0.Style.BackColor = System.Drawing.SystemColors.Window;
                        cmb1.Style.BackColor = System.Drawing.SystemColors.Window;
                        cmb2.Style.BackColor = System.Drawing.SystemColors.Window;
                        // Column 10 gets the window colour even when ScaleEnable keeps it
                        // read-only below. Colour alone does not show whether a scale cell can be
                        // edited.
                        txt_Combind.Style.BackColor = System.Drawing.SystemColors.Window;
                        cmb3.Style.BackColor = System.Drawing.SystemColors.Window;
                        cmb4.Style.BackColor = System.Drawing.SystemColors.Window;
                        txt2.Style.BackColor = System.Drawing.SystemColors.Window;
                        txt3.Style.BackColor = System.Drawing.SystemColors.Window;
                        txt_ScaleCoefficient.Style.BackColor = System.Drawing.SystemColors.Window;
                        txt_ScaleConstant.Style.BackColor = System.Drawing.SystemColors.Window;
                        // Column 16 is not gated later, so after this unlock it is editable for
                        // every counted row.
                        txt_ScaleCSVPath.Style.BackColor = System.Drawing.SystemColors.Window; //文字
                        Slot1dataGridView1.Rows[i].Cells[0].Style.BackColor = System.Drawing.SystemColors.Window;
                        Slot1dataGridView1.Rows[i].Cells[7].Style.BackColor = System.Drawing.SystemColors.Window;
                        // The row is made writable before the per-cell flags are set. A cell's own
                        // ReadOnly only takes effect while its row is writable, so the settings
                        // below decide the final state of those cells.
                        Slot1dataGridView1.Rows[i].ReadOnly = false;
                        // ScaleEnable for channel i, read at [0, i], opens columns 8, 9 and 10
                        // when true. When false, those three columns stay read-only while the rest
                        // of the row is editable.
                        if (Global.ScanSlot1ChannelParameter[0, i].ScaleEnable)//啟動校正
                        {
                            Slot1dataGridView1.Rows[i].Cells[8].ReadOnly = false;
                            Slot1dataGridView1.Rows[i].Cells[9].ReadOnly = false;
                            Slot1dataGridView1.Rows[i].Cells[10].ReadOnly = false;
                        }
                        else
                        {
                            Slot1dataGridView1.Rows[i].Cells[8].ReadOnly = true;
                            Slot1dataGridView1.Rows[i].Cells[9].ReadOnly = true;
                            Slot1dataGridView1.Rows[i].Cells[10].ReadOnly = true;
                        }

                        // AlarmMode decides which of columns 12 to 15 stay editable. 0 locks all
                        // four; 1 opens all four; 2 locks only column 12; 3 locks only column 13.
                        // Any other value locks all four, the same as 0.
                        switch (Global.ScanSlot1ChannelParameter[0, i].AlarmMode)
                        {
                            // Mode 0 makes the four alarm columns read-only even though their row
                            // has just been made writable.
                            case 0:
                                Slot1dataGridView1.Rows[i].Cells[12].ReadOnly = true;
                                Slot1dataGridView1.Rows[i].Cells[13].ReadOnly = true;
                                Slot1dataGridView1.Rows[i].Cells[14].ReadOnly = true;
                                Slot1dataGridView1.Rows[i].Cells[15].ReadOnly = true;
                                break;
                            // Mode 1 is the only mode that leaves column 12 and column 13 editable
                            // at the same time.
                            case 1:
                                Slot1dataGridView1.Rows[i].Cells[12].ReadOnly = false;
                                Slot1dataGridView1.Rows[i].Cells[13].ReadOnly = false;
                                Slot1dataGridView1.Rows[i].Cells[14].ReadOnly = false;
                                Slot1dataGridView1.Rows[i].Cells[15].ReadOnly = false;
                                break;
                            // For example, AlarmMode 2 leaves column 12 read-only and columns 13,
                            // 14 and 15 writable.
                            case 2:
                                Slot1dataGridView1.Rows[i].Cells[12].ReadOnly = true;
                                Slot1dataGridView1.Rows[i].Cells[13].ReadOnly = false;
                                Slot1dataGridView1.Rows[i].Cells[14].ReadOnly = false;
                                Slot1dataGridView1.Rows[i].Cells[15].ReadOnly = false;
                                break;
                            // Mode 3 is the reverse of mode 2 for the first two alarm columns:
                            // column 12 is writable and column 13 is read-only. Columns 14 and 15
                            // are writable in both modes.
                            case 3:
                                Slot1dataGridView1.Rows[i].Cells[12].ReadOnly = false;
                                Slot1dataGridView1.Rows[i].Cells[13].ReadOnly = true;
                                Slot1dataGridView1.Rows[i].Cells[14].ReadOnly = false;
                                Slot1dataGridView1.Rows[i].Cells[15].ReadOnly = false;
                                break;
                            // An unrecognised AlarmMode, such as a negative number or 4, falls
                            // back to the fully locked layout instead of throwing.
                            default:
                                Slot1dataGridView1.Rows[i].Cells[12].ReadOnly = true;
                                Slot1dataGridView1.Rows[i].Cells[13].ReadOnly = true;
                                Slot1dataGridView1.Rows[i].Cells[14].ReadOnly = true;
                                Slot1dataGridView1.Rows[i].Cells[15].ReadOnly = true;
                                break;
                        }
                    }
                    //開啟
                    this.Slot1dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot1dataGridView1_CellContentClick);
                    // The handlers are attached once per unlock, after the loop. Each += adds
                    // another subscription, so unlocks must alternate with locks to keep a single
                    // handler call per click.
                    this.Slot1dataGridView1.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot1dataGridView1_CellContentDoubleClick);

                }

                // Slot 2 is unlocked with the same steps, reading per-channel settings from
                // ScanSlot2ChannelParameter.
                if (Slot2ChannelSum > 0)
                {
                    // Slot2ChannelSum may be 32 or 20 because of the card model. The parameter
                    // array must have at least that many entries in its second dimension, or the
                    // lookup below throws.
                    for (int i = 0; i < Slot2ChannelSum; i++)
                    {
                        DataGridViewTextBoxCell txt0 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[1];
                        DataGridViewTextBoxCell txt1 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[2];
                        DataGridViewComboBoxCell cmb0 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[3];
                        DataGridViewComboBoxCell cmb1 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[4];
                        DataGridViewComboBoxCell cmb2 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[5];
                        DataGridViewButtonCell m_Control = (DataGridViewButtonCell)Slot2dataGridView1.Rows[i].Cells[6];
                        DataGridViewTextBoxCell txt_Combind = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[10];
                        DataGridViewComboBoxCell cmb3 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[11];
                        DataGridViewComboBoxCell cmb4 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[i].Cells[14];
                        DataGridViewTextBoxCell txt2 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[8];
                        DataGridViewTextBoxCell txt3 = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[9];
                        DataGridViewTextBoxCell txt_ScaleCoefficient = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[13];
                        DataGridViewTextBoxCell txt_ScaleConstant = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[12];
                        DataGridViewButtonCell m_Control1 = (DataGridViewButtonCell)Slot2dataGridView1.Rows[i].Cells[15];
                        DataGridViewTextBoxCell txt_ScaleCSVPath = (DataGridViewTextBoxCell)Slot2dataGridView1.Rows[i].Cells[16];
                        //開啟輸入
                        txt0.Style.BackColor = System.Drawing.SystemColors.Window;
                        txt1.Style.BackColor = System.Drawing.SystemColors.Window;
                        cmb0.Style.BackColor = System.Drawing.SystemColors.Window;
                        cmb1.Style.BackColor = System.Drawing.SystemColors.Window;
                        cmb2.Style.BackColor = System.Drawing.SystemColors.Window;
                        txt_Combind.Style.BackColor = System.Drawing.SystemColors.Window;
                        cmb3.Style.BackColor = System.Drawing.SystemColors.Window;
                        cmb4.Style.BackColor = System.Drawing.SystemColors.Window;
                        txt2.Style.BackColor = System.Drawing.SystemColors.Window;
                        txt3.Style.BackColor = System.Drawing.SystemColors.Window;
                        txt_ScaleCoefficient.Style.BackColor = System.Drawing.SystemColors.Window;
                        txt_ScaleConstant.Style.BackColor = System.Drawing.SystemColors.Window;
                        txt_ScaleCSVPath.Style.BackColor = System.Drawing.SystemColors.Window; //文字
                        Slot2dataGridView1.Rows[i].Cells[0].Style.BackColor = System.Drawing.SystemColors.Window;
                        Slot2dataGridView1.Rows[i].Cells[7].Style.BackColor = System.Drawing.SystemColors.Window;
                        // The slot 2 row becomes writable here, before its scale and alarm columns
                        // are narrowed again per channel.
                        Slot2dataGridView1.Rows[i].ReadOnly = false;
                        // ScanSlot2ChannelParameter[0, i] pairs row i of the slot 2 grid with
                        // channel i. With ScaleEnable true, columns 8 to 10 stay writable.
                        if (Global.ScanSlot2ChannelParameter[0, i].ScaleEnable)//啟動校正
                        {
                            Slot2dataGridView1.Rows[i].Cells[8].ReadOnly = false;
                            Slot2dataGridView1.Rows[i].Cells[9].ReadOnly = false;
                            Slot2dataGridView1.Rows[i].Cells[10].ReadOnly = false;
                        }
                        else
                        {
                            Slot2dataGridView1.Rows[i].Cells[8].ReadOnly = true;
                            Slot2dataGridView1.Rows[i].Cells[9].ReadOnly = true;
                            Slot2dataGridView1.Rows[i].Cells[10].ReadOnly = true;
                        }

                        // The same AlarmMode table applies to slot 2. For example, mode 3 locks
                        // only column 13 and leaves columns 12, 14 and 15 open.
                        switch (Global.ScanSlot2ChannelParameter[0, i].AlarmMode)
                        {
                            case 0:
                                Slot2dataGridView1.Rows[i].Cells[12].ReadOnly = true;
                                Slot2dataGridView1.Rows[i].Cells[13].ReadOnly = true;
                                Slot2dataGridView1.Rows[i].Cells[14].ReadOnly = true;
                                Slot2dataGridView1.Rows[i].Cells[15].ReadOnly = true;
                                break;
                            case 1:
                                Slot2dataGridView1.Rows[i].Cells[12].ReadOnly = false;
                                Slot2dataGridView1.Rows[i].Cells[13].ReadOnly = false;
                                Slot2dataGridView1.Rows[i].Cells[14].ReadOnly = false;
                                Slot2dataGridView1.Rows[i].Cells[15].ReadOnly = false;
                                break;
                            case 2:
                                Slot2dataGridView1.Rows[i].Cells[12].ReadOnly = true;
                                Slot2dataGridView1.Rows[i].Cells[13].ReadOnly = false;
                                Slot2dataGridView1.Rows[i].Cells[14].ReadOnly = false;
                                Slot2dataGridView1.Rows[i].Cells[15].ReadOnly = false;
                                break;
                            case 3:
                                Slot2dataGridView1.Rows[i].Cells[12].ReadOnly = false;
                                Slot2dataGridView1.Rows[i].Cells[13].ReadOnly = true;
                                Slot2dataGridView1.Rows[i].Cells[14].ReadOnly = false;
                                Slot2dataGridView1.Rows[i].Cells[15].ReadOnly = false;
                                break;
                            // As in slot 1, values outside 0 to 3 lock all four slot 2 alarm
                            // columns.
                            default:
                                Slot2dataGridView1.Rows[i].Cells[12].ReadOnly = true;
                                Slot2dataGridView1.Rows[i].Cells[13].ReadOnly = true;
                                Slot2dataGridView1.Rows[i].Cells[14].ReadOnly = true;
                                Slot2dataGridView1.Rows[i].Cells[15].ReadOnly = true;
                                break;
                        }
                    }
                    // The slot 2 handlers are reattached only when the slot has a positive row
                    // count, mirroring the detach condition in the lock branch.
                    this.Slot2dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot2dataGridView1_CellContentClick);
                    this.Slot2dataGridView1.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot2dataGridView1_CellContentDoubleClick);
                }

                // Slot 3 is unlocked with the same steps, reading per-channel settings from
                // ScanSlot3ChannelParameter.
                if (Slot3ChannelSum > 0)
                {
                    for (int i = 0; i < Slot3ChannelSum; i++)
                    {
                        DataGridViewTextBoxCell txt0 = (DataGridViewTextBoxCell)Slot3dataGridView1.Rows[i].Cells[1];
                        DataGridViewTextBoxCell txt1 = (DataGridViewTextBoxCell)Slot3dataGridView1.Rows[i].Cells[2];
                        DataGridViewComboBoxCell cmb0 = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[3];
                        DataGridViewComboBoxCell cmb1 = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[4];
                        DataGridViewComboBoxCell cmb2 = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[5];
                        DataGridViewButtonCell m_Control = (DataGridViewButtonCell)Slot3dataGridView1.Rows[i].Cells[6];
                        DataGridViewTextBoxCell txt_Combind = (DataGridViewTextBoxCell)Slot3dataGridView1.Rows[i].Cells[10];
                        DataGridViewComboBoxCell cmb3 = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[11];
                        DataGridViewComboBoxCell cmb4 = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[i].Cells[14];
                        DataGridViewTextBoxCell txt2 = (DataGridViewTextBoxCell)Slot3dataGridView1.Rows[i].Cells[8];
                        DataGridViewTextBoxCell txt3 = (DataGridViewTextBoxCell)Slot3dataGridView1.Rows[i].Cells[9];
                        DataGridViewTextBoxCell txt_ScaleCoefficient = (DataGridViewTextBoxCell)Slot3dataGridView1.Rows[i].Cells[13];
                        DataGridViewTextBoxCell txt_ScaleConstant = (DataGridViewTextBoxCell)Slot3dataGridView1.Rows[i].Cells[12];
                        DataGridViewButtonCell m_Control1 = (DataGridViewButtonCell)Slot3dataGridView1.Rows[i].Cells[15];
                        DataGridViewTextBoxCell txt_ScaleCSVPath = (DataGridViewTextBoxCell)Slot3dataGridView1.Rows[i].Cells[16];
                        //開啟輸入
                        txt0.Style.BackColor = System.Drawing.SystemColors.Window;
                        txt1.Style.BackColor = System.Drawing.SystemColors.Window;
                        cmb0.Style.BackColor = System.Drawing.SystemColors.Window;
                        cmb1.Style.BackColor = System.Drawing.SystemColors.Window;
                        cmb2.Style.BackColor = System.Drawing.SystemColors.Window;
                        txt_Combind.Style.BackColor = System.Drawing.SystemColors.Window;
                        cmb3.Style.BackColor = System.Drawing.SystemColors.Window;
                        cmb4.Style.BackColor = System.Drawing.SystemColors.Window;
                        txt2.Style.BackColor = System.Drawing.SystemColors.Window;
                        txt3.Style.BackColor = System.Drawing.SystemColors.Window;
                        txt_ScaleCoefficient.Style.BackColor = System.Drawing.SystemColors.Window;
                        txt_ScaleConstant.Style.BackColor = System.Drawing.SystemColors.Window;
                        txt_ScaleCSVPath.Style.BackColor = System.Drawing.SystemColors.Window; //文字
                        Slot3dataGridView1.Rows[i].Cells[0].Style.BackColor = System.Drawing.SystemColors.Window;
                        Slot3dataGridView1.Rows[i].Cells[7].Style.BackColor = System.Drawing.SystemColors.Window;
                        // The row flag is cleared before the per-cell flags, so the scale and
                        // alarm settings for slot 3 are not hidden by a read-only row.
                        Slot3dataGridView1.Rows[i].ReadOnly = false;
                        // Channel i of slot 3 is read at [0, i]. When its ScaleEnable is false,
                        // columns 8 to 10 stay locked while the others open.
                        if (Global.ScanSlot3ChannelParameter[0, i].ScaleEnable)//啟動校正
                        {
                            Slot3dataGridView1.Rows[i].Cells[8].ReadOnly = false;
                            Slot3dataGridView1.Rows[i].Cells[9].ReadOnly = false;
                            Slot3dataGridView1.Rows[i].Cells[10].ReadOnly = false;
                        }
                        else
                        {
                            Slot3dataGridView1.Rows[i].Cells[8].ReadOnly = true;
                            Slot3dataGridView1.Rows[i].Cells[9].ReadOnly = true;
                            Slot3dataGridView1.Rows[i].Cells[10].ReadOnly = true;
                        }

                        // The slot 3 alarm columns follow the same mode table. Mode 2, for
                        // example, keeps column 12 locked and opens columns 13 to 15.
                        switch (Global.ScanSlot3ChannelParameter[0, i].AlarmMode)
                        {
                            case 0:
                                Slot3dataGridView1.Rows[i].Cells[12].ReadOnly = true;
                                Slot3dataGridView1.Rows[i].Cells[13].ReadOnly = true;
                                Slot3dataGridView1.Rows[i].Cells[14].ReadOnly = true;
                                Slot3dataGridView1.Rows[i].Cells[15].ReadOnly = true;
                                break;
                            case 1:
                                Slot3dataGridView1.Rows[i].Cells[12].ReadOnly = false;
                                Slot3dataGridView1.Rows[i].Cells[13].ReadOnly = false;
                                Slot3dataGridView1.Rows[i].Cells[14].ReadOnly = false;
                                Slot3dataGridView1.Rows[i].Cells[15].ReadOnly = false;
                                break;
                            case 2:
                                Slot3dataGridView1.Rows[i].Cells[12].ReadOnly = true;
                                Slot3dataGridView1.Rows[i].Cells[13].ReadOnly = false;
                                Slot3dataGridView1.Rows[i].Cells[14].ReadOnly = false;
                                Slot3dataGridView1.Rows[i].Cells[15].ReadOnly = false;
                                break;
                            case 3:
                                Slot3dataGridView1.Rows[i].Cells[12].ReadOnly = false;
                                Slot3dataGridView1.Rows[i].Cells[13].ReadOnly = true;
                                Slot3dataGridView1.Rows[i].Cells[14].ReadOnly = false;
                                Slot3dataGridView1.Rows[i].Cells[15].ReadOnly = false;
                                break;
                            default:
                                Slot3dataGridView1.Rows[i].Cells[12].ReadOnly = true;
                                Slot3dataGridView1.Rows[i].Cells[13].ReadOnly = true;
                                Slot3dataGridView1.Rows[i].Cells[14].ReadOnly = true;
                                Slot3dataGridView1.Rows[i].Cells[15].ReadOnly = true;
                                break;
                        }
                    }
                    // Adding the slot 3 handlers here means a second unlock without a lock in
                    // between would run each handler twice per click.
                    this.Slot3dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot3dataGridView1_CellContentClick);
                    this.Slot3dataGridView1.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot3dataGridView1_CellContentDoubleClick);
                }

                // Slot 4 is unlocked using ScanSlot4TotalChannel[0] directly, with no card-model
                // override, as in the lock branch.
                if (Global.ScanSlot4TotalChannel[0] > 0)
                {
                    // As in the lock branch, the bound is re-read from Global on each pass through
                    // the loop.
                    for (int i = 0; i < Global.ScanSlot4TotalChannel[0]; i++)
                    {
                        DataGridViewTextBoxCell txt0 = (DataGridViewTextBoxCell)Slot4dataGridView1.Rows[i].Cells[1];
                        DataGridViewTextBoxCell txt1 = (DataGridViewTextBoxCell)Slot4dataGridView1.Rows[i].Cells[2];
                        DataGridViewComboBoxCell cmb0 = (DataGridViewComboBoxCell)Slot4dataGridView1.Rows[i].Cells[3];
                        DataGridViewComboBoxCell cmb1 = (DataGridViewComboBoxCell)Slot4dataGridView1.Rows[i].Cells[4];
                        DataGridViewComboBoxCell cmb2 = (DataGridViewComboBoxCell)Slot4dataGridView1.Rows[i].Cells[5];
                        DataGridViewButtonCell m_Control = (DataGridViewButtonCell)Slot4dataGridView1.Rows[i].Cells[6];
                        DataGridViewTextBoxCell txt_Combind = (DataGridViewTextBoxCell)Slot4dataGridView1.Rows[i].Cells[10];
                        DataGridViewComboBoxCell cmb3 = (DataGridViewComboBoxCell)Slot4dataGridView1.Rows[i].Cells[11];
                        DataGridViewComboBoxCell cmb4 = (DataGridViewComboBoxCell)Slot4dataGridView1.Rows[i].Cells[14];
                        DataGridViewTextBoxCell txt2 = (DataGridViewTextBoxCell)Slot4dataGridView1.Rows[i].Cells[8];
                        DataGridViewTextBoxCell txt3 = (DataGridViewTextBoxCell)Slot4dataGridView1.Rows[i].Cells[9];
                        DataGridViewTextBoxCell txt_ScaleCoefficient = (DataGridViewTextBoxCell)Slot4dataGridView1.Rows[i].Cells[13];
                        DataGridViewTextBoxCell txt_ScaleConstant = (DataGridViewTextBoxCell)Slot4dataGridView1.Rows[i].Cells[12];
                        DataGridViewButtonCell m_Control1 = (DataGridViewButtonCell)Slot4dataGridView1.Rows[i].Cells[15];
                        DataGridViewTextBoxCell txt_ScaleCSVPath = (DataGridViewTextBoxCell)Slot4dataGridView1.Rows[i].Cells[16];
                        //開啟輸入
                        txt0.Style.BackColor = System.Drawing.SystemColors.Window;
                        txt1.Style.BackColor = System.Drawing.SystemColors.Window;
                        cmb0.Style.BackColor = System.Drawing.SystemColors.Window;
                        cmb1.Style.BackColor = System.Drawing.SystemColors.Window;
                        cmb2.Style.BackColor = System.Drawing.SystemColors.Window;
                        txt_Combind.Style.BackColor = System.Drawing.SystemColors.Window;
                        cmb3.Style.BackColor = System.Drawing.SystemColors.Window;
                        cmb4.Style.BackColor = System.Drawing.SystemColors.Window;
                        txt2.Style.BackColor = System.Drawing.SystemColors.Window;
                        txt3.Style.BackColor = System.Drawing.SystemColors.Window;
                        txt_ScaleCoefficient.Style.BackColor = System.Drawing.SystemColors.Window;
                        txt_ScaleConstant.Style.BackColor = System.Drawing.SystemColors.Window;
                        txt_ScaleCSVPath.Style.BackColor = System.Drawing.SystemColors.Window; //文字
                        Slot4dataGridView1.Rows[i].Cells[0].Style.BackColor = System.Drawing.SystemColors.Window;
                        Slot4dataGridView1.Rows[i].Cells[7].Style.BackColor = System.Drawing.SystemColors.Window;
                        Slot4dataGridView1.Rows[i].ReadOnly = false;
                        // ScanSlot4ChannelParameter[0, i] gives the scale setting for row i. Its
                        // second dimension must cover every row up to the stored total.
                        if (Global.ScanSlot4ChannelParameter[0, i].ScaleEnable)//啟動校正
                        {
                            Slot4dataGridView1.Rows[i].Cells[8].ReadOnly = false;
                            Slot4dataGridView1.Rows[i].Cells[9].ReadOnly = false;
                            Slot4dataGridView1.Rows[i].Cells[10].ReadOnly = false;
                        }
                        else
                        {
                            Slot4dataGridView1.Rows[i].Cells[8].ReadOnly = true;
                            Slot4dataGridView1.Rows[i].Cells[9].ReadOnly = true;
                            Slot4dataGridView1.Rows[i].Cells[10].ReadOnly = true;
                        }

                        // The slot 4 alarm columns follow the same table as the other slots,
                        // including the fully locked fallback for unknown modes.
                        switch (Global.ScanSlot4ChannelParameter[0, i].AlarmMode)
                        {
                            case 0:
                                Slot4dataGridView1.Rows[i].Cells[12].ReadOnly = true;
                                Slot4dataGridView1.Rows[i].Cells[13].ReadOnly = true;
                                Slot4dataGridView1.Rows[i].Cells[14].ReadOnly = true;
                                Slot4dataGridView1.Rows[i].Cells[15].ReadOnly = true;
                                break;
                            case 1:
                                Slot4dataGridView1.Rows[i].Cells[12].ReadOnly = false;
                                Slot4dataGridView1.Rows[i].Cells[13].ReadOnly = false;
                                Slot4dataGridView1.Rows[i].Cells[14].ReadOnly = false;
                                Slot4dataGridView1.Rows[i].Cells[15].ReadOnly = false;
                                break;
                            case 2:
                                Slot4dataGridView1.Rows[i].Cells[12].ReadOnly = true;
                                Slot4dataGridView1.Rows[i].Cells[13].ReadOnly = false;
                                Slot4dataGridView1.Rows[i].Cells[14].ReadOnly = false;
                                Slot4dataGridView1.Rows[i].Cells[15].ReadOnly = false;
                                break;
                            case 3:
                                Slot4dataGridView1.Rows[i].Cells[12].ReadOnly = false;
                                Slot4dataGridView1.Rows[i].Cells[13].ReadOnly = true;
                                Slot4dataGridView1.Rows[i].Cells[14].ReadOnly = false;
                                Slot4dataGridView1.Rows[i].Cells[15].ReadOnly = false;
                                break;
                            default:
                                Slot4dataGridView1.Rows[i].Cells[12].ReadOnly = true;
                                Slot4dataGridView1.Rows[i].Cells[13].ReadOnly = true;
                                Slot4dataGridView1.Rows[i].Cells[14].ReadOnly = true;
                                Slot4dataGridView1.Rows[i].Cells[15].ReadOnly = true;
                                break;
                        }
                    }
                    // The slot 4 handlers are reattached last, after all four grids have been
                    // processed in order.
                    this.Slot4dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot4dataGridView1_CellContentClick);
                    this.Slot4dataGridView1.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot4dataGridView1_CellContentDoubleClick);
                }
            }

        }

    }
}
