/*
 * Validates numeric edits in the data grid views of slots 2 through 4 and in the fourth grid of
 * slot 1, with one TextChanged handler per grid. Each handler reads the column of its grid's
 * current cell. For the columns named Gain(M), Offset(B), Low or High, it checks the edited text
 * with isNumber. Text that passes is stored in a Global per-slot array at the index equal to the
 * grid number minus one, and text that fails is replaced by whatever that entry last held. Errors
 * show a message box captioned by Global.Languare, then call FormTopMost with true and then false
 * through Invoke.
 */
using System;
using System.Windows.Forms;
using NationalInstruments.VisaNS;
using System.Data.SqlClient;
using System.IO.Ports;
using System.Data.Sql;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.Util;
using System.Drawing.Imaging;

namespace DAQ_Data_Logger
{
    using NationalInstruments.UI.WindowsForms;
    using System.Windows.Forms;
    using System;
    using NPOI.HSSF.UserModel;
    using NationalInstruments.UI;

    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handles text edits for the fourth grid of slot 1. Grid number 4 maps to index 3 of
        /// Global.cbSlot1TextSave, and the same index is used both to save accepted text and to
        /// restore rejected text.
        /// </summary>
        void cbSlot1_TextChanged4(object sender, EventArgs e)
        { 
            // The column comes from the grid's current cell rather than from the sender, so the
            // check applies to whichever cell of Slot1dataGridView4 is current when the text
            // changes. These two reads sit before the try, so an exception raised by them is not
            // handled by the catch below.
            Int32 col = Slot1dataGridView4.CurrentCell.ColumnIndex;
            Int32 row = Slot1dataGridView4.CurrentCell.RowIndex;
            try
            {
                // Only the four columns named Gain(M), Offset(B), Low and High are checked. The
                // comparison is exact and case-sensitive, so edits in any other column are neither
                // saved nor reverted.
                if (Slot1dataGridView4.Columns[col].Name == "Gain(M)" || Slot1dataGridView4.Columns[col].Name == "Offset(B)" || Slot1dataGridView4.Columns[col].Name == "Low" || Slot1dataGridView4.Columns[col].Name == "High")
                {
                    // The as cast yields null when the sender is not a TextBox. Reading Text then
                    // throws inside the try, and the catch below reports it.
                    TextBox cbb = sender as TextBox;
                    string value = cbb.Text;
                    // Accepted text becomes the new fallback at once, so the stored entry follows
                    // the latest text that passed isNumber, one change at a time.
                    if (isNumber(value) == true)
                    {
                        Global.cbSlot1TextSave[3] = value;
                    }
                    else
                    {
                        // Assigning Text below raises TextChanged again, so this handler is
                        // removed first to keep the restore from re-entering this method. The new
                        // delegate wraps the same method on the same form, so it compares equal to
                        // the subscribed one and the removal takes effect.
                        cbb.TextChanged -= new EventHandler(cbSlot1_TextChanged4);
                        // Worked example: if index 3 holds "2" and the box's text changes to
                        // something isNumber rejects, the box is set back to "2" and the stored
                        // entry stays "2".
                        cbb.Text = Global.cbSlot1TextSave[3];
                        // Re-subscribing after the restore keeps later edits in this box under
                        // validation. Without it, further typing would no longer reach this
                        // handler.
                        cbb.TextChanged += new EventHandler(cbSlot1_TextChanged4);
                    }
                }
            }
            catch (Exception ex)
            {
                // Languare picks only the caption; the message text is always ex.Message. Value 1
                // gives the traditional Chinese caption and 2 the simplified one. 0 and every
                // other value fall into the shared case 0/default branch and use "ERROR".
                switch (Global.Languare)
                {
                    case 0:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // MessageBox.Show is modal, so these calls run only after the user closes the box.
                // Invoke runs FormTopMost synchronously on the thread that owns the form's handle,
                // first with true and then with false.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Same validation for the first grid of slot 2. Grid 1 maps to index 0 of
        /// Global.cbSlot2TextSave.
        /// </summary>
        void cbSlot2_TextChanged1(object sender, EventArgs e)
        {
            Int32 col = Slot2dataGridView1.CurrentCell.ColumnIndex;
            Int32 row = Slot2dataGridView1.CurrentCell.RowIndex;
            try
            {
                // The column name is read from Slot2dataGridView1, the same grid whose current
                // cell gave col. A matching column name in another grid does not matter here.
                if (Slot2dataGridView1.Columns[col].Name == "Gain(M)" || Slot2dataGridView1.Columns[col].Name == "Offset(B)" || Slot2dataGridView1.Columns[col].Name == "Low" || Slot2dataGridView1.Columns[col].Name == "High")
                {
                    TextBox cbb = sender as TextBox;
                    string value = cbb.Text;
                    if (isNumber(value) == true)
                    {
                        // Within these handlers, the four slot 2 handlers use indexes 0 to 3, one
                        // each. Accepting text in this grid therefore does not change another
                        // grid's fallback.
                        Global.cbSlot2TextSave[0] = value;
                    }
                    else
                    {
                        // The detach, restore and re-attach sequence matches the slot 1 handler.
                        // Assigning Text while still subscribed would call this method again with
                        // the restored text.
                        cbb.TextChanged -= new EventHandler(cbSlot2_TextChanged1);
                        cbb.Text = Global.cbSlot2TextSave[0];
                        cbb.TextChanged += new EventHandler(cbSlot2_TextChanged1);
                    }
                }
            }
            catch (Exception ex)
            {
                // The caption choice is the same as in every handler here: 1 and 2 select the
                // Chinese captions, and anything else shows "ERROR".
                switch (Global.Languare)
                {
                    case 0:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // Same error path as above. FormTopMost runs with true, then with false, after the
                // message box returns.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Handles the second grid of slot 2 and uses index 1 of Global.cbSlot2TextSave for both
        /// saving and restoring.
        /// </summary>
        void cbSlot2_TextChanged2(object sender, EventArgs e)
        {
            Int32 col = Slot2dataGridView2.CurrentCell.ColumnIndex;
            Int32 row = Slot2dataGridView2.CurrentCell.RowIndex;
            try
            {
                // Edits in columns other than the four named ones pass through untouched. Nothing
                // is written to index 1 for them, so the fallback keeps its earlier value.
                if (Slot2dataGridView2.Columns[col].Name == "Gain(M)" || Slot2dataGridView2.Columns[col].Name == "Offset(B)" || Slot2dataGridView2.Columns[col].Name == "Low" || Slot2dataGridView2.Columns[col].Name == "High")
                {
                    TextBox cbb = sender as TextBox;
                    string value = cbb.Text;
                    if (isNumber(value) == true)
                    {
                        // Example: if the text changes to a value isNumber accepts, index 1 now
                        // holds that text, and a later rejected edit restores to it.
                        Global.cbSlot2TextSave[1] = value;
                    }
                    else
                    {
                        cbb.TextChanged -= new EventHandler(cbSlot2_TextChanged2);
                        // Example: if index 1 holds "0.5" and the text changes to something
                        // isNumber rejects, the box is set back to "0.5".
                        cbb.Text = Global.cbSlot2TextSave[1];
                        cbb.TextChanged += new EventHandler(cbSlot2_TextChanged2);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the column lookup, the cast or isNumber inside the try ends
                // here, and the user sees the exception's own message.
                switch (Global.Languare)
                {
                    case 0:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Handles the third grid of slot 2 and uses index 2 of Global.cbSlot2TextSave.
        /// </summary>
        void cbSlot2_TextChanged3(object sender, EventArgs e)
        {
            Int32 col = Slot2dataGridView3.CurrentCell.ColumnIndex;
            Int32 row = Slot2dataGridView3.CurrentCell.RowIndex;
            try
            {
                if (Slot2dataGridView3.Columns[col].Name == "Gain(M)" || Slot2dataGridView3.Columns[col].Name == "Offset(B)" || Slot2dataGridView3.Columns[col].Name == "Low" || Slot2dataGridView3.Columns[col].Name == "High")
                {
                    TextBox cbb = sender as TextBox;
                    string value = cbb.Text;
                    // The result of isNumber alone decides between saving and restoring. The value
                    // is stored as text, not converted to a number.
                    if (isNumber(value) == true)
                    {
                        Global.cbSlot2TextSave[2] = value;
                    }
                    else
                    {
                        // The removal and the re-add both name cbSlot2_TextChanged3 itself. Naming
                        // a different handler would leave this one attached during the restore.
                        cbb.TextChanged -= new EventHandler(cbSlot2_TextChanged3);
                        cbb.Text = Global.cbSlot2TextSave[2];
                        cbb.TextChanged += new EventHandler(cbSlot2_TextChanged3);
                    }
                }
            }
            catch (Exception ex)
            {
                // Languare selects among the three captions exactly as in the other handlers.
                switch (Global.Languare)
                {
                    case 0:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Handles the fourth grid of slot 2 and uses index 3, the last of the four slot 2 entries.
        /// </summary>
        void cbSlot2_TextChanged4(object sender, EventArgs e)
        {
            Int32 col = Slot2dataGridView4.CurrentCell.ColumnIndex;
            Int32 row = Slot2dataGridView4.CurrentCell.RowIndex;
            try
            {
                // The column check uses Slot2dataGridView4's current cell at the moment the text
                // changes, not the cell where editing began.
                if (Slot2dataGridView4.Columns[col].Name == "Gain(M)" || Slot2dataGridView4.Columns[col].Name == "Offset(B)" || Slot2dataGridView4.Columns[col].Name == "Low" || Slot2dataGridView4.Columns[col].Name == "High")
                {
                    TextBox cbb = sender as TextBox;
                    string value = cbb.Text;
                    if (isNumber(value) == true)
                    {
                        // Index 3 serves only this handler among the ones shown, so it holds the
                        // last accepted text from this grid.
                        Global.cbSlot2TextSave[3] = value;
                    }
                    else
                    {
                        // The handler is unhooked so that putting the saved text back does not
                        // trigger another validation pass.
                        cbb.TextChanged -= new EventHandler(cbSlot2_TextChanged4);
                        cbb.Text = Global.cbSlot2TextSave[3];
                        cbb.TextChanged += new EventHandler(cbSlot2_TextChanged4);
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception nothing is saved or restored; only the message box and the
                // FormTopMost calls follow.
                switch (Global.Languare)
                {
                    case 0:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Handles the first grid of slot 3 and uses index 0 of Global.cbSlot3TextSave.
        /// </summary>
        void cbSlot3_TextChanged1(object sender, EventArgs e)
        {
            Int32 col = Slot3dataGridView1.CurrentCell.ColumnIndex;
            Int32 row = Slot3dataGridView1.CurrentCell.RowIndex;
            try
            {
                // Only the four named columns are checked here as well; any other column's text is
                // left as typed.
                if (Slot3dataGridView1.Columns[col].Name == "Gain(M)" || Slot3dataGridView1.Columns[col].Name == "Offset(B)" || Slot3dataGridView1.Columns[col].Name == "Low" || Slot3dataGridView1.Columns[col].Name == "High")
                {
                    TextBox cbb = sender as TextBox;
                    string value = cbb.Text;
                    if (isNumber(value) == true)
                    {
                        // Saving into cbSlot3TextSave keeps slot 3's fallbacks apart from those of
                        // slots 1, 2 and 4, which use their own arrays.
                        Global.cbSlot3TextSave[0] = value;
                    }
                    else
                    {
                        cbb.TextChanged -= new EventHandler(cbSlot3_TextChanged1);
                        // Example: if index 0 holds "10" and the text changes to something
                        // isNumber rejects, the box returns to "10".
                        cbb.Text = Global.cbSlot3TextSave[0];
                        cbb.TextChanged += new EventHandler(cbSlot3_TextChanged1);
                    }
                }
            }
            catch (Exception ex)
            {
                // The caption depends only on Languare; with an unrecognised value the default
                // branch shows "ERROR".
                switch (Global.Languare)
                {
                    case 0:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Handles the second grid of slot 3 and uses index 1 of Global.cbSlot3TextSave.
        /// </summary>
        void cbSlot3_TextChanged2(object sender, EventArgs e)
        {
            Int32 col = Slot3dataGridView2.CurrentCell.ColumnIndex;
            Int32 row = Slot3dataGridView2.CurrentCell.RowIndex;
            try
            {
                if (Slot3dataGridView2.Columns[col].Name == "Gain(M)" || Slot3dataGridView2.Columns[col].Name == "Offset(B)" || Slot3dataGridView2.Columns[col].Name == "Low" || Slot3dataGridView2.Columns[col].Name == "High")
                {
                    TextBox cbb = sender as TextBox;
                    string value = cbb.Text;
                    // When the text passes, index 1 is overwritten even if it already held the
                    // same text, so repeated accepts leave it unchanged.
                    if (isNumber(value) == true)
                    {
                        Global.cbSlot3TextSave[1] = value;
                    }
                    else
                    {
                        // The handler is detached, the text restored and the handler re-attached,
                        // in that order.
                        cbb.TextChanged -= new EventHandler(cbSlot3_TextChanged2);
                        cbb.Text = Global.cbSlot3TextSave[1];
                        cbb.TextChanged += new EventHandler(cbSlot3_TextChanged2);
                    }
                }
            }
            catch (Exception ex)
            {
                // The same three-way caption choice follows, with case 0 and default sharing one
                // branch.
                switch (Global.Languare)
                {
                    case 0:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Handles the third grid of slot 3 and uses index 2 of Global.cbSlot3TextSave.
        /// </summary>
        void cbSlot3_TextChanged3(object sender, EventArgs e)
        {
            Int32 col = Slot3dataGridView3.CurrentCell.ColumnIndex;
            Int32 row = Slot3dataGridView3.CurrentCell.RowIndex;
            try
            {
                // Slot3dataGridView3's current column decides whether this edit is validated at
                // all.
                if (Slot3dataGridView3.Columns[col].Name == "Gain(M)" || Slot3dataGridView3.Columns[col].Name == "Offset(B)" || Slot3dataGridView3.Columns[col].Name == "Low" || Slot3dataGridView3.Columns[col].Name == "High")
                {
                    TextBox cbb = sender as TextBox;
                    string value = cbb.Text;
                    if (isNumber(value) == true)
                    {
                        Global.cbSlot3TextSave[2] = value;
                    }
                    else
                    {
                        // The removal must happen before Text is assigned, because assigning it is
                        // what raises the event.
                        cbb.TextChanged -= new EventHandler(cbSlot3_TextChanged3);
                        cbb.Text = Global.cbSlot3TextSave[2];
                        cbb.TextChanged += new EventHandler(cbSlot3_TextChanged3);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are reported in the same way as in every other handler in this file.
                switch (Global.Languare)
                {
                    case 0:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Handles the fourth grid of slot 3 and uses index 3 of Global.cbSlot3TextSave.
        /// </summary>
        void cbSlot3_TextChanged4(object sender, EventArgs e)
        {
            Int32 col = Slot3dataGridView4.CurrentCell.ColumnIndex;
            Int32 row = Slot3dataGridView4.CurrentCell.RowIndex;
            try
            {
                if (Slot3dataGridView4.Columns[col].Name == "Gain(M)" || Slot3dataGridView4.Columns[col].Name == "Offset(B)" || Slot3dataGridView4.Columns[col].Name == "Low" || Slot3dataGridView4.Columns[col].Name == "High")
                {
                    TextBox cbb = sender as TextBox;
                    string value = cbb.Text;
                    if (isNumber(value) == true)
                    {
                        // Index 3 of slot 3's array receives the text only after isNumber accepts
                        // it.
                        Global.cbSlot3TextSave[3] = value;
                    }
                    else
                    {
                        // Example: if index 3 holds "-1" and the new text fails isNumber, the box
                        // is reset to "-1" while this handler is detached.
                        cbb.TextChanged -= new EventHandler(cbSlot3_TextChanged4);
                        cbb.Text = Global.cbSlot3TextSave[3];
                        cbb.TextChanged += new EventHandler(cbSlot3_TextChanged4);
                    }
                }
            }
            catch (Exception ex)
            {
                switch (Global.Languare)
                {
                    case 0:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // FormTopMost is invoked twice in a fixed order, true then false, once the message
                // box has closed.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Handles the first grid of slot 4 and uses index 0 of Global.cbSlot4TextSave.
        /// </summary>
        void cbSlot4_TextChanged1(object sender, EventArgs e)
        {
            Int32 col = Slot4dataGridView1.CurrentCell.ColumnIndex;
            Int32 row = Slot4dataGridView1.CurrentCell.RowIndex;
            try
            {
                // Matching is by column Name on Slot4dataGridView1, so renaming one of these
                // columns would take it out of validation.
                if (Slot4dataGridView1.Columns[col].Name == "Gain(M)" || Slot4dataGridView1.Columns[col].Name == "Offset(B)" || Slot4dataGridView1.Columns[col].Name == "Low" || Slot4dataGridView1.Columns[col].Name == "High")
                {
                    TextBox cbb = sender as TextBox;
                    string value = cbb.Text;
                    if (isNumber(value) == true)
                    {
                        Global.cbSlot4TextSave[0] = value;
                    }
                    else
                    {
                        cbb.TextChanged -= new EventHandler(cbSlot4_TextChanged1);
                        // The restored text comes from index 0 of slot 4's array, never from
                        // another slot's array.
                        cbb.Text = Global.cbSlot4TextSave[0];
                        cbb.TextChanged += new EventHandler(cbSlot4_TextChanged1);
                    }
                }
            }
            catch (Exception ex)
            {
                switch (Global.Languare)
                {
                    case 0:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Handles the second grid of slot 4 and uses index 1 of Global.cbSlot4TextSave.
        /// </summary>
        void cbSlot4_TextChanged2(object sender, EventArgs e)
        {
            Int32 col = Slot4dataGridView2.CurrentCell.ColumnIndex;
            Int32 row = Slot4dataGridView2.CurrentCell.RowIndex;
            try
            {
                if (Slot4dataGridView2.Columns[col].Name == "Gain(M)" || Slot4dataGridView2.Columns[col].Name == "Offset(B)" || Slot4dataGridView2.Columns[col].Name == "Low" || Slot4dataGridView2.Columns[col].Name == "High")
                {
                    TextBox cbb = sender as TextBox;
                    string value = cbb.Text;
                    if (isNumber(value) == true)
                    {
                        // Accepted text replaces index 1 immediately and becomes the value a later
                        // rejected edit returns to.
                        Global.cbSlot4TextSave[1] = value;
                    }
                    else
                    {
                        cbb.TextChanged -= new EventHandler(cbSlot4_TextChanged2);
                        // Restoring while detached means the method does not run again for the
                        // restored text.
                        cbb.Text = Global.cbSlot4TextSave[1];
                        cbb.TextChanged += new EventHandler(cbSlot4_TextChanged2);
                    }
                }
            }
            catch (Exception ex)
            {
                switch (Global.Languare)
                {
                    case 0:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Handles the third grid of slot 4 and uses index 2 of Global.cbSlot4TextSave.
        /// </summary>
        void cbSlot4_TextChanged3(object sender, EventArgs e)
        {
            Int32 col = Slot4dataGridView3.CurrentCell.ColumnIndex;
            Int32 row = Slot4dataGridView3.CurrentCell.RowIndex;
            try
            {
                if (Slot4dataGridView3.Columns[col].Name == "Gain(M)" || Slot4dataGridView3.Columns[col].Name == "Offset(B)" || Slot4dataGridView3.Columns[col].Name == "Low" || Slot4dataGridView3.Columns[col].Name == "High")
                {
                    TextBox cbb = sender as TextBox;
                    string value = cbb.Text;
                    if (isNumber(value) == true)
                    {
                        // Only text that isNumber accepts reaches index 2, through this handler.
                        Global.cbSlot4TextSave[2] = value;
                    }
                    else
                    {
                        cbb.TextChanged -= new EventHandler(cbSlot4_TextChanged3);
                        // Example: if index 2 holds "3" and the edit fails isNumber, the box shows
                        // "3" again.
                        cbb.Text = Global.cbSlot4TextSave[2];
                        cbb.TextChanged += new EventHandler(cbSlot4_TextChanged3);
                    }
                }
            }
            catch (Exception ex)
            {
                switch (Global.Languare)
                {
                    case 0:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Handles the fourth grid of slot 4, the last handler here, and uses index 3 of
        /// Global.cbSlot4TextSave.
        /// </summary>
        void cbSlot4_TextChanged4(object sender, EventArgs e)
        {
            Int32 col = Slot4dataGridView4.CurrentCell.ColumnIndex;
            Int32 row = Slot4dataGridView4.CurrentCell.RowIndex;
            try
            {
                // As in every handler, only the four named columns of this grid's current cell are
                // checked.
                if (Slot4dataGridView4.Columns[col].Name == "Gain(M)" || Slot4dataGridView4.Columns[col].Name == "Offset(B)" || Slot4dataGridView4.Columns[col].Name == "Low" || Slot4dataGridView4.Columns[col].Name == "High")
                {
                    TextBox cbb = sender as TextBox;
                    string value = cbb.Text;
                    if (isNumber(value) == true)
                    {
                        // Slot 4's array is written at indexes 0 to 3 by its four handlers, one
                        // index each.
                        Global.cbSlot4TextSave[3] = value;
                    }
                    else
                    {
                        cbb.TextChanged -= new EventHandler(cbSlot4_TextChanged4);
                        // The box returns to index 3's stored text while this handler is detached,
                        // then the handler is re-attached.
                        cbb.Text = Global.cbSlot4TextSave[3];
                        cbb.TextChanged += new EventHandler(cbSlot4_TextChanged4);
                    }
                }
            }
            catch (Exception ex)
            {
                switch (Global.Languare)
                {
                    case 0:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // The error path ends like all the others: FormTopMost with true, then with false,
                // through Invoke.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

    }
}
