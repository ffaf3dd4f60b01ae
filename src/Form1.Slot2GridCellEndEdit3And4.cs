/*
 * Handles the end of a cell edit in two slot-2 channel-parameter grids, Slot2dataGridView3 and
 * Slot2dataGridView4, and copies each edited value into Global.ScanSlot2ChannelParameter. Grid 3
 * writes to first index 2 and grid 4 to first index 3, with the grid row as the second index. The
 * numeric columns Gain(M), Offset(B), Low and High are parsed as double: valid text is stored
 * (long text is first rewritten in a fixed scientific form), and invalid text is replaced by the
 * stored text with a warning. Changing a stored numeric value while the matching
 * ScanMonitorEnableFlag entry is set resets the matching monitor combo box to index 0 and warns.
 * After a Low or High edit the two limits are compared, and the edited side is set equal to the
 * other one when low exceeds high. Label and Note are stored as typed and followed by a call to
 * ScanChannelEnableListString3 or 4; every message box is shown in the language picked by
 * Global.Languare and followed by FormTopMost(true) then FormTopMost(false).
 */
using System;
using System.Timers;
using System.Threading;
using System.Globalization;
using System.Data.OleDb;
using System.Windows.Forms;


namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        #region Slot2 dataGridView3 Event Code
        
        /// <summary>
        /// dataGridView3.CellEndEdit Event
        /// </summary>
        private void Slot2dataGridView3_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Any exception in the handler lands in the catch at the end, which shows its message
            // instead of letting it escape the event. One example is the NullReferenceException
            // raised when an edited cell's Value is null and ToString is called on it.
            try
            {
                // Column and row are read from the sender's current cell rather than from e, then
                // used to index Slot2dataGridView3 directly. The handler therefore relies on being
                // attached to that grid, with the edited cell still the current one when the event
                // fires.
                int c = ((DataGridView)sender).CurrentCell.ColumnIndex;
                int r = ((DataGridView)sender).CurrentCell.RowIndex;

                // Only these four column names take the numeric path. Label and Note have their
                // own branches further down, and an edit in any other column falls through every
                // branch with no change to the stored parameters.
                if (Slot2dataGridView3.Columns[c].Name == "Gain(M)" ||
                    Slot2dataGridView3.Columns[c].Name == "Offset(B)" ||
                    Slot2dataGridView3.Columns[c].Name == "Low" ||
                    Slot2dataGridView3.Columns[c].Name == "High")
                {
                    DataGridViewCell cel = Slot2dataGridView3.Rows[r].Cells[c];
                    // savevaule receives the previously stored value and newvalue the edited one;
                    // lowvalue and highvalue are filled only by the Low/High ordering check.
                    double savevaule = 0;
                    double newvalue = 0;
                    double lowvalue = 0;
                    double highvalue = 0;

                    // The raw cell text is the single source for both the parse and the stored
                    // string, so what the user typed is kept verbatim unless the length rule below
                    // rewrites it.
                    string cell_val = cel.Value.ToString();
                    // The length is taken from the typed text before any rewrite, and it alone
                    // decides whether the text is reformatted before storing.
                    int cell_val_len = cell_val.Length;

                    // TryParse uses the current culture, so the accepted decimal and group
                    // separators depend on the machine's settings, while any rewrite below always
                    // formats with en-US.
                    bool cell_val_ok = double.TryParse(cell_val, out newvalue);

                    // On a successful parse the value is written into the store for its column; on
                    // failure the else branch restores the cell from the store, so unparseable
                    // text never replaces a stored string.
                    if (cell_val_ok)
                    {
                        // Gain(M) is kept in MathMValue of row r at parameter index 2.
                        if (Slot2dataGridView3.Columns[c].Name == "Gain(M)")
                        {
                            // When the stored text does not parse, TryParse leaves savevaule at 0,
                            // so the next comparison is against 0 and save_value_ok then
                            // suppresses the monitor warning.
                            bool save_value_ok = double.TryParse
                                                (Global.ScanSlot2ChannelParameter[2, r].MathMValue, out savevaule);

                            // Values are compared as doubles, not as text. Changing "1.0" to
                            // "1.00" counts as no change and skips the warning, though the new
                            // text is still stored.
                            if (savevaule != newvalue)
                            {
                                // The monitor reset and warning happen only when the old value was
                                // readable and monitor flag 2 is set; a change made while that
                                // flag is clear is accepted without a message.
                                if (save_value_ok && Global.ScanMonitorEnableFlag[2])
                                {
                                    // Selecting index 0 of Monitor3ChanneltoolStripComboBox is the
                                    // step that the following warning announces as closing the
                                    // monitor.
                                    Monitor3ChanneltoolStripComboBox.SelectedIndex = 0;

                                    // Global.Languare picks the message language: 1 and 2 select
                                    // the two Chinese texts, and any other value falls to the
                                    // English text.
                                    switch (Global.Languare)
                                    {
                                        case 1:
                                            MessageBox.Show("參數被更改，監視功能關閉", "警告",
                                                             MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        case 2:
                                            MessageBox.Show("参数被更改，监视功能关闭", "警告",
                                                             MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        default:
                                            MessageBox.Show("Parameter changed, Monitor is close", "Warning",
                                                             MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                    }
                                    // After each message box FormTopMost is called with true and
                                    // then false, in that order. CellEndEdit is raised on the UI
                                    // thread, so each Invoke runs its call synchronously before
                                    // the handler continues.
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                }
                            }

                            // Text longer than 13 characters is rewritten as "+0.000000E+00;-0.000000E+00",
                            // which is 13 characters long (for example "1.23456789012345" becomes
                            // "+1.234568E+00"), so the stored strings stay at 13 characters or
                            // fewer.
                            if (cell_val_len > 13)
                            {
                                cell_val = newvalue.ToString("+0.000000E+00;-0.000000E+00", 
                                                              new CultureInfo("en-US"));
                                // The rewritten text is also put back into the cell, so the grid
                                // and the store show the same string.
                                cel.Value = cell_val;
                            }

                            // The stored value is the text, not the parsed double, so a short
                            // entry such as "2" stays "2" rather than taking the scientific form.
                            Global.ScanSlot2ChannelParameter[2, r].MathMValue = cell_val;
                        }
                        else if (Slot2dataGridView3.Columns[c].Name == "Offset(B)")
                        {
                            // Offset(B) runs the same parse, compare, warn and length steps as
                            // Gain(M), but reads and writes MathBValue.
                            bool save_value_ok = double.TryParse
                                                (Global.ScanSlot2ChannelParameter[2, r].MathBValue, out savevaule);

                            // A stored value that fails to parse is again treated as 0 here, and
                            // only a differing double value with a readable old value can trigger
                            // the monitor reset.
                            if (savevaule != newvalue)
                            {
                                if (save_value_ok && Global.ScanMonitorEnableFlag[2])
                                {
                                    // The same monitor combo box as for Gain(M) is reset, since
                                    // both columns belong to the channel set behind parameter
                                    // index 2.
                                    Monitor3ChanneltoolStripComboBox.SelectedIndex = 0;

                                    switch (Global.Languare)
                                    {
                                        case 1:
                                            MessageBox.Show("參數被更改，監視功能關閉", "警告",
                                                             MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        case 2:
                                            MessageBox.Show("参数被更改，监视功能关闭", "警告",
                                                             MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        default:
                                            MessageBox.Show("Parameter changed, Monitor is close", "Warning",
                                                             MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                    }
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                }
                            }

                            // The same 13-character rule applies as for Gain(M). For example,
                            // "-0.000123456789" (15 characters) takes the negative section of the
                            // format and becomes "-1.234568E-04".
                            if (cell_val_len > 13)
                            {
                                cell_val = newvalue.ToString("+0.000000E+00;-0.000000E+00",
                                                              new CultureInfo("en-US"));
                                cel.Value = cell_val;
                            }

                            // MathBValue now holds either the typed text or its 13-character
                            // rewrite.
                            Global.ScanSlot2ChannelParameter[2, r].MathBValue = cell_val;
                        }
                        else if (Slot2dataGridView3.Columns[c].Name == "Low")
                        {
                            // Low limits are kept in AlarmLowValue. The steps up to storing mirror
                            // Gain(M), and an ordering check against AlarmHighValue follows.
                            bool save_value_ok = double.TryParse
                                                (Global.ScanSlot2ChannelParameter[2, r].AlarmLowValue, out savevaule);
                            
                            if (savevaule != newvalue)
                            {
                                if (save_value_ok && Global.ScanMonitorEnableFlag[2])
                                {
                                    Monitor3ChanneltoolStripComboBox.SelectedIndex = 0;

                                    switch (Global.Languare)
                                    {
                                        case 1:
                                            MessageBox.Show("參數被更改，監視功能關閉", "警告",
                                                             MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        case 2:
                                            MessageBox.Show("参数被更改，监视功能关闭", "警告",
                                                             MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        default:
                                            MessageBox.Show("Parameter changed, Monitor is close", "Warning",
                                                             MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                    }
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                }
                            }

                            // Rewriting before storing means the ordering check further on parses
                            // the same rounded text that the cell shows, not the longer typed
                            // value.
                            if (cell_val_len > 13)
                            {
                                cell_val = newvalue.ToString("+0.000000E+00;-0.000000E+00",
                                                              new CultureInfo("en-US"));
                                cel.Value = cell_val;
                            }

                            // The new low text must be stored before the ordering check, because
                            // that check reads both limits back from the store rather than using
                            // newvalue.
                            Global.ScanSlot2ChannelParameter[2, r].AlarmLowValue = cell_val;

                            // Both limits are reparsed from their stored strings. If either one
                            // does not parse, the nested checks skip the comparison and the pair
                            // is left unchanged.
                            bool save_low_value_ok  = double.TryParse(Global.ScanSlot2ChannelParameter[2, r].AlarmLowValue,     out lowvalue);
                            bool save_high_value_ok = double.TryParse(Global.ScanSlot2ChannelParameter[2, r].AlarmHighValue, out highvalue);

                            if (save_low_value_ok)
                            {
                                if (save_high_value_ok)
                                {
                                    // Only a strictly greater low triggers the correction, so
                                    // equal limits are allowed. For example, a low of 5 with a
                                    // stored high of 3 warns and then sets the low to "3".
                                    if (lowvalue > highvalue)
                                    {
                                        switch (Global.Languare)
                                        {
                                            case 1:
                                                MessageBox.Show("下限值大於上限值\n下限值將自動修正", "警告",
                                                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                            case 2:
                                                MessageBox.Show("下限值大于上限值\n下限值将自动修正", "警告",
                                                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                            default:
                                                MessageBox.Show("Low limit value > High limit value\nLow limit will be corrected automatically", "Warning",
                                                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                        }
                                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });

                                        // The high limit's stored string is copied as it is into
                                        // the low limit and into the edited cell, so the store and
                                        // the grid both hold the high's exact text.
                                        Global.ScanSlot2ChannelParameter[2, r].AlarmLowValue = Global.ScanSlot2ChannelParameter[2, r].AlarmHighValue;
                                        cel.Value = Global.ScanSlot2ChannelParameter[2, r].AlarmLowValue;
                                    }
                                }
                            }
                        }
                        else if (Slot2dataGridView3.Columns[c].Name == "High")
                        {
                            // High limits are kept in AlarmHighValue and get the same parse,
                            // monitor and length steps as Low.
                            bool save_value_ok = double.TryParse
                                                (Global.ScanSlot2ChannelParameter[2, r].AlarmHighValue, out savevaule);

                            if (savevaule != newvalue)
                            {
                                if (save_value_ok && Global.ScanMonitorEnableFlag[2])
                                {
                                    Monitor3ChanneltoolStripComboBox.SelectedIndex = 0;

                                    switch (Global.Languare)
                                    {
                                        case 1:
                                            MessageBox.Show("參數被更改，監視功能關閉", "警告",
                                                             MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        case 2:
                                            MessageBox.Show("参数被更改，监视功能关闭", "警告",
                                                             MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        default:
                                            MessageBox.Show("Parameter changed, Monitor is close", "Warning", 
                                                             MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                    }
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                }
                            }

                            // The length test again uses the typed length captured before parsing,
                            // so a 13-character entry such as "+1.234567E+02" is stored unchanged.
                            if (cell_val_len > 13)
                            {
                                cell_val = newvalue.ToString("+0.000000E+00;-0.000000E+00",
                                                              new CultureInfo("en-US"));
                                cel.Value = cell_val;
                            }

                            // As for Low, the new high text is stored first so that the ordering
                            // check sees it.
                            Global.ScanSlot2ChannelParameter[2, r].AlarmHighValue = cell_val;

                            bool save_low_value_ok  = double.TryParse(Global.ScanSlot2ChannelParameter[2, r].AlarmLowValue , out lowvalue);
                            bool save_high_value_ok = double.TryParse(Global.ScanSlot2ChannelParameter[2, r].AlarmHighValue, out highvalue);

                            if (save_low_value_ok)
                            {
                                if (save_high_value_ok)
                                {
                                    // Here the edited High is the side that changes: with a stored
                                    // low of 5 and a new high of 3, the high becomes "5" after the
                                    // warning.
                                    if (lowvalue > highvalue)
                                    {
                                        switch (Global.Languare)
                                        {
                                            case 1:
                                                MessageBox.Show("下限值大於上限值\n下限值將自動修正", "警告",
                                                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                            case 2:
                                                MessageBox.Show("下限值大于上限值\n下限值将自动修正", "警告",
                                                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                            default:
                                                MessageBox.Show("Low limit value > High limit value\nLow limit will be corrected automatically", "Warning",
                                                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                        }
                                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });

                                        // The low limit's stored text is copied into the high
                                        // limit and into the edited cell, leaving both limits
                                        // equal.
                                        Global.ScanSlot2ChannelParameter[2, r].AlarmHighValue = Global.ScanSlot2ChannelParameter[2, r].AlarmLowValue;
                                        cel.Value = Global.ScanSlot2ChannelParameter[2, r].AlarmHighValue;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // For invalid input the cell is reset to the text currently stored for its
                        // column, so a failed parse never changes the store.
                        if (Slot2dataGridView3.Columns[c].Name == "Gain(M)")
                        {
                            cel.Value = Global.ScanSlot2ChannelParameter[2, r].MathMValue;
                        }
                        else if (Slot2dataGridView3.Columns[c].Name == "Offset(B)")
                        {
                            cel.Value = Global.ScanSlot2ChannelParameter[2, r].MathBValue;
                        }
                        else if (Slot2dataGridView3.Columns[c].Name == "Low")
                        {
                            cel.Value = Global.ScanSlot2ChannelParameter[2, r].AlarmLowValue;
                        }
                        else if (Slot2dataGridView3.Columns[c].Name == "High")
                        {
                            cel.Value = Global.ScanSlot2ChannelParameter[2, r].AlarmHighValue;
                        }

                        // The warning shows the two accepted forms, a plain signed decimal and a
                        // signed scientific value, in the language picked by Global.Languare.
                        switch (Global.Languare)
                        {
                            case 1:
                                MessageBox.Show("輸入值無效\n格式 : +0.123456 ; +0.123456E+00", "警告",
                                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            case 2:
                                MessageBox.Show("输入值无效\n格式 : +0.123456 ; +0.123456E+00", "警告",
                                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            default:
                                MessageBox.Show("The input is not a valid value\nFormat : +0.123456 ; +0.123456E+00", "Warning",
                                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                        }
                        // The same FormTopMost true-then-false pair follows this warning as
                        // follows every other message box in the handler.
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }
                }
                else if (Slot2dataGridView3.Columns[c].Name == "Label")
                {
                    DataGridViewCell cel = Slot2dataGridView3.Rows[r].Cells[c];
                    // Label text is stored with no parsing or length limit; a null cell value
                    // throws at ToString and is reported by the catch block.
                    string cell_val = cel.Value.ToString();

                    Global.ScanSlot2ChannelParameter[2, r].Label = cell_val;
                    // After the label is stored, ScanChannelEnableListString3 is invoked with
                    // true, the same call that follows a Note edit.
                    this.Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString3), new object[] { true });
                }
                else if (Slot2dataGridView3.Columns[c].Name == "Note")
                {
                    DataGridViewCell cel = Slot2dataGridView3.Rows[r].Cells[c];
                    // Note text is taken exactly as typed, with the same null behaviour as Label.
                    string cell_val = cel.Value.ToString();

                    Global.ScanSlot2ChannelParameter[2, r].Note = cell_val;
                    // The note change is followed by the same ScanChannelEnableListString3 call as
                    // a label change.
                    this.Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString3), new object[] { true });
                }
            }
            catch (Exception ex)
            {
                // The catch shows only ex.Message, under a title in the chosen language. Nothing
                // already written to Global.ScanSlot2ChannelParameter is rolled back, so any value
                // stored before the exception stays in place.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤",
                                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误",
                                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR",
                                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
        #endregion

        #region Slot2 dataGridView4 Event Code

        /// <summary>
        /// dataGridView4.CellEndEdit Event
        /// </summary>
        private void Slot2dataGridView4_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // This handler follows the same flow as the dataGridView3 handler but uses
            // Slot2dataGridView4, parameter index 3, ScanMonitorEnableFlag[3],
            // Monitor4ChanneltoolStripComboBox and ScanChannelEnableListString4. A change to the
            // steps in either handler leaves the other unchanged unless it is made there too.
            try
            {
                // As in the grid 3 handler, the row and column come from the sender's current cell
                // and are applied to Slot2dataGridView4 directly.
                int c = ((DataGridView)sender).CurrentCell.ColumnIndex;
                int r = ((DataGridView)sender).CurrentCell.RowIndex;

                // Edits in columns other than these four numeric ones and Label or Note make no
                // change to the stored parameters.
                if (Slot2dataGridView4.Columns[c].Name == "Gain(M)" ||
                    Slot2dataGridView4.Columns[c].Name == "Offset(B)" ||
                    Slot2dataGridView4.Columns[c].Name == "Low" ||
                    Slot2dataGridView4.Columns[c].Name == "High")
                {
                    DataGridViewCell cel = Slot2dataGridView4.Rows[r].Cells[c];
                    double savevaule = 0;
                    double newvalue = 0;
                    double lowvalue = 0;
                    double highvalue = 0;

                    // A cell left with a null Value throws here, and the error is shown by the
                    // catch block.
                    string cell_val = cel.Value.ToString();
                    int cell_val_len = cell_val.Length;

                    // Parsing follows the current culture, while the long-text rewrite always uses
                    // en-US, so the stored form of a rewritten value does not depend on the
                    // machine's settings.
                    bool cell_val_ok = double.TryParse(cell_val, out newvalue);

                    if (cell_val_ok)
                    {
                        if (Slot2dataGridView4.Columns[c].Name == "Gain(M)")
                        {
                            // Gain(M) of row r at parameter index 3 is kept in MathMValue; an
                            // unparseable stored string leaves savevaule at 0.
                            bool save_value_ok = double.TryParse
                                                (Global.ScanSlot2ChannelParameter[3, r].MathMValue, out savevaule);

                            // The comparison is numeric: retyping the same value with different
                            // text neither warns nor resets the monitor, but the new text still
                            // replaces the stored one.
                            if (savevaule != newvalue)
                            {
                                // Only a readable old value together with monitor flag 3 being set
                                // leads to the monitor reset and warning.
                                if (save_value_ok && Global.ScanMonitorEnableFlag[3])
                                {
                                    // Index 0 of Monitor4ChanneltoolStripComboBox is selected,
                                    // which is the step the warning reports as closing the
                                    // monitor.
                                    Monitor4ChanneltoolStripComboBox.SelectedIndex = 0;

                                    switch (Global.Languare)
                                    {
                                        case 1:
                                            MessageBox.Show("參數被更改，監視功能關閉", "警告",
                                                             MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        case 2:
                                            MessageBox.Show("参数被更改，监视功能关闭", "警告",
                                                             MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        default:
                                            MessageBox.Show("Parameter changed, Monitor is close", "Warning",
                                                             MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                    }
                                    // Each message box is followed by FormTopMost with true and
                                    // then false, run synchronously through Invoke on the UI
                                    // thread.
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                }
                            }

                            // Text longer than 13 characters is rewritten in the 13-character
                            // scientific form. For example, "12345678901234" (14 characters)
                            // becomes "+1.234568E+13".
                            if (cell_val_len > 13)
                            {
                                cell_val = newvalue.ToString("+0.000000E+00;-0.000000E+00",
                                                              new CultureInfo("en-US"));
                                cel.Value = cell_val;
                            }

                            // The stored string is the typed or rewritten text, never a
                            // re-rendering of newvalue for short input.
                            Global.ScanSlot2ChannelParameter[3, r].MathMValue = cell_val;
                        }
                        else if (Slot2dataGridView4.Columns[c].Name == "Offset(B)")
                        {
                            // Offset(B) repeats the Gain(M) steps against MathBValue.
                            bool save_value_ok = double.TryParse
                                                (Global.ScanSlot2ChannelParameter[3, r].MathBValue, out savevaule);

                            if (savevaule != newvalue)
                            {
                                if (save_value_ok && Global.ScanMonitorEnableFlag[3])
                                {
                                    Monitor4ChanneltoolStripComboBox.SelectedIndex = 0;

                                    switch (Global.Languare)
                                    {
                                        case 1:
                                            MessageBox.Show("參數被更改，監視功能關閉", "警告",
                                                             MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        case 2:
                                            MessageBox.Show("参数被更改，监视功能关闭", "警告",
                                                             MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        default:
                                            MessageBox.Show("Parameter changed, Monitor is close", "Warning",
                                                             MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                    }
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                }
                            }

                            // For example, "123456.789012345" (16 characters) becomes
                            // "+1.234568E+05" before it reaches the cell and the store.
                            if (cell_val_len > 13)
                            {
                                cell_val = newvalue.ToString("+0.000000E+00;-0.000000E+00",
                                                             new CultureInfo("en-US"));
                                cel.Value = cell_val;
                            }

                            // MathBValue receives the same string that the cell now displays.
                            Global.ScanSlot2ChannelParameter[3, r].MathBValue = cell_val;
                        }
                        else if (Slot2dataGridView4.Columns[c].Name == "Low")
                        {
                            // Low limits at parameter index 3 live in AlarmLowValue; after
                            // storing, the pair is checked against AlarmHighValue.
                            bool save_value_ok = double.TryParse
                                                (Global.ScanSlot2ChannelParameter[3, r].AlarmLowValue, out savevaule);

                            if (savevaule != newvalue)
                            {
                                if (save_value_ok && Global.ScanMonitorEnableFlag[3])
                                {
                                    Monitor4ChanneltoolStripComboBox.SelectedIndex = 0;

                                    switch (Global.Languare)
                                    {
                                        case 1:
                                            MessageBox.Show("參數被更改，監視功能關閉", "警告",
                                                             MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        case 2:
                                            MessageBox.Show("参数被更改，监视功能关闭", "警告",
                                                             MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        default:
                                            MessageBox.Show("Parameter changed, Monitor is close", "Warning",
                                                             MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                    }
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                }
                            }

                            if (cell_val_len > 13)
                            {
                                cell_val = newvalue.ToString("+0.000000E+00;-0.000000E+00",
                                                             new CultureInfo("en-US"));
                                cel.Value = cell_val;
                            }

                            // Storing before the check is required because the check rereads both
                            // limits from the store.
                            Global.ScanSlot2ChannelParameter[3, r].AlarmLowValue = cell_val;

                            // If either stored limit fails to parse, the comparison is skipped and
                            // no correction is made.
                            bool save_low_value_ok  = double.TryParse(Global.ScanSlot2ChannelParameter[3, r].AlarmLowValue,     out lowvalue);
                            bool save_high_value_ok = double.TryParse(Global.ScanSlot2ChannelParameter[3, r].AlarmHighValue, out highvalue);

                            if (save_low_value_ok)
                            {
                                if (save_high_value_ok)
                                {
                                    // Equal limits pass; a low strictly above the high is replaced
                                    // by the high's stored text after the warning.
                                    if (lowvalue > highvalue)
                                    {
                                        switch (Global.Languare)
                                        {
                                            case 1:
                                                MessageBox.Show("下限值大於上限值\n下限值將自動修正", "警告",
                                                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                            case 2:
                                                MessageBox.Show("下限值大于上限值\n下限值将自动修正", "警告",
                                                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                            default:
                                                MessageBox.Show("Low limit value > High limit value\nLow limit will be corrected automatically", "Warning",
                                                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                        }
                                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });

                                        // The high's string is copied unchanged, so after the
                                        // correction the low limit shows exactly the high limit's
                                        // text, rewritten form included.
                                        Global.ScanSlot2ChannelParameter[3, r].AlarmLowValue = Global.ScanSlot2ChannelParameter[3, r].AlarmHighValue;
                                        cel.Value = Global.ScanSlot2ChannelParameter[3, r].AlarmLowValue;
                                    }
                                }
                            }
                        }
                        else if (Slot2dataGridView4.Columns[c].Name == "High")
                        {
                            // High limits at parameter index 3 live in AlarmHighValue and go
                            // through the same parse, monitor and length steps.
                            bool save_value_ok = double.TryParse
                                                (Global.ScanSlot2ChannelParameter[3, r].AlarmHighValue, out savevaule);

                            if (savevaule != newvalue)
                            {
                                if (save_value_ok && Global.ScanMonitorEnableFlag[3])
                                {
                                    Monitor4ChanneltoolStripComboBox.SelectedIndex = 0;

                                    switch (Global.Languare)
                                    {
                                        case 1:
                                            MessageBox.Show("參數被更改，監視功能關閉", "警告",
                                                             MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        case 2:
                                            MessageBox.Show("参数被更改，监视功能关闭", "警告",
                                                             MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        default:
                                            MessageBox.Show("Parameter changed, Monitor is close", "Warning",
                                                             MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                    }
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                }
                            }

                            if (cell_val_len > 13)
                            {
                                cell_val = newvalue.ToString("+0.000000E+00;-0.000000E+00",
                                                             new CultureInfo("en-US"));
                                cel.Value = cell_val;
                            }

                            // The new high is stored first so the ordering check compares it with
                            // the current low.
                            Global.ScanSlot2ChannelParameter[3, r].AlarmHighValue = cell_val;
                            
                            // Both limits come back from their stored strings, so a low that was
                            // never parseable disables the ordering check for this row.
                            bool save_low_value_ok  = double.TryParse(Global.ScanSlot2ChannelParameter[3, r].AlarmLowValue , out lowvalue);
                            bool save_high_value_ok = double.TryParse(Global.ScanSlot2ChannelParameter[3, r].AlarmHighValue, out highvalue);

                            if (save_low_value_ok)
                            {
                                if (save_high_value_ok)
                                {
                                    // When the low exceeds the new high, the high side is moved.
                                    // For example, a low of 2 and a new high of 1 leave both
                                    // limits at "2".
                                    if (lowvalue > highvalue)
                                    {
                                        switch (Global.Languare)
                                        {
                                            case 1:
                                                MessageBox.Show("下限值大於上限值\n下限值將自動修正", "警告",
                                                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                            case 2:
                                                MessageBox.Show("下限值大于上限值\n下限值将自动修正", "警告",
                                                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                            default:
                                                MessageBox.Show("Low limit value > High limit value\nLow limit will be corrected automatically", "Warning",
                                                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                        }
                                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });

                                        // The low limit's text is copied into AlarmHighValue and
                                        // into the edited cell.
                                        Global.ScanSlot2ChannelParameter[3, r].AlarmHighValue = Global.ScanSlot2ChannelParameter[3, r].AlarmLowValue;
                                        cel.Value = Global.ScanSlot2ChannelParameter[3, r].AlarmHighValue;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // On a failed parse the cell is refilled from the store for its column, so
                        // the stored strings keep their previous values.
                        if (Slot2dataGridView4.Columns[c].Name == "Gain(M)")
                        {
                            cel.Value = Global.ScanSlot2ChannelParameter[3, r].MathMValue;
                        }
                        else if (Slot2dataGridView4.Columns[c].Name == "Offset(B)")
                        {
                            cel.Value = Global.ScanSlot2ChannelParameter[3, r].MathBValue;
                        }
                        else if (Slot2dataGridView4.Columns[c].Name == "Low")
                        {
                            cel.Value = Global.ScanSlot2ChannelParameter[3, r].AlarmLowValue;
                        }
                        else if (Slot2dataGridView4.Columns[c].Name == "High")
                        {
                            cel.Value = Global.ScanSlot2ChannelParameter[3, r].AlarmHighValue;
                        }

                        // The warning lists the accepted input forms in the language chosen by
                        // Global.Languare, followed by the usual FormTopMost pair.
                        switch (Global.Languare)
                        {
                            case 1:
                                MessageBox.Show("輸入值無效\n格式 : +0.123456 ; +0.123456E+00", "警告",
                                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            case 2:
                                MessageBox.Show("输入值无效\n格式 : +0.123456 ; +0.123456E+00", "警告",
                                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            default:
                                MessageBox.Show("The input is not a valid value\nFormat : +0.123456 ; +0.123456E+00", "Warning",
                                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                        }
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }
                }
                else if (Slot2dataGridView4.Columns[c].Name == "Label")
                {
                    // Label edits skip all numeric handling; the text is stored exactly as typed.
                    DataGridViewCell cel = Slot2dataGridView4.Rows[r].Cells[c];
                    string cell_val = cel.Value.ToString();

                    Global.ScanSlot2ChannelParameter[3, r].Label = cell_val;
                    // After a Label or Note change, ScanChannelEnableListString4 is invoked with
                    // true.
                    this.Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString4), new object[] { true });
                }
                else if (Slot2dataGridView4.Columns[c].Name == "Note")
                {
                    DataGridViewCell cel = Slot2dataGridView4.Rows[r].Cells[c];
                    string cell_val = cel.Value.ToString();

                    // The note is stored for row r at parameter index 3 with no validation.
                    Global.ScanSlot2ChannelParameter[3, r].Note = cell_val;
                    this.Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString4), new object[] { true });
                }
            }
            catch (Exception ex)
            {
                // Errors are reported with ex.Message only, and any store writes made before the
                // exception are kept.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤",
                                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误",
                                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR",
                                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
        #endregion
    }
}
