/*
 * Handles the end of a cell edit in two slot 3 channel parameter grids and writes each accepted
 * value into Global.ScanSlot3ChannelParameter. The first array index picks the grid (2 for
 * Slot3dataGridView3, 3 for Slot3dataGridView4) and the second is the grid row. Numeric columns
 * are parsed as doubles: text that does not parse is replaced by the stored string, and a parsed
 * value that differs from a parseable stored one resets that grid's monitor combo box when its
 * ScanMonitorEnableFlag is set. Long entries are rewritten in a fixed scientific form before
 * storing, and a Low/High pair left with Low above High is forced equal. Label and Note text is
 * stored as typed, then the grid's ScanChannelEnableListString method is invoked. Each message box
 * is followed by FormTopMost invoked with true and then false, and any exception is caught and
 * shown in the language chosen by Global.Languare.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Reflection;    //for Get Version Info
using System.Threading;
using System.Globalization;
using System.Text;          //for StringBuilder.
using System.Data.OleDb;
using System.Diagnostics;   // Process
using System.Runtime.InteropServices;   // DllImport
using NationalInstruments;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.Util;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        #region Slot3dataGridView3_CellEndEdit, Slot3dataGridView4_CellEndEdit
        /// <summary>
        /// Validates and stores the value just edited in Slot3dataGridView3 into parameter set 2.
        /// The grid row index is used directly as the second array index, so the rows of this grid
        /// must line up one to one with the channels of that array.
        /// </summary>
        private void Slot3dataGridView3_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Any exception below, such as a null cell value reaching ToString or a row index
            // outside the parameter array, ends the edit handling and is reported by the catch
            // block instead of reaching the grid.
            try
            {
                // Row and column come from the grid's CurrentCell, not from e, so the handler acts
                // on whatever cell is current when the event is raised.
                int columnIndex = ((DataGridView)sender).CurrentCell.ColumnIndex;
                int rowIndex = ((DataGridView)sender).CurrentCell.RowIndex;
                // Only these four columns go through numeric parsing; Label and Note are handled
                // as free text further down, and edits in any other column are ignored.
                if (Slot3dataGridView3.Columns[columnIndex].Name == "Gain(M)" || Slot3dataGridView3.Columns[columnIndex].Name == "Offset(B)" || Slot3dataGridView3.Columns[columnIndex].Name == "Low" || Slot3dataGridView3.Columns[columnIndex].Name == "High")
                {
                    DataGridViewCell cells = Slot3dataGridView3.Rows[rowIndex].Cells[columnIndex];
                    // result0d holds the stored value and resultGM holds the new entry in every
                    // branch, not only for Gain(M); resultGL and resultGB are used only for the
                    // Low/High comparison.
                    double result0d = 0, resultGM = 0, resultGB = 0, resultGL = 0;
                    string stringGome = cells.Value.ToString();
                    // The length of the raw text, counting sign, decimal point and exponent
                    // characters, later decides whether the text is stored as typed or rewritten.
                    int digits = stringGome.Length;
                    // TryParse here uses the current culture, so a decimal separator that culture
                    // does not accept makes the entry invalid and sends it to the restore branch
                    // at the end.
                    bool potential0d = double.TryParse(stringGome, out resultGM);
                    if (potential0d == true)
                    {
                        if (Slot3dataGridView3.Columns[columnIndex].Name == "Gain(M)")
                        {
                            // If the stored string does not parse, result0d stays 0 and potential0
                            // is false, so a difference may still be detected but the monitor
                            // combo box is not reset.
                            bool potential0 = double.TryParse(Global.ScanSlot3ChannelParameter[2, rowIndex].MathMValue, out result0d);
                            if (result0d != resultGM)  //參數被更改
                            {
                                // Both conditions must hold before the monitor is touched: the old
                                // value was a real number and the monitor flag for index 2 is set.
                                if ((potential0 == true) && (Global.ScanMonitorEnableFlag[2] == true))
                                {
                                    // Selecting the first entry of this grid's monitor combo box
                                    // goes with the message below saying monitoring is closed; it
                                    // is done before the modal box appears.
                                    Monitor3ChanneltoolStripComboBox.SelectedIndex = 0; 

                                    // Global.Languare picks the text: 1 gives traditional Chinese,
                                    // 2 simplified Chinese, and any other value English.
                                    switch (Global.Languare)
                                    {
                                        case 1: MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                        case 2: MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                        default: MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                    }
                                     // FormTopMost is invoked with true and then false after each
                                     // message box in this file, always in that order; the grid
                                     // raises CellEndEdit on the UI thread, so these Invoke calls
                                     // run synchronously.
                                     this.Invoke(new FormTopMostHandler(FormTopMost), true);
                                    this.Invoke(new FormTopMostHandler(FormTopMost), false);
                                }
                            }
                            // Entries longer than 13 characters are rewritten; shorter ones are
                            // kept exactly as typed, so "1.5" is stored as "1.5" while
                            // "0.12345678901234" (16 characters) becomes "+1.234568E-01".
                            if (digits > 13)
                            {
                                // The positive section adds an explicit plus sign and the negative
                                // section a minus; zero uses the first section and gives
                                // "+0.000000E+00", and en-US keeps the decimal point as "."
                                // whatever the machine culture.
                                stringGome = resultGM.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));//格式化解析度為小數點後六位共10位
                                cells.Value = stringGome;
                            }
                            // What is stored is always a string, either the raw entry or its
                            // rewritten form, never the parsed double itself.
                            Global.ScanSlot3ChannelParameter[2, rowIndex].MathMValue = stringGome;
                        }
                        else if (Slot3dataGridView3.Columns[columnIndex].Name == "Offset(B)")
                        {
                            // Offset(B) follows the same steps as Gain(M), comparing against and
                            // storing into MathBValue.
                            bool potential0 = double.TryParse(Global.ScanSlot3ChannelParameter[2, rowIndex].MathBValue, out result0d);
                            if (result0d != resultGM)  //參數被更改
                            {
                                if ((potential0 == true) && (Global.ScanMonitorEnableFlag[2] == true))
                                {
                                    Monitor3ChanneltoolStripComboBox.SelectedIndex = 0; 

                                    switch (Global.Languare)
                                    {
                                        case 1: MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                        case 2: MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                        default: MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                    }
                                    this.Invoke(new FormTopMostHandler(FormTopMost), true);
                                    this.Invoke(new FormTopMostHandler(FormTopMost), false);
                                }
                            }
                            // As with gain, only entries over 13 characters are rewritten;
                            // "-1234.5678901234" (16 characters) becomes "-1.234568E+03".
                            if (digits > 13)
                            {
                                stringGome = resultGM.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));//格式化解析度為小數點後六位共10位
                                cells.Value = stringGome;
                            }
                            Global.ScanSlot3ChannelParameter[2, rowIndex].MathBValue = stringGome;
                        }
                        else if (Slot3dataGridView3.Columns[columnIndex].Name == "Low")
                        {
                            // The change test for Low uses the stored AlarmLowValue before the new
                            // value replaces it.
                            bool potential0 = double.TryParse(Global.ScanSlot3ChannelParameter[2, rowIndex].AlarmLowValue, out result0d);
                            if (result0d != resultGM)  //參數被更改
                            {
                                if ((potential0 == true) && (Global.ScanMonitorEnableFlag[2] == true))
                                {
                                    Monitor3ChanneltoolStripComboBox.SelectedIndex = 0; 

                                    switch (Global.Languare)
                                    {
                                        case 1: MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                        case 2: MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                        default: MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                    }
                                    this.Invoke(new FormTopMostHandler(FormTopMost), true);
                                    this.Invoke(new FormTopMostHandler(FormTopMost), false);
                                }
                            }
                            if (digits > 13)
                            {
                                stringGome = resultGM.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));//格式化解析度為小數點後六位共10位
                                cells.Value = stringGome;
                            }
                            // The new Low is stored first and then both limits are parsed back
                            // from the stored strings, so the check below sees the rewritten text
                            // when a rewrite happened.
                            Global.ScanSlot3ChannelParameter[2, rowIndex].AlarmLowValue = stringGome;
                            bool potentialBL = double.TryParse(Global.ScanSlot3ChannelParameter[2, rowIndex].AlarmLowValue, out resultGL);
                            // resultGB holds the parsed High limit for this check.
                            bool potentialBH = double.TryParse(Global.ScanSlot3ChannelParameter[2, rowIndex].AlarmHighValue, out resultGB);
                            if (potentialBL) //檢查新輸入的Low值是否小於原本的High值,若大於則修正為Low 等於High
                            {
                                // Equal limits pass; only Low strictly above High triggers the
                                // correction, and nothing happens when either stored string fails
                                // to parse.
                                if ((potentialBH) && (resultGL > resultGB))
                                {
                                    switch(Global.Languare)
                                    {
                                        case 1: MessageBox.Show("下限值大於上限值\n下限值將自動修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                        case 2: MessageBox.Show("下限值大于上限值\n下限值将自动修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                        default: MessageBox.Show("Low limit value > High limit value\nLow limit will be corrected automatically", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                    }
                                    this.Invoke(new FormTopMostHandler(FormTopMost), true);
                                    this.Invoke(new FormTopMostHandler(FormTopMost), false);
                                    // Low is overwritten with the stored High string and the cell
                                    // updated to match, so entering Low 7 while High is 5 leaves
                                    // both at "5".
                                    Global.ScanSlot3ChannelParameter[2, rowIndex].AlarmLowValue = Global.ScanSlot3ChannelParameter[2, rowIndex].AlarmHighValue;
                                    cells.Value = Global.ScanSlot3ChannelParameter[2, rowIndex].AlarmLowValue;
                                }
                            }
                        }
                        else if (Slot3dataGridView3.Columns[columnIndex].Name == "High")
                        {
                            // High mirrors the Low branch, comparing against the stored
                            // AlarmHighValue first.
                            bool potential0 = double.TryParse(Global.ScanSlot3ChannelParameter[2, rowIndex].AlarmHighValue, out result0d);
                            if (result0d != resultGM)  //參數被更改
                            {
                                if ((potential0 == true) && (Global.ScanMonitorEnableFlag[2] == true))
                                {
                                    Monitor3ChanneltoolStripComboBox.SelectedIndex = 0;

                                    switch (Global.Languare)
                                    {
                                        case 1: MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                        case 2: MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                        default: MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                    }
                                    this.Invoke(new FormTopMostHandler(FormTopMost), true);
                                    this.Invoke(new FormTopMostHandler(FormTopMost), false);
                                }
                            }
                            if (digits > 13)
                            {
                                stringGome = resultGM.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));//格式化解析度為小數點後六位共10位
                                cells.Value = stringGome;
                            }
                            // The new High is stored before the limit check, and both limits are
                            // then reparsed from the stored strings.
                            Global.ScanSlot3ChannelParameter[2, rowIndex].AlarmHighValue = stringGome;
                            bool potentialBL = double.TryParse(Global.ScanSlot3ChannelParameter[2, rowIndex].AlarmLowValue, out resultGL);
                            bool potentialBH = double.TryParse(Global.ScanSlot3ChannelParameter[2, rowIndex].AlarmHighValue, out resultGB);
                            if (potentialBL) //檢查新輸入的High值是否大於原本的Low值,若小於則修正為High 等於Low
                            {
                                // Only Low strictly above High triggers the change; equal limits
                                // are left as entered.
                                if ((potentialBH) && (resultGL > resultGB))
                                {
                                    switch (Global.Languare)
                                    {
                                        case 1: MessageBox.Show("下限值大於上限值\n下限值將自動修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                        case 2: MessageBox.Show("下限值大于上限值\n下限值将自动修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                        default: MessageBox.Show("Low limit value > High limit value\nLow limit will be corrected automatically", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                    }
                                    this.Invoke(new FormTopMostHandler(FormTopMost), true);
                                    this.Invoke(new FormTopMostHandler(FormTopMost), false);
                                    // Here High is raised to the stored Low string, so with Low at
                                    // "5", entering High 3 leaves both at "5".
                                    Global.ScanSlot3ChannelParameter[2, rowIndex].AlarmHighValue = Global.ScanSlot3ChannelParameter[2, rowIndex].AlarmLowValue;
                                    cells.Value = Global.ScanSlot3ChannelParameter[2, rowIndex].AlarmHighValue;
                                }
                            }
                        }
                    }
                    else
                    {
                        // On invalid input the cell is restored from the stored string for its
                        // column, so the bad text is discarded and the grid again shows what the
                        // parameter array holds.
                        if (Slot3dataGridView3.Columns[columnIndex].Name == "Gain(M)")
                        {
                            cells.Value = Global.ScanSlot3ChannelParameter[2, rowIndex].MathMValue;
                        }
                        else if (Slot3dataGridView3.Columns[columnIndex].Name == "Offset(B)")
                        {
                            cells.Value = Global.ScanSlot3ChannelParameter[2, rowIndex].MathBValue;
                        }
                        else if (Slot3dataGridView3.Columns[columnIndex].Name == "Low")
                        {
                            cells.Value = Global.ScanSlot3ChannelParameter[2, rowIndex].AlarmLowValue;
                        }
                        else if (Slot3dataGridView3.Columns[columnIndex].Name == "High")
                        {
                            cells.Value = Global.ScanSlot3ChannelParameter[2, rowIndex].AlarmHighValue;
                        }
                        // The message lists the accepted forms: a signed plain decimal or a signed
                        // value in scientific notation.
                        switch (Global.Languare)
                        {
                            case 1: MessageBox.Show("輸入值無效\n格式 : +0.123456 ; +0.123456E+00", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                            case 2: MessageBox.Show("输入值无效\n格式 : +0.123456 ; +0.123456E+00", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                            default: MessageBox.Show("The input is not a valid value\nFormat : +0.123456 ; +0.123456E+00", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                        }
                        this.Invoke(new FormTopMostHandler(FormTopMost), true);
                        this.Invoke(new FormTopMostHandler(FormTopMost), false);
                    }
                }
                else if (Slot3dataGridView3.Columns[columnIndex].Name == "Label")
                {
                    // Label text is stored without checks; a null cell value makes ToString throw,
                    // which lands in the catch block and leaves the stored label unchanged.
                    DataGridViewCell cells = Slot3dataGridView3.Rows[rowIndex].Cells[columnIndex];
                    string gome = cells.Value.ToString();
                    Global.ScanSlot3ChannelParameter[2, rowIndex].Label = gome;
                    // ScanChannelEnableListString3 is invoked with true after a Label edit, the
                    // same call the Note branch makes for this grid.
                    this.Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString3), true);
                }
                else if (Slot3dataGridView3.Columns[columnIndex].Name == "Note")
                {
                    DataGridViewCell cells = Slot3dataGridView3.Rows[rowIndex].Cells[columnIndex];
                    string gome = cells.Value.ToString();
                    // Note is stored the same way as Label and is followed by the same
                    // ScanChannelEnableListString3 call.
                    Global.ScanSlot3ChannelParameter[2, rowIndex].Note = gome;
                    this.Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString3), true);
                }
            }
            catch (Exception ert)
            {
                // The exception's own message is shown; only the box title follows
                // Global.Languare.
                switch (Global.Languare)
                {
                    case 1: MessageBox.Show(ert.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    case 2: MessageBox.Show(ert.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    default: MessageBox.Show(ert.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                }
                // The error path ends with the same FormTopMost true-then-false pair as the
                // warning paths.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }


        /// <summary>
        /// Same rules as the grid 3 handler, but for Slot3dataGridView4: values go to parameter set
        /// 3, ScanMonitorEnableFlag[3] guards the monitor change, Monitor4ChanneltoolStripComboBox
        /// is reset, and ScanChannelEnableListString4 is invoked after text edits.
        /// </summary>
        private void Slot3dataGridView4_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // As in the other handler, the position comes from CurrentCell rather than from e.
                int columnIndex = ((DataGridView)sender).CurrentCell.ColumnIndex;
                int rowIndex = ((DataGridView)sender).CurrentCell.RowIndex;
                if (Slot3dataGridView4.Columns[columnIndex].Name == "Gain(M)" || Slot3dataGridView4.Columns[columnIndex].Name == "Offset(B)" || Slot3dataGridView4.Columns[columnIndex].Name == "Low" || Slot3dataGridView4.Columns[columnIndex].Name == "High")
                {
                    DataGridViewCell cells = Slot3dataGridView4.Rows[rowIndex].Cells[columnIndex];
                    double result0d = 0, resultGM = 0, resultGB = 0, resultGL = 0;
                    // A null value in a numeric cell throws here and goes to the catch block, so
                    // the stored parameter keeps its old value.
                    string stringGome = cells.Value.ToString();
                    int digits = stringGome.Length;
                    // resultGM holds the new entry for all four numeric columns of this grid.
                    bool potential0d = double.TryParse(stringGome, out resultGM);
                    if (potential0d == true)
                    {
                        if (Slot3dataGridView4.Columns[columnIndex].Name == "Gain(M)")
                        {
                            // Stored gain for grid 4 is read from index 3; an unparsable stored
                            // string leaves result0d at 0 and potential0 false.
                            bool potential0 = double.TryParse(Global.ScanSlot3ChannelParameter[3, rowIndex].MathMValue, out result0d);
                            if (result0d != resultGM)  //參數被更改
                            {
                                // The combo box is reset only when the old value parsed and
                                // monitoring is enabled for index 3.
                                if ((potential0 == true) && (Global.ScanMonitorEnableFlag[3] == true))
                                {
                                    // This resets the monitor combo box belonging to grid 4, not
                                    // the one used by the grid 3 handler.
                                    Monitor4ChanneltoolStripComboBox.SelectedIndex = 0; 

                                    switch (Global.Languare)
                                    {
                                        case 1: MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                        case 2: MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                        default: MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                    }
                                    this.Invoke(new FormTopMostHandler(FormTopMost), true);
                                    this.Invoke(new FormTopMostHandler(FormTopMost), false);
                                }
                            }
                            // Over 13 characters triggers the same scientific rewrite;
                            // "123456.7890123" (14 characters) becomes "+1.234568E+05".
                            if (digits > 13)
                            {
                                stringGome = resultGM.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));//格式化解析度為小數點後六位共10位
                                cells.Value = stringGome;
                            }
                            Global.ScanSlot3ChannelParameter[3, rowIndex].MathMValue = stringGome;
                        }
                        else if (Slot3dataGridView4.Columns[columnIndex].Name == "Offset(B)")
                        {
                            // Offset(B) for grid 4 compares against and stores into MathBValue at
                            // index 3.
                            bool potential0 = double.TryParse(Global.ScanSlot3ChannelParameter[3, rowIndex].MathBValue, out result0d);
                            if (result0d != resultGM)  //參數被更改
                            {
                                if ((potential0 == true) && (Global.ScanMonitorEnableFlag[3] == true))
                                {
                                    Monitor4ChanneltoolStripComboBox.SelectedIndex = 0; 

                                    switch (Global.Languare)
                                    {
                                        case 1: MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                        case 2: MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                        default: MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                    }
                                    this.Invoke(new FormTopMostHandler(FormTopMost), true);
                                    this.Invoke(new FormTopMostHandler(FormTopMost), false);
                                }
                            }
                            if (digits > 13)
                            {
                                stringGome = resultGM.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));//格式化解析度為小數點後六位共10位
                                cells.Value = stringGome;
                            }
                            Global.ScanSlot3ChannelParameter[3, rowIndex].MathBValue = stringGome;
                        }
                        else if (Slot3dataGridView4.Columns[columnIndex].Name == "Low")
                        {
                            // The Low edit for grid 4 checks against the stored AlarmLowValue
                            // before replacing it.
                            bool potential0 = double.TryParse(Global.ScanSlot3ChannelParameter[3, rowIndex].AlarmLowValue, out result0d);
                            if (result0d != resultGM)  //參數被更改
                            {
                                if ((potential0 == true) && (Global.ScanMonitorEnableFlag[3] == true))
                                {
                                    Monitor4ChanneltoolStripComboBox.SelectedIndex = 0;

                                    switch (Global.Languare)
                                    {
                                        case 1: MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                        case 2: MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                        default: MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                    }
                                    this.Invoke(new FormTopMostHandler(FormTopMost), true);
                                    this.Invoke(new FormTopMostHandler(FormTopMost), false);
                                }
                            }
                            if (digits > 13)
                            {
                                stringGome = resultGM.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));//格式化解析度為小數點後六位共10位
                                cells.Value = stringGome;
                            }
                            // Store first, then reparse both limits from the stored text so the
                            // comparison uses what was saved.
                            Global.ScanSlot3ChannelParameter[3, rowIndex].AlarmLowValue = stringGome;
                            bool potentialBL = double.TryParse(Global.ScanSlot3ChannelParameter[3, rowIndex].AlarmLowValue, out resultGL);
                            bool potentialBH = double.TryParse(Global.ScanSlot3ChannelParameter[3, rowIndex].AlarmHighValue, out resultGB);
                            if (potentialBL) //檢查新輸入的Low值是否小於原本的High值,若大於則修正為Low 等於High
                            {
                                if ((potentialBH) && (resultGL > resultGB))
                                {
                                    switch (Global.Languare)
                                    {
                                        case 1: MessageBox.Show("下限值大於上限值\n下限值將自動修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                        case 2: MessageBox.Show("下限值大于上限值\n下限值将自动修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                        default: MessageBox.Show("Low limit value > High limit value\nLow limit will be corrected automatically", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                    }
                                    this.Invoke(new FormTopMostHandler(FormTopMost), true);
                                    this.Invoke(new FormTopMostHandler(FormTopMost), false);
                                    // Low takes the High string; with High at "2", entering Low 9
                                    // leaves both at "2".
                                    Global.ScanSlot3ChannelParameter[3, rowIndex].AlarmLowValue = Global.ScanSlot3ChannelParameter[3, rowIndex].AlarmHighValue;
                                    cells.Value = Global.ScanSlot3ChannelParameter[3, rowIndex].AlarmLowValue;
                                }
                            }
                        }
                        else if (Slot3dataGridView4.Columns[columnIndex].Name == "High")
                        {
                            // The High edit for grid 4 mirrors the Low branch above.
                            bool potential0 = double.TryParse(Global.ScanSlot3ChannelParameter[3, rowIndex].AlarmHighValue, out result0d);
                            if (result0d != resultGM)  //參數被更改
                            {
                                if ((potential0 == true) && (Global.ScanMonitorEnableFlag[3] == true))
                                {
                                    Monitor4ChanneltoolStripComboBox.SelectedIndex = 0;

                                    switch (Global.Languare)
                                    {
                                        case 1: MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                        case 2: MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                        default: MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                    }
                                    this.Invoke(new FormTopMostHandler(FormTopMost), true);
                                    this.Invoke(new FormTopMostHandler(FormTopMost), false);
                                }
                            }
                            if (digits > 13)
                            {
                                stringGome = resultGM.ToString("+0.000000E+00;-0.000000E+00", new CultureInfo("en-US"));//格式化解析度為小數點後六位共10位
                                cells.Value = stringGome;
                            }
                            Global.ScanSlot3ChannelParameter[3, rowIndex].AlarmHighValue = stringGome;
                            // Reparsing reads the just-stored High, so a rewritten entry is
                            // compared in its stored form.
                            bool potentialBL = double.TryParse(Global.ScanSlot3ChannelParameter[3, rowIndex].AlarmLowValue, out resultGL);
                            bool potentialBH = double.TryParse(Global.ScanSlot3ChannelParameter[3, rowIndex].AlarmHighValue, out resultGB);
                            if (potentialBL) //檢查新輸入的High值是否大於原本的Low值,若小於則修正為High 等於Low
                            {
                                if ((potentialBH) && (resultGL > resultGB))
                                {
                                    switch (Global.Languare)
                                    {
                                        case 1: MessageBox.Show("下限值大於上限值\n下限值將自動修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                        case 2: MessageBox.Show("下限值大于上限值\n下限值将自动修正", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                        default: MessageBox.Show("Low limit value > High limit value\nLow limit will be corrected automatically", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                                    }
                                    this.Invoke(new FormTopMostHandler(FormTopMost), true);
                                    this.Invoke(new FormTopMostHandler(FormTopMost), false);
                                    // High is set to the stored Low string and the cell is updated
                                    // to show it.
                                    Global.ScanSlot3ChannelParameter[3, rowIndex].AlarmHighValue = Global.ScanSlot3ChannelParameter[3, rowIndex].AlarmLowValue;
                                    cells.Value = Global.ScanSlot3ChannelParameter[3, rowIndex].AlarmHighValue;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Invalid text is replaced by the stored value for the edited column; the
                        // parameter array itself is not written in this branch.
                        if (Slot3dataGridView4.Columns[columnIndex].Name == "Gain(M)")
                        {
                            cells.Value = Global.ScanSlot3ChannelParameter[3, rowIndex].MathMValue;
                        }
                        else if (Slot3dataGridView4.Columns[columnIndex].Name == "Offset(B)")
                        {
                            cells.Value = Global.ScanSlot3ChannelParameter[3, rowIndex].MathBValue;
                        }
                        else if (Slot3dataGridView4.Columns[columnIndex].Name == "Low")
                        {
                            cells.Value = Global.ScanSlot3ChannelParameter[3, rowIndex].AlarmLowValue;
                        }
                        else if (Slot3dataGridView4.Columns[columnIndex].Name == "High")
                        {
                            cells.Value = Global.ScanSlot3ChannelParameter[3, rowIndex].AlarmHighValue;
                        }
                        // The accepted formats shown are the same as in the grid 3 handler.
                        switch (Global.Languare)
                        {
                            case 1: MessageBox.Show("輸入值無效\n格式 : +0.123456 ; +0.123456E+00", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                            case 2: MessageBox.Show("输入值无效\n格式 : +0.123456 ; +0.123456E+00", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                            default: MessageBox.Show("The input is not a valid value\nFormat : +0.123456 ; +0.123456E+00", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                        }
                        this.Invoke(new FormTopMostHandler(FormTopMost), true);
                        this.Invoke(new FormTopMostHandler(FormTopMost), false);
                    }
                }
                else if (Slot3dataGridView4.Columns[columnIndex].Name == "Label")
                {
                    // The Label for grid 4 is stored as typed into index 3.
                    DataGridViewCell cells = Slot3dataGridView4.Rows[rowIndex].Cells[columnIndex];
                    string gome = cells.Value.ToString();
                    Global.ScanSlot3ChannelParameter[3, rowIndex].Label = gome;
                    // Invoked with true after every Label or Note edit in this grid.
                    this.Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString4), true);
                }
                else if (Slot3dataGridView4.Columns[columnIndex].Name == "Note")
                {
                    DataGridViewCell cells = Slot3dataGridView4.Rows[rowIndex].Cells[columnIndex];
                    string gome = cells.Value.ToString();
                    // The Note for grid 4 is stored as typed and gets the same follow-up call as
                    // Label.
                    Global.ScanSlot3ChannelParameter[3, rowIndex].Note = gome;
                    this.Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString4), true);
                }
            }
            catch (Exception ert)
            {
                // The error title follows Global.Languare; the message text is the exception's
                // own.
                switch (Global.Languare)
                {
                    case 1: MessageBox.Show(ert.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    case 2: MessageBox.Show(ert.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    default: MessageBox.Show(ert.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
        #endregion






    }
}
