using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        #region Export Excel job
        // Thread-pool jobs of saveToExeclToolStripMenuItem_Click, one per instrument tab.
        private void FileExportJob1(object state)
        {
            FileExportJob(0);
        }

        private void FileExportJob2(object state)
        {
            FileExportJob(1);
        }

        private void FileExportJob3(object state)
        {
            FileExportJob(2);
        }

        private void FileExportJob4(object state)
        {
            FileExportJob(3);
        }

        /// <summary>
        /// Writes each file &lt;name&gt;_&lt;n&gt;.csv of the log set as the workbook
        /// &lt;FileExportSaveFileName&gt;_&lt;n&gt;.xls or .xlsx (Global.FileExportExeclFormat 0 or 1)
        /// in Global.FileExportSaveFilePath. The log set is the one opened in the log view, or
        /// with no log view page the last scan's log. Header lines are copied whole; from the
        /// "Scan,Time" title on, each channel keeps its value column when
        /// Global.FileExportMeasurValueFlag is set and its alarm column when
        /// Global.FileExportAlarmStatusFlag is set, for the channels enabled in
        /// Global.FileExportChannelDisplay. Sets Global.FileExportOkFlag when all went out and
        /// clears Global.FileExportStartFlag at the end, which the menu handler waits for.
        /// </summary>
        private void FileExportJob(int index)
        {
            Stopwatch watch = Stopwatch.StartNew();
            Global.FileExportOkFlag[index] = false;
            try
            {
                if (Global.DataLogViewPage[index] == 0)
                {
                    Global.FileExportLoadFilePath[index] = Global.SaveFilePath[index];
                    Global.FileExportLoadFileName[index] = Global.FileExportLoadFileNameSave[index];
                }
                else
                {
                    Global.FileExportLoadFilePath[index] = Global.DataLogViewLoadFilePath[index];
                    Global.FileExportLoadFileName[index] = Global.DataLogViewLoadFileName[index];
                }

                long n = 0;
                string source = Global.FileExportLoadFilePath[index] + Global.FileExportLoadFileName[index] + "_0" + Global.SaveFileNameExtension[index];
                while (File.Exists(source))
                {
                    IWorkbook workbook = (Global.FileExportExeclFormat[index] == 0) ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook();
                    ISheet sheet = workbook.CreateSheet(WorkbookUtil.CreateSafeSheetName(Global.FileExportLoadFileName[index] + "_" + n));
                    bool title = false;
                    int rowIndex = 0;
                    string line;

                    using (StreamReader reader = new StreamReader(source))
                    {
                        while ((line = reader.ReadLine()) != null)
                        {
                            string[] field = line.Split(',');
                            if (field[0] == "Scan")
                            {
                                title = true;
                            }
                            IRow row = sheet.CreateRow(rowIndex++);
                            int column = 0;
                            for (int i = 0; i < field.Length; i++)
                            {
                                if (title && (i >= 2) && !FileExportColumnEnabled(index, i))
                                {
                                    continue;
                                }
                                object value = ConvertCsvToExcel.TypeConverter.TryConvert(field[i]);
                                ICell cell = row.CreateCell(column++);
                                if (value is double)
                                {
                                    cell.SetCellValue((double)value);
                                }
                                else if (value is long)
                                {
                                    cell.SetCellValue((long)value);
                                }
                                else
                                {
                                    cell.SetCellValue(value.ToString());
                                }
                            }
                        }
                    }

                    using (FileStream file = new FileStream(Global.FileExportSaveFilePath[index] + "\\" + Global.FileExportSaveFileName[index] + "_" + n + ((Global.FileExportExeclFormat[index] == 0) ? ".xls" : ".xlsx"), FileMode.Create, FileAccess.Write))
                    {
                        workbook.Write(file);
                    }
                    workbook.Close();

                    n++;
                    source = Global.FileExportLoadFilePath[index] + Global.FileExportLoadFileName[index] + "_" + n + Global.SaveFileNameExtension[index];
                }
                Global.FileExportTotalSubCount[index] = n;
                Global.FileExportOkFlag[index] = (n > 0);
            }
            catch (Exception)
            {
                // The menu handler reports a failed export.
                Global.FileExportOkFlag[index] = false;
            }
            Global.FileExportElapsedTime[index] = watch.ElapsedMilliseconds;
            Global.FileExportStartFlag[index] = false;
        }

        /// <summary>
        /// Whether column i (from 2 on) of the title and data lines goes into the export: column
        /// 2 + 2 * ch is the value and 3 + 2 * ch the alarm state of channel ch. Columns past the
        /// channels (slot temperatures) always go.
        /// </summary>
        private bool FileExportColumnEnabled(int index, int i)
        {
            int ch = (i - 2) / 2;
            if (ch >= Global.FileExportChannelDisplayTotalCount[index])
            {
                return true;
            }
            if (!Global.FileExportChannelDisplay[index, ch].Enable)
            {
                return false;
            }
            return ((i - 2) % 2 == 0) ? Global.FileExportMeasurValueFlag[index] : Global.FileExportAlarmStatusFlag[index];
        }
        #endregion
    }
}
