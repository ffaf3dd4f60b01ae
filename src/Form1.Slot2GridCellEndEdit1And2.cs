/*
 * Copies edits from the two slot-2 channel grids into Global.ScanSlot2ChannelParameter. First
 * index 0 belongs to Slot2dataGridView1 and 1 to Slot2dataGridView2; the second index is the grid
 * row. Gain, offset and alarm-limit text is parsed as a double: invalid text is replaced by the
 * stored string, and valid text is stored as typed or, when longer than 13 characters, rewritten
 * in scientific form. A numeric change to a valid stored value while that grid's monitor flag is
 * set resets the matching monitor combo box and warns. Alarm edits then keep low at or below high.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace DAQ_Data_Logger
{  
    public partial class Form1 : Form
    {
        /// Data Grid View 1
        private void Slot2dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Every step sits inside this try, so any exception ends in the error box in the catch
            // instead of leaving the grid event. Examples are a row index beyond the parameter
            // array or a null cell value.
            try
            {
                // The row and column are read from the grid's CurrentCell and e is not consulted,
                // so the handler acts on whichever cell is current when CellEndEdit is raised.
                int columnindex = ((DataGridView)sender).CurrentCell.ColumnIndex;
                int rowindex = ((DataGridView)sender).CurrentCell.RowIndex;
                // Only the four numeric columns enter this branch. Label and Note are handled
                // further down, and a column with any other Name falls through with nothing stored
                // and no message.
                if (Slot2dataGridView1.Columns[columnindex].Name == "Gain(M)" || Slot2dataGridView1.Columns[columnindex].Name == "Offset(B)" ||
                    Slot2dataGridView1.Columns[columnindex].Name == "Low" || Slot2dataGridView1.Columns[columnindex].Name == "High")
                {
                    DataGridViewCell cell = Slot2dataGridView1.Rows[rowindex].Cells[columnindex];
                    // dTrueMath receives the stored value, dParameter the newly typed one, and
                    // dLow and dHigh are used only by the alarm-limit comparison. TryParse sets
                    // its out value to 0 whenever parsing fails, so a failed parse always leaves 0
                    // behind.
                    Double dTrueMath = 0;
                    Double dParameter = 0;
                    Double dLow = 0;
                    Double dHigh = 0;
                    // A null cell value makes ToString throw, which the catch reports as an error.
                    // The length of the raw text, taken before any parsing, decides later whether
                    // the text is rewritten.
                    string InputMath = cell.Value.ToString();
                    int StrLen = InputMath.Length;
                    // Double.TryParse without a format provider follows the current culture, so
                    // the accepted decimal and group separators depend on the machine's settings.
                    // The rewrite of long text further down always uses en-US.
                    bool bTrueMath = Double.TryParse(InputMath, out dParameter);
                    if (bTrueMath == true)
                    {
                        // Each of the four column branches runs the same steps in the same order:
                        // compare with the stored number, possibly stop the monitor, rewrite long
                        // text, then store the string.
                        if (Slot2dataGridView1.Columns[columnindex].Name == "Gain(M)")
                        {
                            // If the stored MathMValue does not parse, bOldMath is false and
                            // dTrueMath is 0. A new value of 0 then counts as unchanged; any other
                            // value counts as changed but cannot stop the monitor, because
                            // bOldMath is also required below.
                            bool bOldMath = Double.TryParse(Global.ScanSlot2ChannelParameter[0, rowindex].MathMValue, out dTrueMath);
                            // The comparison is numeric, not textual. Typing 1 over a stored 1.0
                            // is no change and leaves the monitor alone, yet the stored string
                            // still becomes 1 further down.
                            if (dTrueMath != dParameter) //有更動
                            {
                                // Grid 1 monitoring is touched only when the old value was a valid
                                // number and ScanMonitorEnableFlag[0] is set. The combo box is
                                // moved to index 0 before the message, which reports the monitor
                                // as closed.
                                if (bOldMath == true && Global.ScanMonitorEnableFlag[0] == true)
                                {
                                    Monitor1ChanneltoolStripComboBox.SelectedIndex = 0;
                                    // Languare 1 selects the traditional Chinese text, 2 the
                                    // simplified Chinese text, and any other value, including 0 or
                                    // an unset value, the English text. The same three-way choice
                                    // is made for every message box in this file.
                                    switch (Global.Languare)
                                    {
                                        case 1:
                                            MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            break;
                                        case 2:
                                            MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            break;
                                        default:
                                            MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            break;
                                    }
                                    // After the modal box is closed, FormTopMost is invoked with
                                    // true and then with false. Because this event handler already
                                    // runs on the form's UI thread, Control.Invoke executes each
                                    // call synchronously before the next line.
                                    this.Invoke(new FormTopMostHandler(this.FormTopMost), true);
                                    this.Invoke(new FormTopMostHandler(this.FormTopMost), false);
                                }
                            }
                            // Only text longer than 13 characters is rewritten from the parsed
                            // double. For example, 0.123456789012345 (17 characters) becomes
                            // +1.234568E-01, exactly 13 characters. Shorter text such as 12.5 is
                            // kept exactly as typed, in whatever form the user entered it.
                            if (StrLen > 13)
                            {
                                // The first section gives positive values and zero a leading plus,
                                // the second gives negatives a minus, each with six decimals and
                                // an exponent of at least two digits. So -0.5 becomes
                                // -5.000000E-01 and 0 becomes +0.000000E+00.
                                InputMath = dParameter.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));
                                cell.Value = InputMath;
                            }                            
                            // The string rather than the double is stored, so short inputs keep
                            // the user's own spelling, and the cell and the stored MathMValue end
                            // up holding the same text.
                            Global.ScanSlot2ChannelParameter[0, rowindex].MathMValue = InputMath;
                        }
                        else if (Slot2dataGridView1.Columns[columnindex].Name == "Offset(B)")
                        {
                            // Offset(B) repeats the gain steps against MathBValue, with the same
                            // monitor reset, messages and 13-character rewrite. Only the stored
                            // field differs.
                            bool bOldMath = Double.TryParse(Global.ScanSlot2ChannelParameter[0, rowindex].MathBValue, out dTrueMath);
                            if (dTrueMath != dParameter) //有更動
                            {
                                if (bOldMath == true && Global.ScanMonitorEnableFlag[0] == true)
                                {
                                    Monitor1ChanneltoolStripComboBox.SelectedIndex = 0;
                                    switch (Global.Languare)
                                    {
                                        case 1:
                                            MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            break;
                                        case 2:
                                            MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            break;
                                        default:
                                            MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            break;
                                    }
                                    this.Invoke(new FormTopMostHandler(this.FormTopMost), true);
                                    this.Invoke(new FormTopMostHandler(this.FormTopMost), false);
                                }
                            }
                            if (StrLen > 13)
                            {
                                InputMath = dParameter.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));
                                cell.Value = InputMath;
                            }                            
                            Global.ScanSlot2ChannelParameter[0, rowindex].MathBValue = InputMath;
                        }
                        else if (Slot2dataGridView1.Columns[columnindex].Name == "Low")
                        {
                            // The Low column runs the same change check against AlarmLowValue,
                            // then stores the new limit and compares it with the row's high limit.
                            bool bOldMath = Double.TryParse(Global.ScanSlot2ChannelParameter[0, rowindex].AlarmLowValue, out dTrueMath);
                            if (dTrueMath != dParameter) //有更動
                            {
                                if (bOldMath == true && Global.ScanMonitorEnableFlag[0] == true)
                                {
                                    Monitor1ChanneltoolStripComboBox.SelectedIndex = 0;
                                    switch (Global.Languare)
                                    {
                                        case 1:
                                            MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            break;
                                        case 2:
                                            MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            break;
                                        default:
                                            MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            break;
                                    }
                                    this.Invoke(new FormTopMostHandler(this.FormTopMost), true);
                                    this.Invoke(new FormTopMostHandler(this.FormTopMost), false);
                                }
                            }
                            if (StrLen > 13)
                            {
                                InputMath = dParameter.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));
                                cell.Value = InputMath;
                            }                            
                            // The new low is stored before the check, and both limits are parsed
                            // again from the stored strings. If either string does not parse, the
                            // nested ifs skip the comparison and both values stay as stored.
                            Global.ScanSlot2ChannelParameter[0, rowindex].AlarmLowValue = InputMath;
                            bool LowStrIsDouble = Double.TryParse(Global.ScanSlot2ChannelParameter[0, rowindex].AlarmLowValue, out dLow);
                            bool HighStrIsDouble = Double.TryParse(Global.ScanSlot2ChannelParameter[0, rowindex].AlarmHighValue, out dHigh);
                            if (LowStrIsDouble == true)
                                if (HighStrIsDouble == true)
                                    if (dLow > dHigh)
                                    {
                                        switch (Global.Languare)
                                        {
                                            case 1:
                                                MessageBox.Show("下限值大於上限值\n下限值將自動修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                break;
                                            case 2:
                                                MessageBox.Show("下限值大于上限值\n下限值将自动修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                break;
                                            default:
                                                MessageBox.Show("Low limit value > High limit value\nLow limit will be corrected automatically", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                break;
                                        }
                                        this.Invoke(new FormTopMostHandler(this.FormTopMost), true);
                                        this.Invoke(new FormTopMostHandler(this.FormTopMost), false);
                                        // The high limit's string is copied as it stands, so after
                                        // correction low holds the same text as high. In the
                                        // example above, both AlarmLowValue and the cell become 5.
                                        Global.ScanSlot2ChannelParameter[0, rowindex].AlarmLowValue = Global.ScanSlot2ChannelParameter[0, rowindex].AlarmHighValue;
                                        cell.Value = Global.ScanSlot2ChannelParameter[0, rowindex].AlarmLowValue;
                                    }
                        }
                        else if (Slot2dataGridView1.Columns[columnindex].Name == "High")
                        {
                            // The High column mirrors Low against AlarmHighValue. When the limits
                            // cross, however, it is the high limit that is overwritten, after the
                            // same low-limit warning text.
                            bool bOldMath = Double.TryParse(Global.ScanSlot2ChannelParameter[0, rowindex].AlarmHighValue, out dTrueMath);
                            if (dTrueMath != dParameter) //有更動
                            {
                                if (bOldMath == true && Global.ScanMonitorEnableFlag[0] == true)
                                {
                                    Monitor1ChanneltoolStripComboBox.SelectedIndex = 0;
                                    switch (Global.Languare)
                                    {
                                        case 1:
                                            MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            break;
                                        case 2:
                                            MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            break;
                                        default:
                                            MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            break;
                                    }
                                    this.Invoke(new FormTopMostHandler(this.FormTopMost), true);
                                    this.Invoke(new FormTopMostHandler(this.FormTopMost), false);
                                }
                            }
                            if (StrLen > 13)
                            {
                                InputMath = dParameter.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));
                                cell.Value = InputMath;
                            }                            
                            Global.ScanSlot2ChannelParameter[0, rowindex].AlarmHighValue = InputMath;
                            bool LowStrIsDouble = Double.TryParse(Global.ScanSlot2ChannelParameter[0, rowindex].AlarmLowValue, out dLow);
                            bool HighStrIsDouble = Double.TryParse(Global.ScanSlot2ChannelParameter[0, rowindex].AlarmHighValue, out dHigh);
                            if (LowStrIsDouble == true)
                                if (HighStrIsDouble == true)
                                    if (dLow > dHigh)
                                    {
                                        switch (Global.Languare)
                                        {
                                            case 1:
                                                MessageBox.Show("下限值大於上限值\n下限值將自動修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                break;
                                            case 2:
                                                MessageBox.Show("下限值大于上限值\n下限值将自动修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                break;
                                            default:
                                                MessageBox.Show("Low limit value > High limit value\nLow limit will be corrected automatically", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                break;
                                        }
                                        this.Invoke(new FormTopMostHandler(this.FormTopMost), true);
                                        this.Invoke(new FormTopMostHandler(this.FormTopMost), false);
                                        Global.ScanSlot2ChannelParameter[0, rowindex].AlarmHighValue = Global.ScanSlot2ChannelParameter[0, rowindex].AlarmLowValue;
                                        cell.Value = Global.ScanSlot2ChannelParameter[0, rowindex].AlarmHighValue;
                                    }
                        }
                    }
                    else
                    {
                        // An unparsable entry is discarded by writing the stored string of the
                        // edited column back into the cell. Stored parameters and the monitor are
                        // left untouched, and only the warning with the accepted number forms
                        // follows.
                        if (Slot2dataGridView1.Columns[columnindex].Name == "Gain(M)")
                        {
                            cell.Value = Global.ScanSlot2ChannelParameter[0, rowindex].MathMValue;
                        }
                        else if (Slot2dataGridView1.Columns[columnindex].Name == "Offset(B)")
                        {
                            cell.Value = Global.ScanSlot2ChannelParameter[0, rowindex].MathBValue;
                        }
                        else if (Slot2dataGridView1.Columns[columnindex].Name == "Low")
                        {
                            cell.Value = Global.ScanSlot2ChannelParameter[0, rowindex].AlarmLowValue;
                        }
                        else if (Slot2dataGridView1.Columns[columnindex].Name == "High")
                        {
                            cell.Value = Global.ScanSlot2ChannelParameter[0, rowindex].AlarmHighValue;
                        }
                        // This warning is shown for every parse failure, including text that only
                        // fails because of the current culture's separators.
                        switch (Global.Languare)
                        {
                            case 1:
                                MessageBox.Show("輸入值無效\n格式 : +0.123456 ; +0.123456E+00", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                break;
                            case 2:
                                MessageBox.Show("输入值无效\n格式 : +0.123456 ; +0.123456E+00", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                break;
                            default:
                                MessageBox.Show("The input is not a valid value\nFormat : +0.123456 ; +0.123456E+00", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                break;
                        }
                        this.Invoke(new FormTopMostHandler(this.FormTopMost), true);
                        this.Invoke(new FormTopMostHandler(this.FormTopMost), false);
                    }
                }
                else if (Slot2dataGridView1.Columns[columnindex].Name == "Label")
                {
                    // The Label text is copied into the row's Label with no validation or length
                    // limit. ScanChannelEnableListString1 is then invoked with true, and a null
                    // cell value throws before anything is stored.
                    DataGridViewCell CheckBox = Slot2dataGridView1.Rows[rowindex].Cells[columnindex];
                    string LabelNames = CheckBox.Value.ToString();
                    Global.ScanSlot2ChannelParameter[0, rowindex].Label = LabelNames;
                    this.Invoke(new ScanChannelEnableListStringHandler(this.ScanChannelEnableListString1), true);
                }
                else if (Slot2dataGridView1.Columns[columnindex].Name == "Note") //紀錄
                {
                    // Note follows the same path as Label, storing into the row's Note and then
                    // making the same ScanChannelEnableListString1 call with true.
                    DataGridViewCell CheckBox = Slot2dataGridView1.Rows[rowindex].Cells[columnindex];
                    string NoteNames = CheckBox.Value.ToString();
                    Global.ScanSlot2ChannelParameter[0, rowindex].Note = NoteNames;
                    this.Invoke(new ScanChannelEnableListStringHandler(this.ScanChannelEnableListString1), true);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the branches above shows its message under an error caption
                // in the selected language. Fields written before the failure stay written, and
                // the form goes through the same FormTopMost true-then-false pair.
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
                this.Invoke(new FormTopMostHandler(this.FormTopMost), true);
                this.Invoke(new FormTopMostHandler(this.FormTopMost), false);
            }
        }
        /// Data Grid View 2
        private void Slot2dataGridView2_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Slot2dataGridView2 is handled by the same steps as grid 1, using first index 1 into
            // ScanSlot2ChannelParameter, ScanMonitorEnableFlag[1],
            // Monitor2ChanneltoolStripComboBox and ScanChannelEnableListString2. The two methods
            // share no helper, so a change to one has to be repeated in the other.
            try
            {
                // As in grid 1, the indices come from CurrentCell. The row index must lie within
                // the second dimension of ScanSlot2ChannelParameter, or the lookup throws into the
                // catch.
                int columnindex = ((DataGridView)sender).CurrentCell.ColumnIndex;
                int rowindex = ((DataGridView)sender).CurrentCell.RowIndex;
                // Columns are matched by their Name strings, so renaming a column in the grid
                // drops it from this handling without any error or message.
                if (Slot2dataGridView2.Columns[columnindex].Name == "Gain(M)" || Slot2dataGridView2.Columns[columnindex].Name == "Offset(B)" ||
                    Slot2dataGridView2.Columns[columnindex].Name == "Low" || Slot2dataGridView2.Columns[columnindex].Name == "High")
                {
                    DataGridViewCell cell = Slot2dataGridView2.Rows[rowindex].Cells[columnindex];
                    Double dTrueMath = 0;
                    Double dParameter = 0;
                    Double dLow = 0;
                    Double dHigh = 0;
                    // A null cell value throws here and goes straight to the error box; nothing is
                    // stored for that edit.
                    string InputMath = cell.Value.ToString();
                    int StrLen = InputMath.Length;
                    // A failed parse leaves dParameter at 0 and sends control to the revert branch
                    // at the end of this block.
                    bool bTrueMath = Double.TryParse(InputMath, out dParameter);
                    if (bTrueMath == true)
                    {
                        if (Slot2dataGridView2.Columns[columnindex].Name == "Gain(M)")
                        {
                            // With a stored string such as abc, TryParse fails and dTrueMath is 0.
                            // Entering 2 then counts as a change, but because bOldMath is false
                            // the grid 2 monitor is left running.
                            bool bOldMath = Double.TryParse(Global.ScanSlot2ChannelParameter[1, rowindex].MathMValue, out dTrueMath);
                            if (dTrueMath != dParameter) //有更動
                            {
                                // Both conditions must hold before
                                // Monitor2ChanneltoolStripComboBox is set to index 0 and the
                                // monitor-closed warning is shown. The grid 1 monitor flag and
                                // combo box are never touched here.
                                if (bOldMath == true && Global.ScanMonitorEnableFlag[1] == true)
                                {
                                    Monitor2ChanneltoolStripComboBox.SelectedIndex = 0;
                                    switch (Global.Languare)
                                    {
                                        case 1:
                                            MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            break;
                                        case 2:
                                            MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            break;
                                        default:
                                            MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            break;
                                    }
                                    // The same true-then-false FormTopMost pair follows every
                                    // message box in this method, each run synchronously on the UI
                                    // thread.
                                    this.Invoke(new FormTopMostHandler(this.FormTopMost), true);
                                    this.Invoke(new FormTopMostHandler(this.FormTopMost), false);
                                }
                            }
                            // The 13-character limit applies to the raw text, not the value. For
                            // example, 0.000001234567 (14 characters) is stored as +1.234567E-06,
                            // while 1.5E-06 (7 characters) is stored as typed.
                            if (StrLen > 13)
                            {
                                InputMath = dParameter.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));
                                cell.Value = InputMath;
                            }                            
                            // The cell and the stored MathMValue hold the same string after this
                            // assignment, whether or not the text was rewritten.
                            Global.ScanSlot2ChannelParameter[1, rowindex].MathMValue = InputMath;
                        }
                        else if (Slot2dataGridView2.Columns[columnindex].Name == "Offset(B)")
                        {
                            // The offset branch compares against MathBValue with the same bOldMath
                            // and monitor-flag rule as the gain branch.
                            bool bOldMath = Double.TryParse(Global.ScanSlot2ChannelParameter[1, rowindex].MathBValue, out dTrueMath);
                            if (dTrueMath != dParameter) //有更動
                            {
                                if (bOldMath == true && Global.ScanMonitorEnableFlag[1] == true)
                                {
                                    Monitor2ChanneltoolStripComboBox.SelectedIndex = 0;
                                    switch (Global.Languare)
                                    {
                                        case 1:
                                            MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            break;
                                        case 2:
                                            MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            break;
                                        default:
                                            MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            break;
                                    }
                                    this.Invoke(new FormTopMostHandler(this.FormTopMost), true);
                                    this.Invoke(new FormTopMostHandler(this.FormTopMost), false);
                                }
                            }
                            if (StrLen > 13)
                            {
                                InputMath = dParameter.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));
                                cell.Value = InputMath;
                            }                            
                            Global.ScanSlot2ChannelParameter[1, rowindex].MathBValue = InputMath;
                        }
                        else if (Slot2dataGridView2.Columns[columnindex].Name == "Low")
                        {
                            // For Low, the old AlarmLowValue of row [1, rowindex] is only used to
                            // decide whether the monitor is stopped. The new string replaces it
                            // further down either way.
                            bool bOldMath = Double.TryParse(Global.ScanSlot2ChannelParameter[1, rowindex].AlarmLowValue, out dTrueMath);
                            if (dTrueMath != dParameter) //有更動
                            {
                                if (bOldMath == true && Global.ScanMonitorEnableFlag[1] == true)
                                {
                                    Monitor2ChanneltoolStripComboBox.SelectedIndex = 0;
                                    switch (Global.Languare)
                                    {
                                        case 1:
                                            MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            break;
                                        case 2:
                                            MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            break;
                                        default:
                                            MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            break;
                                    }
                                    this.Invoke(new FormTopMostHandler(this.FormTopMost), true);
                                    this.Invoke(new FormTopMostHandler(this.FormTopMost), false);
                                }
                            }
                            if (StrLen > 13)
                            {
                                InputMath = dParameter.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));
                                cell.Value = InputMath;
                            }                            
                            // Storing before reparsing means the comparison always sees exactly
                            // the text just written, including any scientific-form rewrite.
                            Global.ScanSlot2ChannelParameter[1, rowindex].AlarmLowValue = InputMath;
                            bool LowStrIsDouble = Double.TryParse(Global.ScanSlot2ChannelParameter[1, rowindex].AlarmLowValue, out dLow);
                            bool HighStrIsDouble = Double.TryParse(Global.ScanSlot2ChannelParameter[1, rowindex].AlarmHighValue, out dHigh);
                            if (LowStrIsDouble == true)
                                if (HighStrIsDouble == true)
                                    if (dLow > dHigh)
                                    {
                                        switch (Global.Languare)
                                        {
                                            case 1:
                                                MessageBox.Show("下限值大於上限值\n下限值將自動修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                break;
                                            case 2:
                                                MessageBox.Show("下限值大于上限值\n下限值将自动修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                break;
                                            default:
                                                MessageBox.Show("Low limit value > High limit value\nLow limit will be corrected automatically", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                break;
                                        }
                                        this.Invoke(new FormTopMostHandler(this.FormTopMost), true);
                                        this.Invoke(new FormTopMostHandler(this.FormTopMost), false);
                                        // Low takes the high limit's exact text, so a high stored
                                        // as +1.000000E+00 is copied into low in that same form.
                                        Global.ScanSlot2ChannelParameter[1, rowindex].AlarmLowValue = Global.ScanSlot2ChannelParameter[1, rowindex].AlarmHighValue;
                                        cell.Value = Global.ScanSlot2ChannelParameter[1, rowindex].AlarmLowValue;
                                    }
                        }
                        else if (Slot2dataGridView2.Columns[columnindex].Name == "High")
                        {
                            // For High, the old AlarmHighValue decides only the monitor stop. The
                            // limit check after storing then runs on the new high against the
                            // stored low.
                            bool bOldMath = Double.TryParse(Global.ScanSlot2ChannelParameter[1, rowindex].AlarmHighValue, out dTrueMath);
                            if (dTrueMath != dParameter) //有更動
                            {
                                if (bOldMath == true && Global.ScanMonitorEnableFlag[1] == true)
                                {
                                    Monitor2ChanneltoolStripComboBox.SelectedIndex = 0;
                                    switch (Global.Languare)
                                    {
                                        case 1:
                                            MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            break;
                                        case 2:
                                            MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            break;
                                        default:
                                            MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            break;
                                    }
                                    this.Invoke(new FormTopMostHandler(this.FormTopMost), true);
                                    this.Invoke(new FormTopMostHandler(this.FormTopMost), false);
                                }
                            }
                            if (StrLen > 13)
                            {
                                InputMath = dParameter.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));
                                cell.Value = InputMath;
                            }                            
                            Global.ScanSlot2ChannelParameter[1, rowindex].AlarmHighValue = InputMath;
                            bool LowStrIsDouble = Double.TryParse(Global.ScanSlot2ChannelParameter[1, rowindex].AlarmLowValue, out dLow);
                            bool HighStrIsDouble = Double.TryParse(Global.ScanSlot2ChannelParameter[1, rowindex].AlarmHighValue, out dHigh);
                            if (LowStrIsDouble == true)
                                if (HighStrIsDouble == true)
                                    if (dLow > dHigh)
                                    {
                                        switch (Global.Languare)
                                        {
                                            case 1:
                                                MessageBox.Show("下限值大於上限值\n下限值將自動修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                break;
                                            case 2:
                                                MessageBox.Show("下限值大于上限值\n下限值将自动修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                break;
                                            default:
                                                MessageBox.Show("Low limit value > High limit value\nLow limit will be corrected automatically", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                break;
                                        }
                                        this.Invoke(new FormTopMostHandler(this.FormTopMost), true);
                                        this.Invoke(new FormTopMostHandler(this.FormTopMost), false);
                                        Global.ScanSlot2ChannelParameter[1, rowindex].AlarmHighValue = Global.ScanSlot2ChannelParameter[1, rowindex].AlarmLowValue;
                                        cell.Value = Global.ScanSlot2ChannelParameter[1, rowindex].AlarmHighValue;
                                    }
                        }
                    }
                    else
                    {
                        // The stored string of the edited column is written back over the invalid
                        // text. If that stored string is null, the cell becomes empty and the
                        // warning is still shown.
                        if (Slot2dataGridView2.Columns[columnindex].Name == "Gain(M)")
                        {
                            cell.Value = Global.ScanSlot2ChannelParameter[1, rowindex].MathMValue;
                        }
                        else if (Slot2dataGridView2.Columns[columnindex].Name == "Offset(B)")
                        {
                            cell.Value = Global.ScanSlot2ChannelParameter[1, rowindex].MathBValue;
                        }
                        else if (Slot2dataGridView2.Columns[columnindex].Name == "Low")
                        {
                            cell.Value = Global.ScanSlot2ChannelParameter[1, rowindex].AlarmLowValue;
                        }
                        else if (Slot2dataGridView2.Columns[columnindex].Name == "High")
                        {
                            cell.Value = Global.ScanSlot2ChannelParameter[1, rowindex].AlarmHighValue;
                        }
                        switch (Global.Languare)
                        {
                            case 1:
                                MessageBox.Show("輸入值無效\n格式 : +0.123456 ; +0.123456E+00", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                break;
                            case 2:
                                MessageBox.Show("输入值无效\n格式 : +0.123456 ; +0.123456E+00", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                break;
                            default:
                                MessageBox.Show("The input is not a valid value\nFormat : +0.123456 ; +0.123456E+00", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                break;
                        }
                        this.Invoke(new FormTopMostHandler(this.FormTopMost), true);
                        this.Invoke(new FormTopMostHandler(this.FormTopMost), false);
                    }
                }
                else if (Slot2dataGridView2.Columns[columnindex].Name == "Label")
                {
                    // The grid 2 Label is stored without checks, then ScanChannelEnableListString2
                    // is invoked with true.
                    DataGridViewCell CheckBox = Slot2dataGridView2.Rows[rowindex].Cells[columnindex];
                    string LabelNames = CheckBox.Value.ToString();
                    Global.ScanSlot2ChannelParameter[1, rowindex].Label = LabelNames;
                    this.Invoke(new ScanChannelEnableListStringHandler(this.ScanChannelEnableListString2), true);
                }
                else if (Slot2dataGridView2.Columns[columnindex].Name == "Note") //紀錄
                {
                    // Note in grid 2 takes the same path as Label, also ending in the
                    // ScanChannelEnableListString2 call with true.
                    DataGridViewCell CheckBox = Slot2dataGridView2.Rows[rowindex].Cells[columnindex];
                    string NoteNames = CheckBox.Value.ToString();
                    Global.ScanSlot2ChannelParameter[1, rowindex].Note = NoteNames;
                    this.Invoke(new ScanChannelEnableListStringHandler(this.ScanChannelEnableListString2), true);
                }
            }
            catch (Exception ex)
            {
                // The error box shows the exception message with a caption in the chosen language.
                // Any field already assigned before the exception keeps its new value.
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
                this.Invoke(new FormTopMostHandler(this.FormTopMost), true);
                this.Invoke(new FormTopMostHandler(this.FormTopMost), false);
            }
        }
    }
}
