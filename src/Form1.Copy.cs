/*
 * Handles the Copy menu command. It takes the channel numbers of the rows selected in the visible
 * slot grid of the active instrument table and stores them in the shared Global copy buffers. The
 * active table comes from Global.ScanMeasureMoreInstrumentIndex (0 to 3), and that table's
 * SlotConfigure selector picks one of its four grids, so there are sixteen near-identical
 * branches. Copying is refused while that table's scan is running. For the first three slot grids,
 * a selection that mixes listed current channels with other channels is cancelled. Afterwards the
 * Copy caption shows the stored count, and Paste is enabled only when that count is above zero.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using NationalInstruments;
using NationalInstruments.VisaNS;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NationalInstruments.Analysis.Math;


namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Click handler for the Copy menu item; sender and e are not used. Only the branch for the
        /// current instrument index N runs, so the two flags below start false for exactly one pass
        /// over one grid's selection. Results go into row N of Global.CopyListArrayString and
        /// Global.CopyListArray, with the count in Global.CopyListTotalCount[N]. An index outside 0
        /// to 3 matches no case, so nothing is changed, including both menu items.
        /// </summary>
        private void CopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Set by any selected row that is not one of the two listed current channels for the
            // grid's card model, and by every row when the card model is not 1 or 4. It is never
            // reset inside the loop, so once set it stays set for the rest of the selection.
            bool Error = false;
            // Set by a selected row that is one of the listed current channels. Like Error it
            // carries over from row to row. The copy is cancelled at the first row where both
            // flags are true, whichever kind of row came first.
            bool CurrentChannel = false;
            // Picks the instrument table to copy from. Each case works only on its own row of the
            // Global copy arrays and its own four grids, so the tables keep separate copy buffers.
            switch (Global.ScanMeasureMoreInstrumentIndex)
            {
                //第一個表格(主要)
                case 0:
                     // Copying is blocked while this table's scan is running. Global.ScanStartFlag
                     // uses the same instrument index, so other tables may still be scanning. When
                     // blocked, the copy buffer is untouched, and the caption and Paste state set
                     // below show whatever count was stored earlier.
                     if (!Global.ScanStartFlag[Global.ScanMeasureMoreInstrumentIndex])
                    {


                        // SelectedIndex 0 to 3 of this selector maps to the Slot1 to Slot4 grids
                        // of table 1. Any other value, such as -1 when nothing is chosen, matches
                        // no case and keeps the old count, so the caption below repeats the
                        // previous copy.
                        switch (SlotConfigure1.SelectedIndex)//Main
                        {
                            // Index 0 uses the Slot1 grid. Its current channels are numbered in
                            // the 100 range.
                            case 0:
                                // The count is stored first and is also the loop bound. With zero
                                // selected rows the loop never runs, the caption stays plain and
                                // Paste is disabled.
                                Global.CopyListTotalCount[0] = Slot1dataGridView1.SelectedRows.Count;
                                // The bound is read again on every pass, which is how a cancel
                                // stops the loop: once the count is set to 0, the next test i < 0
                                // fails.
                                for (int i = 0; i < Global.CopyListTotalCount[0]; i++) //複製的總個數
                                {
                                    // Rows are read from the end of SelectedRows backwards. With 3
                                    // selected rows, i = 0 reads SelectedRows[2], i = 1 reads
                                    // SelectedRows[1] and i = 2 reads SelectedRows[0]. Column 1
                                    // must hold the channel number; a null cell Value throws on
                                    // ToString.
                                    Global.CopyListArrayString[0, i] = Slot1dataGridView1.SelectedRows[Global.CopyListTotalCount[0] - i - 1].Cells[1].Value.ToString();
                                    // The text and its integer form are kept side by side at
                                    // [table, i]. Int32.Parse throws FormatException on text that
                                    // is not a whole number, and rows read before that stay
                                    // written.
                                    Global.CopyListArray[0, i] = Int32.Parse(Global.CopyListArrayString[0, i]);
                                    // The card model of slot 1 in this table decides which channel
                                    // numbers count as current channels. Only models 1 and 4 list
                                    // any.
                                    switch (Global.ScanSlot1CardModel[0])
                                    {
                                        // Model 1 lists 121 and 122 as current channels. The
                                        // hundreds digit follows the slot, so the Slot2 and Slot3
                                        // branches test 221/222 and 321/322 instead.
                                        case 1:
                                            if (Global.CopyListArray[0, i] == 121 || Global.CopyListArray[0, i] == 122)
                                            { CurrentChannel = true; }
                                            else
                                            { Error = true; }
                                            break;
                                        // Model 4 lists 109 and 110. Any other channel number on
                                        // this card counts as a non-current row and sets Error.
                                        case 4:
                                            if (Global.CopyListArray[0, i] == 109 || Global.CopyListArray[0, i] == 110)
                                            { CurrentChannel = true; }
                                            else
                                            { Error = true; }
                                            break;
                                        // Every row of an unlisted model sets Error but never
                                        // CurrentChannel. Such a grid can never reach the cancel
                                        // below, so all its selected rows are copied.
                                        default:
                                            Error = true;
                                            break;
                                    }
                                    // A cancel needs both kinds of row. For model 1 with rows read
                                    // as 101 then 121: i = 0 sets Error and nothing happens; i = 1
                                    // sets CurrentChannel, both are now true, the message shows
                                    // and the count becomes 0. Rows 121 and 122 alone leave Error
                                    // false and copy with a count of 2. Rows 101 and 102 alone
                                    // leave CurrentChannel false and also copy.
                                    if (CurrentChannel == true)
                                    {
                                        if (Error == true)
                                        {
                                            // Global.Languare chooses the text: 1 and 2 give the
                                            // two Chinese versions, and 0 or any other value gives
                                            // English.
                                            switch (Global.Languare)
                                            {
                                                case 0:
                                                default:
                                                    MessageBox.Show("Copy cancel (cannot include current channel)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case 1:
                                                    MessageBox.Show("複製取消 (不能包含電流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case 2:
                                                    MessageBox.Show("复制取消 (不能包含电流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                            }
                                            // Setting the count to 0 is the whole cancel. Entries
                                            // already written into row 0 of the copy arrays stay
                                            // there, but the zero count marks the buffer empty and
                                            // ends the loop at its next test.
                                            Global.CopyListTotalCount[0] = 0;
                                            // Clears the grid's selection so the user can see that
                                            // nothing was taken.
                                            Slot1dataGridView1.ClearSelection();
                                        }
                                    }


                                }
                                break;
                            // Index 1 uses the Slot2 grid. The steps match the Slot1 branch, but
                            // the card model comes from ScanSlot2CardModel and the current
                            // channels are in the 200 range.
                            case 1://Card Slot 1
                                // Replaces table 1's stored count with this grid's selection, so
                                // any earlier copy from another slot of the same table is dropped.
                                Global.CopyListTotalCount[0] = Slot2dataGridView1.SelectedRows.Count;
                                for (int i = 0; i < Global.CopyListTotalCount[0]; i++) //複製的總個數
                                {
                                    // Same backward read: with 2 selected rows, i = 0 takes
                                    // SelectedRows[1] and i = 1 takes SelectedRows[0].
                                    Global.CopyListArrayString[0, i] = Slot2dataGridView1.SelectedRows[Global.CopyListTotalCount[0] - i - 1].Cells[1].Value.ToString();
                                    Global.CopyListArray[0, i] = Int32.Parse(Global.CopyListArrayString[0, i]);
                                    // Slot 2's card model for table 1. Model 1 maps to 221/222,
                                    // model 4 to 209/210, and anything else only sets Error.
                                    switch (Global.ScanSlot2CardModel[0])
                                    {
                                        case 1:
                                            // These are the slot 1 numbers shifted by 100,
                                            // following the slot number in the hundreds digit.
                                            if (Global.CopyListArray[0, i] == 221 || Global.CopyListArray[0, i] == 222)
                                            { CurrentChannel = true; }
                                            else
                                            { Error = true; }
                                            break;
                                        case 4:
                                            // Model 4 in slot 2: channels 209 and 210 are current
                                            // channels, all others are not.
                                            if (Global.CopyListArray[0, i] == 209 || Global.CopyListArray[0, i] == 210)
                                            { CurrentChannel = true; }
                                            else
                                            { Error = true; }
                                            break;
                                        default:
                                            Error = true;
                                            break;
                                    }
                                    // Example, model 4 with rows read as 209, 210, 205: the first
                                    // two set only CurrentChannel and are stored. At 205 Error is
                                    // set while CurrentChannel is already true, so the cancel
                                    // fires at the third row and the count drops to 0.
                                    if (CurrentChannel == true)
                                    {
                                        if (Error == true)
                                        {
                                            switch (Global.Languare)
                                            {
                                                case 0:
                                                default:
                                                    MessageBox.Show("Copy cancel (cannot include current channel)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case 1:
                                                    MessageBox.Show("複製取消 (不能包含電流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case 2:
                                                    MessageBox.Show("复制取消 (不能包含电流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                            }
                                            // Zeroing the count discards the rows read so far and
                                            // ends the loop, as in the Slot1 branch.
                                            Global.CopyListTotalCount[0] = 0;
                                            // Only the Slot2 grid's selection is cleared; the
                                            // other grids keep theirs.
                                            Slot2dataGridView1.ClearSelection();
                                        }
                                    }
                                }

                                break;
                            // Index 2 uses the Slot3 grid. It is checked against slot 3's card
                            // model, with current channels in the 300 range.
                            case 2://Card Slot 2
                                // The number of rows selected in the Slot3 grid becomes table 1's
                                // copy count.
                                Global.CopyListTotalCount[0] = Slot3dataGridView1.SelectedRows.Count;
                                for (int i = 0; i < Global.CopyListTotalCount[0]; i++) //複製的總個數
                                {
                                    // Backward read again: for 4 selected rows, i runs 0 to 3 and
                                    // reads SelectedRows[3] down to SelectedRows[0].
                                    Global.CopyListArrayString[0, i] = Slot3dataGridView1.SelectedRows[Global.CopyListTotalCount[0] - i - 1].Cells[1].Value.ToString();
                                    Global.CopyListArray[0, i] = Int32.Parse(Global.CopyListArrayString[0, i]);
                                    switch (Global.ScanSlot3CardModel[0])
                                    {
                                        case 1:
                                            // Model 1 in slot 3 lists 321 and 322 as current
                                            // channels.
                                            if (Global.CopyListArray[0, i] == 321 || Global.CopyListArray[0, i] == 322)
                                            { CurrentChannel = true; }
                                            else
                                            { Error = true; }
                                            break;
                                        case 4:
                                            if (Global.CopyListArray[0, i] == 309 || Global.CopyListArray[0, i] == 310)
                                            { CurrentChannel = true; }
                                            else
                                            { Error = true; }
                                            break;
                                        default:
                                            Error = true;
                                            break;
                                    }
                                    // With model 1 and rows read as 321, 322, 301, the first two
                                    // pass. Then 301 sets Error and the copy is cancelled. The
                                    // message and reset match the other slot branches.
                                    if (CurrentChannel == true)
                                    {
                                        if (Error == true)
                                        {
                                            switch (Global.Languare)
                                            {
                                                case 0:
                                                default:
                                                    MessageBox.Show("Copy cancel (cannot include current channel)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case 1:
                                                    MessageBox.Show("複製取消 (不能包含電流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case 2:
                                                    MessageBox.Show("复制取消 (不能包含电流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                            }
                                            // The count drops to 0; partial entries stay in the
                                            // arrays but are not counted.
                                            Global.CopyListTotalCount[0] = 0;
                                            Slot3dataGridView1.ClearSelection();
                                        }
                                    }
                                }


                                break;
                            // Index 3 uses the Slot4 grid. It only reads and parses the rows, with
                            // no card-model check, so every selected row is copied and neither
                            // flag changes.
                            case 3://Card Slot 3
                                Global.CopyListTotalCount[0] = Slot4dataGridView1.SelectedRows.Count;
                                for (int i = 0; i < Global.CopyListTotalCount[0]; i++) //複製的總個數
                                {
                                    // Each selected row is parsed in the same backward order;
                                    // non-numeric text throws here as in the other branches.
                                    Global.CopyListArrayString[0, i] = Slot4dataGridView1.SelectedRows[Global.CopyListTotalCount[0] - i - 1].Cells[1].Value.ToString();
                                    Global.CopyListArray[0, i] = Int32.Parse(Global.CopyListArrayString[0, i]);
                                }
                                break;
                        }

                    }
                    else
                    {
                        // Reached when this table is scanning. The message asks the user to stop
                        // measuring first, in the language chosen by Global.Languare.
                        switch (Global.Languare)
                        {
                            case 0:
                            default:
                                MessageBox.Show("Please Stop Measuring", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            case 1:
                                MessageBox.Show("請先停止測量", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            case 2:
                                MessageBox.Show("请先停止测量", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                        }
                        // FormTopMost runs through this.Invoke, first with true and then with
                        // false, so the form ends up not top-most. Invoke waits for each call to
                        // finish on the form's thread, which keeps the two calls in order.
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        // This second call has to come after the first, or the form would be left
                        // top-most.
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false }); //不上最上層
                    }

                    // The caption shows how many rows are in this table's buffer, for example
                    // "Copy (3)" for three rows. After a cancel or an empty selection it goes back
                    // to the plain word.
                    if (Global.CopyListTotalCount[0] > 0)
                    {
                        switch (Global.Languare)
                        {
                            // The count is formatted with a fixed en-US culture instead of the
                            // machine's current culture.
                            case 1: CopyToolStripMenuItem.Text = "複製" + " (" + Global.CopyListTotalCount[0].ToString(new System.Globalization.CultureInfo("en-US")) + ")"; break;
                            case 2: CopyToolStripMenuItem.Text = "复制" + " (" + Global.CopyListTotalCount[0].ToString(new System.Globalization.CultureInfo("en-US")) + ")"; break;
                            default: CopyToolStripMenuItem.Text = "Copy" + " (" + Global.CopyListTotalCount[0].ToString(new System.Globalization.CultureInfo("en-US")) + ")"; break;
                        }
                    }
                    else
                    {
                        // Plain caption when the buffer is empty, in the same three languages as
                        // the count caption.
                        switch (Global.Languare)
                        {
                            case 1: CopyToolStripMenuItem.Text = "複製"; break;
                            case 2: CopyToolStripMenuItem.Text = "复制"; break;
                            default: CopyToolStripMenuItem.Text = "Copy"; break;
                        }
                    }

                    // Paste is enabled only when this table's buffer holds at least one row. A
                    // cancelled copy therefore disables it.
                    if (Global.CopyListTotalCount[0] > 0)
                        PasteToolStripMenuItem.Enabled = true;
                    else
                        PasteToolStripMenuItem.Enabled = false;
                    break;
                // Same steps as table 1, but everything uses index 1: CopyListTotalCount[1], row 1
                // of both copy arrays and element 1 of each card-model array. The grids end in 2.
                case 1: //第二個表格
                    if (!Global.ScanStartFlag[Global.ScanMeasureMoreInstrumentIndex])
                    {
                        // SlotConfigure2 picks table 2's visible grid, with the same 0 to 3
                        // mapping to the Slot1 to Slot4 grids. Other values leave the old count.
                        switch (SlotConfigure2.SelectedIndex)
                        {
                            case 0:
                                // Only row 1 of the buffers is rewritten; the selection stored for
                                // table 1 in row 0 is left alone.
                                Global.CopyListTotalCount[1] = Slot1dataGridView2.SelectedRows.Count;
                                for (int i = 0; i < Global.CopyListTotalCount[1]; i++) //複製的總個數
                                {
                                    // For 5 selected rows, i = 0 reads SelectedRows[4], and the
                                    // last pass, i = 4, reads SelectedRows[0].
                                    Global.CopyListArrayString[1, i] = Slot1dataGridView2.SelectedRows[Global.CopyListTotalCount[1] - i - 1].Cells[1].Value.ToString();
                                    // The parsed value is what the channel checks below compare
                                    // against.
                                    Global.CopyListArray[1, i] = Int32.Parse(Global.CopyListArrayString[1, i]);
                                    // Slot 1's card model for table 2. The channel numbers stay in
                                    // the 100 range because they follow the slot, not the table.
                                    switch (Global.ScanSlot1CardModel[1])
                                    {
                                        case 1:
                                            if (Global.CopyListArray[1, i] == 121 || Global.CopyListArray[1, i] == 122)
                                            { CurrentChannel = true; }
                                            else
                                            { Error = true; }
                                            break;
                                        case 4:
                                            // Model 4 in slot 1: only 109 and 110 count as current
                                            // channels here.
                                            if (Global.CopyListArray[1, i] == 109 || Global.CopyListArray[1, i] == 110)
                                            { CurrentChannel = true; }
                                            else
                                            { Error = true; }
                                            break;
                                        // An unlisted model never sets CurrentChannel, so no
                                        // selection in this grid is cancelled.
                                        default:
                                            Error = true;
                                            break;
                                    }
                                    // Example, model 1 with rows read as 122 then 105: 122 sets
                                    // CurrentChannel, 105 sets Error, and the cancel fires on the
                                    // second row. The order of the two kinds of row does not
                                    // matter.
                                    if (CurrentChannel == true)
                                    {
                                        if (Error == true)
                                        {
                                            switch (Global.Languare)
                                            {
                                                case 0:
                                                default:
                                                    MessageBox.Show("Copy cancel (cannot include current channel)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case 1:
                                                    MessageBox.Show("複製取消 (不能包含電流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case 2:
                                                    MessageBox.Show("复制取消 (不能包含电流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                            }
                                            // Table 2's count is zeroed and the loop stops; Paste
                                            // will be disabled below.
                                            Global.CopyListTotalCount[1] = 0;
                                            Slot1dataGridView2.ClearSelection();
                                        }
                                    }
                                }
                                break;
                            // Slot2 grid of table 2: card model from ScanSlot2CardModel[1],
                            // current channels 221/222 or 209/210.
                            case 1://Card Slot 1
                                Global.CopyListTotalCount[1] = Slot2dataGridView2.SelectedRows.Count;
                                for (int i = 0; i < Global.CopyListTotalCount[1]; i++) //複製的總個數
                                {
                                    Global.CopyListArrayString[1, i] = Slot2dataGridView2.SelectedRows[Global.CopyListTotalCount[1] - i - 1].Cells[1].Value.ToString();
                                    Global.CopyListArray[1, i] = Int32.Parse(Global.CopyListArrayString[1, i]);
                                    // Which numbers count as current channels depends on this card
                                    // model.
                                    switch (Global.ScanSlot2CardModel[1])
                                    {
                                        case 1:
                                            // Model 1 in slot 2: 221 and 222 are the current
                                            // channels.
                                            if (Global.CopyListArray[1, i] == 221 || Global.CopyListArray[1, i] == 222)
                                            { CurrentChannel = true; }
                                            else
                                            { Error = true; }
                                            break;
                                        case 4:
                                            if (Global.CopyListArray[1, i] == 209 || Global.CopyListArray[1, i] == 210)
                                            { CurrentChannel = true; }
                                            else
                                            { Error = true; }
                                            break;
                                        default:
                                            Error = true;
                                            break;
                                    }
                                    // A selection of only 221 and 222 copies both. Adding any
                                    // other channel from this card cancels the whole copy.
                                    if (CurrentChannel == true)
                                    {
                                        if (Error == true)
                                        {
                                            switch (Global.Languare)
                                            {
                                                case 0:
                                                default:
                                                    MessageBox.Show("Copy cancel (cannot include current channel)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case 1:
                                                    MessageBox.Show("複製取消 (不能包含電流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case 2:
                                                    MessageBox.Show("复制取消 (不能包含电流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                            }
                                            // The cancel resets table 2's count only.
                                            Global.CopyListTotalCount[1] = 0;
                                            Slot2dataGridView2.ClearSelection();
                                        }
                                    }
                                }

                                break;
                            // Slot3 grid of table 2, checked against slot 3's card model with
                            // channels in the 300 range.
                            case 2://Card Slot 2
                                Global.CopyListTotalCount[1] = Slot3dataGridView2.SelectedRows.Count;
                                for (int i = 0; i < Global.CopyListTotalCount[1]; i++) //複製的總個數
                                {
                                    Global.CopyListArrayString[1, i] = Slot3dataGridView2.SelectedRows[Global.CopyListTotalCount[1] - i - 1].Cells[1].Value.ToString();
                                    Global.CopyListArray[1, i] = Int32.Parse(Global.CopyListArrayString[1, i]);
                                    // Card model of slot 3 for table 2.
                                    switch (Global.ScanSlot3CardModel[1])
                                    {
                                        case 1:
                                            if (Global.CopyListArray[1, i] == 321 || Global.CopyListArray[1, i] == 322)
                                            { CurrentChannel = true; }
                                            else
                                            { Error = true; }
                                            break;
                                        case 4:
                                            if (Global.CopyListArray[1, i] == 309 || Global.CopyListArray[1, i] == 310)
                                            { CurrentChannel = true; }
                                            else
                                            { Error = true; }
                                            break;
                                        default:
                                            Error = true;
                                            break;
                                    }
                                    // Example, model 4 with rows read as 305, 309: 305 sets Error,
                                    // then 309 sets CurrentChannel and the copy is cancelled at
                                    // the second row.
                                    if (CurrentChannel == true)
                                    {
                                        if (Error == true)
                                        {
                                            switch (Global.Languare)
                                            {
                                                case 0:
                                                default:
                                                    MessageBox.Show("Copy cancel (cannot include current channel)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case 1:
                                                    MessageBox.Show("複製取消 (不能包含電流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case 2:
                                                    MessageBox.Show("复制取消 (不能包含电流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                            }
                                            // Zero count for table 2 marks its buffer empty.
                                            Global.CopyListTotalCount[1] = 0;
                                            Slot3dataGridView2.ClearSelection();
                                        }
                                    }
                                }


                                break;
                            // Slot4 grid of table 2: every selected row is stored without any
                            // card-model check.
                            case 3://Card Slot 3
                                Global.CopyListTotalCount[1] = Slot4dataGridView2.SelectedRows.Count;
                                for (int i = 0; i < Global.CopyListTotalCount[1]; i++) //複製的總個數
                                {
                                    // The row is stored as text and then as its parsed integer, as
                                    // in the checked branches.
                                    Global.CopyListArrayString[1, i] = Slot4dataGridView2.SelectedRows[Global.CopyListTotalCount[1] - i - 1].Cells[1].Value.ToString();
                                    Global.CopyListArray[1, i] = Int32.Parse(Global.CopyListArrayString[1, i]);
                                }
                                break;
                        }

                    }
                    else
                    {
                        // Shown when table 2 is scanning. Nothing is copied and the previous
                        // buffer stays.
                        switch (Global.Languare)
                        {
                            case 0:
                            default:
                                MessageBox.Show("Please Stop Measuring", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            case 1:
                                MessageBox.Show("請先停止測量", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            case 2:
                                MessageBox.Show("请先停止测量", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                        }
                        // Toggles the form top-most on and then off through Invoke, as in table
                        // 1's blocked case.
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false }); //不上最上層
                    }

                    // There is one Copy menu item for all tables, so its caption shows the count
                    // of whichever table was handled last.
                    if (Global.CopyListTotalCount[1] > 0)
                    {
                        switch (Global.Languare)
                        {
                            case 1: CopyToolStripMenuItem.Text = "複製" + " (" + Global.CopyListTotalCount[1].ToString(new System.Globalization.CultureInfo("en-US")) + ")"; break;
                            case 2: CopyToolStripMenuItem.Text = "复制" + " (" + Global.CopyListTotalCount[1].ToString(new System.Globalization.CultureInfo("en-US")) + ")"; break;
                            default: CopyToolStripMenuItem.Text = "Copy" + " (" + Global.CopyListTotalCount[1].ToString(new System.Globalization.CultureInfo("en-US")) + ")"; break;
                        }

                    }
                    else
                    {
                        // Empty buffer for table 2 gives the plain caption.
                        switch (Global.Languare)
                        {
                            case 1: CopyToolStripMenuItem.Text = "複製"; break;
                            case 2: CopyToolStripMenuItem.Text = "复制"; break;
                            default: CopyToolStripMenuItem.Text = "Copy"; break;
                        }
                    }

                    // Paste follows table 2's count alone.
                    if (Global.CopyListTotalCount[1] > 0)
                        PasteToolStripMenuItem.Enabled = true;
                    else
                        PasteToolStripMenuItem.Enabled = false;
                    break;
                // Third table: the same flow with index 2 throughout and the grids ending in 3.
                case 2: //第三個表格
                    if (!Global.ScanStartFlag[Global.ScanMeasureMoreInstrumentIndex])
                    {
                        // SlotConfigure3 picks which of table 3's four grids is copied.
                        switch (SlotConfigure3.SelectedIndex)
                        {
                            case 0:
                                // The selected row count of the Slot1 grid becomes table 3's
                                // count, replacing its previous buffer.
                                Global.CopyListTotalCount[2] = Slot1dataGridView3.SelectedRows.Count;
                                for (int i = 0; i < Global.CopyListTotalCount[2]; i++) //複製的總個數
                                {
                                    // Rows are read last to first: with 2 selected,
                                    // SelectedRows[1] is read before SelectedRows[0].
                                    Global.CopyListArrayString[2, i] = Slot1dataGridView3.SelectedRows[Global.CopyListTotalCount[2] - i - 1].Cells[1].Value.ToString();
                                    Global.CopyListArray[2, i] = Int32.Parse(Global.CopyListArrayString[2, i]);
                                    // Card model of slot 1 in table 3. It decides whether 121/122
                                    // or 109/110 count as current channels.
                                    switch (Global.ScanSlot1CardModel[2])
                                    {
                                        case 1:
                                            // Model 1: 121 and 122 are current channels, and every
                                            // other number sets Error.
                                            if (Global.CopyListArray[2, i] == 121 || Global.CopyListArray[2, i] == 122)
                                            { CurrentChannel = true; }
                                            else
                                            { Error = true; }
                                            break;
                                        case 4:
                                            if (Global.CopyListArray[2, i] == 109 || Global.CopyListArray[2, i] == 110)
                                            { CurrentChannel = true; }
                                            else
                                            { Error = true; }
                                            break;
                                        default:
                                            Error = true;
                                            break;
                                    }
                                    // Example, model 1 with rows read as 121, 122: both set only
                                    // CurrentChannel, nothing is cancelled, and the count stays 2,
                                    // so the caption becomes "Copy (2)".
                                    if (CurrentChannel == true)
                                    {
                                        if (Error == true)
                                        {
                                            switch (Global.Languare)
                                            {
                                                case 0:
                                                default:
                                                    MessageBox.Show("Copy cancel (cannot include current channel)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case 1:
                                                    MessageBox.Show("複製取消 (不能包含電流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case 2:
                                                    MessageBox.Show("复制取消 (不能包含电流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                            }
                                            // Cancel for table 3: the count is zeroed and the loop
                                            // ends at its next test.
                                            Global.CopyListTotalCount[2] = 0;
                                            Slot1dataGridView3.ClearSelection();
                                        }
                                    }

                                }
                                break;
                            // Slot2 grid of table 3, with current channels in the 200 range.
                            case 1://Card Slot 1
                                Global.CopyListTotalCount[2] = Slot2dataGridView3.SelectedRows.Count;
                                for (int i = 0; i < Global.CopyListTotalCount[2]; i++) //複製的總個數
                                {
                                    Global.CopyListArrayString[2, i] = Slot2dataGridView3.SelectedRows[Global.CopyListTotalCount[2] - i - 1].Cells[1].Value.ToString();
                                    Global.CopyListArray[2, i] = Int32.Parse(Global.CopyListArrayString[2, i]);
                                    // Slot 2's card model for table 3.
                                    switch (Global.ScanSlot2CardModel[2])
                                    {
                                        case 1:
                                            if (Global.CopyListArray[2, i] == 221 || Global.CopyListArray[2, i] == 222)
                                            { CurrentChannel = true; }
                                            else
                                            { Error = true; }
                                            break;
                                        case 4:
                                            if (Global.CopyListArray[2, i] == 209 || Global.CopyListArray[2, i] == 210)
                                            { CurrentChannel = true; }
                                            else
                                            { Error = true; }
                                            break;
                                        default:
                                            Error = true;
                                            break;
                                    }
                                    // Example, model 1 with rows 201, 202, 221: Error is set by
                                    // the first row, and the cancel fires at the third row, once
                                    // 221 sets CurrentChannel.
                                    if (CurrentChannel == true)
                                    {
                                        if (Error == true)
                                        {
                                            switch (Global.Languare)
                                            {
                                                case 0:
                                                default:
                                                    MessageBox.Show("Copy cancel (cannot include current channel)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case 1:
                                                    MessageBox.Show("複製取消 (不能包含電流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case 2:
                                                    MessageBox.Show("复制取消 (不能包含电流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                            }
                                            // Entries for rows already read stay in row 2 of the
                                            // arrays, but the zero count hides them.
                                            Global.CopyListTotalCount[2] = 0;
                                            Slot2dataGridView3.ClearSelection();
                                        }
                                    }
                                }

                                break;
                            // Slot3 grid of table 3, checked against slot 3's card model.
                            case 2://Card Slot 2
                                Global.CopyListTotalCount[2] = Slot3dataGridView3.SelectedRows.Count;
                                for (int i = 0; i < Global.CopyListTotalCount[2]; i++) //複製的總個數
                                {
                                    Global.CopyListArrayString[2, i] = Slot3dataGridView3.SelectedRows[Global.CopyListTotalCount[2] - i - 1].Cells[1].Value.ToString();
                                    Global.CopyListArray[2, i] = Int32.Parse(Global.CopyListArrayString[2, i]);
                                    // Models 1 and 4 give 321/322 and 309/310. Other models copy
                                    // every row.
                                    switch (Global.ScanSlot3CardModel[2])
                                    {
                                        case 1:
                                            if (Global.CopyListArray[2, i] == 321 || Global.CopyListArray[2, i] == 322)
                                            { CurrentChannel = true; }
                                            else
                                            { Error = true; }
                                            break;
                                        case 4:
                                            if (Global.CopyListArray[2, i] == 309 || Global.CopyListArray[2, i] == 310)
                                            { CurrentChannel = true; }
                                            else
                                            { Error = true; }
                                            break;
                                        default:
                                            Error = true;
                                            break;
                                    }
                                    // If every selected row is a current channel, the copy goes
                                    // through; any mix with other channels is cancelled.
                                    if (CurrentChannel == true)
                                    {
                                        if (Error == true)
                                        {
                                            switch (Global.Languare)
                                            {
                                                case 0:
                                                default:
                                                    MessageBox.Show("Copy cancel (cannot include current channel)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case 1:
                                                    MessageBox.Show("複製取消 (不能包含電流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case 2:
                                                    MessageBox.Show("复制取消 (不能包含电流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                            }
                                            // Table 3's buffer is marked empty.
                                            Global.CopyListTotalCount[2] = 0;
                                            Slot3dataGridView3.ClearSelection();
                                        }
                                    }
                                }


                                break;
                            // Slot4 grid of table 3: no card-model check, so every selected row is
                            // copied.
                            case 3://Card Slot 3
                                Global.CopyListTotalCount[2] = Slot4dataGridView3.SelectedRows.Count;
                                for (int i = 0; i < Global.CopyListTotalCount[2]; i++) //複製的總個數
                                {
                                    Global.CopyListArrayString[2, i] = Slot4dataGridView3.SelectedRows[Global.CopyListTotalCount[2] - i - 1].Cells[1].Value.ToString();
                                    Global.CopyListArray[2, i] = Int32.Parse(Global.CopyListArrayString[2, i]);
                                }
                                break;
                        }

                    }
                    else
                    {
                        // Table 3 is scanning, so the copy is refused and the old buffer is kept.
                        switch (Global.Languare)
                        {
                            case 0:
                            default:
                                MessageBox.Show("Please Stop Measuring", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            case 1:
                                MessageBox.Show("請先停止測量", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            case 2:
                                MessageBox.Show("请先停止测量", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                        }
                        // Raises the form with FormTopMost(true), then clears top-most with
                        // FormTopMost(false), both through Invoke.
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false }); //不上最上層
                    }


                    // Caption count for table 3. For example, 4 stored rows give "Copy (4)".
                    if (Global.CopyListTotalCount[2] > 0)
                    {
                        switch (Global.Languare)
                        {
                            // Count digits use the fixed en-US culture, as in the other tables.
                            case 1: CopyToolStripMenuItem.Text = "複製" + " (" + Global.CopyListTotalCount[2].ToString(new System.Globalization.CultureInfo("en-US")) + ")"; break;
                            case 2: CopyToolStripMenuItem.Text = "复制" + " (" + Global.CopyListTotalCount[2].ToString(new System.Globalization.CultureInfo("en-US")) + ")"; break;
                            default: CopyToolStripMenuItem.Text = "Copy" + " (" + Global.CopyListTotalCount[2].ToString(new System.Globalization.CultureInfo("en-US")) + ")"; break;
                        }

                    }
                    else
                    {
                        // No rows stored for table 3, so the caption drops the count.
                        switch (Global.Languare)
                        {
                            case 1: CopyToolStripMenuItem.Text = "複製"; break;
                            case 2: CopyToolStripMenuItem.Text = "复制"; break;
                            default: CopyToolStripMenuItem.Text = "Copy"; break;
                        }
                    }

                    // Paste is enabled only for a positive table 3 count.
                    if (Global.CopyListTotalCount[2] > 0)
                        PasteToolStripMenuItem.Enabled = true;
                    else
                        PasteToolStripMenuItem.Enabled = false;
                    break;
                // Fourth table: index 3 throughout, and the grids end in 4.
                case 3: //第四個表格
                    if (!Global.ScanStartFlag[Global.ScanMeasureMoreInstrumentIndex])
                    {
                        // SlotConfigure4 selects table 4's visible grid. Values outside 0 to 3
                        // change nothing.
                        switch (SlotConfigure4.SelectedIndex)
                        {
                            case 0:
                                // Table 4's count is taken from the Slot1 grid's selection.
                                Global.CopyListTotalCount[3] = Slot1dataGridView4.SelectedRows.Count;
                                for (int i = 0; i < Global.CopyListTotalCount[3]; i++) //複製的總個數
                                {
                                    // Backward read: for 3 selected rows, i = 2 reads
                                    // SelectedRows[0], the last row read.
                                    Global.CopyListArrayString[3, i] = Slot1dataGridView4.SelectedRows[Global.CopyListTotalCount[3] - i - 1].Cells[1].Value.ToString();
                                    Global.CopyListArray[3, i] = Int32.Parse(Global.CopyListArrayString[3, i]);
                                    // Slot 1's card model for table 4. Models 1 and 4 have current
                                    // channels listed.
                                    switch (Global.ScanSlot1CardModel[3])
                                    {
                                        case 1:
                                            if (Global.CopyListArray[3, i] == 121 || Global.CopyListArray[3, i] == 122)
                                            { CurrentChannel = true; }
                                            else
                                            { Error = true; }
                                            break;
                                        case 4:
                                            if (Global.CopyListArray[3, i] == 109 || Global.CopyListArray[3, i] == 110)
                                            { CurrentChannel = true; }
                                            else
                                            { Error = true; }
                                            break;
                                        default:
                                            Error = true;
                                            break;
                                    }
                                    // Example, model 4 with rows read as 110, 101: 110 sets
                                    // CurrentChannel, 101 sets Error, and the copy is cancelled at
                                    // the second row.
                                    if (CurrentChannel == true)
                                    {
                                        if (Error == true)
                                        {
                                            switch (Global.Languare)
                                            {
                                                case 0:
                                                default:
                                                    MessageBox.Show("Copy cancel (cannot include current channel)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case 1:
                                                    MessageBox.Show("複製取消 (不能包含電流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case 2:
                                                    MessageBox.Show("复制取消 (不能包含电流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                            }
                                            // The cancel zeroes table 4's count and ends the loop.
                                            Global.CopyListTotalCount[3] = 0;
                                            Slot1dataGridView4.ClearSelection();
                                        }
                                    }
                                }

                                break;
                            // Slot2 grid of table 4, with current channels in the 200 range.
                            case 1://Card Slot 1
                                Global.CopyListTotalCount[3] = Slot2dataGridView4.SelectedRows.Count;
                                for (int i = 0; i < Global.CopyListTotalCount[3]; i++) //複製的總個數
                                {
                                    Global.CopyListArrayString[3, i] = Slot2dataGridView4.SelectedRows[Global.CopyListTotalCount[3] - i - 1].Cells[1].Value.ToString();
                                    Global.CopyListArray[3, i] = Int32.Parse(Global.CopyListArrayString[3, i]);
                                    // Slot 2's card model for table 4.
                                    switch (Global.ScanSlot2CardModel[3])
                                    {
                                        case 1:
                                            if (Global.CopyListArray[3, i] == 221 || Global.CopyListArray[3, i] == 222)
                                            { CurrentChannel = true; }
                                            else
                                            { Error = true; }
                                            break;
                                        case 4:
                                            if (Global.CopyListArray[3, i] == 209 || Global.CopyListArray[3, i] == 210)
                                            { CurrentChannel = true; }
                                            else
                                            { Error = true; }
                                            break;
                                        default:
                                            Error = true;
                                            break;
                                    }
                                    // Rows 209 and 210 alone with model 4 copy with a count of 2.
                                    // Adding 201 cancels.
                                    if (CurrentChannel == true)
                                    {
                                        if (Error == true)
                                        {
                                            switch (Global.Languare)
                                            {
                                                case 0:
                                                default:
                                                    MessageBox.Show("Copy cancel (cannot include current channel)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case 1:
                                                    MessageBox.Show("複製取消 (不能包含電流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case 2:
                                                    MessageBox.Show("复制取消 (不能包含电流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                            }
                                            // The count goes to 0, so the caption below loses its
                                            // number and Paste is disabled.
                                            Global.CopyListTotalCount[3] = 0;
                                            Slot2dataGridView4.ClearSelection();
                                        }
                                    }
                                }

                                break;
                            // Slot3 grid of table 4, with channels in the 300 range.
                            case 2://Card Slot 2
                                Global.CopyListTotalCount[3] = Slot3dataGridView4.SelectedRows.Count;
                                for (int i = 0; i < Global.CopyListTotalCount[3]; i++) //複製的總個數
                                {
                                    Global.CopyListArrayString[3, i] = Slot3dataGridView4.SelectedRows[Global.CopyListTotalCount[3] - i - 1].Cells[1].Value.ToString();
                                    Global.CopyListArray[3, i] = Int32.Parse(Global.CopyListArrayString[3, i]);
                                    // Slot 3's card model for table 4.
                                    switch (Global.ScanSlot3CardModel[3])
                                    {
                                        case 1:
                                            if (Global.CopyListArray[3, i] == 321 || Global.CopyListArray[3, i] == 322)
                                            { CurrentChannel = true; }
                                            else
                                            { Error = true; }
                                            break;
                                        case 4:
                                            if (Global.CopyListArray[3, i] == 309 || Global.CopyListArray[3, i] == 310)
                                            { CurrentChannel = true; }
                                            else
                                            { Error = true; }
                                            break;
                                        default:
                                            Error = true;
                                            break;
                                    }
                                    // Same cancel rule: both flags true at any row stops the copy.
                                    if (CurrentChannel == true)
                                    {
                                        if (Error == true)
                                        {
                                            switch (Global.Languare)
                                            {
                                                case 0:
                                                default:
                                                    MessageBox.Show("Copy cancel (cannot include current channel)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case 1:
                                                    MessageBox.Show("複製取消 (不能包含電流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                case 2:
                                                    MessageBox.Show("复制取消 (不能包含电流通道)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                            }
                                            // Table 4's buffer is marked empty.
                                            Global.CopyListTotalCount[3] = 0;
                                            Slot3dataGridView4.ClearSelection();
                                        }
                                    }
                                }


                                break;
                            // Slot4 grid of table 4: every selected row is copied unchecked.
                            case 3://Card Slot 3
                                Global.CopyListTotalCount[3] = Slot4dataGridView4.SelectedRows.Count;
                                for (int i = 0; i < Global.CopyListTotalCount[3]; i++) //複製的總個數
                                {
                                    // The string and integer copies are stored at [3, i].
                                    Global.CopyListArrayString[3, i] = Slot4dataGridView4.SelectedRows[Global.CopyListTotalCount[3] - i - 1].Cells[1].Value.ToString();
                                    Global.CopyListArray[3, i] = Int32.Parse(Global.CopyListArrayString[3, i]);
                                }
                                break;
                        }

                    }
                    else
                    {
                        // Blocked while table 4 is scanning; the message uses Global.Languare.
                        switch (Global.Languare)
                        {
                            case 0:
                            default:
                                MessageBox.Show("Please Stop Measuring", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            case 1:
                                MessageBox.Show("請先停止測量", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            case 2:
                                MessageBox.Show("请先停止测量", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                        }
                        // First FormTopMost call with true; the next call turns top-most off
                        // again.
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false }); //不上最上層
                    }

                    // Caption for table 4's count, shared with the other tables' captions.
                    if (Global.CopyListTotalCount[3] > 0)
                    {
                        switch (Global.Languare)
                        {
                            case 1: CopyToolStripMenuItem.Text = "複製" + " (" + Global.CopyListTotalCount[3].ToString(new System.Globalization.CultureInfo("en-US")) + ")"; break;
                            case 2: CopyToolStripMenuItem.Text = "复制" + " (" + Global.CopyListTotalCount[3].ToString(new System.Globalization.CultureInfo("en-US")) + ")"; break;
                            default: CopyToolStripMenuItem.Text = "Copy" + " (" + Global.CopyListTotalCount[3].ToString(new System.Globalization.CultureInfo("en-US")) + ")"; break;
                        }
                    }
                    else
                    {
                        // Plain caption when table 4's buffer is empty.
                        switch (Global.Languare)
                        {
                            case 1: CopyToolStripMenuItem.Text = "複製"; break;
                            case 2: CopyToolStripMenuItem.Text = "复制"; break;
                            default: CopyToolStripMenuItem.Text = "Copy"; break;
                        }
                    }

                    // Paste state follows table 4's count.
                    if (Global.CopyListTotalCount[3] > 0)
                        PasteToolStripMenuItem.Enabled = true;
                    else
                        PasteToolStripMenuItem.Enabled = false;
                    // End of the last table's case; no default case, so other indexes do nothing.
                    break;
            }

        }
    }
}
