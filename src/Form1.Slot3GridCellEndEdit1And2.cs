/*
 * Handles the end of a cell edit in two Slot 3 channel grids, copying each edited value into the
 * matching entry of Global.ScanSlot3ChannelParameter, whose first index is 0 for the first grid
 * and 1 for the second and whose second index is the grid row. Gain(M), Offset(B), Low and High
 * are parsed as numbers, long entries are rewritten in a fixed scientific format, unparsable
 * entries are reverted from the stored string, and, when both limits parse, Low is kept no greater
 * than High. Changing a stored number while that grid's monitor flag is set resets the matching
 * monitor selector and warns the user. Label and Note text is stored and then passed on through
 * ScanChannelEnableListString1 or ScanChannelEnableListString2. Each message box takes its text
 * from Global.Languare, with English as the default, and is followed by FormTopMost(true) then
 * FormTopMost(false).
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System.Globalization;
using NPOI.HSSF.Util;
using NationalInstruments.VisaNS;
using NPOI.SS;
using NPOI.XSSF;
using NPOI.HSSF;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.Util;
using NPOI.SS.Util;
using NPOI.SS.UserModel;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        //*************************************************** dataGridView_CellEndEdit ****************************************//
        private void Slot3dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Everything in the handler runs inside this try, so an exception from any step ends
            // the edit handling at that point and is reported by the catch below. One example is
            // calling ToString on a cell whose Value is null. Changes already written to Global
            // before the throw stay in place.
            try
            {
                // Column and row come from the sender's CurrentCell, but the lookups below index
                // Slot3dataGridView1 directly, so the handler relies on being attached to that
                // grid. cellY also serves as the channel index into the second dimension of
                // ScanSlot3ChannelParameter.
                int cellX = ((DataGridView)sender).CurrentCell.ColumnIndex;
                int cellY = ((DataGridView)sender).CurrentCell.RowIndex;

                // Only these four columns take numbers. Any other column falls to the else branch,
                // where only Label and Note are handled. Names are compared exactly, case
                // included.
                if (Slot3dataGridView1.Columns[cellX].Name == "Gain(M)" || //select Column
                    Slot3dataGridView1.Columns[cellX].Name == "Offset(B)" ||
                    Slot3dataGridView1.Columns[cellX].Name == "Low" ||
                    Slot3dataGridView1.Columns[cellX].Name == "High")
                {
                    DataGridViewCell cell = Slot3dataGridView1.Rows[cellY].Cells[cellX];    //selected row

                    // CmbValue receives the stored value for the change test, MBValue the newly
                    // entered value, and AlarmLowValue/AlarmValue the low and high limits for the
                    // ordering check. All start at 0, which is also what TryParse leaves in them
                    // when it fails.
                    double CmbValue = 0;
                    double MBValue = 0;
                    double AlarmValue = 0;
                    double AlarmLowValue = 0;

                    // The raw text is kept in str. If it is 13 characters or fewer it is stored
                    // exactly as typed, so "2" is saved as "2" and not reformatted.
                    string str = cell.Value.ToString();

                    // The length is taken from the raw entry before parsing, and it alone decides
                    // later whether the value is rewritten in scientific notation.
                    int len = str.Length;

                    // TryParse with no format provider uses the current thread culture and its
                    // default float styles, so a leading sign, surrounding spaces and an exponent
                    // such as 1.5E-3 are accepted. Text that fails goes to the restore branch
                    // below.
                    bool res = double.TryParse(str, out MBValue);   //check format is right

                    if (res)    //format is right
                    {
                        // Only one of the four column blocks below can match, since the names
                        // differ. Each writes a different field of the same channel entry.
                        if (Slot3dataGridView1.Columns[cellX].Name == "Gain(M)")
                        {
                            // res2 records whether the stored string was a number. If not,
                            // CmbValue stays 0 and the new value is still saved below, just
                            // without the monitor warning.
                            bool res2 = double.TryParse(Global.ScanSlot3ChannelParameter[0, cellY].MathMValue, out CmbValue);  //original Value
                            // The comparison is numeric, so re-entering the same number in another
                            // spelling, such as "1" over "+1.000000E+00", counts as no change and
                            // leaves the monitor alone.
                            if (CmbValue != MBValue)  //value change
                            {
                                if (res2)   //original value is right
                                {
                                    // ScanMonitorEnableFlag[0] pairs with the first grid and
                                    // Monitor1ChanneltoolStripComboBox. The warning is raised only
                                    // when the stored value parsed and differs from the new one.
                                    if (Global.ScanMonitorEnableFlag[0])  //monitor enable, close monitor
                                    {
                                        // Setting the selector to index 0 is the only step this
                                        // handler takes to close the monitor; the flag itself is
                                        // not cleared here.
                                        Monitor1ChanneltoolStripComboBox.SelectedIndex = 0;
                                        // Global.Languare picks the message text. Any value other
                                        // than the three listed languages falls to the English
                                        // default.
                                        switch (Global.Languare)
                                        {
                                            case (int)Global.LanguageList.English:
                                                MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                            case (int)Global.LanguageList.TraditionalChinese:
                                                MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                            case (int)Global.LanguageList.SimpliefiedChinese:
                                                MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                            default:
                                                MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                        }
                                        // Invoke runs FormTopMost synchronously on the form's
                                        // thread, first with true and then with false, once the
                                        // message box has been dismissed.
                                        this.Invoke(new FormTopMostHandler(FormTopMost),new object[] { true});
                                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                    }
                                }
                            }

                            // Entries longer than 13 characters are rewritten. Example:
                            // "0.12345678901234" (16 characters) parses to 0.12345678901234 and
                            // becomes "+1.234568E-01". That result is exactly 13 characters, so
                            // entering it again leaves it as is.
                            if (len > 13)   //need reformat
                            {
                                // The format has a positive section and a negative section. The
                                // sign is always written, with one digit before the point, six
                                // after, and an exponent of at least two digits. So
                                // -0.000123456789 gives "-1.234568E-04" and zero gives
                                // "+0.000000E+00". The en-US culture fixes the decimal separator
                                // as a period.
                                str = MBValue.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));
                                // Writing the cell here makes the grid show the same string that
                                // is stored in the parameter table.
                                cell.Value = str;
                            }
                            // The stored field is always a string, either the raw entry or its
                            // reformatted form. Later edits parse it back as the original value
                            // for the change test.
                            Global.ScanSlot3ChannelParameter[0, cellY].MathMValue = str;
                        }

                        // Offset(B) follows the same steps as Gain(M) but reads and writes
                        // MathBValue.
                        if (Slot3dataGridView1.Columns[cellX].Name == "Offset(B)")
                        {
                            bool res2 = double.TryParse(Global.ScanSlot3ChannelParameter[0, cellY].MathBValue, out CmbValue);  //original Value
                            if (CmbValue != MBValue)  //value change
                            {
                                if (res2)   //original value is right
                                {
                                    if (Global.ScanMonitorEnableFlag[0])  //monitor enable, close monitor
                                    {
                                        Monitor1ChanneltoolStripComboBox.SelectedIndex = 0;
                                        switch (Global.Languare)
                                        {
                                            case (int)Global.LanguageList.English:
                                                MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                            case (int)Global.LanguageList.TraditionalChinese:
                                                MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                            case (int)Global.LanguageList.SimpliefiedChinese:
                                                MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                            default:
                                                MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                        }
                                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                    }
                                }
                            }

                            // Same length rule as for Gain(M): "-12.3456789012345" (17 characters)
                            // is stored as "-1.234568E+01".
                            if (len > 13)   //need reformat
                            {
                                str = MBValue.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));
                                cell.Value = str;
                            }
                            Global.ScanSlot3ChannelParameter[0, cellY].MathBValue = str;
                        }

                        // Low is stored first and then checked against the stored High, so the
                        // ordering test always sees the new low value.
                        if (Slot3dataGridView1.Columns[cellX].Name == "Low")
                        {
                            bool res2 = double.TryParse(Global.ScanSlot3ChannelParameter[0, cellY].AlarmLowValue, out CmbValue);  //original Value
                            if (CmbValue != MBValue)  //value change
                            {
                                if (res2)   //original value is right
                                {
                                    if (Global.ScanMonitorEnableFlag[0])  //monitor enable, close monitor
                                    {
                                        Monitor1ChanneltoolStripComboBox.SelectedIndex = 0;
                                        switch (Global.Languare)
                                        {
                                            case (int)Global.LanguageList.English:
                                                MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                            case (int)Global.LanguageList.TraditionalChinese:
                                                MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                            case (int)Global.LanguageList.SimpliefiedChinese:
                                                MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                            default:
                                                MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                        }
                                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                    }
                                }
                            }
                            if (len > 13)   //need reformat
                            {
                                str = MBValue.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));
                                cell.Value = str;
                            }
                            // The new low value is committed before the ordering check; if the
                            // check then fails, it is overwritten again.
                            Global.ScanSlot3ChannelParameter[0, cellY].AlarmLowValue = str;

                            // Both limits are read back from the stored strings, so the test
                            // compares the saved forms. If either string does not parse, no
                            // ordering check is done and the low value stays as entered.
                            bool res3 = double.TryParse(Global.ScanSlot3ChannelParameter[0, cellY].AlarmLowValue, out AlarmLowValue);
                            bool res4 = double.TryParse(Global.ScanSlot3ChannelParameter[0, cellY].AlarmHighValue, out AlarmValue);  //original Value 

                            if (res3)
                            {
                                if (res4)   //original value is right
                                {
                                    // Only strictly greater triggers the correction; equal limits
                                    // are kept. Example: High stored as "5" and Low entered as "7"
                                    // gives 7 > 5, so after the warning Low is replaced by the
                                    // High string "5" and the cell shows "5". The user may see two
                                    // message boxes in a row if the monitor warning already fired.
                                    if (AlarmLowValue > AlarmValue)
                                    {
                                        switch (Global.Languare)
                                        {
                                            case (int)Global.LanguageList.English:
                                                MessageBox.Show("Low limit value > High limit value\nLow limit will be corrected automatically", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                            case (int)Global.LanguageList.TraditionalChinese:
                                                MessageBox.Show("下限值大於上限值\n下限值將自動修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                            case (int)Global.LanguageList.SimpliefiedChinese:
                                                MessageBox.Show("下限值大于上限值\n下限值将自动修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                            default:
                                                MessageBox.Show("Low limit value > High limit value\nLow limit will be corrected automatically", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                        }
                                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });

                                        // The High string is copied as is, so Low takes High's
                                        // exact text rather than a reformatted number.
                                        Global.ScanSlot3ChannelParameter[0, cellY].AlarmLowValue = Global.ScanSlot3ChannelParameter[0, cellY].AlarmHighValue;
                                        cell.Value = Global.ScanSlot3ChannelParameter[0, cellY].AlarmLowValue;
                                    }
                                }
                            }
                        }

                        // High mirrors the Low block: the new value is stored, then both limits
                        // are re-parsed and compared.
                        if (Slot3dataGridView1.Columns[cellX].Name == "High")
                        {
                            bool res2 = double.TryParse(Global.ScanSlot3ChannelParameter[0, cellY].AlarmHighValue, out CmbValue);  //original Value
                            if (CmbValue != MBValue)  //value change
                            {
                                if (res2)   //original value is right
                                {
                                    if (Global.ScanMonitorEnableFlag[0])  //monitor enable, close monitor
                                    {
                                        Monitor1ChanneltoolStripComboBox.SelectedIndex = 0;

                                        switch (Global.Languare)
                                        {
                                            case (int)Global.LanguageList.English:
                                                MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                            case (int)Global.LanguageList.TraditionalChinese:
                                                MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                            case (int)Global.LanguageList.SimpliefiedChinese:
                                                MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                            default:
                                                MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                        }
                                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                    }
                                }
                            }
                            if (len > 13)   //need reformat
                            {
                                str = MBValue.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));
                                cell.Value = str;
                            }
                            Global.ScanSlot3ChannelParameter[0, cellY].AlarmHighValue = str;

                            bool res3 = double.TryParse(Global.ScanSlot3ChannelParameter[0, cellY].AlarmLowValue, out AlarmLowValue);  //original Value 
                            bool res4 = double.TryParse(Global.ScanSlot3ChannelParameter[0, cellY].AlarmHighValue, out AlarmValue);

                            if (res3)   //original value is right
                            {
                                if (res4)
                                {
                                    // The comparison is the same as for Low, but the correction
                                    // moves High. With Low stored as "3" and "1" entered for High,
                                    // 3 > 1, so High becomes "3" in both the parameter table and
                                    // the cell, and Low is not changed.
                                    if (AlarmLowValue > AlarmValue)
                                    {
                                        switch (Global.Languare)
                                        {
                                            case (int)Global.LanguageList.English:
                                                MessageBox.Show("Low limit value > High limit value\nLow limit will be corrected automatically", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                            case (int)Global.LanguageList.TraditionalChinese:
                                                MessageBox.Show("下限值大於上限值\n下限值將自動修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                            case (int)Global.LanguageList.SimpliefiedChinese:
                                                MessageBox.Show("下限值大于上限值\n下限值将自动修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                            default:
                                                MessageBox.Show("Low limit value > High limit value\nLow limit will be corrected automatically", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                        }
                                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });

                                        // Copying the stored Low string into High leaves the pair
                                        // equal.
                                        Global.ScanSlot3ChannelParameter[0, cellY].AlarmHighValue = Global.ScanSlot3ChannelParameter[0, cellY].AlarmLowValue;
                                        cell.Value = Global.ScanSlot3ChannelParameter[0, cellY].AlarmHighValue;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        //restore original
                        if (Slot3dataGridView1.Columns[cellX].Name == "Gain(M)")
                        {
                            // A failed parse restores the cell from the stored string for that
                            // column, so bad input never changes the parameter table. The four
                            // columns tested are the same four that led here.
                            cell.Value = Global.ScanSlot3ChannelParameter[0, cellY].MathMValue;
                        }
                        else if (Slot3dataGridView1.Columns[cellX].Name == "Offset(B)")
                        {
                            cell.Value = Global.ScanSlot3ChannelParameter[0, cellY].MathBValue;
                        }
                        else if (Slot3dataGridView1.Columns[cellX].Name == "Low")
                        {
                            cell.Value = Global.ScanSlot3ChannelParameter[0, cellY].AlarmLowValue;
                        }
                        else if (Slot3dataGridView1.Columns[cellX].Name == "High")
                        {
                            cell.Value = Global.ScanSlot3ChannelParameter[0, cellY].AlarmHighValue;
                        }
                        // The format warning comes after the cell has already been reverted.
                        switch (Global.Languare)
                        {
                            case (int)Global.LanguageList.English:
                                MessageBox.Show("The input is not a valid value\nFormat : +0.123456 ; +0.123456E+00", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            case (int)Global.LanguageList.TraditionalChinese:
                                MessageBox.Show("輸入值無效\n格式 : +0.123456 ; +0.123456E+00", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            case (int)Global.LanguageList.SimpliefiedChinese:
                                MessageBox.Show("输入值无效\n格式 : +0.123456 ; +0.123456E+00", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            default:
                                MessageBox.Show("The input is not a valid value\nFormat : +0.123456 ; +0.123456E+00", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;

                        }
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }
                }
                else
                {
                    // Label text is stored as typed, with no parsing or length limit.
                    if (Slot3dataGridView1.Columns[cellX].Name == "Label")
                    {
                        DataGridViewCell cell = Slot3dataGridView1.Rows[cellY].Cells[cellX];    //selected row

                        // A null Value makes ToString throw here. The catch then reports the
                        // error, and the stored label is left unchanged.
                        string str = cell.Value.ToString();

                        // The label is written to Global before ScanChannelEnableListString1 is
                        // invoked with true, so that routine runs after the new text is in place.
                        Global.ScanSlot3ChannelParameter[0, cellY].Label = str;
                        this.Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString1), new object[] { true });

                    }
                    else if (Slot3dataGridView1.Columns[cellX].Name == "Note")
                    {
                        DataGridViewCell cell = Slot3dataGridView1.Rows[cellY].Cells[cellX];    //selected row

                        string str = cell.Value.ToString();

                        // Note goes through the same steps as Label, including the call to
                        // ScanChannelEnableListString1.
                        Global.ScanSlot3ChannelParameter[0, cellY].Note = str;
                        this.Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString1), new object[] { true });

                    }

                }
            }
            catch (Exception ex)
            {
                // Only the dialog title is localized here; the body is the exception's own Message
                // text.
                switch (Global.Languare)
                {
                    case (int)Global.LanguageList.English:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Global.LanguageList.TraditionalChinese:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Global.LanguageList.SimpliefiedChinese:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Same edit handling as Slot3dataGridView1_CellEndEdit, but for Slot3dataGridView2. It
        /// reads and writes row cellY of the entries with first index 1, checks
        /// ScanMonitorEnableFlag[1], resets Monitor2ChanneltoolStripComboBox, and passes Label and
        /// Note changes to ScanChannelEnableListString2.
        /// </summary>
        private void Slot3dataGridView2_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // As in the first grid, a thrown exception stops handling where it occurs and is
            // reported by the catch at the end. Earlier writes to Global are kept.
            try
            {
                // Indices come from the sender's current cell but are applied to
                // Slot3dataGridView2, so this handler relies on being attached to that grid.
                int cellX = ((DataGridView)sender).CurrentCell.ColumnIndex;
                int cellY = ((DataGridView)sender).CurrentCell.RowIndex;

                // The numeric column names must match exactly. A column with any other name that
                // is not Label or Note has its edits ignored.
                if (Slot3dataGridView2.Columns[cellX].Name == "Gain(M)" || //select Column
                    Slot3dataGridView2.Columns[cellX].Name == "Offset(B)" ||
                    Slot3dataGridView2.Columns[cellX].Name == "Low" ||
                    Slot3dataGridView2.Columns[cellX].Name == "High")
                {
                    // The cell is fetched from Slot3dataGridView2 itself, so writes to cell.Value
                    // below change the very cell being edited.
                    DataGridViewCell cell = Slot3dataGridView2.Rows[cellY].Cells[cellX];    //selected row

                    double CmbValue = 0;
                    double MBValue = 0;
                    double AlarmValue = 0;
                    double AlarmLowValue = 0;

                    // A null Value throws here before any parameter is touched, and the catch
                    // reports it.
                    string str = cell.Value.ToString();

                    int len = str.Length;

                    // A parse failure sends the edit to the restore branch, which puts back the
                    // stored string for this column.
                    bool res = double.TryParse(str, out MBValue);   //check format is right

                    if (res)    //format is right
                    {
                        if (Slot3dataGridView2.Columns[cellX].Name == "Gain(M)")
                        {
                            // The old gain is parsed from its stored string for the change test.
                            // CmbValue stays 0 when that text is not numeric.
                            bool res2 = double.TryParse(Global.ScanSlot3ChannelParameter[1, cellY].MathMValue, out CmbValue);  //original Value
                            // Example: stored "+2.000000E+00" and entered "2.5" give 2 != 2.5, and
                            // the stored text parsed. So with monitor 2 on, its selector resets
                            // and the warning appears before the new value is saved.
                            if (CmbValue != MBValue)  //value change
                            {
                                if (res2)   //original value is right
                                {
                                    if (Global.ScanMonitorEnableFlag[1])  //monitor enable, close monitor
                                    {
                                        // Only the second monitor is reset; edits in this grid
                                        // never touch monitor 1.
                                        Monitor2ChanneltoolStripComboBox.SelectedIndex = 0;
                                        switch (Global.Languare)
                                        {
                                            case (int)Global.LanguageList.English:
                                                MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                            case (int)Global.LanguageList.TraditionalChinese:
                                                MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                            case (int)Global.LanguageList.SimpliefiedChinese:
                                                MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                            default:
                                                MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                        }
                                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });

                                    }
                                }
                            }

                            // The 13-character limit is the width of "+0.000000E+00;-0.000000E+00", the same
                            // rule as in the first grid.
                            if (len > 13)   //need reformat
                            {
                                // Example: "3.14159265358979" (16 characters) becomes
                                // "+3.141593E+00". The reformatted string then replaces both the
                                // cell text and the value saved below.
                                str = MBValue.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));
                                cell.Value = str;
                            }
                            // Saved at index [1, cellY], the entry that pairs with this grid.
                            Global.ScanSlot3ChannelParameter[1, cellY].MathMValue = str;
                        }

                        // Offset edits run the same change test and length rule against
                        // MathBValue.
                        if (Slot3dataGridView2.Columns[cellX].Name == "Offset(B)")
                        {
                            bool res2 = double.TryParse(Global.ScanSlot3ChannelParameter[1, cellY].MathBValue, out CmbValue);  //original Value
                            if (CmbValue != MBValue)  //value change
                            {
                                if (res2)   //original value is right
                                {
                                    if (Global.ScanMonitorEnableFlag[1])  //monitor enable, close monitor
                                    {
                                        Monitor2ChanneltoolStripComboBox.SelectedIndex = 0;
                                        switch (Global.Languare)
                                        {
                                            case (int)Global.LanguageList.English:
                                                MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                            case (int)Global.LanguageList.TraditionalChinese:
                                                MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                            case (int)Global.LanguageList.SimpliefiedChinese:
                                                MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                            default:
                                                MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                        }
                                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                    }
                                }
                            }

                            // Short offsets such as "-0.5" skip this step and are stored exactly
                            // as typed.
                            if (len > 13)   //need reformat
                            {
                                str = MBValue.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));
                                cell.Value = str;
                            }
                            Global.ScanSlot3ChannelParameter[1, cellY].MathBValue = str;
                        }

                        // Low is saved before the ordering test, so the test sees the value just
                        // entered.
                        if (Slot3dataGridView2.Columns[cellX].Name == "Low")
                        {
                            bool res2 = double.TryParse(Global.ScanSlot3ChannelParameter[1, cellY].AlarmLowValue, out CmbValue);  //original Value
                            if (CmbValue != MBValue)  //value change
                            {
                                if (res2)   //original value is right
                                {
                                    if (Global.ScanMonitorEnableFlag[1])  //monitor enable, close monitor
                                    {
                                        Monitor2ChanneltoolStripComboBox.SelectedIndex = 0;
                                        switch (Global.Languare)
                                        {
                                            case (int)Global.LanguageList.English:
                                                MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                            case (int)Global.LanguageList.TraditionalChinese:
                                                MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                            case (int)Global.LanguageList.SimpliefiedChinese:
                                                MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                            default:
                                                MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                        }
                                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });

                                    }
                                }
                            }
                            if (len > 13)   //need reformat
                            {
                                str = MBValue.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));
                                cell.Value = str;
                            }
                            Global.ScanSlot3ChannelParameter[1, cellY].AlarmLowValue = str;

                            // Both limits are re-read from the stored strings. If either one does
                            // not parse, the ordering test is skipped.
                            bool res3 = double.TryParse(Global.ScanSlot3ChannelParameter[1, cellY].AlarmLowValue, out AlarmLowValue);
                            bool res4 = double.TryParse(Global.ScanSlot3ChannelParameter[1, cellY].AlarmHighValue, out AlarmValue);  //original Value 

                            if (res3)
                            {
                                if (res4)   //original value is right
                                {
                                    // Only strictly greater triggers the correction, so Low equal
                                    // to High is kept. Example: High "10" and Low entered as "12"
                                    // give 12 > 10, so Low becomes "10".
                                    if (AlarmLowValue > AlarmValue)
                                    {
                                        switch (Global.Languare)
                                        {
                                            case (int)Global.LanguageList.English:
                                                MessageBox.Show("Low limit value > High limit value\nLow limit will be corrected automatically", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                            case (int)Global.LanguageList.TraditionalChinese:
                                                MessageBox.Show("下限值大於上限值\n下限值將自動修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                            case (int)Global.LanguageList.SimpliefiedChinese:
                                                MessageBox.Show("下限值大于上限值\n下限值将自动修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                            default:
                                                MessageBox.Show("Low limit value > High limit value\nLow limit will be corrected automatically", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                        }

                                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });

                                        // Low takes High's exact stored text, and the cell is
                                        // updated to match.
                                        Global.ScanSlot3ChannelParameter[1, cellY].AlarmLowValue = Global.ScanSlot3ChannelParameter[1, cellY].AlarmHighValue;
                                        cell.Value = Global.ScanSlot3ChannelParameter[1, cellY].AlarmLowValue;
                                    }
                                }
                            }
                        }

                        // High follows the same path, except that a conflict is settled by
                        // changing High, not Low.
                        if (Slot3dataGridView2.Columns[cellX].Name == "High")
                        {
                            bool res2 = double.TryParse(Global.ScanSlot3ChannelParameter[1, cellY].AlarmHighValue, out CmbValue);  //original Value
                            if (CmbValue != MBValue)  //value change
                            {
                                if (res2)   //original value is right
                                {
                                    if (Global.ScanMonitorEnableFlag[1])  //monitor enable, close monitor
                                    {
                                        Monitor2ChanneltoolStripComboBox.SelectedIndex = 0;

                                        switch (Global.Languare)
                                        {
                                            case (int)Global.LanguageList.English:
                                                MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                            case (int)Global.LanguageList.TraditionalChinese:
                                                MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                            case (int)Global.LanguageList.SimpliefiedChinese:
                                                MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                            default:
                                                MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                        }
                                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                    }
                                }
                            }
                            if (len > 13)   //need reformat
                            {
                                str = MBValue.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));
                                cell.Value = str;
                            }
                            // The new High is committed before being compared with Low.
                            Global.ScanSlot3ChannelParameter[1, cellY].AlarmHighValue = str;

                            bool res3 = double.TryParse(Global.ScanSlot3ChannelParameter[1, cellY].AlarmLowValue, out AlarmLowValue);  //original Value 
                            bool res4 = double.TryParse(Global.ScanSlot3ChannelParameter[1, cellY].AlarmHighValue, out AlarmValue);

                            if (res3)   //original value is right
                            {
                                if (res4)
                                {
                                    // Example: Low stored as "-1" and High entered as "-3" give -1
                                    // > -3, so High is replaced with "-1" and Low is left as it
                                    // was.
                                    if (AlarmLowValue > AlarmValue)
                                    {
                                        switch (Global.Languare)
                                        {
                                            case (int)Global.LanguageList.English:
                                                MessageBox.Show("Low limit value > High limit value\nLow limit will be corrected automatically", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                            case (int)Global.LanguageList.TraditionalChinese:
                                                MessageBox.Show("下限值大於上限值\n下限值將自動修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                            case (int)Global.LanguageList.SimpliefiedChinese:
                                                MessageBox.Show("下限值大于上限值\n下限值将自动修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                            default:
                                                MessageBox.Show("Low limit value > High limit value\nLow limit will be corrected automatically", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                break;
                                        }
                                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });

                                        // Copying the Low string makes High equal to Low, both in
                                        // Global and in the cell.
                                        Global.ScanSlot3ChannelParameter[1, cellY].AlarmHighValue = Global.ScanSlot3ChannelParameter[1, cellY].AlarmLowValue;
                                        cell.Value = Global.ScanSlot3ChannelParameter[1, cellY].AlarmHighValue;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        //restore original
                        if (Slot3dataGridView2.Columns[cellX].Name == "Gain(M)")
                        {
                            // Reverting uses the stored string for the edited column of entry [1,
                            // cellY], so a bad entry such as "abc" leaves the table unchanged.
                            cell.Value = Global.ScanSlot3ChannelParameter[1, cellY].MathMValue;
                        }
                        else if (Slot3dataGridView2.Columns[cellX].Name == "Offset(B)")
                        {
                            cell.Value = Global.ScanSlot3ChannelParameter[1, cellY].MathBValue;
                        }
                        else if (Slot3dataGridView2.Columns[cellX].Name == "Low")
                        {
                            cell.Value = Global.ScanSlot3ChannelParameter[1, cellY].AlarmLowValue;
                        }
                        else if (Slot3dataGridView2.Columns[cellX].Name == "High")
                        {
                            cell.Value = Global.ScanSlot3ChannelParameter[1, cellY].AlarmHighValue;
                        }
                        // The message shows plain and exponent forms as a format hint, but any
                        // text TryParse accepts would already have been taken.
                        switch (Global.Languare)
                        {
                            case (int)Global.LanguageList.English:
                                MessageBox.Show("The input is not a valid value\nFormat : +0.123456 ; +0.123456E+00", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            case (int)Global.LanguageList.TraditionalChinese:
                                MessageBox.Show("輸入值無效\n格式 : +0.123456 ; +0.123456E+00", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            case (int)Global.LanguageList.SimpliefiedChinese:
                                MessageBox.Show("输入值无效\n格式 : +0.123456 ; +0.123456E+00", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            default:
                                MessageBox.Show("The input is not a valid value\nFormat : +0.123456 ; +0.123456E+00", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;

                        }
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }
                }
                else
                {
                    // Only Label and Note are handled among the non-numeric columns. Edits to any
                    // other column change nothing in Global.
                    if (Slot3dataGridView2.Columns[cellX].Name == "Label")
                    {
                        DataGridViewCell cell = Slot3dataGridView2.Rows[cellY].Cells[cellX];    //selected row

                        string str = cell.Value.ToString();

                        // The label is written first, then ScanChannelEnableListString2 is invoked
                        // with true. It is the counterpart of ScanChannelEnableListString1 in the
                        // first grid's handler.
                        Global.ScanSlot3ChannelParameter[1, cellY].Label = str;
                        this.Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString2), new object[] { true });
                    }
                    else if (Slot3dataGridView2.Columns[cellX].Name == "Note")
                    {
                        DataGridViewCell cell = Slot3dataGridView2.Rows[cellY].Cells[cellX];    //selected row

                        string str = cell.Value.ToString();

                        // Notes are stored the same way and trigger the same
                        // ScanChannelEnableListString2 call.
                        Global.ScanSlot3ChannelParameter[1, cellY].Note = str;
                        this.Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString2), new object[] { true });

                    }
                }
            }
            catch (Exception ex)
            {
                // Error titles follow Global.Languare, with ERROR as the fallback, and the body is
                // the exception message.
                switch (Global.Languare)
                {
                    case (int)Global.LanguageList.English:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Global.LanguageList.TraditionalChinese:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Global.LanguageList.SimpliefiedChinese:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // The FormTopMost true/false pair runs after the error dialog too, as after every
                // other message box in these handlers.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

    }
}
