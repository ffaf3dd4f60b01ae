/*
 * Switches the form between topmost and normal, and redraws the interface in the current language.
 * A language refresh applies Global.Languare through SetLanguage first. Then, for each of the four
 * instruments whose Global.ConnectFlag entry is set, it moves the current cell of the grid on that
 * instrument's selected slot page to column 0 of its row. It then has that instrument's four slot
 * update functions rebuild their content in that language on the UI thread. It ends by painting
 * every shown grid's headers again, and the same repaint is hooked onto each grid's showing, so
 * grids hidden during the refresh catch up later.
 */
using System.Windows.Forms;
using NationalInstruments.UI.WindowsForms;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.POIFS.FileSystem;
using NPOI.Util;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        #region 设置 switch 窗体置顶
        /// <summary>
        /// Passes the flag straight to Form.TopMost: true keeps the window above non-topmost
        /// windows, and false returns it to normal stacking.
        /// </summary>
        private void FormTopMost(bool en)
        {
            this.TopMost = en;
        }
        #endregion

        #region 刷新一次语言 多instrument
        /// <summary>
        /// The four instrument blocks below are alike and independent. Each block is skipped when
        /// its Global.ConnectFlag entry is false, so with no instrument connected only SetLanguage,
        /// the flag clearing and the header repaint run.
        /// </summary>
        private void LanguareRefreshOnce(int index)
        {
            // Filled from whichever grid a block below touches; RowNumber picks the row whose
            // first cell becomes current.
            int RowNumber = 0;
            int ColumnNumber = 0;

            // The form-wide texts are switched first, before any grid is touched. The per-slot
            // grids below are then rebuilt with the same Global.Languare value.
            SetLanguage(Global.Languare);
            // The request flag is cleared here, before any grid work, and cleared again at the end
            // of the method.
            Global.LanguareRefreshOnceFlag = false;

            if (Global.ConnectFlag[0])
            {
                // The selected page of SlotConfigure1 decides which of the first instrument's four
                // slot grids is touched. Indices 0 to 2 map to slots 1 to 3, and 3 or any other
                // value, such as -1 when no page is selected, falls to slot 4.
                switch (SlotConfigure1.SelectedIndex)
                {
                    case 0:
                        // CurrentCell is read only when the table has one. A grid with no rows,
                        // or one whose current cell Paste has cleared, has none, and reading
                        // RowIndex would throw.
                        if (Slot1dataGridView1.CurrentCell != null)
                        {
                            RowNumber = Slot1dataGridView1.CurrentCell.RowIndex;
                            ColumnNumber = Slot1dataGridView1.CurrentCell.ColumnIndex;
                            // Moves the current cell to column 0 of the same row, so a current
                            // cell at row 5, column 3 becomes row 5, column 0. Setting CurrentCell
                            // on a DataGridView ends editing in the cell that was current before,
                            // so that happens before the slot updates below rebuild the grid.
                            Slot1dataGridView1.CurrentCell = Slot1dataGridView1.Rows[RowNumber].Cells[0];
                        }
                        break;
                    case 1:
                        if (Slot2dataGridView1.CurrentCell != null)
                        {
                            RowNumber = Slot2dataGridView1.CurrentCell.RowIndex;
                            ColumnNumber = Slot2dataGridView1.CurrentCell.ColumnIndex;
                            Slot2dataGridView1.CurrentCell = Slot2dataGridView1.Rows[RowNumber].Cells[0];
                        }
                        break;
                    case 2:
                        if (Slot3dataGridView1.CurrentCell != null)
                        {
                            RowNumber = Slot3dataGridView1.CurrentCell.RowIndex;
                            ColumnNumber = Slot3dataGridView1.CurrentCell.ColumnIndex;
                            Slot3dataGridView1.CurrentCell = Slot3dataGridView1.Rows[RowNumber].Cells[0];
                        }
                        break;
                    case 3:
                    default:
                        // Sharing the slot 4 branch with default means an out-of-range
                        // SelectedIndex still selects a grid instead of skipping this step.
                        if (Slot4dataGridView1.CurrentCell != null)
                        {
                            RowNumber = Slot4dataGridView1.CurrentCell.RowIndex;
                            ColumnNumber = Slot4dataGridView1.CurrentCell.ColumnIndex;
                            Slot4dataGridView1.CurrentCell = Slot4dataGridView1.Rows[RowNumber].Cells[0];
                        }
                        break;
                }

                // Control.Invoke runs each update synchronously on the form's UI thread and waits
                // for it, so slots 1 to 4 of this instrument are redrawn in order, each given
                // Global.Languare. When the caller is already on the UI thread, the delegate runs
                // directly.
                this.Invoke(new ScanSlot1UpdateFunctionHandler(ScanSlot1UpdateFunction1), new object[] { Global.Languare });
                this.Invoke(new ScanSlot2UpdateFunctionHandler(ScanSlot2UpdateFunction1), new object[] { Global.Languare });
                this.Invoke(new ScanSlot3UpdateFunctionHandler(ScanSlot3UpdateFunction1), new object[] { Global.Languare });
                this.Invoke(new ScanSlot4UpdateFunctionHandler(ScanSlot4UpdateFunction1), new object[] { Global.Languare });
            }

            // The second instrument repeats the same steps with SlotConfigure2, the grids ending
            // in 2 and the update functions ending in 2. The third and fourth blocks follow the
            // same pattern with suffixes 3 and 4.
            if (Global.ConnectFlag[1])
            {
                switch (SlotConfigure2.SelectedIndex)
                {
                    case 0:
                        if (Slot1dataGridView2.CurrentCell != null)
                        {
                            RowNumber = Slot1dataGridView2.CurrentCell.RowIndex;
                            ColumnNumber = Slot1dataGridView2.CurrentCell.ColumnIndex;
                            Slot1dataGridView2.CurrentCell = Slot1dataGridView2.Rows[RowNumber].Cells[0];
                        }
                        break;
                    case 1:
                        if (Slot2dataGridView2.CurrentCell != null)
                        {
                            RowNumber = Slot2dataGridView2.CurrentCell.RowIndex;
                            ColumnNumber = Slot2dataGridView2.CurrentCell.ColumnIndex;
                            Slot2dataGridView2.CurrentCell = Slot2dataGridView2.Rows[RowNumber].Cells[0];
                        }
                        break;
                    case 2:
                        if (Slot3dataGridView2.CurrentCell != null)
                        {
                            RowNumber = Slot3dataGridView2.CurrentCell.RowIndex;
                            ColumnNumber = Slot3dataGridView2.CurrentCell.ColumnIndex;
                            Slot3dataGridView2.CurrentCell = Slot3dataGridView2.Rows[RowNumber].Cells[0];
                        }
                        break;
                    case 3:
                    default:
                        if (Slot4dataGridView2.CurrentCell != null)
                        {
                            RowNumber = Slot4dataGridView2.CurrentCell.RowIndex;
                            ColumnNumber = Slot4dataGridView2.CurrentCell.ColumnIndex;
                            Slot4dataGridView2.CurrentCell = Slot4dataGridView2.Rows[RowNumber].Cells[0];
                        }
                        break;
                }

                this.Invoke(new ScanSlot1UpdateFunctionHandler(ScanSlot1UpdateFunction2), new object[] { Global.Languare });
                this.Invoke(new ScanSlot2UpdateFunctionHandler(ScanSlot2UpdateFunction2), new object[] { Global.Languare });
                this.Invoke(new ScanSlot3UpdateFunctionHandler(ScanSlot3UpdateFunction2), new object[] { Global.Languare });
                this.Invoke(new ScanSlot4UpdateFunctionHandler(ScanSlot4UpdateFunction2), new object[] { Global.Languare });
            }

            if (Global.ConnectFlag[2])
            {
                switch (SlotConfigure3.SelectedIndex)
                {
                    case 0:
                        if (Slot1dataGridView3.CurrentCell != null)
                        {
                            RowNumber = Slot1dataGridView3.CurrentCell.RowIndex;
                            ColumnNumber = Slot1dataGridView3.CurrentCell.ColumnIndex;
                            Slot1dataGridView3.CurrentCell = Slot1dataGridView3.Rows[RowNumber].Cells[0];
                        }
                        break;
                    case 1:
                        if (Slot2dataGridView3.CurrentCell != null)
                        {
                            RowNumber = Slot2dataGridView3.CurrentCell.RowIndex;
                            ColumnNumber = Slot2dataGridView3.CurrentCell.ColumnIndex;
                            Slot2dataGridView3.CurrentCell = Slot2dataGridView3.Rows[RowNumber].Cells[0];
                        }
                        break;
                    case 2:
                        if (Slot3dataGridView3.CurrentCell != null)
                        {
                            RowNumber = Slot3dataGridView3.CurrentCell.RowIndex;
                            ColumnNumber = Slot3dataGridView3.CurrentCell.ColumnIndex;
                            Slot3dataGridView3.CurrentCell = Slot3dataGridView3.Rows[RowNumber].Cells[0];
                        }
                        break;
                    case 3:
                    default:
                        if (Slot4dataGridView3.CurrentCell != null)
                        {
                            RowNumber = Slot4dataGridView3.CurrentCell.RowIndex;
                            ColumnNumber = Slot4dataGridView3.CurrentCell.ColumnIndex;
                            Slot4dataGridView3.CurrentCell = Slot4dataGridView3.Rows[RowNumber].Cells[0];
                        }
                        break;
                }

                this.Invoke(new ScanSlot1UpdateFunctionHandler(ScanSlot1UpdateFunction3), new object[] { Global.Languare });
                this.Invoke(new ScanSlot2UpdateFunctionHandler(ScanSlot2UpdateFunction3), new object[] { Global.Languare });
                this.Invoke(new ScanSlot3UpdateFunctionHandler(ScanSlot3UpdateFunction3), new object[] { Global.Languare });
                this.Invoke(new ScanSlot4UpdateFunctionHandler(ScanSlot4UpdateFunction3), new object[] { Global.Languare });
            }

            if (Global.ConnectFlag[3])
            {
                // Same slot mapping as for the first instrument: 3 and any unlisted index select
                // the slot 4 grid.
                switch (SlotConfigure4.SelectedIndex)
                {
                    case 0:
                        if (Slot1dataGridView4.CurrentCell != null)
                        {
                            RowNumber = Slot1dataGridView4.CurrentCell.RowIndex;
                            ColumnNumber = Slot1dataGridView4.CurrentCell.ColumnIndex;
                            Slot1dataGridView4.CurrentCell = Slot1dataGridView4.Rows[RowNumber].Cells[0];
                        }
                        break;
                    case 1:
                        if (Slot2dataGridView4.CurrentCell != null)
                        {
                            RowNumber = Slot2dataGridView4.CurrentCell.RowIndex;
                            ColumnNumber = Slot2dataGridView4.CurrentCell.ColumnIndex;
                            Slot2dataGridView4.CurrentCell = Slot2dataGridView4.Rows[RowNumber].Cells[0];
                        }
                        break;
                    case 2:
                        if (Slot3dataGridView4.CurrentCell != null)
                        {
                            RowNumber = Slot3dataGridView4.CurrentCell.RowIndex;
                            ColumnNumber = Slot3dataGridView4.CurrentCell.ColumnIndex;
                            Slot3dataGridView4.CurrentCell = Slot3dataGridView4.Rows[RowNumber].Cells[0];
                        }
                        break;
                    case 3:
                    default:
                        if (Slot4dataGridView4.CurrentCell != null)
                        {
                            RowNumber = Slot4dataGridView4.CurrentCell.RowIndex;
                            ColumnNumber = Slot4dataGridView4.CurrentCell.ColumnIndex;
                            Slot4dataGridView4.CurrentCell = Slot4dataGridView4.Rows[RowNumber].Cells[0];
                        }
                        break;
                }

                this.Invoke(new ScanSlot1UpdateFunctionHandler(ScanSlot1UpdateFunction4), new object[] { Global.Languare });
                this.Invoke(new ScanSlot2UpdateFunctionHandler(ScanSlot2UpdateFunction4), new object[] { Global.Languare });
                this.Invoke(new ScanSlot3UpdateFunctionHandler(ScanSlot3UpdateFunction4), new object[] { Global.Languare });
                this.Invoke(new ScanSlot4UpdateFunctionHandler(ScanSlot4UpdateFunction4), new object[] { Global.Languare });
            }

            // Cleared again after all updates, so the flag ends false even if any of the invoked
            // functions set it during the refresh.
            Global.LanguareRefreshOnceFlag = false;
            // Starts from the form itself, so every grid on every page, for all four instruments,
            // is considered; only the visible ones are repainted now.
            RepaintGridHeaders(this);
        }

        /// <summary>
        /// Under Mono a grid's headers would show the previous language: its Paint handler sets the
        /// header texts of Global.Languare while painting, and Mono, unlike .NET, does not paint the
        /// grid again after that change (nor when a grid shown for the first time is bound again,
        /// which sets its texts back to the column names). So a shown grid is painted once off
        /// screen, which runs its Paint handler, and then repainted with the texts that handler
        /// set: at the end of a language refresh, and whenever a grid is shown
        /// (WhenShownRepaintGridHeaders hooks that at the start). A hidden grid waits for its
        /// showing: painted while hidden, its scroll bars would be left unplaced.
        /// </summary>
        private void RepaintGridHeaders(Control control)
        {
            // The pattern match and the visibility test act together: a hidden grid gets no paint
            // here, but its children are still walked below.
            if ((control is DataGridView grid) && grid.Visible)
            {
                // The bitmap is kept at least 1 by 1 pixel because a Bitmap with zero width or
                // height throws ArgumentException, as a grid of size 0 would cause. Bitmap and
                // Graphics are disposed right after the paint, since only the side effect of the
                // Paint handlers is wanted, not the image.
                using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(System.Math.Max(grid.Width, 1), System.Math.Max(grid.Height, 1)))
                using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap))
                    InvokePaint(grid, new PaintEventArgs(graphics, grid.ClientRectangle));
                // Invalidate only queues a real on-screen repaint. That repaint runs later from
                // the message loop, by which time the off-screen paint has set the header texts.
                grid.Invalidate();
            }
            // The recursion walks the whole control tree depth first, including a grid's own child
            // controls, so grids inside tab pages, panels or other containers at any depth are
            // reached.
            foreach (Control child in control.Controls)
                RepaintGridHeaders(child);
        }

        /// <summary>
        /// Subscribes a handler on VisibleChanged for every DataGridView below parent at the time
        /// of the call; grids added later are not hooked. Each call adds new handlers, so calling
        /// it twice on the same tree would make each showing repaint twice.
        /// </summary>
        private void WhenShownRepaintGridHeaders(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is DataGridView grid)
                    grid.VisibleChanged += (sender, e) => RepaintGridHeaders(grid);
                // Descends into every control, grids included, so containers at any depth are
                // covered.
                WhenShownRepaintGridHeaders(control);
            }
        }
        #endregion
    }
}
