/*
 * Attaches input handlers to the editing control that a DataGridView shows when one of its cells
 * enters edit mode, for seven grids: slot 1 grid 4, slot 2 grids 1 to 4, and slot 3 grid 1. Each
 * method reads the current cell's column name and picks a branch. For the five list columns it
 * casts e.Control to a ComboBox; for the rest it casts to a TextBox. In each branch it detaches
 * that grid's handlers before attaching the ones the column needs. The handler names carry the
 * grid's slot and number, so slot 2 grid 3 uses cbSlot2_KeyPress3, cbSlot2_TextChanged3 and so on.
 * An exception in the branch logic shows a message box whose title follows Global.Languare, then
 * calls FormTopMost with true and then false.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Resources;
using NationalInstruments.VisaNS;
using NationalInstruments.UI;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs each time a cell of slot 1's fourth grid starts editing. DataGridView reuses one
        /// editing control instance per control type across cells and columns. A handler added on
        /// every show would therefore stack up and fire once per earlier edit. That is why each
        /// branch removes delegates before adding them. Removing a delegate that is not in the
        /// event's invocation list does nothing, so the -= lines need no guard on the first show.
        /// </summary>
        private void Slot1dataGridView4_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // CurrentCell and its indexes are read before the try block, so an exception here is
            // not caught by the message-box handler below. iRow is read but never used afterwards.
            int iColumn = ((DataGridView)sender).CurrentCell.ColumnIndex;
            int iRow = ((DataGridView)sender).CurrentCell.RowIndex;
            TextBox tbSlot1;
            ComboBox cbSlot1;

            try
            {
                // Column matching uses the column's Name, not its header text, and == on strings
                // is exact and case-sensitive. A column renamed in the designer falls through to
                // the final else branch.
                if (((DataGridView)sender).Columns[iColumn].Name == "Function" || ((DataGridView)sender).Columns[iColumn].Name == "Range"
                    || ((DataGridView)sender).Columns[iColumn].Name == "Speed" || ((DataGridView)sender).Columns[iColumn].Name == "AlarmMode"
                    || ((DataGridView)sender).Columns[iColumn].Name == "AlarmOut")
                {
                    // The as cast yields null rather than throwing when the editing control is not
                    // a ComboBox, and the null check then skips the wiring.
                    cbSlot1 = e.Control as ComboBox;
                    if (cbSlot1 != null)
                    {
                        // This removes and re-adds the one SelectedIndexChanged handler, which
                        // keeps exactly one copy on the reused ComboBox no matter how many list
                        // cells were edited before.
                        cbSlot1.SelectedIndexChanged -= new EventHandler(cbSlot1_SelectedIndexChanged4);
                        cbSlot1.SelectedIndexChanged += new EventHandler(cbSlot1_SelectedIndexChanged4);
                    }
                }
                else if (((DataGridView)sender).Columns[iColumn].Name == "Gain(M)" || ((DataGridView)sender).Columns[iColumn].Name == "Offset(B)"
                    || ((DataGridView)sender).Columns[iColumn].Name == "Low" || ((DataGridView)sender).Columns[iColumn].Name == "High")
                {
                    // Gain(M), Offset(B), Low and High share one KeyPress handler and one
                    // TextChanged handler. Both the Label and the Note KeyPress handlers are
                    // removed first. A TextBox last used in a Label or other column would
                    // otherwise keep that column's key filter as well.
                    tbSlot1 = e.Control as TextBox;
                    if (tbSlot1 != null)
                    {
                        tbSlot1.KeyPress -= new KeyPressEventHandler(cbSlot1_KeyPress4);
                        tbSlot1.TextChanged -= new EventHandler(cbSlot1_TextChanged4);
                        tbSlot1.KeyPress -= new KeyPressEventHandler(cbSlot1Label_KeyPress4);
                        tbSlot1.KeyPress -= new KeyPressEventHandler(cbSlot1Note_KeyPress4);
                        // The two handlers are attached after all four removals, so each ends up
                        // on the control once.
                        tbSlot1.KeyPress += new KeyPressEventHandler(cbSlot1_KeyPress4);
                        tbSlot1.TextChanged += new EventHandler(cbSlot1_TextChanged4);
                    }
                }
                else if (((DataGridView)sender).Columns[iColumn].Name == "Unit")
                {
                    // For the Unit column, all four of this grid's handlers are removed and none
                    // is attached. Keys typed in this column pass through none of them.
                    tbSlot1 = e.Control as TextBox;
                    if (tbSlot1 != null)
                    {
                        tbSlot1.KeyPress -= new KeyPressEventHandler(cbSlot1_KeyPress4);
                        tbSlot1.TextChanged -= new EventHandler(cbSlot1_TextChanged4);
                        tbSlot1.KeyPress -= new KeyPressEventHandler(cbSlot1Label_KeyPress4);
                        tbSlot1.KeyPress -= new KeyPressEventHandler(cbSlot1Note_KeyPress4);
                    }
                }
                else if (((DataGridView)sender).Columns[iColumn].Name == "Label")
                {
                    // For the Label column, the generic and Note handlers are removed. The Label
                    // handler is also removed before it is re-added, so at most one copy is
                    // attached.
                    tbSlot1 = e.Control as TextBox;
                    if (tbSlot1 != null)
                    {
                        tbSlot1.KeyPress -= new KeyPressEventHandler(cbSlot1_KeyPress4);
                        tbSlot1.TextChanged -= new EventHandler(cbSlot1_TextChanged4);
                        tbSlot1.KeyPress -= new KeyPressEventHandler(cbSlot1Note_KeyPress4);
                        tbSlot1.KeyPress -= new KeyPressEventHandler(cbSlot1Label_KeyPress4);
                        tbSlot1.KeyPress += new KeyPressEventHandler(cbSlot1Label_KeyPress4);
                    }
                }
                else
                {
                    // Any column not named above lands here, including columns added later under
                    // new names. This branch removes the generic KeyPress, TextChanged and Note
                    // handlers, then attaches the Note KeyPress handler.
                    tbSlot1 = e.Control as TextBox;
                    if (tbSlot1 != null)
                    {
                        tbSlot1.KeyPress -= new KeyPressEventHandler(cbSlot1_KeyPress4);
                        tbSlot1.TextChanged -= new EventHandler(cbSlot1_TextChanged4);
                        tbSlot1.KeyPress -= new KeyPressEventHandler(cbSlot1Note_KeyPress4);
                        tbSlot1.KeyPress += new KeyPressEventHandler(cbSlot1Note_KeyPress4);
                    }
                }
            }
            catch (Exception ex)
            {
                // Global.Languare picks the title of the error box; the message body is the
                // exception's own Message text in every case.
                int iM;
                iM = Global.Languare;
                switch (iM)
                {
                    case 1:  // 正體中文
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    // Value 2 gets a title in simplified characters. Any other value, 0 included,
                    // falls to the English title below.
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // FormTopMost runs first with true and then with false, in that order. Each call
                // goes through Invoke, which runs it synchronously on the thread that owns the
                // form's handle.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
                return;
            }
        }
        /// <summary>
        /// Handles editing in slot 2's first grid. It follows the same branch layout as the slot 1
        /// handler above but wires the cbSlot2_*1 handler set. A handler from another grid's set
        /// would act on the wrong grid's cell, so the numeric suffix must match this grid.
        /// </summary>
        private void Slot2dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            int iColumn = ((DataGridView)sender).CurrentCell.ColumnIndex;
            int iRow = ((DataGridView)sender).CurrentCell.RowIndex;
            TextBox tbSlot2;
            ComboBox cbSlot2;

            try
            {
                // The same five list-column names are checked here. Any column whose editor is a
                // ComboBox but whose name is not in this list drops into a TextBox branch, where
                // the as cast returns null and nothing is wired.
                if (((DataGridView)sender).Columns[iColumn].Name == "Function" || ((DataGridView)sender).Columns[iColumn].Name == "Range"
                    || ((DataGridView)sender).Columns[iColumn].Name == "Speed" || ((DataGridView)sender).Columns[iColumn].Name == "AlarmMode"
                    || ((DataGridView)sender).Columns[iColumn].Name == "AlarmOut")
                {
                    cbSlot2 = e.Control as ComboBox;
                    if (cbSlot2 != null)
                    {
                        cbSlot2.SelectedIndexChanged -= new EventHandler(cbSlot2_SelectedIndexChanged1);
                        cbSlot2.SelectedIndexChanged += new EventHandler(cbSlot2_SelectedIndexChanged1);
                    }
                }
                else if (((DataGridView)sender).Columns[iColumn].Name == "Gain(M)" || ((DataGridView)sender).Columns[iColumn].Name == "Offset(B)"
                    || ((DataGridView)sender).Columns[iColumn].Name == "Low" || ((DataGridView)sender).Columns[iColumn].Name == "High")
                {
                    // For Gain(M), Offset(B), Low and High, the pattern is remove four, add two.
                    // Removing first matters because the TextBox instance may arrive still
                    // carrying a handler from this grid's Label or other branch.
                    tbSlot2 = e.Control as TextBox;
                    if (tbSlot2 != null)
                    {
                        tbSlot2.KeyPress -= new KeyPressEventHandler(cbSlot2_KeyPress1);
                        tbSlot2.TextChanged -= new EventHandler(cbSlot2_TextChanged1);
                        tbSlot2.KeyPress -= new KeyPressEventHandler(cbSlot2Label_KeyPress1);
                        tbSlot2.KeyPress -= new KeyPressEventHandler(cbSlot2Note_KeyPress1);
                        tbSlot2.KeyPress += new KeyPressEventHandler(cbSlot2_KeyPress1);
                        tbSlot2.TextChanged += new EventHandler(cbSlot2_TextChanged1);
                    }
                }
                else if (((DataGridView)sender).Columns[iColumn].Name == "Unit")
                {
                    // The Unit branch only detaches; after it runs, the reused TextBox carries
                    // none of the four cbSlot2_*1 handlers.
                    tbSlot2 = e.Control as TextBox;
                    if (tbSlot2 != null)
                    {
                        tbSlot2.KeyPress -= new KeyPressEventHandler(cbSlot2_KeyPress1);
                        tbSlot2.TextChanged -= new EventHandler(cbSlot2_TextChanged1);
                        tbSlot2.KeyPress -= new KeyPressEventHandler(cbSlot2Label_KeyPress1);
                        tbSlot2.KeyPress -= new KeyPressEventHandler(cbSlot2Note_KeyPress1);
                    }
                }
                else if (((DataGridView)sender).Columns[iColumn].Name == "Label")
                {
                    // The Label handler is removed before it is added, so repeated Label edits in
                    // this grid never leave more than one subscription.
                    tbSlot2 = e.Control as TextBox;
                    if (tbSlot2 != null)
                    {
                        tbSlot2.KeyPress -= new KeyPressEventHandler(cbSlot2_KeyPress1);
                        tbSlot2.TextChanged -= new EventHandler(cbSlot2_TextChanged1);
                        tbSlot2.KeyPress -= new KeyPressEventHandler(cbSlot2Note_KeyPress1);
                        tbSlot2.KeyPress -= new KeyPressEventHandler(cbSlot2Label_KeyPress1);
                        tbSlot2.KeyPress += new KeyPressEventHandler(cbSlot2Label_KeyPress1);
                    }
                }
                else
                {
                    // In the fallback branch, the Note KeyPress handler is attached after its own
                    // removal, so repeated shows leave it attached once.
                    tbSlot2 = e.Control as TextBox;
                    if (tbSlot2 != null)
                    {
                        tbSlot2.KeyPress -= new KeyPressEventHandler(cbSlot2_KeyPress1);
                        tbSlot2.TextChanged -= new EventHandler(cbSlot2_TextChanged1);
                        tbSlot2.KeyPress -= new KeyPressEventHandler(cbSlot2Note_KeyPress1);
                        tbSlot2.KeyPress += new KeyPressEventHandler(cbSlot2Note_KeyPress1);
                    }
                }
            }
            catch (Exception ex)
            {
                int iM;
                // On failure, the language code only changes the title string; the exception
                // message is shown unchanged and the method then ends.
                iM = Global.Languare;
                switch (iM)
                {
                    case 1:  // 正體中文
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // The true-then-false pair runs after the message box closes, because
                // MessageBox.Show blocks until the user presses OK.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
                return;
            }
        }
        /// <summary>
        /// Handles editing in slot 2's second grid and wires the cbSlot2_*2 handler set. Apart from
        /// the suffix, its logic matches the other handlers in this file, so a change to one branch
        /// usually needs the same change in all seven methods.
        /// </summary>
        private void Slot2dataGridView2_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            int iColumn = ((DataGridView)sender).CurrentCell.ColumnIndex;
            int iRow = ((DataGridView)sender).CurrentCell.RowIndex;
            TextBox tbSlot2;
            ComboBox cbSlot2;

            try
            {
                // Function, Range, Speed, AlarmMode and AlarmOut get the ComboBox treatment. For
                // any other column the editor is assumed to be a TextBox.
                if (((DataGridView)sender).Columns[iColumn].Name == "Function" || ((DataGridView)sender).Columns[iColumn].Name == "Range"
                    || ((DataGridView)sender).Columns[iColumn].Name == "Speed" || ((DataGridView)sender).Columns[iColumn].Name == "AlarmMode"
                    || ((DataGridView)sender).Columns[iColumn].Name == "AlarmOut")
                {
                    cbSlot2 = e.Control as ComboBox;
                    if (cbSlot2 != null)
                    {
                        // The remove-then-add pair keeps one SelectedIndexChanged subscription on
                        // the shared ComboBox. For example, after three list edits the handler
                        // still fires once per selection change, not three times.
                        cbSlot2.SelectedIndexChanged -= new EventHandler(cbSlot2_SelectedIndexChanged2);
                        cbSlot2.SelectedIndexChanged += new EventHandler(cbSlot2_SelectedIndexChanged2);
                    }
                }
                else if (((DataGridView)sender).Columns[iColumn].Name == "Gain(M)" || ((DataGridView)sender).Columns[iColumn].Name == "Offset(B)"
                    || ((DataGridView)sender).Columns[iColumn].Name == "Low" || ((DataGridView)sender).Columns[iColumn].Name == "High")
                {
                    tbSlot2 = e.Control as TextBox;
                    if (tbSlot2 != null)
                    {
                        // The four removals run before the two additions. If a Label edit preceded
                        // this one, cbSlot2Label_KeyPress2 is dropped and only cbSlot2_KeyPress2
                        // then sees the keys.
                        tbSlot2.KeyPress -= new KeyPressEventHandler(cbSlot2_KeyPress2);
                        tbSlot2.TextChanged -= new EventHandler(cbSlot2_TextChanged2);
                        tbSlot2.KeyPress -= new KeyPressEventHandler(cbSlot2Label_KeyPress2);
                        tbSlot2.KeyPress -= new KeyPressEventHandler(cbSlot2Note_KeyPress2);
                        tbSlot2.KeyPress += new KeyPressEventHandler(cbSlot2_KeyPress2);
                        tbSlot2.TextChanged += new EventHandler(cbSlot2_TextChanged2);
                    }
                }
                else if (((DataGridView)sender).Columns[iColumn].Name == "Unit")
                {
                    // The Unit column leaves the editor with no handler from this set.
                    tbSlot2 = e.Control as TextBox;
                    if (tbSlot2 != null)
                    {
                        tbSlot2.KeyPress -= new KeyPressEventHandler(cbSlot2_KeyPress2);
                        tbSlot2.TextChanged -= new EventHandler(cbSlot2_TextChanged2);
                        tbSlot2.KeyPress -= new KeyPressEventHandler(cbSlot2Label_KeyPress2);
                        tbSlot2.KeyPress -= new KeyPressEventHandler(cbSlot2Note_KeyPress2);
                    }
                }
                else if (((DataGridView)sender).Columns[iColumn].Name == "Label")
                {
                    tbSlot2 = e.Control as TextBox;
                    if (tbSlot2 != null)
                    {
                        // The Label branch also drops the generic TextChanged handler. Text edits
                        // in a Label cell therefore do not reach cbSlot2_TextChanged2.
                        tbSlot2.KeyPress -= new KeyPressEventHandler(cbSlot2_KeyPress2);
                        tbSlot2.TextChanged -= new EventHandler(cbSlot2_TextChanged2);
                        tbSlot2.KeyPress -= new KeyPressEventHandler(cbSlot2Note_KeyPress2);
                        tbSlot2.KeyPress -= new KeyPressEventHandler(cbSlot2Label_KeyPress2);
                        tbSlot2.KeyPress += new KeyPressEventHandler(cbSlot2Label_KeyPress2);
                    }
                }
                else
                {
                    // Columns not matched above receive the Note KeyPress handler.
                    tbSlot2 = e.Control as TextBox;
                    if (tbSlot2 != null)
                    {
                        tbSlot2.KeyPress -= new KeyPressEventHandler(cbSlot2_KeyPress2);
                        tbSlot2.TextChanged -= new EventHandler(cbSlot2_TextChanged2);
                        tbSlot2.KeyPress -= new KeyPressEventHandler(cbSlot2Note_KeyPress2);
                        tbSlot2.KeyPress += new KeyPressEventHandler(cbSlot2Note_KeyPress2);
                    }
                }
            }
            catch (Exception ex)
            {
                int iM;
                // The same language switch as the other handlers: 1 and 2 select Chinese titles,
                // and every other value gets ERROR.
                iM = Global.Languare;
                switch (iM)
                {
                    case 1:  // 正體中文
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
                return;
            }
        }
        /// <summary>
        /// Handles editing in slot 2's third grid with the cbSlot2_*3 handler set. Its branches are
        /// chosen by column name in the same order as the others: list columns, then Gain(M),
        /// Offset(B), Low and High, then Unit, then Label, then everything else.
        /// </summary>
        private void Slot2dataGridView3_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            int iColumn = ((DataGridView)sender).CurrentCell.ColumnIndex;
            int iRow = ((DataGridView)sender).CurrentCell.RowIndex;
            TextBox tbSlot2;
            ComboBox cbSlot2;

            try
            {
                if (((DataGridView)sender).Columns[iColumn].Name == "Function" || ((DataGridView)sender).Columns[iColumn].Name == "Range"
                    || ((DataGridView)sender).Columns[iColumn].Name == "Speed" || ((DataGridView)sender).Columns[iColumn].Name == "AlarmMode"
                    || ((DataGridView)sender).Columns[iColumn].Name == "AlarmOut")
                {
                    // A null result from the cast leaves the control untouched, so a list-named
                    // column with a non-ComboBox editor gets no handler.
                    cbSlot2 = e.Control as ComboBox;
                    if (cbSlot2 != null)
                    {
                        cbSlot2.SelectedIndexChanged -= new EventHandler(cbSlot2_SelectedIndexChanged3);
                        cbSlot2.SelectedIndexChanged += new EventHandler(cbSlot2_SelectedIndexChanged3);
                    }
                }
                else if (((DataGridView)sender).Columns[iColumn].Name == "Gain(M)" || ((DataGridView)sender).Columns[iColumn].Name == "Offset(B)"
                    || ((DataGridView)sender).Columns[iColumn].Name == "Low" || ((DataGridView)sender).Columns[iColumn].Name == "High")
                {
                    tbSlot2 = e.Control as TextBox;
                    if (tbSlot2 != null)
                    {
                        // Both the KeyPress and TextChanged handlers are detached and reattached.
                        // A TextChanged subscription stacked by earlier edits would run once per
                        // stacked copy on every character typed.
                        tbSlot2.KeyPress -= new KeyPressEventHandler(cbSlot2_KeyPress3);
                        tbSlot2.TextChanged -= new EventHandler(cbSlot2_TextChanged3);
                        tbSlot2.KeyPress -= new KeyPressEventHandler(cbSlot2Label_KeyPress3);
                        tbSlot2.KeyPress -= new KeyPressEventHandler(cbSlot2Note_KeyPress3);
                        tbSlot2.KeyPress += new KeyPressEventHandler(cbSlot2_KeyPress3);
                        tbSlot2.TextChanged += new EventHandler(cbSlot2_TextChanged3);
                    }
                }
                else if (((DataGridView)sender).Columns[iColumn].Name == "Unit")
                {
                    tbSlot2 = e.Control as TextBox;
                    if (tbSlot2 != null)
                    {
                        // Detach-only branch: the Unit editor keeps none of this grid's three
                        // KeyPress handlers or its TextChanged handler.
                        tbSlot2.KeyPress -= new KeyPressEventHandler(cbSlot2_KeyPress3);
                        tbSlot2.TextChanged -= new EventHandler(cbSlot2_TextChanged3);
                        tbSlot2.KeyPress -= new KeyPressEventHandler(cbSlot2Label_KeyPress3);
                        tbSlot2.KeyPress -= new KeyPressEventHandler(cbSlot2Note_KeyPress3);
                    }
                }
                else if (((DataGridView)sender).Columns[iColumn].Name == "Label")
                {
                    tbSlot2 = e.Control as TextBox;
                    if (tbSlot2 != null)
                    {
                        // The Note handler is removed so that a TextBox coming from a
                        // fallback-branch column stops applying that column's key handling in the
                        // Label cell.
                        tbSlot2.KeyPress -= new KeyPressEventHandler(cbSlot2_KeyPress3);
                        tbSlot2.TextChanged -= new EventHandler(cbSlot2_TextChanged3);
                        tbSlot2.KeyPress -= new KeyPressEventHandler(cbSlot2Note_KeyPress3);
                        tbSlot2.KeyPress -= new KeyPressEventHandler(cbSlot2Label_KeyPress3);
                        tbSlot2.KeyPress += new KeyPressEventHandler(cbSlot2Label_KeyPress3);
                    }
                }
                else
                {
                    // Fallback wiring for any other column name in slot 2's third grid.
                    tbSlot2 = e.Control as TextBox;
                    if (tbSlot2 != null)
                    {
                        tbSlot2.KeyPress -= new KeyPressEventHandler(cbSlot2_KeyPress3);
                        tbSlot2.TextChanged -= new EventHandler(cbSlot2_TextChanged3);
                        tbSlot2.KeyPress -= new KeyPressEventHandler(cbSlot2Note_KeyPress3);
                        tbSlot2.KeyPress += new KeyPressEventHandler(cbSlot2Note_KeyPress3);
                    }
                }
            }
            catch (Exception ex)
            {
                int iM;
                // The localized title uses Global.Languare as read at the moment of the failure,
                // so a language switch made earlier is reflected.
                iM = Global.Languare;
                switch (iM)
                {
                    case 1:  // 正體中文
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
                return;
            }
        }
        /// <summary>
        /// Handles editing in slot 2's fourth grid using the cbSlot2_*4 handler set. It mirrors the
        /// slot 1 grid 4 handler at the top of the file, which uses the cbSlot1_*4 set instead.
        /// </summary>
        private void Slot2dataGridView4_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            int iColumn = ((DataGridView)sender).CurrentCell.ColumnIndex;
            int iRow = ((DataGridView)sender).CurrentCell.RowIndex;
            TextBox tbSlot2;
            ComboBox cbSlot2;

            try
            {
                if (((DataGridView)sender).Columns[iColumn].Name == "Function" || ((DataGridView)sender).Columns[iColumn].Name == "Range"
                    || ((DataGridView)sender).Columns[iColumn].Name == "Speed" || ((DataGridView)sender).Columns[iColumn].Name == "AlarmMode"
                    || ((DataGridView)sender).Columns[iColumn].Name == "AlarmOut")
                {
                    cbSlot2 = e.Control as ComboBox;
                    if (cbSlot2 != null)
                    {
                        // The removal must come before the addition. Reversed, the addition would
                        // stack a second copy and the removal would then drop only one of them.
                        cbSlot2.SelectedIndexChanged -= new EventHandler(cbSlot2_SelectedIndexChanged4);
                        cbSlot2.SelectedIndexChanged += new EventHandler(cbSlot2_SelectedIndexChanged4);
                    }
                }
                else if (((DataGridView)sender).Columns[iColumn].Name == "Gain(M)" || ((DataGridView)sender).Columns[iColumn].Name == "Offset(B)"
                    || ((DataGridView)sender).Columns[iColumn].Name == "Low" || ((DataGridView)sender).Columns[iColumn].Name == "High")
                {
                    tbSlot2 = e.Control as TextBox;
                    if (tbSlot2 != null)
                    {
                        // Gain(M), Offset(B), Low and High in this grid get cbSlot2_KeyPress4 and
                        // cbSlot2_TextChanged4 once each, after every handler from this set that
                        // another column could have left behind is removed.
                        tbSlot2.KeyPress -= new KeyPressEventHandler(cbSlot2_KeyPress4);
                        tbSlot2.TextChanged -= new EventHandler(cbSlot2_TextChanged4);
                        tbSlot2.KeyPress -= new KeyPressEventHandler(cbSlot2Label_KeyPress4);
                        tbSlot2.KeyPress -= new KeyPressEventHandler(cbSlot2Note_KeyPress4);
                        tbSlot2.KeyPress += new KeyPressEventHandler(cbSlot2_KeyPress4);
                        tbSlot2.TextChanged += new EventHandler(cbSlot2_TextChanged4);
                    }
                }
                else if (((DataGridView)sender).Columns[iColumn].Name == "Unit")
                {
                    tbSlot2 = e.Control as TextBox;
                    if (tbSlot2 != null)
                    {
                        // Unit cells keep no key or text handlers from this grid.
                        tbSlot2.KeyPress -= new KeyPressEventHandler(cbSlot2_KeyPress4);
                        tbSlot2.TextChanged -= new EventHandler(cbSlot2_TextChanged4);
                        tbSlot2.KeyPress -= new KeyPressEventHandler(cbSlot2Label_KeyPress4);
                        tbSlot2.KeyPress -= new KeyPressEventHandler(cbSlot2Note_KeyPress4);
                    }
                }
                else if (((DataGridView)sender).Columns[iColumn].Name == "Label")
                {
                    tbSlot2 = e.Control as TextBox;
                    if (tbSlot2 != null)
                    {
                        // Label cells end with exactly one cbSlot2Label_KeyPress4 subscription.
                        tbSlot2.KeyPress -= new KeyPressEventHandler(cbSlot2_KeyPress4);
                        tbSlot2.TextChanged -= new EventHandler(cbSlot2_TextChanged4);
                        tbSlot2.KeyPress -= new KeyPressEventHandler(cbSlot2Note_KeyPress4);
                        tbSlot2.KeyPress -= new KeyPressEventHandler(cbSlot2Label_KeyPress4);
                        tbSlot2.KeyPress += new KeyPressEventHandler(cbSlot2Label_KeyPress4);
                    }
                }
                else
                {
                    tbSlot2 = e.Control as TextBox;
                    if (tbSlot2 != null)
                    {
                        // The fallback branch removes the generic pair and the Note handler, then
                        // attaches the Note handler.
                        tbSlot2.KeyPress -= new KeyPressEventHandler(cbSlot2_KeyPress4);
                        tbSlot2.TextChanged -= new EventHandler(cbSlot2_TextChanged4);
                        tbSlot2.KeyPress -= new KeyPressEventHandler(cbSlot2Note_KeyPress4);
                        tbSlot2.KeyPress += new KeyPressEventHandler(cbSlot2Note_KeyPress4);
                    }
                }
            }
            catch (Exception ex)
            {
                int iM;
                // The error path follows the same layout as every other handler here: a localized
                // title, the exception text, an OK button and an error icon.
                iM = Global.Languare;
                switch (iM)
                {
                    case 1:  // 正體中文
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // Invoke takes the bool as its argument array, so FormTopMost receives true on the
                // first call and false on the second.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
                return;
            }
        }
        /// <summary>
        /// Handles editing in slot 3's first grid with the cbSlot3_*1 handler set. It completes the
        /// file's seven methods, all built from identical branch logic with different handler
        /// suffixes.
        /// </summary>
        private void Slot3dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            int iColumn = ((DataGridView)sender).CurrentCell.ColumnIndex;
            int iRow = ((DataGridView)sender).CurrentCell.RowIndex;
            TextBox tbSlot3;
            ComboBox cbSlot3;

            try
            {
                if (((DataGridView)sender).Columns[iColumn].Name == "Function" || ((DataGridView)sender).Columns[iColumn].Name == "Range"
                    || ((DataGridView)sender).Columns[iColumn].Name == "Speed" || ((DataGridView)sender).Columns[iColumn].Name == "AlarmMode"
                    || ((DataGridView)sender).Columns[iColumn].Name == "AlarmOut")
                {
                    // The five list columns get the slot 3 SelectedIndexChanged handler, detached
                    // and reattached so the reused ComboBox carries one copy.
                    cbSlot3 = e.Control as ComboBox;
                    if (cbSlot3 != null)
                    {
                        cbSlot3.SelectedIndexChanged -= new EventHandler(cbSlot3_SelectedIndexChanged1);
                        cbSlot3.SelectedIndexChanged += new EventHandler(cbSlot3_SelectedIndexChanged1);
                    }
                }
                else if (((DataGridView)sender).Columns[iColumn].Name == "Gain(M)" || ((DataGridView)sender).Columns[iColumn].Name == "Offset(B)"
                    || ((DataGridView)sender).Columns[iColumn].Name == "Low" || ((DataGridView)sender).Columns[iColumn].Name == "High")
                {
                    tbSlot3 = e.Control as TextBox;
                    if (tbSlot3 != null)
                    {
                        // All three KeyPress handlers of this set, plus its TextChanged handler,
                        // are detached before the generic pair is attached. After this branch the
                        // control holds exactly cbSlot3_KeyPress1 and cbSlot3_TextChanged1 from
                        // this set.
                        tbSlot3.KeyPress -= new KeyPressEventHandler(cbSlot3_KeyPress1);
                        tbSlot3.TextChanged -= new EventHandler(cbSlot3_TextChanged1);
                        tbSlot3.KeyPress -= new KeyPressEventHandler(cbSlot3Label_KeyPress1);
                        tbSlot3.KeyPress -= new KeyPressEventHandler(cbSlot3Note_KeyPress1);
                        tbSlot3.KeyPress += new KeyPressEventHandler(cbSlot3_KeyPress1);
                        tbSlot3.TextChanged += new EventHandler(cbSlot3_TextChanged1);
                    }
                }
                else if (((DataGridView)sender).Columns[iColumn].Name == "Unit")
                {
                    tbSlot3 = e.Control as TextBox;
                    if (tbSlot3 != null)
                    {
                        // For Unit, every handler of the cbSlot3_*1 set is removed and nothing is
                        // added.
                        tbSlot3.KeyPress -= new KeyPressEventHandler(cbSlot3_KeyPress1);
                        tbSlot3.TextChanged -= new EventHandler(cbSlot3_TextChanged1);
                        tbSlot3.KeyPress -= new KeyPressEventHandler(cbSlot3Label_KeyPress1);
                        tbSlot3.KeyPress -= new KeyPressEventHandler(cbSlot3Note_KeyPress1);
                    }
                }
                else if (((DataGridView)sender).Columns[iColumn].Name == "Label")
                {
                    tbSlot3 = e.Control as TextBox;
                    if (tbSlot3 != null)
                    {
                        // Label cells drop the generic and Note handlers and end with one Label
                        // KeyPress handler.
                        tbSlot3.KeyPress -= new KeyPressEventHandler(cbSlot3_KeyPress1);
                        tbSlot3.TextChanged -= new EventHandler(cbSlot3_TextChanged1);
                        tbSlot3.KeyPress -= new KeyPressEventHandler(cbSlot3Note_KeyPress1);
                        tbSlot3.KeyPress -= new KeyPressEventHandler(cbSlot3Label_KeyPress1);
                        tbSlot3.KeyPress += new KeyPressEventHandler(cbSlot3Label_KeyPress1);
                    }
                }
                else
                {
                    tbSlot3 = e.Control as TextBox;
                    if (tbSlot3 != null)
                    {
                        // Any other column gets the Note KeyPress handler attached once.
                        tbSlot3.KeyPress -= new KeyPressEventHandler(cbSlot3_KeyPress1);
                        tbSlot3.TextChanged -= new EventHandler(cbSlot3_TextChanged1);
                        tbSlot3.KeyPress -= new KeyPressEventHandler(cbSlot3Note_KeyPress1);
                        tbSlot3.KeyPress += new KeyPressEventHandler(cbSlot3Note_KeyPress1);
                    }
                }
            }
            catch (Exception ex)
            {
                int iM;
                // A failure anywhere in the wiring above lands here, shows one message box and
                // ends the method.
                iM = Global.Languare;
                switch (iM)
                {
                    case 1:  // 正體中文
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // The final pair of FormTopMost calls runs in the same true-then-false order as in
                // the other six handlers.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
                return;
            }
        }
    }
}
