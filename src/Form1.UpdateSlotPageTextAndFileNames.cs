/*
 * Keeps the four setup pages of the form in step with the channel check boxes in their grids, puts
 * file names into the four save-name text boxes, and appends incoming data rows to the four scan
 * tables. Each numbered method N works on index N-1 of the shared Global arrays and on the
 * controls whose names end in N, so page 1 of every slot uses index 0, page 2 uses index 1, and so
 * on. UpdateSlotPageText reads the CH On column of one slot's grid into that slot's channel
 * parameter array, recounts its enabled channels and rewrites its tab caption. It then locks or
 * unlocks the slot-4 grid from the counts of slots 1 to 3 and raises the monitor refresh flag when
 * those counts moved since the last call. The counts of slots not passed in are the ones left by
 * earlier calls, so the lock and refresh test depend on each slot having been counted before. Each
 * method catches its own errors and shows them in a message box whose caption follows
 * Global.Languare.
 */
using System;
using System.Data;
using System.IO.Ports;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.Analysis.Math;


namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        #region Main Menu -> Option -> Detailed Parameter Setup

        #region UpdateSlotPageText
        /// <summary>
        /// Handles page 1 (index 0). A slot of 1 to 3 picks that slot's grid, card model and tab,
        /// and 4 picks the computer channels. Any other value matches no case and skips the
        /// recount, but the slot-4 lock and refresh check below still run on the counts already
        /// stored.
        /// </summary>
        private void UpdateSlotPageText1(int slot)
        {
            // Everything in the try runs as one step. If a cast, row index or label lookup throws
            // partway, the count stays partial, the caption is not rewritten, and the Save copies
            // and refresh flag below are left as they were.
            try
            {
                // slot1 slot2 slot3 slot4 為 plant setup 大頁面的標籤1 2 3 4 ;
                // 每頁面的 CH_On Total Channel 數
                // 於細節設定資料列中選取/取消勾選 CH On, 就會更新 slot 大頁面的標籤上 CH On 的數值;
                switch (slot)
                {
                    case 1:


                        // The count is rebuilt from zero on each call rather than moved up or down
                        // by one, so it always matches the grid. For example, rows 0, 2 and 5
                        // checked out of 8 leave 3 here.
                        Global.ScanSlot1EnableTotalChannel[0] = 0;

                        // The loop bound is the channel total stored for this slot and page, not
                        // the grid's Rows.Count. If the grid holds fewer rows than
                        // ScanSlot1TotalChannel[0], Rows[row] throws and the catch reports it; a
                        // total of 0 leaves the count at 0.
                        for (int row = 0; row < Global.ScanSlot1TotalChannel[0]; row++)
                        {
                            //讀CELL的值
                            DataGridViewCheckBoxCell dataGridViewCheckBoxCell1 = (DataGridViewCheckBoxCell)Slot1dataGridView1.Rows[row].Cells[0];
                            // EditedFormattedValue is used instead of Value so that a box the user
                            // has just clicked, whose edit is not yet committed to the cell, is
                            // already counted. Convert.ToBoolean turns a null value into false.
                            bool temp = Convert.ToBoolean(dataGridViewCheckBoxCell1.EditedFormattedValue);

                            // The grid decides the state: each row's CH_On flag in the shared
                            // parameter array is overwritten from its check box, so grid row i
                            // maps to channel i of this slot and page.
                            Global.ScanSlot1ChannelParameter[0, row].CH_On = temp;
                            if (Global.ScanSlot1ChannelParameter[0, row].CH_On)
                            {
                                Global.ScanSlot1EnableTotalChannel[0] += 1;
                            }
                        }

                        // The caption reads like "Slot1 [label] (CH On : 3 )". The label is taken
                        // from ScanSlotCardLabel, indexed by the card model stored for this slot
                        // and page. A model outside that array throws, and the caption keeps its
                        // old text.
                        Slot1Page1.Text = "Slot1" + " [" + ScanSlotCardLabel[Global.ScanSlot1CardModel[0]] + "]" + " (CH On : " + Global.ScanSlot1EnableTotalChannel[0].ToString() + " )";
                        break;
                    case 2:
                        // Slot 2 gets the same recount from Slot2dataGridView1 into
                        // ScanSlot2ChannelParameter, with its own channel total and card model.
                        Global.ScanSlot2EnableTotalChannel[0] = 0;

                        for (int row = 0; row < Global.ScanSlot2TotalChannel[0]; row++)
                        {
                            //讀CELL的值
                            DataGridViewCheckBoxCell dataGridViewCheckBoxCell = (DataGridViewCheckBoxCell)Slot2dataGridView1.Rows[row].Cells[0];
                            bool temp = Convert.ToBoolean(dataGridViewCheckBoxCell.EditedFormattedValue);

                            Global.ScanSlot2ChannelParameter[0, row].CH_On = temp;
                            if (Global.ScanSlot2ChannelParameter[0, row].CH_On)
                            {
                                Global.ScanSlot2EnableTotalChannel[0] += 1;
                            }
                        }

                        // The int count is joined to the string directly, which gives the same
                        // text as the ToString call used for slot 1.
                        Slot2Page1.Text = "Slot2" + " [" + ScanSlotCardLabel[Global.ScanSlot2CardModel[0]] + "]" + " (CH On : " + Global.ScanSlot2EnableTotalChannel[0] + " )";
                        break;
                    case 3:
                        // Slot 3 gets the same recount from Slot3dataGridView1 into
                        // ScanSlot3ChannelParameter.
                        Global.ScanSlot3EnableTotalChannel[0] = 0;

                        for (int row = 0; row < Global.ScanSlot3TotalChannel[0]; row++)
                        {
                            //讀CELL的值
                            DataGridViewCheckBoxCell dataGridViewCheckBoxCell = (DataGridViewCheckBoxCell)Slot3dataGridView1.Rows[row].Cells[0];
                            bool temp = Convert.ToBoolean(dataGridViewCheckBoxCell.EditedFormattedValue);

                            Global.ScanSlot3ChannelParameter[0, row].CH_On = temp;
                            if (Global.ScanSlot3ChannelParameter[0, row].CH_On)
                            {
                                Global.ScanSlot3EnableTotalChannel[0] += 1;
                            }
                        }

                        Slot3Page1.Text = "Slot3" + " [" + ScanSlotCardLabel[Global.ScanSlot3CardModel[0]] + "]" + " (CH On : " + Global.ScanSlot3EnableTotalChannel[0] + " )";
                        break;
                    case 4:
                        // Slot 4 holds the computer channels. It is counted the same way, but its
                        // caption carries no card label.
                        Global.ScanSlot4EnableTotalChannel[0] = 0;

                        for (int row = 0; row < Global.ScanSlot4TotalChannel[0]; row++)
                        {
                            //讀CELL的值
                            DataGridViewCheckBoxCell dataGridViewCheckBoxCell = (DataGridViewCheckBoxCell)Slot4dataGridView1.Rows[row].Cells[0];
                            bool temp = Convert.ToBoolean(dataGridViewCheckBoxCell.EditedFormattedValue);

                            Global.ScanSlot4ChannelParameter[0, row].CH_On = temp;
                            if (Global.ScanSlot4ChannelParameter[0, row].CH_On)
                            {
                                Global.ScanSlot4EnableTotalChannel[0] += 1;
                            }
                        }

                        // Gives text such as "Computer  (CH On : 2 )", with two spaces before the
                        // bracket and no ScanSlotCardLabel lookup.
                        Slot4Page1.Text = "Computer" + "  (CH On : " + Global.ScanSlot4EnableTotalChannel[0] + " )";
                        break;

                }
                // This runs after the switch on every call, whatever slot was passed. When slots
                // 1, 2 and 3 all have zero channels on for this page, the slot-4 grid is locked so
                // its channels cannot be edited. Counts for the slots not passed in come from
                // earlier calls.
                if (Global.ScanSlot1EnableTotalChannel[0] == 0 && Global.ScanSlot2EnableTotalChannel[0] == 0 && Global.ScanSlot3EnableTotalChannel[0] == 0)
                {
                    Slot4dataGridView1.Enabled = false;
                    // While LoadParameterFlag is set, the slot-4 check boxes keep the states they
                    // were given. Otherwise they are all cleared.
                    if (!Global.LoadParameterFlag)
                    {
                        for (int row = 0; row < Global.ScanSlot4TotalChannel[0]; row++)
                        {
                            DataGridViewCheckBoxCell dataGridViewCheckBoxCell = (DataGridViewCheckBoxCell)Slot4dataGridView1.Rows[row].Cells[0];
                            // Only the cell Value is cleared here. ScanSlot4ChannelParameter CH_On
                            // and ScanSlot4EnableTotalChannel[0] keep their values until this
                            // method is next called with slot 4, which then reads these cleared
                            // boxes as off.
                            dataGridViewCheckBoxCell.Value = false;
                        }
                    }
                }
                else
                {
                    // At least one channel on in slots 1 to 3 unlocks the slot-4 grid. Check boxes
                    // cleared earlier are not set back.
                    Slot4dataGridView1.Enabled = true;
                }
                // Each count is compared with the copy stored at the end of the previous
                // successful call. Only slots 1 to 3 are tested, so a change in the slot-4 count
                // alone does not raise the flag. For example, if slot 2 goes from 4 to 5 channels
                // on, 5 differs from 4 and the flag is set.
                if (Global.ScanSlot1EnableTotalChannel[0] != Global.ScanSlot1EnableTotalChannelSave[0] || Global.ScanSlot2EnableTotalChannel[0] != Global.ScanSlot2EnableTotalChannelSave[0] || Global.ScanSlot3EnableTotalChannel[0] != Global.ScanSlot3EnableTotalChannelSave[0])
                {
                    // The flag is only ever set to true here and never cleared.
                    Global.ScanMonitorChannelListRefreshFlag[0] = true;
                }
                // The Save copies, slot 4's included, are refreshed on each call that reaches this
                // point, so the next call compares against this state. They must be written after
                // the test above, or no change would ever be seen.
                Global.ScanSlot1EnableTotalChannelSave[0] = Global.ScanSlot1EnableTotalChannel[0];
                Global.ScanSlot2EnableTotalChannelSave[0] = Global.ScanSlot2EnableTotalChannel[0];
                Global.ScanSlot3EnableTotalChannelSave[0] = Global.ScanSlot3EnableTotalChannel[0];
                Global.ScanSlot4EnableTotalChannelSave[0] = Global.ScanSlot4EnableTotalChannel[0];
            }
            catch (Exception e)
            {
                // The caption follows Global.Languare: 1 gives the traditional Chinese caption, 2
                // the simplified Chinese one, and any other value "ERROR". The box text is the
                // exception message.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(e.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(e.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(e.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // MessageBox.Show blocks until the box is dismissed, so FormTopMost runs through
                // Invoke only afterwards: first with true, then with false, in that order.
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
        /// <summary>
        /// This is the page 2 version. It follows the same steps on index 1 of every shared array
        /// and on the controls ending in 2, such as Slot1dataGridView2 and Slot1Page2. Page 2
        /// therefore keeps its own counts, Save copies and refresh flag, apart from page 1.
        /// </summary>
        private void UpdateSlotPageText2(int slot)
        {
            // A throw partway leaves the index-1 count partial and skips the caption, the Save
            // copies and the flag, as on page 1.
            try
            {
                // slot1 slot2 slot3 slot4 為 plant setup 大頁面的標籤1 2 3 4 ;
                // 每頁面的 CH_On Total Channel 數
                // 於細節設定資料列中選取/取消勾選 CH On, 就會更新 slot 大頁面的標籤上 CH On 的數值;
                switch (slot)
                {
                    case 1:


                        // The index-1 count for slot 1 restarts at zero and is rebuilt from
                        // Slot1dataGridView2.
                        Global.ScanSlot1EnableTotalChannel[1] = 0;

                        // The loop is bounded by ScanSlot1TotalChannel[1]. A grid with fewer rows
                        // makes Rows[row] throw.
                        for (int row = 0; row < Global.ScanSlot1TotalChannel[1]; row++)
                        {
                            //讀CELL的值
                            DataGridViewCheckBoxCell dataGridViewCheckBoxCell1 = (DataGridViewCheckBoxCell)Slot1dataGridView2.Rows[row].Cells[0];
                            // The uncommitted edit value is read, so a fresh click counts at once.
                            bool temp = Convert.ToBoolean(dataGridViewCheckBoxCell1.EditedFormattedValue);

                            // Row i of the page 2 grid sets channel i at index 1 of the parameter
                            // array.
                            Global.ScanSlot1ChannelParameter[1, row].CH_On = temp;
                            if (Global.ScanSlot1ChannelParameter[1, row].CH_On)
                            {
                                Global.ScanSlot1EnableTotalChannel[1] += 1;
                            }
                        }

                        // The card label comes from the slot-1 model stored for page 2, which may
                        // differ from page 1's.
                        Slot1Page2.Text = "Slot1" + " [" + ScanSlotCardLabel[Global.ScanSlot1CardModel[1]] + "]" + " (CH On : " + Global.ScanSlot1EnableTotalChannel[1].ToString() + " )";
                        break;
                    case 2:
                        Global.ScanSlot2EnableTotalChannel[1] = 0;

                        for (int row = 0; row < Global.ScanSlot2TotalChannel[1]; row++)
                        {
                            //讀CELL的值
                            DataGridViewCheckBoxCell dataGridViewCheckBoxCell = (DataGridViewCheckBoxCell)Slot2dataGridView2.Rows[row].Cells[0];
                            bool temp = Convert.ToBoolean(dataGridViewCheckBoxCell.EditedFormattedValue);

                            Global.ScanSlot2ChannelParameter[1, row].CH_On = temp;
                            if (Global.ScanSlot2ChannelParameter[1, row].CH_On)
                            {
                                Global.ScanSlot2EnableTotalChannel[1] += 1;
                            }
                        }

                        Slot2Page2.Text = "Slot2" + " [" + ScanSlotCardLabel[Global.ScanSlot2CardModel[1]] + "]" + " (CH On : " + Global.ScanSlot2EnableTotalChannel[1] + " )";
                        break;
                    case 3:
                        Global.ScanSlot3EnableTotalChannel[1] = 0;

                        for (int row = 0; row < Global.ScanSlot3TotalChannel[1]; row++)
                        {
                            //讀CELL的值
                            DataGridViewCheckBoxCell dataGridViewCheckBoxCell = (DataGridViewCheckBoxCell)Slot3dataGridView2.Rows[row].Cells[0];
                            bool temp = Convert.ToBoolean(dataGridViewCheckBoxCell.EditedFormattedValue);

                            Global.ScanSlot3ChannelParameter[1, row].CH_On = temp;
                            if (Global.ScanSlot3ChannelParameter[1, row].CH_On)
                            {
                                Global.ScanSlot3EnableTotalChannel[1] += 1;
                            }
                        }

                        Slot3Page2.Text = "Slot3" + " [" + ScanSlotCardLabel[Global.ScanSlot3CardModel[1]] + "]" + " (CH On : " + Global.ScanSlot3EnableTotalChannel[1] + " )";
                        break;
                    case 4:
                        // The computer channels of page 2 are recounted from Slot4dataGridView2.
                        Global.ScanSlot4EnableTotalChannel[1] = 0;

                        for (int row = 0; row < Global.ScanSlot4TotalChannel[1]; row++)
                        {
                            //讀CELL的值
                            DataGridViewCheckBoxCell dataGridViewCheckBoxCell = (DataGridViewCheckBoxCell)Slot4dataGridView2.Rows[row].Cells[0];
                            bool temp = Convert.ToBoolean(dataGridViewCheckBoxCell.EditedFormattedValue);

                            Global.ScanSlot4ChannelParameter[1, row].CH_On = temp;
                            if (Global.ScanSlot4ChannelParameter[1, row].CH_On)
                            {
                                Global.ScanSlot4EnableTotalChannel[1] += 1;
                            }
                        }

                        // Computer caption for page 2, with no card label.
                        Slot4Page2.Text = "Computer" + "  (CH On : " + Global.ScanSlot4EnableTotalChannel[1] + " )";
                        break;

                }
                // The slot-4 grid of page 2 is locked when slots 1 to 3 have no channels on at
                // index 1. Counts for slots not passed in come from earlier calls.
                if (Global.ScanSlot1EnableTotalChannel[1] == 0 && Global.ScanSlot2EnableTotalChannel[1] == 0 && Global.ScanSlot3EnableTotalChannel[1] == 0)
                {
                    Slot4dataGridView2.Enabled = false;
                    // Clearing is skipped while a parameter load is in progress. The cleared boxes
                    // update the slot-4 count only on a later call with slot 4.
                    if (!Global.LoadParameterFlag)
                    {
                        for (int row = 0; row < Global.ScanSlot4TotalChannel[1]; row++)
                        {
                            DataGridViewCheckBoxCell dataGridViewCheckBoxCell = (DataGridViewCheckBoxCell)Slot4dataGridView2.Rows[row].Cells[0];
                            dataGridViewCheckBoxCell.Value = false;
                        }
                    }
                }
                else
                {
                    Slot4dataGridView2.Enabled = true;
                }
                // Only the slot 1 to 3 counts of page 2 are compared with their Save copies. Slot
                // 4 is not tested.
                if (Global.ScanSlot1EnableTotalChannel[1] != Global.ScanSlot1EnableTotalChannelSave[1] || Global.ScanSlot2EnableTotalChannel[1] != Global.ScanSlot2EnableTotalChannelSave[1] || Global.ScanSlot3EnableTotalChannel[1] != Global.ScanSlot3EnableTotalChannelSave[1])
                {
                    Global.ScanMonitorChannelListRefreshFlag[1] = true;
                }
                // These copies must be taken after the comparison above, or a change would not be
                // seen.
                Global.ScanSlot1EnableTotalChannelSave[1] = Global.ScanSlot1EnableTotalChannel[1];
                Global.ScanSlot2EnableTotalChannelSave[1] = Global.ScanSlot2EnableTotalChannel[1];
                Global.ScanSlot3EnableTotalChannelSave[1] = Global.ScanSlot3EnableTotalChannel[1];
                Global.ScanSlot4EnableTotalChannelSave[1] = Global.ScanSlot4EnableTotalChannel[1];
            }
            catch (Exception e)
            {
                // The caption is picked by Global.Languare, with "ERROR" for any value other than
                // 1 or 2.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(e.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(e.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(e.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // FormTopMost is called with true and then false, only after the error box is
                // closed.
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
        /// <summary>
        /// This is the page 3 version. It works on index 2 of every shared array and on the grids
        /// and tabs ending in 3, with the same recount, slot-4 lock and refresh test.
        /// </summary>
        private void UpdateSlotPageText3(int slot)
        {
            // A throw partway leaves the index-2 state as it was, apart from rows already read.
            try
            {
                // slot1 slot2 slot3 slot4 為 plant setup 大頁面的標籤1 2 3 4 ;
                // 每頁面的 CH_On Total Channel 數
                // 於細節設定資料列中選取/取消勾選 CH On, 就會更新 slot 大頁面的標籤上 CH On 的數值;
                switch (slot)
                {
                    case 1:


                        // The slot-1 count for page 3 is rebuilt from zero.
                        Global.ScanSlot1EnableTotalChannel[2] = 0;

                        // The loop is bounded by the stored total at index 2, not by the grid's
                        // row count.
                        for (int row = 0; row < Global.ScanSlot1TotalChannel[2]; row++)
                        {
                            //讀CELL的值
                            DataGridViewCheckBoxCell dataGridViewCheckBoxCell1 = (DataGridViewCheckBoxCell)Slot1dataGridView3.Rows[row].Cells[0];
                            // EditedFormattedValue catches a check box edit that is not yet
                            // committed.
                            bool temp = Convert.ToBoolean(dataGridViewCheckBoxCell1.EditedFormattedValue);

                            Global.ScanSlot1ChannelParameter[2, row].CH_On = temp;
                            if (Global.ScanSlot1ChannelParameter[2, row].CH_On)
                            {
                                Global.ScanSlot1EnableTotalChannel[2] += 1;
                            }
                        }

                        // The caption uses the slot-1 card model stored for page 3.
                        Slot1Page3.Text = "Slot1" + " [" + ScanSlotCardLabel[Global.ScanSlot1CardModel[2]] + "]" + " (CH On : " + Global.ScanSlot1EnableTotalChannel[2].ToString() + " )";
                        break;
                    case 2:
                        Global.ScanSlot2EnableTotalChannel[2] = 0;

                        for (int row = 0; row < Global.ScanSlot2TotalChannel[2]; row++)
                        {
                            //讀CELL的值
                            DataGridViewCheckBoxCell dataGridViewCheckBoxCell = (DataGridViewCheckBoxCell)Slot2dataGridView3.Rows[row].Cells[0];
                            bool temp = Convert.ToBoolean(dataGridViewCheckBoxCell.EditedFormattedValue);

                            Global.ScanSlot2ChannelParameter[2, row].CH_On = temp;
                            if (Global.ScanSlot2ChannelParameter[2, row].CH_On)
                            {
                                Global.ScanSlot2EnableTotalChannel[2] += 1;
                            }
                        }

                        Slot2Page3.Text = "Slot2" + " [" + ScanSlotCardLabel[Global.ScanSlot2CardModel[2]] + "]" + " (CH On : " + Global.ScanSlot2EnableTotalChannel[2] + " )";
                        break;
                    case 3:
                        Global.ScanSlot3EnableTotalChannel[2] = 0;

                        for (int row = 0; row < Global.ScanSlot3TotalChannel[2]; row++)
                        {
                            //讀CELL的值
                            DataGridViewCheckBoxCell dataGridViewCheckBoxCell = (DataGridViewCheckBoxCell)Slot3dataGridView3.Rows[row].Cells[0];
                            bool temp = Convert.ToBoolean(dataGridViewCheckBoxCell.EditedFormattedValue);

                            Global.ScanSlot3ChannelParameter[2, row].CH_On = temp;
                            if (Global.ScanSlot3ChannelParameter[2, row].CH_On)
                            {
                                Global.ScanSlot3EnableTotalChannel[2] += 1;
                            }
                        }

                        Slot3Page3.Text = "Slot3" + " [" + ScanSlotCardLabel[Global.ScanSlot3CardModel[2]] + "]" + " (CH On : " + Global.ScanSlot3EnableTotalChannel[2] + " )";
                        break;
                    case 4:
                        // The computer channels of page 3 are recounted from Slot4dataGridView3.
                        Global.ScanSlot4EnableTotalChannel[2] = 0;

                        for (int row = 0; row < Global.ScanSlot4TotalChannel[2]; row++)
                        {
                            //讀CELL的值
                            DataGridViewCheckBoxCell dataGridViewCheckBoxCell = (DataGridViewCheckBoxCell)Slot4dataGridView3.Rows[row].Cells[0];
                            bool temp = Convert.ToBoolean(dataGridViewCheckBoxCell.EditedFormattedValue);

                            Global.ScanSlot4ChannelParameter[2, row].CH_On = temp;
                            if (Global.ScanSlot4ChannelParameter[2, row].CH_On)
                            {
                                Global.ScanSlot4EnableTotalChannel[2] += 1;
                            }
                        }

                        Slot4Page3.Text = "Computer" + "  (CH On : " + Global.ScanSlot4EnableTotalChannel[2] + " )";
                        break;

                }
                // The slot-4 grid of page 3 is locked when no channel is on in slots 1 to 3 at
                // index 2.
                if (Global.ScanSlot1EnableTotalChannel[2] == 0 && Global.ScanSlot2EnableTotalChannel[2] == 0 && Global.ScanSlot3EnableTotalChannel[2] == 0)
                {
                    Slot4dataGridView3.Enabled = false;
                    // During a parameter load the loaded slot-4 states are kept; otherwise they
                    // are cleared.
                    if (!Global.LoadParameterFlag)
                    {
                        for (int row = 0; row < Global.ScanSlot4TotalChannel[2]; row++)
                        {
                            DataGridViewCheckBoxCell dataGridViewCheckBoxCell = (DataGridViewCheckBoxCell)Slot4dataGridView3.Rows[row].Cells[0];
                            dataGridViewCheckBoxCell.Value = false;
                        }
                    }
                }
                else
                {
                    Slot4dataGridView3.Enabled = true;
                }
                // Only a change in the slot 1 to 3 counts of page 3 raises
                // ScanMonitorChannelListRefreshFlag[2].
                if (Global.ScanSlot1EnableTotalChannel[2] != Global.ScanSlot1EnableTotalChannelSave[2] || Global.ScanSlot2EnableTotalChannel[2] != Global.ScanSlot2EnableTotalChannelSave[2] || Global.ScanSlot3EnableTotalChannel[2] != Global.ScanSlot3EnableTotalChannelSave[2])
                {
                    Global.ScanMonitorChannelListRefreshFlag[2] = true;
                }
                // The Save copies are written after the test, ready for the next comparison.
                Global.ScanSlot1EnableTotalChannelSave[2] = Global.ScanSlot1EnableTotalChannel[2];
                Global.ScanSlot2EnableTotalChannelSave[2] = Global.ScanSlot2EnableTotalChannel[2];
                Global.ScanSlot3EnableTotalChannelSave[2] = Global.ScanSlot3EnableTotalChannel[2];
                Global.ScanSlot4EnableTotalChannelSave[2] = Global.ScanSlot4EnableTotalChannel[2];
            }
            catch (Exception e)
            {
                // The same language-based caption choice as on the other pages.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(e.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(e.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(e.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // The top-most handler runs with true, then false, through Invoke.
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
        /// <summary>
        /// This is the page 4 version. It works on index 3 of every shared array and on the
        /// controls ending in 4; page 4 has the same steps and limits as the other three.
        /// </summary>
        private void UpdateSlotPageText4(int slot)
        {
            // A throw partway leaves the index-3 Save copies and flag untouched.
            try
            {
                // slot1 slot2 slot3 slot4 為 plant setup 大頁面的標籤1 2 3 4 ;
                // 每頁面的 CH_On Total Channel 數
                // 於細節設定資料列中選取/取消勾選 CH On, 就會更新 slot 大頁面的標籤上 CH On 的數值;
                switch (slot)
                {
                    case 1:
                        // The slot-1 count for page 4 restarts at zero.
                        Global.ScanSlot1EnableTotalChannel[3] = 0;

                        // The loop is bounded by ScanSlot1TotalChannel[3]. A grid with fewer rows
                        // makes the row lookup throw.
                        for (int row = 0; row < Global.ScanSlot1TotalChannel[3]; row++)
                        {
                            //讀CELL的值
                            DataGridViewCheckBoxCell dataGridViewCheckBoxCell1 = (DataGridViewCheckBoxCell)Slot1dataGridView4.Rows[row].Cells[0];
                            bool temp = Convert.ToBoolean(dataGridViewCheckBoxCell1.EditedFormattedValue);

                            Global.ScanSlot1ChannelParameter[3, row].CH_On = temp;
                            if (Global.ScanSlot1ChannelParameter[3, row].CH_On)
                            {
                                Global.ScanSlot1EnableTotalChannel[3] += 1;
                            }
                        }

                        // The caption uses the slot-1 card model stored for page 4.
                        Slot1Page4.Text = "Slot1" + " [" + ScanSlotCardLabel[Global.ScanSlot1CardModel[3]] + "]" + " (CH On : " + Global.ScanSlot1EnableTotalChannel[3].ToString() + " )";
                        break;
                    case 2:
                        Global.ScanSlot2EnableTotalChannel[3] = 0;

                        for (int row = 0; row < Global.ScanSlot2TotalChannel[3]; row++)
                        {
                            //讀CELL的值
                            DataGridViewCheckBoxCell dataGridViewCheckBoxCell = (DataGridViewCheckBoxCell)Slot2dataGridView4.Rows[row].Cells[0];
                            bool temp = Convert.ToBoolean(dataGridViewCheckBoxCell.EditedFormattedValue);

                            Global.ScanSlot2ChannelParameter[3, row].CH_On = temp;
                            if (Global.ScanSlot2ChannelParameter[3, row].CH_On)
                            {
                                Global.ScanSlot2EnableTotalChannel[3] += 1;
                            }
                        }

                        Slot2Page4.Text = "Slot2" + " [" + ScanSlotCardLabel[Global.ScanSlot2CardModel[3]] + "]" + " (CH On : " + Global.ScanSlot2EnableTotalChannel[3] + " )";
                        break;
                    case 3:
                        Global.ScanSlot3EnableTotalChannel[3] = 0;

                        for (int row = 0; row < Global.ScanSlot3TotalChannel[3]; row++)
                        {
                            //讀CELL的值
                            DataGridViewCheckBoxCell dataGridViewCheckBoxCell = (DataGridViewCheckBoxCell)Slot3dataGridView4.Rows[row].Cells[0];
                            bool temp = Convert.ToBoolean(dataGridViewCheckBoxCell.EditedFormattedValue);

                            Global.ScanSlot3ChannelParameter[3, row].CH_On = temp;
                            if (Global.ScanSlot3ChannelParameter[3, row].CH_On)
                            {
                                Global.ScanSlot3EnableTotalChannel[3] += 1;
                            }
                        }

                        Slot3Page4.Text = "Slot3" + " [" + ScanSlotCardLabel[Global.ScanSlot3CardModel[3]] + "]" + " (CH On : " + Global.ScanSlot3EnableTotalChannel[3] + " )";
                        break;
                    case 4:
                        // The computer channels of page 4 are recounted from Slot4dataGridView4.
                        Global.ScanSlot4EnableTotalChannel[3] = 0;

                        for (int row = 0; row < Global.ScanSlot4TotalChannel[3]; row++)
                        {
                            //讀CELL的值
                            DataGridViewCheckBoxCell dataGridViewCheckBoxCell = (DataGridViewCheckBoxCell)Slot4dataGridView4.Rows[row].Cells[0];
                            bool temp = Convert.ToBoolean(dataGridViewCheckBoxCell.EditedFormattedValue);

                            Global.ScanSlot4ChannelParameter[3, row].CH_On = temp;
                            if (Global.ScanSlot4ChannelParameter[3, row].CH_On)
                            {
                                Global.ScanSlot4EnableTotalChannel[3] += 1;
                            }
                        }

                        Slot4Page4.Text = "Computer" + "  (CH On : " + Global.ScanSlot4EnableTotalChannel[3] + " )";
                        break;

                }
                // The slot-4 grid of page 4 is locked when slots 1 to 3 all count zero at index 3.
                if (Global.ScanSlot1EnableTotalChannel[3] == 0 && Global.ScanSlot2EnableTotalChannel[3] == 0 && Global.ScanSlot3EnableTotalChannel[3] == 0)
                {
                    Slot4dataGridView4.Enabled = false;
                    if (!Global.LoadParameterFlag)
                    {
                        for (int row = 0; row < Global.ScanSlot4TotalChannel[3]; row++)
                        {
                            DataGridViewCheckBoxCell dataGridViewCheckBoxCell = (DataGridViewCheckBoxCell)Slot4dataGridView4.Rows[row].Cells[0];
                            // Only the cells are cleared; the slot-4 count changes on a later call
                            // with slot 4.
                            dataGridViewCheckBoxCell.Value = false;
                        }
                    }
                }
                else
                {
                    Slot4dataGridView4.Enabled = true;
                }
                // A change in the slot-4 count alone does not set
                // ScanMonitorChannelListRefreshFlag[3].
                if (Global.ScanSlot1EnableTotalChannel[3] != Global.ScanSlot1EnableTotalChannelSave[3] || Global.ScanSlot2EnableTotalChannel[3] != Global.ScanSlot2EnableTotalChannelSave[3] || Global.ScanSlot3EnableTotalChannel[3] != Global.ScanSlot3EnableTotalChannelSave[3])
                {
                    Global.ScanMonitorChannelListRefreshFlag[3] = true;
                }
                // The new counts are stored for the next comparison, after the test above.
                Global.ScanSlot1EnableTotalChannelSave[3] = Global.ScanSlot1EnableTotalChannel[3];
                Global.ScanSlot2EnableTotalChannelSave[3] = Global.ScanSlot2EnableTotalChannel[3];
                Global.ScanSlot3EnableTotalChannelSave[3] = Global.ScanSlot3EnableTotalChannel[3];
                Global.ScanSlot4EnableTotalChannelSave[3] = Global.ScanSlot4EnableTotalChannel[3];
            }
            catch (Exception e)
            {
                // The error caption follows Global.Languare, and the text is the exception
                // message.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(e.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(e.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(e.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // FormTopMost runs with true, then false, after the box is dismissed.
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
        #endregion

        #region UpdateSaveFileName UpdateCountFileName
        /// <summary>
        /// Copies the stored manual file name at index 0 into the first save-name box. It reads no
        /// other state, and the en argument takes no part in the result.
        /// </summary>
        private void UpdateBackupSaveFileName1(bool en)
        {
            SaveFileName1TextBox.Text = Global.SaveManualFileNameSave[0];
        }
        /// <summary>
        /// Writes Global.SaveManualFileNameSave[1] into the second save-name box.
        /// </summary>
        private void UpdateBackupSaveFileName2(bool en)
        {
            SaveFileName2TextBox.Text = Global.SaveManualFileNameSave[1];
        }
        /// <summary>
        /// Writes Global.SaveManualFileNameSave[2] into the third save-name box.
        /// </summary>
        private void UpdateBackupSaveFileName3(bool en)
        {
            SaveFileName3TextBox.Text = Global.SaveManualFileNameSave[2];
        }
        /// <summary>
        /// Writes Global.SaveManualFileNameSave[3] into the fourth save-name box.
        /// </summary>
        private void UpdateBackupSaveFileName4(bool en)
        {
            SaveFileName4TextBox.Text = Global.SaveManualFileNameSave[3];
        }

        /// <summary>
        /// Shows the name returned by SaveFileNameExtension1 for the sub count in
        /// Global.SaveFileSubCount[0], passing false and true as its first two arguments. The box
        /// text changes only when this method is called again after that count changes.
        /// </summary>
        private void UpdateCountFileName1(bool en)
        {
            SaveFileName1TextBox.Text = SaveFileNameExtension1(false, true, Global.SaveFileSubCount[0]);
        }
        /// <summary>
        /// The same as the first, with SaveFileNameExtension2 and the sub count at index 1.
        /// </summary>
        private void UpdateCountFileName2(bool en)
        {
            SaveFileName2TextBox.Text = SaveFileNameExtension2(false, true, Global.SaveFileSubCount[1]);
        }
        /// <summary>
        /// The same, with SaveFileNameExtension3 and the sub count at index 2.
        /// </summary>
        private void UpdateCountFileName3(bool en)
        {
            SaveFileName3TextBox.Text = SaveFileNameExtension3(false, true, Global.SaveFileSubCount[2]);
        }
        /// <summary>
        /// The same, with SaveFileNameExtension4 and the sub count at index 3.
        /// </summary>
        private void UpdateCountFileName4(bool en)
        {
            SaveFileName4TextBox.Text = SaveFileNameExtension4(false, true, Global.SaveFileSubCount[3]);
        }
        #endregion

        #region DisplayDataGridView1~4
        /// <summary>
        /// Appends a copy of the given row's values to ScanDataSaveTable[0]. ItemArray is passed
        /// because a DataRow that already belongs to a table cannot be added to another table,
        /// while Rows.Add(object[]) builds a new row owned by this one.
        /// </summary>
        private void DisplayDataGridView1(DataRow row)
        {
            try
            {
                // Values are matched to columns by position. More values than columns, or a value
                // that breaks a column's type or a constraint, makes Add throw, and no row is
                // added.
                ScanDataSaveTable[0].Rows.Add(row.ItemArray);
            }
            catch (Exception ex)
            {
                // The failure is reported with a caption chosen by Global.Languare, and the row is
                // dropped.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // FormTopMost runs with true, then false, after the message box is closed.
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
        /// <summary>
        /// Copies the row's values into ScanDataSaveTable[1], the second scan table, by position.
        /// </summary>
        private void DisplayDataGridView2(DataRow row)
        {
            try
            {
                // A values array that does not fit the table's columns throws, and the row is
                // dropped.
                ScanDataSaveTable[1].Rows.Add(row.ItemArray);
            }
            catch (Exception ex)
            {
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
        /// <summary>
        /// Copies the row's values into ScanDataSaveTable[2], the third scan table.
        /// </summary>
        private void DisplayDataGridView3(DataRow row)
        {
            try
            {
                // The copy is added to the table; the source row is left in its own table.
                ScanDataSaveTable[2].Rows.Add(row.ItemArray);
            }
            catch (Exception ex)
            {
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
        /// <summary>
        /// Copies the row's values into ScanDataSaveTable[3], the fourth scan table.
        /// </summary>
        private void DisplayDataGridView4(DataRow row)
        {
            try
            {
                // A type or constraint error on Add is caught below, and nothing is added.
                ScanDataSaveTable[3].Rows.Add(row.ItemArray);
            }
            catch (Exception ex)
            {
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
        #endregion


        #endregion
    }
}
