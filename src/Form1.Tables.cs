/*
 * Builds the empty DataTable schemas behind the form's grids and the two-column lookup lists
 * behind their combo-box columns, and binds those lists to grid cells. The schema builders return
 * tables with fixed column names and no rows. The list builders return a display column with the
 * shown text and a value column holding each entry's zero-based position as a string.
 * Fill_Eachcombox attaches one such list to a named column on every row of a DataGridView. Each
 * call builds a new table and keeps no state between calls, and the translated lists choose their
 * text by a language code, with English as the fallback.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics.Eventing.Reader;
using System.Data;
using System.IO.Ports;
using NationalInstruments.UI;
using Microsoft.Win32;
using NationalInstruments.VisaNS;
using System.Drawing.Drawing2D;
using System.Drawing.Text;


namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Binds the lookup table tbl to the combo cell in column Tcolname of each row, showing the
        /// _display column and storing the _value column. Every row gets the same tbl instance, so
        /// all those cells share one list. Tcolname must name a combo-box column of Target, or the
        /// cast below fails.
        /// </summary>
        public static void Fill_Eachcombox(DataTable tbl, string _value, string _display, DataGridView Target, string Tcolname)
        {
            // The row count is read once before the loop, so rows added to the grid afterwards are
            // not bound by this call.
            int rowcount = Target.Rows.Count;
            try
            {                
                for (int i = 0; i < rowcount; i++)
                {                   
                    // A cell that is not a DataGridViewComboBoxCell throws InvalidCastException,
                    // and an unknown column name throws too. Either jumps to the catch, so rows
                    // before the failing one stay bound and the rest are left as they were.
                    DataGridViewComboBoxCell Rangecol = (DataGridViewComboBoxCell)Target.Rows[i].Cells[Tcolname];
                    // Items added directly to the cell are removed, so its choices come only from
                    // the bound table.
                    Rangecol.Items.Clear();
                    // Once bound, a cell value that matches none of the ValueMember values makes
                    // the grid raise its DataError event when it formats that cell.
                    Rangecol.DataSource = tbl;
                    // DisplayMember and ValueMember must be column names in tbl, for example
                    // "RangeDisp" and "RangeVal" for a table from GetRangeTable.
                    Rangecol.DisplayMember = _display;
                    Rangecol.ValueMember = _value;
                }
            }            
            catch (Exception ex)
            {
                // The exception text is shown in a modal error box whose caption follows the
                // global language setting. Nothing is rethrown, so the caller carries on as if
                // binding had finished. Any value other than TW or CN gets the English caption.
                switch (Global.Languare)
                {
                    case (int)Language.TW:
                        {
                            DialogResult Err = MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                    case (int)Language.CN:
                        {
                            DialogResult Err = MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                    case (int)Language.EN:
                    default:
                        {
                            DialogResult Err = MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                }                               
            }
        }

        /// <summary>
        /// Returns an empty 17-column schema for the channel setup grid. Scan and Scale are bool
        /// and every other column is a string, so settings such as Gain(M), Offset(B), Low and High
        /// are held as text. Names that contain parentheses or a space, such as "Gain(M)" and "HW
        /// out", must be matched exactly when rows are indexed by name.
        /// </summary>
        public static DataTable GetTable()
        {
            // The initializer adds the columns in the listed order, which fixes their indexes:
            // Scan is 0, Scale is 7, "HW out" is 14 and Note is 16.
            DataTable DT = new DataTable
            {
                Columns = { 
                { "Scan", typeof(bool) }, 
                { "Channel", typeof(string) } ,
                { "Label", typeof(string) },
                { "Function", typeof(string) }, 
                { "Range", typeof(string) } ,
                { "Speed", typeof(string) },
                { "MeasureMore", typeof(string) }, 
                { "Scale", typeof(bool) } ,
                { "Gain(M)", typeof(string) },
                { "Offset(B)", typeof(string) }, 
                { "Unit", typeof(string) } ,
                { "Alarm", typeof(string) },
                { "Low", typeof(string) },
                { "High", typeof(string) }, 
                { "HW out", typeof(string) } ,
                { "AlarmMore", typeof(string) },
                { "Note", typeof(string) }
                }

            };
            // An unset check box reads as unchecked (Mono reports DBNull for it, not false).
            DT.Columns["Scan"].DefaultValue = false;
            // Scale gets the same false default as Scan, so a new row starts with Scale unchecked.
            DT.Columns["Scale"].DefaultValue = false;

            return DT;
        }
        /// <summary>
        /// Returns an empty four-column schema whose names and types match the first four columns
        /// of GetTable, so a value read by name from one of these tables fits the same column of
        /// the other.
        /// </summary>
        public static DataTable GetMatrixTable()
        {
            DataTable DT = new DataTable
            {
                Columns = { 
                { "Scan", typeof(bool) }, 
                { "Channel", typeof(string) } ,
                { "Label", typeof(string) },
                { "Function", typeof(string) }
                }

            };
            // Scan defaults to false for the same reason as in GetTable.
            DT.Columns["Scan"].DefaultValue = false;

            return DT;
        }
        /// <summary>
        /// Returns an empty ten-column schema for per-channel readings, their alarm state and
        /// statistics (Minimum, Maximum, Average, Peak-Peak). Every column is a string, so numbers
        /// are stored already formatted. The last column's name is a single space, so its header
        /// looks blank and it must be looked up as " ".
        /// </summary>
        public static DataTable GetDataTable()
        {
            DataTable DT = new DataTable
            {
                Columns = { 
                { "Instrument", typeof(string) }, 
                { "Channel", typeof(string) } ,
                { "Function", typeof(string) },
                { "Data", typeof(string) }, 
                { "Alarm", typeof(string) } ,
                { "Minimum", typeof(string) },
                { "Maximum", typeof(string) },
                { "Average", typeof(string) }, 
                { "Peak-Peak", typeof(string) } ,
                { " ", typeof(string) }
                }

            };

            return DT;
        }
        /// <summary>
        /// Builds the function pick-list for one card model. FunctionDisp holds the label in the
        /// chosen language, and FunctionVal holds the entry's position as a string, starting at
        /// "0". cardmodel chooses the list, a nonzero curr switches cases 1 and 4 to a current-only
        /// list, and ohm4 == 1 adds OHM4 right after OHM. An unknown cardmodel returns the two
        /// columns with no rows.
        /// </summary>
        public DataTable GetFunctionTable(int cardmodel, int curr, int ohm4, int lang)
        {
            DataTable DT = new DataTable();           
            // Looking up the type by the name "System.String" gives the same type as
            // typeof(string).
            DataColumn DF  = new DataColumn("FunctionDisp", System.Type.GetType("System.String"));
            DT.Columns.Add(DF);
            DF = new DataColumn("FunctionVal",System.Type.GetType("System.String"));
            DT.Columns.Add(DF);

            // cardmodel is compared as a plain integer, and the trailing comment on each case
            // names the model that case serves.
            switch (cardmodel)
            {
                case 1://34901
                    #region
                    // When curr is nonzero, only the two current functions are listed and ohm4 is
                    // ignored.
                    if (curr == 0)
                    {
                        string[] dispitem = null;
                        string[] valitem = null;
                        // Because values are positions, inserting OHM4 shifts every later entry by
                        // one. With ohm4 == 1, "5" is OHM4 and "6" is FREQ; with any other ohm4,
                        // "5" is FREQ and "6" is PERIOD. A stored FunctionVal therefore only has
                        // meaning together with the ohm4 setting it was chosen under.
                        if (ohm4 == 1)//有4線
                        {                            
                            switch (lang)
                            {
                                case (int)Language.TW:
                                    // The TW and CN arrays list the same functions in the same
                                    // order as the EN array, so each FunctionVal means the same
                                    // function in every language and only the shown text differs.
                                    dispitem = new string[10] { "溫度", "應變", "直流電壓", "交流電壓", "兩線電阻", "四線電阻", "頻率", "週期", "二極體" , "電容" };
                                    break;
                                case (int)Language.CN:
                                    dispitem = new string[10] { "温度", "应变", "直流电压", "交流电压", "两线电阻", "四线电阻", "频率", "周期", "二极管", "电容" };
                                    break;
                                case (int)Language.EN:
                                default:
                                    dispitem = new string[10] { "TEMP", "STRAIN", "DCV", "ACV", "OHM", "OHM4", "FREQ", "PERIOD", "DIODE", "CAP" };
                                    break;
                            }
                            // The value array runs parallel to the display array and must have the
                            // same length, because the loop below indexes both with i.
                            valitem = new string[10] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
                        }
                        else
                        {
                            switch (lang)
                            {
                                case (int)Language.TW:
                                    dispitem = new string[9] { "溫度", "應變", "直流電壓", "交流電壓", "兩線電阻", "頻率", "週期", "二極體", "電容" };
                                    break;
                                case (int)Language.CN:
                                    dispitem = new string[9] { "温度", "应变", "直流电压", "交流电压", "两线电阻", "频率", "周期", "二极管", "电容" };
                                    break;
                                case (int)Language.EN:
                                default:
                                    dispitem = new string[9] { "TEMP", "STRAIN", "DCV", "ACV", "OHM", "FREQ", "PERIOD", "DIODE", "CAP" };
                                    break;
                            }
                            valitem = new string[9] { "0", "1", "2", "3", "4", "5", "6", "7", "8" };
                        }
                        // One row is added per entry in array order, so a combo box bound to this
                        // table lists the entries in this order.
                        for (int i = 0; i < dispitem.Length; i++)
                        {
                            DataRow DR = DT.NewRow();
                            DR["FunctionDisp"] = dispitem[i];
                            DR["FunctionVal"] = valitem[i];
                            DT.Rows.Add(DR);
                        }

                    }
                    else
                    {
                        // Current-only list: "0" is DCI and "1" is ACI in every language.
                        string[] dispitem = null;                                                    
                        switch (lang)
                        {
                            case (int)Language.TW:
                                dispitem = new string[2] { "直流電流", "交流電流"};
                                break;
                            case (int)Language.CN:
                                dispitem = new string[2] { "直流电流", "交流电流"};
                                break;
                            case (int)Language.EN:
                            default:
                                dispitem = new string[2] { "DCI", "ACI" };
                                break;
                        }
                        string[] valitem = new string[2] { "0", "1" };

                        for (int i = 0; i < dispitem.Length; i++)
                        {
                            DataRow DR = DT.NewRow();
                            DR["FunctionDisp"] = dispitem[i];
                            DR["FunctionVal"] = valitem[i];
                            DT.Rows.Add(DR);
                        }
                    }
                    #endregion
                    break;
                // Case 3 leaves out DIODE and CAP, giving 8 entries with ohm4 == 1 or 7 without,
                // and it ignores curr.
                case 3://34902
                    #region
                    // The arrays are declared before the branch so the shared loop after it can
                    // read whichever pair was filled.
                    string[] dispitem34902 = null;
                    string[] valitem34902 = null;
                    if (ohm4 == 1)//有4線
                    {                        
                        switch (lang)
                        {
                            case (int)Language.TW:
                                dispitem34902 = new string[8] { "溫度", "應變", "直流電壓", "交流電壓", "兩線電阻", "四線電阻", "頻率", "週期" };
                                break;
                            case (int)Language.CN:
                                dispitem34902 = new string[8] { "温度", "应变", "直流电压", "交流电压", "两线电阻", "四线电阻", "频率", "周期" };
                                break;
                            case (int)Language.EN:
                            default:
                                dispitem34902 = new string[8] { "TEMP", "STRAIN", "DCV", "ACV", "OHM", "OHM4", "FREQ", "PERIOD" };
                                break;
                        }                       
                        valitem34902 = new string[8] { "0", "1", "2", "3", "4", "5", "6", "7" };
                    }
                    else
                    {
                        switch (lang)
                        {
                            case (int)Language.TW:
                                dispitem34902 = new string[7] { "溫度", "應變", "直流電壓", "交流電壓", "兩線電阻", "頻率", "週期" };
                                break;
                            case (int)Language.CN:
                                dispitem34902 = new string[7] { "温度", "应变", "直流电压", "交流电压", "两线电阻", "频率", "周期" };
                                break;
                            case (int)Language.EN:
                            default:
                                dispitem34902 = new string[7] { "TEMP", "STRAIN", "DCV", "ACV", "OHM", "FREQ", "PERIOD" };
                                break;
                        }                       
                        valitem34902 = new string[7] { "0", "1", "2", "3", "4", "5", "6" };
                    }
                    for (int i = 0; i < dispitem34902.Length; i++)
                    {
                        DataRow DR = DT.NewRow();
                        DR["FunctionDisp"] = dispitem34902[i];
                        DR["FunctionVal"] = valitem34902[i];
                        DT.Rows.Add(DR);
                    }
                    #endregion
                    break;
                // Case 6 uses the same lists as the non-current branch of case 1 but ignores curr,
                // so it never switches to the DCI/ACI list.
                case 6://34952
                    #region
                    string[] dispitem34952 = null;
                    string[] valitem34952 = null;
                    if (ohm4 == 1)//有4線
                    {
                        switch (lang)
                        {
                            case (int)Language.TW:
                                dispitem34952 = new string[10] { "溫度", "應變", "直流電壓", "交流電壓", "兩線電阻", "四線電阻", "頻率", "週期", "二極體", "電容"};
                                break;
                            case (int)Language.CN:
                                dispitem34952 = new string[10] { "温度", "应变", "直流电压", "交流电压", "两线电阻", "四线电阻", "频率", "周期", "二极管", "电容"};
                                break;
                            case (int)Language.EN:
                            default:
                                dispitem34952 = new string[10] { "TEMP", "STRAIN", "DCV", "ACV", "OHM", "OHM4", "FREQ", "PERIOD", "DIODE", "CAP" };
                                break;
                        }                        
                        valitem34952 = new string[10] { "0", "1", "2", "3", "4", "5", "6", "7", "8" , "9"};
                    }
                    else
                    {
                        switch (lang)
                        {
                            case (int)Language.TW:
                                dispitem34952 = new string[9] { "溫度", "應變", "直流電壓", "交流電壓", "兩線電阻", "頻率", "週期", "二極體", "電容" };
                                break;
                            case (int)Language.CN:
                                dispitem34952 = new string[9] { "温度", "应变", "直流电压", "交流电压", "两线电阻", "频率", "周期", "二极管", "电容" };
                                break;
                            case (int)Language.EN:
                            default:
                                dispitem34952 = new string[9] { "TEMP", "STRAIN", "DCV", "ACV", "OHM", "FREQ", "PERIOD", "DIODE", "CAP" };
                                break;
                        }                      
                        valitem34952 = new string[9] { "0", "1", "2", "3", "4", "5", "6", "7", "8" };
                    }
                    // Example: with ohm4 == 1 and lang set to EN, this adds ten rows, from TEMP
                    // valued "0" to CAP valued "9".
                    for (int i = 0; i < dispitem34952.Length; i++)
                    {
                        DataRow DR = DT.NewRow();
                        DR["FunctionDisp"] = dispitem34952[i];
                        DR["FunctionVal"] = valitem34952[i];
                        DT.Rows.Add(DR);
                    }


                    #endregion
                    break;
                // Case 5 always gives the nine entries without OHM4, whatever ohm4 and curr are,
                // so its "5" is always FREQ.
                case 5://35951
                    #region
                    string[] dispitem35951 = null;
                    switch (lang)
                    {
                        case (int)Language.TW:
                            dispitem35951 = new string[9] { "溫度", "應變", "直流電壓", "交流電壓", "兩線電阻", "頻率", "週期", "二極體", "電容" };
                            break;
                        case (int)Language.CN:
                            dispitem35951 = new string[9] { "温度", "应变", "直流电压", "交流电压", "两线电阻", "频率", "周期", "二极管", "电容" };
                            break;
                        case (int)Language.EN:
                        default:
                            dispitem35951 = new string[9] { "TEMP", "STRAIN", "DCV", "ACV", "OHM", "FREQ", "PERIOD", "DIODE", "CAP" };
                            break;
                    }                   
                    string[] valitem35951 = new string[9] { "0", "1", "2", "3", "4", "5", "6", "7", "8" };
                    for (int i = 0; i < dispitem35951.Length; i++)
                    {
                        DataRow DR = DT.NewRow();
                        DR["FunctionDisp"] = dispitem35951[i];
                        DR["FunctionVal"] = valitem35951[i];
                        DT.Rows.Add(DR);
                    }
                    #endregion
                    break;
                // Case 4 builds exactly the same lists as case 1, including the current-only
                // branch for a nonzero curr.
                case 4://34908
                    #region
                    if (curr == 0)
                    {
                        string[] dispitem = null;
                        string[] valitem = null;
                        if (ohm4 == 1)//有4線
                        {
                            switch (lang)
                            {
                                case (int)Language.TW:
                                    dispitem = new string[10] { "溫度", "應變", "直流電壓", "交流電壓", "兩線電阻", "四線電阻", "頻率", "週期", "二極體", "電容" };
                                    break;
                                case (int)Language.CN:
                                    dispitem = new string[10] { "温度", "应变", "直流电压", "交流电压", "两线电阻", "四线电阻", "频率", "周期", "二极管", "电容" };
                                    break;
                                case (int)Language.EN:
                                default:
                                    dispitem = new string[10] { "TEMP", "STRAIN", "DCV", "ACV", "OHM", "OHM4", "FREQ", "PERIOD", "DIODE", "CAP" };
                                    break;
                            }                            
                            valitem = new string[10] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
                        }
                        else
                        {
                            switch (lang)
                            {
                                case (int)Language.TW:
                                    dispitem = new string[9] { "溫度", "應變", "直流電壓", "交流電壓", "兩線電阻", "頻率", "週期", "二極體", "電容" };
                                    break;
                                case (int)Language.CN:
                                    dispitem = new string[9] { "温度", "应变", "直流电压", "交流电压", "两线电阻", "频率", "周期", "二极管", "电容" };
                                    break;
                                case (int)Language.EN:
                                default:
                                    dispitem = new string[9] { "TEMP", "STRAIN", "DCV", "ACV", "OHM", "FREQ", "PERIOD", "DIODE", "CAP" };
                                    break;
                            }                            
                            valitem = new string[9] { "0", "1", "2", "3", "4", "5", "6", "7", "8" };
                        }
                        for (int i = 0; i < dispitem.Length; i++)
                        {
                            DataRow DR = DT.NewRow();
                            DR["FunctionDisp"] = dispitem[i];
                            DR["FunctionVal"] = valitem[i];
                            DT.Rows.Add(DR);
                        }

                    }
                    else
                    {
                        string[] dispitem = null;
                        switch (lang)
                        {
                            case (int)Language.TW:
                                dispitem = new string[2] { "直流電流", "交流電流" };
                                break;
                            case (int)Language.CN:
                                dispitem = new string[2] { "直流电流", "交流电流" };
                                break;
                            case (int)Language.EN:
                            default:
                                dispitem = new string[2] { "DCI", "ACI" };
                                break;
                        }
                        string[] valitem = new string[2] { "0", "1" };

                        for (int i = 0; i < dispitem.Length; i++)
                        {
                            DataRow DR = DT.NewRow();
                            DR["FunctionDisp"] = dispitem[i];
                            DR["FunctionVal"] = valitem[i];
                            DT.Rows.Add(DR);
                        }
                    }
                    #endregion
                    break;
                // Case 8 lists thirteen math operations on operands A and B or on a list. The
                // labels are not translated, so lang is ignored, and the values run from "0" (A+B)
                // to "12" (5TH Order(A)).
                case 8://34970/34972
                    #region
                    string[] dispitem3497xA = new string[13] { "A+B", "A-B", "A*B", "A/B", "1/A", "A*A", "SQRT(A)", "AVG(List)", "MIN(List)", "MAX(List)", "SUM(List)", "SDEV(List)", "5TH Order(A)" };
                    string[] valitem3497xA = new string[13] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12" };
                    for (int i = 0; i < dispitem3497xA.Length; i++)
                    {
                        DataRow DR = DT.NewRow();
                        DR["FunctionDisp"] = dispitem3497xA[i];
                        DR["FunctionVal"] = valitem3497xA[i];
                        DT.Rows.Add(DR);
                    }
                    #endregion
                    break;
                // Cases 7 and 2 share one two-entry switch list in which "0" is OFF and "1" is ON.
                case 7://34980
                case 2://34970/34972
                    #region                 
                    string[] dispitem3497x = null;
                    switch (lang)
                    {
                        case (int)Language.TW:
                            dispitem3497x = new string[2] { "關", "開" };
                            break;
                        case (int)Language.CN:
                            dispitem3497x = new string[2] { "关", "开" };
                            break;
                        case (int)Language.EN:
                        default:
                            dispitem3497x = new string[2] { "OFF", "ON" };
                            break;
                    }                   
                    string[] valitem3497x = new string[2] { "0", "1" };
                    for (int i = 0; i < dispitem3497x.Length; i++)
                    {
                        DataRow DR = DT.NewRow();
                        DR["FunctionDisp"] = dispitem3497x[i];
                        DR["FunctionVal"] = valitem3497x[i];
                        DT.Rows.Add(DR);
                    }

                    #endregion
                    break;
                // Any other cardmodel lands here and the table keeps its two columns with no rows,
                // so a combo box bound to it has nothing to offer.
                default:               
                    break;
            }




            // A new table is built on every call. Binding one returned table to many cells, as
            // Fill_Eachcombox does, makes those cells share it.
            return DT;
        }
        /// <summary>
        /// Builds the range pick-list for a function code. "0" is always Auto, and higher values
        /// step up to larger ranges. func uses its own numbering (1 DCV, 2 ACV, 3 DCI, 4 ACI, 5 and
        /// 6 resistance, 11 capacitance), which differs from the FunctionVal positions of
        /// GetFunctionTable, where DCV is "2". The labels are the same in every language.
        /// </summary>
        public DataTable GetRangeTable(int func)
        {
            DataTable DT = new DataTable();
            DataColumn DF = new DataColumn("RangeDisp", System.Type.GetType("System.String"));
            DT.Columns.Add(DF);
            DF = new DataColumn("RangeVal", System.Type.GetType("System.String"));
            DT.Columns.Add(DF);
            switch (func)
            {
                case 1:
                    #region DCV
                    // Example: a RangeVal of "3" shows 10V. The top DCV range is 600V, while the
                    // ACV list in case 2 stops at 400V.
                    string[] dcvdispitem = new string[6] { "Auto", "100mV", "1V", "10V", "100V", "600V" };
                    string[] dcvvalitem = new string[6] { "0", "1", "2", "3", "4", "5"};
                    for (int i = 0; i < dcvdispitem.Length; i++)
                    {
                        DataRow DR = DT.NewRow();
                        DR["RangeDisp"] = dcvdispitem[i];
                        DR["RangeVal"] = dcvvalitem[i];
                        DT.Rows.Add(DR);
                    }

                    #endregion
                    break;
                case 2:
                    #region ACV
                    string[] acvdispitem = new string[6] { "Auto", "100mV", "1V", "10V", "100V", "400V" };
                    string[] acvvalitem = new string[6] { "0", "1", "2", "3", "4", "5"};
                    for (int i = 0; i < acvdispitem.Length; i++)
                    {
                        DataRow DR = DT.NewRow();
                        DR["RangeDisp"] = acvdispitem[i];
                        DR["RangeVal"] = acvvalitem[i];
                        DT.Rows.Add(DR);
                    }

                    #endregion
                    break;
                case 5:
                // Codes 5 and 6 share one nine-step list that runs from 100Ω at "1" up to 1GΩ at
                // "8".
                case 6:
                    #region OHM/4W OHM
                    string[] ohmdispitem = new string[9] { "Auto", "100Ω", "1kΩ", "10kΩ", "100kΩ", "1MΩ", "10MΩ", "100MΩ", "1GΩ" };
                    string[] ohmvalitem = new string[9] { "0", "1", "2", "3", "4", "5", "6", "7" , "8" };

                    for (int i = 0; i < ohmdispitem.Length; i++)
                    {
                        DataRow DR = DT.NewRow();
                        DR["RangeDisp"] = ohmdispitem[i];
                        DR["RangeVal"] = ohmvalitem[i];
                        DT.Rows.Add(DR);
                    }

                    #endregion
                    break;
                case 3:
                    #region DCI
                    // DCI starts at 1μA, while ACI in case 4 starts at 100μA, so the same RangeVal
                    // means different ranges: "2" is 10μA for DCI but 1mA for ACI.
                    string[] dcidispitem = new string[8] { "Auto", "1μA", "10μA", "100μA", "1mA", "10mA", "100mA", "2A" };
                    string[] dcivalitem = new string[8] { "0", "1", "2", "3", "4", "5", "6", "7"};
                    for (int i = 0; i < dcidispitem.Length; i++)
                    {
                        DataRow DR = DT.NewRow();
                        DR["RangeDisp"] = dcidispitem[i];
                        DR["RangeVal"] = dcivalitem[i];
                        DT.Rows.Add(DR);
                    }

                    #endregion
                    break;
                case 4:
                    #region ACI
                    string[] acidispitem = new string[6] { "Auto", "100μA", "1mA", "10mA", "100mA", "2A" };
                    string[] acivalitem = new string[6] { "0", "1", "2", "3", "4", "5"};
                    for (int i = 0; i < acidispitem.Length; i++)
                    {
                        DataRow DR = DT.NewRow();
                        DR["RangeDisp"] = acidispitem[i];
                        DR["RangeVal"] = acivalitem[i];
                        DT.Rows.Add(DR);
                    }

                    #endregion
                    break;
                case 11:
                    #region CAP
                    // The capacitance list has seven entries, from Auto at "0" up to 100μF at "6".
                    string[] capdispitem = new string[7] { "Auto", "1nF", "10nF", "100nF", "1μF", "10μF", "100μF" };
                    string[] capvalitem = new string[7] { "0", "1", "2", "3", "4", "5", "6"};
                    for (int i = 0; i < capdispitem.Length; i++)
                    {
                        DataRow DR = DT.NewRow();
                        DR["RangeDisp"] = capdispitem[i];
                        DR["RangeVal"] = capvalitem[i];
                        DT.Rows.Add(DR);
                    }

                    #endregion
                    break;
                // Any other func code gets a single NONE row valued "0", so a bound combo cell
                // still has exactly one choice.
                default:
                    string[] nonedispitem = new string[1] { "NONE" };
                    string[] nonevalitem = new string[1] { "0" };
                    for (int i = 0; i < nonedispitem.Length; i++)
                    {
                        DataRow DR = DT.NewRow();
                        DR["RangeDisp"] = nonedispitem[i];
                        DR["RangeVal"] = nonevalitem[i];
                        DT.Rows.Add(DR);
                    }
                    break;
            }           

            return DT;
        }
        /// <summary>
        /// Builds the speed pick-list for a function code. The codes fall into three lists, and any
        /// other code gets a single NONE row. This method groups the codes its own way: code 11,
        /// which has a range list in GetRangeTable, gets NONE here.
        /// </summary>
        public DataTable GetSpeedTable(int func)
        {
            DataTable DT = new DataTable();
            DataColumn DF = new DataColumn("SpeedDisp", System.Type.GetType("System.String"));
            DT.Columns.Add(DF);
            DF = new DataColumn("SpeedVal", System.Type.GetType("System.String"));
            DT.Columns.Add(DF);
            switch (func)
            {
                case 1:
                case 3:
                case 5:
                case 6:
                case 10:
                case 12:
                    #region 溫度/DCV/2W/DCI/頻率/週期
                    // The values rise with the rate, from "0" at 5/s to "11" at 38.4k/s.
                    string[] tempdispitem = new string[12] { "5/s", "20/s", "60/s", "100/s", "400/s", "1.2k/s", "2.4k/s", "4.8k/s", "7.2k/s", "14.4k/s", "19.2k/s", "38.4k/s" };
                    string[] tempvalitem = new string[12] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11" };
                    for (int i = 0; i < tempdispitem.Length; i++)
                    {
                        DataRow DR = DT.NewRow();
                        DR["SpeedDisp"] = tempdispitem[i];
                        DR["SpeedVal"] = tempvalitem[i];
                        DT.Rows.Add(DR);
                    }

                    #endregion
                    break;
                case 2:
                case 4:
                    #region ACV/ACI
                    // Each of the three rates is shown with the signal frequency its label gives,
                    // for example "1" is 5/s for signals above 20Hz.
                    string[] acvdispitem = new string[3] { "1/s(>3Hz)", "5/s(>20Hz)", "50/s(>200Hz)" };
                    string[] acvvalitem = new string[3] { "0", "1", "2"};
                    for (int i = 0; i < acvdispitem.Length; i++)
                    {
                        DataRow DR = DT.NewRow();
                        DR["SpeedDisp"] = acvdispitem[i];
                        DR["SpeedVal"] = acvvalitem[i];
                        DT.Rows.Add(DR);
                    }
                    #endregion
                    break;
                case 7:
                case 8:
                    #region 34980 DINA/LOG_A
                    // Here the values run from the longest time to the shortest: "0" is 1s and "3"
                    // is 1ms.
                    string[] a980dispitem = new string[4] { "1s", "100ms", "10ms", "1ms" };
                    string[] a980valitem = new string[4] { "0", "1", "2", "3" };
                    for (int i = 0; i < a980dispitem.Length; i++)
                    {
                        DataRow DR = DT.NewRow();
                        DR["SpeedDisp"] = a980dispitem[i];
                        DR["SpeedVal"] = a980valitem[i];
                        DT.Rows.Add(DR);
                    }

                    #endregion
                    break;
                // Other codes get a single NONE row valued "0", as in GetRangeTable.
                default:
                    string[] nonedispitem = new string[1] { "NONE" };
                    string[] nonevalitem = new string[1] { "0" };
                    for (int i = 0; i < nonedispitem.Length; i++)
                    {
                        DataRow DR = DT.NewRow();
                        DR["SpeedDisp"] = nonedispitem[i];
                        DR["SpeedVal"] = nonevalitem[i];
                        DT.Rows.Add(DR);
                    }
                    break;
            }

            return DT;
        }
        /// <summary>
        /// Builds the alarm mode list. The rows depend only on lang, and the values are the same in
        /// every language: "0" OFF, "1" Low+High, "2" High, "3" Low. So a stored value keeps its
        /// meaning when the language changes.
        /// </summary>
        public DataTable GetAlarmModeTable(int func, int lang)
        {
            DataTable DT = new DataTable();
            DataColumn DF = new DataColumn("AlarmModeDisp", System.Type.GetType("System.String"));
            DT.Columns.Add(DF);
            DF = new DataColumn("AlarmModeVal", System.Type.GetType("System.String"));
            DT.Columns.Add(DF);

            string[] almmodedispitem = null;
            switch (lang)
            {
                case (int)Language.TW:
                    almmodedispitem = new string[4] { "關", "低+高", "高", "低" };
                    break;
                case (int)Language.CN:
                    almmodedispitem = new string[4] { "关", "低+高", "高", "低" };
                    break;
                case (int)Language.EN:
                default:
                    almmodedispitem = new string[4] { "OFF", "Low+High", "High", "Low" };
                    break;
            }            
            // The values do not depend on lang. Only the display column is translated.
            string[] almmodevalitem = new string[4] { "0", "1", "2", "3" };
            for (int i = 0; i < almmodedispitem.Length; i++)
            {
                DataRow DR = DT.NewRow();
                DR["AlarmModeDisp"] = almmodedispitem[i];
                DR["AlarmModeVal"] = almmodevalitem[i];
                DT.Rows.Add(DR);
            }

            return DT;
        }
        /// <summary>
        /// Builds the list of four alarm outputs, and the rows depend only on lang. Values count
        /// from zero while labels count from one, so "Alarm1" stores "0" and "Alarm4" stores "3".
        /// </summary>
        public DataTable GetAlarmOutTable(int func, int lang)
        {
            DataTable DT = new DataTable();
            DataColumn DF = new DataColumn("AlarmOutDisp", System.Type.GetType("System.String"));
            DT.Columns.Add(DF);
            DF = new DataColumn("AlarmOutVal", System.Type.GetType("System.String"));
            DT.Columns.Add(DF);

            string[] almoutdispitem = null;
            switch (lang)
            {
                case (int)Language.TW:
                    almoutdispitem = new string[4] { "警報1", "警報2", "警報3", "警報4" };
                    break;
                case (int)Language.CN:
                    almoutdispitem = new string[4] { "警报1", "警报2", "警报3", "警报4" };
                    break;
                case (int)Language.EN:
                default:
                    almoutdispitem = new string[4] { "Alarm1", "Alarm2", "Alarm3", "Alarm4" };
                    break;
            }            
            // The value array matches the display array in length, and the loop below pairs the
            // two by index.
            string[] almoutvalitem = new string[4] { "0", "1", "2", "3" };
            for (int i = 0; i < almoutdispitem.Length; i++)
            {
                DataRow DR = DT.NewRow();
                DR["AlarmOutDisp"] = almoutdispitem[i];
                DR["AlarmOutVal"] = almoutvalitem[i];
                DT.Rows.Add(DR);
            }

            return DT;
        }


        /// <summary>
        /// Returns an empty seven-column schema of strings for logged samples: channel, value,
        /// unit, date, time, ABSTime and alarm. Date and Time are separate text columns next to
        /// ABSTime, so all three hold text rather than DateTime values.
        /// </summary>
        public DataTable GetDataLogTable()
        {
            DataTable DT = new DataTable
            {
                Columns = { 
                 { "CH", typeof(string) } ,
                 { "Value", typeof(string) },
                 { "Unit", typeof(string) },
                 { "Date", typeof(string) },
                 { "Time", typeof(string) },
                 { "ABSTime", typeof(string) },
                 { "Alarm", typeof(string) }
                }

            };

            return DT;
        }
    }
}
