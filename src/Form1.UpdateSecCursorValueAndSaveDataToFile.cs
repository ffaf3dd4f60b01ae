/*
 * Refreshes, for four parallel graph and logger sets indexed 0 to 3, the text box that shows the
 * value under each graph's second X cursor, and appends one CSV record per call to that set's log
 * file. The cursor methods turn the combo-box channel number into a slot array and a zero-based
 * channel index. They then show the cursor's Y value either in raw scientific notation or as the
 * text built by MathValueToString and MathUnitToString, and tint the box with the traced plot's
 * color. The save methods share Global arrays for the open StreamWriter, header flag, page counter
 * and rollover file names, and the method numbered N works only on index N-1 of each array.
 * FormSizeFixedEnable locks or unlocks the window size, and each method catches its own exceptions
 * and reports them in a message box titled in the language picked by Global.Languare.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Timers;
using System.Windows.Forms;
using System.Globalization;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.VisaNS;
using NationalInstruments.Analysis.Math;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.HSSF.Util;


namespace DAQ_Data_Logger
{
   public partial class Form1 : Form
   {
      /// <summary>
      /// Refreshes SecCursorValue1TextBox for graph 1, which is array index 0 everywhere below. It
      /// reads X1Cursor2's Y value and the channel number in SecCursorChannel1ComboBox, and builds
      /// a value-plus-unit string from that channel's stored settings.
      /// Global.ScanDataDisplayMode[0] then decides whether that string or the raw number is shown.
      /// </summary>
      private void UpdateSecCursorValue1(bool en)
      {
         try
         {
            String str = null;
            double value= X1Cursor2.YPosition; 
            // The combo text must be a plain integer channel number such as 215. Empty or
            // non-numeric text makes Convert.ToInt32 throw a FormatException, which is caught
            // below and shown in a message box. The en-US culture keeps parsing independent of the
            // user's regional settings.
            int Select = Convert.ToInt32(SecCursorChannel1ComboBox.Text, new CultureInfo("en-US"));


            // Channel numbers are slot times 100 plus a one-based channel: 101–140 for slot 1,
            // 201–240 for slot 2, 301–340 for slot 3 and 401–420 for slot 4. A number in none of
            // these ranges, such as 141 or 500, runs no branch and leaves str null.
            if ((Select >= 101) && (Select <= 140))
                {
                    // Converts to a zero-based column index, so 101 gives 0 and 140 gives 39. The
                    // first array index, 0 here, picks graph 1's copy of the channel settings.
                    Select -= 101;

                    // Math 
                    str = MathValueToString(Global.ScanSlot1ChannelParameter[0, Select].Function, value, 0, 0, 1, 0, 0);
                    // The unit text is joined after a single space, giving value then unit. It is
                    // built from Global.MathUnitValue[0] and the channel's ScaleEnable, MathUnit
                    // and TempUnit settings.
                    str = str + " " + MathUnitToString(Global.ScanSlot1ChannelParameter[0, Select].Function, Global.MathUnitValue[0], 1, 1,
                                                       Global.ScanSlot1ChannelParameter[0, Select].ScaleEnable,
                                                       Global.ScanSlot1ChannelParameter[0, Select].MathUnit,
                                                       Global.ScanSlot1ChannelParameter[0, Select].TempUnit);

                }
            else if ((Select >= 201) && (Select <= 240))
                {
                    // Same mapping for slot 2: for example 215 becomes index 14 into
                    // ScanSlot2ChannelParameter.
                    Select -= 201;

                    str = MathValueToString(Global.ScanSlot2ChannelParameter[0, Select].Function, value, 0, 0, 1, 0, 0);
                    str = str + " " + MathUnitToString(Global.ScanSlot2ChannelParameter[0, Select].Function, Global.MathUnitValue[0], 1, 1,
                                                       Global.ScanSlot2ChannelParameter[0, Select].ScaleEnable,
                                                       Global.ScanSlot2ChannelParameter[0, Select].MathUnit,
                                                       Global.ScanSlot2ChannelParameter[0, Select].TempUnit);
                }
            else if ((Select >= 301) && (Select <= 340))
                {
                    Select -= 301;

                    str = MathValueToString(Global.ScanSlot3ChannelParameter[0, Select].Function, value, 0, 0, 1, 0, 0);
                    str = str + " " + MathUnitToString(Global.ScanSlot3ChannelParameter[0, Select].Function, Global.MathUnitValue[0], 1, 1,
                                                       Global.ScanSlot3ChannelParameter[0, Select].ScaleEnable,
                                                       Global.ScanSlot3ChannelParameter[0, Select].MathUnit,
                                                       Global.ScanSlot3ChannelParameter[0, Select].TempUnit);
                }
            else if ((Select >= 401) && (Select <= 420))
                {
                    // Slot 4 accepts only 20 channels, so indices run 0 to 19. Both formatters
                    // then get the fixed function code 13 instead of a per-channel Function value.
                    Select -= 401;

                    str = MathValueToString(13, value, 0, 0, 1, 0, 0);
                    str = str + " " + MathUnitToString(13, Global.MathUnitValue[0], 1, 1,
                                                       Global.ScanSlot4ChannelParameter[0, Select].ScaleEnable,
                                                       Global.ScanSlot4ChannelParameter[0, Select].MathUnit,
                                                       Global.ScanSlot4ChannelParameter[0, Select].TempUnit);
                }


            // Mode 0 ignores str and shows the raw cursor Y in fixed scientific form. Any other
            // mode shows the string built above, which is still null if the channel number fell
            // outside every range.
            if (Global.ScanDataDisplayMode[0] == 0)
            {
               // For example, a Y of 0.0123 is written as 1.230000E-02. The en-US culture fixes
               // the decimal separator as a period.
               SecCursorValue1TextBox.Text = X1Cursor2.YPosition.ToString("0.000000E+00", new CultureInfo("en-US"));
            }
            else
            {
               SecCursorValue1TextBox.Text = str;
            }
            // 顏色連動
            SecCursorValue1TextBox.BackColor = waveformGraph1.Plots[Global.GraphSecXCursorChannelIndex[0]].LineColor;
            // ToArgb packs the color as 0xAARRGGBB, and XOR with 0xFFFFFF inverts only the red,
            // green and blue bytes, leaving alpha. So opaque red 0xFFFF0000 gives opaque cyan
            // 0xFF00FFFF text on the plot-colored background. If
            // Global.GraphSecXCursorChannelIndex[0] is not a valid plot index, the line above
            // throws and this step is skipped.
            SecCursorValue1TextBox.ForeColor = Color.FromArgb(SecCursorValue1TextBox.BackColor.ToArgb() ^ 0xFFFFFF);

         }
         catch (Exception ex)
         {
            // Global.Languare picks the caption: 1 gives a Traditional Chinese title, 2 a
            // Simplified Chinese title, and 0 or any other value the English title. In every case
            // the body is the exception's own message.
            switch (Global.Languare)
            {
               case 1: // 繁體中文
                  MessageBox.Show(ex.Message,
                       "錯誤",
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                  break;
               case 2:// 簡體中文
                  MessageBox.Show(ex.Message,
                       "错误",
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                  break;
               case 0:// 英文
               default:
                  MessageBox.Show(ex.Message,
                       "ERROR",
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                  break;
            }

            // MessageBox.Show is modal, so these calls run only after the user closes the box.
            // Invoke runs FormTopMost on the form's UI thread, first with true and then with
            // false.
            Invoke(new FormTopMostHandler(FormTopMost), true); // Form1 Always Top
            Invoke(new FormTopMostHandler(FormTopMost), false); // Form1 Normal Top

         }
      }

      /// <summary>
      /// Graph 2 version of UpdateSecCursorValue1. Every array access uses first index 1,
      /// MathValueToString gets 1 as its last argument, and the result goes to
      /// SecCursorValue2TextBox, tinted from waveformGraph2.
      /// </summary>
      private void UpdateSecCursorValue2(bool en)
      {
         try
         {
            String str = null;
            double value = X2Cursor2.YPosition; 
            // Parsing and failure handling match graph 1. For example, 301 selects slot 3, channel
            // index 0.
            int Select = Convert.ToInt32(SecCursorChannel2ComboBox.Text, new CultureInfo("en-US"));


            // The four range checks do not overlap, so at most one branch runs. Gaps such as
            // 141–200 select nothing.
            if ((Select >= 101) && (Select <= 140))
                {
                    Select -= 101;

                    str = MathValueToString(Global.ScanSlot1ChannelParameter[1, Select].Function, value, 0, 0, 1, 0, 1);
                    str = str + " " + MathUnitToString(Global.ScanSlot1ChannelParameter[1, Select].Function, Global.MathUnitValue[1], 1, 1,
                                                       Global.ScanSlot1ChannelParameter[1, Select].ScaleEnable,
                                                       Global.ScanSlot1ChannelParameter[1, Select].MathUnit,
                                                       Global.ScanSlot1ChannelParameter[1, Select].TempUnit);
                }
            else if ((Select >= 201) && (Select <= 240))
                {
                    // Subtracts the slot base, so 240 becomes 39, the last of the 40 slot-2
                    // channels.
                    Select -= 201;
                    str = MathValueToString(Global.ScanSlot2ChannelParameter[1, Select].Function, value, 0, 0, 1, 0, 1);
                    str = str + " " + MathUnitToString(Global.ScanSlot2ChannelParameter[1, Select].Function, Global.MathUnitValue[1], 1, 1,
                                                       Global.ScanSlot2ChannelParameter[1, Select].ScaleEnable,
                                                       Global.ScanSlot2ChannelParameter[1, Select].MathUnit,
                                                       Global.ScanSlot2ChannelParameter[1, Select].TempUnit);
                }
            else if ((Select >= 301) && (Select <= 340))
                {
                    Select -= 301;

                    str = MathValueToString(Global.ScanSlot3ChannelParameter[1, Select].Function, value, 0, 0, 1, 0, 1);
                    str = str + " " + MathUnitToString(Global.ScanSlot3ChannelParameter[1, Select].Function, Global.MathUnitValue[1], 1, 1,
                                                       Global.ScanSlot3ChannelParameter[1, Select].ScaleEnable,
                                                       Global.ScanSlot3ChannelParameter[1, Select].MathUnit,
                                                       Global.ScanSlot3ChannelParameter[1, Select].TempUnit);
                }
            else if ((Select >= 401) && (Select <= 420))
                {
                    Select -= 401;
                    // For slot 4 the fixed code 13 again replaces the per-channel Function.
                    // ScaleEnable, MathUnit and TempUnit still come from
                    // ScanSlot4ChannelParameter[1, Select].
                    str = MathValueToString(13, value, 0, 0, 1, 0, 1);
                    str = str + " " + MathUnitToString(13, Global.MathUnitValue[1], 1, 1,
                                                       Global.ScanSlot4ChannelParameter[1, Select].ScaleEnable,
                                                       Global.ScanSlot4ChannelParameter[1, Select].MathUnit,
                                                       Global.ScanSlot4ChannelParameter[1, Select].TempUnit);
                }


            // Global.ScanDataDisplayMode[1] is graph 2's own switch, so each graph can show raw or
            // formatted values independently.
            if (Global.ScanDataDisplayMode[1] == 0)
            {
               SecCursorValue2TextBox.Text = X2Cursor2.YPosition.ToString("0.000000E+00", new CultureInfo("en-US"));
            }
            else
            {
               SecCursorValue2TextBox.Text = str;
            }
            // 顏色連動
            SecCursorValue2TextBox.BackColor = waveformGraph2.Plots[Global.GraphSecXCursorChannelIndex[1]].LineColor;
            // The foreground is the RGB-inverted background, as for graph 1. A plot color of
            // opaque white gives opaque black text.
            SecCursorValue2TextBox.ForeColor = Color.FromArgb(SecCursorValue2TextBox.BackColor.ToArgb() ^ 0xFFFFFF);
         }
         catch (Exception ex)
         {
            switch (Global.Languare)
            {
               case 1: // 繁體中文
                  MessageBox.Show(ex.Message,
                       "錯誤",
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                  break;
               case 2:// 簡體中文
                  MessageBox.Show(ex.Message,
                       "错误",
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                  break;
               case 0:// 英文
               default:
                  MessageBox.Show(ex.Message,
                       "ERROR",
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                  break;
            }

            // Same post-error window handling as in the other methods of this file.
            Invoke(new FormTopMostHandler(FormTopMost), true); // Form1 Always Top
            Invoke(new FormTopMostHandler(FormTopMost), false); // Form1 Normal Top

         }
      }

      /// <summary>
      /// Graph 3 version. It uses index 2 into the channel parameter arrays, Global.MathUnitValue,
      /// ScanDataDisplayMode and GraphSecXCursorChannelIndex, reads X3Cursor2 and writes
      /// SecCursorValue3TextBox.
      /// </summary>
      private void UpdateSecCursorValue3(bool en)
      {
         try
         {
            String str = null;
            double value = X3Cursor2.YPosition; 
            // A channel number of 420 maps to slot 4, index 19. 421 lies outside every range and
            // leaves str null.
            int Select = Convert.ToInt32(SecCursorChannel3ComboBox.Text, new CultureInfo("en-US"));


            if ((Select >= 101) && (Select <= 140))
                {
                    Select -= 101;
                    // The last argument is the zero-based graph number, 2 here, matching the first
                    // index used in the parameter arrays.
                    str = MathValueToString(Global.ScanSlot1ChannelParameter[2, Select].Function, value, 0, 0, 1, 0, 2);
                    str = str + " " + MathUnitToString(Global.ScanSlot1ChannelParameter[2, Select].Function, Global.MathUnitValue[2], 1, 1,
                                                       Global.ScanSlot1ChannelParameter[2, Select].ScaleEnable,
                                                       Global.ScanSlot1ChannelParameter[2, Select].MathUnit,
                                                       Global.ScanSlot1ChannelParameter[2, Select].TempUnit);
                }
            else if ((Select >= 201) && (Select <= 240))
                {
                    Select -= 201;
                    str = MathValueToString(Global.ScanSlot2ChannelParameter[2, Select].Function, value, 0, 0, 1, 0, 2);
                    str = str + " " + MathUnitToString(Global.ScanSlot2ChannelParameter[2, Select].Function, Global.MathUnitValue[2], 1, 1,
                                                       Global.ScanSlot2ChannelParameter[2, Select].ScaleEnable,
                                                       Global.ScanSlot2ChannelParameter[2, Select].MathUnit,
                                                       Global.ScanSlot2ChannelParameter[2, Select].TempUnit);
                }
            else if ((Select >= 301) && (Select <= 340))
                {
                    Select -= 301;
                    str = MathValueToString(Global.ScanSlot3ChannelParameter[2, Select].Function, value, 0, 0, 1, 0, 2);
                    str = str + " " + MathUnitToString(Global.ScanSlot3ChannelParameter[2, Select].Function, Global.MathUnitValue[2], 1, 1,
                                                       Global.ScanSlot3ChannelParameter[2, Select].ScaleEnable,
                                                       Global.ScanSlot3ChannelParameter[2, Select].MathUnit,
                                                       Global.ScanSlot3ChannelParameter[2, Select].TempUnit);
                }
            else if ((Select >= 401) && (Select <= 420))
                {
                    Select -= 401;
                    // Slot 4 again uses function code 13 for both value and unit, with graph 3's
                    // row of ScanSlot4ChannelParameter.
                    str = MathValueToString(13, value, 0, 0, 1, 0, 2);
                    str = str + " " + MathUnitToString(13, Global.MathUnitValue[2], 1, 1,
                                                       Global.ScanSlot4ChannelParameter[2, Select].ScaleEnable,
                                                       Global.ScanSlot4ChannelParameter[2, Select].MathUnit,
                                                       Global.ScanSlot4ChannelParameter[2, Select].TempUnit);
                }


            // Display mode is read from graph 3's entry, index 2.
            if (Global.ScanDataDisplayMode[2] == 0)
            {
               SecCursorValue3TextBox.Text = X3Cursor2.YPosition.ToString("0.000000E+00", new CultureInfo("en-US"));
            }
            else
            {
               SecCursorValue3TextBox.Text = str;
            }
            // 顏色連動
            SecCursorValue3TextBox.BackColor = waveformGraph3.Plots[Global.GraphSecXCursorChannelIndex[2]].LineColor;
            // Inverting the RGB bytes of a mid-grey such as 0xFF808080 gives 0xFF7F7F7F, nearly
            // the same shade, so contrast is weakest for mid-tones.
            SecCursorValue3TextBox.ForeColor = Color.FromArgb(SecCursorValue3TextBox.BackColor.ToArgb() ^ 0xFFFFFF);
         }
         catch (Exception ex)
         {
            switch (Global.Languare)
            {
               case 1: // 繁體中文
                  MessageBox.Show(ex.Message,
                       "錯誤",
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                  break;
               case 2:// 簡體中文
                  MessageBox.Show(ex.Message,
                       "错误",
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                  break;
               case 0:// 英文
               default:
                  MessageBox.Show(ex.Message,
                       "ERROR",
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                  break;
            }
            // Raises the form once after the error box, through the same true-then-false
            // FormTopMost pair.
            Invoke(new FormTopMostHandler(FormTopMost), true); // Form1 Always Top
            Invoke(new FormTopMostHandler(FormTopMost), false); // Form1 Normal Top
         }
      }

      /// <summary>
      /// Graph 4 version, using index 3 throughout, X4Cursor2, SecCursorChannel4ComboBox,
      /// SecCursorValue4TextBox and waveformGraph4.
      /// </summary>
      private void UpdateSecCursorValue4(bool en)
      {
         try
         {
            String str = null;
            double value = X4Cursor2.YPosition;
            // Same integer parsing as the other graphs. A value with a decimal point, such as
            // 101.5, throws and is reported by the catch.
            int Select = Convert.ToInt32(SecCursorChannel4ComboBox.Text, new CultureInfo("en-US"));


            if ((Select >= 101) && (Select <= 140))
            {
               Select -= 101;
               // 101 maps to slot 1, index 0, with graph 4's settings row 3 and last formatter
               // argument 3.
               str = MathValueToString(Global.ScanSlot1ChannelParameter[3, Select].Function, value, 0, 0, 1, 0, 3);
               str = str + " " + MathUnitToString(Global.ScanSlot1ChannelParameter[3, Select].Function, Global.MathUnitValue[3], 1, 1,
                                                  Global.ScanSlot1ChannelParameter[3, Select].ScaleEnable,
                                                  Global.ScanSlot1ChannelParameter[3, Select].MathUnit,
                                                  Global.ScanSlot1ChannelParameter[3, Select].TempUnit);
            }
            else if ((Select >= 201) && (Select <= 240))
            {
               Select -= 201;
               str = MathValueToString(Global.ScanSlot2ChannelParameter[3, Select].Function, value, 0, 0, 1, 0, 3);
               str = str + " " + MathUnitToString(Global.ScanSlot2ChannelParameter[3, Select].Function, Global.MathUnitValue[3], 1, 1,
                                                  Global.ScanSlot2ChannelParameter[3, Select].ScaleEnable,
                                                  Global.ScanSlot2ChannelParameter[3, Select].MathUnit,
                                                  Global.ScanSlot2ChannelParameter[3, Select].TempUnit);
            }
            else if ((Select >= 301) && (Select <= 340))
            {
               Select -= 301;
               str = MathValueToString(Global.ScanSlot3ChannelParameter[3, Select].Function, value, 0, 0, 1, 0, 3);
               str = str + " " + MathUnitToString(Global.ScanSlot3ChannelParameter[3, Select].Function, Global.MathUnitValue[3], 1, 1,
                                                  Global.ScanSlot3ChannelParameter[3, Select].ScaleEnable,
                                                  Global.ScanSlot3ChannelParameter[3, Select].MathUnit,
                                                  Global.ScanSlot3ChannelParameter[3, Select].TempUnit);
            }
            else if ((Select >= 401) && (Select <= 420))
                {
                    Select -= 401;
                    // Slot 4 uses function code 13 here too. Select has been reduced to 0–19 for
                    // ScanSlot4ChannelParameter[3, Select].
                    str = MathValueToString(13, value, 0, 0, 1, 0, 3);
                    str = str + " " + MathUnitToString(13, Global.MathUnitValue[3], 1, 1,
                                                       Global.ScanSlot4ChannelParameter[3, Select].ScaleEnable,
                                                       Global.ScanSlot4ChannelParameter[3, Select].MathUnit,
                                                       Global.ScanSlot4ChannelParameter[3, Select].TempUnit);
                }

            // A display mode of 0 shows raw scientific notation, and any other value shows the
            // formatted text.
            if (Global.ScanDataDisplayMode[3] == 0)
            {
               SecCursorValue4TextBox.Text = X4Cursor2.YPosition.ToString("0.000000E+00", new CultureInfo("en-US"));
            }
            else
            {
               SecCursorValue4TextBox.Text = str;
            }
            // 顏色連動
            SecCursorValue4TextBox.BackColor = waveformGraph4.Plots[Global.GraphSecXCursorChannelIndex[3]].LineColor;
            // Foreground contrast is derived as for the other graphs, by flipping the RGB bits of
            // the plot color.
            SecCursorValue4TextBox.ForeColor = Color.FromArgb(SecCursorValue4TextBox.BackColor.ToArgb() ^ 0xFFFFFF);
         }
         catch (Exception ex)
         {
            // Caption language follows Global.Languare, with English as the fallback.
            switch (Global.Languare)
            {
               case 1: // 繁體中文
                  MessageBox.Show(ex.Message,
                       "錯誤",
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                  break;
               case 2:// 簡體中文
                  MessageBox.Show(ex.Message,
                       "错误",
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                  break;
               case 0:// 英文
               default:
                  MessageBox.Show(ex.Message,
                       "ERROR",
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                  break;
            }
            Invoke(new FormTopMostHandler(FormTopMost), true); // Form1 Always Top
            Invoke(new FormTopMostHandler(FormTopMost), false); // Form1 Normal Top
         }
      }

      #region 設定窗體固定大小
      /// <summary>
      /// With en true, the form returns to normal state, is sized to 1024×701, loses its maximize
      /// box and gets a fixed 3D border so the user cannot resize it. With en false, it returns to
      /// normal state and gets maximize and a sizable border back, but keeps its current size.
      /// </summary>
      private void FormSizeFixedEnable(bool en)
      {
         try
         {
            if (en)
            {
               // Leaving maximized state first makes the fixed size apply to the window actually
               // on screen.
               this.WindowState = FormWindowState.Normal;
               this.Size = new System.Drawing.Size(1024, 701);
               this.MaximizeBox = false;
               this.FormBorderStyle = FormBorderStyle.Fixed3D;
            }
            else
            {
               // No earlier size is restored when unlocking; the window keeps whatever size it
               // has.
               this.WindowState = FormWindowState.Normal;
               this.MaximizeBox = true;
               this.FormBorderStyle = FormBorderStyle.Sizable;
            }
         }
         catch (Exception ex)
         {
            // Errors while changing window properties are reported like the others.
            switch (Global.Languare)
            {
               case 1: // 繁體中文
                  MessageBox.Show(ex.Message,
                       "錯誤",
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                  break;
               case 2:// 簡體中文
                  MessageBox.Show(ex.Message,
                       "错误",
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                  break;
               case 0:// 英文
               default:
                  MessageBox.Show(ex.Message,
                       "ERROR",
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                  break;
            }
            Invoke(new FormTopMostHandler(FormTopMost), true); // Form1 Always Top
            Invoke(new FormTopMostHandler(FormTopMost), false); // Form1 Normal Top
         }
      }
      #endregion

      #region 存檔
      /// <summary>
      /// Appends one CSV record for logger 1, index 0, to Global.SaveFile[0], which must already
      /// hold an open StreamWriter. When the per-file record count reaches
      /// Global.DataLogOnceFileMaxNumber[0], it switches to a new file. Each row of table adds its
      /// column 1 and column 6 values.
      /// </summary>
      private void SaveDataToFile1(System.Data.DataTable table)
      {
         String str = null;
         
         int ii;
         try
         {
            // The flag is cleared before the header is written. If WriteHeaderString1 throws, the
            // header is not tried again on the next record.
            if (Global.SaveFileWriteHeaderFlag[0])
            {
               Global.SaveFileWriteHeaderFlag[0] = false; // 只在開啟檔案後，第一次存檔時寫入，讓測試數據在每個頁面第一行不要重復出現
               WriteHeaderString1(0, MeasureTime[0]);
            }

            // 測試次數 時間
            str = Global.ScanSweepTotalCount[0].ToString() + "," + Global.ScanSweepDateTime[0].ToString(DateTimeFormat2) + ",";
            // 测试数据
            for (ii = 0; ii < table.Rows.Count; ii++)
            {
               // A record begins with the sweep count and the time formatted by DateTimeFormat2,
               // each followed by a comma, and then each row adds its column 1 and column 6 cells.
               // With count 7 and rows (101, 1.5) and (102, 2.0), the line is
               // 7,<time>,101,1.5,102,2.0.
               str += table.Rows[ii][1].ToString();
               str += "," + table.Rows[ii][6].ToString();
               // A separator is added only when another row follows, so no comma trails the last
               // pair. An empty table leaves the line ending in the comma after the time.
               if (ii < (table.Rows.Count - 1))
               {
                  str += ",";
               }
            }
            // 檢查系统温度记录是否启用
            if (Global.ReadSlotTemperatureDebugFlag[0])
            {
               // Global.SlotTemperatureDebugString is a single string, not indexed per logger.
               // When enabled, it becomes the record's last field.
               str += "," + Global.SlotTemperatureDebugString;
            }

            // Each call writes exactly one line.
            Global.SaveFile[0].WriteLine(str);

            // When the flush counter reaches Global.SaveFileFlushTimeValue[0], it is set back to
            // zero here.
            if (Global.SaveFileFlushTimeCount[0] >= Global.SaveFileFlushTimeValue[0])
            {
               Global.SaveFileFlushTimeCount[0] = 0;
            }

            Global.SaveFileChangePageCount[0]++;// 每存一次，頁數就加一
            // 當一份CSV 資料量存到使用者設定的"一個檔案存的筆數"，馬上換存其他份CSV 檔
            if (Global.SaveFileChangePageCount[0] >= Global.DataLogOnceFileMaxNumber[0])
            {
               // With a limit of 1000, the 1000th record closes the file and the next record goes
               // to the new one. A limit of 0 or 1 switches files after every record, since the
               // count is at least 1 after the increment.
               Global.SaveFileChangePageCount[0] = 0; // 清除累存次數目前的檔案累存次數
               // The file is closed whether or not scanning continues. When
               // Global.ScanStartFlag[0] is false, no new file is opened here.
               Global.SaveFile[0].Close();
               if (Global.ScanStartFlag[0])
               {
                  // The sub count goes up before the name is built, so the new file name carries
                  // the next number. Path and name are both computed again.
                  Global.SaveFileSubCount[0]++;
                  Global.SaveFilePath[0] = SaveFilePathName1();
                  Global.SaveFileName[0] = SaveFileNameExtension1(true, true, Global.SaveFileSubCount[0]);
                  // Passing false for append creates the file, or overwrites an existing file with
                  // that name.
                  Global.SaveFile[0] = new StreamWriter(Global.SaveFilePath[0] + Global.SaveFileName[0], false);
                  Global.OpenFileOkFlag[0] = true;
                  // The header is written directly here, not through
                  // Global.SaveFileWriteHeaderFlag[0], so the new file gets it at once and the
                  // flag stays false.
                  WriteHeaderString1(0, MeasureTime[0]);
               }
            }
         }
         catch (Exception ex)
         {
            // A failing step skips everything after it. For example, a WriteLine that throws
            // leaves the page counter unchanged for that record.
            switch (Global.Languare)
            {
               case 1: // 繁體中文
                  MessageBox.Show(ex.Message,
                       "錯誤",
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                  break;
               case 2:// 簡體中文
                  MessageBox.Show(ex.Message,
                       "错误",
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                  break;
               case 0:// 英文
               default:
                  MessageBox.Show(ex.Message,
                       "ERROR",
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                  break;
            }
            Invoke(new FormTopMostHandler(FormTopMost), true);
            Invoke(new FormTopMostHandler(FormTopMost), false);
         }
      }

      /// <summary>
      /// Logger 2 version of SaveDataToFile1: the same record layout and file switching, using
      /// index 1 of every Global array together with MeasureTime[1], WriteHeaderString2,
      /// SaveFilePathName2 and SaveFileNameExtension2.
      /// </summary>
      private void SaveDataToFile2(System.Data.DataTable table)
      {
         String str = null;

         int ii;
         try
         {
            // One header per opened file, written on the first record and guarded by logger 2's
            // flag.
            if (Global.SaveFileWriteHeaderFlag[1])
            {
               Global.SaveFileWriteHeaderFlag[1] = false; // 只在開啟檔案後，第一次存檔時寫入，讓測試數據在每個頁面第一行不要重復出現
               WriteHeaderString2(0, MeasureTime[1]);
            }

            // 測試次數 時間
            str = Global.ScanSweepTotalCount[1].ToString() + "," + Global.ScanSweepDateTime[1].ToString(DateTimeFormat2) + ",";
            // 测试数据
            for (ii = 0; ii < table.Rows.Count; ii++)
            {
               // Column 1 and column 6 of each row are written as a pair, in table row order.
               str += table.Rows[ii][1].ToString();
               str += "," + table.Rows[ii][6].ToString();
               if (ii < (table.Rows.Count - 1))
               {
                  str += ",";
               }
            }
            // 檢查系统温度记录是否启用
            if (Global.ReadSlotTemperatureDebugFlag[1])
            {
               str += "," + Global.SlotTemperatureDebugString;
            }
            // The record goes to logger 2's writer, Global.SaveFile[1].
            Global.SaveFile[1].WriteLine(str);

            if (Global.SaveFileFlushTimeCount[1] >= Global.SaveFileFlushTimeValue[1])
            {
               Global.SaveFileFlushTimeCount[1] = 0;
            }

            Global.SaveFileChangePageCount[1]++;// 每存一次，頁數就加一
            // 當一份CSV 資料量存到使用者設定的"一個檔案存的筆數"，馬上換存其他份CSV 檔
            if (Global.SaveFileChangePageCount[1] >= Global.DataLogOnceFileMaxNumber[1])
            {
               // The page count resets to zero before the close, so the next file starts counting
               // from the first record.
               Global.SaveFileChangePageCount[1] = 0; // 清除累存次數目前的檔案累存次數
               Global.SaveFile[1].Close();
               if (Global.ScanStartFlag[1])
               {
                  // The next file number comes from Global.SaveFileSubCount[1], which only grows
                  // here.
                  Global.SaveFileSubCount[1]++;
                  Global.SaveFilePath[1] = SaveFilePathName2();
                  Global.SaveFileName[1] = SaveFileNameExtension2(true, true, Global.SaveFileSubCount[1]);
                  // Opened without append, so a file with the same computed name is replaced.
                  Global.SaveFile[1] = new StreamWriter(Global.SaveFilePath[1] + Global.SaveFileName[1], false);
                  Global.OpenFileOkFlag[1] = true;
                  WriteHeaderString2(0, MeasureTime[1]);
               }
            }
         }
         catch (Exception ex)
         {
            // Reports the failure with a localized caption.
            switch (Global.Languare)
            {
               case 1: // 繁體中文
                  MessageBox.Show(ex.Message,
                       "錯誤",
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                  break;
               case 2:// 簡體中文
                  MessageBox.Show(ex.Message,
                       "错误",
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                  break;
               case 0:// 英文
               default:
                  MessageBox.Show(ex.Message,
                       "ERROR",
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                  break;
            }
            Invoke(new FormTopMostHandler(FormTopMost), true);
            Invoke(new FormTopMostHandler(FormTopMost), false);
         }
      }

      /// <summary>
      /// Logger 3 version, using index 2 of every Global array, MeasureTime[2], WriteHeaderString3,
      /// SaveFilePathName3 and SaveFileNameExtension3.
      /// </summary>
      private void SaveDataToFile3(System.Data.DataTable table)
      {
         String str = null;

         int ii;
         try
         {
            // The header is written once after the file is opened, before the first data line.
            if (Global.SaveFileWriteHeaderFlag[2])
            {
               Global.SaveFileWriteHeaderFlag[2] = false; // 只在開啟檔案後，第一次存檔時寫入，讓測試數據在每個頁面第一行不要重復出現
               WriteHeaderString3(0, MeasureTime[2]);
            }

            // 測試次數 時間
            str = Global.ScanSweepTotalCount[2].ToString() + "," + Global.ScanSweepDateTime[2].ToString(DateTimeFormat2) + ",";
            // 测试数据
            for (ii = 0; ii < table.Rows.Count; ii++)
            {
               str += table.Rows[ii][1].ToString();
               str += "," + table.Rows[ii][6].ToString();
               // Three rows give three pairs separated by commas, with no comma after the third.
               if (ii < (table.Rows.Count - 1))
               {
                  str += ",";
               }
            }

            // 檢查系统温度记录是否启用
            if (Global.ReadSlotTemperatureDebugFlag[2])
            {
               // The shared temperature debug text is appended only when logger 3's debug flag is
               // set.
               str += "," + Global.SlotTemperatureDebugString;
            }

            Global.SaveFile[2].WriteLine(str);

            if (Global.SaveFileFlushTimeCount[2] >= Global.SaveFileFlushTimeValue[2])
            {
               Global.SaveFileFlushTimeCount[2] = 0;
            }

            Global.SaveFileChangePageCount[2]++;// 每存一次，頁數就加一
            // 當一份CSV 資料量存到使用者設定的"一個檔案存的筆數"，馬上換存其他份CSV 檔
            if (Global.SaveFileChangePageCount[2] >= Global.DataLogOnceFileMaxNumber[2])
            {
               Global.SaveFileChangePageCount[2] = 0; // 清除累存次數目前的檔案累存次數
               // Closing ends logger 3's current file before any new one is opened.
               Global.SaveFile[2].Close();
               if (Global.ScanStartFlag[2])
               {
                  Global.SaveFileSubCount[2]++;
                  Global.SaveFilePath[2] = SaveFilePathName3();
                  Global.SaveFileName[2] = SaveFileNameExtension3(true, true, Global.SaveFileSubCount[2]);
                  // The replacement writer is stored back in Global.SaveFile[2], so later calls
                  // write to the new file.
                  Global.SaveFile[2] = new StreamWriter(Global.SaveFilePath[2] + Global.SaveFileName[2], false);
                  Global.OpenFileOkFlag[2] = true;
                  WriteHeaderString3(0, MeasureTime[2]);
               }
            }
         }
         catch (Exception ex)
         {
            // Errors show their message under a caption chosen by Global.Languare.
            switch (Global.Languare)
            {
               case 1: // 繁體中文
                  MessageBox.Show(ex.Message,
                       "錯誤",
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                  break;
               case 2:// 簡體中文
                  MessageBox.Show(ex.Message,
                       "错误",
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                  break;
               case 0:// 英文
               default:
                  MessageBox.Show(ex.Message,
                       "ERROR",
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                  break;
            }
            Invoke(new FormTopMostHandler(FormTopMost), true);
            Invoke(new FormTopMostHandler(FormTopMost), false);
         }
      }

      /// <summary>
      /// Logger 4 version, using index 3 of every Global array, MeasureTime[3], WriteHeaderString4,
      /// SaveFilePathName4 and SaveFileNameExtension4.
      /// </summary>
      private void SaveDataToFile4(System.Data.DataTable table)
      {
         String str = null;

         int ii;
         try
         {
            // Clearing the flag first means each opened file gets at most one header through this
            // path.
            if (Global.SaveFileWriteHeaderFlag[3])
            {
               Global.SaveFileWriteHeaderFlag[3] = false; // 只在開啟檔案後，第一次存檔時寫入，讓測試數據在每個頁面第一行不要重復出現
               WriteHeaderString4(0, MeasureTime[3]);
            }

            // 測試次數 時間
            str = Global.ScanSweepTotalCount[3].ToString() + "," + Global.ScanSweepDateTime[3].ToString(DateTimeFormat2) + ",";
            // 测试数据
            for (ii = 0; ii < table.Rows.Count; ii++)
            {
               // Cells are written with ToString, so a DBNull cell writes an empty field between
               // its commas.
               str += table.Rows[ii][1].ToString();
               str += "," + table.Rows[ii][6].ToString();
               if (ii < (table.Rows.Count - 1))
               {
                  str += ",";
               }
            }

            // 檢查系统温度记录是否启用
            if (Global.ReadSlotTemperatureDebugFlag[3])
            {
               // The debug text, when enabled, is added after the last data pair.
               str += "," + Global.SlotTemperatureDebugString;
            }

            Global.SaveFile[3].WriteLine(str);

            if (Global.SaveFileFlushTimeCount[3] >= Global.SaveFileFlushTimeValue[3])
            {
               Global.SaveFileFlushTimeCount[3] = 0;
            }

            Global.SaveFileChangePageCount[3]++;// 每存一次，頁數就加一
            // 當一份CSV 資料量存到使用者設定的"一個檔案存的筆數"，馬上換存其他份CSV 檔
            if (Global.SaveFileChangePageCount[3] >= Global.DataLogOnceFileMaxNumber[3])
            {
               // Reaching Global.DataLogOnceFileMaxNumber[3] records ends the current file.
               Global.SaveFileChangePageCount[3] = 0; // 清除累存次數目前的檔案累存次數
               Global.SaveFile[3].Close();
               if (Global.ScanStartFlag[3])
               {
                  Global.SaveFileSubCount[3]++;
                  Global.SaveFilePath[3] = SaveFilePathName4();
                  Global.SaveFileName[3] = SaveFileNameExtension4(true, true, Global.SaveFileSubCount[3]);
                  // The new writer opens at the path and name just computed, and OpenFileOkFlag[3]
                  // is set after it.
                  Global.SaveFile[3] = new StreamWriter(Global.SaveFilePath[3] + Global.SaveFileName[3], false);
                  Global.OpenFileOkFlag[3] = true;
                  WriteHeaderString4(0, MeasureTime[3]);
               }
            }
         }
         catch (Exception ex)
         {
            // Shows the exception message under a caption in the chosen language.
            switch (Global.Languare)
            {
               case 1: // 繁體中文
                  MessageBox.Show(ex.Message,
                       "錯誤",
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                  break;
               case 2:// 簡體中文
                  MessageBox.Show(ex.Message,
                       "错误",
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                  break;
               case 0:// 英文
               default:
                  MessageBox.Show(ex.Message,
                       "ERROR",
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                  break;
            }
            // Raises the form after the error box, as in the other methods.
            Invoke(new FormTopMostHandler(FormTopMost), true);
            Invoke(new FormTopMostHandler(FormTopMost), false);
         }
      }
      #endregion
   }
}
