/*
 * Handles the end of a cell edit in two Slot4 channel grids and copies the edited text into
 * Global.ScanSlot4ChannelParameter: Slot4dataGridView3 writes at first index 2 and
 * Slot4dataGridView4 at first index 3, with the grid row as the second index. Gain(M), Offset(B),
 * Low and High are parsed as numbers. Valid input is stored as text, and input longer than 13
 * characters is first rewritten in a fixed exponent form; invalid input is replaced by the stored
 * value. A changed numeric value while the slot's monitor flag is set resets the matching monitor
 * combo box and warns the user, and Low and High are kept in order by copying the other limit over
 * the edited one. Label and Note are stored as typed and followed by a call to
 * ScanChannelEnableListString3 or 4, and every message box is followed by FormTopMost calls with
 * true and then false.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.Security.Principal;


using NationalInstruments.UI;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        //==================主介面手動掃描Slot4 DataGridView作函數==============
        private void Slot4dataGridView3_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            #region
            // Any exception below lands in the catch block, which shows its message in an error
            // box instead of letting it escape the event handler; examples are a null cell Value
            // reaching ToString or a row beyond the bounds of ScanSlot4ChannelParameter.
            try
            {
                // Row and column come from the sender's CurrentCell rather than from e, but the
                // column name is then read from Slot4dataGridView3 itself, so the handler relies
                // on being attached to that grid.
                int col = ((DataGridView)sender).CurrentCell.ColumnIndex;
                int row = ((DataGridView)sender).CurrentCell.RowIndex;

                
                // Only these four columns go through numeric validation. Label and Note are stored
                // as free text further down, and any other column name falls through all branches
                // and is ignored.
                if (Slot4dataGridView3.Columns[col].Name == "Gain(M)" || Slot4dataGridView3.Columns[col].Name == "Offset(B)" ||
                    Slot4dataGridView3.Columns[col].Name == "Low" || Slot4dataGridView3.Columns[col].Name == "High")
                {
                    //Gain(M)
                    DataGridViewCell cell = Slot4dataGridView3.Rows[row].Cells[col];
                    //讀取改變的值
                    double ddata;
                    // These hold the stored values parsed for comparison. TryParse sets its out
                    // argument to 0 on failure, so a stored value that does not parse compares as
                    // 0.
                    double ddataM = 0;
                    double ddataB = 0;
                    double ddataLow = 0;
                    double ddataHigh = 0;

                    // Throws if the cell's Value is null; the catch block then reports it as an
                    // error.
                    string sdata = cell.Value.ToString();
                    // This is the length of the raw typed text, measured before any reformatting,
                    // and it decides below whether the value is rewritten in exponent form.
                    int ilen = sdata.Length;
                    // Parsing uses the current culture and default number styles, so plain
                    // decimals such as +0.123456 and exponent forms such as +0.123456E+00 are both
                    // accepted. A failure leads to the restore branch at the end.
                    bool IsD = Double.TryParse(sdata, out ddata);
                    if (IsD == true)
                    {
                        // Gain(M) edits read and write MathMValue of channel [2, row].
                        if (Slot4dataGridView3.Columns[col].Name == "Gain(M)")
                        {
                            // IsDP records whether the previously stored gain was a number. When
                            // it is false the warning below is skipped, although the values are
                            // still compared and the new one is still stored.
                            bool IsDP = Double.TryParse(Global.ScanSlot4ChannelParameter[2, row].MathMValue, out ddataM);  //設定值轉換
                            // The comparison is an exact double comparison, so retyping the same
                            // value in another form (1.5 versus +1.500000E+00) parses equal and
                            // leaves the monitor alone.
                            if (ddataM != ddata)
                            {//有變才關監視功能

                                // The warning fires only when the stored value parsed and
                                // ScanMonitorEnableFlag[2] is set, the same index used for the
                                // parameter table. The new value is stored afterwards either way.
                                if (IsDP && Global.ScanMonitorEnableFlag[2])
                                {
                                    // Selecting the first entry of the grid 3 monitor selector
                                    // happens before the dialog. Setting SelectedIndex raises the
                                    // combo box's SelectedIndexChanged event when the index
                                    // actually changes.
                                    Monitor3ChanneltoolStripComboBox.SelectedIndex = 0;
                                    // Global.Languare chooses the message language: 1 gives
                                    // traditional Chinese, 2 gives simplified Chinese, and 0 or
                                    // any other value gives English through the shared default
                                    // label.
                                    switch (Global.Languare)
                                    {
                                        case 0:
                                        default:
                                            MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        case 1:
                                            MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        case 2:
                                            MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                    }
                                    // Every dialog in this file is followed by this pair of
                                    // FormTopMost calls, first with true and then with false.
                                    // Invoke called from the UI thread, where this handler runs,
                                    // executes them synchronously in that order.
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                }
                            }
                            // Text longer than 13 characters is rewritten, and 13 is the length of
                            // the target form with a two-digit exponent. For example,
                            // 123.4567890123 (14 chars) becomes +1.234568E+02 (13 chars), while
                            // +0.123456E+00 is exactly 13 characters and is kept as typed.
                            if (ilen > 13) //數據長度判斷,不帶指數的情況
                            {
                                // The format has separate positive and negative sections, so a
                                // sign is written along with six decimals and at least two
                                // exponent digits. en-US fixes the decimal separator as a period
                                // whatever the user's culture. Example: -0.000123456789 becomes
                                // -1.234568E-04.
                                sdata = ddata.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));  //指數型式
                                // The cell shows the reformatted text so that the grid and the
                                // stored parameter hold the same string.
                                cell.Value = sdata;
                            }
                            // The stored gain is the string, not the double: either the user's
                            // text of up to 13 characters or the exponent form.
                            Global.ScanSlot4ChannelParameter[2, row].MathMValue = sdata;
                        }
                        else if (Slot4dataGridView3.Columns[col].Name == "Offset(B)")
                        {
                            // Offset(B) follows the same steps as Gain(M), against MathBValue.
                            bool IsDP = Double.TryParse(Global.ScanSlot4ChannelParameter[2, row].MathBValue, out ddataB);  //設定值轉換
                            if (ddataB != ddata)
                            {//有變才關監視功能

                                // The monitor rule is the same as for the gain: the stored offset
                                // must parse and flag index 2 must be set.
                                if (IsDP && Global.ScanMonitorEnableFlag[2])
                                {
                                    Monitor3ChanneltoolStripComboBox.SelectedIndex = 0;
                                    switch (Global.Languare)
                                    {
                                        case 0:
                                        default:
                                            MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        case 1:
                                            MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        case 2:
                                            MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                    }
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                }
                            }                          
                            if (ilen > 13) //數據長度判斷,不帶指數的情況
                            {
                                sdata = ddata.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));  //指數型式
                                cell.Value = sdata;
                            }
                            // MathBValue is overwritten whether or not the value actually changed.
                            Global.ScanSlot4ChannelParameter[2, row].MathBValue = sdata;
                        }
                        else if (Slot4dataGridView3.Columns[col].Name == "Low")
                        {
                            // The Low branch does the usual change check and store, then enforces
                            // Low <= High.
                            bool IsDP = Double.TryParse(Global.ScanSlot4ChannelParameter[2, row].AlarmLowValue, out ddataLow);  //設定值轉換
                            if (ddataLow != ddata)
                            {//有變才關監視功能

                                if (IsDP && Global.ScanMonitorEnableFlag[2])
                                {
                                    Monitor3ChanneltoolStripComboBox.SelectedIndex = 0;
                                    switch (Global.Languare)
                                    {
                                        case 0:
                                        default:
                                            MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        case 1:
                                            MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        case 2:
                                            MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                    }
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                }
                            }
                            if (ilen > 13) //數據長度判斷,不帶指數的情況
                            {
                                sdata = ddata.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));  //指數型式
                                cell.Value = sdata;
                            }
                            // The new low is stored before the range check, so the check below
                            // reads it back from the parameter table rather than using ddata.
                            Global.ScanSlot4ChannelParameter[2, row].AlarmLowValue = sdata;

                            // Both limits are re-parsed from their stored strings, so the check
                            // compares exactly what is saved.
                            bool IsLow = Double.TryParse(Global.ScanSlot4ChannelParameter[2, row].AlarmLowValue, out ddataLow);
                            bool IsHigh = Double.TryParse(Global.ScanSlot4ChannelParameter[2, row].AlarmHighValue, out ddataHigh);
                            if (IsLow == true)
                            {
                                // If High does not parse, no ordering check happens. When Low
                                // exceeds High, for example stored High 5 and new Low 8, Low is
                                // replaced by High's string, giving 5 and 5. Equal limits pass
                                // without correction.
                                if (IsHigh == true && ddataLow > ddataHigh)
                                {//低於高於限值 則限值變一致
                                    switch (Global.Languare)
                                    {
                                        case 0:
                                        default:
                                            MessageBox.Show("Low limit value > High limit value" + "\n" + "Low limit will be corrected automatically","Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        case 1:
                                            MessageBox.Show("下限值大於上限值" + "\n" + "下限值將自動修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        case 2:
                                            MessageBox.Show("下限值大于上限值" + "\n" + "下限值将自动修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                    }
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                    // Low takes High's exact text and formatting, not a
                                    // reformatted number.
                                    Global.ScanSlot4ChannelParameter[2, row].AlarmLowValue = Global.ScanSlot4ChannelParameter[2, row].AlarmHighValue;
                                    // The cell is updated to match, overwriting whatever the user
                                    // typed.
                                    cell.Value = Global.ScanSlot4ChannelParameter[2, row].AlarmLowValue;
                                }
                            }   
                        }
                        else if (Slot4dataGridView3.Columns[col].Name == "High")
                        {
                            // The High branch mirrors Low, but the correction is applied to High
                            // instead.
                            bool IsDP = Double.TryParse(Global.ScanSlot4ChannelParameter[2, row].AlarmHighValue, out ddataHigh);  //設定值轉換
                            if (ddataHigh != ddata)
                            {//有變才關監視功能

                                if (IsDP && Global.ScanMonitorEnableFlag[2])
                                {
                                    Monitor3ChanneltoolStripComboBox.SelectedIndex = 0;
                                    switch (Global.Languare)
                                    {
                                        case 0:
                                        default:
                                            MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        case 1:
                                            MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        case 2:
                                            MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                    }
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                }
                            }                           
                            if (ilen > 13) //數據長度判斷,不帶指數的情況
                            {
                                sdata = ddata.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));  //指數型式
                                cell.Value = sdata;
                            }
                            // High is stored before the range check, as in the Low branch.
                            Global.ScanSlot4ChannelParameter[2, row].AlarmHighValue = sdata;

                            bool IsLow = Double.TryParse(Global.ScanSlot4ChannelParameter[2, row].AlarmLowValue, out ddataLow);
                            bool IsHigh = Double.TryParse(Global.ScanSlot4ChannelParameter[2, row].AlarmHighValue, out ddataHigh);
                            if (IsLow == true)
                            {
                                // Here the edited High is the value that moves: stored Low 2 and
                                // new High 1 set High to 2. The dialog text is the same one the
                                // Low branch shows.
                                if (IsHigh == true && ddataLow > ddataHigh)
                                {//低於高於限值 則限值變一致
                                    switch (Global.Languare)
                                    {
                                        case 0:
                                        default:
                                            MessageBox.Show("Low limit value > High limit value" + "\n" + "Low limit will be corrected automatically", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        case 1:
                                            MessageBox.Show("下限值大於上限值" + "\n" + "下限值將自動修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        case 2:
                                            MessageBox.Show("下限值大于上限值" + "\n" + "下限值将自动修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                    }
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                    // High takes Low's exact string, and the line below makes the
                                    // cell show it.
                                    Global.ScanSlot4ChannelParameter[2, row].AlarmHighValue = Global.ScanSlot4ChannelParameter[2, row].AlarmLowValue;
                                    cell.Value = Global.ScanSlot4ChannelParameter[2, row].AlarmHighValue;
                                }
                            }                          
                        }
                    }
                    else
                    {
                        //還原
                        if (Slot4dataGridView3.Columns[col].Name == "Gain(M)")
                        {
                            // On a parse failure the cell returns to the stored string, so in this
                            // branch the invalid entry never reaches ScanSlot4ChannelParameter and
                            // the monitor state is not touched.
                            cell.Value = Global.ScanSlot4ChannelParameter[2, row].MathMValue;
                        }
                        else if (Slot4dataGridView3.Columns[col].Name == "Offset(B)")
                        {
                            cell.Value = Global.ScanSlot4ChannelParameter[2, row].MathBValue;
                        }
                        else if (Slot4dataGridView3.Columns[col].Name == "Low")
                        {
                            cell.Value = Global.ScanSlot4ChannelParameter[2, row].AlarmLowValue;
                        }
                        else if (Slot4dataGridView3.Columns[col].Name == "High")
                        {
                            cell.Value = Global.ScanSlot4ChannelParameter[2, row].AlarmHighValue;
                        
                        }
                        // The warning names both accepted shapes and appears after the cell has
                        // already been restored.
                        switch (Global.Languare)
                        {
                            case 0:
                            default:
                                MessageBox.Show("The input is not a valid value" + "\n" + "Format : +0.123456 ; +0.123456E+00", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            case 1:
                                MessageBox.Show("輸入值無效" + "\n" + "格式 : +0.123456 ; +0.123456E+00", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            case 2:
                                MessageBox.Show("输入值无效" + "\n" + "格式 : +0.123456 ; +0.123456E+00", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                        }
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }
                }
                else if (Slot4dataGridView3.Columns[col].Name == "Label")
                {
                    // Label accepts any text without validation and is stored directly in channel
                    // [2, row].
                    DataGridViewCell cell = Slot4dataGridView3.Rows[row].Cells[col];
                    string sdata = cell.Value.ToString();
                    // Only Label and Note call ScanChannelEnableListString3 afterwards, passing
                    // true through Invoke; numeric edits do not make this call.
                    Global.ScanSlot4ChannelParameter[2, row].Label = sdata;
                    //UI更新
                    this.Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString3), new object[] { true }); //Slot4
                }
                else if (Slot4dataGridView3.Columns[col].Name == "Note")
                {
                    // Note is handled exactly like Label, storing into the Note field.
                    DataGridViewCell cell = Slot4dataGridView3.Rows[row].Cells[col];
                    string sdata = cell.Value.ToString();
                    Global.ScanSlot4ChannelParameter[2, row].Note = sdata;
                    //UI更新
                    this.Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString3), new object[] { true }); //Slot4
                }
             }
            catch (Exception ex)
            {
                // Errors are shown with the exception's own message, and only the caption is
                // localized, using the same language choice as the warnings.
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
                // The edit is abandoned here. Anything stored before the exception stays in place,
                // and nothing is rolled back.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
            #endregion
        }

        //==================主介面手動掃描Slot4 DataGridView作函數==============
        private void Slot4dataGridView4_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            #region
            // The workflow is the same as in Slot4dataGridView3_CellEndEdit, but for grid 4:
            // parameters at first index 3, ScanMonitorEnableFlag[3],
            // Monitor4ChanneltoolStripComboBox and ScanChannelEnableListString4.
            try
            {
                // The indexes again come from the sender's CurrentCell, while column names are
                // read from Slot4dataGridView4, so this handler expects to be attached to that
                // grid.
                int col = ((DataGridView)sender).CurrentCell.ColumnIndex;
                int row = ((DataGridView)sender).CurrentCell.RowIndex;


                // Gain(M), Offset(B), Low and High are validated as numbers. Any other name goes
                // to the Label or Note branch or is ignored.
                if (Slot4dataGridView4.Columns[col].Name == "Gain(M)" || Slot4dataGridView4.Columns[col].Name == "Offset(B)" ||
                    Slot4dataGridView4.Columns[col].Name == "Low" || Slot4dataGridView4.Columns[col].Name == "High")
                {
                    //Gain(M)
                    DataGridViewCell cell = Slot4dataGridView4.Rows[row].Cells[col];
                    //讀取改變的值
                    double ddata;
                    // These zero defaults match what TryParse writes on failure, so a stored value
                    // that does not parse compares as 0 while IsDP stays false.
                    double ddataM = 0;
                    double ddataB = 0;
                    double ddataLow = 0;
                    double ddataHigh = 0;

                    // A null Value throws here and is reported by the catch block.
                    string sdata = cell.Value.ToString();
                    int ilen = sdata.Length;
                    // This is the same culture-dependent parse as in the grid 3 handler; a failure
                    // leads to restoring the stored text.
                    bool IsD = Double.TryParse(sdata, out ddata);
                    if (IsD == true)
                    {
                        if (Slot4dataGridView4.Columns[col].Name == "Gain(M)")
                        {
                            // Gain edits read and write MathMValue of channel [3, row].
                            bool IsDP = Double.TryParse(Global.ScanSlot4ChannelParameter[3, row].MathMValue, out ddataM);  //設定值轉換
                            if (ddataM != ddata)
                            {//有變才關監視功能

                                // The monitor for this grid is touched only when the old gain
                                // parsed, the new one differs from it, and
                                // ScanMonitorEnableFlag[3] is set.
                                if (IsDP && Global.ScanMonitorEnableFlag[3])
                                {
                                    // Resets the grid 4 monitor selector to its first entry before
                                    // the warning is shown.
                                    Monitor4ChanneltoolStripComboBox.SelectedIndex = 0;
                                    switch (Global.Languare)
                                    {
                                        case 0:
                                        default:
                                            MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        case 1:
                                            MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        case 2:
                                            MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                    }
                                    // The FormTopMost pair with true and then false follows the
                                    // dialog, as everywhere else in the file.
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                }
                            }
                            // More than 13 characters triggers the exponent rewrite; for example
                            // 0.00001234567891 (16 chars) becomes +1.234568E-05.
                            if (ilen > 13) //數據長度判斷,不帶指數的情況
                            {
                                sdata = ddata.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));  //指數型式
                                cell.Value = sdata;
                            }
                            // The text is stored whether or not the monitor was reset.
                            Global.ScanSlot4ChannelParameter[3, row].MathMValue = sdata;
                        }
                        else if (Slot4dataGridView4.Columns[col].Name == "Offset(B)")
                        {
                            // Offset(B) repeats the gain steps against MathBValue.
                            bool IsDP = Double.TryParse(Global.ScanSlot4ChannelParameter[3, row].MathBValue, out ddataB);  //設定值轉換
                            if (ddataB != ddata)
                            {//有變才關監視功能

                                if (IsDP && Global.ScanMonitorEnableFlag[3])
                                {
                                    Monitor4ChanneltoolStripComboBox.SelectedIndex = 0;
                                    switch (Global.Languare)
                                    {
                                        case 0:
                                        default:
                                            MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        case 1:
                                            MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        case 2:
                                            MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                    }
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                }
                            }
                            if (ilen > 13) //數據長度判斷,不帶指數的情況
                            {
                                sdata = ddata.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));  //指數型式
                                cell.Value = sdata;
                            }
                            // The offset string is stored after any reformatting, so the cell and
                            // the parameter match.
                            Global.ScanSlot4ChannelParameter[3, row].MathBValue = sdata;
                        }
                        else if (Slot4dataGridView4.Columns[col].Name == "Low")
                        {
                            // Low goes through the change check, then enforces Low <= High against
                            // AlarmHighValue.
                            bool IsDP = Double.TryParse(Global.ScanSlot4ChannelParameter[3, row].AlarmLowValue, out ddataLow);  //設定值轉換
                            if (ddataLow != ddata)
                            {//有變才關監視功能

                                if (IsDP && Global.ScanMonitorEnableFlag[3])
                                {
                                    Monitor4ChanneltoolStripComboBox.SelectedIndex = 0;
                                    switch (Global.Languare)
                                    {
                                        case 0:
                                        default:
                                            MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        case 1:
                                            MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        case 2:
                                            MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                    }
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                }
                            }
                            if (ilen > 13) //數據長度判斷,不帶指數的情況
                            {
                                sdata = ddata.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));  //指數型式
                                cell.Value = sdata;
                            }
                            // Storing first lets the range check read both limits from the
                            // parameter table.
                            Global.ScanSlot4ChannelParameter[3, row].AlarmLowValue = sdata;

                            // Both limits are re-parsed, and if either fails to parse the check
                            // below is skipped.
                            bool IsLow = Double.TryParse(Global.ScanSlot4ChannelParameter[3, row].AlarmLowValue, out ddataLow);
                            bool IsHigh = Double.TryParse(Global.ScanSlot4ChannelParameter[3, row].AlarmHighValue, out ddataHigh);
                            if (IsLow == true)
                            {
                                // Example: stored High -1 and new Low 0 give 0 > -1, so Low is set
                                // to High's string -1.
                                if (IsHigh == true && ddataLow > ddataHigh)
                                {//低於高於限值 則限值變一致
                                    switch (Global.Languare)
                                    {
                                        case 0:
                                        default:
                                            MessageBox.Show("Low limit value > High limit value" + "\n" + "Low limit will be corrected automatically","Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        case 1:
                                            MessageBox.Show("下限值大於上限值" + "\n" + "下限值將自動修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        case 2:
                                            MessageBox.Show("下限值大于上限值" + "\n" + "下限值将自动修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                    }
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                    // Low takes High's exact text, and the next line makes the
                                    // cell show it.
                                    Global.ScanSlot4ChannelParameter[3, row].AlarmLowValue = Global.ScanSlot4ChannelParameter[3, row].AlarmHighValue;
                                    cell.Value = Global.ScanSlot4ChannelParameter[3, row].AlarmLowValue;
                                }
                            }
                        }
                        else if (Slot4dataGridView4.Columns[col].Name == "High")
                        {
                            // High mirrors Low; on a conflict the edited High is raised to the
                            // stored Low.
                            bool IsDP = Double.TryParse(Global.ScanSlot4ChannelParameter[3, row].AlarmHighValue, out ddataHigh);  //設定值轉換
                            if (ddataHigh != ddata)
                            {//有變才關監視功能

                                if (IsDP && Global.ScanMonitorEnableFlag[3])
                                {
                                    Monitor4ChanneltoolStripComboBox.SelectedIndex = 0;
                                    switch (Global.Languare)
                                    {
                                        case 0:
                                        default:
                                            MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        case 1:
                                            MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        case 2:
                                            MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                    }
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                }
                            }
                            if (ilen > 13) //數據長度判斷,不帶指數的情況
                            {
                                sdata = ddata.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));  //指數型式
                                cell.Value = sdata;
                            }
                            // High is stored before the check, as with Low.
                            Global.ScanSlot4ChannelParameter[3, row].AlarmHighValue = sdata;

                            bool IsLow = Double.TryParse(Global.ScanSlot4ChannelParameter[3, row].AlarmLowValue, out ddataLow);
                            bool IsHigh = Double.TryParse(Global.ScanSlot4ChannelParameter[3, row].AlarmHighValue, out ddataHigh);
                            if (IsLow == true)
                            {
                                // Example: stored Low +2.000000E+00 and new High 1.5 give 2 > 1.5,
                                // so High becomes the string +2.000000E+00.
                                if (IsHigh == true && ddataLow > ddataHigh)
                                {//低於高於限值 則限值變一致
                                    switch (Global.Languare)
                                    {
                                        case 0:
                                        default:
                                            MessageBox.Show("Low limit value > High limit value" + "\n" + "Low limit will be corrected automatically", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        case 1:
                                            MessageBox.Show("下限值大於上限值" + "\n" + "下限值將自動修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        case 2:
                                            MessageBox.Show("下限值大于上限值" + "\n" + "下限值将自动修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                    }
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                    // The copy keeps Low's exact formatting in both the parameter
                                    // and the cell.
                                    Global.ScanSlot4ChannelParameter[3, row].AlarmHighValue = Global.ScanSlot4ChannelParameter[3, row].AlarmLowValue;
                                    cell.Value = Global.ScanSlot4ChannelParameter[3, row].AlarmHighValue;
                                }
                            }
                        }
                    }
                    else
                    {
                        //還原
                        if (Slot4dataGridView4.Columns[col].Name == "Gain(M)")
                        {
                            // Invalid numeric input is discarded by putting the stored string
                            // back, and the stored parameter is left unchanged.
                            cell.Value = Global.ScanSlot4ChannelParameter[3, row].MathMValue;
                        }
                        else if (Slot4dataGridView4.Columns[col].Name == "Offset(B)")
                        {
                            cell.Value = Global.ScanSlot4ChannelParameter[3, row].MathBValue;
                        }
                        else if (Slot4dataGridView4.Columns[col].Name == "Low")
                        {
                            cell.Value = Global.ScanSlot4ChannelParameter[3, row].AlarmLowValue;
                        }
                        else if (Slot4dataGridView4.Columns[col].Name == "High")
                        {
                            cell.Value = Global.ScanSlot4ChannelParameter[3, row].AlarmHighValue;

                        }
                        // The format hint is shown after the cell has been restored, in the
                        // language selected by Global.Languare.
                        switch (Global.Languare)
                        {
                            case 0:
                            default:
                                MessageBox.Show("The input is not a valid value" + "\n" + "Format : +0.123456 ; +0.123456E+00", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            case 1:
                                MessageBox.Show("輸入值無效" + "\n" + "格式 : +0.123456 ; +0.123456E+00", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            case 2:
                                MessageBox.Show("输入值无效" + "\n" + "格式 : +0.123456 ; +0.123456E+00", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                        }
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }
                }
                else if (Slot4dataGridView4.Columns[col].Name == "Label")
                {
                    // Label text is stored as typed, with no validation, into channel [3, row].
                    DataGridViewCell cell = Slot4dataGridView4.Rows[row].Cells[col];
                    string sdata = cell.Value.ToString();
                    // ScanChannelEnableListString4 is then invoked with true, the grid 4
                    // counterpart of the call in the grid 3 handler.
                    Global.ScanSlot4ChannelParameter[3, row].Label = sdata;
                    //UI更新
                    this.Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString4), new object[] { true }); //Slot4
                }
                else if (Slot4dataGridView4.Columns[col].Name == "Note")
                {
                    // Note mirrors Label, writing the Note field.
                    DataGridViewCell cell = Slot4dataGridView4.Rows[row].Cells[col];
                    string sdata = cell.Value.ToString();
                    Global.ScanSlot4ChannelParameter[3, row].Note = sdata;
                    //UI更新
                    this.Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString4), new object[] { true }); //Slot4
                }
            }
            catch (Exception ex)
            {
                // Any failure in the grid 4 handler is reported with the exception message and a
                // localized caption.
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
                // The FormTopMost pair runs after the error box too, and nothing already written
                // to the parameter table is undone.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
            #endregion
        }
    }
}
