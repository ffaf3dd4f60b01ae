/*
 * Validates and stores edits made in the two Slot 4 channel grids, keeping the shared
 * Global.ScanSlot4ChannelParameter table in step with what the user types. Both handlers follow
 * the same path, and each one reads and writes one table row only: first index 0 for the first
 * grid and first index 1 for the second, with the grid row number as the second index. Numeric
 * columns (Gain(M), Offset(B), Low, High) are parsed, reformatted when long, and written back into
 * the table as strings. Changing an active monitored parameter resets that grid's monitor combo
 * box and shows a warning, and a Low above High is pulled back to the other limit. Label and Note
 * are copied into the table as typed, and then a per-grid refresh delegate is invoked.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Data.SqlClient;
using System.IO.Ports;
using System.Globalization;
using System.Security.Cryptography;
using System.Media;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.POIFS.FileSystem;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NationalInstruments.Analysis.Math;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

using NationalInstruments.VisaNS;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs when the user finishes editing a cell in the first Slot 4 grid, and reads and
        /// writes row [0, RowIndex] of Global.ScanSlot4ChannelParameter. Columns other than the six
        /// named ones are ignored. Any exception thrown inside, such as a bad index or a null cell
        /// value, is caught and its message is shown in a localized error box, so the grid event
        /// never rethrows.
        /// </summary>
        private void Slot4dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The row and column come from the grid's current cell, not from the event
                // arguments. After an edit ends the current cell is normally the edited one, so
                // both give the same indices.
                int ColumnIndex = ((DataGridView)sender).CurrentCell.ColumnIndex;
                int RowIndex = ((DataGridView)sender).CurrentCell.RowIndex;

                // Columns are matched by their Name property, so renaming a column in the designer
                // silently turns this handler off for it.
                if (Slot4dataGridView1.Columns[ColumnIndex].Name == "Gain(M)" || Slot4dataGridView1.Columns[ColumnIndex].Name == "Offset(B)" ||
                    Slot4dataGridView1.Columns[ColumnIndex].Name == "Low" || Slot4dataGridView1.Columns[ColumnIndex].Name == "High")
                {
                    // The cell is fetched again through Slot4dataGridView1 rather than through
                    // sender. Later writes to oCell.Value, such as reformatting or restoring the
                    // stored text, appear at once in the grid.
                    DataGridViewCell oCell = Slot4dataGridView1.Rows[RowIndex].Cells[ColumnIndex];

                    double OldValue, NewValue, AlarmHighValue, AlarmLowValue;
                    // If the cell value is null, ToString throws a NullReferenceException. The
                    // catch block then shows the exception message, and the table entry keeps its
                    // previous string.
                    string StringValue = oCell.Value.ToString();
                    // The length of the raw typed text, before any trimming, decides below whether
                    // the value is rewritten in scientific form.
                    int StringLength = StringValue.Length;

                    OldValue = 0;
                    NewValue = 0;
                    AlarmHighValue = 0;
                    AlarmLowValue = 0;

                    // Double.TryParse with no culture argument uses the current culture. Text such
                    // as "1,5" may parse or fail depending on the system locale, but the stored
                    // string is always the text the user typed unless it is longer than 13
                    // characters.
                    bool CanConvertValue = Double.TryParse(StringValue, out NewValue);

                    if (CanConvertValue)
                    {
                        if (Slot4dataGridView1.Columns[ColumnIndex].Name == "Gain(M)")
                        {
                            // Compares against the stored Gain string. When that string cannot be
                            // parsed, TryParse sets OldValue to 0 and CanConvertOldValue is false,
                            // so no monitor warning can follow.
                            bool CanConvertOldValue = Double.TryParse(Global.ScanSlot4ChannelParameter[0, RowIndex].MathMValue, out OldValue);

                            // The comparison is numeric, not textual. Stored "1" and typed "1.0"
                            // count as equal, so there is no warning, yet the new text "1.0" still
                            // replaces "1" below.
                            if (OldValue != NewValue)
                            {
                                if (CanConvertOldValue)
                                {
                                    // The warning and the monitor reset happen only when three
                                    // things hold: the value really changed, the old value was
                                    // numeric, and monitoring for this grid (flag index 0) is on.
                                    if (Global.ScanMonitorEnableFlag[0] == true)
                                    {
                                        // Index 0 is the first entry of the monitor channel combo
                                        // box. Whatever that selection triggers is what the
                                        // warning text calls closing the monitor.
                                        Monitor1ChanneltoolStripComboBox.SelectedIndex = 0;

                                        // Any Languare value other than 1 or 2 falls into the
                                        // English branch through the default label shared with
                                        // case 0.
                                        switch (Global.Languare)
                                        {
                                            case 0: //ENG
                                            default:
                                                MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;

                                            case 1: //TW
                                                MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;

                                            case 2: //CHN
                                                MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                        }
                                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });//set the form to front untill show the error message
                                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });//set the form to back
                                    }
                                }
                            }

                            // Short inputs are kept exactly as typed. For example, "0.5" (3
                            // characters) is stored as "0.5", while "0.12345678901234" (16
                            // characters) becomes "+1.234568E-01".
                            if (StringLength > 13)
                            {
                                // The custom format keeps six decimals and a signed two-digit
                                // exponent, and it uses en-US so the decimal point is always '.'.
                                // For example, 1234.5678901234 becomes "+1.234568E+03" and
                                // -0.00042 becomes "-4.200000E-04".
                                StringValue = NewValue.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));
                                oCell.Value = StringValue;
                            }

                            // The table holds the value as a string, not as a double, so every
                            // later reader must parse it again.
                            Global.ScanSlot4ChannelParameter[0, RowIndex].MathMValue = StringValue;
                        }
                        else if (Slot4dataGridView1.Columns[ColumnIndex].Name == "Offset(B)")
                        {
                            // Same flow as Gain, but applied to the stored offset string
                            // MathBValue.
                            bool CanConvertOldValue = Double.TryParse(Global.ScanSlot4ChannelParameter[0, RowIndex].MathBValue, out OldValue);

                            if (OldValue != NewValue)
                            {
                                if (CanConvertOldValue)
                                {
                                    if (Global.ScanMonitorEnableFlag[0] == true)
                                    {
                                        Monitor1ChanneltoolStripComboBox.SelectedIndex = 0;

                                        switch (Global.Languare)
                                        {
                                            case 0: //ENG
                                            default:
                                                MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;

                                            case 1: //TW
                                                MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;

                                            case 2: //CHN
                                                MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                        }
                                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });//set the form to front untill show the error message
                                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });//set the form to back
                                    }
                                }
                            }

                            if (StringLength > 13)
                            {
                                StringValue = NewValue.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));
                                oCell.Value = StringValue;
                            }

                            Global.ScanSlot4ChannelParameter[0, RowIndex].MathBValue = StringValue;
                        }
                        else if (Slot4dataGridView1.Columns[ColumnIndex].Name == "Low")
                        {
                            // Same change check as the Gain branch, applied to the stored low
                            // alarm limit.
                            bool CanConvertOldValue = Double.TryParse(Global.ScanSlot4ChannelParameter[0, RowIndex].AlarmLowValue, out OldValue);

                            if (OldValue != NewValue)
                            {
                                if (CanConvertOldValue)
                                {
                                    if (Global.ScanMonitorEnableFlag[0] == true)
                                    {
                                        Monitor1ChanneltoolStripComboBox.SelectedIndex = 0;

                                        switch (Global.Languare)
                                        {
                                            case 0: //ENG
                                            default:
                                                MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;

                                            case 1: //TW
                                                MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;

                                            case 2: //CHN
                                                MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                        }
                                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });//set the form to front untill show the error message
                                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });//set the form to back
                                    }
                                }
                            }

                            if (StringLength > 13)
                            {
                                StringValue = NewValue.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));
                                oCell.Value = StringValue;
                            }

                            // The new Low is stored before the limit check, so the check below
                            // compares the stored strings rather than NewValue.
                            Global.ScanSlot4ChannelParameter[0, RowIndex].AlarmLowValue = StringValue;


                            // Both limits are parsed again from the table. If either limit string
                            // is not numeric, the ordering check is skipped and the new Low stays
                            // as entered.
                            bool CanConvertAlarmLowValue = Double.TryParse(Global.ScanSlot4ChannelParameter[0, RowIndex].AlarmLowValue, out AlarmLowValue);
                            bool CanConvertAlarmHighValue = Double.TryParse(Global.ScanSlot4ChannelParameter[0, RowIndex].AlarmHighValue, out AlarmHighValue);


                            if (CanConvertAlarmLowValue)
                            {
                                if (CanConvertAlarmHighValue)
                                {
                                    // Equal limits are accepted; only a Low strictly above High is
                                    // corrected.
                                    if (AlarmLowValue > AlarmHighValue)
                                    {
                                        switch (Global.Languare)
                                        {
                                            case 0: //ENG
                                            default:
                                                MessageBox.Show("Low limit value > High limit value\nLow limit will be corrected automatically", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;

                                            case 1: //TW
                                                MessageBox.Show("下限值大於上限值\n下限值將自動修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;

                                            case 2: //CHN
                                                MessageBox.Show("下限值大于上限值\n下限值将自动修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                        }
                                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });//set the form to front untill show the error message
                                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });//set the form to back

                                        // Low is set to High's stored string. For example, with
                                        // High "10" and an entered Low of "12", both the table and
                                        // the cell end up showing "10".
                                        Global.ScanSlot4ChannelParameter[0, RowIndex].AlarmLowValue = Global.ScanSlot4ChannelParameter[0, RowIndex].AlarmHighValue;
                                        oCell.Value = Global.ScanSlot4ChannelParameter[0, RowIndex].AlarmLowValue;
                                    }
                                }
                            }
                        }
                        else if (Slot4dataGridView1.Columns[ColumnIndex].Name == "High")
                        {
                            // Mirror of the Low branch for the high alarm limit, using the same
                            // change test against the stored AlarmHighValue.
                            bool CanConvertOldValue = Double.TryParse(Global.ScanSlot4ChannelParameter[0, RowIndex].AlarmHighValue, out OldValue);

                            if (OldValue != NewValue)
                            {
                                if (CanConvertOldValue)
                                {
                                    if (Global.ScanMonitorEnableFlag[0] == true)
                                    {
                                        Monitor1ChanneltoolStripComboBox.SelectedIndex = 0;

                                        switch (Global.Languare)
                                        {
                                            case 0: //ENG
                                            default:
                                                MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;

                                            case 1: //TW
                                                MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;

                                            case 2: //CHN
                                                MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                        }
                                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });//set the form to front untill show the error message
                                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });//set the form to back
                                    }
                                }
                            }

                            if (StringLength > 13)
                            {
                                StringValue = NewValue.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));
                                oCell.Value = StringValue;
                            }

                            // The new High is stored first, so the ordering check below sees the
                            // edited value.
                            Global.ScanSlot4ChannelParameter[0, RowIndex].AlarmHighValue = StringValue;


                            // As in the Low branch, if either limit is not numeric, the new High
                            // is kept without comparison.
                            bool CanConvertAlarmLowValue = Double.TryParse(Global.ScanSlot4ChannelParameter[0, RowIndex].AlarmLowValue, out AlarmLowValue);
                            bool CanConvertAlarmHighValue = Double.TryParse(Global.ScanSlot4ChannelParameter[0, RowIndex].AlarmHighValue, out AlarmHighValue);


                            if (CanConvertAlarmLowValue)
                            {
                                if (CanConvertAlarmHighValue)
                                {
                                    if (AlarmLowValue > AlarmHighValue)
                                    {
                                        switch (Global.Languare)
                                        {
                                            case 0: //ENG
                                            default:
                                                MessageBox.Show("Low limit value > High limit value\nLow limit will be corrected automatically", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;

                                            case 1: //TW
                                                MessageBox.Show("下限值大於上限值\n下限值將自動修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;

                                            case 2: //CHN
                                                MessageBox.Show("下限值大于上限值\n下限值将自动修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                        }
                                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });//set the form to front untill show the error message
                                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });//set the form to back

                                        // Here the High is the value that gets corrected, down to
                                        // Low's stored string. With Low "5" and an entered High of
                                        // "3", both become "5". The warning text names the low
                                        // limit, but it is the edited High that is adjusted.
                                        Global.ScanSlot4ChannelParameter[0, RowIndex].AlarmHighValue = Global.ScanSlot4ChannelParameter[0, RowIndex].AlarmLowValue;
                                        oCell.Value = Global.ScanSlot4ChannelParameter[0, RowIndex].AlarmHighValue;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Input that cannot be parsed is thrown away. The cell shows the last
                        // stored string again, so the table is never given a non-numeric value
                        // from this path.
                        if (Slot4dataGridView1.Columns[ColumnIndex].Name == "Gain(M)")
                            oCell.Value = Global.ScanSlot4ChannelParameter[0, RowIndex].MathMValue;
                        else if (Slot4dataGridView1.Columns[ColumnIndex].Name == "Offset(B)")
                            oCell.Value = Global.ScanSlot4ChannelParameter[0, RowIndex].MathBValue;
                        else if (Slot4dataGridView1.Columns[ColumnIndex].Name == "Low")
                            oCell.Value = Global.ScanSlot4ChannelParameter[0, RowIndex].AlarmLowValue;
                        else if (Slot4dataGridView1.Columns[ColumnIndex].Name == "High")
                            oCell.Value = Global.ScanSlot4ChannelParameter[0, RowIndex].AlarmHighValue;

                        // The hint shows both plain decimal and exponent forms, and both parse
                        // with Double.TryParse.
                        switch (Global.Languare)
                        {
                            case 0: //ENG
                            default:
                                MessageBox.Show("The input is not a valid value\nFormat : +0.123456 ; +0.123456E+00", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;

                            case 1: //TW
                                MessageBox.Show("輸入值無效\n格式 : +0.123456 ; +0.123456E+00", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;

                            case 2: //CHN
                                MessageBox.Show("输入值无效\n格式 : +0.123456 ; +0.123456E+00", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                        }
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });//set the form to front untill show the error message
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });//set the form to back
                    }
                }
                else if (Slot4dataGridView1.Columns[ColumnIndex].Name == "Label")
                {
                    // Label and Note take any text, with no parsing or length limit. An empty cell
                    // whose Value is null throws here and is reported by the catch block.
                    DataGridViewCell oCell = Slot4dataGridView1.Rows[RowIndex].Cells[ColumnIndex];
                    string StringValue = oCell.Value.ToString();

                    // The label is written to the same row entry that the numeric columns use, so
                    // the grid row number must line up with the table's channel index.
                    Global.ScanSlot4ChannelParameter[0, RowIndex].Label = StringValue;
                    // Called through Invoke with true after every Label change, even when the text
                    // is unchanged. The first grid uses ScanChannelEnableListString1 and the
                    // second grid uses ScanChannelEnableListString2.
                    Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString1), new object[] { true });
                }
                else if (Slot4dataGridView1.Columns[ColumnIndex].Name == "Note")
                {
                    // The Note column is handled the same way as Label, storing the raw cell text.
                    DataGridViewCell oCell = Slot4dataGridView1.Rows[RowIndex].Cells[ColumnIndex];
                    string StringValue = oCell.Value.ToString();

                    Global.ScanSlot4ChannelParameter[0, RowIndex].Note = StringValue;
                    // The same refresh delegate as for Label, so a Note edit also triggers it.
                    Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString1), new object[] { true });
                }
            }
            catch (Exception ex)
            {
                // The caption language follows Global.Languare, but ex.Message is shown as the
                // runtime provides it.
                switch (Global.Languare)
                {
                    case 0: //ENG
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case 1: //TW
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case 2: //CHN
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });//set the form to front untill show the error message
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });//set the form to back
            }
        }

        /// <summary>
        /// Twin of the first grid's handler, for Slot4dataGridView2. Here every table access uses
        /// first index 1, the monitor check uses ScanMonitorEnableFlag[1], and the reset uses
        /// Monitor2ChanneltoolStripComboBox. A change to the validation rules has to be made in
        /// both handlers to keep the two grids the same.
        /// </summary>
        private void Slot4dataGridView2_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // As in the first handler, the indices come from the grid's current cell.
                int ColumnIndex = ((DataGridView)sender).CurrentCell.ColumnIndex;
                int RowIndex = ((DataGridView)sender).CurrentCell.RowIndex;


                // The same four numeric column names as the first grid; the second grid must use
                // identical column Names for this to match.
                if (Slot4dataGridView2.Columns[ColumnIndex].Name == "Gain(M)" || Slot4dataGridView2.Columns[ColumnIndex].Name == "Offset(B)" ||
                    Slot4dataGridView2.Columns[ColumnIndex].Name == "Low" || Slot4dataGridView2.Columns[ColumnIndex].Name == "High")
                {
                    DataGridViewCell oCell = Slot4dataGridView2.Rows[RowIndex].Cells[ColumnIndex];

                    double OldValue, NewValue, AlarmHighValue, AlarmLowValue;
                    // A null cell value throws here and ends in the catch block without changing
                    // the table.
                    string StringValue = oCell.Value.ToString();
                    int StringLength = StringValue.Length;

                    OldValue = 0;
                    NewValue = 0;
                    AlarmHighValue = 0;
                    AlarmLowValue = 0;

                    // Parsed with the current culture. On failure, NewValue is 0 and the else
                    // branch restores the stored text.
                    bool CanConvertValue = Double.TryParse(StringValue, out NewValue);

                    if (CanConvertValue)
                    {
                        if (Slot4dataGridView2.Columns[ColumnIndex].Name == "Gain(M)")
                        {
                            // Old Gain for the second grid comes from entry [1, RowIndex]. A
                            // non-numeric stored value turns off the monitor warning for this
                            // edit.
                            bool CanConvertOldValue = Double.TryParse(Global.ScanSlot4ChannelParameter[1, RowIndex].MathMValue, out OldValue);

                            if (OldValue != NewValue)
                            {
                                if (CanConvertOldValue)
                                {
                                    // Only the second grid's monitor flag is checked, so editing
                                    // this grid never resets the first monitor.
                                    if (Global.ScanMonitorEnableFlag[1] == true)
                                    {
                                        // Resets the second monitor's channel combo box to its
                                        // first entry, which the warning presents as the monitor
                                        // being closed.
                                        Monitor2ChanneltoolStripComboBox.SelectedIndex = 0;

                                        switch (Global.Languare)
                                        {
                                            case 0: //ENG
                                            default:
                                                MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;

                                            case 1: //TW
                                                MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;

                                            case 2: //CHN
                                                MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                        }
                                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });//set the form to front untill show the error message
                                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });//set the form to back
                                    }
                                }
                            }

                            // Input longer than 13 characters is stored and shown in the form
                            // "+0.000000E+00;-0.000000E+00", formatted with en-US.
                            if (StringLength > 13)
                            {
                                StringValue = NewValue.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));
                                oCell.Value = StringValue;
                            }


                            // Stored as text. The cell and the table hold the same string after
                            // this line.
                            Global.ScanSlot4ChannelParameter[1, RowIndex].MathMValue = StringValue;
                        }
                        else if (Slot4dataGridView2.Columns[ColumnIndex].Name == "Offset(B)")
                        {
                            // Offset check for the second grid, the same as for Gain.
                            bool CanConvertOldValue = Double.TryParse(Global.ScanSlot4ChannelParameter[1, RowIndex].MathBValue, out OldValue);

                            if (OldValue != NewValue)
                            {
                                if (CanConvertOldValue)
                                {
                                    if (Global.ScanMonitorEnableFlag[1] == true)
                                    {
                                        Monitor2ChanneltoolStripComboBox.SelectedIndex = 0;

                                        switch (Global.Languare)
                                        {
                                            case 0: //ENG
                                            default:
                                                MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;

                                            case 1: //TW
                                                MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;

                                            case 2: //CHN
                                                MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                        }
                                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });//set the form to front untill show the error message
                                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });//set the form to back
                                    }
                                }
                            }

                            // Same 13-character threshold. Exactly 13 characters, as in
                            // "1.23456789012", is kept as typed.
                            if (StringLength > 13)
                            {
                                StringValue = NewValue.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));
                                oCell.Value = StringValue;
                            }

                            Global.ScanSlot4ChannelParameter[1, RowIndex].MathBValue = StringValue;
                        }
                        else if (Slot4dataGridView2.Columns[ColumnIndex].Name == "Low")
                        {
                            // Low limit change check for the second grid's entry.
                            bool CanConvertOldValue = Double.TryParse(Global.ScanSlot4ChannelParameter[1, RowIndex].AlarmLowValue, out OldValue);

                            if (OldValue != NewValue)
                            {
                                if (CanConvertOldValue)
                                {
                                    if (Global.ScanMonitorEnableFlag[1] == true)
                                    {
                                        Monitor2ChanneltoolStripComboBox.SelectedIndex = 0;

                                        switch (Global.Languare)
                                        {
                                            case 0: //ENG
                                            default:
                                                MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;

                                            case 1: //TW
                                                MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;

                                            case 2: //CHN
                                                MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                        }
                                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });//set the form to front untill show the error message
                                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });//set the form to back
                                    }
                                }
                            }

                            if (StringLength > 13)
                            {
                                StringValue = NewValue.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));
                                oCell.Value = StringValue;
                            }

                            // Stored before the ordering test, as in the first handler.
                            Global.ScanSlot4ChannelParameter[1, RowIndex].AlarmLowValue = StringValue;


                            // Both limits are read back from the table strings. A blank or
                            // non-numeric High means any Low is accepted.
                            bool CanConvertAlarmLowValue = Double.TryParse(Global.ScanSlot4ChannelParameter[1, RowIndex].AlarmLowValue, out AlarmLowValue);
                            bool CanConvertAlarmHighValue = Double.TryParse(Global.ScanSlot4ChannelParameter[1, RowIndex].AlarmHighValue, out AlarmHighValue);


                            if (CanConvertAlarmLowValue)
                            {
                                if (CanConvertAlarmHighValue)
                                {
                                    // Strictly greater only, so Low equal to High passes without a
                                    // message.
                                    if (AlarmLowValue > AlarmHighValue)
                                    {
                                        switch (Global.Languare)
                                        {
                                            case 0: //ENG
                                            default:
                                                MessageBox.Show("Low limit value > High limit value\nLow limit will be corrected automatically", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;

                                            case 1: //TW
                                                MessageBox.Show("下限值大於上限值\n下限值將自動修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;

                                            case 2: //CHN
                                                MessageBox.Show("下限值大于上限值\n下限值将自动修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                        }
                                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });//set the form to front untill show the error message
                                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });//set the form to back

                                        // Copies High's string into Low, then shows it in the
                                        // edited cell. For example, High "2.5" and an entered Low
                                        // "3" leave Low as "2.5".
                                        Global.ScanSlot4ChannelParameter[1, RowIndex].AlarmLowValue = Global.ScanSlot4ChannelParameter[1, RowIndex].AlarmHighValue;
                                        oCell.Value = Global.ScanSlot4ChannelParameter[1, RowIndex].AlarmLowValue;
                                    }
                                }
                            }
                        }
                        else if (Slot4dataGridView2.Columns[ColumnIndex].Name == "High")
                        {
                            // High limit change check for the second grid's entry.
                            bool CanConvertOldValue = Double.TryParse(Global.ScanSlot4ChannelParameter[1, RowIndex].AlarmHighValue, out OldValue);

                            if (OldValue != NewValue)
                            {
                                if (CanConvertOldValue)
                                {
                                    if (Global.ScanMonitorEnableFlag[1] == true)
                                    {
                                        Monitor2ChanneltoolStripComboBox.SelectedIndex = 0;

                                        switch (Global.Languare)
                                        {
                                            case 0: //ENG
                                            default:
                                                MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;

                                            case 1: //TW
                                                MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;

                                            case 2: //CHN
                                                MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                        }
                                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });//set the form to front untill show the error message
                                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });//set the form to back
                                    }
                                }
                            }

                            if (StringLength > 13)
                            {
                                StringValue = NewValue.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));
                                oCell.Value = StringValue;
                            }

                            // The edited High goes into the table before it is compared with Low.
                            Global.ScanSlot4ChannelParameter[1, RowIndex].AlarmHighValue = StringValue;


                            bool CanConvertAlarmLowValue = Double.TryParse(Global.ScanSlot4ChannelParameter[1, RowIndex].AlarmLowValue, out AlarmLowValue);
                            bool CanConvertAlarmHighValue = Double.TryParse(Global.ScanSlot4ChannelParameter[1, RowIndex].AlarmHighValue, out AlarmHighValue);


                            if (CanConvertAlarmLowValue)
                            {
                                if (CanConvertAlarmHighValue)
                                {
                                    // A High entered below Low triggers the same Low-above-High
                                    // message as in the Low branch.
                                    if (AlarmLowValue > AlarmHighValue)
                                    {
                                        switch (Global.Languare)
                                        {
                                            case 0: //ENG
                                            default:
                                                MessageBox.Show("Low limit value > High limit value\nLow limit will be corrected automatically", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;

                                            case 1: //TW
                                                MessageBox.Show("下限值大於上限值\n下限值將自動修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;

                                            case 2: //CHN
                                                MessageBox.Show("下限值大于上限值\n下限值将自动修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                        }
                                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });//set the form to front untill show the error message
                                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });//set the form to back

                                        // The edited High is raised to Low's stored string. For
                                        // example, Low "4" and an entered High "1" leave High as
                                        // "4".
                                        Global.ScanSlot4ChannelParameter[1, RowIndex].AlarmHighValue = Global.ScanSlot4ChannelParameter[1, RowIndex].AlarmLowValue;
                                        oCell.Value = Global.ScanSlot4ChannelParameter[1, RowIndex].AlarmHighValue;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Restores the stored string for whichever numeric column was edited, so a
                        // bad entry leaves the table unchanged.
                        if (Slot4dataGridView2.Columns[ColumnIndex].Name == "Gain(M)")
                            oCell.Value = Global.ScanSlot4ChannelParameter[1, RowIndex].MathMValue;
                        else if (Slot4dataGridView2.Columns[ColumnIndex].Name == "Offset(B)")
                            oCell.Value = Global.ScanSlot4ChannelParameter[1, RowIndex].MathBValue;
                        else if (Slot4dataGridView2.Columns[ColumnIndex].Name == "Low")
                            oCell.Value = Global.ScanSlot4ChannelParameter[1, RowIndex].AlarmLowValue;
                        else if (Slot4dataGridView2.Columns[ColumnIndex].Name == "High")
                            oCell.Value = Global.ScanSlot4ChannelParameter[1, RowIndex].AlarmHighValue;

                        // The same localized invalid-value warning as for the first grid.
                        switch (Global.Languare)
                        {
                            case 0: //ENG
                            default:
                                MessageBox.Show("The input is not a valid value\nFormat : +0.123456 ; +0.123456E+00", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;

                            case 1: //TW
                                MessageBox.Show("輸入值無效\n格式 : +0.123456 ; +0.123456E+00", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;

                            case 2: //CHN
                                MessageBox.Show("输入值无效\n格式 : +0.123456 ; +0.123456E+00", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                        }
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });//set the form to front untill show the error message
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });//set the form to back
                    }
                }
                else if (Slot4dataGridView2.Columns[ColumnIndex].Name == "Label")
                {
                    // Label edits in the second grid are copied unchecked into entry [1,
                    // RowIndex].
                    DataGridViewCell oCell = Slot4dataGridView2.Rows[RowIndex].Cells[ColumnIndex];
                    string StringValue = oCell.Value.ToString();

                    Global.ScanSlot4ChannelParameter[1, RowIndex].Label = StringValue;
                    // Uses the second grid's refresh delegate, ScanChannelEnableListString2,
                    // invoked with true.
                    Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString2), new object[] { true });
                }
                else if (Slot4dataGridView2.Columns[ColumnIndex].Name == "Note")
                {
                    // Note text for the second grid is stored as typed.
                    DataGridViewCell oCell = Slot4dataGridView2.Rows[RowIndex].Cells[ColumnIndex];
                    string StringValue = oCell.Value.ToString();

                    Global.ScanSlot4ChannelParameter[1, RowIndex].Note = StringValue;
                    Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString2), new object[] { true });
                }
            }
            catch (Exception ex)
            {
                // Errors from anywhere in this handler, such as an index outside the table's
                // bounds, end here and are shown in a message box instead of being thrown.
                switch (Global.Languare)
                {
                    case 0: //ENG
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case 1: //TW
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case 2: //CHN
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });//set the form to front untill show the error message
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });//set the form to back
            }
        }
    }
}
