/*
 * Custom painting, cell-enter checks and editing-control setup for the slot DataGridViews on the
 * main form. The CellPainting handlers draw each column header's content in the lower half of its
 * cell. The EditingControlShowing handlers choose which cbSlot1 key, text and selection handlers
 * are attached to the editing control, based on the current column's name and on which grid raised
 * the event. A grid whose name ends in 1, 2 or 3 uses the handlers with the same suffix. Each
 * handler catches exceptions, shows the message with a caption chosen by Global.Languare, and then
 * calls FormTopMost twice, with true and then false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Common;
using System.Reflection.Emit;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.Analysis.Math;
using NationalInstruments.VisaNS;
using NationalInstruments;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.XSSF.Streaming;
using NPOI.HSSF.Util;
using NPOI.DDF;


namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {



        /// <summary>
        /// Draws the column headers of Slot4dataGridView1 so that each header's text and glyphs sit
        /// in the bottom half of the cell, over a background that fills the whole cell.
        /// </summary>
        private void Slot4dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // RowIndex -1 is the header row and ColumnIndex -1 is the row-header column, so
                // this test matches column headers only. The top-left corner cell and all data
                // cells keep their default painting.
                if (e.RowIndex == -1 && e.ColumnIndex > -1)
                {
                    // The second argument is false, so the selection highlight is not drawn even
                    // when the header is selected.
                    e.PaintBackground(e.CellBounds, false);

                    Rectangle r2 = e.CellBounds;
                    // Integer division gives the content rectangle. For a 40-pixel header at Y=0
                    // it starts at Y=20 and is 20 high. For a 41-pixel header it starts at Y=20
                    // and is also 20 high, leaving one bottom row with background only.
                    r2.Y += e.CellBounds.Height / 2;
                    r2.Height = e.CellBounds.Height / 2;
                    e.PaintContent(r2);
                    // Setting Handled stops the grid from drawing the header again over this
                    // custom paint. Without it, the default full-height content would also be
                    // painted.
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                // Picks the message box caption from Global.Languare: 1 gives a Traditional
                // Chinese caption, 2 a Simplified Chinese one, and any other value, 0 or unset
                // included, gives "ERROR".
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

                // Invoke runs FormTopMost on the form's UI thread and waits for it to return. It
                // is called first with true and then with false, in that order, after the user has
                // closed the message box.
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }

        }
        /// <summary>
        /// Same header painting as Slot4dataGridView1_CellPainting, for Slot4dataGridView2: the
        /// background fills the whole cell and the content goes in the lower half.
        /// </summary>
        private void Slot4dataGridView2_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Matches column headers only. Data cells and the corner cell are left to the
                // grid.
                if (e.RowIndex == -1 && e.ColumnIndex > -1)
                {
                    e.PaintBackground(e.CellBounds, false);

                    Rectangle r2 = e.CellBounds;
                    r2.Y += e.CellBounds.Height / 2;
                    r2.Height = e.CellBounds.Height / 2;
                    // r2 covers the lower half of the header: it is offset by half the height and
                    // is half as tall, both rounded down.
                    e.PaintContent(r2);
                    // Marks the paint as done so the grid does not draw the default header content
                    // on top.
                    e.Handled = true;
                }

            }
            catch (Exception ex)
            {
                // Chooses the error caption by language code, falling back to "ERROR" for any code
                // other than 1 or 2.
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

                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }

        }
        /// <summary>
        /// Same lower-half header painting, for Slot4dataGridView3.
        /// </summary>
        private void Slot4dataGridView3_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Only column header cells are custom drawn.
                if (e.RowIndex == -1 && e.ColumnIndex > -1)
                {
                    e.PaintBackground(e.CellBounds, false);

                    Rectangle r2 = e.CellBounds;
                    r2.Y += e.CellBounds.Height / 2;
                    r2.Height = e.CellBounds.Height / 2;
                    e.PaintContent(r2);
                    // Setting Handled suppresses the grid's own header rendering for this cell.
                    e.Handled = true;
                }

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

                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }

        }

        /// <summary>
        /// Same lower-half header painting, for Slot4dataGridView4.
        /// </summary>
        private void Slot4dataGridView4_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex == -1 && e.ColumnIndex > -1)
                {
                    e.PaintBackground(e.CellBounds, false);

                    Rectangle r2 = e.CellBounds;
                    r2.Y += e.CellBounds.Height / 2;
                    r2.Height = e.CellBounds.Height / 2;
                    // Content is clipped to the lower half, so a header's text is centred within
                    // that half rather than within the full cell.
                    e.PaintContent(r2);
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                // Same language-based caption choice as the other handlers in this file.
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

                // Same FormTopMost true-then-false sequence that follows every error message here.
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }

        }

        /// <summary>
        /// Paint handler for panel1 with an empty body: the panel is drawn only by its default
        /// painting.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Click handler for toolStrip1 with an empty body: clicking any tool strip item has no
        /// effect here.
        /// </summary>
        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }


        #region DataGridView Slot1

        /// <summary>
        /// Runs when a cell of Slot1dataGridView1 receives focus. It casts sender to DataGridView
        /// and reads the current cell's column and row indexes.
        /// </summary>
        private void Slot1dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {

                // CurrentCell is read from the grid rather than taken from e. An exception from
                // it, such as one from a null CurrentCell, is caught by the catch block below.
                int columnindex = ((DataGridView)sender).CurrentCell.ColumnIndex;
                int rowindex = ((DataGridView)sender).CurrentCell.RowIndex;
                // Column names are compared exactly, case included: "Gain(M)", "Offset(B)",
                // "Unit", "Low" and "High".
                if (((DataGridView)sender).Columns[columnindex].Name == "Gain(M)" || ((DataGridView)sender).Columns[columnindex].Name == "Offset(B)" || ((DataGridView)sender).Columns[columnindex].Name == "Unit" || ((DataGridView)sender).Columns[columnindex].Name == "Low" || ((DataGridView)sender).Columns[columnindex].Name == "High")
                {
                    TextBox textb = sender as TextBox;

                    

                }
            }
            catch (Exception ex)
            {
                // Any exception in the cell-enter logic is shown to the user with a localized
                // caption rather than passed on to the grid.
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

                // FormTopMost is invoked with true and then false after the message box has been
                // closed.
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Cell-enter handler for Slot1dataGridView2, with the same column-name test as for
        /// Slot1dataGridView1.
        /// </summary>
        private void Slot1dataGridView2_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {

                int columnindex = ((DataGridView)sender).CurrentCell.ColumnIndex;
                int rowindex = ((DataGridView)sender).CurrentCell.RowIndex;
                // Matches the same five column names as the other Slot1 cell-enter handlers.
                if (((DataGridView)sender).Columns[columnindex].Name == "Gain(M)" || ((DataGridView)sender).Columns[columnindex].Name == "Offset(B)" || ((DataGridView)sender).Columns[columnindex].Name == "Unit" || ((DataGridView)sender).Columns[columnindex].Name == "Low" || ((DataGridView)sender).Columns[columnindex].Name == "High")
                {
                    TextBox textb = sender as TextBox;

                    

                }
            }
            catch (Exception ex)
            {
                // Caption is chosen by Global.Languare: 1, 2 or any other value.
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

                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Cell-enter handler for Slot1dataGridView3, with the same logic as for grids 1 and 2.
        /// </summary>
        private void Slot1dataGridView3_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {

                int columnindex = ((DataGridView)sender).CurrentCell.ColumnIndex;
                int rowindex = ((DataGridView)sender).CurrentCell.RowIndex;
                // Same exact, case-sensitive match on the five column names.
                if (((DataGridView)sender).Columns[columnindex].Name == "Gain(M)" || ((DataGridView)sender).Columns[columnindex].Name == "Offset(B)" || ((DataGridView)sender).Columns[columnindex].Name == "Unit" || ((DataGridView)sender).Columns[columnindex].Name == "Low" || ((DataGridView)sender).Columns[columnindex].Name == "High")
                {
                    TextBox textb = sender as TextBox;

                    

                }
            }
            catch (Exception ex)
            {
                // Same localized error caption choice.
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

                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Cell-enter handler for Slot1dataGridView4, with the same logic as the other three.
        /// </summary>
        private void Slot1dataGridView4_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {

                int columnindex = ((DataGridView)sender).CurrentCell.ColumnIndex;
                int rowindex = ((DataGridView)sender).CurrentCell.RowIndex;
                // Same five-name test as the other Slot1 cell-enter handlers.
                if (((DataGridView)sender).Columns[columnindex].Name == "Gain(M)" || ((DataGridView)sender).Columns[columnindex].Name == "Offset(B)" || ((DataGridView)sender).Columns[columnindex].Name == "Unit" || ((DataGridView)sender).Columns[columnindex].Name == "Low" || ((DataGridView)sender).Columns[columnindex].Name == "High")
                {
                    TextBox textb = sender as TextBox;

                   

                }
            }
            catch (Exception ex)
            {
                // Same localized error caption choice.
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

                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Runs each time Slot1dataGridView1 shows an editing control for a cell. It sets up that
        /// control's event handlers according to the current column's name, so each column gets its
        /// own input handling.
        /// </summary>
        private void Slot1dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // CurrentCell is read here, before the try block, so an exception from these reads is
            // not caught by the catch block below.
            int columnindex = ((DataGridView)sender).CurrentCell.ColumnIndex;
            int rowindex = ((DataGridView)sender).CurrentCell.RowIndex;
            try
            {
                // These five columns edit through a ComboBox. Their only change handler is
                // cbSlot1_SelectedIndexChanged1.
                if (((DataGridView)sender).Columns[columnindex].Name == "Function" || ((DataGridView)sender).Columns[columnindex].Name == "Range" || ((DataGridView)sender).Columns[columnindex].Name == "Speed" || ((DataGridView)sender).Columns[columnindex].Name == "AlarmMode" || ((DataGridView)sender).Columns[columnindex].Name == "AlarmOut")
                {
                    // The "as" cast gives null when the editing control is not a ComboBox, for
                    // example when a column with one of these names is a text column; the null
                    // check then skips wiring.
                    ComboBox cb = e.Control as ComboBox;
                    if (cb != null)
                    {
                        // DataGridView reuses one editing control per control type across cells.
                        // Removing the handler before adding it leaves at most one copy attached,
                        // however many times the event fires. Removing a handler that is not
                        // attached does nothing.
                        cb.SelectedIndexChanged -= new EventHandler(cbSlot1_SelectedIndexChanged1);
                        cb.SelectedIndexChanged += new EventHandler(cbSlot1_SelectedIndexChanged1);
                    }
                }
                else if (((DataGridView)sender).Columns[columnindex].Name == "Gain(M)" || ((DataGridView)sender).Columns[columnindex].Name == "Offset(B)" || ((DataGridView)sender).Columns[columnindex].Name == "Low" || ((DataGridView)sender).Columns[columnindex].Name == "High")
                {
                    // Gain(M), Offset(B), Low and High get both a KeyPress filter and a
                    // TextChanged handler.
                    TextBox textb = e.Control as TextBox;
                    if (textb != null)
                    {
                        // The shared TextBox may still carry handlers from a Unit, Label or other
                        // column edited earlier in this grid. All four Slot1 grid-1 text handlers
                        // are removed first, so only this column's set stays attached.
                        textb.KeyPress -= new KeyPressEventHandler(cbSlot1_KeyPress1);
                        textb.TextChanged -= new EventHandler(cbSlot1_TextChanged1);
                        textb.KeyPress -= new KeyPressEventHandler(cbSlot1Note_KeyPress1);
                        textb.KeyPress -= new KeyPressEventHandler(cbSlot1Label_KeyPress1);
                        // Re-added after the removals above, so each handler is attached exactly
                        // once.
                        textb.KeyPress += new KeyPressEventHandler(cbSlot1_KeyPress1);
                        textb.TextChanged += new EventHandler(cbSlot1_TextChanged1);
                    }

                }
                else if (((DataGridView)sender).Columns[columnindex].Name == "Unit")
                {
                    // Unit is a text column that gets no Slot1 handlers. Removing the handlers
                    // here clears any left from an earlier column.
                    TextBox textb = e.Control as TextBox;
                    if (textb != null)
                    {
                        // With no handler added afterwards, the Unit cell accepts input without
                        // the cbSlot1 key or text handling.
                        textb.KeyPress -= new KeyPressEventHandler(cbSlot1_KeyPress1);
                        textb.TextChanged -= new EventHandler(cbSlot1_TextChanged1);
                        textb.KeyPress -= new KeyPressEventHandler(cbSlot1Note_KeyPress1);
                        textb.KeyPress -= new KeyPressEventHandler(cbSlot1Label_KeyPress1);

                    }

                }
                else if (((DataGridView)sender).Columns[columnindex].Name == "Label")
                {
                    // Label cells get only the Label-specific KeyPress handler.
                    TextBox textb = e.Control as TextBox;
                    if (textb != null)
                    {
                        // Removes the numeric handlers, the Note handler and any earlier Label
                        // handler before the single re-add below.
                        textb.KeyPress -= new KeyPressEventHandler(cbSlot1_KeyPress1);
                        textb.TextChanged -= new EventHandler(cbSlot1_TextChanged1);
                        textb.KeyPress -= new KeyPressEventHandler(cbSlot1Note_KeyPress1);
                        textb.KeyPress -= new KeyPressEventHandler(cbSlot1Label_KeyPress1);
                        // The only handler attached for Label. There is no TextChanged handler for
                        // this column.
                        textb.KeyPress += new KeyPressEventHandler(cbSlot1Label_KeyPress1);

                    }

                }
                else
                {
                    // Any other column gets the Note KeyPress handler when its editing control is
                    // a TextBox. A ComboBox or other control type gives null and is not changed.
                    TextBox textb = e.Control as TextBox;
                    if (textb != null)
                    {
                        // This branch removes the numeric KeyPress, the TextChanged and the Note
                        // KeyPress handlers before re-adding Note.
                        textb.KeyPress -= new KeyPressEventHandler(cbSlot1_KeyPress1);
                        textb.TextChanged -= new EventHandler(cbSlot1_TextChanged1);
                        textb.KeyPress -= new KeyPressEventHandler(cbSlot1Note_KeyPress1);
                        // Attached once, after the removal on the line above.
                        textb.KeyPress += new KeyPressEventHandler(cbSlot1Note_KeyPress1);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the column test or from handler wiring are reported in a message
                // box whose caption depends on the language code.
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

                // FormTopMost is called through Invoke with true and then with false once the
                // message box has been closed.
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
        /// <summary>
        /// Same editing-control wiring as for Slot1dataGridView1, for Slot1dataGridView2. It uses
        /// the handlers with suffix 2, so each grid's input events go to its own handler set.
        /// </summary>
        private void Slot1dataGridView2_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            int columnindex = ((DataGridView)sender).CurrentCell.ColumnIndex;
            int rowindex = ((DataGridView)sender).CurrentCell.RowIndex;
            try
            {
                // Combo columns in grid 2 report selection changes to
                // cbSlot1_SelectedIndexChanged2.
                if (((DataGridView)sender).Columns[columnindex].Name == "Function" || ((DataGridView)sender).Columns[columnindex].Name == "Range" || ((DataGridView)sender).Columns[columnindex].Name == "Speed" || ((DataGridView)sender).Columns[columnindex].Name == "AlarmMode" || ((DataGridView)sender).Columns[columnindex].Name == "AlarmOut")
                {
                    ComboBox cb = e.Control as ComboBox;
                    if (cb != null)
                    {
                        // Remove then add, so the reused ComboBox editing control holds at most
                        // one copy of the handler.
                        cb.SelectedIndexChanged -= new EventHandler(cbSlot1_SelectedIndexChanged2);
                        cb.SelectedIndexChanged += new EventHandler(cbSlot1_SelectedIndexChanged2);
                    }
                }
                else if (((DataGridView)sender).Columns[columnindex].Name == "Gain(M)" || ((DataGridView)sender).Columns[columnindex].Name == "Offset(B)" || ((DataGridView)sender).Columns[columnindex].Name == "Low" || ((DataGridView)sender).Columns[columnindex].Name == "High")
                {
                    // Gain(M), Offset(B), Low and High in grid 2 get the suffix-2 KeyPress and
                    // TextChanged handlers.
                    TextBox textb = e.Control as TextBox;
                    if (textb != null)
                    {
                        // Clears handlers that a previous column may have left on the shared
                        // TextBox before this column's pair is attached.
                        textb.KeyPress -= new KeyPressEventHandler(cbSlot1_KeyPress2);
                        textb.TextChanged -= new EventHandler(cbSlot1_TextChanged2);
                        textb.KeyPress -= new KeyPressEventHandler(cbSlot1Note_KeyPress2);
                        textb.KeyPress -= new KeyPressEventHandler(cbSlot1Label_KeyPress2);
                        textb.KeyPress += new KeyPressEventHandler(cbSlot1_KeyPress2);
                        textb.TextChanged += new EventHandler(cbSlot1_TextChanged2);
                    }

                }
                else if (((DataGridView)sender).Columns[columnindex].Name == "Unit")
                {
                    // Unit in grid 2: the suffix-2 handlers are removed and none is re-added.
                    TextBox textb = e.Control as TextBox;
                    if (textb != null)
                    {
                        textb.KeyPress -= new KeyPressEventHandler(cbSlot1_KeyPress2);
                        textb.TextChanged -= new EventHandler(cbSlot1_TextChanged2);
                        textb.KeyPress -= new KeyPressEventHandler(cbSlot1Note_KeyPress2);
                        textb.KeyPress -= new KeyPressEventHandler(cbSlot1Label_KeyPress2);

                    }

                }
                else if (((DataGridView)sender).Columns[columnindex].Name == "Label")
                {
                    // Label in grid 2 gets only cbSlot1Label_KeyPress2, once the other suffix-2
                    // handlers have been removed.
                    TextBox textb = e.Control as TextBox;
                    if (textb != null)
                    {
                        textb.KeyPress -= new KeyPressEventHandler(cbSlot1_KeyPress2);
                        textb.TextChanged -= new EventHandler(cbSlot1_TextChanged2);
                        textb.KeyPress -= new KeyPressEventHandler(cbSlot1Note_KeyPress2);
                        textb.KeyPress -= new KeyPressEventHandler(cbSlot1Label_KeyPress2);
                        textb.KeyPress += new KeyPressEventHandler(cbSlot1Label_KeyPress2);

                    }

                }
                else
                {
                    // Any other grid-2 column gets cbSlot1Note_KeyPress2 when its editor is a
                    // TextBox.
                    TextBox textb = e.Control as TextBox;
                    if (textb != null)
                    {
                        textb.KeyPress -= new KeyPressEventHandler(cbSlot1_KeyPress2);
                        textb.TextChanged -= new EventHandler(cbSlot1_TextChanged2);
                        textb.KeyPress -= new KeyPressEventHandler(cbSlot1Note_KeyPress2);
                        textb.KeyPress += new KeyPressEventHandler(cbSlot1Note_KeyPress2);
                    }
                }
            }
            catch (Exception ex)
            {
                // Localized caption for the error message, as in the other handlers.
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

                // FormTopMost true then false, after the error has been shown.
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
        /// <summary>
        /// Same editing-control wiring for Slot1dataGridView3, using the handlers with suffix 3.
        /// </summary>
        private void Slot1dataGridView3_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            int columnindex = ((DataGridView)sender).CurrentCell.ColumnIndex;
            int rowindex = ((DataGridView)sender).CurrentCell.RowIndex;
            try
            {
                // Combo columns in grid 3 are wired to cbSlot1_SelectedIndexChanged3.
                if (((DataGridView)sender).Columns[columnindex].Name == "Function" || ((DataGridView)sender).Columns[columnindex].Name == "Range" || ((DataGridView)sender).Columns[columnindex].Name == "Speed" || ((DataGridView)sender).Columns[columnindex].Name == "AlarmMode" || ((DataGridView)sender).Columns[columnindex].Name == "AlarmOut")
                {
                    ComboBox cb = e.Control as ComboBox;
                    if (cb != null)
                    {
                        // The removal before the add keeps a single subscription on the reused
                        // ComboBox.
                        cb.SelectedIndexChanged -= new EventHandler(cbSlot1_SelectedIndexChanged3);
                        cb.SelectedIndexChanged += new EventHandler(cbSlot1_SelectedIndexChanged3);
                    }
                }
                else if (((DataGridView)sender).Columns[columnindex].Name == "Gain(M)" || ((DataGridView)sender).Columns[columnindex].Name == "Offset(B)" || ((DataGridView)sender).Columns[columnindex].Name == "Low" || ((DataGridView)sender).Columns[columnindex].Name == "High")
                {
                    // Gain(M), Offset(B), Low and High in grid 3 get the suffix-3 KeyPress and
                    // TextChanged handlers.
                    TextBox textb = e.Control as TextBox;
                    if (textb != null)
                    {
                        // Four removals clear whatever an earlier column attached to the shared
                        // TextBox.
                        textb.KeyPress -= new KeyPressEventHandler(cbSlot1_KeyPress3);
                        textb.TextChanged -= new EventHandler(cbSlot1_TextChanged3);
                        textb.KeyPress -= new KeyPressEventHandler(cbSlot1Note_KeyPress3);
                        textb.KeyPress -= new KeyPressEventHandler(cbSlot1Label_KeyPress3);
                        textb.KeyPress += new KeyPressEventHandler(cbSlot1_KeyPress3);
                        textb.TextChanged += new EventHandler(cbSlot1_TextChanged3);
                    }

                }
                else if (((DataGridView)sender).Columns[columnindex].Name == "Unit")
                {
                    // Unit in grid 3: handlers are removed and none is re-added.
                    TextBox textb = e.Control as TextBox;
                    if (textb != null)
                    {
                        textb.KeyPress -= new KeyPressEventHandler(cbSlot1_KeyPress3);
                        textb.TextChanged -= new EventHandler(cbSlot1_TextChanged3);
                        textb.KeyPress -= new KeyPressEventHandler(cbSlot1Note_KeyPress3);
                        textb.KeyPress -= new KeyPressEventHandler(cbSlot1Label_KeyPress3);

                    }

                }
                else if (((DataGridView)sender).Columns[columnindex].Name == "Label")
                {
                    // Label in grid 3 gets only cbSlot1Label_KeyPress3.
                    TextBox textb = e.Control as TextBox;
                    if (textb != null)
                    {
                        textb.KeyPress -= new KeyPressEventHandler(cbSlot1_KeyPress3);
                        textb.TextChanged -= new EventHandler(cbSlot1_TextChanged3);
                        textb.KeyPress -= new KeyPressEventHandler(cbSlot1Note_KeyPress3);
                        textb.KeyPress -= new KeyPressEventHandler(cbSlot1Label_KeyPress3);
                        textb.KeyPress += new KeyPressEventHandler(cbSlot1Label_KeyPress3);

                    }

                }
                else
                {
                    // Remaining grid-3 columns with a TextBox editor get cbSlot1Note_KeyPress3.
                    TextBox textb = e.Control as TextBox;
                    if (textb != null)
                    {
                        textb.KeyPress -= new KeyPressEventHandler(cbSlot1_KeyPress3);
                        textb.TextChanged -= new EventHandler(cbSlot1_TextChanged3);
                        textb.KeyPress -= new KeyPressEventHandler(cbSlot1Note_KeyPress3);
                        textb.KeyPress += new KeyPressEventHandler(cbSlot1Note_KeyPress3);
                    }
                }
            }
            catch (Exception ex)
            {
                // Same language-based error caption choice.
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

                // FormTopMost is invoked with true and then false, completing the error handling
                // for grid 3.
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
        #endregion


    }
}
