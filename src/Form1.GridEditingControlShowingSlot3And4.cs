/*
 * Six DataGridView EditingControlShowing handlers route each cell edit to a per-grid set of event
 * handlers, chosen by the current column's Name. They cover Slot 3 grids 2 to 4 and Slot 4 grids 1
 * to 3. The Function, Range, Speed, AlarmMode and AlarmOut combo columns get the grid's
 * SelectedIndexChanged handler. Gain(M), Offset(B), Low and High get a KeyPress and a TextChanged
 * handler, Label gets its own key filter, Unit gets none, and any other column gets the note key
 * filter. Each method detaches a handler before attaching it, because the grid reuses one editor
 * per cell type. Failures raise a message box captioned by Global.Languare, followed by two
 * FormTopMost calls.
 */
using System;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Timers;
using System.Windows.Forms;
using NationalInstruments.UI;
using System.Data.SqlClient;
using System.Security.AccessControl;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs each time Slot3dataGridView2 opens an editor for a cell, before the editor gets
        /// focus. Every handler it wires carries the suffix 2, so the edits of this grid reach only
        /// the cbSlot3_*2 handler set. Hooking this method to a different grid would send that
        /// grid's edits to the same set.
        /// </summary>
        private void Slot3dataGridView2_EditingControlShowing(object sender, System.Windows.Forms.DataGridViewEditingControlShowingEventArgs e)
        {
          
            // The column index is taken from CurrentCell, the cell whose editor is being shown.
            // Both reads sit before the try, so an exception raised here is not handled by the
            // message-box block below and goes back to the grid's event call.
            int col = ((DataGridView)sender).CurrentCell.ColumnIndex;
            int row = ((DataGridView)sender).CurrentCell.RowIndex;

            // The try covers every cast and subscription below. An exception from any of them is
            // reported through the localized message box rather than leaving this event handler.
            try
            {
                // The note key filter comes off the shared TextBox first, so only the final
                // branch puts it back, once.
                TextBox noteCell = e.Control as TextBox;
                // e.Control is a TextBox only when a text column is being edited. For combo
                // columns the as-cast yields null and this removal is skipped, so a ComboBox
                // editor never has key handlers touched here.
                if (noteCell != null)
                {
                    // Removing a delegate that is not in the invocation list does nothing. That
                    // lets this line run on every edit, whether or not the previous cell left the
                    // note filter attached.
                    noteCell.KeyPress -= new KeyPressEventHandler(cbSlot3Note_KeyPress2);
                }
                // The test is an ordinal, case-sensitive == on the column's Name, not its header
                // text. A column named "function" would miss this branch and drop through to the
                // final else.
                if (((DataGridView)sender).Columns[col].Name == "Function")
                {
                    // For a combo column the grid supplies a ComboBox-derived editor. The as-cast
                    // leaves combo null for any other editor type, and then nothing is wired for
                    // this edit.
                    ComboBox combo = e.Control as ComboBox;
                    if (combo != null)
                    {
                        // The -= then += pair keeps exactly one subscription. The grid hands out
                        // the same ComboBox editor again for later combo cells, so a bare += would
                        // stack copies. For example, three edits would make one selection change
                        // call cbSlot3_SelectedIndexChanged2 three times.
                        combo.SelectedIndexChanged -= new EventHandler(cbSlot3_SelectedIndexChanged2);
                        combo.SelectedIndexChanged += new EventHandler(cbSlot3_SelectedIndexChanged2);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "Range")
                {
                    ComboBox combo = e.Control as ComboBox;
                    if (combo != null)
                    {
                        combo.SelectedIndexChanged -= new EventHandler(cbSlot3_SelectedIndexChanged2);
                        combo.SelectedIndexChanged += new EventHandler(cbSlot3_SelectedIndexChanged2);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "Speed")
                {
                    ComboBox combo = e.Control as ComboBox;
                    if (combo != null)
                    {
                        combo.SelectedIndexChanged -= new EventHandler(cbSlot3_SelectedIndexChanged2);
                        combo.SelectedIndexChanged += new EventHandler(cbSlot3_SelectedIndexChanged2);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "AlarmMode")
                {
                    ComboBox combo = e.Control as ComboBox;
                    if (combo != null)
                    {
                        combo.SelectedIndexChanged -= new EventHandler(cbSlot3_SelectedIndexChanged2);
                        combo.SelectedIndexChanged += new EventHandler(cbSlot3_SelectedIndexChanged2);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "AlarmOut")
                {
                    ComboBox combo = e.Control as ComboBox;
                    if (combo != null)
                    {
                        combo.SelectedIndexChanged -= new EventHandler(cbSlot3_SelectedIndexChanged2);
                        combo.SelectedIndexChanged += new EventHandler(cbSlot3_SelectedIndexChanged2);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "Gain(M)")
                {
                    TextBox cell = e.Control as TextBox;
                    if (cell != null)
                    {
                        // One editing TextBox serves all text columns of this grid. Without these
                        // removals, a filter attached while editing Label would still be live when
                        // a Gain(M) cell is edited next.
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot3_KeyPress2);
                        cell.TextChanged -= new EventHandler(cbSlot3_TextChanged2);
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot3Label_KeyPress2);
                        // Adding after the removals leaves one copy of each. Editing Gain(M) twice
                        // in a row still yields a single cbSlot3_KeyPress2 call per key.
                        cell.KeyPress += new KeyPressEventHandler(cbSlot3_KeyPress2);
                        cell.TextChanged += new EventHandler(cbSlot3_TextChanged2);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "Offset(B)")
                {
                    TextBox cell = e.Control as TextBox;
                    if (cell != null)
                    {
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot3_KeyPress2);
                        cell.TextChanged -= new EventHandler(cbSlot3_TextChanged2);
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot3Label_KeyPress2);
                        cell.KeyPress += new KeyPressEventHandler(cbSlot3_KeyPress2);
                        cell.TextChanged += new EventHandler(cbSlot3_TextChanged2);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "Unit")
                {
                    TextBox cell = e.Control as TextBox;
                    if (cell != null)
                    {
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot3_KeyPress2);
                        cell.TextChanged -= new EventHandler(cbSlot3_TextChanged2);
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot3Label_KeyPress2);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "Low")
                {
                    TextBox cell = e.Control as TextBox;
                    if (cell != null)
                    {
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot3_KeyPress2);
                        cell.TextChanged -= new EventHandler(cbSlot3_TextChanged2);
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot3Label_KeyPress2);
                        cell.KeyPress += new KeyPressEventHandler(cbSlot3_KeyPress2);
                        cell.TextChanged += new EventHandler(cbSlot3_TextChanged2);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "High")
                {
                    TextBox cell = e.Control as TextBox;
                    if (cell != null)
                    {
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot3_KeyPress2);
                        cell.TextChanged -= new EventHandler(cbSlot3_TextChanged2);
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot3Label_KeyPress2);
                        cell.KeyPress += new KeyPressEventHandler(cbSlot3_KeyPress2);
                        cell.TextChanged += new EventHandler(cbSlot3_TextChanged2);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "Label")
                {
                    TextBox cell = e.Control as TextBox;
                    if (cell != null)
                    {
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot3_KeyPress2);
                        cell.TextChanged -= new EventHandler(cbSlot3_TextChanged2);
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot3Label_KeyPress2);
                        // The Label filter was removed on the line above, so this add leaves
                        // exactly one copy, however many Label cells were edited before.
                        cell.KeyPress += new KeyPressEventHandler(cbSlot3Label_KeyPress2);
                    }
                }
                else 
                {
                    TextBox cell = e.Control as TextBox;
                    if (cell != null)
                    {
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot3_KeyPress2);
                        cell.TextChanged -= new EventHandler(cbSlot3_TextChanged2);
                        // The note filter was taken off before the if chain, so this add keeps a
                        // single copy even when note cells are edited one after another on the
                        // reused TextBox.
                        cell.KeyPress += new KeyPressEventHandler(cbSlot3Note_KeyPress2);
                    }
                }
            }
            catch(Exception ex)
            {
                // Only the caption depends on Global.Languare. The body is ex.Message in every
                // case, so the text itself is never translated.
                switch (Global.Languare)
                {
                    case (int)Form1.MultiLanguage.Chinese_T:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Form1.MultiLanguage.Chinese_S:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Form1.MultiLanguage.English:
                    // The default label shares the English case, so any language value other than
                    // Chinese_T and Chinese_S gets the "ERROR" caption.
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // MessageBox.Show is modal, so these calls run only after the user closes the
                // dialog. FormTopMost is called with true and then false, in that order. Invoke
                // from the owning UI thread runs the delegate immediately.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
        /// <summary>
        /// Same routing as the grid 2 handler, but for Slot3dataGridView3. Every subscription uses
        /// the suffix 3 handlers, which keeps this grid's events apart from those of the other Slot
        /// 3 grids.
        /// </summary>
        private void Slot3dataGridView3_EditingControlShowing(object sender, System.Windows.Forms.DataGridViewEditingControlShowingEventArgs e)
        {
          
            // Both indices come from CurrentCell before the try. An exception thrown while reading
            // them reaches the grid's event call rather than the message box.
            int col = ((DataGridView)sender).CurrentCell.ColumnIndex;
            int row = ((DataGridView)sender).CurrentCell.RowIndex;

            try
            {
                // The note key filter comes off the shared TextBox first, so only the final
                // branch puts it back, once.
                TextBox noteCell = e.Control as TextBox;
                // The cast is null when a combo cell is being edited, so the note filter is only
                // ever detached from a TextBox editor.
                if (noteCell != null)
                {
                    // This detach runs before any branch is chosen. The final else can then add
                    // cbSlot3Note_KeyPress3 unconditionally, and every other text column ends up
                    // without it.
                    noteCell.KeyPress -= new KeyPressEventHandler(cbSlot3Note_KeyPress3);
                }
                // Matching is on the exact column Name, so renaming a column in the designer
                // silently moves it to another branch.
                if (((DataGridView)sender).Columns[col].Name == "Function")
                {
                    ComboBox combo = e.Control as ComboBox;
                    if (combo != null)
                    {
                        // The grid reuses its ComboBox editor, so the subscription is removed
                        // before it is added again. That way cbSlot3_SelectedIndexChanged3 fires
                        // once per selection change, not once per earlier edit.
                        combo.SelectedIndexChanged -= new EventHandler(cbSlot3_SelectedIndexChanged3);
                        combo.SelectedIndexChanged += new EventHandler(cbSlot3_SelectedIndexChanged3);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "Range")
                {
                    ComboBox combo = e.Control as ComboBox;
                    if (combo != null)
                    {
                        combo.SelectedIndexChanged -= new EventHandler(cbSlot3_SelectedIndexChanged3);
                        combo.SelectedIndexChanged += new EventHandler(cbSlot3_SelectedIndexChanged3);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "Speed")
                {
                    ComboBox combo = e.Control as ComboBox;
                    if (combo != null)
                    {
                        combo.SelectedIndexChanged -= new EventHandler(cbSlot3_SelectedIndexChanged3);
                        combo.SelectedIndexChanged += new EventHandler(cbSlot3_SelectedIndexChanged3);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "AlarmMode")
                {
                    ComboBox combo = e.Control as ComboBox;
                    if (combo != null)
                    {
                        combo.SelectedIndexChanged -= new EventHandler(cbSlot3_SelectedIndexChanged3);
                        combo.SelectedIndexChanged += new EventHandler(cbSlot3_SelectedIndexChanged3);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "AlarmOut")
                {
                    ComboBox combo = e.Control as ComboBox;
                    if (combo != null)
                    {
                        combo.SelectedIndexChanged -= new EventHandler(cbSlot3_SelectedIndexChanged3);
                        combo.SelectedIndexChanged += new EventHandler(cbSlot3_SelectedIndexChanged3);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "Gain(M)")
                {
                    TextBox cell = e.Control as TextBox;
                    if (cell != null)
                    {
                        // Without these removals, a Label edit followed by a Gain(M) edit on the
                        // shared TextBox would run both the Label filter and the Gain(M) filter on
                        // each key.
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot3_KeyPress3);
                        cell.TextChanged -= new EventHandler(cbSlot3_TextChanged3);
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot3Label_KeyPress3);
                        cell.KeyPress += new KeyPressEventHandler(cbSlot3_KeyPress3);
                        cell.TextChanged += new EventHandler(cbSlot3_TextChanged3);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "Offset(B)")
                {
                    TextBox cell = e.Control as TextBox;
                    if (cell != null)
                    {
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot3_KeyPress3);
                        cell.TextChanged -= new EventHandler(cbSlot3_TextChanged3);
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot3Label_KeyPress3);
                        cell.KeyPress += new KeyPressEventHandler(cbSlot3_KeyPress3);
                        cell.TextChanged += new EventHandler(cbSlot3_TextChanged3);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "Unit")
                {
                    TextBox cell = e.Control as TextBox;
                    if (cell != null)
                    {
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot3_KeyPress3);
                        cell.TextChanged -= new EventHandler(cbSlot3_TextChanged3);
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot3Label_KeyPress3);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "Low")
                {
                    TextBox cell = e.Control as TextBox;
                    if (cell != null)
                    {
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot3_KeyPress3);
                        cell.TextChanged -= new EventHandler(cbSlot3_TextChanged3);
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot3Label_KeyPress3);
                        cell.KeyPress += new KeyPressEventHandler(cbSlot3_KeyPress3);
                        cell.TextChanged += new EventHandler(cbSlot3_TextChanged3);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "High")
                {
                    TextBox cell = e.Control as TextBox;
                    if (cell != null)
                    {
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot3_KeyPress3);
                        cell.TextChanged -= new EventHandler(cbSlot3_TextChanged3);
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot3Label_KeyPress3);
                        cell.KeyPress += new KeyPressEventHandler(cbSlot3_KeyPress3);
                        cell.TextChanged += new EventHandler(cbSlot3_TextChanged3);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "Label")
                {
                    TextBox cell = e.Control as TextBox;
                    if (cell != null)
                    {
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot3_KeyPress3);
                        cell.TextChanged -= new EventHandler(cbSlot3_TextChanged3);
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot3Label_KeyPress3);
                        // Re-adding right after the removal leaves one cbSlot3Label_KeyPress3 in
                        // the list.
                        cell.KeyPress += new KeyPressEventHandler(cbSlot3Label_KeyPress3);
                    }
                }
                else 
                {
                    TextBox cell = e.Control as TextBox;
                    if (cell != null)
                    {
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot3_KeyPress3);
                        cell.TextChanged -= new EventHandler(cbSlot3_TextChanged3);
                        // This is the only place the note filter is attached. Because the top of
                        // the try removed it, at most one copy is live at a time.
                        cell.KeyPress += new KeyPressEventHandler(cbSlot3Note_KeyPress3);
                    }
                }
            }
            catch(Exception ex)
            {
                // The error caption follows Global.Languare. Traditional and Simplified Chinese
                // get their own captions, and everything else shows "ERROR".
                switch (Global.Languare)
                {
                    case (int)Form1.MultiLanguage.Chinese_T:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Form1.MultiLanguage.Chinese_S:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Form1.MultiLanguage.English:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // These run after the modal dialog closes: first FormTopMost(true), then
                // FormTopMost(false), both on the UI thread via Invoke.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
        /// <summary>
        /// Slot3dataGridView4's editor hook. It mirrors the other Slot 3 handlers line for line but
        /// wires only the suffix 4 handlers.
        /// </summary>
        private void Slot3dataGridView4_EditingControlShowing(object sender, System.Windows.Forms.DataGridViewEditingControlShowingEventArgs e)
        {
          
            // CurrentCell is read outside the try, so an exception at this point is not turned
            // into the localized message box.
            int col = ((DataGridView)sender).CurrentCell.ColumnIndex;
            int row = ((DataGridView)sender).CurrentCell.RowIndex;

            try
            {
                // The note key filter comes off the shared TextBox first, so only the final
                // branch puts it back, once.
                TextBox noteCell = e.Control as TextBox;
                // Only a TextBox editor can carry the note filter. A ComboBox editor makes
                // noteCell null and skips the removal.
                if (noteCell != null)
                {
                    // Detaching a handler that is not subscribed has no effect, so this runs on
                    // every edit without first checking what was attached before.
                    noteCell.KeyPress -= new KeyPressEventHandler(cbSlot3Note_KeyPress4);
                }
                // The if chain tests the Name of the current column in a fixed order, and the
                // first exact match wins.
                if (((DataGridView)sender).Columns[col].Name == "Function")
                {
                    ComboBox combo = e.Control as ComboBox;
                    if (combo != null)
                    {
                        // Removing before adding stops the reused ComboBox editor from collecting
                        // extra copies of cbSlot3_SelectedIndexChanged4 over many edits.
                        combo.SelectedIndexChanged -= new EventHandler(cbSlot3_SelectedIndexChanged4);
                        combo.SelectedIndexChanged += new EventHandler(cbSlot3_SelectedIndexChanged4);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "Range")
                {
                    ComboBox combo = e.Control as ComboBox;
                    if (combo != null)
                    {
                        combo.SelectedIndexChanged -= new EventHandler(cbSlot3_SelectedIndexChanged4);
                        combo.SelectedIndexChanged += new EventHandler(cbSlot3_SelectedIndexChanged4);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "Speed")
                {
                    ComboBox combo = e.Control as ComboBox;
                    if (combo != null)
                    {
                        combo.SelectedIndexChanged -= new EventHandler(cbSlot3_SelectedIndexChanged4);
                        combo.SelectedIndexChanged += new EventHandler(cbSlot3_SelectedIndexChanged4);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "AlarmMode")
                {
                    ComboBox combo = e.Control as ComboBox;
                    if (combo != null)
                    {
                        combo.SelectedIndexChanged -= new EventHandler(cbSlot3_SelectedIndexChanged4);
                        combo.SelectedIndexChanged += new EventHandler(cbSlot3_SelectedIndexChanged4);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "AlarmOut")
                {
                    ComboBox combo = e.Control as ComboBox;
                    if (combo != null)
                    {
                        combo.SelectedIndexChanged -= new EventHandler(cbSlot3_SelectedIndexChanged4);
                        combo.SelectedIndexChanged += new EventHandler(cbSlot3_SelectedIndexChanged4);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "Gain(M)")
                {
                    TextBox cell = e.Control as TextBox;
                    if (cell != null)
                    {
                        // The TextBox editor is reused across text columns, so handlers from the
                        // previous column stay attached unless they are removed here.
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot3_KeyPress4);
                        cell.TextChanged -= new EventHandler(cbSlot3_TextChanged4);
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot3Label_KeyPress4);
                        // After the removals, each handler is added once. Two Gain(M) edits in a
                        // row therefore still give one call per key and one per text change.
                        cell.KeyPress += new KeyPressEventHandler(cbSlot3_KeyPress4);
                        cell.TextChanged += new EventHandler(cbSlot3_TextChanged4);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "Offset(B)")
                {
                    TextBox cell = e.Control as TextBox;
                    if (cell != null)
                    {
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot3_KeyPress4);
                        cell.TextChanged -= new EventHandler(cbSlot3_TextChanged4);
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot3Label_KeyPress4);
                        cell.KeyPress += new KeyPressEventHandler(cbSlot3_KeyPress4);
                        cell.TextChanged += new EventHandler(cbSlot3_TextChanged4);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "Unit")
                {
                    TextBox cell = e.Control as TextBox;
                    if (cell != null)
                    {
                        // The note filter needs no removal here, because it was already removed
                        // before the if chain.
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot3_KeyPress4);
                        cell.TextChanged -= new EventHandler(cbSlot3_TextChanged4);
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot3Label_KeyPress4);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "Low")
                {
                    TextBox cell = e.Control as TextBox;
                    if (cell != null)
                    {
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot3_KeyPress4);
                        cell.TextChanged -= new EventHandler(cbSlot3_TextChanged4);
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot3Label_KeyPress4);
                        cell.KeyPress += new KeyPressEventHandler(cbSlot3_KeyPress4);
                        cell.TextChanged += new EventHandler(cbSlot3_TextChanged4);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "High")
                {
                    TextBox cell = e.Control as TextBox;
                    if (cell != null)
                    {
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot3_KeyPress4);
                        cell.TextChanged -= new EventHandler(cbSlot3_TextChanged4);
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot3Label_KeyPress4);
                        cell.KeyPress += new KeyPressEventHandler(cbSlot3_KeyPress4);
                        cell.TextChanged += new EventHandler(cbSlot3_TextChanged4);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "Label")
                {
                    TextBox cell = e.Control as TextBox;
                    if (cell != null)
                    {
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot3_KeyPress4);
                        cell.TextChanged -= new EventHandler(cbSlot3_TextChanged4);
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot3Label_KeyPress4);
                        // The same filter is removed just above, which keeps this add from
                        // creating a second copy.
                        cell.KeyPress += new KeyPressEventHandler(cbSlot3Label_KeyPress4);
                    }
                }
                else 
                {
                    TextBox cell = e.Control as TextBox;
                    if (cell != null)
                    {
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot3_KeyPress4);
                        cell.TextChanged -= new EventHandler(cbSlot3_TextChanged4);
                        // This add is matched by the removal at the top of the try, so only one
                        // note filter is ever attached.
                        cell.KeyPress += new KeyPressEventHandler(cbSlot3Note_KeyPress4);
                    }
                }
            }
            catch(Exception ex)
            {
                // The language code picks the caption, while ex.Message is shown unchanged in
                // every language.
                switch (Global.Languare)
                {
                    case (int)Form1.MultiLanguage.Chinese_T:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Form1.MultiLanguage.Chinese_S:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Form1.MultiLanguage.English:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // These two FormTopMost calls follow the dialog, with true first and false second,
                // because MessageBox.Show blocks until it is closed.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
        /// <summary>
        /// The first Slot 4 grid, Slot4dataGridView1, uses the same column routing as the Slot 3
        /// handlers. Every handler it wires is a cbSlot4_*1 method, so Slot 4 edits never reach the
        /// Slot 3 handler sets.
        /// </summary>
        private void Slot4dataGridView1_EditingControlShowing(object sender, System.Windows.Forms.DataGridViewEditingControlShowingEventArgs e)
        {
          
            // The column index drives every branch below. It is read from CurrentCell ahead of the
            // try, so a failure here is not caught by this method.
            int col = ((DataGridView)sender).CurrentCell.ColumnIndex;
            int row = ((DataGridView)sender).CurrentCell.RowIndex;

            try
            {
                // The note key filter comes off the shared TextBox first, so only the final
                // branch puts it back, once.
                TextBox noteCell = e.Control as TextBox;
                // A null noteCell means a combo cell is being edited, and the note filter removal
                // is skipped.
                if (noteCell != null)
                {
                    // The detach happens for every text column, so only the final else branch ends
                    // up with cbSlot4Note_KeyPress1 attached.
                    noteCell.KeyPress -= new KeyPressEventHandler(cbSlot4Note_KeyPress1);
                }
                // Names are compared exactly, so "Function" must match the column's Name property
                // letter for letter.
                if (((DataGridView)sender).Columns[col].Name == "Function")
                {
                    ComboBox combo = e.Control as ComboBox;
                    if (combo != null)
                    {
                        // The ComboBox editor is reused, and without the removal each edit would
                        // add another cbSlot4_SelectedIndexChanged1 call per selection change.
                        combo.SelectedIndexChanged -= new EventHandler(cbSlot4_SelectedIndexChanged1);
                        combo.SelectedIndexChanged += new EventHandler(cbSlot4_SelectedIndexChanged1);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "Range")
                {
                    ComboBox combo = e.Control as ComboBox;
                    if (combo != null)
                    {
                        combo.SelectedIndexChanged -= new EventHandler(cbSlot4_SelectedIndexChanged1);
                        combo.SelectedIndexChanged += new EventHandler(cbSlot4_SelectedIndexChanged1);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "Speed")
                {
                    ComboBox combo = e.Control as ComboBox;
                    if (combo != null)
                    {
                        combo.SelectedIndexChanged -= new EventHandler(cbSlot4_SelectedIndexChanged1);
                        combo.SelectedIndexChanged += new EventHandler(cbSlot4_SelectedIndexChanged1);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "AlarmMode")
                {
                    ComboBox combo = e.Control as ComboBox;
                    if (combo != null)
                    {
                        combo.SelectedIndexChanged -= new EventHandler(cbSlot4_SelectedIndexChanged1);
                        combo.SelectedIndexChanged += new EventHandler(cbSlot4_SelectedIndexChanged1);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "AlarmOut")
                {
                    ComboBox combo = e.Control as ComboBox;
                    if (combo != null)
                    {
                        combo.SelectedIndexChanged -= new EventHandler(cbSlot4_SelectedIndexChanged1);
                        combo.SelectedIndexChanged += new EventHandler(cbSlot4_SelectedIndexChanged1);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "Gain(M)")
                {
                    TextBox cell = e.Control as TextBox;
                    if (cell != null)
                    {
                        // These removals stop handlers left by an earlier Label or value-column
                        // edit from stacking on the reused TextBox.
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot4_KeyPress1);
                        cell.TextChanged -= new EventHandler(cbSlot4_TextChanged1);
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot4Label_KeyPress1);
                        // After this, the TextBox runs exactly one key filter and one TextChanged
                        // handler for this Gain(M) cell.
                        cell.KeyPress += new KeyPressEventHandler(cbSlot4_KeyPress1);
                        cell.TextChanged += new EventHandler(cbSlot4_TextChanged1);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "Offset(B)")
                {
                    TextBox cell = e.Control as TextBox;
                    if (cell != null)
                    {
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot4_KeyPress1);
                        cell.TextChanged -= new EventHandler(cbSlot4_TextChanged1);
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot4Label_KeyPress1);
                        cell.KeyPress += new KeyPressEventHandler(cbSlot4_KeyPress1);
                        cell.TextChanged += new EventHandler(cbSlot4_TextChanged1);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "Unit")
                {
                    TextBox cell = e.Control as TextBox;
                    if (cell != null)
                    {
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot4_KeyPress1);
                        cell.TextChanged -= new EventHandler(cbSlot4_TextChanged1);
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot4Label_KeyPress1);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "Low")
                {
                    TextBox cell = e.Control as TextBox;
                    if (cell != null)
                    {
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot4_KeyPress1);
                        cell.TextChanged -= new EventHandler(cbSlot4_TextChanged1);
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot4Label_KeyPress1);
                        cell.KeyPress += new KeyPressEventHandler(cbSlot4_KeyPress1);
                        cell.TextChanged += new EventHandler(cbSlot4_TextChanged1);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "High")
                {
                    TextBox cell = e.Control as TextBox;
                    if (cell != null)
                    {
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot4_KeyPress1);
                        cell.TextChanged -= new EventHandler(cbSlot4_TextChanged1);
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot4Label_KeyPress1);
                        cell.KeyPress += new KeyPressEventHandler(cbSlot4_KeyPress1);
                        cell.TextChanged += new EventHandler(cbSlot4_TextChanged1);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "Label")
                {
                    TextBox cell = e.Control as TextBox;
                    if (cell != null)
                    {
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot4_KeyPress1);
                        cell.TextChanged -= new EventHandler(cbSlot4_TextChanged1);
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot4Label_KeyPress1);
                        cell.KeyPress += new KeyPressEventHandler(cbSlot4Label_KeyPress1);
                    }
                }
                else 
                {
                    TextBox cell = e.Control as TextBox;
                    if (cell != null)
                    {
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot4_KeyPress1);
                        cell.TextChanged -= new EventHandler(cbSlot4_TextChanged1);
                        // The note filter was detached before the chain, so this leaves a single
                        // copy on the reused editor.
                        cell.KeyPress += new KeyPressEventHandler(cbSlot4Note_KeyPress1);
                    }
                }
            }
            catch(Exception ex)
            {
                // Global.Languare chooses among three captions, and any value other than the two
                // Chinese ones uses "ERROR".
                switch (Global.Languare)
                {
                    case (int)Form1.MultiLanguage.Chinese_T:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Form1.MultiLanguage.Chinese_S:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Form1.MultiLanguage.English:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // These run after the modal box is dismissed, in the order true then false, on the
                // UI thread.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
        /// <summary>
        /// Handles editor setup for Slot4dataGridView2 with the suffix 2 handlers of Slot 4. The
        /// branch logic is identical to that of the other five methods.
        /// </summary>
        private void Slot4dataGridView2_EditingControlShowing(object sender, System.Windows.Forms.DataGridViewEditingControlShowingEventArgs e)
        {
          
            // Reading CurrentCell sits outside the try, so exceptions here bypass the localized
            // error dialog.
            int col = ((DataGridView)sender).CurrentCell.ColumnIndex;
            int row = ((DataGridView)sender).CurrentCell.RowIndex;

            try
            {
                // The note key filter comes off the shared TextBox first, so only the final
                // branch puts it back, once.
                TextBox noteCell = e.Control as TextBox;
                // The TextBox cast fails for combo cells, which leaves their editor's handlers
                // untouched by this removal.
                if (noteCell != null)
                {
                    noteCell.KeyPress -= new KeyPressEventHandler(cbSlot4Note_KeyPress2);
                }
                // The first matching column Name decides the wiring, and no two branches can match
                // the same name.
                if (((DataGridView)sender).Columns[col].Name == "Function")
                {
                    ComboBox combo = e.Control as ComboBox;
                    if (combo != null)
                    {
                        // Remove-then-add keeps a single cbSlot4_SelectedIndexChanged2 on the
                        // reused ComboBox editor. Range, Speed, AlarmMode and AlarmOut below do
                        // the same.
                        combo.SelectedIndexChanged -= new EventHandler(cbSlot4_SelectedIndexChanged2);
                        combo.SelectedIndexChanged += new EventHandler(cbSlot4_SelectedIndexChanged2);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "Range")
                {
                    ComboBox combo = e.Control as ComboBox;
                    if (combo != null)
                    {
                        combo.SelectedIndexChanged -= new EventHandler(cbSlot4_SelectedIndexChanged2);
                        combo.SelectedIndexChanged += new EventHandler(cbSlot4_SelectedIndexChanged2);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "Speed")
                {
                    ComboBox combo = e.Control as ComboBox;
                    if (combo != null)
                    {
                        combo.SelectedIndexChanged -= new EventHandler(cbSlot4_SelectedIndexChanged2);
                        combo.SelectedIndexChanged += new EventHandler(cbSlot4_SelectedIndexChanged2);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "AlarmMode")
                {
                    ComboBox combo = e.Control as ComboBox;
                    if (combo != null)
                    {
                        combo.SelectedIndexChanged -= new EventHandler(cbSlot4_SelectedIndexChanged2);
                        combo.SelectedIndexChanged += new EventHandler(cbSlot4_SelectedIndexChanged2);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "AlarmOut")
                {
                    ComboBox combo = e.Control as ComboBox;
                    if (combo != null)
                    {
                        combo.SelectedIndexChanged -= new EventHandler(cbSlot4_SelectedIndexChanged2);
                        combo.SelectedIndexChanged += new EventHandler(cbSlot4_SelectedIndexChanged2);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "Gain(M)")
                {
                    TextBox cell = e.Control as TextBox;
                    if (cell != null)
                    {
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot4_KeyPress2);
                        cell.TextChanged -= new EventHandler(cbSlot4_TextChanged2);
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot4Label_KeyPress2);
                        cell.KeyPress += new KeyPressEventHandler(cbSlot4_KeyPress2);
                        cell.TextChanged += new EventHandler(cbSlot4_TextChanged2);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "Offset(B)")
                {
                    TextBox cell = e.Control as TextBox;
                    if (cell != null)
                    {
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot4_KeyPress2);
                        cell.TextChanged -= new EventHandler(cbSlot4_TextChanged2);
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot4Label_KeyPress2);
                        cell.KeyPress += new KeyPressEventHandler(cbSlot4_KeyPress2);
                        cell.TextChanged += new EventHandler(cbSlot4_TextChanged2);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "Unit")
                {
                    TextBox cell = e.Control as TextBox;
                    if (cell != null)
                    {
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot4_KeyPress2);
                        cell.TextChanged -= new EventHandler(cbSlot4_TextChanged2);
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot4Label_KeyPress2);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "Low")
                {
                    TextBox cell = e.Control as TextBox;
                    if (cell != null)
                    {
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot4_KeyPress2);
                        cell.TextChanged -= new EventHandler(cbSlot4_TextChanged2);
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot4Label_KeyPress2);
                        cell.KeyPress += new KeyPressEventHandler(cbSlot4_KeyPress2);
                        cell.TextChanged += new EventHandler(cbSlot4_TextChanged2);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "High")
                {
                    TextBox cell = e.Control as TextBox;
                    if (cell != null)
                    {
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot4_KeyPress2);
                        cell.TextChanged -= new EventHandler(cbSlot4_TextChanged2);
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot4Label_KeyPress2);
                        cell.KeyPress += new KeyPressEventHandler(cbSlot4_KeyPress2);
                        cell.TextChanged += new EventHandler(cbSlot4_TextChanged2);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "Label")
                {
                    TextBox cell = e.Control as TextBox;
                    if (cell != null)
                    {
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot4_KeyPress2);
                        cell.TextChanged -= new EventHandler(cbSlot4_TextChanged2);
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot4Label_KeyPress2);
                        cell.KeyPress += new KeyPressEventHandler(cbSlot4Label_KeyPress2);
                    }
                }
                else 
                {
                    TextBox cell = e.Control as TextBox;
                    if (cell != null)
                    {
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot4_KeyPress2);
                        cell.TextChanged -= new EventHandler(cbSlot4_TextChanged2);
                        // Paired with the removal at the top of the try, this add keeps the note
                        // filter to one copy.
                        cell.KeyPress += new KeyPressEventHandler(cbSlot4Note_KeyPress2);
                    }
                }
            }
            catch(Exception ex)
            {
                // The caption is localized by Global.Languare, and the message is the exception's
                // own text.
                switch (Global.Languare)
                {
                    case (int)Form1.MultiLanguage.Chinese_T:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Form1.MultiLanguage.Chinese_S:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Form1.MultiLanguage.English:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // FormTopMost is called with true and then false after the dialog closes, through
                // Invoke on the form.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
        /// <summary>
        /// Editor hook for Slot4dataGridView3, wired only to the suffix 3 handlers of Slot 4. The
        /// routing is the same as in the handlers above.
        /// </summary>
        private void Slot4dataGridView3_EditingControlShowing(object sender, System.Windows.Forms.DataGridViewEditingControlShowingEventArgs e)
        {
          
            // The column index picks the branch. It is read before the try, so exceptions from it
            // are not shown in the message box.
            int col = ((DataGridView)sender).CurrentCell.ColumnIndex;
            int row = ((DataGridView)sender).CurrentCell.RowIndex;

            try
            {
                // The note key filter comes off the shared TextBox first, so only the final
                // branch puts it back, once.
                TextBox noteCell = e.Control as TextBox;
                // Combo editors make noteCell null, so only TextBox editors lose the note filter
                // here.
                if (noteCell != null)
                {
                    noteCell.KeyPress -= new KeyPressEventHandler(cbSlot4Note_KeyPress3);
                }
                // The column Name must match exactly, since the comparison is ordinal and
                // case-sensitive.
                if (((DataGridView)sender).Columns[col].Name == "Function")
                {
                    ComboBox combo = e.Control as ComboBox;
                    if (combo != null)
                    {
                        // Removing first keeps exactly one cbSlot4_SelectedIndexChanged3 on the
                        // ComboBox editor, which the grid keeps reusing across combo cells.
                        combo.SelectedIndexChanged -= new EventHandler(cbSlot4_SelectedIndexChanged3);
                        combo.SelectedIndexChanged += new EventHandler(cbSlot4_SelectedIndexChanged3);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "Range")
                {
                    ComboBox combo = e.Control as ComboBox;
                    if (combo != null)
                    {
                        combo.SelectedIndexChanged -= new EventHandler(cbSlot4_SelectedIndexChanged3);
                        combo.SelectedIndexChanged += new EventHandler(cbSlot4_SelectedIndexChanged3);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "Speed")
                {
                    ComboBox combo = e.Control as ComboBox;
                    if (combo != null)
                    {
                        combo.SelectedIndexChanged -= new EventHandler(cbSlot4_SelectedIndexChanged3);
                        combo.SelectedIndexChanged += new EventHandler(cbSlot4_SelectedIndexChanged3);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "AlarmMode")
                {
                    ComboBox combo = e.Control as ComboBox;
                    if (combo != null)
                    {
                        combo.SelectedIndexChanged -= new EventHandler(cbSlot4_SelectedIndexChanged3);
                        combo.SelectedIndexChanged += new EventHandler(cbSlot4_SelectedIndexChanged3);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "AlarmOut")
                {
                    ComboBox combo = e.Control as ComboBox;
                    if (combo != null)
                    {
                        combo.SelectedIndexChanged -= new EventHandler(cbSlot4_SelectedIndexChanged3);
                        combo.SelectedIndexChanged += new EventHandler(cbSlot4_SelectedIndexChanged3);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "Gain(M)")
                {
                    TextBox cell = e.Control as TextBox;
                    if (cell != null)
                    {
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot4_KeyPress3);
                        cell.TextChanged -= new EventHandler(cbSlot4_TextChanged3);
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot4Label_KeyPress3);
                        cell.KeyPress += new KeyPressEventHandler(cbSlot4_KeyPress3);
                        cell.TextChanged += new EventHandler(cbSlot4_TextChanged3);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "Offset(B)")
                {
                    TextBox cell = e.Control as TextBox;
                    if (cell != null)
                    {
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot4_KeyPress3);
                        cell.TextChanged -= new EventHandler(cbSlot4_TextChanged3);
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot4Label_KeyPress3);
                        cell.KeyPress += new KeyPressEventHandler(cbSlot4_KeyPress3);
                        cell.TextChanged += new EventHandler(cbSlot4_TextChanged3);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "Unit")
                {
                    TextBox cell = e.Control as TextBox;
                    if (cell != null)
                    {
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot4_KeyPress3);
                        cell.TextChanged -= new EventHandler(cbSlot4_TextChanged3);
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot4Label_KeyPress3);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "Low")
                {
                    TextBox cell = e.Control as TextBox;
                    if (cell != null)
                    {
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot4_KeyPress3);
                        cell.TextChanged -= new EventHandler(cbSlot4_TextChanged3);
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot4Label_KeyPress3);
                        cell.KeyPress += new KeyPressEventHandler(cbSlot4_KeyPress3);
                        cell.TextChanged += new EventHandler(cbSlot4_TextChanged3);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "High")
                {
                    TextBox cell = e.Control as TextBox;
                    if (cell != null)
                    {
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot4_KeyPress3);
                        cell.TextChanged -= new EventHandler(cbSlot4_TextChanged3);
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot4Label_KeyPress3);
                        cell.KeyPress += new KeyPressEventHandler(cbSlot4_KeyPress3);
                        cell.TextChanged += new EventHandler(cbSlot4_TextChanged3);
                    }
                }
                else if (((DataGridView)sender).Columns[col].Name == "Label")
                {
                    TextBox cell = e.Control as TextBox;
                    if (cell != null)
                    {
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot4_KeyPress3);
                        cell.TextChanged -= new EventHandler(cbSlot4_TextChanged3);
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot4Label_KeyPress3);
                        cell.KeyPress += new KeyPressEventHandler(cbSlot4Label_KeyPress3);
                    }
                }
                else 
                {
                    TextBox cell = e.Control as TextBox;
                    if (cell != null)
                    {
                        cell.KeyPress -= new KeyPressEventHandler(cbSlot4_KeyPress3);
                        cell.TextChanged -= new EventHandler(cbSlot4_TextChanged3);
                        // This is the single note filter, because it was removed before the if
                        // chain.
                        cell.KeyPress += new KeyPressEventHandler(cbSlot4Note_KeyPress3);
                    }
                }
            }
            catch(Exception ex)
            {
                // Only the caption is localized. Anything other than Chinese_T or Chinese_S shows
                // "ERROR".
                switch (Global.Languare)
                {
                    case (int)Form1.MultiLanguage.Chinese_T:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Form1.MultiLanguage.Chinese_S:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Form1.MultiLanguage.English:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // After the modal box closes, FormTopMost runs with true and then false through
                // Invoke.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
    }
}
