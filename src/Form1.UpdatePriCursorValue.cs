/*
 * Turns buffered scan records into plots on the third and fourth waveform graphs, and shows the
 * primary cursor's reading on each of the four graphs as text. The two graph updaters read rows
 * from a per-graph ring of records through GraphDataBufferArray_OutPtr, and either append live
 * data or rebuild a whole saved page, depending on Global.DataLogViewDisplayFlag. Each updater
 * clears GraphDataBufferHandleFlag for its graph when it finishes. The cursor updaters map the
 * channel number in a combo box to a slot and channel row, then format the cursor's Y value with
 * that channel's settings. Every per-graph Global array is indexed by the graph number minus one.
 * All methods handle errors the same way: a message box whose title depends on the language, then
 * two FormTopMost calls.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using System.Runtime.ConstrainedExecution;
using NationalInstruments;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.VisaNS;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        // UpdateGraphicData3
        // graphic數據3更新
        private void UpdateGraphicData3(int count)
        {
            // Returns nothing; its work is the plots it appends and the shared pointer, timestamp
            // and X-range values it leaves behind. Because the catch takes every exception, the
            // release of GraphDataBufferHandleFlag[2] after the try/catch runs after both success
            // and failure.
            try
            {
                // False means live scanning, where new records are appended to what is already
                // drawn. True means a saved page is being viewed, so the graph is cleared and
                // redrawn from the first row of the buffer.
                if (Global.DataLogViewDisplayFlag[2] == false)
                {
                    // When count is zero nothing is plotted, and the saved X range from the last
                    // call is left as it was.
                    if (count > 0)
                    {
                        // Reset array pointer and count
                        GraphDataBufferCount[2] = 0;
                        // Data logger
                        for (int i = 0; i < count; i++)
                        {
                            // One channel data
                            for (int j = 0; j < Global.ScanChannelTotalCount[2]; j++)
                            {
                                // Copies one record into the one-row staging buffer, one value per
                                // scanned channel, from the row the read pointer currently names.
                                // Only the first ScanChannelTotalCount[2] entries are overwritten.
                                // Any entries past that keep their earlier values.
                                GraphDataBufferArrayBuffer3[j] = GraphDataBufferArray3[GraphDataBufferArray_OutPtr[2], j];
                            }
                            // The NationalInstruments DataConverter reshapes the staged values
                            // into the two-dimensional form that PlotYAppendMultiple takes.
                            double[,] GraphDataBufferArrayBuffer = (double[,])DataConverter.Convert(GraphDataBufferArrayBuffer3, typeof(double[,]));
                            waveformGraph3.DefaultDataOrientation = DataOrientation.DataInColumns;
                            // Update the graph by appending this sub-array
                            waveformGraph3.PlotYAppendMultiple(GraphDataBufferArrayBuffer, DataOrientation.DataInColumns, TimeSpan.FromSeconds(GraphDataBufferArrayTimeSpan3[GraphDataBufferArray_OutPtr[2]] - GraphDataBufferArrayTimeSpanSave[2]));
                            // The increment passed in the call above is this record's timestamp
                            // minus the one saved here, converted from seconds. For example, a
                            // saved 12.0 and a current 12.5 give a 0.5 s step. The saved value
                            // carries over between calls, so the first record of the next call is
                            // measured from the last record of this one.
                            GraphDataBufferArrayTimeSpanSave[2] = GraphDataBufferArrayTimeSpan3[GraphDataBufferArray_OutPtr[2]];
                            // Next array
                            GraphDataBufferArray_OutPtr[2]++;
                            // Check if array is full
                            if (GraphDataBufferArray_OutPtr[2] >= GraphDataBufferArraySize)
                            {
                                // Back to start
                                GraphDataBufferArray_OutPtr[2] = 0;
                            }
                        }
                        // Save the latest x scale range
                        Global.GraphXScaleLowScaleSave[2] = waveformGraph3.XAxes[0].Range.Minimum;
                        // The minimum and maximum are read after all appends, so the stored range
                        // matches what the axis shows once this batch is added.
                        Global.GraphXScaleHighScaleSave[2] = waveformGraph3.XAxes[0].Range.Maximum;
                    }
                }
                else
                {
                    // Reset refresh count
                    Global.GraphRefeshCount[2] = 0;
                    // x-axis auto-scale image
                    waveformGraph3.XAxes[0].Mode = AxisMode.AutoScaleLoose;
                    // Loose auto-scaling is switched on before the graph is cleared and reloaded,
                    // so both axes can fit the page as it is rebuilt.
                    waveformGraph3.YAxes[0].Mode = AxisMode.AutoScaleLoose;
                    // Removes everything plotted so far. The page is drawn from scratch, not
                    // appended to the live trace.
                    waveformGraph3.ClearData();
                    // Cleared here as well as at the end of the method, so the flag already reads
                    // false while the page is being redrawn.
                    GraphDataBufferHandleFlag[2] = false;
                    ((ScaleLabeledDivisions)(waveformGraph3.XAxes[0].MajorDivisions)).LabelFormat = new FormatString(FormatStringMode.DateTime, "hh\\:mm\\:ss\\.fff");
                    // The X labels show time of day down to milliseconds, and the caption adds the
                    // scan's start time, formatted with en-US culture.
                    waveformGraph3.XAxes[0].Caption = "Start Time : " + Global.ScanStartTime[2].ToString(DateTimeFormat2, new CultureInfo("en-US"));
                    // Reset array pointer and count
                    GraphDataBufferArray_OutPtr[2] = 0;
                    // Data logger
                    for (int i = 0; i < count; i++)
                    {
                        // One channel data
                        for (int j = 0; j < Global.DataLogViewTotalChannelCount[2]; j++)
                        {
                            // The read pointer was just reset to 0, so rows are taken in order
                            // from the start of the page. The channel count here comes from
                            // DataLogViewTotalChannelCount, not from ScanChannelTotalCount as in
                            // the live branch.
                            GraphDataBufferArrayBuffer3[j] = GraphDataBufferArray3[GraphDataBufferArray_OutPtr[2], j];
                        }
                        // Same reshaping as in the live branch, into the layout the append call
                        // needs.
                        double[,] GraphDataBufferArrayBuffer = (double[,])DataConverter.Convert(GraphDataBufferArrayBuffer3, typeof(double[,]));
                        // With DataInColumns, each column of the array is taken as a separate
                        // plot. The increment in the append below is the record's stored time
                        // value itself, read as milliseconds. This differs from the live branch,
                        // which uses the difference in seconds from the previous record.
                        waveformGraph3.DefaultDataOrientation = DataOrientation.DataInColumns;
                        // Update the graph by appending this sub-array
                        waveformGraph3.PlotYAppendMultiple(GraphDataBufferArrayBuffer, DataOrientation.DataInColumns, TimeSpan.FromMilliseconds(GraphDataBufferArrayTimeSpan3[GraphDataBufferArray_OutPtr[2]]));
                        // Next array
                        GraphDataBufferArray_OutPtr[2]++;
                        // Check if array is full
                        if (GraphDataBufferArray_OutPtr[2] >= Global.DataLogViewOncePageMaxNumber[2])
                        {
                            // Back to start
                            GraphDataBufferArray_OutPtr[2] = 0;
                        }
                    }
                    // x-axis auto-scale exactly over the whole view image
                    waveformGraph3.XAxes[0].Mode = AxisMode.AutoScaleExact;
                    // After loading, exact auto-scaling makes the X axis span just the data of
                    // this page. Y stays loose.
                    waveformGraph3.YAxes[0].Mode = AxisMode.AutoScaleLoose;
                    // Save the latest x scale range
                    Global.GraphXScaleLowScaleSave[2] = waveformGraph3.XAxes[0].Range.Minimum;
                    // Stores the X range that the exact auto-scale produced for this page.
                    Global.GraphXScaleHighScaleSave[2] = waveformGraph3.XAxes[0].Range.Maximum;
                    // enable the graph view tool controls.
                    this.Invoke(new UpdateGroupBoxHandler(GraphViewToolClear3), new object[] { true });
                }
            }
            catch (Exception ex)
            {
                // The title of the error box follows Global.Languare: 1 gives a Traditional
                // Chinese title, 2 gives a Simplified Chinese title, and any other value gives an
                // English title. The exception's own message is the text of the box.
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
                // FormTopMost is run on the form's thread through Invoke, first with true and then
                // with false, in that order.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
            // Release buffer
            GraphDataBufferHandleFlag[2] = false;
        }

        // UpdateGraphicData4
        // graphic數據4更新
        private void UpdateGraphicData4(int count)
        {
            // Same two-branch flow as UpdateGraphicData3, but for the fourth graph. It uses
            // waveformGraph4, GraphDataBufferArray4 and index 3 of every per-graph array, so a
            // change to one method usually needs the same change in the other.
            try
            {
                // False appends live records. True clears the graph and redraws the saved page
                // from the first row.
                if (Global.DataLogViewDisplayFlag[3] == false)
                {
                    // A zero count leaves both the graph and the saved X range untouched.
                    if (count > 0)
                    {
                        // Reset array pointer and count
                        GraphDataBufferCount[3] = 0;
                        // Data logger
                        for (int i = 0; i < count; i++)
                        {
                            // One channel data
                            for (int j = 0; j < Global.ScanChannelTotalCount[3]; j++)
                            {
                                // Fills the staging buffer for graph 4 with one record, taken from
                                // the row at the read pointer. The ring wraps at
                                // GraphDataBufferArraySize.
                                GraphDataBufferArrayBuffer4[j] = GraphDataBufferArray4[GraphDataBufferArray_OutPtr[3], j];
                            }
                            // Reshapes the one-row record into the two-dimensional form the append
                            // call takes.
                            double[,] GraphDataBufferArrayBuffer = (double[,])DataConverter.Convert(GraphDataBufferArrayBuffer4, typeof(double[,]));
                            waveformGraph4.DefaultDataOrientation = DataOrientation.DataInColumns;
                            // Update the graph by appending this sub-array
                            waveformGraph4.PlotYAppendMultiple(GraphDataBufferArrayBuffer, DataOrientation.DataInColumns, TimeSpan.FromSeconds(GraphDataBufferArrayTimeSpan4[GraphDataBufferArray_OutPtr[3]] - GraphDataBufferArrayTimeSpanSave[3]));
                            // Keeps this record's timestamp, so the next append, even in a later
                            // call, uses the elapsed seconds since it as its X step.
                            GraphDataBufferArrayTimeSpanSave[3] = GraphDataBufferArrayTimeSpan4[GraphDataBufferArray_OutPtr[3]];
                            // Next array
                            GraphDataBufferArray_OutPtr[3]++;
                            // Check if array is full
                            if (GraphDataBufferArray_OutPtr[3] >= GraphDataBufferArraySize)
                            {
                                // Back to start
                                GraphDataBufferArray_OutPtr[3] = 0;
                            }
                        }
                        // Save the latest x scale range
                        Global.GraphXScaleLowScaleSave[3] = waveformGraph4.XAxes[0].Range.Minimum;
                        // The range is read after the whole batch has been appended.
                        Global.GraphXScaleHighScaleSave[3] = waveformGraph4.XAxes[0].Range.Maximum;
                    }
                }
                else
                {
                    // Reset refresh count
                    Global.GraphRefeshCount[3] = 0;
                    // x-axis auto-scale image
                    waveformGraph4.XAxes[0].Mode = AxisMode.AutoScaleLoose;
                    waveformGraph4.YAxes[0].Mode = AxisMode.AutoScaleLoose;
                    // Discards what is drawn before the page is replotted from row 0.
                    waveformGraph4.ClearData();
                    // The flag is also cleared at the end of the method, whatever happens.
                    GraphDataBufferHandleFlag[3] = false;
                    ((ScaleLabeledDivisions)(waveformGraph4.XAxes[0].MajorDivisions)).LabelFormat = new FormatString(FormatStringMode.DateTime, "hh\\:mm\\:ss\\.fff");
                    // The caption uses ScanStartTime[3] with DateTimeFormat2 and en-US culture.
                    // The axis labels show hh:mm:ss.fff.
                    waveformGraph4.XAxes[0].Caption = "Start Time : " + Global.ScanStartTime[3].ToString(DateTimeFormat2, new CultureInfo("en-US"));
                    // Reset array pointer and count
                    GraphDataBufferArray_OutPtr[3] = 0;
                    // Data logger
                    for (int i = 0; i < count; i++)
                    {
                        // One channel data
                        for (int j = 0; j < Global.DataLogViewTotalChannelCount[3]; j++)
                        {
                            // Takes the channel count from the view settings for graph 4. In view
                            // mode the pointer wraps at DataLogViewOncePageMaxNumber[3], not at
                            // the live buffer size.
                            GraphDataBufferArrayBuffer4[j] = GraphDataBufferArray4[GraphDataBufferArray_OutPtr[3], j];
                        }
                        double[,] GraphDataBufferArrayBuffer = (double[,])DataConverter.Convert(GraphDataBufferArrayBuffer4, typeof(double[,]));
                        // The stored time value is passed as a millisecond increment, not as a
                        // difference between records.
                        waveformGraph4.DefaultDataOrientation = DataOrientation.DataInColumns;
                        // Update the graph by appending this sub-array
                        waveformGraph4.PlotYAppendMultiple(GraphDataBufferArrayBuffer, DataOrientation.DataInColumns, TimeSpan.FromMilliseconds(GraphDataBufferArrayTimeSpan4[GraphDataBufferArray_OutPtr[3]]));
                        // Next array
                        GraphDataBufferArray_OutPtr[3]++;
                        // Check if array is full
                        if (GraphDataBufferArray_OutPtr[3] >= Global.DataLogViewOncePageMaxNumber[3])
                        {
                            // Back to start
                            GraphDataBufferArray_OutPtr[3] = 0;
                        }
                    }
                    // x-axis auto-scale exactly over the whole view image
                    waveformGraph4.XAxes[0].Mode = AxisMode.AutoScaleExact;
                    // Exact X scaling fits the axis to the loaded page, and its range is saved
                    // next.
                    waveformGraph4.YAxes[0].Mode = AxisMode.AutoScaleLoose;
                    // Save the latest x scale range
                    Global.GraphXScaleLowScaleSave[3] = waveformGraph4.XAxes[0].Range.Minimum;
                    // Stores the fitted X range for graph 4.
                    Global.GraphXScaleHighScaleSave[3] = waveformGraph4.XAxes[0].Range.Maximum;
                    // enable the graph view tool controls.
                    this.Invoke(new UpdateGroupBoxHandler(GraphViewToolClear4), new object[] { true });
                }
            }
            catch (Exception ex)
            {
                // Localized error title, chosen by Global.Languare as in the other methods. Any
                // value other than 1 or 2 gives the English title.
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
                // Calls FormTopMost twice through Invoke, with true and then false.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
            // Release buffer
            GraphDataBufferHandleFlag[3] = false;
        }

        // UpdatePriCursorValue1
        // 主游標1數據刷新
        private void UpdatePriCursorValue1(bool en)
        {
            // Builds the text and colours of the primary cursor read-out for graph 1. Row 0 of
            // each ScanSlot parameter table holds the settings for this graph. Any exception, such
            // as combo box text that is not a number, ends in the error box, and the read-out is
            // left as it was.
            try
            {
                string DataBuffer = null;
                // The cursor's Y position is read once here and used to build the formatted
                // string.
                double Value = X1Cursor1.YPosition;
                // Scanning
                int CursorChannel = Convert.ToInt32(PriCursorChannel1ComboBox.Text, new CultureInfo("en-US"));
                // Channel numbers encode the slot in the hundreds and the channel in the rest.
                // Slots 1 to 3 accept channels 01 to 40, and slot 4 accepts 01 to 20. For example,
                // 215 falls in the second range and becomes row index 14. A number outside all
                // four ranges leaves DataBuffer null.
                if (CursorChannel >= 101 && CursorChannel <= 140)
                {
                    CursorChannel -= 101;
                    // The channel's Function selects the value format. The last argument, 0, is
                    // the same graph index used for the parameter table's first dimension.
                    DataBuffer = MathValueToString(Global.ScanSlot1ChannelParameter[0, CursorChannel].Function, Value, 0, 0, 1, 0, 0);
                    // The unit text is built from the channel's Function, MathUnitValue for this
                    // graph, and the channel's ScaleEnable, MathUnit and TempUnit, then added
                    // after a space.
                    DataBuffer = DataBuffer + " " + MathUnitToString(Global.ScanSlot1ChannelParameter[0, CursorChannel].Function, Global.MathUnitValue[0], 1, 1, Global.ScanSlot1ChannelParameter[0, CursorChannel].ScaleEnable, Global.ScanSlot1ChannelParameter[0, CursorChannel].MathUnit, Global.ScanSlot1ChannelParameter[0, CursorChannel].TempUnit);
                }
                else if (CursorChannel >= 201 && CursorChannel <= 240)
                {
                    CursorChannel -= 201;
                    DataBuffer = MathValueToString(Global.ScanSlot2ChannelParameter[0, CursorChannel].Function, Value, 0, 0, 1, 0, 0);
                    DataBuffer = DataBuffer + " " + MathUnitToString(Global.ScanSlot2ChannelParameter[0, CursorChannel].Function, Global.MathUnitValue[0], 1, 1, Global.ScanSlot2ChannelParameter[0, CursorChannel].ScaleEnable, Global.ScanSlot2ChannelParameter[0, CursorChannel].MathUnit, Global.ScanSlot2ChannelParameter[0, CursorChannel].TempUnit);
                }
                else if (CursorChannel >= 301 && CursorChannel <= 340)
                {
                    CursorChannel -= 301;
                    DataBuffer = MathValueToString(Global.ScanSlot3ChannelParameter[0, CursorChannel].Function, Value, 0, 0, 1, 0, 0);
                    DataBuffer = DataBuffer + " " + MathUnitToString(Global.ScanSlot3ChannelParameter[0, CursorChannel].Function, Global.MathUnitValue[0], 1, 1, Global.ScanSlot3ChannelParameter[0, CursorChannel].ScaleEnable, Global.ScanSlot3ChannelParameter[0, CursorChannel].MathUnit, Global.ScanSlot3ChannelParameter[0, CursorChannel].TempUnit);
                }
                else if (CursorChannel >= 401 && CursorChannel <= 420)
                {
                    CursorChannel -= 401;
                    // Slot 4 channels pass the fixed function code 13, not a value from the
                    // parameter table. Only their scaling and unit fields are read from
                    // ScanSlot4ChannelParameter.
                    DataBuffer = MathValueToString(13, Value, 0, 0, 1, 0, 0);
                    DataBuffer = DataBuffer + " " + MathUnitToString(13, Global.MathUnitValue[0], 1, 1, Global.ScanSlot4ChannelParameter[0, CursorChannel].ScaleEnable, Global.ScanSlot4ChannelParameter[0, CursorChannel].MathUnit, Global.ScanSlot4ChannelParameter[0, CursorChannel].TempUnit);
                }
                // Data
                if (Global.ScanDataDisplayMode[0] == 0)
                {
                    // Display mode 0 ignores the formatted string and shows scientific notation
                    // with six decimals. For example, 0.0123 is shown as 1.230000E-02.
                    PriCursorValue1TextBox.Text = X1Cursor1.YPosition.ToString("0.000000E+00", new CultureInfo("en-US"));
                }
                else
                {
                    // Any other mode shows the value and unit built above, which stays null if the
                    // channel matched no range.
                    PriCursorValue1TextBox.Text = DataBuffer;
                }
                // Data Color
                PriCursorValue1TextBox.BackColor = waveformGraph1.Plots[Global.GraphPriXCursorChannelIndex[0]].LineColor;
                // XOR with 0xFFFFFF inverts the red, green and blue bytes and leaves alpha
                // unchanged, so the text gets the complementary colour of the plot's line. For
                // example, ARGB FF FF 00 00 (red) becomes FF 00 FF FF (cyan).
                PriCursorValue1TextBox.ForeColor = Color.FromArgb(PriCursorValue1TextBox.BackColor.ToArgb() ^ 0xFFFFFF);
            }
            catch (Exception ex)
            {
                // Same language-dependent error title as the graph updaters.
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
                // FormTopMost is called through Invoke, first with true and then with false.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        // UpdatePriCursorValue2
        // 主游標2數據刷新
        private void UpdatePriCursorValue2(bool en)
        {
            // Same steps as UpdatePriCursorValue1 for graph 2. It uses X2Cursor1,
            // PriCursorChannel2ComboBox, waveformGraph2 and index 1 in every per-graph array and
            // in the last MathValueToString argument.
            try
            {
                string DataBuffer = null;
                double Value = X2Cursor1.YPosition;
                // Scanning
                int CursorChannel = Convert.ToInt32(PriCursorChannel2ComboBox.Text, new CultureInfo("en-US"));
                // Maps the 101–140, 201–240, 301–340 and 401–420 ranges to slot tables 1 to 4 and
                // a zero-based row, by subtracting the range's base number.
                if (CursorChannel >= 101 && CursorChannel <= 140)
                {
                    CursorChannel -= 101;
                    DataBuffer = MathValueToString(Global.ScanSlot1ChannelParameter[1, CursorChannel].Function, Value, 0, 0, 1, 0, 1);
                    DataBuffer = DataBuffer + " " + MathUnitToString(Global.ScanSlot1ChannelParameter[1, CursorChannel].Function, Global.MathUnitValue[1], 1, 1, Global.ScanSlot1ChannelParameter[1, CursorChannel].ScaleEnable, Global.ScanSlot1ChannelParameter[1, CursorChannel].MathUnit, Global.ScanSlot1ChannelParameter[1, CursorChannel].TempUnit);
                }
                else if (CursorChannel >= 201 && CursorChannel <= 240)
                {
                    CursorChannel -= 201;
                    DataBuffer = MathValueToString(Global.ScanSlot2ChannelParameter[1, CursorChannel].Function, Value, 0, 0, 1, 0, 1);
                    DataBuffer = DataBuffer + " " + MathUnitToString(Global.ScanSlot2ChannelParameter[1, CursorChannel].Function, Global.MathUnitValue[1], 1, 1, Global.ScanSlot2ChannelParameter[1, CursorChannel].ScaleEnable, Global.ScanSlot2ChannelParameter[1, CursorChannel].MathUnit, Global.ScanSlot2ChannelParameter[1, CursorChannel].TempUnit);
                }
                else if (CursorChannel >= 301 && CursorChannel <= 340)
                {
                    CursorChannel -= 301;
                    DataBuffer = MathValueToString(Global.ScanSlot3ChannelParameter[1, CursorChannel].Function, Value, 0, 0, 1, 0, 1);
                    DataBuffer = DataBuffer + " " + MathUnitToString(Global.ScanSlot3ChannelParameter[1, CursorChannel].Function, Global.MathUnitValue[1], 1, 1, Global.ScanSlot3ChannelParameter[1, CursorChannel].ScaleEnable, Global.ScanSlot3ChannelParameter[1, CursorChannel].MathUnit, Global.ScanSlot3ChannelParameter[1, CursorChannel].TempUnit);
                }
                else if (CursorChannel >= 401 && CursorChannel <= 420)
                {
                    CursorChannel -= 401;
                    // Slot 4 uses the fixed function code 13 for both the value and the unit.
                    DataBuffer = MathValueToString(13, Value, 0, 0, 1, 0, 1);
                    DataBuffer = DataBuffer + " " + MathUnitToString(13, Global.MathUnitValue[1], 1, 1, Global.ScanSlot4ChannelParameter[1, CursorChannel].ScaleEnable, Global.ScanSlot4ChannelParameter[1, CursorChannel].MathUnit, Global.ScanSlot4ChannelParameter[1, CursorChannel].TempUnit);
                }
                // Data
                if (Global.ScanDataDisplayMode[1] == 0)
                {
                    // Mode 0 shows raw scientific notation, formatted with en-US culture.
                    PriCursorValue2TextBox.Text = X2Cursor1.YPosition.ToString("0.000000E+00", new CultureInfo("en-US"));
                }
                else
                {
                    PriCursorValue2TextBox.Text = DataBuffer;
                }
                // Data Color
                PriCursorValue2TextBox.BackColor = waveformGraph2.Plots[Global.GraphPriXCursorChannelIndex[1]].LineColor;
                // The text colour is the RGB inverse of the selected plot's line colour, with
                // alpha unchanged.
                PriCursorValue2TextBox.ForeColor = Color.FromArgb(PriCursorValue2TextBox.BackColor.ToArgb() ^ 0xFFFFFF);
            }
            catch (Exception ex)
            {
                // Error title chosen by Global.Languare.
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
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        // UpdatePriCursorValue3
        // 主游標3數據刷新
        private void UpdatePriCursorValue3(bool en)
        {
            // Same steps as UpdatePriCursorValue1 for graph 3, with X3Cursor1,
            // PriCursorChannel3ComboBox, waveformGraph3 and index 2 throughout.
            try
            {
                string DataBuffer = null;
                double Value = X3Cursor1.YPosition;
                // Scanning
                int CursorChannel = Convert.ToInt32(PriCursorChannel3ComboBox.Text, new CultureInfo("en-US"));
                // The channel number's hundreds digit picks the slot table. The remainder minus
                // one is the row; for example, 340 becomes row 39 of slot 3.
                if (CursorChannel >= 101 && CursorChannel <= 140)
                {
                    CursorChannel -= 101;
                    DataBuffer = MathValueToString(Global.ScanSlot1ChannelParameter[2, CursorChannel].Function, Value, 0, 0, 1, 0, 2);
                    DataBuffer = DataBuffer + " " + MathUnitToString(Global.ScanSlot1ChannelParameter[2, CursorChannel].Function, Global.MathUnitValue[2], 1, 1, Global.ScanSlot1ChannelParameter[2, CursorChannel].ScaleEnable, Global.ScanSlot1ChannelParameter[2, CursorChannel].MathUnit, Global.ScanSlot1ChannelParameter[2, CursorChannel].TempUnit);
                }
                else if (CursorChannel >= 201 && CursorChannel <= 240)
                {
                    CursorChannel -= 201;
                    DataBuffer = MathValueToString(Global.ScanSlot2ChannelParameter[2, CursorChannel].Function, Value, 0, 0, 1, 0, 2);
                    DataBuffer = DataBuffer + " " + MathUnitToString(Global.ScanSlot2ChannelParameter[2, CursorChannel].Function, Global.MathUnitValue[2], 1, 1, Global.ScanSlot2ChannelParameter[2, CursorChannel].ScaleEnable, Global.ScanSlot2ChannelParameter[2, CursorChannel].MathUnit, Global.ScanSlot2ChannelParameter[2, CursorChannel].TempUnit);
                }
                else if (CursorChannel >= 301 && CursorChannel <= 340)
                {
                    CursorChannel -= 301;
                    DataBuffer = MathValueToString(Global.ScanSlot3ChannelParameter[2, CursorChannel].Function, Value, 0, 0, 1, 0, 2);
                    DataBuffer = DataBuffer + " " + MathUnitToString(Global.ScanSlot3ChannelParameter[2, CursorChannel].Function, Global.MathUnitValue[2], 1, 1, Global.ScanSlot3ChannelParameter[2, CursorChannel].ScaleEnable, Global.ScanSlot3ChannelParameter[2, CursorChannel].MathUnit, Global.ScanSlot3ChannelParameter[2, CursorChannel].TempUnit);
                }
                else if (CursorChannel >= 401 && CursorChannel <= 420)
                {
                    CursorChannel -= 401;
                    // Slot 4 formats with function code 13 and reads only the scaling and unit
                    // fields from its table.
                    DataBuffer = MathValueToString(13, Value, 0, 0, 1, 0, 2);
                    DataBuffer = DataBuffer + " " + MathUnitToString(13, Global.MathUnitValue[2], 1, 1, Global.ScanSlot4ChannelParameter[2, CursorChannel].ScaleEnable, Global.ScanSlot4ChannelParameter[2, CursorChannel].MathUnit, Global.ScanSlot4ChannelParameter[2, CursorChannel].TempUnit);
                }
                // Data
                if (Global.ScanDataDisplayMode[2] == 0)
                {
                    // Scientific display is used when ScanDataDisplayMode[2] is 0.
                    PriCursorValue3TextBox.Text = X3Cursor1.YPosition.ToString("0.000000E+00", new CultureInfo("en-US"));
                }
                else
                {
                    PriCursorValue3TextBox.Text = DataBuffer;
                }
                // Data Color
                PriCursorValue3TextBox.BackColor = waveformGraph3.Plots[Global.GraphPriXCursorChannelIndex[2]].LineColor;
                // Foreground is the XOR inverse of the line colour of the plot at
                // GraphPriXCursorChannelIndex[2].
                PriCursorValue3TextBox.ForeColor = Color.FromArgb(PriCursorValue3TextBox.BackColor.ToArgb() ^ 0xFFFFFF);
            }
            catch (Exception ex)
            {
                // Localized error title as in the other handlers.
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
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        // UpdatePriCursorValue4
        // 主游標4數據刷新
        private void UpdatePriCursorValue4(bool en)
        {
            // Same steps as UpdatePriCursorValue1 for graph 4, with X4Cursor1,
            // PriCursorChannel4ComboBox, waveformGraph4 and index 3 throughout.
            try
            {
                string DataBuffer = null;
                double Value = X4Cursor1.YPosition;
                // Scanning
                int CursorChannel = Convert.ToInt32(PriCursorChannel4ComboBox.Text, new CultureInfo("en-US"));
                // Converts the combo box's channel number into a slot table and a zero-based row.
                // For example, 101 becomes row 0 of slot 1, and 420 becomes row 19 of slot 4.
                if (CursorChannel >= 101 && CursorChannel <= 140)
                {
                    CursorChannel -= 101;
                    DataBuffer = MathValueToString(Global.ScanSlot1ChannelParameter[3, CursorChannel].Function, Value, 0, 0, 1, 0, 3);
                    DataBuffer = DataBuffer + " " + MathUnitToString(Global.ScanSlot1ChannelParameter[3, CursorChannel].Function, Global.MathUnitValue[3], 1, 1, Global.ScanSlot1ChannelParameter[3, CursorChannel].ScaleEnable, Global.ScanSlot1ChannelParameter[3, CursorChannel].MathUnit, Global.ScanSlot1ChannelParameter[3, CursorChannel].TempUnit);
                }
                else if (CursorChannel >= 201 && CursorChannel <= 240)
                {
                    CursorChannel -= 201;
                    DataBuffer = MathValueToString(Global.ScanSlot2ChannelParameter[3, CursorChannel].Function, Value, 0, 0, 1, 0, 3);
                    DataBuffer = DataBuffer + " " + MathUnitToString(Global.ScanSlot2ChannelParameter[3, CursorChannel].Function, Global.MathUnitValue[3], 1, 1, Global.ScanSlot2ChannelParameter[3, CursorChannel].ScaleEnable, Global.ScanSlot2ChannelParameter[3, CursorChannel].MathUnit, Global.ScanSlot2ChannelParameter[3, CursorChannel].TempUnit);
                }
                else if (CursorChannel >= 301 && CursorChannel <= 340)
                {
                    CursorChannel -= 301;
                    DataBuffer = MathValueToString(Global.ScanSlot3ChannelParameter[3, CursorChannel].Function, Value, 0, 0, 1, 0, 3);
                    DataBuffer = DataBuffer + " " + MathUnitToString(Global.ScanSlot3ChannelParameter[3, CursorChannel].Function, Global.MathUnitValue[3], 1, 1, Global.ScanSlot3ChannelParameter[3, CursorChannel].ScaleEnable, Global.ScanSlot3ChannelParameter[3, CursorChannel].MathUnit, Global.ScanSlot3ChannelParameter[3, CursorChannel].TempUnit);
                }
                else if (CursorChannel >= 401 && CursorChannel <= 420)
                {
                    CursorChannel -= 401;
                    // Fixed function code 13 for slot 4, as in the other cursor updaters.
                    DataBuffer = MathValueToString(13, Value, 0, 0, 1, 0, 3);
                    DataBuffer = DataBuffer + " " + MathUnitToString(13, Global.MathUnitValue[3], 1, 1, Global.ScanSlot4ChannelParameter[3, CursorChannel].ScaleEnable, Global.ScanSlot4ChannelParameter[3, CursorChannel].MathUnit, Global.ScanSlot4ChannelParameter[3, CursorChannel].TempUnit);
                }
                // Data
                if (Global.ScanDataDisplayMode[3] == 0)
                {
                    // Scientific display is used when ScanDataDisplayMode[3] is 0. Otherwise the
                    // value-and-unit string is shown.
                    PriCursorValue4TextBox.Text = X4Cursor1.YPosition.ToString("0.000000E+00", new CultureInfo("en-US"));
                }
                else
                {
                    PriCursorValue4TextBox.Text = DataBuffer;
                }
                // Data Color
                PriCursorValue4TextBox.BackColor = waveformGraph4.Plots[Global.GraphPriXCursorChannelIndex[3]].LineColor;
                // The text colour is the inverse of the background, so it contrasts with the plot
                // colour used behind it.
                PriCursorValue4TextBox.ForeColor = Color.FromArgb(PriCursorValue4TextBox.BackColor.ToArgb() ^ 0xFFFFFF);
            }
            catch (Exception ex)
            {
                // Error title selected by Global.Languare, with English as the fallback.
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
                // FormTopMost is run through Invoke with true and then false, in that order.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
    }
}
