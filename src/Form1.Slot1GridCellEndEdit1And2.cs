/*
 * Handles the end of a cell edit in the two Slot1 channel grids by copying the edited text into
 * Global.ScanSlot1ChannelParameter. Its first index is 0 for Slot1dataGridView1 and 1 for
 * Slot1dataGridView2, and its second index is the grid row. Gain(M), Offset(B), Low and High cells
 * are parsed as doubles: valid text is stored, or rewritten in scientific form when longer than 13
 * characters, and invalid text is replaced in the cell by the stored value. A real change to a
 * stored numeric value while that grid's ScanMonitorEnableFlag entry is set resets the matching
 * monitor combo box to index 0 and warns, and Low and High are kept ordered by clamping the edited
 * limit. Label and Note text is stored and then ScanChannelEnableListString1 or 2 is invoked, and
 * any exception is shown in a message box instead of propagating.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;
using Microsoft.Win32;
using NationalInstruments.VisaNS;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;

using NationalInstruments.Analysis.Math;
using NPOI.HSSF.Model;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using System.Runtime.InteropServices.ComTypes;



namespace DAQ_Data_Logger
{
    public partial class Form1
    {
        #region Slot1 dataGridView1 / Slot1 dataGridView2
        /// <summary>
        /// Raised after an edit in Slot1dataGridView1 is committed. It works on row z of column k
        /// and writes only into the index-0 half of Global.ScanSlot1ChannelParameter. A column
        /// whose name matches none of the six checked names falls through every branch and changes
        /// nothing.
        /// </summary>
        private void Slot1dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The whole handler sits in one try, so a failed lookup or conversion ends in the
            // error box at the bottom rather than escaping into the grid's event dispatch. One
            // example is a cell whose Value is null, which makes ToString throw.
            try
            {
                // Row and column are read from the grid's CurrentCell, not from e, so they name
                // whichever cell is current when the event fires.
                int k = ((DataGridView)sender).CurrentCell.ColumnIndex;
                int z = ((DataGridView)sender).CurrentCell.RowIndex;
                string str, strC1E;
                double dbC1E, dbC2E, dbC3E, dbC4E;
                int iC1E;
                bool btC1E, btC2E, btC3E, btC4E, btC5E, btC7E, btC8E;

                #region Slot1 dataGridView1
                // The four numeric columns share one validation path. Label and Note are free text
                // and are stored as typed.
                if (Slot1dataGridView1.Columns[k].Name == "Gain(M)" ||
                    Slot1dataGridView1.Columns[k].Name == "Offset(B)" ||
                    Slot1dataGridView1.Columns[k].Name == "Low" ||
                    Slot1dataGridView1.Columns[k].Name == "High")
                {
                    DataGridViewCell cell;
                    cell = Slot1dataGridView1.Rows[z].Cells[k];
                    dbC1E = 0;
                    dbC2E = 0;
                    dbC3E = 0;
                    dbC4E = 0;
                    // iC1E keeps the length of the raw text. It later decides whether the text is
                    // stored exactly as typed or rewritten from the parsed number.
                    strC1E = cell.Value.ToString();
                    iC1E = strC1E.Length;
                    // TryParse is called without a culture argument, so it follows the thread's
                    // current culture. dbC2E receives the new value, and btC1E tells whether the
                    // text was numeric at all.
                    btC1E = double.TryParse(strC1E, out dbC2E);//数值检查
                    if (btC1E)
                    {
                        if (Slot1dataGridView1.Columns[k].Name == "Gain(M)")
                        {
                            // dbC1E gets the previously stored gain. If that string does not
                            // parse, TryParse sets dbC1E to 0 and btC2E to false.
                            btC2E = double.TryParse(Global.ScanSlot1ChannelParameter[0, z].MathMValue, out dbC1E);
                            // Only a real change counts. Retyping the same number, such as 2 over
                            // a stored 2.0, skips the monitor reset entirely.
                            if (dbC1E != dbC2E)
                            {
                                // The monitor is reset only when the old value was numeric and
                                // monitoring for this grid (flag index 0) is on. A change away
                                // from an unparsable stored value leaves the monitor alone.
                                if (btC2E && Global.ScanMonitorEnableFlag[0])
                                {
                                    // The combo box is moved to index 0 before the warning
                                    // appears, so any change handler on that box has already run
                                    // by the time the user sees the message.
                                    Monitor1ChanneltoolStripComboBox.SelectedIndex = 0;

                                    // Global.Languare picks the message text. Values 1 and 2
                                    // select the two Chinese variants, while 0 and any other value
                                    // fall to the English default.
                                    switch (Global.Languare)
                                    {
                                        default:
                                        case 0: MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                        case 1: MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                        case 2: MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                    }
                                    // FormTopMost is invoked with true and then false after every
                                    // message box in this file. The handler already runs on the UI
                                    // thread, so Invoke calls it synchronously and the pair
                                    // completes before the next statement.
                                    this.Invoke(new FormTopMostHandler(FormTopMost), true);
                                    this.Invoke(new FormTopMostHandler(FormTopMost), false);
                                }
                            }

                            // Text longer than 13 characters is rewritten from the parsed double,
                            // and shorter valid text is kept exactly as typed. For example,
                            // 0.123456789012345 (17 characters) becomes +1.234568E-01, while 1.5
                            // stays 1.5.
                            if (iC1E > 13)
                            {
                                // The format has a positive and a negative section, each with a
                                // literal sign, giving six decimals and a signed two-digit
                                // exponent. For example, -1234.56789012345 becomes -1.234568E+03,
                                // and zero uses the first section as +0.000000E+00. The en-US
                                // culture makes the decimal separator a dot.
                                strC1E = dbC2E.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));
                                cell.Value = strC1E;
                            }

                            // The parameter field is a string, so it keeps either the typed text
                            // or its rewritten form, never the double itself.
                            Global.ScanSlot1ChannelParameter[0, z].MathMValue = strC1E;
                        }
                        else if (Slot1dataGridView1.Columns[k].Name == "Offset(B)")
                        {
                            // Offset(B) follows the same steps as Gain(M): compare with the stored
                            // MathBValue, reset the monitor on a real change, shorten long text,
                            // then store.
                            btC3E = double.TryParse(Global.ScanSlot1ChannelParameter[0, z].MathBValue, out dbC1E);
                            if (dbC1E != dbC2E)
                            {
                                if (btC3E && Global.ScanMonitorEnableFlag[0])
                                {
                                    Monitor1ChanneltoolStripComboBox.SelectedIndex = 0;

                                    switch (Global.Languare)
                                    {
                                        default:
                                        case 0: MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                        case 1: MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                        case 2: MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                    }
                                    this.Invoke(new FormTopMostHandler(FormTopMost), true);
                                    this.Invoke(new FormTopMostHandler(FormTopMost), false);
                                }
                            }

                            if (iC1E > 13)
                            {
                                strC1E = dbC2E.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));
                                cell.Value = strC1E;
                            }

                            Global.ScanSlot1ChannelParameter[0, z].MathBValue = strC1E;
                        }
                        else if (Slot1dataGridView1.Columns[k].Name == "Low")
                        {
                            // Low runs the same change check against AlarmLowValue. After storing,
                            // it additionally enforces Low <= High.
                            btC4E = double.TryParse(Global.ScanSlot1ChannelParameter[0, z].AlarmLowValue, out dbC1E);
                            if (dbC1E != dbC2E)
                            {
                                if (btC4E && Global.ScanMonitorEnableFlag[0])
                                {
                                    Monitor1ChanneltoolStripComboBox.SelectedIndex = 0;

                                    switch (Global.Languare)
                                    {
                                        default:
                                        case 0: MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                        case 1: MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                        case 2: MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                    }
                                    this.Invoke(new FormTopMostHandler(FormTopMost), true);
                                    this.Invoke(new FormTopMostHandler(FormTopMost), false);
                                }
                            }

                            if (iC1E > 13)
                            {
                                strC1E = dbC2E.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));
                                cell.Value = strC1E;
                            }

                            // The new low limit is stored before the ordering check, so the check
                            // below reads it back from the parameter rather than reusing dbC2E.
                            Global.ScanSlot1ChannelParameter[0, z].AlarmLowValue = strC1E;

                            // Both limits are reparsed from their stored strings. If either one
                            // fails to parse, no ordering is enforced and the new value stands.
                            btC7E = double.TryParse(Global.ScanSlot1ChannelParameter[0, z].AlarmLowValue, out dbC4E);
                            btC8E = double.TryParse(Global.ScanSlot1ChannelParameter[0, z].AlarmHighValue, out dbC3E);
                            if (btC7E)
                            {
                                if (btC8E)
                                {
                                    // Equal limits are allowed; only a Low strictly greater than
                                    // High is corrected.
                                    if (dbC4E > dbC3E)
                                    {
                                        switch (Global.Languare)
                                        {
                                            default:
                                            case 0: MessageBox.Show("Low limit value > High limit value\nLow limit will be corrected automatically", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                            case 1: MessageBox.Show("下限值大於上限值\n下限值將自動修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                            case 2: MessageBox.Show("下限值大于上限值\n下限值将自动修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                        }
                                        this.Invoke(new FormTopMostHandler(FormTopMost), true);
                                        this.Invoke(new FormTopMostHandler(FormTopMost), false);

                                        // The low limit is clamped by copying the High text
                                        // itself, so the copied text is not reformatted. For
                                        // example, with High stored as 5, typing Low 7 leaves Low
                                        // as 5 in both the parameter and the cell.
                                        Global.ScanSlot1ChannelParameter[0, z].AlarmLowValue = Global.ScanSlot1ChannelParameter[0, z].AlarmHighValue;
                                        cell.Value = Global.ScanSlot1ChannelParameter[0, z].AlarmLowValue;
                                    }
                                }
                            }
                        }
                        else if (Slot1dataGridView1.Columns[k].Name == "High")
                        {
                            // High mirrors Low. It makes the same change check against
                            // AlarmHighValue, stores the value the same way, and then runs the
                            // same ordering check.
                            btC5E = double.TryParse(Global.ScanSlot1ChannelParameter[0, z].AlarmHighValue, out dbC1E);
                            if (dbC1E != dbC2E)
                            {
                                if (btC5E && Global.ScanMonitorEnableFlag[0])
                                {
                                    Monitor1ChanneltoolStripComboBox.SelectedIndex = 0;

                                    switch (Global.Languare)
                                    {
                                        default:
                                        case 0: MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                        case 1: MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                        case 2: MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                    }
                                    this.Invoke(new FormTopMostHandler(FormTopMost), true);
                                    this.Invoke(new FormTopMostHandler(FormTopMost), false);
                                }
                            }

                            if (iC1E > 13)
                            {
                                strC1E = dbC2E.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));
                                cell.Value = strC1E;
                            }

                            Global.ScanSlot1ChannelParameter[0, z].AlarmHighValue = strC1E;

                            // After a High edit, the pair is checked again with the new high value
                            // already stored.
                            btC7E = double.TryParse(Global.ScanSlot1ChannelParameter[0, z].AlarmLowValue, out dbC4E);
                            btC8E = double.TryParse(Global.ScanSlot1ChannelParameter[0, z].AlarmHighValue, out dbC3E);
                            if (btC7E)
                            {
                                if (btC8E)
                                {
                                    // The comparison is strict here as well, so equal limits pass
                                    // untouched.
                                    if (dbC4E > dbC3E)
                                    {
                                        switch (Global.Languare)
                                        {
                                            default:
                                            case 0: MessageBox.Show("Low limit value > High limit value\nLow limit will be corrected automatically", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                            case 1: MessageBox.Show("下限值大於上限值\n下限值將自動修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                            case 2: MessageBox.Show("下限值大于上限值\n下限值将自动修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                        }
                                        this.Invoke(new FormTopMostHandler(FormTopMost), true);
                                        this.Invoke(new FormTopMostHandler(FormTopMost), false);

                                        // In this branch the edited High is the value replaced,
                                        // taking Low's text. For example, with Low stored as 3,
                                        // typing High 1 leaves High as 3 in the parameter and the
                                        // cell.
                                        Global.ScanSlot1ChannelParameter[0, z].AlarmHighValue = Global.ScanSlot1ChannelParameter[0, z].AlarmLowValue;
                                        cell.Value = Global.ScanSlot1ChannelParameter[0, z].AlarmHighValue;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Invalid text puts the last stored string back into the cell. The
                        // parameter stays untouched, and the grid shows the value still in use.
                        if (Slot1dataGridView1.Columns[k].Name == "Gain(M)")
                        {
                            cell.Value = Global.ScanSlot1ChannelParameter[0, z].MathMValue;
                        }
                        else if (Slot1dataGridView1.Columns[k].Name == "Offset(B)")
                        {
                            cell.Value = Global.ScanSlot1ChannelParameter[0, z].MathBValue;
                        }
                        else if (Slot1dataGridView1.Columns[k].Name == "Low")
                        {
                            cell.Value = Global.ScanSlot1ChannelParameter[0, z].AlarmLowValue;
                        }
                        else if (Slot1dataGridView1.Columns[k].Name == "High")
                        {
                            cell.Value = Global.ScanSlot1ChannelParameter[0, z].AlarmHighValue;
                        }

                        // The warning comes after the restore, so the cell already shows the old
                        // value while the box is open.
                        switch (Global.Languare)
                        {
                            default:
                            case 0: MessageBox.Show("The input is not a valid value\nFormat : +0.123456 ; +0.123456E+00", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                            case 1: MessageBox.Show("輸入值無效\n格式 : +0.123456 ; +0.123456E+00", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                            case 2: MessageBox.Show("输入值无效\n格式 : +0.123456 ; +0.123456E+00", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                        }
                        this.Invoke(new FormTopMostHandler(FormTopMost), true);
                        this.Invoke(new FormTopMostHandler(FormTopMost), false);
                    }
                }
                else if (Slot1dataGridView1.Columns[k].Name == "Label")
                {
                    DataGridViewCell cellL;
                    cellL = Slot1dataGridView1.Rows[z].Cells[k];
                    // Label text is taken as typed with no validation. A cell whose Value is null
                    // makes ToString throw, which lands in the catch below without storing
                    // anything.
                    str = cellL.Value.ToString();
                    Global.ScanSlot1ChannelParameter[0, z].Label = str;
                    // After storing, ScanChannelEnableListString1 is invoked synchronously with
                    // true. The Note branch below makes the same call, so both text columns end in
                    // the same step.
                    this.Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString1), true);
                }
                else if (Slot1dataGridView1.Columns[k].Name == "Note")
                {
                    DataGridViewCell cellN;
                    cellN = Slot1dataGridView1.Rows[z].Cells[k];
                    str = cellN.Value.ToString();
                    Global.ScanSlot1ChannelParameter[0, z].Note = str;
                    this.Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString1), true);
                }
                #endregion
            }
            catch (Exception ex)
            {
                // The error box shows only the exception message, with a caption chosen by
                // Global.Languare like the warnings. Nothing is rethrown or logged, and any field
                // assigned before the exception keeps its new value.
                switch (Global.Languare)
                {
                    default:
                    case 0: MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    case 1: MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    case 2: MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
        /// <summary>
        /// Same handler for Slot1dataGridView2, with every step matching the one above. It writes
        /// parameter index 1 and uses ScanMonitorEnableFlag[1], Monitor2ChanneltoolStripComboBox
        /// and ScanChannelEnableListString2. A change made to either handler has to be repeated in
        /// the other to keep the two grids behaving alike.
        /// </summary>
        private void Slot1dataGridView2_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // As in the first handler, the indices come from CurrentCell, and z is used
                // directly as the channel row in the parameter array.
                int k = ((DataGridView)sender).CurrentCell.ColumnIndex;
                int z = ((DataGridView)sender).CurrentCell.RowIndex;
                string str, strC1E;
                double dbC1E, dbC2E, dbC3E, dbC4E;
                int iC1E;
                bool btC1E, btC2E, btC3E, btC4E, btC5E, btC7E, btC8E;

                #region Slot1 dataGridView2
                // Column names are compared against Slot1dataGridView2's own columns, so this grid
                // needs identically named columns for the branches to match.
                if (Slot1dataGridView2.Columns[k].Name == "Gain(M)" ||
                    Slot1dataGridView2.Columns[k].Name == "Offset(B)" ||
                    Slot1dataGridView2.Columns[k].Name == "Low" ||
                    Slot1dataGridView2.Columns[k].Name == "High")
                {
                    DataGridViewCell cell;
                    cell = Slot1dataGridView2.Rows[z].Cells[k];
                    dbC1E = 0;
                    dbC2E = 0;
                    dbC3E = 0;
                    dbC4E = 0;
                    // The raw text and its length are captured before parsing. An unparsable entry
                    // never reaches the parameter array.
                    strC1E = cell.Value.ToString();
                    iC1E = strC1E.Length;
                    // No culture is passed, so parsing follows the current culture, the same as
                    // for the first grid.
                    btC1E = double.TryParse(strC1E, out dbC2E);
                    if (btC1E)
                    {
                        if (Slot1dataGridView2.Columns[k].Name == "Gain(M)")
                        {
                            // Parameter row 1 holds this grid's channels, and z picks the channel
                            // within it.
                            btC2E = double.TryParse(Global.ScanSlot1ChannelParameter[1, z].MathMValue, out dbC1E);
                            if (dbC1E != dbC2E)
                            {
                                // Monitoring state for this grid is ScanMonitorEnableFlag[1], and
                                // the reset goes to Monitor2ChanneltoolStripComboBox.
                                if (btC2E && Global.ScanMonitorEnableFlag[1])
                                {
                                    Monitor2ChanneltoolStripComboBox.SelectedIndex = 0;

                                    switch (Global.Languare)
                                    {
                                        default:
                                        case 0: MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                        case 1: MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                        case 2: MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                    }
                                    this.Invoke(new FormTopMostHandler(FormTopMost), true);
                                    this.Invoke(new FormTopMostHandler(FormTopMost), false);
                                }
                            }

                            // The same 13-character threshold and format apply here. For example,
                            // 123456.78901234567 becomes +1.234568E+05.
                            if (iC1E > 13)
                            {
                                strC1E = dbC2E.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));
                                cell.Value = strC1E;
                            }

                            // The value is stored as a string, either typed or rewritten, exactly
                            // as for the first grid.
                            Global.ScanSlot1ChannelParameter[1, z].MathMValue = strC1E;
                        }
                        else if (Slot1dataGridView2.Columns[k].Name == "Offset(B)")
                        {
                            btC3E = double.TryParse(Global.ScanSlot1ChannelParameter[1, z].MathBValue, out dbC1E);
                            if (dbC1E != dbC2E)
                            {
                                if (btC3E && Global.ScanMonitorEnableFlag[1])
                                {
                                    Monitor2ChanneltoolStripComboBox.SelectedIndex = 0;

                                    switch (Global.Languare)
                                    {
                                        default:
                                        case 0: MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                        case 1: MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                        case 2: MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                    }
                                    this.Invoke(new FormTopMostHandler(FormTopMost), true);
                                    this.Invoke(new FormTopMostHandler(FormTopMost), false);
                                }
                            }

                            if (iC1E > 13)
                            {
                                strC1E = dbC2E.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));
                                cell.Value = strC1E;
                            }

                            Global.ScanSlot1ChannelParameter[1, z].MathBValue = strC1E;
                        }
                        else if (Slot1dataGridView2.Columns[k].Name == "Low")
                        {
                            // The Low branch compares against this grid's stored AlarmLowValue
                            // before storing and ordering.
                            btC4E = double.TryParse(Global.ScanSlot1ChannelParameter[1, z].AlarmLowValue, out dbC1E);
                            if (dbC1E != dbC2E)
                            {
                                if (btC4E && Global.ScanMonitorEnableFlag[1])
                                {
                                    Monitor2ChanneltoolStripComboBox.SelectedIndex = 0;

                                    switch (Global.Languare)
                                    {
                                        default:
                                        case 0: MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                        case 1: MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                        case 2: MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                    }
                                    this.Invoke(new FormTopMostHandler(FormTopMost), true);
                                    this.Invoke(new FormTopMostHandler(FormTopMost), false);
                                }
                            }

                            if (iC1E > 13)
                            {
                                strC1E = dbC2E.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));
                                cell.Value = strC1E;
                            }

                            // Because the value is stored before the check, a reversed pair is
                            // briefly written and then overwritten with High's text.
                            Global.ScanSlot1ChannelParameter[1, z].AlarmLowValue = strC1E;

                            btC7E = double.TryParse(Global.ScanSlot1ChannelParameter[1, z].AlarmLowValue, out dbC4E);
                            btC8E = double.TryParse(Global.ScanSlot1ChannelParameter[1, z].AlarmHighValue, out dbC3E);
                            if (btC7E)
                            {
                                if (btC8E)
                                {
                                    // Low is clamped to High only when it is strictly greater;
                                    // equal values pass.
                                    if (dbC4E > dbC3E)
                                    {
                                        switch (Global.Languare)
                                        {
                                            default:
                                            case 0: MessageBox.Show("Low limit value > High limit value\nLow limit will be corrected automatically", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                            case 1: MessageBox.Show("下限值大於上限值\n下限值將自動修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                            case 2: MessageBox.Show("下限值大于上限值\n下限值将自动修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                        }
                                        this.Invoke(new FormTopMostHandler(FormTopMost), true);
                                        this.Invoke(new FormTopMostHandler(FormTopMost), false);

                                        Global.ScanSlot1ChannelParameter[1, z].AlarmLowValue = Global.ScanSlot1ChannelParameter[1, z].AlarmHighValue;
                                        cell.Value = Global.ScanSlot1ChannelParameter[1, z].AlarmLowValue;
                                    }
                                }
                            }
                        }
                        else if (Slot1dataGridView2.Columns[k].Name == "High")
                        {
                            // The High branch compares against this grid's stored AlarmHighValue,
                            // then stores and reorders like the first grid.
                            btC5E = double.TryParse(Global.ScanSlot1ChannelParameter[1, z].AlarmHighValue, out dbC1E);
                            if (dbC1E != dbC2E)
                            {
                                if (btC5E && Global.ScanMonitorEnableFlag[1])
                                {
                                    Monitor2ChanneltoolStripComboBox.SelectedIndex = 0;

                                    switch (Global.Languare)
                                    {
                                        default:
                                        case 0: MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                        case 1: MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                        case 2: MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                    }
                                    this.Invoke(new FormTopMostHandler(FormTopMost), true);
                                    this.Invoke(new FormTopMostHandler(FormTopMost), false);
                                }
                            }

                            if (iC1E > 13)
                            {
                                strC1E = dbC2E.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));
                                cell.Value = strC1E;
                            }

                            Global.ScanSlot1ChannelParameter[1, z].AlarmHighValue = strC1E;

                            btC7E = double.TryParse(Global.ScanSlot1ChannelParameter[1, z].AlarmLowValue, out dbC4E);
                            btC8E = double.TryParse(Global.ScanSlot1ChannelParameter[1, z].AlarmHighValue, out dbC3E);
                            if (btC7E)
                            {
                                if (btC8E)
                                {
                                    // Here the edited High is pulled up to Low's text. For
                                    // example, with Low 10, typing High -2 leaves High as 10.
                                    if (dbC4E > dbC3E)
                                    {
                                        switch (Global.Languare)
                                        {
                                            default:
                                            case 0: MessageBox.Show("Low limit value > High limit value\nLow limit will be corrected automatically", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                            case 1: MessageBox.Show("下限值大於上限值\n下限值將自動修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                            case 2: MessageBox.Show("下限值大于上限值\n下限值将自动修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                        }
                                        this.Invoke(new FormTopMostHandler(FormTopMost), true);
                                        this.Invoke(new FormTopMostHandler(FormTopMost), false);

                                        Global.ScanSlot1ChannelParameter[1, z].AlarmHighValue = Global.ScanSlot1ChannelParameter[1, z].AlarmLowValue;
                                        cell.Value = Global.ScanSlot1ChannelParameter[1, z].AlarmHighValue;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Invalid input restores this grid's stored string for the edited column
                        // and row.
                        if (Slot1dataGridView2.Columns[k].Name == "Gain(M)")
                        {
                            cell.Value = Global.ScanSlot1ChannelParameter[1, z].MathMValue;
                        }
                        else if(Slot1dataGridView2.Columns[k].Name == "Offset(B)")
                        {
                            cell.Value = Global.ScanSlot1ChannelParameter[1, z].MathBValue;
                        }
                        else if (Slot1dataGridView2.Columns[k].Name == "Low")
                        {
                            cell.Value = Global.ScanSlot1ChannelParameter[1, z].AlarmLowValue;
                        }
                        else if(Slot1dataGridView2.Columns[k].Name == "High")
                        {
                            cell.Value = Global.ScanSlot1ChannelParameter[1, z].AlarmHighValue;
                        }

                        // This message is shown after the restore. The format hint lists plain
                        // decimal and scientific forms, while any text that double.TryParse
                        // accepts is taken.
                        switch (Global.Languare)
                        {
                            default:
                            case 0: MessageBox.Show("The input is not a valid value\nFormat : +0.123456 ; +0.123456E+00", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                            case 1: MessageBox.Show("輸入值無效\n格式 : +0.123456 ; +0.123456E+00", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                            case 2: MessageBox.Show("输入值无效\n格式 : +0.123456 ; +0.123456E+00", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                        }
                        this.Invoke(new FormTopMostHandler(FormTopMost), true);
                        this.Invoke(new FormTopMostHandler(FormTopMost), false);
                    }
                }
                else if (Slot1dataGridView2.Columns[k].Name == "Label")
                {
                    DataGridViewCell cellL;
                    cellL = Slot1dataGridView2.Rows[z].Cells[k];
                    // Label and Note are stored without validation, and then
                    // ScanChannelEnableListString2 is invoked with true.
                    str = cellL.Value.ToString();
                    Global.ScanSlot1ChannelParameter[1, z].Label = str;
                    this.Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString2), true);
                }
                else if (Slot1dataGridView2.Columns[k].Name == "Note")
                {
                    DataGridViewCell cellN;
                    cellN = Slot1dataGridView2.Rows[z].Cells[k];
                    str = cellN.Value.ToString();
                    Global.ScanSlot1ChannelParameter[1, z].Note = str;
                    this.Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString2), true);
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Errors from this grid are reported the same way, through a message box, without
                // rethrowing.
                switch (Global.Languare)
                {
                    default:
                    case 0: MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    case 1: MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    case 2: MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
        #endregion
    }

}
