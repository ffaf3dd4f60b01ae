/*
 * Keeps the third and fourth slot-1 parameter grids in step with Global.ScanSlot1ChannelParameter,
 * whose first index is 2 for grid 3 and 3 for grid 4 and whose second index is the edited row.
 * When a cell edit ends, Gain(M), Offset(B), Low and High are parsed as doubles, stored as text,
 * reformatted if long, reverted if invalid, and Low/High are kept in order. Label and Note are
 * stored as text, then ScanChannelEnableListString3 or 4 is invoked. Each message box is localised
 * by Global.Languare and followed by FormTopMost(true) then FormTopMost(false).
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using NationalInstruments.UI;
using NationalInstruments.VisaNS;
using System.Management;
using System.Globalization;
using DAQ_Data_Logger.Properties;
using NationalInstruments.UI.WindowsForms;
using System.Drawing.Printing;
using System.Data.OleDb;
using System.Data.SqlClient;
using NPOI.OpenXmlFormats.Dml;
using System.Security.Cryptography;

using System.Management.Instrumentation;




namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs when editing of a cell in Slot1dataGridView3 ends. The cell position comes from the
        /// sender's CurrentCell rather than from e, so it assumes the current cell is still the one
        /// just edited. Columns other than the six named ones fall through with no effect. Any
        /// exception in the body, such as a row index outside the parameter array, is caught and
        /// its message shown in an error box.
        /// </summary>
        private void Slot1dataGridView3_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                int ColumnIndex = ((DataGridView)sender).CurrentCell.ColumnIndex;
                int SlotNumber = ((DataGridView)sender).CurrentCell.RowIndex;

                // The four numeric columns share one parse-and-validate path. The column name, not
                // its position, picks the branch, so renaming a column in the designer stops it
                // being handled here.
                if ((Slot1dataGridView3.Columns[ColumnIndex].Name == "Gain(M)") || (Slot1dataGridView3.Columns[ColumnIndex].Name == "Offset(B)") || (Slot1dataGridView3.Columns[ColumnIndex].Name == "Low") || (Slot1dataGridView3.Columns[ColumnIndex].Name == "High"))
                {

                    // The cell is fetched again from the named grid field by row and column, so it
                    // is the edited cell only while the sender is Slot1dataGridView3.
                    DataGridViewCell cell = Slot1dataGridView3.Rows[SlotNumber].Cells[ColumnIndex];
                    Double NewValue = 0;
                    Double OldValue = 0;
                    Double OldValue1 = 0;
                    Double OldValue2 = 0;
                    // If the committed cell value is null, Value.ToString() throws. Control then
                    // goes to the catch block, which shows the message without reverting the cell.
                    String CellStringValue = cell.Value.ToString();
                    // The length is taken from the raw typed text before parsing, and it decides
                    // later whether the stored string is rewritten in scientific notation.
                    int CellStringValueLength = CellStringValue.Length;
                    Boolean Re3;
                    Boolean Re6;
                    Boolean Re7;
                    Boolean Re8;
                    Boolean Re8q;
                    Boolean Re8w;
                    Boolean RET;
                    Boolean RET1;
                    // TryParse uses the current culture and the default float and thousands
                    // styles, so what counts as valid follows the machine's regional settings. On
                    // failure NewValue stays 0, and the else branch restores the stored value
                    // instead.
                    Re3 = double.TryParse(CellStringValue, out NewValue);

                    if (Re3)
                    {
                        if (Slot1dataGridView3.Columns[ColumnIndex].Name == "Gain(M)")
                        {
                            // If the stored MathMValue does not parse, OldValue is left at 0 and
                            // Re6 is false. The values may then differ, yet no monitor warning is
                            // raised; the new text is still stored below.
                            Re6 = double.TryParse(Global.ScanSlot1ChannelParameter[2, SlotNumber].MathMValue, out OldValue);
                            // The comparison is numeric, so entering "1.0" over a stored "1"
                            // counts as no change and skips the warning. The new text still
                            // replaces the stored one.
                            if (OldValue != NewValue)
                            {
                                // The monitor is turned off only when the monitor flag at index 2
                                // is set and the previous value was a real number.
                                if (Re6 && Global.ScanMonitorEnableFlag[2] == true)
                                {
                                    // Setting SelectedIndex raises the combo box's
                                    // SelectedIndexChanged event if the index actually changes, so
                                    // any handler on it runs before the warning appears.
                                    Monitor3ChanneltoolStripComboBox.SelectedIndex = 0;  // 第三格 set Off
                                    // Languare 1 selects the traditional Chinese text, 2 the
                                    // simplified Chinese text, and any other value the English
                                    // text.
                                    switch (Global.Languare)
                                    {
                                        case 1:
                                            MessageBox.Show(@"參數被更改，監視功能關閉", @"警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        case 2:
                                            MessageBox.Show(@"参数被更改，监视功能关闭", @"警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        default:
                                            MessageBox.Show(@"Parameter changed, Monitor is close", @"Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                    }
                                    // Both Invoke calls run synchronously, because this handler
                                    // already runs on the form's UI thread. They always come in
                                    // this order, true then false, right after the message box
                                    // closes.
                                    Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                    Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                }
                            }
                            // Text longer than 13 characters is rewritten as a signed mantissa
                            // with six decimals and an exponent, which is itself 13 characters for
                            // two-digit exponents. For example, "0.12345678901234" (16 characters)
                            // becomes "+1.234568E-01". Shorter text is kept exactly as typed, so
                            // "-5" stays "-5".
                            if (CellStringValueLength > 13)
                            {
                                // The en-US culture fixes '.' as the decimal point in the stored
                                // string regardless of machine settings. Exponents of 100 or more
                                // get three digits, so 1E+150 becomes "+1.000000E+150".
                                CellStringValue = NewValue.ToString("+0.000000E+00;-0.000000E+00", new System.Globalization.CultureInfo("en-US"));
                                cell.Value = CellStringValue;
                            }
                            // The string, not the parsed double, goes into the shared parameter,
                            // so any reformatting done above is what other code reads later.
                            Global.ScanSlot1ChannelParameter[2, SlotNumber].MathMValue = CellStringValue;

                        }
                        else if (Slot1dataGridView3.Columns[ColumnIndex].Name == "Offset(B)")
                        {
                            // Offset(B) follows the Gain(M) rules: a numeric comparison with the
                            // stored MathBValue, a warning only when the old value parsed and
                            // monitoring is on, and reformatting above 13 characters.
                            Re7 = double.TryParse(Global.ScanSlot1ChannelParameter[2, SlotNumber].MathBValue, out OldValue);
                            if (OldValue != NewValue)
                            {
                                if (Re7 && Global.ScanMonitorEnableFlag[2] == true)
                                {
                                    Monitor3ChanneltoolStripComboBox.SelectedIndex = 0;// 第三格 set Off
                                    switch (Global.Languare)
                                    {
                                        case 1:
                                            MessageBox.Show(@"參數被更改，監視功能關閉", @"警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        case 2:
                                            MessageBox.Show(@"参数被更改，监视功能关闭", @"警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        default:
                                            MessageBox.Show(@"Parameter changed, Monitor is close", @"Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                    }
                                    Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                    Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                }
                            }
                            if (CellStringValueLength > 13)
                            {
                                CellStringValue = NewValue.ToString("+0.000000E+00;-0.000000E+00", new System.Globalization.CultureInfo("en-US"));
                                cell.Value = CellStringValue;
                            }
                            // As with Gain(M), the stored string is the typed text unless that
                            // text was longer than 13 characters.
                            Global.ScanSlot1ChannelParameter[2, SlotNumber].MathBValue = CellStringValue;


                        }
                        else if (Slot1dataGridView3.Columns[ColumnIndex].Name == "Low")
                        {
                            // For Low, the change check compares against the stored AlarmLowValue
                            // first. Only after the new text is saved is it checked against
                            // AlarmHighValue.
                            Re8 = double.TryParse(Global.ScanSlot1ChannelParameter[2, SlotNumber].AlarmLowValue, out OldValue);
                            if (OldValue != NewValue)
                            {
                                if (Re8 && Global.ScanMonitorEnableFlag[2] == true)
                                {
                                    Monitor3ChanneltoolStripComboBox.SelectedIndex = 0;   // 第三格 set Off
                                    switch (Global.Languare)
                                    {
                                        case 1:
                                            MessageBox.Show(@"參數被更改，監視功能關閉", @"警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        case 2:
                                            MessageBox.Show(@"参数被更改，监视功能关闭", @"警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        default:
                                            MessageBox.Show(@"Parameter changed, Monitor is close", @"Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                    }
                                    Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                    Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                }
                            }
                            if (CellStringValueLength > 13)
                            {
                                CellStringValue = NewValue.ToString("+0.000000E+00;-0.000000E+00", new System.Globalization.CultureInfo("en-US"));
                                cell.Value = CellStringValue;
                            }
                            // Because the value is saved before the range check, the comparison
                            // below reads the possibly reformatted string back from the shared
                            // parameter, not the raw cell text.
                            Global.ScanSlot1ChannelParameter[2, SlotNumber].AlarmLowValue = CellStringValue;

                            // OldValue2 receives the low limit and OldValue1 the high limit. If
                            // either fails to parse, no range correction happens.
                            Re8q = double.TryParse(Global.ScanSlot1ChannelParameter[2, SlotNumber].AlarmLowValue, out OldValue2);
                            Re8w = double.TryParse(Global.ScanSlot1ChannelParameter[2, SlotNumber].AlarmHighValue, out OldValue1);

                            if (Re8q == true)
                            {
                                // Worked case: high is stored as "5" and the user enters "8" in
                                // Low. Since 8 > 5, after the warning AlarmLowValue becomes the
                                // string "5" and the cell shows "5". Equal limits are accepted
                                // unchanged.
                                if (Re8w == true && OldValue2 > OldValue1)
                                {
                                    switch (Global.Languare)
                                    {
                                        case 1:
                                            MessageBox.Show(@"下限值大於上限值" + "\n" + @"下限值將自動修正", @"警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        case 2:
                                            MessageBox.Show(@"下限值大于上限值" + "\n" + @"下限值将自动修正", @"警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        default:
                                            MessageBox.Show(@"Low limit value > High limit value" + "\n" + @"Low limit will be corrected automatically", @"Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                    }
                                    Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                    Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                    // The correction copies the high string verbatim, so low and
                                    // high end up as identical text, including any reformatting
                                    // the high value carried.
                                    Global.ScanSlot1ChannelParameter[2, SlotNumber].AlarmLowValue = Global.ScanSlot1ChannelParameter[2, SlotNumber].AlarmHighValue;
                                    cell.Value = Global.ScanSlot1ChannelParameter[2, SlotNumber].AlarmLowValue;
                                }
                            }

                        }
                        else if (Slot1dataGridView3.Columns[ColumnIndex].Name == "High")
                        {
                            // High mirrors Low. The monitor check compares against the stored
                            // AlarmHighValue, then the new text is saved and checked against the
                            // low limit.
                            Re8 = double.TryParse(Global.ScanSlot1ChannelParameter[2, SlotNumber].AlarmHighValue, out OldValue);
                            if (OldValue != NewValue)
                            {
                                if (Re8 && Global.ScanMonitorEnableFlag[2] == true)
                                {
                                    Monitor3ChanneltoolStripComboBox.SelectedIndex = 0;// 第三格 set Off
                                    switch (Global.Languare)
                                    {
                                        case 1:
                                            MessageBox.Show(@"參數被更改，監視功能關閉", @"警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        case 2:
                                            MessageBox.Show(@"参数被更改，监视功能关闭", @"警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        default:
                                            MessageBox.Show(@"Parameter changed, Monitor is close", @"Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                    }
                                    Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                    Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                }
                            }
                            if (CellStringValueLength > 13)
                            {
                                CellStringValue = NewValue.ToString("+0.000000E+00;-0.000000E+00", new System.Globalization.CultureInfo("en-US"));
                                cell.Value = CellStringValue;
                            }
                            Global.ScanSlot1ChannelParameter[2, SlotNumber].AlarmHighValue = CellStringValue;

                            // After the save, OldValue2 holds the low limit and OldValue1 the
                            // newly saved high limit.
                            RET = double.TryParse(Global.ScanSlot1ChannelParameter[2, SlotNumber].AlarmLowValue, out OldValue2);
                            RET1 = double.TryParse(Global.ScanSlot1ChannelParameter[2, SlotNumber].AlarmHighValue, out OldValue1);

                            if (RET == true)
                            {
                                // Worked case: low is stored as "3" and the user enters "2" in
                                // High. Since 3 > 2, after the warning AlarmHighValue is set to
                                // "3" and the cell shows "3". In this branch the high value is the
                                // one overwritten.
                                if (RET1 == true && OldValue2 > OldValue1)
                                {
                                    switch (Global.Languare)
                                    {
                                        case 1:
                                            MessageBox.Show(@"下限值大於上限值" + "\n" + @"下限值將自動修正", @"警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        case 2:
                                            MessageBox.Show(@"下限值大于上限值" + "\n" + @"下限值将自动修正", @"警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        default:
                                            MessageBox.Show(@"Low limit value > High limit value" + "\n" + @"Low limit will be corrected automatically",
                                                            @"Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                    }
                                    Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                    Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                    Global.ScanSlot1ChannelParameter[2, SlotNumber].AlarmHighValue = Global.ScanSlot1ChannelParameter[2, SlotNumber].AlarmLowValue;
                                    cell.Value = Global.ScanSlot1ChannelParameter[2, SlotNumber].AlarmHighValue;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Invalid input is undone by writing the stored string back into the cell.
                        // The shared parameter is left untouched, so the previous value stays in
                        // effect.
                        if (Slot1dataGridView3.Columns[ColumnIndex].Name == "Gain(M)")
                        {
                            cell.Value = Global.ScanSlot1ChannelParameter[2, SlotNumber].MathMValue;
                        }
                        else if (Slot1dataGridView3.Columns[ColumnIndex].Name == "Offset(B)")
                        {
                            cell.Value = Global.ScanSlot1ChannelParameter[2, SlotNumber].MathBValue;
                        }
                        else if (Slot1dataGridView3.Columns[ColumnIndex].Name == "Low")
                        {
                            cell.Value = Global.ScanSlot1ChannelParameter[2, SlotNumber].AlarmLowValue;
                        }
                        else if (Slot1dataGridView3.Columns[ColumnIndex].Name == "High")
                        {
                            cell.Value = Global.ScanSlot1ChannelParameter[2, SlotNumber].AlarmHighValue;
                        }

                        // The warning lists the two accepted shapes, plain decimal and scientific
                        // with an exponent. It appears after the cell has already been restored.
                        switch (Global.Languare)
                        {
                            case 1:
                                MessageBox.Show(@"輸入值無效" + "\n" + @"格式 : +0.123456 ; +0.123456E+00",
                                                @"警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            case 2:
                                MessageBox.Show(@"输入值无效" + "\n" + @"格式 : +0.123456 ; +0.123456E+00",
                                                @"警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            default:
                                MessageBox.Show(@"The input is not a valid value" + "\n" + @"Format : +0.123456 ; +0.123456E+00", @"Warning",
                                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                        }
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });

                    }
                }
                else if (Slot1dataGridView3.Columns[ColumnIndex].Name == "Label")
                {
                    // Label text is stored as typed, with no parsing or length limit. A null cell
                    // value makes ToString throw and ends in the error box.
                    DataGridViewCell cell = Slot1dataGridView3.Rows[SlotNumber].Cells[ColumnIndex];

                    string Cell_Content = cell.Value.ToString();
                    Global.ScanSlot1ChannelParameter[2, SlotNumber].Label = Cell_Content;
                    // ScanChannelEnableListString3 is invoked with true after every Label edit,
                    // even when the text is unchanged.
                    Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString3), new object[] { true });

                }
                else if (Slot1dataGridView3.Columns[ColumnIndex].Name == "Note")
                {
                    DataGridViewCell cell = Slot1dataGridView3.Rows[SlotNumber].Cells[ColumnIndex];
                    string Cell_Content = cell.Value.ToString();
                    // Note is handled like Label and triggers the same
                    // ScanChannelEnableListString3 call.
                    Global.ScanSlot1ChannelParameter[2, SlotNumber].Note = Cell_Content;
                    Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString3), new object[] { true });
                }


            }
            catch (Exception ex)
            {
                // Errors from anywhere above are reported only as a message. Any change already
                // written to the parameter before the exception stays in place.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, @"錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, @"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, @"ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }

                // The same FormTopMost true-then-false pair follows the error box as follows every
                // other box.
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }

        }




        /// <summary>
        /// Same flow as the grid 3 handler, but bound to Slot1dataGridView4: parameter row index 3,
        /// ScanMonitorEnableFlag[3], Monitor4ChanneltoolStripComboBox and
        /// ScanChannelEnableListString4. Any change to validation or formatting rules has to be
        /// made in both handlers to keep the two grids consistent.
        /// </summary>
        private void Slot1dataGridView4_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                int ColumnIndex = ((DataGridView)sender).CurrentCell.ColumnIndex;
                // The row index is used directly as the second index into
                // ScanSlot1ChannelParameter, so grid rows and channel entries must be in the same
                // order.
                int SlotNumber = ((DataGridView)sender).CurrentCell.RowIndex;

                // Only these four column names take the numeric path. Label and Note are plain
                // text, and any other column is ignored.
                if ((Slot1dataGridView4.Columns[ColumnIndex].Name == "Gain(M)") || (Slot1dataGridView4.Columns[ColumnIndex].Name == "Offset(B)") || (Slot1dataGridView4.Columns[ColumnIndex].Name == "Low") || (Slot1dataGridView4.Columns[ColumnIndex].Name == "High"))
                {
                    DataGridViewCell cell = Slot1dataGridView4.Rows[SlotNumber].Cells[ColumnIndex];
                    Double NewValue = 0;
                    Double OldValue = 0;
                    Double OldValue1 = 0;
                    Double OldValue2 = 0;
                    // A cell emptied to null throws here, and the catch block at the end reports
                    // it.
                    String CellStringValue = cell.Value.ToString();
                    int CellStringValueLength = CellStringValue.Length;
                    Boolean Re3;
                    Boolean Re6;
                    Boolean Re7;
                    Boolean Re8;
                    Boolean Re8q;
                    Boolean Re8w;
                    Boolean RET;
                    Boolean RET1;
                    // NewValue stays 0 when parsing fails, but it is only used in the success
                    // branch, so that zero never reaches the parameter.
                    Re3 = double.TryParse(CellStringValue, out NewValue);

                    if (Re3)
                    {
                        if (Slot1dataGridView4.Columns[ColumnIndex].Name == "Gain(M)")
                        {
                            // For Gain(M) in grid 4, the stored MathMValue of parameter row 3 is
                            // parsed only to decide whether to warn.
                            Re6 = double.TryParse(Global.ScanSlot1ChannelParameter[3, SlotNumber].MathMValue, out OldValue);
                            if (OldValue != NewValue)
                            {
                                // Example: with monitoring on for index 3, stored "2" and new
                                // "2.5" set the combo to index 0 and show the warning. With stored
                                // "abc" and new "2.5", Re6 is false, so no warning is shown and
                                // "2.5" is still saved.
                                if (Re6 && Global.ScanMonitorEnableFlag[3] == true)
                                {
                                    Monitor4ChanneltoolStripComboBox.SelectedIndex = 0;  // 第四格 set Off
                                    switch (Global.Languare)
                                    {
                                        case 1:
                                            MessageBox.Show(@"參數被更改，監視功能關閉", @"警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        case 2:
                                            MessageBox.Show(@"参数被更改，监视功能关闭", @"警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        default:
                                            MessageBox.Show(@"Parameter changed, Monitor is close", @"Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                    }
                                    Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                    Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                }
                            }
                            // Example: "123456789.123456" (16 characters) is saved as
                            // "+1.234568E+08", while "123.45" (6 characters) is saved unchanged.
                            if (CellStringValueLength > 13)
                            {
                                CellStringValue = NewValue.ToString("+0.000000E+00;-0.000000E+00", new System.Globalization.CultureInfo("en-US"));
                                cell.Value = CellStringValue;
                            }
                            // The write to the parameter happens whether or not monitoring was
                            // turned off above.
                            Global.ScanSlot1ChannelParameter[3, SlotNumber].MathMValue = CellStringValue;

                        }
                        else if (Slot1dataGridView4.Columns[ColumnIndex].Name == "Offset(B)")
                        {
                            // Offset(B) in grid 4 compares the new number against MathBValue of
                            // parameter row 3.
                            Re7 = double.TryParse(Global.ScanSlot1ChannelParameter[3, SlotNumber].MathBValue, out OldValue);
                            if (OldValue != NewValue)
                            {
                                if (Re7 && Global.ScanMonitorEnableFlag[3] == true)
                                {
                                    Monitor4ChanneltoolStripComboBox.SelectedIndex = 0; // 第四格 set Off
                                    switch (Global.Languare)
                                    {
                                        case 1:
                                            MessageBox.Show(@"參數被更改，監視功能關閉", @"警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        case 2:
                                            MessageBox.Show(@"参数被更改，监视功能关闭", @"警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        default:
                                            MessageBox.Show(@"Parameter changed, Monitor is close", @"Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                    }
                                    Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                    Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                }
                            }
                            if (CellStringValueLength > 13)
                            {
                                CellStringValue = NewValue.ToString("+0.000000E+00;-0.000000E+00", new System.Globalization.CultureInfo("en-US"));
                                cell.Value = CellStringValue;
                            }
                            Global.ScanSlot1ChannelParameter[3, SlotNumber].MathBValue = CellStringValue;


                        }
                        else if (Slot1dataGridView4.Columns[ColumnIndex].Name == "Low")
                        {
                            // Low in grid 4 uses AlarmLowValue of parameter row 3 for the change
                            // check before saving.
                            Re8 = double.TryParse(Global.ScanSlot1ChannelParameter[3, SlotNumber].AlarmLowValue, out OldValue);
                            if (OldValue != NewValue)
                            {
                                if (Re8 && Global.ScanMonitorEnableFlag[3] == true)
                                {
                                    Monitor4ChanneltoolStripComboBox.SelectedIndex = 0; // 第四格 set Off
                                    switch (Global.Languare)
                                    {
                                        case 1:
                                            MessageBox.Show(@"參數被更改，監視功能關閉", @"警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        case 2:
                                            MessageBox.Show(@"参数被更改，监视功能关闭", @"警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        default:
                                            MessageBox.Show(@"Parameter changed, Monitor is close", @"Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                    }
                                    Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                    Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                }
                            }
                            if (CellStringValueLength > 13)
                            {
                                CellStringValue = NewValue.ToString("+0.000000E+00;-0.000000E+00", new System.Globalization.CultureInfo("en-US"));
                                cell.Value = CellStringValue;
                            }
                            Global.ScanSlot1ChannelParameter[3, SlotNumber].AlarmLowValue = CellStringValue;


                            // The limits are read back from the shared parameter, so a high limit
                            // stored earlier, possibly in scientific form, is compared
                            // numerically.
                            Re8q = double.TryParse(Global.ScanSlot1ChannelParameter[3, SlotNumber].AlarmLowValue, out OldValue2);
                            Re8w = double.TryParse(Global.ScanSlot1ChannelParameter[3, SlotNumber].AlarmHighValue, out OldValue1);

                            if (Re8q == true)
                            {
                                // Example: high is "1.0E+01" and the new low is "12". Since 12 >
                                // 10, low becomes "1.0E+01" in both the parameter and the cell.
                                if (Re8w == true && OldValue2 > OldValue1)
                                {
                                    switch (Global.Languare)
                                    {
                                        case 1:
                                            MessageBox.Show(@"下限值大於上限值" + "\n" + @"下限值將自動修正", @"警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        case 2:
                                            MessageBox.Show(@"下限值大于上限值" + "\n" + @"下限值将自动修正", @"警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        default:
                                            MessageBox.Show(@"Low limit value > High limit value" + "\n" + @"Low limit will be corrected automatically", @"Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                    }
                                    Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                    Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                    Global.ScanSlot1ChannelParameter[3, SlotNumber].AlarmLowValue = Global.ScanSlot1ChannelParameter[3, SlotNumber].AlarmHighValue;
                                    cell.Value = Global.ScanSlot1ChannelParameter[3, SlotNumber].AlarmLowValue;
                                }
                            }

                        }

                        else if (Slot1dataGridView4.Columns[ColumnIndex].Name == "High")
                        {
                            // High in grid 4 checks the change against the stored AlarmHighValue
                            // of parameter row 3.
                            Re8 = double.TryParse(Global.ScanSlot1ChannelParameter[3, SlotNumber].AlarmHighValue, out OldValue);
                            if (OldValue != NewValue)
                            {
                                if (Re8 && Global.ScanMonitorEnableFlag[3] == true)
                                {
                                    Monitor4ChanneltoolStripComboBox.SelectedIndex = 0;  // 第四格 set Off
                                    switch (Global.Languare)
                                    {
                                        case 1:
                                            MessageBox.Show(@"參數被更改，監視功能關閉", @"警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        case 2:
                                            MessageBox.Show(@"参数被更改，监视功能关闭", @"警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        default:
                                            MessageBox.Show(@"Parameter changed, Monitor is close", @"Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                    }
                                    Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                    Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                }
                            }
                            if (CellStringValueLength > 13)
                            {
                                CellStringValue = NewValue.ToString("+0.000000E+00;-0.000000E+00", new System.Globalization.CultureInfo("en-US"));
                                cell.Value = CellStringValue;
                            }
                            Global.ScanSlot1ChannelParameter[3, SlotNumber].AlarmHighValue = CellStringValue;

                            RET = double.TryParse(Global.ScanSlot1ChannelParameter[3, SlotNumber].AlarmLowValue, out OldValue2);
                            RET1 = double.TryParse(Global.ScanSlot1ChannelParameter[3, SlotNumber].AlarmHighValue, out OldValue1);

                            if (RET == true)
                            {
                                // Example: low is "-1" and the new high is "-2". Since -1 > -2,
                                // high is set to "-1". If the low limit is blank or not numeric,
                                // RET is false and any high value is kept.
                                if (RET1 == true && OldValue2 > OldValue1)
                                {
                                    switch (Global.Languare)
                                    {
                                        case 1:
                                            MessageBox.Show(@"下限值大於上限值" + "\n" + @"下限值將自動修正", @"警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        case 2:
                                            MessageBox.Show(@"下限值大于上限值" + "\n" + @"下限值将自动修正", @"警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        default:
                                            MessageBox.Show(@"Low limit value > High limit value" + "\n" + @"Low limit will be corrected automatically", @"Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                    }
                                    Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                    Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                    Global.ScanSlot1ChannelParameter[3, SlotNumber].AlarmHighValue = Global.ScanSlot1ChannelParameter[3, SlotNumber].AlarmLowValue;
                                    cell.Value = Global.ScanSlot1ChannelParameter[3, SlotNumber].AlarmHighValue;
                                }
                            }
                        }

                    }
                    else
                    {
                        // Restores whichever stored string matches the edited column. If that
                        // stored string is null, the cell becomes empty.
                        if (Slot1dataGridView4.Columns[ColumnIndex].Name == "Gain(M)")
                        {
                            cell.Value = Global.ScanSlot1ChannelParameter[3, SlotNumber].MathMValue;
                        }
                        else if (Slot1dataGridView4.Columns[ColumnIndex].Name == "Offset(B)")
                        {
                            cell.Value = Global.ScanSlot1ChannelParameter[3, SlotNumber].MathBValue;
                        }
                        else if (Slot1dataGridView4.Columns[ColumnIndex].Name == "Low")
                        {
                            cell.Value = Global.ScanSlot1ChannelParameter[3, SlotNumber].AlarmLowValue;
                        }
                        else if (Slot1dataGridView4.Columns[ColumnIndex].Name == "High")
                        {
                            cell.Value = Global.ScanSlot1ChannelParameter[3, SlotNumber].AlarmHighValue;
                        }

                        switch (Global.Languare)
                        {
                            case 1:
                                MessageBox.Show(@"輸入值無效" + "\n" + @"格式 : +0.123456 ; +0.123456E+00", @"警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            case 2:
                                MessageBox.Show(@"输入值无效" + "\n" + @"格式 : +0.123456 ; +0.123456E+00", @"警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            default:
                                MessageBox.Show(@"The input is not a valid value" + "\n" + @"Format : +0.123456 ; +0.123456E+00", @"Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                        }

                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });

                    }
                }
                else if (Slot1dataGridView4.Columns[ColumnIndex].Name == "Label")
                {
                    // Label for grid 4 is written to parameter row 3, then
                    // ScanChannelEnableListString4 is invoked with true.
                    DataGridViewCell cell = Slot1dataGridView4.Rows[SlotNumber].Cells[ColumnIndex];
                    string Cell_Content = cell.Value.ToString();
                    Global.ScanSlot1ChannelParameter[3, SlotNumber].Label = Cell_Content;
                    Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString4), new object[] { true });
                }
                else if (Slot1dataGridView4.Columns[ColumnIndex].Name == "Note")
                {
                    // Note follows the same path as Label, including the
                    // ScanChannelEnableListString4 call.
                    DataGridViewCell cell = Slot1dataGridView4.Rows[SlotNumber].Cells[ColumnIndex];
                    string Cell_Content = cell.Value.ToString();
                    Global.ScanSlot1ChannelParameter[3, SlotNumber].Note = Cell_Content;
                    Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString4), new object[] { true });
                }


            }
            catch (Exception ex)
            {
                // Control.Invoke passes exceptions back to the caller, so failures inside
                // ScanChannelEnableListString4 or FormTopMost within the try also land here.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, @"錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, @"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, @"ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
    }
}
