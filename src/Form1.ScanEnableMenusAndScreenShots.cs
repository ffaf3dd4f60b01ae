/*
 * Event handlers of the main form that turn user actions into shared state in the static Global
 * class and into on-screen output. Four auto-gain combo boxes each write one slot of
 * Global.AutoGainEnable and Global.AutoGainUseSpeed. Four screenshot buttons each copy one
 * waveform graph from the screen into a bitmap and save it through the shared saveFileDialog1,
 * starting in a folder built from Global.PersonalFilePath, Global.VendorName and Global.DemoTest.
 * The instrument tab control only accepts tabs whose Global.ConnectFlag entry is set, falls back
 * to the tab stored in Global.ScanMeasureMoreInstrumentIndex, and paints its own tab headers. A
 * status label cycles Global.IDNIndex through the connected instruments, and Global.Languare picks
 * Traditional Chinese, Simplified Chinese or English text for messages, menu captions and fonts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NationalInstruments.UI;
using System.Data.SqlClient;
using System.IO;


namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        private void ScanEnableToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void ScanDisableToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void MonitorChanneltoolStripComboBox_DropDown(object sender, EventArgs e)
        {
        }

        private void ScanStartDateTimePicker_ValueChanged_1(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Maps the first channel's combo box index to its auto-gain flag and speed code in slot 0
        /// of the Global arrays; the next three handlers repeat the same table for slots 1 to 3.
        /// Off, and any unlisted index including -1 when the selection is cleared, disable auto
        /// gain but still store speed 2, the same code FAST stores. Example: index 4 (MED) sets
        /// AutoGainEnable[0] to true and AutoGainUseSpeed[0] to 3.
        /// </summary>
        private void AutoGainUseSpeed1ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For every enabled choice the speed code is one less than the combo index: indexes 1
            // to 5 give codes 0 (Auto) to 4 (SLOW).
            switch (AutoGainUseSpeed1ComboBox.SelectedIndex)
            {
                case 0://Off
                    Global.AutoGainEnable[0] = false;
                    Global.AutoGainUseSpeed[0] = 2;
                    break;
                case 1://Auto
                    Global.AutoGainEnable[0] = true;
                    Global.AutoGainUseSpeed[0] = 0;
                    break;
                case 2://Fastest
                    Global.AutoGainEnable[0] = true;
                    Global.AutoGainUseSpeed[0] = 1;
                    break;
                case 3://FAST
                    Global.AutoGainEnable[0] = true;
                    Global.AutoGainUseSpeed[0] = 2;
                    break;
                case 4://MED
                    Global.AutoGainEnable[0] = true;
                    Global.AutoGainUseSpeed[0] = 3;
                    break;
                case 5://SLOW
                    Global.AutoGainEnable[0] = true;
                    Global.AutoGainUseSpeed[0] = 4;
                    break;
                // The default branch writes the same pair as Off, so every path through this
                // switch sets both array entries and none keeps a value from an earlier selection.
                default://Off
                    Global.AutoGainEnable[0] = false;
                    Global.AutoGainUseSpeed[0] = 2;
                    break;
            }
        }

        /// <summary>
        /// Same mapping as the first channel's handler, written to slot 1; the combo box and the
        /// array slot it writes have to stay paired when this table is edited.
        /// </summary>
        private void AutoGainUseSpeed2ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (AutoGainUseSpeed2ComboBox.SelectedIndex)
            {
                case 0://Off
                    Global.AutoGainEnable[1] = false;
                    Global.AutoGainUseSpeed[1] = 2;
                    break;
                case 1://Auto
                    Global.AutoGainEnable[1] = true;
                    Global.AutoGainUseSpeed[1] = 0;
                    break;
                case 2://Fastest
                    Global.AutoGainEnable[1] = true;
                    Global.AutoGainUseSpeed[1] = 1;
                    break;
                case 3://FAST
                    Global.AutoGainEnable[1] = true;
                    Global.AutoGainUseSpeed[1] = 2;
                    break;
                case 4://MED
                    Global.AutoGainEnable[1] = true;
                    Global.AutoGainUseSpeed[1] = 3;
                    break;
                case 5://SLOW
                    Global.AutoGainEnable[1] = true;
                    Global.AutoGainUseSpeed[1] = 4;
                    break;
                default://Off
                    Global.AutoGainEnable[1] = false;
                    Global.AutoGainUseSpeed[1] = 2;
                    break;
            }
        }

        /// <summary>
        /// Same mapping again for the third combo box, written to slot 2 of both Global arrays.
        /// </summary>
        private void AutoGainUseSpeed3ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (AutoGainUseSpeed3ComboBox.SelectedIndex)
            {
                case 0://Off
                    Global.AutoGainEnable[2] = false;
                    Global.AutoGainUseSpeed[2] = 2;
                    break;
                case 1://Auto
                    Global.AutoGainEnable[2] = true;
                    Global.AutoGainUseSpeed[2] = 0;
                    break;
                case 2://Fastest
                    Global.AutoGainEnable[2] = true;
                    Global.AutoGainUseSpeed[2] = 1;
                    break;
                case 3://FAST
                    Global.AutoGainEnable[2] = true;
                    Global.AutoGainUseSpeed[2] = 2;
                    break;
                case 4://MED
                    Global.AutoGainEnable[2] = true;
                    Global.AutoGainUseSpeed[2] = 3;
                    break;
                case 5://SLOW
                    Global.AutoGainEnable[2] = true;
                    Global.AutoGainUseSpeed[2] = 4;
                    break;
                default://Off
                    Global.AutoGainEnable[2] = false;
                    Global.AutoGainUseSpeed[2] = 2;
                    break;
            }
        }

        /// <summary>
        /// Same mapping for the fourth combo box, written to slot 3 of both Global arrays.
        /// </summary>
        private void AutoGainUseSpeed4ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (AutoGainUseSpeed4ComboBox.SelectedIndex)
            {
                case 0://Off
                    Global.AutoGainEnable[3] = false;
                    Global.AutoGainUseSpeed[3] = 2;
                    break;
                case 1://Auto
                    Global.AutoGainEnable[3] = true;
                    Global.AutoGainUseSpeed[3] = 0;
                    break;
                case 2://Fastest
                    Global.AutoGainEnable[3] = true;
                    Global.AutoGainUseSpeed[3] = 1;
                    break;
                case 3://FAST
                    Global.AutoGainEnable[3] = true;
                    Global.AutoGainUseSpeed[3] = 2;
                    break;
                case 4://MED
                    Global.AutoGainEnable[3] = true;
                    Global.AutoGainUseSpeed[3] = 3;
                    break;
                case 5://SLOW
                    Global.AutoGainEnable[3] = true;
                    Global.AutoGainUseSpeed[3] = 4;
                    break;
                default://Off
                    Global.AutoGainEnable[3] = false;
                    Global.AutoGainUseSpeed[3] = 2;
                    break;
            }
        }

        /// <summary>
        /// Captures waveformGraph1 as it currently appears on screen and saves it to a file the
        /// user picks. The pixels come from the screen rather than from the control's own drawing,
        /// so any window covering the graph at that moment is captured too. For that reason the
        /// capture runs before the save dialog opens; taking it afterwards could catch the dialog
        /// itself.
        /// </summary>
        private void ScreenShot1Button_Click(object sender, EventArgs e)
        {
            try
            {
                //將螢幕內容匯出
                Point P = new Point(0, 0);
                // Converts the graph's client origin (0,0) to screen coordinates, the source point
                // CopyFromScreen needs. If the graph's client area begins 110 px right and 220 px
                // down from the screen origin, P becomes (110,220).
                P = waveformGraph1.PointToScreen(P);//判斷要截圖的圖片介面位置
                // The bitmap takes the control's Width and Height, and the copy below uses the
                // same size, so the copied block fills it exactly from its top-left corner.
                Bitmap bmp = new Bitmap(waveformGraph1.Width, waveformGraph1.Height);//設定要截圖介面的寬和高
                Graphics g = System.Drawing.Graphics.FromImage(bmp); //調用繪圖函數
                // Copies a screen block the size of the graph, starting at P, into the bitmap at
                // (0,0).
                g.CopyFromScreen(new Point(P.X, P.Y), new Point(0, 0), new Size(waveformGraph1.Width, waveformGraph1.Height));//起始點位置抓取（bmp） 
                IntPtr dc1 = g.GetHdc();//獲取與此圖形關聯的設備上下文的句柄
                g.ReleaseHdc(dc1);

                string tmp;
                // Demo mode is tested first, so it decides the folder even when a vendor name is
                // set.
                if (Global.DemoTest == true)
                {
                    // Demo folder under PersonalFilePath[0]; all three branches end in DAQ-Data
                    // Logger\Waveform\ with a trailing backslash.
                    tmp = Global.PersonalFilePath[0] + "\\DAQ-Demo\\DAQ-Data Logger\\Waveform\\";
                }
                else if (Global.VendorName[0] == null)
                {
                    // A null vendor name for this instrument falls back to the fixed PelneTra
                    // folder name.
                    tmp = Global.PersonalFilePath[0] + "\\PelneTra\\DAQ-Data Logger\\Waveform\\";
                }
                else
                {
                    // Otherwise the vendor name becomes a folder level. Example:
                    // PersonalFilePath[0] "C:\Data" and vendor name "Vendor" give
                    // C:\Data\Vendor\DAQ-Data Logger\Waveform\.
                    tmp = Global.PersonalFilePath[0] + "\\" + Global.VendorName[0] + "\\DAQ-Data Logger\\Waveform\\";
                }

                //提醒是否要存檔
                if (!Directory.Exists(tmp))//資料夾判斷&創立
                {
                    // The folder is created before the dialog opens so InitialDirectory points at
                    // an existing folder. CreateDirectory also builds any missing parent folders,
                    // and a failure here lands in the catch below.
                    Directory.CreateDirectory(tmp);
                }
                // Directory, filter and title are set on every click, because each button sets its
                // own InitialDirectory on this same dialog.
                saveFileDialog1.InitialDirectory = tmp;
                // The filter pairs display text with a pattern, separated by '|', so the dialog
                // offers only *.jpg.
                saveFileDialog1.Filter = "JPG files (*.jpg)|*.jpg";
                saveFileDialog1.Title = "Save Waveform File";
                // ShowDialog blocks until the user closes the dialog; the bitmap captured above
                // stays in memory until then.
                bool saved = saveFileDialog1.ShowDialog() == DialogResult.OK;
                // The bitmap is saved only when the dialog returns OK and saveFileDialog1
                // holds a non-empty FileName, and that dialog is shared by all four screenshot
                // buttons.
                if (saved && saveFileDialog1.FileName != "")
                {
                    String Path = saveFileDialog1.FileName;
                    // The dialog's own overwrite prompt, which a SaveFileDialog shows by default,
                    // is the only check before an existing file is replaced.
                    bmp.Save(Path);
                    // Global.Languare 1 shows the Traditional Chinese message, 2 the Simplified
                    // Chinese one, and any other value the English one.
                    switch (Global.Languare)
                    {
                        case 1:
                            MessageBox.Show("波形圖儲存完成", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        case 2:
                            MessageBox.Show("波形图储存完成", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        default:
                            MessageBox.Show("Waveform graph Save Ok", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                    }
                    // After the message box closes, FormTopMost is invoked with true and then
                    // false, in that order. Every handler in this file that shows a message box
                    // runs this same pair afterwards.
                    Invoke(new FormTopMostHandler(FormTopMost), true);
                    Invoke(new FormTopMostHandler(FormTopMost), false);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the capture, folder creation, dialog or save ends here. Its
                // message is shown under a fixed English ERROR title, unlike the language-based
                // titles used in the tab drawing handler.
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }

        /// <summary>
        /// Same capture-and-save steps as ScreenShot1Button_Click, applied to waveformGraph2 and
        /// using index 1 of Global.PersonalFilePath and Global.VendorName.
        /// </summary>
        private void ScreenShot2Button_Click(object sender, EventArgs e)
        {
            try
            {
                //將螢幕內容匯出
                Point P = new Point(0, 0);
                // Screen position of the second graph; the capture again happens before the dialog
                // opens, for the same reason as in the first button.
                P = waveformGraph2.PointToScreen(P);//判斷要截圖的圖片介面位置
                Bitmap bmp = new Bitmap(waveformGraph2.Width, waveformGraph2.Height);//設定要截圖介面的寬和高
                Graphics g = System.Drawing.Graphics.FromImage(bmp); //調用繪圖函數
                g.CopyFromScreen(new Point(P.X, P.Y), new Point(0, 0), new Size(waveformGraph2.Width, waveformGraph2.Height));//起始點位置抓取（bmp） 
                IntPtr dc1 = g.GetHdc();//獲取與此圖形關聯的設備上下文的句柄
                g.ReleaseHdc(dc1);

                string tmp;
                if (Global.DemoTest == true)
                {
                    // Index 1 of both arrays belongs to this second graph; the folder choice
                    // follows the same three-way rule as the first button.
                    tmp = Global.PersonalFilePath[1] + "\\DAQ-Demo\\DAQ-Data Logger\\Waveform\\";
                }
                else if (Global.VendorName[1] == null)
                {
                    tmp = Global.PersonalFilePath[1] + "\\PelneTra\\DAQ-Data Logger\\Waveform\\";
                }
                else
                {
                    tmp = Global.PersonalFilePath[1] + "\\" + Global.VendorName[1] + "\\DAQ-Data Logger\\Waveform\\";
                }

                //提醒是否要存檔
                if (!Directory.Exists(tmp))//資料夾判斷&創立
                {
                    Directory.CreateDirectory(tmp);
                }
                saveFileDialog1.InitialDirectory = tmp;
                saveFileDialog1.Filter = "JPG files (*.jpg)|*.jpg";
                saveFileDialog1.Title = "Save Waveform File";
                bool saved = saveFileDialog1.ShowDialog() == DialogResult.OK;
                if (saved && saveFileDialog1.FileName != "")
                {
                    String Path = saveFileDialog1.FileName;
                    bmp.Save(Path);
                    switch (Global.Languare)
                    {
                        case 1:
                            MessageBox.Show("波形圖儲存完成", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        case 2:
                            MessageBox.Show("波形图储存完成", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        default:
                            MessageBox.Show("Waveform graph Save Ok", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                    }
                    Invoke(new FormTopMostHandler(FormTopMost), true);
                    Invoke(new FormTopMostHandler(FormTopMost), false);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }

        /// <summary>
        /// Same capture-and-save steps for waveformGraph3, using index 2 of Global.PersonalFilePath
        /// and Global.VendorName.
        /// </summary>
        private void ScreenShot3Button_Click(object sender, EventArgs e)
        {
            try
            {
                //將螢幕內容匯出
                Point P = new Point(0, 0);
                P = waveformGraph3.PointToScreen(P);//判斷要截圖的圖片介面位置
                Bitmap bmp = new Bitmap(waveformGraph3.Width, waveformGraph3.Height);//設定要截圖介面的寬和高
                Graphics g = System.Drawing.Graphics.FromImage(bmp); //調用繪圖函數
                g.CopyFromScreen(new Point(P.X, P.Y), new Point(0, 0), new Size(waveformGraph3.Width, waveformGraph3.Height));//起始點位置抓取（bmp） 
                IntPtr dc1 = g.GetHdc();//獲取與此圖形關聯的設備上下文的句柄
                g.ReleaseHdc(dc1);

                string tmp;
                if (Global.DemoTest == true)
                {
                    // Index 2 of both arrays belongs to the third graph; demo mode again takes
                    // priority over the vendor name.
                    tmp = Global.PersonalFilePath[2] + "\\DAQ-Demo\\DAQ-Data Logger\\Waveform\\";
                }
                else if (Global.VendorName[2] == null)
                {
                    tmp = Global.PersonalFilePath[2] + "\\PelneTra\\DAQ-Data Logger\\Waveform\\";
                }
                else
                {
                    tmp = Global.PersonalFilePath[2] + "\\" + Global.VendorName[2] + "\\DAQ-Data Logger\\Waveform\\";
                }

                //提醒是否要存檔
                if (!Directory.Exists(tmp))//資料夾判斷&創立
                {
                    Directory.CreateDirectory(tmp);
                }
                saveFileDialog1.InitialDirectory = tmp;
                saveFileDialog1.Filter = "JPG files (*.jpg)|*.jpg";
                saveFileDialog1.Title = "Save Waveform File";
                bool saved = saveFileDialog1.ShowDialog() == DialogResult.OK;
                if (saved && saveFileDialog1.FileName != "")
                {
                    String Path = saveFileDialog1.FileName;
                    bmp.Save(Path);
                    switch (Global.Languare)
                    {
                        case 1:
                            MessageBox.Show("波形圖儲存完成", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        case 2:
                            MessageBox.Show("波形图储存完成", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        default:
                            MessageBox.Show("Waveform graph Save Ok", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                    }
                    Invoke(new FormTopMostHandler(FormTopMost), true);
                    Invoke(new FormTopMostHandler(FormTopMost), false);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }

        /// <summary>
        /// Same capture-and-save steps for waveformGraph4, using index 3 of Global.PersonalFilePath
        /// and Global.VendorName.
        /// </summary>
        private void ScreenShot4Button_Click(object sender, EventArgs e)
        {
            try
            {
                //將螢幕內容匯出
                Point P = new Point(0, 0);
                P = waveformGraph4.PointToScreen(P);//判斷要截圖的圖片介面位置
                Bitmap bmp = new Bitmap(waveformGraph4.Width, waveformGraph4.Height);//設定要截圖介面的寬和高
                Graphics g = System.Drawing.Graphics.FromImage(bmp); //調用繪圖函數
                g.CopyFromScreen(new Point(P.X, P.Y), new Point(0, 0), new Size(waveformGraph4.Width, waveformGraph4.Height));//起始點位置抓取（bmp） 
                IntPtr dc1 = g.GetHdc();//獲取與此圖形關聯的設備上下文的句柄
                g.ReleaseHdc(dc1);

                string tmp;
                if (Global.DemoTest == true)
                {
                    // Index 3 of both arrays belongs to the fourth graph; the folder rule is
                    // unchanged.
                    tmp = Global.PersonalFilePath[3] + "\\DAQ-Demo\\DAQ-Data Logger\\Waveform\\";
                }
                else if (Global.VendorName[3] == null)
                {
                    tmp = Global.PersonalFilePath[3] + "\\PelneTra\\DAQ-Data Logger\\Waveform\\";
                }
                else
                {
                    tmp = Global.PersonalFilePath[3] + "\\" + Global.VendorName[3] + "\\DAQ-Data Logger\\Waveform\\";
                }

                //提醒是否要存檔
                if (!Directory.Exists(tmp))//資料夾判斷&創立
                {
                    Directory.CreateDirectory(tmp);
                }
                saveFileDialog1.InitialDirectory = tmp;
                saveFileDialog1.Filter = "JPG files (*.jpg)|*.jpg";
                saveFileDialog1.Title = "Save Waveform File";
                bool saved = saveFileDialog1.ShowDialog() == DialogResult.OK;
                if (saved && saveFileDialog1.FileName != "")
                {
                    String Path = saveFileDialog1.FileName;
                    bmp.Save(Path);
                    switch (Global.Languare)
                    {
                        case 1:
                            MessageBox.Show("波形圖儲存完成", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        case 2:
                            MessageBox.Show("波形图储存完成", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        default:
                            MessageBox.Show("Waveform graph Save Ok", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                    }
                    Invoke(new FormTopMostHandler(FormTopMost), true);
                    Invoke(new FormTopMostHandler(FormTopMost), false);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }

        private void OpenFile1GroupBox1_Enter(object sender, EventArgs e)
        {
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void ConfigureChannels1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
namespace DAQ_Data_Logger
{
    partial class Form1
    {
        /// <summary>
        /// Lets the user switch only to a tab whose instrument is connected. For tabs 0 to 3 with
        /// ConnectFlag set, the index is stored in Global.ScanMeasureMoreInstrumentIndex, all four
        /// CopyListTotalCount entries go back to 0, and the Copy menu caption is reset for the
        /// current language. Otherwise the control is sent back to the stored tab.
        /// </summary>
        private void InstrumentTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when no tab is selected, and that value falls through to the
            // default branch.
            int tmpIndex = InstrumentTabControl.SelectedIndex;
            switch (tmpIndex)
            {
                case 0:
                    if (Global.ConnectFlag[0])
                    {
                        // The reject branches return to this stored index; without it, clicking a
                        // disconnected tab would go back to an older choice.
                        Global.ScanMeasureMoreInstrumentIndex = InstrumentTabControl.SelectedIndex;
                        // All four counts are cleared, not only the new tab's, so no earlier
                        // selection total carries over to any instrument.
                        Global.CopyListTotalCount[0] = 0;
                        Global.CopyListTotalCount[1] = 0;
                        Global.CopyListTotalCount[2] = 0;
                        Global.CopyListTotalCount[3] = 0;
                        //反白選取內容加總為 0
                        switch (Global.Languare)
                        {
                            case 1:
                                // The caption is set with no count appended, in the language
                                // chosen by Global.Languare: 1 Traditional Chinese, 2 Simplified
                                // Chinese, otherwise English.
                                CopyToolStripMenuItem.Text = "複製";
                                break;
                            case 2:
                                CopyToolStripMenuItem.Text = "复制";
                                break;
                            default:
                                CopyToolStripMenuItem.Text = "Copy";
                                break;
                        }
                        break;
                    }
                    else
                    {
                        // Setting SelectedIndex to a different value raises this handler again for
                        // the stored tab, which then takes the accepted branch if that instrument
                        // is still connected. Example: with stored index 0, the user clicks tab 2
                        // while ConnectFlag[2] is false; the index is reset to 0, the handler
                        // reruns with 0, and the counts are cleared again.
                        InstrumentTabControl.SelectedIndex = Global.ScanMeasureMoreInstrumentIndex;
                        break;
                    }
                case 1:
                    if (Global.ConnectFlag[1])
                    {
                        Global.ScanMeasureMoreInstrumentIndex = InstrumentTabControl.SelectedIndex;
                        Global.CopyListTotalCount[0] = 0;
                        Global.CopyListTotalCount[1] = 0;
                        Global.CopyListTotalCount[2] = 0;
                        Global.CopyListTotalCount[3] = 0;
                        //反白選取內容加總為 0
                        switch (Global.Languare)
                        {
                            case 1:
                                CopyToolStripMenuItem.Text = "複製";
                                break;
                            case 2:
                                CopyToolStripMenuItem.Text = "复制";
                                break;
                            default:
                                CopyToolStripMenuItem.Text = "Copy";
                                break;
                        }
                        break;
                    }
                    else
                    {
                        InstrumentTabControl.SelectedIndex = Global.ScanMeasureMoreInstrumentIndex;
                        break;
                    }
                case 2:
                    if (Global.ConnectFlag[2])
                    {
                        Global.ScanMeasureMoreInstrumentIndex = InstrumentTabControl.SelectedIndex;
                        Global.CopyListTotalCount[0] = 0;
                        Global.CopyListTotalCount[1] = 0;
                        Global.CopyListTotalCount[2] = 0;
                        Global.CopyListTotalCount[3] = 0;
                        //反白選取內容加總為 0
                        switch (Global.Languare)
                        {
                            case 1:
                                CopyToolStripMenuItem.Text = "複製";
                                break;
                            case 2:
                                CopyToolStripMenuItem.Text = "复制";
                                break;
                            default:
                                CopyToolStripMenuItem.Text = "Copy";
                                break;
                        }
                        break;
                    }
                    else
                    {
                        InstrumentTabControl.SelectedIndex = Global.ScanMeasureMoreInstrumentIndex;
                        break;
                    }
                case 3:
                    if (Global.ConnectFlag[3])
                    {
                        Global.ScanMeasureMoreInstrumentIndex = InstrumentTabControl.SelectedIndex;
                        Global.CopyListTotalCount[0] = 0;
                        Global.CopyListTotalCount[1] = 0;
                        Global.CopyListTotalCount[2] = 0;
                        Global.CopyListTotalCount[3] = 0;
                        //反白選取內容加總為 0
                        switch (Global.Languare)
                        {
                            case 1:
                                CopyToolStripMenuItem.Text = "複製";
                                break;
                            case 2:
                                CopyToolStripMenuItem.Text = "复制";
                                break;
                            default:
                                CopyToolStripMenuItem.Text = "Copy";
                                break;
                        }
                        break;
                    }
                    else
                    {
                        InstrumentTabControl.SelectedIndex = Global.ScanMeasureMoreInstrumentIndex;
                        break;
                    }
                // Covers -1 and any tab past the fourth; these have no ConnectFlag check here and
                // are always sent back to the stored tab.
                default:
                    InstrumentTabControl.SelectedIndex = Global.ScanMeasureMoreInstrumentIndex;
                    break;
            }
        }

        /// <summary>
        /// Draws every tab header each time the event fires, not just the one in e.Index. Tabs 0
        /// and 2 are filled cyan, tabs 1 and 3 yellow, and any later tab cyan, then the tab text is
        /// centred in black. The selected tab's text is bold and underlined and the others are bold
        /// only; the font family follows Global.Languare.
        /// </summary>
        private void InstrumentTabControl_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                // There are four fill brushes but only two colours; changing one colour means
                // editing both brushes of that pair.
                SolidBrush greenBrush = new SolidBrush(System.Drawing.Color.Cyan);
                SolidBrush yellowBrush = new SolidBrush(System.Drawing.Color.Yellow);
                SolidBrush greenBrush1 = new SolidBrush(System.Drawing.Color.Cyan);
                SolidBrush yellowBrush1 = new SolidBrush(System.Drawing.Color.Yellow);
                SolidBrush BlackBrush = new SolidBrush(System.Drawing.Color.Black);
                // Centring on both axes places each caption in the middle of its tab rectangle.
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                // GetTabRect(i) returns each header's bounds in the control's coordinates, the
                // same space e.Graphics draws in, so the fills land on the tabs.
                for (int i = 0; i < InstrumentTabControl.TabPages.Count; i++)
                {
                    Rectangle tabRect = InstrumentTabControl.GetTabRect(i);
                    switch (i)
                    {
                        case 0:
                            e.Graphics.FillRectangle(greenBrush, tabRect);
                            break;
                        case 1:
                            e.Graphics.FillRectangle(yellowBrush, tabRect);
                            break;
                        case 2:
                            e.Graphics.FillRectangle(greenBrush1, tabRect);
                            break;
                        case 3:
                            e.Graphics.FillRectangle(yellowBrush1, tabRect);
                            break;
                        default:
                            e.Graphics.FillRectangle(greenBrush, tabRect);
                            break;
                    }
                    // The check reads the control's SelectedIndex rather than e.State, so the
                    // highlight follows whichever tab the selection handler last accepted.
                    if (InstrumentTabControl.SelectedIndex == i)//選取對應之TAB變色
                    {
                        switch (Global.Languare)
                        {
                            case 1:
                                // Language 1 uses 新細明體, 2 uses SimSun and any other value Arial
                                // Narrow, all at 9.75 pt; only the style differs between the
                                // selected and unselected branches.
                                e.Graphics.DrawString(InstrumentTabControl.TabPages[i].Text, new Font("新細明體", 9.75F, FontStyle.Bold | FontStyle.Underline), BlackBrush, tabRect, sf);
                                break;
                            case 2:
                                e.Graphics.DrawString(InstrumentTabControl.TabPages[i].Text, new Font("SimSun", 9.75F, FontStyle.Bold | FontStyle.Underline), BlackBrush, tabRect, sf);
                                break;
                            default:
                                e.Graphics.DrawString(InstrumentTabControl.TabPages[i].Text, new Font("Arial Narrow", 9.75F, FontStyle.Bold | FontStyle.Underline), BlackBrush, tabRect, sf);
                                break;
                        }
                    }
                    else
                    {
                        switch (Global.Languare)
                        {
                            case 1:
                                e.Graphics.DrawString(InstrumentTabControl.TabPages[i].Text, new Font("新細明體", 9.75F, FontStyle.Bold), BlackBrush, tabRect, sf);
                                break;
                            case 2:
                                e.Graphics.DrawString(InstrumentTabControl.TabPages[i].Text, new Font("SimSun", 9.75F, FontStyle.Bold), BlackBrush, tabRect, sf);
                                break;
                            default:
                                e.Graphics.DrawString(InstrumentTabControl.TabPages[i].Text, new Font("Arial Narrow", 9.75F, FontStyle.Bold), BlackBrush, tabRect, sf);
                                break;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Drawing errors are reported with a title in the current language, again followed
                // by the FormTopMost true/false pair.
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
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }

        /// <summary>
        /// Advances Global.IDNIndex to the next connected instrument, wraps to 0 after the last
        /// one, and shows the 1-based number in the label. Example: ConnectNumber 3 and IDNIndex 2
        /// step to 3, which is not below 3, so the index wraps to 0 and the label reads 1. With
        /// ConnectNumber 0 or less the index is forced to 0, so the label still reads 1.
        /// </summary>
        private void SwitchInstrumenttoolStripStatusLabel_Click(object sender, EventArgs e)
        {

            if (Global.ConnectNumber > 0)
            {

                Global.IDNIndex++;
                // Using >= also catches an index already past the count: IDNIndex 4 with
                // ConnectNumber 2 steps to 5 and wraps to 0.
                if (Global.IDNIndex >= Global.ConnectNumber)
                {
                    Global.IDNIndex = 0;
                }
            }
            else
            {
                Global.IDNIndex = 0;
            }
            // Adding 1 turns the zero-based index into the number shown to the user.
            SwitchInstrumenttoolStripStatusLabel.Text = Convert.ToString(Global.IDNIndex + 1);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components and can be null, hence the check;
            // they are released only when disposing is true, meaning the call came from Dispose()
            // rather than a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose runs in both cases so the form's own resources and child controls are
            // released.
            base.Dispose(disposing);
        }

    }
}
