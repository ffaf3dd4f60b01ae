/*
 * Filters and checks what the user types into the editing controls of the slot channel grids. When
 * the fourth slot-4 grid shows a cell editor, the column name decides which handlers go on it.
 * Gain(M), Offset(B), Low and High get a numeric key filter plus a text-change handler. Label gets
 * a letter-and-digit filter, Unit gets no handler, other text columns get a pass-through handler,
 * and drop-down columns get a selection handler. Key-press handlers reject single characters
 * before they reach the box. The slot-1 TextChanged handlers then test the whole text with
 * isNumber and roll back to the last accepted value, which is kept per grid in
 * Global.cbSlot1TextSave. When a grid handler throws, a message box appears with its caption in
 * the language set by Global.Languare, and then FormTopMost is invoked with true and then false.
 */
using System;
using System.Windows.Forms;
using System.Media;
using System.Runtime.InteropServices;
using NationalInstruments.UI;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.SS.Util;
using NationalInstruments.UI.WindowsForms;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs when the fourth slot-4 grid shows an editing control for a cell. DataGridView can
        /// hand the same TextBox or ComboBox back for later cells of the same kind. Each branch
        /// therefore first detaches the handlers it manages and then attaches only the ones the
        /// current column needs. Without the detach, a box reused across cells would pile up
        /// subscriptions, and each keystroke would run the same filter several times.
        /// </summary>
        void Slot4dataGridView4_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {

            // The column's Name, not its index, picks the branch below. A column renamed in the
            // designer drops into the final else branch and gets the pass-through handler instead
            // of its filter.
            int CIndex = ((DataGridView)sender).CurrentCell.ColumnIndex;
            int RIndex = ((DataGridView)sender).CurrentCell.RowIndex;

            try
            {

                // Drop-down columns get only a selection-change handler. Removing a delegate that
                // was never added does nothing, so remove-then-add leaves exactly one subscription
                // whether or not the control was wired before.
                if (((DataGridView)sender).Columns[CIndex].Name == "Function" || ((DataGridView)sender).Columns[CIndex].Name == "Range" || ((DataGridView)sender).Columns[CIndex].Name == "Speed" || ((DataGridView)sender).Columns[CIndex].Name == "AlarmMode" || ((DataGridView)sender).Columns[CIndex].Name == "AlarmOut")
                {
                    // The as-cast yields null when the editor is not a ComboBox, and the null
                    // check below then skips the wiring.
                    ComboBox cb = e.Control as ComboBox;

                    if (cb != null)
                    {
                        cb.SelectedIndexChanged -= new EventHandler(cbSlot4_SelectedIndexChanged4);
                        cb.SelectedIndexChanged += new EventHandler(cbSlot4_SelectedIndexChanged4);
                    }
                }
                else if (((DataGridView)sender).Columns[CIndex].Name == "Gain(M)" || ((DataGridView)sender).Columns[CIndex].Name == "Offset(B)" || ((DataGridView)sender).Columns[CIndex].Name == "Low" || ((DataGridView)sender).Columns[CIndex].Name == "High")
                {
                    // Numeric columns: the editor should be a TextBox. Any other control type
                    // gives null and is left unwired.
                    TextBox tb = e.Control as TextBox;

                    if (tb != null)
                    {
                        // Detaches the numeric filter, text handler, pass-through handler and
                        // Label filter together. The box then starts clean whatever column it
                        // served before, because delegates match on target and method even though
                        // new instances are created here.
                        tb.KeyPress -= new KeyPressEventHandler(cbSlot4_KeyPress4);
                        tb.TextChanged -= new EventHandler(cbSlot4_TextChanged4);
                        tb.KeyPress -= new KeyPressEventHandler(cbSlot4Note_KeyPress4);

                        tb.KeyPress -= new KeyPressEventHandler(cbSlot4Label_KeyPress4);

                        // Attaches the numeric key filter, so only digits, '.', 'e', 'E', '+', '-'
                        // and backspace reach the box.
                        tb.KeyPress += new KeyPressEventHandler(cbSlot4_KeyPress4);

                        // The text-change handler is attached only in this branch. Every other
                        // text branch detaches it, so Unit, Label and other columns never run it.
                        tb.TextChanged += new EventHandler(cbSlot4_TextChanged4);
                    }
                }
                else if (((DataGridView)sender).Columns[CIndex].Name == "Unit")
                {
                    // Unit branch: it only detaches, so Unit cells get no key filter and no text
                    // handler from this method.
                    TextBox tb = e.Control as TextBox;

                    if (tb != null)
                    {
                        tb.KeyPress -= new KeyPressEventHandler(cbSlot4_KeyPress4);
                        tb.TextChanged -= new EventHandler(cbSlot4_TextChanged4);
                        tb.KeyPress -= new KeyPressEventHandler(cbSlot4Note_KeyPress4);

                        tb.KeyPress -= new KeyPressEventHandler(cbSlot4Label_KeyPress4);
                    }
                }
                else if (((DataGridView)sender).Columns[CIndex].Name == "Label")
                {
                    // Label branch: same clearing as the numeric branch, followed by the Label
                    // filter alone.
                    TextBox tb = e.Control as TextBox;

                    if (tb != null)
                    {
                        tb.KeyPress -= new KeyPressEventHandler(cbSlot4_KeyPress4);
                        tb.TextChanged -= new EventHandler(cbSlot4_TextChanged4);
                        tb.KeyPress -= new KeyPressEventHandler(cbSlot4Note_KeyPress4);

                        tb.KeyPress -= new KeyPressEventHandler(cbSlot4Label_KeyPress4);
                        // Re-adding right after removing keeps one Label filter on the box even if
                        // this column was edited before.
                        tb.KeyPress += new KeyPressEventHandler(cbSlot4Label_KeyPress4);
                    }
                }
                else
                {
                    // Any other text column, such as free-text notes, lands here.
                    TextBox tb = e.Control as TextBox;

                    if (tb != null)
                    {
                        tb.KeyPress -= new KeyPressEventHandler(cbSlot4_KeyPress4);
                        tb.TextChanged -= new EventHandler(cbSlot4_TextChanged4);
                        tb.KeyPress -= new KeyPressEventHandler(cbSlot4Note_KeyPress4);
                        // The pass-through handler sets Handled to false and rejects nothing
                        // itself. Attaching it after the removals above is how these columns lose
                        // the numeric filter.
                        tb.KeyPress += new KeyPressEventHandler(cbSlot4Note_KeyPress4);
                    }
                }
            }
            catch (Exception ex)
            {
                // The caption follows Global.Languare compared with the Language enum values cast
                // to int. Any value not matching either Chinese case, English included, gets the
                // English caption. ex.Message is shown as the exception gives it.
                switch (Global.Languare)
                {
                    case ((int)Language.TraditionalChinese):
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case ((int)Language.SimplifiedChinese):
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case ((int)Language.English):
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // FormTopMost is run through Invoke twice, with true and then false. Invoke runs
                // the delegate on the thread that owns the form's handle and waits for it to
                // return, so the two calls happen in that order.
                this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Tests only which characters appear, not how they are arranged. Each allowed character
        /// raises Counter, and any other character ends the scan. Example: "-1.5e+3" has 7
        /// characters, all allowed, so Counter is 7, equals the length, and the result is true.
        /// "1-2e" also passes, since order is not checked.
        /// </summary>
        private bool isNumber(String s)
        {
            int Counter = 0;

            // Empty input gives a zero-length array: the loop never runs, Counter stays 0, equals
            // the length, and the method returns true. An emptied box therefore counts as valid.
            char[] NewS = s.ToCharArray();

            for (int i = 0; i < NewS.Length; i++)
            {
                // char.IsNumber accepts more than '0'–'9'. It also takes other Unicode numeric
                // characters such as superscript digits or vulgar fractions, so those pass as
                // well.
                if (char.IsNumber(NewS[i]) || NewS[i] == '.' || NewS[i] == 'e' || NewS[i] == 'E' || NewS[i] == '+' || NewS[i] == '-')
                {
                    Counter++;
                }
                else
                {
                    // -1 can never equal an array length, so one bad character forces false.
                    // Example: "12a" counts 2 and then hits 'a', leaving -1 against a length of 3.
                    // The break stops scanning because the result is already settled.
                    Counter = -1;
                    break;
                }
            }

            // Counter reaches the length only when every character passed the test above.
            if (Counter == NewS.Length)
                return true;
            else
                return false;
        }

        void Slot1dataGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Numeric key filter for the editors of slot 1, grid 1. Setting Handled to true stops the
        /// character from reaching the TextBox. Example: typing '7' leaves Handled false and the
        /// digit appears; typing 'x' sets it true and nothing is inserted.
        /// </summary>
        void cbSlot1_KeyPress1(object sender, KeyPressEventArgs e)
        {
            bool flag = false;

            // 8 is the backspace character, so deletion still works. Every other character outside
            // this list is swallowed, including control characters typed with Ctrl.
            if (char.IsNumber(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == 'e' || e.KeyChar == 'E' || e.KeyChar == '+' || e.KeyChar == '-' || e.KeyChar == 8)
            {
                flag = true;
            }
            else
            {
                flag = false;
            }

            // This handler only ever sets Handled to true and never resets it. If an earlier
            // handler on the same event already rejected the key, the rejection stands.
            if (flag == false)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same character set as cbSlot1_KeyPress1, for the second grid of slot 1. The numeric set
        /// is written out in sixteen copies across this file, one per slot and grid, so changing it
        /// means editing each copy.
        /// </summary>
        void cbSlot1_KeyPress2(object sender, KeyPressEventArgs e)
        {
            bool flag = false;

            if (char.IsNumber(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == 'e' || e.KeyChar == 'E' || e.KeyChar == '+' || e.KeyChar == '-' || e.KeyChar == 8)
            {
                flag = true;
            }
            else
            {
                flag = false;
            }

            if (flag == false)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Numeric key filter for the third grid of slot 1, with the same accepted characters and
        /// backspace code 8.
        /// </summary>
        void cbSlot1_KeyPress3(object sender, KeyPressEventArgs e)
        {
            bool flag = false;

            if (char.IsNumber(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == 'e' || e.KeyChar == 'E' || e.KeyChar == '+' || e.KeyChar == '-' || e.KeyChar == 8)
            {
                flag = true;
            }
            else
            {
                flag = false;
            }

            if (flag == false)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Numeric key filter for the fourth grid of slot 1. Only the event args are read, so it
        /// behaves the same whichever TextBox it is attached to.
        /// </summary>
        void cbSlot1_KeyPress4(object sender, KeyPressEventArgs e)
        {
            bool flag = false;

            if (char.IsNumber(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == 'e' || e.KeyChar == 'E' || e.KeyChar == '+' || e.KeyChar == '-' || e.KeyChar == 8)
            {
                flag = true;
            }
            else
            {
                flag = false;
            }

            if (flag == false)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Label key filter for slot 1, grid 1. It accepts char.IsNumber digits, ASCII letters,
        /// space, '.', '-', '_' and backspace (8). Example: typing "Temp_01" key by key passes
        /// every character, while '#' or 'é' is swallowed.
        /// </summary>
        void cbSlot1Label_KeyPress1(object sender, KeyPressEventArgs e)
        {
            bool flag = false;

            // The range tests compare UTF-16 code values, so 'A'–'Z' and 'a'–'z' cover exactly the
            // 52 ASCII letters. Accented and other-script letters fall outside and are rejected.
            if (char.IsNumber(e.KeyChar) || (e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= 'a' && e.KeyChar <= 'z') || (e.KeyChar == ' ' || e.KeyChar == '.' || e.KeyChar == '-' || e.KeyChar == '_' || e.KeyChar == 8))
            {
                flag = true;
            }
            else
            {
                flag = false;
            }

            if (flag == false)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Label filter for the second grid of slot 1, with the same accepted set as
        /// cbSlot1Label_KeyPress1.
        /// </summary>
        void cbSlot1Label_KeyPress2(object sender, KeyPressEventArgs e)
        {
            bool flag = false;

            if (char.IsNumber(e.KeyChar) || (e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= 'a' && e.KeyChar <= 'z') || (e.KeyChar == ' ' || e.KeyChar == '.' || e.KeyChar == '-' || e.KeyChar == '_' || e.KeyChar == 8))
            {
                flag = true;
            }
            else
            {
                flag = false;
            }

            if (flag == false)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Label filter for the third grid of slot 1. A rejected key is dropped without any sound
        /// or message.
        /// </summary>
        void cbSlot1Label_KeyPress3(object sender, KeyPressEventArgs e)
        {
            bool flag = false;

            if (char.IsNumber(e.KeyChar) || (e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= 'a' && e.KeyChar <= 'z') || (e.KeyChar == ' ' || e.KeyChar == '.' || e.KeyChar == '-' || e.KeyChar == '_' || e.KeyChar == 8))
            {
                flag = true;
            }
            else
            {
                flag = false;
            }

            if (flag == false)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Label filter for the fourth grid of slot 1, identical in logic to the three above.
        /// </summary>
        void cbSlot1Label_KeyPress4(object sender, KeyPressEventArgs e)
        {
            bool flag = false;

            if (char.IsNumber(e.KeyChar) || (e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= 'a' && e.KeyChar <= 'z') || (e.KeyChar == ' ' || e.KeyChar == '.' || e.KeyChar == '-' || e.KeyChar == '_' || e.KeyChar == 8))
            {
                flag = true;
            }
            else
            {
                flag = false;
            }

            if (flag == false)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Pass-through handler: it sets Handled to false and so accepts every key itself. Handlers
        /// run in subscription order on shared args, so a false written here overrides a true set
        /// by an earlier handler on the same event.
        /// </summary>
        void cbSlot1Note_KeyPress1(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
        }

        /// <summary>
        /// Pass-through handler for the second grid of slot 1, with the same single assignment.
        /// </summary>
        void cbSlot1Note_KeyPress2(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
        }

        /// <summary>
        /// Pass-through handler for the third grid of slot 1.
        /// </summary>
        void cbSlot1Note_KeyPress3(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
        }

        /// <summary>
        /// Pass-through handler for the fourth grid of slot 1.
        /// </summary>
        void cbSlot1Note_KeyPress4(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
        }


        /// <summary>
        /// Slot 2 starts here with the same three families in the same order: numeric filter, Label
        /// filter and pass-through, each in one copy per grid.
        /// </summary>
        void cbSlot2_KeyPress1(object sender, KeyPressEventArgs e)
        {
            bool flag = false;

            if (char.IsNumber(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == 'e' || e.KeyChar == 'E' || e.KeyChar == '+' || e.KeyChar == '-' || e.KeyChar == 8)
            {
                flag = true;
            }
            else
            {
                flag = false;
            }

            if (flag == false)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Numeric filter for slot 2, grid 2: digits, '.', 'e', 'E', '+', '-' and backspace only.
        /// </summary>
        void cbSlot2_KeyPress2(object sender, KeyPressEventArgs e)
        {
            bool flag = false;

            if (char.IsNumber(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == 'e' || e.KeyChar == 'E' || e.KeyChar == '+' || e.KeyChar == '-' || e.KeyChar == 8)
            {
                flag = true;
            }
            else
            {
                flag = false;
            }

            if (flag == false)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Numeric filter for slot 2, grid 3.
        /// </summary>
        void cbSlot2_KeyPress3(object sender, KeyPressEventArgs e)
        {
            bool flag = false;

            if (char.IsNumber(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == 'e' || e.KeyChar == 'E' || e.KeyChar == '+' || e.KeyChar == '-' || e.KeyChar == 8)
            {
                flag = true;
            }
            else
            {
                flag = false;
            }

            if (flag == false)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Numeric filter for slot 2, grid 4.
        /// </summary>
        void cbSlot2_KeyPress4(object sender, KeyPressEventArgs e)
        {
            bool flag = false;

            if (char.IsNumber(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == 'e' || e.KeyChar == 'E' || e.KeyChar == '+' || e.KeyChar == '-' || e.KeyChar == 8)
            {
                flag = true;
            }
            else
            {
                flag = false;
            }

            if (flag == false)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Label filter for slot 2, grid 1: ASCII letters, digits, space, '.', '-', '_' and
        /// backspace.
        /// </summary>
        void cbSlot2Label_KeyPress1(object sender, KeyPressEventArgs e)
        {
            bool flag = false;

            if (char.IsNumber(e.KeyChar) || (e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= 'a' && e.KeyChar <= 'z') || (e.KeyChar == ' ' || e.KeyChar == '.' || e.KeyChar == '-' || e.KeyChar == '_' || e.KeyChar == 8))
            {
                flag = true;
            }
            else
            {
                flag = false;
            }

            if (flag == false)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Label filter for slot 2, grid 2.
        /// </summary>
        void cbSlot2Label_KeyPress2(object sender, KeyPressEventArgs e)
        {
            bool flag = false;

            if (char.IsNumber(e.KeyChar) || (e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= 'a' && e.KeyChar <= 'z') || (e.KeyChar == ' ' || e.KeyChar == '.' || e.KeyChar == '-' || e.KeyChar == '_' || e.KeyChar == 8))
            {
                flag = true;
            }
            else
            {
                flag = false;
            }

            if (flag == false)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Label filter for slot 2, grid 3.
        /// </summary>
        void cbSlot2Label_KeyPress3(object sender, KeyPressEventArgs e)
        {
            bool flag = false;

            if (char.IsNumber(e.KeyChar) || (e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= 'a' && e.KeyChar <= 'z') || (e.KeyChar == ' ' || e.KeyChar == '.' || e.KeyChar == '-' || e.KeyChar == '_' || e.KeyChar == 8))
            {
                flag = true;
            }
            else
            {
                flag = false;
            }

            if (flag == false)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Label filter for slot 2, grid 4.
        /// </summary>
        void cbSlot2Label_KeyPress4(object sender, KeyPressEventArgs e)
        {
            bool flag = false;

            if (char.IsNumber(e.KeyChar) || (e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= 'a' && e.KeyChar <= 'z') || (e.KeyChar == ' ' || e.KeyChar == '.' || e.KeyChar == '-' || e.KeyChar == '_' || e.KeyChar == 8))
            {
                flag = true;
            }
            else
            {
                flag = false;
            }

            if (flag == false)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Pass-through handlers for slot 2; each leaves Handled false.
        /// </summary>
        void cbSlot2Note_KeyPress1(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
        }

        void cbSlot2Note_KeyPress2(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
        }

        void cbSlot2Note_KeyPress3(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
        }

        void cbSlot2Note_KeyPress4(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
        }


        /// <summary>
        /// Slot 3 numeric filters. A key is rejected only by setting Handled to true, never by
        /// changing KeyChar.
        /// </summary>
        void cbSlot3_KeyPress1(object sender, KeyPressEventArgs e)
        {
            bool flag = false;

            if (char.IsNumber(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == 'e' || e.KeyChar == 'E' || e.KeyChar == '+' || e.KeyChar == '-' || e.KeyChar == 8)
            {
                flag = true;
            }
            else
            {
                flag = false;
            }

            if (flag == false)
            {
                e.Handled = true;
            }
        }

        void cbSlot3_KeyPress2(object sender, KeyPressEventArgs e)
        {
            bool flag = false;

            if (char.IsNumber(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == 'e' || e.KeyChar == 'E' || e.KeyChar == '+' || e.KeyChar == '-' || e.KeyChar == 8)
            {
                flag = true;
            }
            else
            {
                flag = false;
            }

            if (flag == false)
            {
                e.Handled = true;
            }
        }

        void cbSlot3_KeyPress3(object sender, KeyPressEventArgs e)
        {
            bool flag = false;

            if (char.IsNumber(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == 'e' || e.KeyChar == 'E' || e.KeyChar == '+' || e.KeyChar == '-' || e.KeyChar == 8)
            {
                flag = true;
            }
            else
            {
                flag = false;
            }

            if (flag == false)
            {
                e.Handled = true;
            }
        }

        void cbSlot3_KeyPress4(object sender, KeyPressEventArgs e)
        {
            bool flag = false;

            if (char.IsNumber(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == 'e' || e.KeyChar == 'E' || e.KeyChar == '+' || e.KeyChar == '-' || e.KeyChar == 8)
            {
                flag = true;
            }
            else
            {
                flag = false;
            }

            if (flag == false)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Slot 3 Label filters, matching the slot 1 and slot 2 character set.
        /// </summary>
        void cbSlot3Label_KeyPress1(object sender, KeyPressEventArgs e)
        {
            bool flag = false;

            if (char.IsNumber(e.KeyChar) || (e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= 'a' && e.KeyChar <= 'z') || (e.KeyChar == ' ' || e.KeyChar == '.' || e.KeyChar == '-' || e.KeyChar == '_' || e.KeyChar == 8))
            {
                flag = true;
            }
            else
            {
                flag = false;
            }

            if (flag == false)
            {
                e.Handled = true;
            }
        }

        void cbSlot3Label_KeyPress2(object sender, KeyPressEventArgs e)
        {
            bool flag = false;

            if (char.IsNumber(e.KeyChar) || (e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= 'a' && e.KeyChar <= 'z') || (e.KeyChar == ' ' || e.KeyChar == '.' || e.KeyChar == '-' || e.KeyChar == '_' || e.KeyChar == 8))
            {
                flag = true;
            }
            else
            {
                flag = false;
            }

            if (flag == false)
            {
                e.Handled = true;
            }
        }

        void cbSlot3Label_KeyPress3(object sender, KeyPressEventArgs e)
        {
            bool flag = false;

            if (char.IsNumber(e.KeyChar) || (e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= 'a' && e.KeyChar <= 'z') || (e.KeyChar == ' ' || e.KeyChar == '.' || e.KeyChar == '-' || e.KeyChar == '_' || e.KeyChar == 8))
            {
                flag = true;
            }
            else
            {
                flag = false;
            }

            if (flag == false)
            {
                e.Handled = true;
            }
        }

        void cbSlot3Label_KeyPress4(object sender, KeyPressEventArgs e)
        {
            bool flag = false;

            if (char.IsNumber(e.KeyChar) || (e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= 'a' && e.KeyChar <= 'z') || (e.KeyChar == ' ' || e.KeyChar == '.' || e.KeyChar == '-' || e.KeyChar == '_' || e.KeyChar == 8))
            {
                flag = true;
            }
            else
            {
                flag = false;
            }

            if (flag == false)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Slot 3 pass-through handlers.
        /// </summary>
        void cbSlot3Note_KeyPress1(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
        }

        void cbSlot3Note_KeyPress2(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
        }

        void cbSlot3Note_KeyPress3(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
        }

        void cbSlot3Note_KeyPress4(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
        }


        /// <summary>
        /// Slot 4 numeric filters, with one per grid as in the slots above.
        /// </summary>
        void cbSlot4_KeyPress1(object sender, KeyPressEventArgs e)
        {
            bool flag = false;

            if (char.IsNumber(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == 'e' || e.KeyChar == 'E' || e.KeyChar == '+' || e.KeyChar == '-' || e.KeyChar == 8)
            {
                flag = true;
            }
            else
            {
                flag = false;
            }

            if (flag == false)
            {
                e.Handled = true;
            }
        }

        void cbSlot4_KeyPress2(object sender, KeyPressEventArgs e)
        {
            bool flag = false;

            if (char.IsNumber(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == 'e' || e.KeyChar == 'E' || e.KeyChar == '+' || e.KeyChar == '-' || e.KeyChar == 8)
            {
                flag = true;
            }
            else
            {
                flag = false;
            }

            if (flag == false)
            {
                e.Handled = true;
            }
        }

        void cbSlot4_KeyPress3(object sender, KeyPressEventArgs e)
        {
            bool flag = false;

            if (char.IsNumber(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == 'e' || e.KeyChar == 'E' || e.KeyChar == '+' || e.KeyChar == '-' || e.KeyChar == 8)
            {
                flag = true;
            }
            else
            {
                flag = false;
            }

            if (flag == false)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// This is the copy that the editing-control wiring above attaches for the Gain(M),
        /// Offset(B), Low and High columns of the fourth slot-4 grid.
        /// </summary>
        void cbSlot4_KeyPress4(object sender, KeyPressEventArgs e)
        {
            bool flag = false;

            if (char.IsNumber(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == 'e' || e.KeyChar == 'E' || e.KeyChar == '+' || e.KeyChar == '-' || e.KeyChar == 8)
            {
                flag = true;
            }
            else
            {
                flag = false;
            }

            if (flag == false)
            {
                e.Handled = true;
            }
        }

        void cbSlot4Label_KeyPress1(object sender, KeyPressEventArgs e)
        {
            bool flag = false;

            if (char.IsNumber(e.KeyChar) || (e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= 'a' && e.KeyChar <= 'z') || (e.KeyChar == ' ' || e.KeyChar == '.' || e.KeyChar == '-' || e.KeyChar == '_' || e.KeyChar == 8))
            {
                flag = true;
            }
            else
            {
                flag = false;
            }

            if (flag == false)
            {
                e.Handled = true;
            }
        }

        void cbSlot4Label_KeyPress2(object sender, KeyPressEventArgs e)
        {
            bool flag = false;

            if (char.IsNumber(e.KeyChar) || (e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= 'a' && e.KeyChar <= 'z') || (e.KeyChar == ' ' || e.KeyChar == '.' || e.KeyChar == '-' || e.KeyChar == '_' || e.KeyChar == 8))
            {
                flag = true;
            }
            else
            {
                flag = false;
            }

            if (flag == false)
            {
                e.Handled = true;
            }
        }

        void cbSlot4Label_KeyPress3(object sender, KeyPressEventArgs e)
        {
            bool flag = false;

            if (char.IsNumber(e.KeyChar) || (e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= 'a' && e.KeyChar <= 'z') || (e.KeyChar == ' ' || e.KeyChar == '.' || e.KeyChar == '-' || e.KeyChar == '_' || e.KeyChar == 8))
            {
                flag = true;
            }
            else
            {
                flag = false;
            }

            if (flag == false)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Attached by the wiring above to Label cells of the fourth slot-4 grid. It is detached
        /// there before every reattach, so at most one copy runs per keystroke.
        /// </summary>
        void cbSlot4Label_KeyPress4(object sender, KeyPressEventArgs e)
        {
            bool flag = false;

            if (char.IsNumber(e.KeyChar) || (e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= 'a' && e.KeyChar <= 'z') || (e.KeyChar == ' ' || e.KeyChar == '.' || e.KeyChar == '-' || e.KeyChar == '_' || e.KeyChar == 8))
            {
                flag = true;
            }
            else
            {
                flag = false;
            }

            if (flag == false)
            {
                e.Handled = true;
            }
        }

        void cbSlot4Note_KeyPress1(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
        }

        void cbSlot4Note_KeyPress2(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
        }

        void cbSlot4Note_KeyPress3(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
        }

        /// <summary>
        /// Attached by the wiring above for columns outside every named group. Because it leaves
        /// Handled false, those cells accept any key it sees.
        /// </summary>
        void cbSlot4Note_KeyPress4(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
        }

        /// <summary>
        /// Checks the whole text of a numeric cell in slot 1, grid 1 after each change. It catches
        /// text the key filter cannot stop, such as input arriving without a key press. Valid text
        /// is stored as the last good value, and invalid text is replaced by it. Example: with
        /// "2.5" saved, a change to "2.5kg" fails isNumber and the box reverts to "2.5". A change
        /// to "2.5e" passes and becomes the new saved value.
        /// </summary>
        void cbSlot1_TextChanged1(object sender, EventArgs e)
        {
            // The column comes from the grid's current cell rather than from the sender, so the
            // check applies only while one of the four numeric columns is current.
            int CIndex = Slot1dataGridView1.CurrentCell.ColumnIndex;
            int RIndex = Slot1dataGridView1.CurrentCell.RowIndex;

            try
            {
                if (Slot1dataGridView1.Columns[CIndex].Name == "Gain(M)" || Slot1dataGridView1.Columns[CIndex].Name == "Offset(B)" || Slot1dataGridView1.Columns[CIndex].Name == "Low" || Slot1dataGridView1.Columns[CIndex].Name == "High")
                {
                    // sender is the editing TextBox. If it were another control, tb would be null,
                    // reading Text would throw, and the catch below would show the message.
                    TextBox tb = sender as TextBox;
                    string s = tb.Text;

                    if (isNumber(s))
                    {
                        // Index 0 belongs to grid 1. There is one saved string per grid, shared by
                        // all four numeric columns and every row. A rollback therefore restores
                        // the last valid text from any of them, not necessarily this cell's own
                        // earlier value.
                        Global.cbSlot1TextSave[0] = s;
                    }
                    else
                    {
                        // Assigning Text raises TextChanged again. Detaching first keeps the
                        // restore from re-entering this method and re-saving the value it is
                        // restoring.
                        tb.TextChanged -= new EventHandler(cbSlot1_TextChanged1);

                        tb.Text = Global.cbSlot1TextSave[0];

                        // Reattached at once so the next user edit is checked again.
                        tb.TextChanged += new EventHandler(cbSlot1_TextChanged1);
                    }
                }
            }
            catch (Exception ex)
            {
                // The same language-based caption choice as in the wiring handler; only the title
                // changes, not the message text.
                switch (Global.Languare)
                {
                    case ((int)Language.TraditionalChinese):
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case ((int)Language.SimplifiedChinese):
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case ((int)Language.English):
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // As in the wiring handler, FormTopMost runs on the form's thread with true and
                // then false after the message box closes.
                this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Same check as cbSlot1_TextChanged1, bound to grid 2 of slot 1 and slot 1 of
        /// Global.cbSlot1TextSave. The grid, the saved index and the method detached and reattached
        /// must all match, or the rollback writes into another grid's saved value.
        /// </summary>
        void cbSlot1_TextChanged2(object sender, EventArgs e)
        {
            int CIndex = Slot1dataGridView2.CurrentCell.ColumnIndex;
            int RIndex = Slot1dataGridView2.CurrentCell.RowIndex;

            try
            {
                // Only Gain(M), Offset(B), Low and High are checked; text in any other current
                // column passes through untouched.
                if (Slot1dataGridView2.Columns[CIndex].Name == "Gain(M)" || Slot1dataGridView2.Columns[CIndex].Name == "Offset(B)" || Slot1dataGridView2.Columns[CIndex].Name == "Low" || Slot1dataGridView2.Columns[CIndex].Name == "High")
                {
                    TextBox tb = sender as TextBox;
                    string s = tb.Text;

                    if (isNumber(s))
                    {
                        // Last accepted numeric text for grid 2, overwritten on every valid change
                        // including an empty box.
                        Global.cbSlot1TextSave[1] = s;
                    }
                    else
                    {
                        // Detach, restore and reattach around the assignment, as in the grid-1
                        // handler, so the programmatic write is not checked as if it were user
                        // input.
                        tb.TextChanged -= new EventHandler(cbSlot1_TextChanged2);

                        tb.Text = Global.cbSlot1TextSave[1];

                        tb.TextChanged += new EventHandler(cbSlot1_TextChanged2);
                    }
                }
            }
            catch (Exception ex)
            {
                // The caption for the error dialog comes from the current language setting, with
                // English as the fallback.
                switch (Global.Languare)
                {
                    case ((int)Language.TraditionalChinese):
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case ((int)Language.SimplifiedChinese):
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case ((int)Language.English):
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Grid 3 of slot 1 uses index 2 of Global.cbSlot1TextSave. Every other step matches the
        /// grid-1 and grid-2 handlers.
        /// </summary>
        void cbSlot1_TextChanged3(object sender, EventArgs e)
        {
            int CIndex = Slot1dataGridView3.CurrentCell.ColumnIndex;
            int RIndex = Slot1dataGridView3.CurrentCell.RowIndex;

            try
            {
                // Reads the column name from Slot1dataGridView3 itself, so this handler only makes
                // sense attached to that grid's editor.
                if (Slot1dataGridView3.Columns[CIndex].Name == "Gain(M)" || Slot1dataGridView3.Columns[CIndex].Name == "Offset(B)" || Slot1dataGridView3.Columns[CIndex].Name == "Low" || Slot1dataGridView3.Columns[CIndex].Name == "High")
                {
                    TextBox tb = sender as TextBox;
                    string s = tb.Text;

                    if (isNumber(s))
                    {
                        // Saves the valid text as grid 3's rollback value. An entry such as "1e-3"
                        // passes because each of its characters is allowed.
                        Global.cbSlot1TextSave[2] = s;
                    }
                    else
                    {
                        // Detaching before the restore keeps the Text assignment from firing this
                        // method again.
                        tb.TextChanged -= new EventHandler(cbSlot1_TextChanged3);

                        tb.Text = Global.cbSlot1TextSave[2];

                        // Reattaching here restores the check for the next edit in the same
                        // editor.
                        tb.TextChanged += new EventHandler(cbSlot1_TextChanged3);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors in grid 3's check get the same localized caption and window calls as the
                // other handlers.
                switch (Global.Languare)
                {
                    case ((int)Language.TraditionalChinese):
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case ((int)Language.SimplifiedChinese):
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case ((int)Language.English):
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { false });
            }
        }


    }
}
