/*
 * Handles events for a four-by-four set of channel grids, named by slot (1 to 4) and by a trailing
 * grid number (1 to 4) that matches one of the four SlotConfigure selectors. Double-clicks are
 * forwarded to the matching click handlers, and resizes or column-width changes repaint the grid.
 * Each SelectionChanged handler writes its grid's selected row count into the
 * Global.ScanSlotXSelectTotalChannel array, at the index for that grid number. When a
 * SlotConfigureN selector changes page, it resets Global.CopyListTotalCount and relabels the Copy
 * menu item in the language chosen by Global.Languare. It then runs any pending one-time source
 * call for the newly shown slot, unless a scan is started for that grid number, and clears
 * selection in the other slots' grids with the same number.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System.Collections.Concurrent;
using NationalInstruments.VisaNS;

namespace DAQ_Data_Logger
{
        public partial class Form1 : Form
        {
        //Slot 1
        #region

        private void Slot2dataGridView3_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            //Handle same case
            Slot2dataGridView3_CellContentClick(sender, e);
        }

        /// <summary>
        /// Each double-click handler only forwards to the single-click handler of the same grid,
        /// passing the same sender and DataGridViewCellEventArgs. A double-click on cell content
        /// therefore behaves like a click on the same row and column, so click behaviour should be
        /// changed in the CellContentClick handlers and not here.
        /// </summary>
        private void Slot2dataGridView4_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            //Handle same case
            Slot2dataGridView4_CellContentClick(sender, e);
        }

        /// <summary>
        /// Slot 3 grids use the same forwarding. The original event arguments are passed on
        /// unchanged, so the click handler sees the row and column indexes of the double-clicked
        /// cell.
        /// </summary>
        private void Slot3dataGridView1_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            //Handle same case
            Slot3dataGridView1_CellContentClick(sender, e);
        }

        private void Slot3dataGridView2_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            //Handle same case
            Slot3dataGridView2_CellContentClick(sender, e);
        }

        /// <summary>
        /// Grid 3 of slot 3 forwards to its own click handler, never to another grid's, so each
        /// grid keeps its own click logic.
        /// </summary>
        private void Slot3dataGridView3_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            //Handle same case
            Slot3dataGridView3_CellContentClick(sender, e);
        }

        private void Slot3dataGridView4_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            //Handle same case
            Slot3dataGridView4_CellContentClick(sender, e);
        }

        /// <summary>
        /// Slot 4 grids forward in the same way, which completes the double-click mapping for slots
        /// 2 to 4.
        /// </summary>
        private void Slot4dataGridView1_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            //Handle same case
            Slot4dataGridView1_CellContentClick(sender, e);
        }

        private void Slot4dataGridView2_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            //Handle same case
            Slot4dataGridView2_CellContentClick(sender, e);
        }

        /// <summary>
        /// Like the other forwarders, this returns nothing and adds no work of its own around the
        /// click handler.
        /// </summary>
        private void Slot4dataGridView3_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            //Handle same case
            Slot4dataGridView3_CellContentClick(sender, e);
        }

        private void Slot4dataGridView4_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            //Handle same case
            Slot4dataGridView4_CellContentClick(sender, e);
        }

        //////////////////////////////////////////////////////////////////////////
        //Slot 1//////////////////////////////////////////////////////////////////
        
        private void Slot1dataGridView1_SizeChanged(object sender, EventArgs e)
        {
            // Invalidate only marks the whole grid for repainting on the next paint message and
            // does not draw immediately, so a burst of resize events ends in a single repaint.
            // Anything drawn from the grid's size is recomputed on that paint.
            Slot1dataGridView1.Invalidate();
        }

        private void Slot1dataGridView2_SizeChanged(object sender, EventArgs e)
        {
            // Each handler invalidates only its own grid, so resizing one grid never repaints its
            // neighbours.
            Slot1dataGridView2.Invalidate();
        }

        private void Slot1dataGridView3_SizeChanged(object sender, EventArgs e)
        {
            Slot1dataGridView3.Invalidate();
        }

        private void Slot1dataGridView4_SizeChanged(object sender, EventArgs e)
        {
            // Grid 4 of slot 1 follows the same repaint-on-resize rule as grids 1 to 3.
            Slot1dataGridView4.Invalidate();
        }
        //////////////////////////////////////////////////////////////////////////
        //Slot 2//////////////////////////////////////////////////////////////////
        
        private void Slot2dataGridView1_SizeChanged(object sender, EventArgs e)
        {
            // Slot 2 grids repaint on resize exactly as slot 1 grids do.
            Slot2dataGridView1.Invalidate();
        }
        
        private void Slot2dataGridView2_SizeChanged(object sender, EventArgs e)
        {
            Slot2dataGridView2.Invalidate();
        }

        private void Slot2dataGridView3_SizeChanged(object sender, EventArgs e)
        {
            // Only Slot2dataGridView3 is invalidated here; the sender argument is not used because
            // the handler names its grid directly.
            Slot2dataGridView3.Invalidate();
        }

        private void Slot2dataGridView4_SizeChanged(object sender, EventArgs e)
        {
            Slot2dataGridView4.Invalidate();
        }
        //////////////////////////////////////////////////////////////////////////
        //Slot 3//////////////////////////////////////////////////////////////////
        
        private void Slot3dataGridView1_SizeChanged(object sender, EventArgs e)
        {
            // Slot 3 grids also repaint their whole area when their size changes.
            Slot3dataGridView1.Invalidate();
        }
        
        private void Slot3dataGridView2_SizeChanged(object sender, EventArgs e)
        {
            Slot3dataGridView2.Invalidate();
        }

        private void Slot3dataGridView3_SizeChanged(object sender, EventArgs e)
        {
            Slot3dataGridView3.Invalidate();
        }

        private void Slot3dataGridView4_SizeChanged(object sender, EventArgs e)
        {
            // The last slot 3 grid follows the same rule.
            Slot3dataGridView4.Invalidate();
        }
        //////////////////////////////////////////////////////////////////////////
        //Slot 4//////////////////////////////////////////////////////////////////
        
        private void Slot4dataGridView1_SizeChanged(object sender, EventArgs e)
        {
            // Slot 4 grids close the set of sixteen resize handlers, one for each slot and grid
            // number.
            Slot4dataGridView1.Invalidate();
        }
        
        private void Slot4dataGridView2_SizeChanged(object sender, EventArgs e)
        {
            Slot4dataGridView2.Invalidate();
        }

        private void Slot4dataGridView3_SizeChanged(object sender, EventArgs e)
        {
            Slot4dataGridView3.Invalidate();
        }

        private void Slot4dataGridView4_SizeChanged(object sender, EventArgs e)
        {
            // The sender and event arguments are ignored; the handler is tied to
            // Slot4dataGridView4 by name alone.
            Slot4dataGridView4.Invalidate();
        }

        //////////////////////////////////////////////////////////////////////////
        //Slot 1//////////////////////////////////////////////////////////////////

        private void Slot1dataGridView1_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // A column width change moves the column borders inside the grid, so the whole grid is
            // invalidated. This repaints every column, not only the one that was resized.
            Slot1dataGridView1.Invalidate();
        }

        private void Slot1dataGridView2_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Slot1dataGridView2.Invalidate();
        }

        private void Slot1dataGridView3_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // The column event argument is not read, so any width change in any column triggers
            // the same full repaint.
            Slot1dataGridView3.Invalidate();
        }

        private void Slot1dataGridView4_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Slot1dataGridView4.Invalidate();
        }
        //////////////////////////////////////////////////////////////////////////
        //Slot 2//////////////////////////////////////////////////////////////////

        private void Slot2dataGridView1_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Slot 2 grids repaint on column resize in the same way.
            Slot2dataGridView1.Invalidate();
        }

        private void Slot2dataGridView2_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Slot2dataGridView2.Invalidate();
        }

        private void Slot2dataGridView3_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Slot2dataGridView3.Invalidate();
        }

        private void Slot2dataGridView4_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Grid 4 of slot 2 repaints on any column width change.
            Slot2dataGridView4.Invalidate();
        }
        //////////////////////////////////////////////////////////////////////////
        //Slot 3//////////////////////////////////////////////////////////////////

        private void Slot3dataGridView1_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Slot 3 grids follow the same rule.
            Slot3dataGridView1.Invalidate();
        }

        private void Slot3dataGridView2_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Slot3dataGridView2.Invalidate();
        }

        private void Slot3dataGridView3_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Slot3dataGridView3.Invalidate();
        }

        private void Slot3dataGridView4_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Invalidating an already invalid grid is harmless, so size and column events arriving
            // together still end in one paint.
            Slot3dataGridView4.Invalidate();
        }

        //////////////////////////////////////////////////////////////////////////
        //Slot 4//////////////////////////////////////////////////////////////////

        private void Slot4dataGridView1_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Slot 4 column-width handlers complete the sixteen grids.
            Slot4dataGridView1.Invalidate();
        }

        private void Slot4dataGridView2_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Slot4dataGridView2.Invalidate();
        }

        private void Slot4dataGridView3_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Slot4dataGridView3.Invalidate();
        }

        private void Slot4dataGridView4_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // This is the last repaint handler; all sixteen column-width handlers do the same
            // single call on their own grid.
            Slot4dataGridView4.Invalidate();
        }

        //////////////////////////////////////////////////////////////////////////
        //Slot 1//////////////////////////////////////////////////////////////////
        private void Slot1dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // Only the count of selected rows is stored, not the rows themselves. Index 0 of
            // ScanSlot1SelectTotalChannel belongs to grid 1 and index 3 to grid 4. Example:
            // selecting rows 2 to 5 in Slot1dataGridView1 sets element 0 to 4, and clearing the
            // selection writes 0. SelectedRows counts only fully selected rows, so selecting
            // single cells leaves the count at 0 unless the grid selects whole rows.
            Global.ScanSlot1SelectTotalChannel[0] = Slot1dataGridView1.SelectedRows.Count;
        }
        private void Slot1dataGridView2_SelectionChanged(object sender, EventArgs e)
        {
            // Grid 2 of slot 1 writes element 1, so each grid owns exactly one element and never
            // overwrites another grid's count.
            Global.ScanSlot1SelectTotalChannel[1] = Slot1dataGridView2.SelectedRows.Count;
        }
        private void Slot1dataGridView3_SelectionChanged(object sender, EventArgs e)
        {
            Global.ScanSlot1SelectTotalChannel[2] = Slot1dataGridView3.SelectedRows.Count;
        }
        private void Slot1dataGridView4_SelectionChanged(object sender, EventArgs e)
        {
            // Element 3 is the highest index written here, so the array must have at least four
            // elements.
            Global.ScanSlot1SelectTotalChannel[3] = Slot1dataGridView4.SelectedRows.Count;
        }
        //////////////////////////////////////////////////////////////////////////
        //Slot 2//////////////////////////////////////////////////////////////////
        private void Slot2dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // Slot 2 has its own array with the same index-to-grid mapping. Together, the four
            // ScanSlotXSelectTotalChannel arrays form a table of selection sizes indexed by slot
            // and grid number.
            Global.ScanSlot2SelectTotalChannel[0] = Slot2dataGridView1.SelectedRows.Count;
        }
        private void Slot2dataGridView2_SelectionChanged(object sender, EventArgs e)
        {
            Global.ScanSlot2SelectTotalChannel[1] = Slot2dataGridView2.SelectedRows.Count;
        }
        private void Slot2dataGridView3_SelectionChanged(object sender, EventArgs e)
        {
            Global.ScanSlot2SelectTotalChannel[2] = Slot2dataGridView3.SelectedRows.Count;
        }
        private void Slot2dataGridView4_SelectionChanged(object sender, EventArgs e)
        {
            // Grid 4 of slot 2 writes the last element of the slot 2 array.
            Global.ScanSlot2SelectTotalChannel[3] = Slot2dataGridView4.SelectedRows.Count;
        }
        //////////////////////////////////////////////////////////////////////////
        //Slot 3//////////////////////////////////////////////////////////////////
        private void Slot3dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // Slot 3 counts go into ScanSlot3SelectTotalChannel, again with grid number minus one
            // as the index.
            Global.ScanSlot3SelectTotalChannel[0] = Slot3dataGridView1.SelectedRows.Count;
        }
        private void Slot3dataGridView2_SelectionChanged(object sender, EventArgs e)
        {
            Global.ScanSlot3SelectTotalChannel[1] = Slot3dataGridView2.SelectedRows.Count;
        }
        private void Slot3dataGridView3_SelectionChanged(object sender, EventArgs e)
        {
            Global.ScanSlot3SelectTotalChannel[2] = Slot3dataGridView3.SelectedRows.Count;
        }
        private void Slot3dataGridView4_SelectionChanged(object sender, EventArgs e)
        {
            // Each write replaces the stored value with the current count, so the array always
            // reflects the most recent selection of the grid.
            Global.ScanSlot3SelectTotalChannel[3] = Slot3dataGridView4.SelectedRows.Count;
        }
        //////////////////////////////////////////////////////////////////////////
        //Slot 4//////////////////////////////////////////////////////////////////
        private void Slot4dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // Slot 4 completes the table. A ClearSelection call in the page-change handlers below
            // leads to a 0 here when this event reaches the handler.
            Global.ScanSlot4SelectTotalChannel[0] = Slot4dataGridView1.SelectedRows.Count;
        }
        private void Slot4dataGridView2_SelectionChanged(object sender, EventArgs e)
        {
            Global.ScanSlot4SelectTotalChannel[1] = Slot4dataGridView2.SelectedRows.Count;
        }
        private void Slot4dataGridView3_SelectionChanged(object sender, EventArgs e)
        {
            Global.ScanSlot4SelectTotalChannel[2] = Slot4dataGridView3.SelectedRows.Count;
        }
        private void Slot4dataGridView4_SelectionChanged(object sender, EventArgs e)
        {
            // Grid 4 of slot 4 writes the last element of the last array.
            Global.ScanSlot4SelectTotalChannel[3] = Slot4dataGridView4.SelectedRows.Count;
        }
        //////////////////////////////////////////////////////////////////////////
        //Slot 1//////////////////////////////////////////////////////////////////
        private void SlotConfigure1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The whole handler runs inside one try block, so an exception from relabeling, from
            // the source call or from clearing selections is shown in a message box instead of
            // leaving the event handler.
            try
            {
                //----------------------------------
                //copy list count
                Global.CopyListTotalCount[0] = 0;
                // All four copy counts are reset, not only the one for this selector, so changing
                // page in any selector discards the copy counts of every grid number.
                Global.CopyListTotalCount[1] = 0;
                Global.CopyListTotalCount[2] = 0;
                Global.CopyListTotalCount[3] = 0;

                // Element 0 was set to 0 just above, so at this point the test is false, the else
                // branch runs and the menu shows the label without a count.
                if (Global.CopyListTotalCount[0] > 0)
                {
                    // Global.Languare picks the text: 0 gives English, 1 Traditional Chinese, 2
                    // Simplified Chinese, and any other value falls back to English. Example: with
                    // a count of 3 and Languare 1, this branch would produce 複製 (3).
                    switch (Global.Languare)
                    {
                        // string.Format receives an already concatenated string that has no
                        // placeholders, so it returns the text as it is.
                        case 0: CopyToolStripMenuItem.Text = string.Format("Copy" + " (" + Global.CopyListTotalCount[0] + ")"); break;
                        case 1: CopyToolStripMenuItem.Text = string.Format("複製" + " (" + Global.CopyListTotalCount[0] + ")"); break;
                        case 2: CopyToolStripMenuItem.Text = string.Format("复制" + " (" + Global.CopyListTotalCount[0] + ")"); break;
                        default: CopyToolStripMenuItem.Text = string.Format("Copy" + " (" + Global.CopyListTotalCount[0] + ")"); break;
                    }
                }

                else
                {
                    // Without a count, the label is only the word for Copy in the chosen language.
                    switch (Global.Languare)
                    {
                        case 0: CopyToolStripMenuItem.Text = string.Format("Copy"); break;
                        case 1: CopyToolStripMenuItem.Text = string.Format("複製"); break;
                        case 2: CopyToolStripMenuItem.Text = string.Format("复制"); break;
                        default: CopyToolStripMenuItem.Text = string.Format("Copy"); break;
                    }
                }

                //copy list count
                //----------------------------------

                //----------------------------------
                //slot and channel selected table refresh
                switch (SlotConfigure1.SelectedIndex)
                {
                    //case0: tabPageSlot1
                    case 0:

                        // Per the case comments, index 0 is the Slot 1 page. Element 0 of the
                        // refresh flag marks a pending one-time refresh for grid 1 of slot 1, so
                        // the call below runs at most once for each time the flag is set to true.
                        if (Global.ScanSlot1ChannelRefreshOnceFlag[0] == true)
                        {
                            // The source call is skipped while ScanStartFlag[0] is set, so nothing
                            // is done to this grid's source while a scan is started for grid
                            // number 1.
                            if (Global.ScanStartFlag[0] == false)
                            {
                                // Invoke on the form's own thread runs the delegate synchronously,
                                // so the call with argument true has finished before the flag is
                                // cleared and the other grids lose their selection.
                                this.Invoke(new EnableSlot1DataGridViewSourceHandler(EnableSlot1DataGridViewSource1), true);
                            }                            
                            // The flag is cleared whether or not the call ran, so a page switch
                            // during a started scan uses up the pending refresh. It will only run
                            // again after other code sets the flag back to true.
                            Global.ScanSlot1ChannelRefreshOnceFlag[0] = false;
                        }
                        // Clearing the grid 1 of the other three slots leaves a selection only on
                        // the visible slot. When their SelectionChanged events reach the handlers
                        // above, the stored counts for those slots at index 0 drop to 0.
                        Slot2dataGridView1.ClearSelection();
                        Slot3dataGridView1.ClearSelection();
                        Slot4dataGridView1.ClearSelection();
                        break;

                    //case1: tabPageSlot2
                    case 1:

                        // The Slot 2 page takes the same steps with slot 2's flag and source call.
                        // It still uses index 0, because this selector owns grid number 1.
                        if (Global.ScanSlot2ChannelRefreshOnceFlag[0] == true)
                        {
                            if (Global.ScanStartFlag[0] == false)
                            {
                                this.Invoke(new EnableSlot2DataGridViewSourceHandler(EnableSlot2DataGridViewSource1), true);
                            }
                            Global.ScanSlot2ChannelRefreshOnceFlag[0] = false;
                        }
                        // Every grid cleared here ends in 1, which matches this selector. Grids
                        // ending in 2 to 4 belong to the other selectors and keep their
                        // selections.
                        Slot1dataGridView1.ClearSelection();
                        Slot3dataGridView1.ClearSelection();
                        Slot4dataGridView1.ClearSelection();
                        break;

                    //case2: tabPageSlot3
                    case 2:

                        // The Slot 3 page follows the same steps, with the slot 3 flag and
                        // EnableSlot3DataGridViewSource1.
                        if (Global.ScanSlot3ChannelRefreshOnceFlag[0] == true)
                        {
                            if (Global.ScanStartFlag[0] == false)
                            {
                                this.Invoke(new EnableSlot3DataGridViewSourceHandler(EnableSlot3DataGridViewSource1), true);
                            }
                            Global.ScanSlot3ChannelRefreshOnceFlag[0] = false;
                        }
                        // The grids of slots 1, 2 and 4 are cleared, which leaves slot 3 as the
                        // only slot with a selection for grid number 1.
                        Slot1dataGridView1.ClearSelection();
                        Slot2dataGridView1.ClearSelection();
                        Slot4dataGridView1.ClearSelection();
                        break;

                    //case3: tabPageSlot4
                    case 3:

                        // For the Slot 4 page the steps are the same. A SelectedIndex outside 0 to
                        // 3, such as -1, matches no case, so then neither the source call nor the
                        // clearing happens.
                        if (Global.ScanSlot4ChannelRefreshOnceFlag[0] == true)
                        {
                            if (Global.ScanStartFlag[0] == false)
                            {
                                this.Invoke(new EnableSlot4DataGridViewSourceHandler(EnableSlot4DataGridViewSource1), true);
                            }
                            Global.ScanSlot4ChannelRefreshOnceFlag[0] = false;
                        }
                        // The clearing runs even when no refresh was pending, so every page switch
                        // resets the other slots' selections.
                        Slot1dataGridView1.ClearSelection();
                        Slot2dataGridView1.ClearSelection();
                        Slot3dataGridView1.ClearSelection();
                        break;
                }
                //----------------------------------
            }

            catch (Exception ex)
            {
                // The error caption follows the same Languare mapping as the menu label, with
                // English for unknown values. The message body is the exception text unchanged.
                switch (Global.Languare)
                {
                    case 0: MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    case 1: MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    case 2: MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    default: MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                }
                // MessageBox.Show blocks until the box is closed, so FormTopMost is only called
                // afterwards: first with true, then with false, which leaves false as the last
                // value passed.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
        //////////////////////////////////////////////////////////////////////////
        //Slot 2//////////////////////////////////////////////////////////////////
        private void SlotConfigure2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The steps match the first selector, but for grid number 2: every flag array is read
            // at index 1, and every grid touched ends in 2.
            try
            {
                //----------------------------------
                //copy list count
                Global.CopyListTotalCount[0] = 0;
                // Resetting all four elements here also clears the counts that the other three
                // selectors would display.
                Global.CopyListTotalCount[1] = 0;
                Global.CopyListTotalCount[2] = 0;
                Global.CopyListTotalCount[3] = 0;

                // Element 1 was zeroed just above, so this test is false here and the plain label
                // is set.
                if (Global.CopyListTotalCount[1] > 0)
                {
                    // Same language mapping as for the first selector, with English as the
                    // fallback for unknown Languare values.
                    switch (Global.Languare)
                    {
                        case 0: CopyToolStripMenuItem.Text = string.Format("Copy" + " (" + Global.CopyListTotalCount[1] + ")"); break;
                        case 1: CopyToolStripMenuItem.Text = string.Format("複製" + " (" + Global.CopyListTotalCount[1] + ")"); break;
                        case 2: CopyToolStripMenuItem.Text = string.Format("复制" + " (" + Global.CopyListTotalCount[1] + ")"); break;
                        default: CopyToolStripMenuItem.Text = string.Format("Copy" + " (" + Global.CopyListTotalCount[1] + ")"); break;
                    }
                }

                else
                {
                    // These are the plain labels, without a count, for the same three languages.
                    switch (Global.Languare)
                    {
                        case 0: CopyToolStripMenuItem.Text = string.Format("Copy"); break;
                        case 1: CopyToolStripMenuItem.Text = string.Format("複製"); break;
                        case 2: CopyToolStripMenuItem.Text = string.Format("复制"); break;
                        default: CopyToolStripMenuItem.Text = string.Format("Copy"); break;
                    }
                }
                //copy list count
                //----------------------------------

                //----------------------------------
                //slot and channel selected table refresh
                switch (SlotConfigure2.SelectedIndex)
                {
                    //case0: tabPageSlot1
                    case 0:

                        // Example: if ScanSlot1ChannelRefreshOnceFlag[1] is true and
                        // ScanStartFlag[1] is false, showing the Slot 1 page calls
                        // EnableSlot1DataGridViewSource2 with true once. A later switch back to
                        // that page finds the flag false and skips the call.
                        if (Global.ScanSlot1ChannelRefreshOnceFlag[1] == true)
                        {
                            if (Global.ScanStartFlag[1] == false)
                            {
                                // The delegate type is the slot 1 handler, but the target is the
                                // method for grid number 2, which ties this call to column 2 of
                                // the selector layout.
                                this.Invoke(new EnableSlot1DataGridViewSourceHandler(EnableSlot1DataGridViewSource2), true);
                            }
                            // Cleared unconditionally, so a blocked refresh is not retried on the
                            // next visit.
                            Global.ScanSlot1ChannelRefreshOnceFlag[1] = false;
                        }
                        // Only grids numbered 2 are cleared, so the selections kept by the other
                        // selectors stay as they are.
                        Slot2dataGridView2.ClearSelection();
                        Slot3dataGridView2.ClearSelection();
                        Slot4dataGridView2.ClearSelection();
                        break;

                    //case1: tabPageSlot2
                    case 1:

                        // For the Slot 2 page, the flag, the scan check and the source call all
                        // use index 1 and the method for grid number 2.
                        if (Global.ScanSlot2ChannelRefreshOnceFlag[1] == true)
                        {
                            if (Global.ScanStartFlag[1] == false)
                            {
                                this.Invoke(new EnableSlot2DataGridViewSourceHandler(EnableSlot2DataGridViewSource2), true);
                            }
                            Global.ScanSlot2ChannelRefreshOnceFlag[1] = false;
                        }
                        // Slots 1, 3 and 4 lose their grid 2 selection, so slot 2 is the only slot
                        // with a selection for grid number 2.
                        Slot1dataGridView2.ClearSelection();
                        Slot3dataGridView2.ClearSelection();
                        Slot4dataGridView2.ClearSelection();
                        break;

                    //case2: tabPageSlot3
                    case 2:

                        // On the Slot 3 page, the one-time call for slot 3, grid 2 runs only when
                        // no scan is started at index 1.
                        if (Global.ScanSlot3ChannelRefreshOnceFlag[1] == true)
                        {
                            if (Global.ScanStartFlag[1] == false)
                            {
                                this.Invoke(new EnableSlot3DataGridViewSourceHandler(EnableSlot3DataGridViewSource2), true);
                            }
                            Global.ScanSlot3ChannelRefreshOnceFlag[1] = false;
                        }
                        // The grids of slots 1, 2 and 4 are cleared for grid number 2.
                        Slot1dataGridView2.ClearSelection();
                        Slot2dataGridView2.ClearSelection();
                        Slot4dataGridView2.ClearSelection();
                        break;

                    //case3: tabPageSlot4
                    case 3:

                        // On the Slot 4 page, the same one-time gate applies; out-of-range indexes
                        // fall through the switch with no effect.
                        if (Global.ScanSlot4ChannelRefreshOnceFlag[1] == true)
                        {
                            if (Global.ScanStartFlag[1] == false)
                            {
                                this.Invoke(new EnableSlot4DataGridViewSourceHandler(EnableSlot4DataGridViewSource2), true);
                            }
                            Global.ScanSlot4ChannelRefreshOnceFlag[1] = false;
                        }
                        // The slot 4 page leaves only its own grid 2 selected.
                        Slot1dataGridView2.ClearSelection();
                        Slot2dataGridView2.ClearSelection();
                        Slot3dataGridView2.ClearSelection();
                        break;
                }
                //----------------------------------
            }

            catch (Exception ex)
            {
                // The caption language follows Languare, as in the first selector's error path.
                switch (Global.Languare)
                {
                    case 0: MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    case 1: MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    case 2: MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    default: MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                }
                // FormTopMost runs after the message box is closed, with true and then false, as
                // in the other selectors.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
        //////////////////////////////////////////////////////////////////////////
        //Slot 3//////////////////////////////////////////////////////////////////
        private void SlotConfigure3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Grid number 3 version: every flag array is read at index 2, and each grid touched
            // ends in 3.
            try
            {
                //----------------------------------
                //copy list count
                Global.CopyListTotalCount[0] = 0;
                // All four copy counts are reset again, so any selector's page change zeroes every
                // count.
                Global.CopyListTotalCount[1] = 0;
                Global.CopyListTotalCount[2] = 0;
                Global.CopyListTotalCount[3] = 0;

                // Element 2 is zero here after the reset, so the else branch sets the label
                // without a count.
                if (Global.CopyListTotalCount[2] > 0)
                {
                    // The label text is chosen by Languare, with English for any value other than
                    // 0, 1 or 2.
                    switch (Global.Languare)
                    {
                        case 0: CopyToolStripMenuItem.Text = string.Format("Copy" + " (" + Global.CopyListTotalCount[2] + ")"); break;
                        case 1: CopyToolStripMenuItem.Text = string.Format("複製" + " (" + Global.CopyListTotalCount[2] + ")"); break;
                        case 2: CopyToolStripMenuItem.Text = string.Format("复制" + " (" + Global.CopyListTotalCount[2] + ")"); break;
                        default: CopyToolStripMenuItem.Text = string.Format("Copy" + " (" + Global.CopyListTotalCount[2] + ")"); break;
                    }
                }

                else
                {
                    // These are the plain labels used when no count is shown.
                    switch (Global.Languare)
                    {
                        case 0: CopyToolStripMenuItem.Text = string.Format("Copy"); break;
                        case 1: CopyToolStripMenuItem.Text = string.Format("複製"); break;
                        case 2: CopyToolStripMenuItem.Text = string.Format("复制"); break;
                        default: CopyToolStripMenuItem.Text = string.Format("Copy"); break;
                    }
                }
                //copy list count
                //----------------------------------

                //----------------------------------
                //slot and channel selected table refresh
                switch (SlotConfigure3.SelectedIndex)
                {
                    //case0: tabPageSlot1
                    case 0:

                        // On the Slot 1 page, the pending flag at index 2 gates a single call to
                        // EnableSlot1DataGridViewSource3.
                        if (Global.ScanSlot1ChannelRefreshOnceFlag[2] == true)
                        {
                            // A started scan for grid number 3 (ScanStartFlag[2]) suppresses the
                            // call but does not keep the flag set.
                            if (Global.ScanStartFlag[2] == false)
                            {
                                this.Invoke(new EnableSlot1DataGridViewSourceHandler(EnableSlot1DataGridViewSource3), true);
                            }
                            // Once cleared, the flag stays false until other code sets it again,
                            // so repeated page switches do nothing here.
                            Global.ScanSlot1ChannelRefreshOnceFlag[2] = false;
                        }
                        // Grid 3 of slots 2, 3 and 4 is cleared, so only slot 1 keeps a selection
                        // for this grid number.
                        Slot2dataGridView3.ClearSelection();
                        Slot3dataGridView3.ClearSelection();
                        Slot4dataGridView3.ClearSelection();
                        break;

                    //case1: tabPageSlot2
                    case 1:

                        // On the Slot 2 page, the same gate applies with the slot 2 flag at index
                        // 2 and EnableSlot2DataGridViewSource3.
                        if (Global.ScanSlot2ChannelRefreshOnceFlag[2] == true)
                        {
                            if (Global.ScanStartFlag[2] == false)
                            {
                                this.Invoke(new EnableSlot2DataGridViewSourceHandler(EnableSlot2DataGridViewSource3), true);
                            }
                            Global.ScanSlot2ChannelRefreshOnceFlag[2] = false;
                        }
                        // The grids cleared here all end in 3, which matches this selector.
                        Slot1dataGridView3.ClearSelection();
                        Slot3dataGridView3.ClearSelection();
                        Slot4dataGridView3.ClearSelection();
                        break;

                    //case2: tabPageSlot3
                    case 2:

                        // On the Slot 3 page, the call runs only when both the pending flag and
                        // the idle scan state hold for index 2.
                        if (Global.ScanSlot3ChannelRefreshOnceFlag[2] == true)
                        {
                            if (Global.ScanStartFlag[2] == false)
                            {
                                this.Invoke(new EnableSlot3DataGridViewSourceHandler(EnableSlot3DataGridViewSource3), true);
                            }
                            Global.ScanSlot3ChannelRefreshOnceFlag[2] = false;
                        }
                        // The clearing leaves slot 3 as the only slot with a selection for grid
                        // number 3.
                        Slot1dataGridView3.ClearSelection();
                        Slot2dataGridView3.ClearSelection();
                        Slot4dataGridView3.ClearSelection();
                        break;

                    //case3: tabPageSlot4
                    case 3:

                        // On the Slot 4 page, the same steps apply. A SelectedIndex of -1 or above
                        // 3 skips them all.
                        if (Global.ScanSlot4ChannelRefreshOnceFlag[2] == true)
                        {
                            if (Global.ScanStartFlag[2] == false)
                            {
                                this.Invoke(new EnableSlot4DataGridViewSourceHandler(EnableSlot4DataGridViewSource3), true);
                            }
                            Global.ScanSlot4ChannelRefreshOnceFlag[2] = false;
                        }
                        // Grid 3 of slots 1, 2 and 3 is cleared.
                        Slot1dataGridView3.ClearSelection();
                        Slot2dataGridView3.ClearSelection();
                        Slot3dataGridView3.ClearSelection();
                        break;
                }
                //----------------------------------
            }

            catch (Exception ex)
            {
                // The error handling here matches the other selectors: a localized caption and the
                // raw exception message.
                switch (Global.Languare)
                {
                    case 0: MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    case 1: MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    case 2: MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    default: MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                }
                // FormTopMost is called with true and then false after the box is closed.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
        //////////////////////////////////////////////////////////////////////////
        //Slot 4//////////////////////////////////////////////////////////////////
        private void SlotConfigure4_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Grid number 4 version: every flag array is read at index 3, and each grid touched
            // ends in 4.
            try
            {
                //----------------------------------
                //copy list count
                Global.CopyListTotalCount[0] = 0;
                // All copy counts are zeroed, matching the other three selectors.
                Global.CopyListTotalCount[1] = 0;
                Global.CopyListTotalCount[2] = 0;
                Global.CopyListTotalCount[3] = 0;
                
                // Element 3 was just set to 0, so the label is set without a count.
                if (Global.CopyListTotalCount[3] > 0)
                {
                    // Languare selects the language here as well, with English as the fallback.
                    switch (Global.Languare)
                    {
                        case 0: CopyToolStripMenuItem.Text = string.Format("Copy" + " (" + Global.CopyListTotalCount[3] + ")"); break;
                        case 1: CopyToolStripMenuItem.Text = string.Format("複製" + " (" + Global.CopyListTotalCount[3] + ")"); break;
                        case 2: CopyToolStripMenuItem.Text = string.Format("复制" + " (" + Global.CopyListTotalCount[3] + ")"); break;
                        default: CopyToolStripMenuItem.Text = string.Format("Copy" + " (" + Global.CopyListTotalCount[3] + ")"); break;
                    }
                }

                else
                {
                    // These are the plain labels for the three languages and the fallback.
                    switch (Global.Languare)
                    {
                        case 0: CopyToolStripMenuItem.Text = string.Format("Copy"); break;
                        case 1: CopyToolStripMenuItem.Text = string.Format("複製"); break;
                        case 2: CopyToolStripMenuItem.Text = string.Format("复制"); break;
                        default: CopyToolStripMenuItem.Text = string.Format("Copy"); break;
                    }
                }
                //copy list count
                //----------------------------------

                //----------------------------------
                //slot and channel selected table refresh
                switch (SlotConfigure4.SelectedIndex)
                {
                    //case0: tabPageSlot1
                    case 0:

                        // On the Slot 1 page, the pending flag at index 3 allows one call to
                        // EnableSlot1DataGridViewSource4.
                        if (Global.ScanSlot1ChannelRefreshOnceFlag[3] == true)
                        {
                            // The call is skipped while a scan is started for grid number 4
                            // (ScanStartFlag[3]).
                            if (Global.ScanStartFlag[3] == false)
                            {
                                this.Invoke(new EnableSlot1DataGridViewSourceHandler(EnableSlot1DataGridViewSource4), true);
                            }
                            // The flag is cleared in both cases, so the refresh is consumed even
                            // if it was skipped.
                            Global.ScanSlot1ChannelRefreshOnceFlag[3] = false;
                        }
                        // Grid 4 of the other slots is cleared, and their stored counts at index 3
                        // follow through SelectionChanged.
                        Slot2dataGridView4.ClearSelection();
                        Slot3dataGridView4.ClearSelection();
                        Slot4dataGridView4.ClearSelection();
                        break;

                    //case1: tabPageSlot2
                    case 1:

                        // On the Slot 2 page, the steps are the same, with slot 2's flag and
                        // EnableSlot2DataGridViewSource4.
                        if (Global.ScanSlot2ChannelRefreshOnceFlag[3] == true)
                        {
                            if (Global.ScanStartFlag[3] == false)
                            {
                                this.Invoke(new EnableSlot2DataGridViewSourceHandler(EnableSlot2DataGridViewSource4), true);
                            }
                            Global.ScanSlot2ChannelRefreshOnceFlag[3] = false;
                        }
                        // Only grids ending in 4 are touched, so the other selectors' selections
                        // stay unchanged.
                        Slot1dataGridView4.ClearSelection();
                        Slot3dataGridView4.ClearSelection();
                        Slot4dataGridView4.ClearSelection();
                        break;

                    //case2: tabPageSlot3
                    case 2:

                        // On the Slot 3 page, the one-time call for slot 3, grid 4 is gated by
                        // index 3 of both flag arrays.
                        if (Global.ScanSlot3ChannelRefreshOnceFlag[3] == true)
                        {
                            if (Global.ScanStartFlag[3] == false)
                            {
                                this.Invoke(new EnableSlot3DataGridViewSourceHandler(EnableSlot3DataGridViewSource4), true);
                            }
                            Global.ScanSlot3ChannelRefreshOnceFlag[3] = false;
                        }
                        // Slots 1, 2 and 4 lose their grid 4 selection.
                        Slot1dataGridView4.ClearSelection();
                        Slot2dataGridView4.ClearSelection();
                        Slot4dataGridView4.ClearSelection();
                        break;

                    //case3: tabPageSlot4
                    case 3:

                        // On the Slot 4 page, the call runs once for grid 4. An index outside 0 to
                        // 3 leaves everything unchanged.
                        if (Global.ScanSlot4ChannelRefreshOnceFlag[3] == true)
                        {
                            if (Global.ScanStartFlag[3] == false)
                            {
                                this.Invoke(new EnableSlot4DataGridViewSourceHandler(EnableSlot4DataGridViewSource4), true);
                            }
                            Global.ScanSlot4ChannelRefreshOnceFlag[3] = false;
                        }
                        // After this, slot 4 is the only slot that can hold a grid 4 selection.
                        Slot1dataGridView4.ClearSelection();
                        Slot2dataGridView4.ClearSelection();
                        Slot3dataGridView4.ClearSelection();
                        break;
                }
                //----------------------------------
            }

            catch (Exception ex)
            {
                // The error caption uses the same language choice as every other error path in
                // this file.
                switch (Global.Languare)
                {
                    case 0: MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    case 1: MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    case 2: MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    default: MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                }
                // After the box is closed, FormTopMost is called with true and then false, ending
                // this selector's error handling as in the other three.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
        #endregion
        //////////////////////////////////////////////////////////////////////////
        
    }
}
