/*
 * Handles a group of main-form events for up to four instrument slots, numbered 0 to 3: localized
 * column headers on two scan-data grids, menu commands that open alarm and trend-chart windows,
 * language selection, keystroke filters on graph-scale and histogram inputs, buttons that open
 * each slot's log folder, and log-view paging. State is shared through static arrays and flags on
 * Global, indexed by slot, and through the persisted Settings.Default.Languare value.
 * Global.Languare selects the text everywhere: 1 gives Traditional Chinese, 2 gives Simplified
 * Chinese, and any other value gives English. Windows and folders open only after connection
 * checks or folder creation succeed, and those failures end in a localized message box followed by
 * two FormTopMost calls through Invoke. Paging works in two steps: LogViewCaluTotalPageN derives
 * the page count from the record count and page size, and the page textboxes accept only page
 * numbers within that count.
 */
#region using directives
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;

using System.Xml.Serialization;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

using NationalInstruments.Analysis.Math;

using System.Resources;

using System.Diagnostics.Tracing;
using DAQ_Data_Logger.Properties;

#endregion
namespace DAQ_Data_Logger
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs on every paint of the grid and rewrites the header font and all ten header texts
        /// from Global.Languare. A language change made through the menu therefore appears the next
        /// time the grid repaints, without rebuilding any columns. Case 1 uses the Traditional
        /// Chinese font and texts, case 2 the Simplified Chinese ones, and any other value English.
        /// The grid needs at least ten columns, because indexes 0 to 9 are written directly. Column
        /// 9 gets a single space as its header.
        /// </summary>
        private void ScanData3dataGridView_Paint(object sender, PaintEventArgs e)
        {
            switch (Global.Languare)
            {
                case 1:
                    ScanData3dataGridView.ColumnHeadersDefaultCellStyle.Font = Global.myFontCHT_9_75;
                    ScanData3dataGridView.Columns[0].HeaderText = "儀器";
                    ScanData3dataGridView.Columns[1].HeaderText = "通道";
                    ScanData3dataGridView.Columns[2].HeaderText = "功能";
                    ScanData3dataGridView.Columns[3].HeaderText = "資料";
                    ScanData3dataGridView.Columns[4].HeaderText = "警報";
                    ScanData3dataGridView.Columns[5].HeaderText = "最小值";
                    ScanData3dataGridView.Columns[6].HeaderText = "最大值";
                    ScanData3dataGridView.Columns[7].HeaderText = "平均";
                    ScanData3dataGridView.Columns[8].HeaderText = "峰對峰值";
                    ScanData3dataGridView.Columns[9].HeaderText = " ";
                    break;
                case 2:
                    // Case 2 switches to the Simplified Chinese font. Its header texts differ from
                    // case 1 only in character forms.
                    ScanData3dataGridView.ColumnHeadersDefaultCellStyle.Font = Global.myFontCHS_9_75;
                    ScanData3dataGridView.Columns[0].HeaderText = "仪器";
                    ScanData3dataGridView.Columns[1].HeaderText = "通道";
                    ScanData3dataGridView.Columns[2].HeaderText = "功能";
                    ScanData3dataGridView.Columns[3].HeaderText = "资料";
                    ScanData3dataGridView.Columns[4].HeaderText = "警报";
                    ScanData3dataGridView.Columns[5].HeaderText = "最小值";
                    ScanData3dataGridView.Columns[6].HeaderText = "最大值";
                    ScanData3dataGridView.Columns[7].HeaderText = "平均";
                    ScanData3dataGridView.Columns[8].HeaderText = "峰对峰值";
                    ScanData3dataGridView.Columns[9].HeaderText = " ";
                    break;
                default:
                    // Any Languare value other than 1 or 2 lands here, including the 0 that the
                    // English menu item stores.
                    ScanData3dataGridView.ColumnHeadersDefaultCellStyle.Font = Global.myFontArialN_9_75;
                    ScanData3dataGridView.Columns[0].HeaderText = "Instrument";
                    ScanData3dataGridView.Columns[1].HeaderText = "Channel";
                    ScanData3dataGridView.Columns[2].HeaderText = "Function";
                    ScanData3dataGridView.Columns[3].HeaderText = "Data";
                    ScanData3dataGridView.Columns[4].HeaderText = "Alarm";
                    ScanData3dataGridView.Columns[5].HeaderText = "Minimum";
                    ScanData3dataGridView.Columns[6].HeaderText = "Maximum";
                    ScanData3dataGridView.Columns[7].HeaderText = "Average";
                    ScanData3dataGridView.Columns[8].HeaderText = "Peak-Peak";
                    ScanData3dataGridView.Columns[9].HeaderText = " ";
                    break;
            }
        }

        /// <summary>
        /// Applies the same header localization as the third grid's paint handler to the fourth
        /// grid. The two handlers must be edited together to keep their headers matching.
        /// </summary>
        private void ScanData4dataGridView_Paint(object sender, PaintEventArgs e)
        {
            switch (Global.Languare)
            {
                case 1:
                    ScanData4dataGridView.ColumnHeadersDefaultCellStyle.Font = Global.myFontCHT_9_75;
                    ScanData4dataGridView.Columns[0].HeaderText = "儀器";
                    ScanData4dataGridView.Columns[1].HeaderText = "通道";
                    ScanData4dataGridView.Columns[2].HeaderText = "功能";
                    ScanData4dataGridView.Columns[3].HeaderText = "資料";
                    ScanData4dataGridView.Columns[4].HeaderText = "警報";
                    ScanData4dataGridView.Columns[5].HeaderText = "最小值";
                    ScanData4dataGridView.Columns[6].HeaderText = "最大值";
                    ScanData4dataGridView.Columns[7].HeaderText = "平均";
                    ScanData4dataGridView.Columns[8].HeaderText = "峰對峰值";
                    ScanData4dataGridView.Columns[9].HeaderText = " ";
                    break;
                case 2:
                    ScanData4dataGridView.ColumnHeadersDefaultCellStyle.Font = Global.myFontCHS_9_75;
                    ScanData4dataGridView.Columns[0].HeaderText = "仪器";
                    ScanData4dataGridView.Columns[1].HeaderText = "通道";
                    ScanData4dataGridView.Columns[2].HeaderText = "功能";
                    ScanData4dataGridView.Columns[3].HeaderText = "资料";
                    ScanData4dataGridView.Columns[4].HeaderText = "警报";
                    ScanData4dataGridView.Columns[5].HeaderText = "最小值";
                    ScanData4dataGridView.Columns[6].HeaderText = "最大值";
                    ScanData4dataGridView.Columns[7].HeaderText = "平均";
                    ScanData4dataGridView.Columns[8].HeaderText = "峰对峰值";
                    ScanData4dataGridView.Columns[9].HeaderText = " ";
                    break;
                default:
                    ScanData4dataGridView.ColumnHeadersDefaultCellStyle.Font = Global.myFontArialN_9_75;
                    ScanData4dataGridView.Columns[0].HeaderText = "Instrument";
                    ScanData4dataGridView.Columns[1].HeaderText = "Channel";
                    ScanData4dataGridView.Columns[2].HeaderText = "Function";
                    ScanData4dataGridView.Columns[3].HeaderText = "Data";
                    ScanData4dataGridView.Columns[4].HeaderText = "Alarm";
                    ScanData4dataGridView.Columns[5].HeaderText = "Minimum";
                    ScanData4dataGridView.Columns[6].HeaderText = "Maximum";
                    ScanData4dataGridView.Columns[7].HeaderText = "Average";
                    ScanData4dataGridView.Columns[8].HeaderText = "Peak-Peak";
                    ScanData4dataGridView.Columns[9].HeaderText = " ";
                    break;
            }
        }

        /// <summary>
        /// Double-clicking the read-count status label sets the first entry of ReadScanCountMax
        /// back to zero.
        /// </summary>
        private void ReadCounttoolStripStatusLabel_DoubleClick(object sender, EventArgs e)
        {
            ReadScanCountMax[0] = 0;
        }


        /// <summary>
        /// A single click does the same reset as the double-click handler above.
        /// </summary>
        private void ReadCounttoolStripStatusLabel_Click(object sender, EventArgs e)
        {
             ReadScanCountMax[0] = 0;
       }

        private void Slot1dataGridView_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
        }

        private void ScanDatadataGridView_SelectionChanged(object sender, EventArgs e)
        {
            if (ScanData1dataGridView.Focused != true)
            {
                return;
            }

            DataGridViewCell SelectCell = (DataGridViewCell)ScanData1dataGridView.CurrentCell;
          }

        /// <summary>
        /// Opens a new modeless alarm window on each click, with no limit on how many can be open
        /// at once. Two checks gate it: first the product-model flag for slot 0 or demo mode, then
        /// the connection flag for slot 0. If either check fails, control falls through to the
        /// localized connect-first message.
        /// </summary>
        private void AddAlarmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((Global.ProductModelOkFlag[0] == true)||(Global.DemoTest == true))
            {
                if (Global.ConnectFlag[0] == true)
                {
                    AlarmDisplay MessageDialog;
                    MessageDialog = new AlarmDisplay();             
                    // The counter is raised before it is read, so the first window is titled
                    // Alarm1, the second Alarm2, and so on. This handler never lowers the counter.
                    Global.AlarmWindowCount[0]++;
                    MessageDialog.Text = "Alarm" + Global.AlarmWindowCount[0].ToString();
                    MessageDialog.Show();
                    return;
                }
            }
            // Reached only when the model/demo check or the connection check fails.
            switch (Global.Languare)
            {
                case 1:
                    System.Windows.Forms.MessageBox.Show("請先連線", "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    break;
                case 2:
                    System.Windows.Forms.MessageBox.Show("请先联机", "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    break;
                default:
                    System.Windows.Forms.MessageBox.Show("Please Connect", "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    break;
            }
            // Invoke runs FormTopMost synchronously on the form's thread, first with true and then
            // with false. Because MessageBox.Show blocks, this pair runs only after the user has
            // closed the message.
            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            return;
        }

        /// <summary>
        /// Opens the trend-chart information window and uses TrendChartInfoWindowCount[0] to allow
        /// only one at a time. The same model-or-demo and connection checks as the alarm command
        /// apply. A count of 0 opens the window, and any other count shows an already-open notice
        /// instead.
        /// </summary>
        private void trendChartInfoWindowsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((Global.ProductModelOkFlag[0] == true) || (Global.DemoTest == true))
            {
                if (Global.ConnectFlag[0] == true)
                {
                    if (Global.TrendChartInfoWindowCount[0]==0)
                    {
                        TrendChartInfoDisplay TrendChartInfoDialog;
                        // The count is raised before the window is created and shown. This handler
                        // only raises it, so a new window can open here only after the count has
                        // been set back to 0.
                        Global.TrendChartInfoWindowCount[0]++;
                        TrendChartInfoDialog = new TrendChartInfoDisplay();
                        TrendChartInfoDialog.Text = "TrendChart Information";
                        TrendChartInfoDialog.Show();
                    }
                    else
                    {
                        switch (Global.Languare)
                        {
                            case 1:
                                System.Windows.Forms.MessageBox.Show("視窗已經開啟", "資訊", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                break;
                            case 2:
                                System.Windows.Forms.MessageBox.Show("窗口已经开启", "信息", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                break;
                            default:
                                System.Windows.Forms.MessageBox.Show("The window is already open", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                break;
                        }
                    }
                    // Returning here keeps both the open path and the already-open path away from
                    // the connect-first message below.
                    return;
                }
            }
            switch (Global.Languare)
            {
                case 1:
                    System.Windows.Forms.MessageBox.Show("請先連線", "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    break;
                case 2:
                    System.Windows.Forms.MessageBox.Show("请先联机", "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    break;
                default:
                    System.Windows.Forms.MessageBox.Show("Please Connect", "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    break;
            }
            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            return;
        }

        private void imageToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        #region language

        /// <summary>
        /// Each language item stores its code in Global.Languare (0 English, 1 Traditional Chinese,
        /// 2 Simplified Chinese) and copies it into the user setting. It then raises
        /// LanguareRefreshOnceFlag and writes the settings out through Settings.Default.Save. The
        /// paint handlers and message boxes in this form read Global.Languare directly, so they
        /// switch language on their next use.
        /// </summary>
        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Global.Languare = 0;
            Settings.Default.Languare = Global.Languare;
            Global.LanguareRefreshOnceFlag = true;
            Settings.Default.Save();
            return;
        }

        /// <summary>
        /// Same sequence as the English item, storing code 1.
        /// </summary>
        private void chineseCHTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Global.Languare = 1;
            Settings.Default.Languare = Global.Languare;
            Global.LanguareRefreshOnceFlag = true;
            Settings.Default.Save();
            return;
        }

        /// <summary>
        /// Same sequence as the English item, storing code 2.
        /// </summary>
        private void chineseCHSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Global.Languare = 2;
            Settings.Default.Languare = Global.Languare;
            Global.LanguareRefreshOnceFlag = true;
            Settings.Default.Save();
            return;
        }
        #endregion

        /// <summary>
        /// Lets through only characters that can appear in a number written in plain or exponent
        /// form: digits, '.', 'e', 'E', '+', '-' and backspace (char 8). Setting Handled to true
        /// keeps any other key from reaching the textbox. The filter checks single characters, not
        /// their order, so parsing the final text is left to the code that reads the box.
        /// </summary>
        private void GraphXScaleLowScaleTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            Boolean YesOrNoFlag = false;
            // Example: typing 1.5e-3 passes every key, while a letter such as 'x' or a comma is
            // swallowed.
            if (char.IsNumber(e.KeyChar) || (e.KeyChar == '.') || (e.KeyChar == 'e') || (e.KeyChar == 'E') || (e.KeyChar == '+') || (e.KeyChar == '-') || (e.KeyChar == 8))
            {
                YesOrNoFlag = true;
            }
            else
            {
                YesOrNoFlag = false;
            }
            if (YesOrNoFlag == false)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same numeric filter as the X-scale low textbox.
        /// </summary>
        private void GraphXScaleHighScaleTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            Boolean YesOrNoFlag = false;
            if (char.IsNumber(e.KeyChar) || (e.KeyChar == '.') || (e.KeyChar == 'e') || (e.KeyChar == 'E') || (e.KeyChar == '+') || (e.KeyChar == '-') || (e.KeyChar == 8))
            {
                YesOrNoFlag = true;
            }
            else
            {
                YesOrNoFlag = false;
            }
            if (YesOrNoFlag == false)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same numeric filter as the X-scale textboxes, applied to the primary Y-scale low value.
        /// </summary>
        private void GraphPriYScaleLowScaleTextBox_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            Boolean YesOrNoFlag = false;
            if (char.IsNumber(e.KeyChar) || (e.KeyChar == '.') || (e.KeyChar == 'e') || (e.KeyChar == 'E') || (e.KeyChar == '+') || (e.KeyChar == '-') || (e.KeyChar == 8))
            {
                YesOrNoFlag = true;
            }
            else
            {
                YesOrNoFlag = false;
            }
            if (YesOrNoFlag == false)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same numeric filter again, applied to the primary Y-scale high value.
        /// </summary>
        private void GraphPriYScaleHighScaleTextBox_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            Boolean YesOrNoFlag = false;
            if (char.IsNumber(e.KeyChar) || (e.KeyChar == '.') || (e.KeyChar == 'e') || (e.KeyChar == 'E') || (e.KeyChar == '+') || (e.KeyChar == '-') || (e.KeyChar == 8))
            {
                YesOrNoFlag = true;
            }
            else
            {
                YesOrNoFlag = false;
            }
            if (YesOrNoFlag == false)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// A stricter filter than the scale boxes: only digits and backspace pass, so a sign,
        /// decimal point or exponent can't be typed into the bin count.
        /// </summary>
        private void HistogramBinsNumericUpDown_KeyPress(object sender, KeyPressEventArgs e)
        {
            Boolean YesOrNoFlag = false;
            if (char.IsNumber(e.KeyChar) || (e.KeyChar == 8))
            {
                YesOrNoFlag = true;
            }
            else
            {
                YesOrNoFlag = false;
            }
            if (YesOrNoFlag == false)
            {
                e.Handled = true;
            }
        }

          /// <summary>
          /// Opens the log folder for instrument index 0 in Explorer, creating it first when
          /// needed. Demo mode uses the DAQ-Demo folder. A null vendor name uses the PelneTra
          /// folder. Otherwise the vendor name itself becomes a folder name.
          /// </summary>
          private void Directory1Button_Click(object sender, EventArgs e)
        {
            // The path starts as null. It is read only after the try completes, and every path
            // through the try either assigns it or leaves through the catch's return.
            string DataLogDirectory = null;
          //建立檔案目錄
            try
            {
                // Demo mode is checked first, so in demo mode the vendor name is ignored even when
                // one is set.
                if (Global.DemoTest == true)
                {
                    DataLogDirectory = Global.PersonalFilePath[0] + "\\DAQ-Demo\\DAQ-Data Logger\\";
                }
                else if (Global.VendorName[0] == null)
                {
                    DataLogDirectory = Global.PersonalFilePath[0] + "\\PelneTra\\DAQ-Data Logger\\";
                }
                else
                {
                    // Example: with personal path P and vendor name V, the folder becomes
                    // P\V\DAQ-Data Logger\, ending in a backslash.
                    DataLogDirectory = Global.PersonalFilePath[0] + "\\" + Global.VendorName[0] + "\\DAQ-Data Logger\\";
                }

                // Directory.CreateDirectory also builds any missing parent folders, so a fresh
                // personal path gets the vendor folder and the logger folder in one call.
                if (Directory.Exists(DataLogDirectory) == false)
                {
                    Directory.CreateDirectory(DataLogDirectory);
                }
            }
            catch (Exception ex)
            {
                // Any failure while building the path or creating the folder, such as an access
                // error or characters not allowed in a path, shows its message under a localized
                // caption. The method then returns before the folder is opened.
                switch (Global.Languare)
                {
                    case 1:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                    case 2:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                    default:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                }

                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                return;
            }

            // Process.Start on a folder path opens it in the shell's file browser. It is reached
            // only when the folder exists or was just created.
            System.Diagnostics.Process.Start(DataLogDirectory);
        }

        /// <summary>
        /// Same steps as Directory1Button_Click, using slot index 1 for both PersonalFilePath and
        /// VendorName.
        /// </summary>
        private void Directory2Button_Click(object sender, EventArgs e)
        {
            string DataLogDirectory = null;
            //建立檔案目錄
            try
            {
                if (Global.DemoTest == true)
                {
                    DataLogDirectory = Global.PersonalFilePath[1] + "\\DAQ-Demo\\DAQ-Data Logger\\";
                }
                else if (Global.VendorName[1] == null)
                {
                    DataLogDirectory = Global.PersonalFilePath[1] + "\\PelneTra\\DAQ-Data Logger\\";
                }
                else
                {
                    DataLogDirectory = Global.PersonalFilePath[1] + "\\" + Global.VendorName[1] + "\\DAQ-Data Logger\\";
                }

                if (Directory.Exists(DataLogDirectory) == false)
                {
                    Directory.CreateDirectory(DataLogDirectory);
                }
            }
            catch (Exception ex)
            {
                switch (Global.Languare)
                {
                    case 1:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                    case 2:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                    default:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                return;
            }

            System.Diagnostics.Process.Start(DataLogDirectory);
        }
        /// <summary>
        /// Same steps as Directory1Button_Click, using slot index 2 for both PersonalFilePath and
        /// VendorName.
        /// </summary>
        private void Directory3Button_Click(object sender, EventArgs e)
        {
            string DataLogDirectory = null;
            //建立檔案目錄
            try
            {
                if (Global.DemoTest == true)
                {
                    DataLogDirectory = Global.PersonalFilePath[2] + "\\DAQ-Demo\\DAQ-Data Logger\\";
                }
                else if (Global.VendorName[2] == null)
                {
                    DataLogDirectory = Global.PersonalFilePath[2] + "\\PelneTra\\DAQ-Data Logger\\";
                }
                else
                {
                    DataLogDirectory = Global.PersonalFilePath[2] + "\\" + Global.VendorName[2] + "\\DAQ-Data Logger\\";
                }

                if (Directory.Exists(DataLogDirectory) == false)
                {
                    Directory.CreateDirectory(DataLogDirectory);
                }
            }
            catch (Exception ex)
            {
                switch (Global.Languare)
                {
                    case 1:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                    case 2:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                    default:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                return;
            }

            System.Diagnostics.Process.Start(DataLogDirectory);
        }

        /// <summary>
        /// Same steps as Directory1Button_Click, using slot index 3 for both PersonalFilePath and
        /// VendorName.
        /// </summary>
        private void Directory4Button_Click(object sender, EventArgs e)
        {
            string DataLogDirectory = null;
            //建立檔案目錄
            try
            {
                if (Global.DemoTest == true)
                {
                    DataLogDirectory = Global.PersonalFilePath[3] + "\\DAQ-Demo\\DAQ-Data Logger\\";
                }
                else if (Global.VendorName[3] == null)
                {
                    DataLogDirectory = Global.PersonalFilePath[3] + "\\PelneTra\\DAQ-Data Logger\\";
                }
                else
                {
                    DataLogDirectory = Global.PersonalFilePath[3] + "\\" + Global.VendorName[3] + "\\DAQ-Data Logger\\";
                }

                if (Directory.Exists(DataLogDirectory) == false)
                {
                    Directory.CreateDirectory(DataLogDirectory);
                }
            }
            catch (Exception ex)
            {
                switch (Global.Languare)
                {
                    case 1:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                    case 2:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                    default:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                return;
            }

            System.Diagnostics.Process.Start(DataLogDirectory);
        }

        /// <summary>
        /// Computes the page count for slot 0 as a ceiling division of the record count by the page
        /// size. For example, 25 records at 10 per page give 25/10 = 2 with remainder 5, so 3
        /// pages; 20 records give exactly 2; 0 records give 0 pages. The page size is the divisor,
        /// so it must be nonzero whenever this runs.
        /// </summary>
        private void LogViewCaluTotalPage1()
        {
            Global.DataLogViewTotalPage[0] = Global.DataLogViewTotalNumber[0] / Global.DataLogViewOncePageMaxNumber[0];
            if ((Global.DataLogViewTotalNumber[0] % Global.DataLogViewOncePageMaxNumber[0]) != 0)
            {
                Global.DataLogViewTotalPage[0] = Global.DataLogViewTotalPage[0] + 1;
            }
            // The refresh flag is raised only when the count differs from the last saved count, so
            // repeated calls with unchanged totals leave the flag as it is.
            if (Global.DataLogViewTotalPageSave[0] != Global.DataLogViewTotalPage[0])
            {
                Global.DataLogViewTotalPageSave[0] = Global.DataLogViewTotalPage[0];
                Global.DataLogViewTotalPageRefreshFlag[0] = true;
            }
        }

        /// <summary>
        /// Same page-count calculation and change detection as LogViewCaluTotalPage1, using slot
        /// index 1.
        /// </summary>
        private void LogViewCaluTotalPage2()
        {
            Global.DataLogViewTotalPage[1] = Global.DataLogViewTotalNumber[1] / Global.DataLogViewOncePageMaxNumber[1];
            if ((Global.DataLogViewTotalNumber[1] % Global.DataLogViewOncePageMaxNumber[1]) != 0)
            {
                Global.DataLogViewTotalPage[1] = Global.DataLogViewTotalPage[1] + 1;
            }
            if (Global.DataLogViewTotalPageSave[1] != Global.DataLogViewTotalPage[1])
            {
                Global.DataLogViewTotalPageSave[1] = Global.DataLogViewTotalPage[1];
                Global.DataLogViewTotalPageRefreshFlag[1] = true;
            }
        }

        /// <summary>
        /// Same page-count calculation and change detection as LogViewCaluTotalPage1, using slot
        /// index 2.
        /// </summary>
        private void LogViewCaluTotalPage3()
        {
            Global.DataLogViewTotalPage[2] = Global.DataLogViewTotalNumber[2] / Global.DataLogViewOncePageMaxNumber[2];
            if ((Global.DataLogViewTotalNumber[2] % Global.DataLogViewOncePageMaxNumber[2]) != 0)
            {
                Global.DataLogViewTotalPage[2] = Global.DataLogViewTotalPage[2] + 1;
            }
            if (Global.DataLogViewTotalPageSave[2] != Global.DataLogViewTotalPage[2])
            {
                Global.DataLogViewTotalPageSave[2] = Global.DataLogViewTotalPage[2];
                Global.DataLogViewTotalPageRefreshFlag[2] = true;
            }
        }

        /// <summary>
        /// Same page-count calculation and change detection as LogViewCaluTotalPage1, using slot
        /// index 3.
        /// </summary>
        private void LogViewCaluTotalPage4()
        {
            Global.DataLogViewTotalPage[3] = Global.DataLogViewTotalNumber[3] / Global.DataLogViewOncePageMaxNumber[3];
            if ((Global.DataLogViewTotalNumber[3] % Global.DataLogViewOncePageMaxNumber[3]) != 0)
            {
                Global.DataLogViewTotalPage[3] = Global.DataLogViewTotalPage[3] + 1;
            }
            if (Global.DataLogViewTotalPageSave[3] != Global.DataLogViewTotalPage[3])
            {
                Global.DataLogViewTotalPageSave[3] = Global.DataLogViewTotalPage[3];
                Global.DataLogViewTotalPageRefreshFlag[3] = true;
            }
        }

        /// <summary>
        /// Applies a page number typed into the slot 0 page box when Enter is pressed; other keys
        /// pass through untouched. A number from 1 to DataLogViewTotalPage[0] becomes the current
        /// page and is written back in en-US form to this box and its twin,
        /// LogViewPage1ToolStripTextBox1. Any other input puts the current page back into both
        /// boxes. Example: with 3 total pages, entering 2 moves to page 2, while 0 or 5 restores
        /// the old number. With 0 total pages, no entry is accepted.
        /// </summary>
        private void LogViewPageToolStripTextBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            long ReadPage = 0;

            if (e.KeyChar == '\r')//press enter key
            {
                try
                {
                    // Int64.Parse uses the current culture and accepts surrounding spaces and a
                    // leading sign, so ' +2 ' reads as 2. Empty or non-numeric text throws
                    // FormatException. A number beyond the range of long throws OverflowException,
                    // which the general handler below catches.
                    ReadPage = Int64.Parse(LogViewPageToolStripTextBox1.Text);
                    if ((ReadPage > 0) && (ReadPage <= Global.DataLogViewTotalPage[0]))
                    {
                        Global.DataLogViewPage[0] = ReadPage;
                        // Writing the parsed value back normalizes the text, so ' 02' becomes '2',
                        // and the twin box is set to show the same page.
                        LogViewPageToolStripTextBox1.Text = Global.DataLogViewPage[0].ToString(new System.Globalization.CultureInfo("en-US"));
                        LogViewPage1ToolStripTextBox1.Text = LogViewPageToolStripTextBox1.Text;
                        // StartLogViewJob1(false) is called only while DataLogViewStartFlag[0] is
                        // false. When the flag is true, this handler just stores the new page in
                        // DataLogViewPage[0].
                        if (Global.DataLogViewStartFlag[0] == false)
                        {
                            StartLogViewJob1(false);
                        }
                    }
                    else 
                    {
                        // Out-of-range numbers are dropped without any message; only the text in
                        // both boxes is restored.
                        LogViewPageToolStripTextBox1.Text = Global.DataLogViewPage[0].ToString(new System.Globalization.CultureInfo("en-US"));
                        LogViewPage1ToolStripTextBox1.Text = LogViewPageToolStripTextBox1.Text;
                    }
                }
                catch (FormatException)
                {
                    // Text that isn't an integer gets a fixed localized unable-to-convert message
                    // instead of the exception text. This catch must stay ahead of the general
                    // Exception catch, because C# rejects a more specific catch placed after a
                    // general one.
                    switch (Global.Languare)
                    {
                        case 1:
                            System.Windows.Forms.MessageBox.Show("無法轉換", "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            break;
                        case 2:
                            System.Windows.Forms.MessageBox.Show("无法转换", "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            break;
                        default:
                            System.Windows.Forms.MessageBox.Show("Unable to convert", "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            break;
                    }
                    LogViewPageToolStripTextBox1.Text = Global.DataLogViewPage[0].ToString(new System.Globalization.CultureInfo("en-US"));
                    LogViewPage1ToolStripTextBox1.Text = LogViewPageToolStripTextBox1.Text;
                }
                catch (Exception ex)
                {
                    // Other exceptions, including overflow and any thrown by StartLogViewJob1,
                    // show their own message. Both boxes are then reset to the stored page, which
                    // already holds the new number if the failure came from StartLogViewJob1.
                    switch (Global.Languare)
                    {
                        case 1:
                            System.Windows.Forms.MessageBox.Show(ex.Message, "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            break;
                        case 2:
                            System.Windows.Forms.MessageBox.Show(ex.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            break;
                        default:
                            System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            break;
                    }
                    LogViewPageToolStripTextBox1.Text = Global.DataLogViewPage[0].ToString(new System.Globalization.CultureInfo("en-US"));
                    LogViewPage1ToolStripTextBox1.Text = LogViewPageToolStripTextBox1.Text;
                }
            }
        }

        /// <summary>
        /// Same Enter-key page entry as the slot 0 box, using index 1, its twin box
        /// LogViewPage1ToolStripTextBox2 and StartLogViewJob2.
        /// </summary>
        private void LogViewPageToolStripTextBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            long ReadPage = 0;

            if (e.KeyChar == '\r')//press enter key
            {
                try
                {
                    ReadPage = Int64.Parse(LogViewPageToolStripTextBox2.Text);
                    if ((ReadPage > 0) && (ReadPage <= Global.DataLogViewTotalPage[1]))
                    {
                        Global.DataLogViewPage[1] = ReadPage;
                        LogViewPageToolStripTextBox2.Text = Global.DataLogViewPage[1].ToString(new System.Globalization.CultureInfo("en-US"));
                        LogViewPage1ToolStripTextBox2.Text = LogViewPageToolStripTextBox2.Text;
                        // As in the slot 0 box, the job starts only while the start flag for this
                        // slot is false.
                        if (Global.DataLogViewStartFlag[1] == false)
                        {
                            StartLogViewJob2(false);
                        }
                    }
                    else
                    {
                        LogViewPageToolStripTextBox2.Text = Global.DataLogViewPage[1].ToString(new System.Globalization.CultureInfo("en-US"));
                        LogViewPage1ToolStripTextBox2.Text = LogViewPageToolStripTextBox2.Text;
                    }
                }
                catch (FormatException)
                {
                    // A parse failure gets the fixed localized message, and the last valid page is
                    // then restored to both boxes.
                    switch (Global.Languare)
                    {
                        case 1:
                            System.Windows.Forms.MessageBox.Show("無法轉換", "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            break;
                        case 2:
                            System.Windows.Forms.MessageBox.Show("无法转换", "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            break;
                        default:
                            System.Windows.Forms.MessageBox.Show("Unable to convert", "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            break;
                    }
                    LogViewPageToolStripTextBox2.Text = Global.DataLogViewPage[1].ToString(new System.Globalization.CultureInfo("en-US"));
                    LogViewPage1ToolStripTextBox2.Text = LogViewPageToolStripTextBox2.Text;
                }
                catch (Exception ex)
                {
                    switch (Global.Languare)
                    {
                        case 1:
                            System.Windows.Forms.MessageBox.Show(ex.Message, "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            break;
                        case 2:
                            System.Windows.Forms.MessageBox.Show(ex.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            break;
                        default:
                            System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            break;
                    }
                    LogViewPageToolStripTextBox2.Text = Global.DataLogViewPage[1].ToString(new System.Globalization.CultureInfo("en-US"));
                    LogViewPage1ToolStripTextBox2.Text = LogViewPageToolStripTextBox2.Text;
                }
            }
        }

        /// <summary>
        /// Same Enter-key page entry as the slot 0 box, using index 2, its twin box
        /// LogViewPage1ToolStripTextBox3 and StartLogViewJob3.
        /// </summary>
        private void LogViewPageToolStripTextBox3_KeyPress(object sender, KeyPressEventArgs e)
        {
            long ReadPage = 0;

            if (e.KeyChar == '\r')//press enter key
            {
                try
                {
                    ReadPage = Int64.Parse(LogViewPageToolStripTextBox3.Text);
                    // Valid pages run from 1 up to DataLogViewTotalPage[2], the value
                    // LogViewCaluTotalPage3 computes for this slot.
                    if ((ReadPage > 0) && (ReadPage <= Global.DataLogViewTotalPage[2]))
                    {
                        Global.DataLogViewPage[2] = ReadPage;
                        LogViewPageToolStripTextBox3.Text = Global.DataLogViewPage[2].ToString(new System.Globalization.CultureInfo("en-US"));
                        LogViewPage1ToolStripTextBox3.Text = LogViewPageToolStripTextBox3.Text;
                        // The job for slot index 2 starts only while its start flag is false.
                        // Otherwise only DataLogViewPage[2] changes.
                        if (Global.DataLogViewStartFlag[2] == false)
                        {
                            StartLogViewJob3(false);
                        }
                    }
                    else
                    {
                        LogViewPageToolStripTextBox3.Text = Global.DataLogViewPage[2].ToString(new System.Globalization.CultureInfo("en-US"));
                        LogViewPage1ToolStripTextBox3.Text = LogViewPageToolStripTextBox3.Text;
                    }
                }
                catch (FormatException)
                {
                    switch (Global.Languare)
                    {
                        case 1:
                            System.Windows.Forms.MessageBox.Show("無法轉換", "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            break;
                        case 2:
                            System.Windows.Forms.MessageBox.Show("无法转换", "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            break;
                        default:
                            System.Windows.Forms.MessageBox.Show("Unable to convert", "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            break;
                    }
                    LogViewPageToolStripTextBox3.Text = Global.DataLogViewPage[2].ToString(new System.Globalization.CultureInfo("en-US"));
                    LogViewPage1ToolStripTextBox3.Text = LogViewPageToolStripTextBox3.Text;
                }
                catch (Exception ex)
                {
                    // Any non-format failure shows its own exception text under a localized
                    // caption before both boxes are reset to DataLogViewPage[2].
                    switch (Global.Languare)
                    {
                        case 1:
                            System.Windows.Forms.MessageBox.Show(ex.Message, "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            break;
                        case 2:
                            System.Windows.Forms.MessageBox.Show(ex.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            break;
                        default:
                            System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            break;
                    }
                    LogViewPageToolStripTextBox3.Text = Global.DataLogViewPage[2].ToString(new System.Globalization.CultureInfo("en-US"));
                    LogViewPage1ToolStripTextBox3.Text = LogViewPageToolStripTextBox3.Text;
                }
            }
        }
    }
}
