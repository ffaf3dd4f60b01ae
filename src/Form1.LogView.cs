/*
 * Loads one page of a saved log set into the replay buffers of one of four views and hands it to
 * that view's trend chart and histogram. Each StartLogViewJobN fills its own view's buffers
 * through ReadLogViewPage. It then marshals the redraw to the UI thread, but only when the read
 * succeeded. ReadLogViewPage walks the page's record range across the numbered split files,
 * skipping header lines and earlier records. It then publishes the start and end counts and times,
 * the row count and DataLogViewDisplayFlag in Global for the display code.
 * DataLogViewStartFlag[index] is raised by the read and lowered by the job, so it marks a page
 * load in progress, even one that fails.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        #region LOGView page
        /// <summary>
        /// Shows page Global.DataLogViewPage[0] of the log set opened in view 1 on the trend chart
        /// and the histogram. isthread is not read: the job runs on the caller's thread.
        /// </summary>
        private void StartLogViewJob1(object isthread)
        {
            // The ref arguments let the read replace the form's buffer fields with freshly sized
            // arrays, so UpdateGraphicData1 draws the new page; a -1 from a failed read skips both
            // redraws.
            int count = ReadLogViewPage(0, ref GraphDataBufferArray1, ref GraphDataBufferArrayBuffer1, ref GraphDataBufferArrayTimeSpan1, ref Global.HistogramBufferArray1);
            if (count >= 0)
            {
                this.Invoke(new UpdateGraphicDataHandler(UpdateGraphicData1), new object[] { count });
                this.Invoke(new UpdateHistogramDataHandler(UpdateHistogramData1), new object[] { 0 });
            }
            // Lowered only after the redraw or the failure, so the flag covers the whole load.
            Global.DataLogViewStartFlag[0] = false;
        }

        /// <summary>
        /// Same steps as StartLogViewJob1, for view 2 (index 1) and its own buffer set.
        /// </summary>
        private void StartLogViewJob2(object isthread)
        {
            int count = ReadLogViewPage(1, ref GraphDataBufferArray2, ref GraphDataBufferArrayBuffer2, ref GraphDataBufferArrayTimeSpan2, ref Global.HistogramBufferArray2);
            if (count >= 0)
            {
                this.Invoke(new UpdateGraphicDataHandler(UpdateGraphicData2), new object[] { count });
                this.Invoke(new UpdateHistogramDataHandler(UpdateHistogramData2), new object[] { 0 });
            }
            Global.DataLogViewStartFlag[1] = false;
        }

        /// <summary>
        /// Same steps as StartLogViewJob1, for view 3 (index 2) and its own buffer set.
        /// </summary>
        private void StartLogViewJob3(object isthread)
        {
            int count = ReadLogViewPage(2, ref GraphDataBufferArray3, ref GraphDataBufferArrayBuffer3, ref GraphDataBufferArrayTimeSpan3, ref Global.HistogramBufferArray3);
            if (count >= 0)
            {
                this.Invoke(new UpdateGraphicDataHandler(UpdateGraphicData3), new object[] { count });
                this.Invoke(new UpdateHistogramDataHandler(UpdateHistogramData3), new object[] { 0 });
            }
            Global.DataLogViewStartFlag[2] = false;
        }

        /// <summary>
        /// Same steps as StartLogViewJob1, for view 4 (index 3) and its own buffer set.
        /// </summary>
        private void StartLogViewJob4(object isthread)
        {
            int count = ReadLogViewPage(3, ref GraphDataBufferArray4, ref GraphDataBufferArrayBuffer4, ref GraphDataBufferArrayTimeSpan4, ref Global.HistogramBufferArray4);
            if (count >= 0)
            {
                this.Invoke(new UpdateGraphicDataHandler(UpdateGraphicData4), new object[] { count });
                this.Invoke(new UpdateHistogramDataHandler(UpdateHistogramData4), new object[] { 0 });
            }
            Global.DataLogViewStartFlag[3] = false;
        }

        /// <summary>
        /// Reads the records of the current page of log view index into the replay buffers that
        /// UpdateGraphicDataN and UpdateHistogramDataN read while Global.DataLogViewDisplayFlag is
        /// set: values[row, channel], the milliseconds from the row before (0 for the first row)
        /// and histogram[channel, row]. Record r of the set is data line r % (records per file) of
        /// file &lt;name&gt;_&lt;r / records per file&gt;, after the header lines. A data line is
        /// "count,time,value1,alarm1,value2,alarm2,...". Returns the number of rows read, or -1
        /// after reporting an error.
        /// </summary>
        private int ReadLogViewPage(int index, ref double[,] values, ref double[] valueBuffer, ref double[] timeSpan, ref double[,] histogram)
        {
            int count = 0;
            // Raised here and lowered only by the calling StartLogViewJobN, so it stays raised
            // through a failed read as well.
            Global.DataLogViewStartFlag[index] = true;
            try
            {
                int channels = (int)Global.DataLogViewTotalChannelCount[index];
                long pageSize = Global.DataLogViewOncePageMaxNumber[index];
                // A per-file limit of 0 or less means the set is not split, and every record is
                // taken from file _0.
                long fileMax = (Global.DataLogViewOnceFileMaxNumber[index] > 0) ? Global.DataLogViewOnceFileMaxNumber[index] : long.MaxValue;
                // Pages are 1-based, so page 3 of 100 rows starts at record 200. Page 0 gives a
                // negative record, the loop below never runs and the page comes back with count 0.
                long record = (Global.DataLogViewPage[index] - 1) * pageSize;
                // The last page is cut at the set's total: with a total of 250, page 3 of 100
                // covers records 200 to 249, which is 50 rows.
                long end = Math.Min(record + pageSize, Global.DataLogViewTotalNumber[index]);
                DateTime before = DateTime.MinValue;
                CultureInfo enUS = new CultureInfo("en-US");

                // Buffers are sized for a full page even when fewer rows are read, and rows past
                // count stay 0. A negative page size throws here and ends in the error path.
                values = new double[pageSize, channels];
                valueBuffer = new double[channels];
                timeSpan = new double[pageSize];
                histogram = new double[channels, pageSize];
                // 1-based number of the page's first record, e.g. 201 for page 3 of 100.
                Global.DataLogViewStartCount[index] = record + 1;

                while ((record >= 0) && (record < end))
                {
                    long fileRecord = record % fileMax;
                    string file = Global.DataLogViewLoadFilePath[index] + Global.DataLogViewLoadFileName[index] + "_" + (record / fileMax).ToString(enUS) + Global.SaveFileNameExtension[index];
                    // A missing split file ends the page with the rows read so far.
                    if (!File.Exists(file))
                    {
                        break;
                    }
                    using (StreamReader reader = new StreamReader(file))
                    {
                        string line = "";
                        // Skips the header and this file's records before the page. line starts
                        // non-null so the loop runs; a file shorter than that leaves line null, so
                        // the loop below reads nothing.
                        for (long k = 0; (k < Global.DataLogHeaderLineLength[index] + fileRecord) && (line != null); k++)
                        {
                            line = reader.ReadLine();
                        }
                        // Stops at the page end or once this file has given its full share; the
                        // outer loop then opens the next split file with fileRecord 0.
                        while ((line != null) && (record < end) && (fileRecord < fileMax))
                        {
                            line = reader.ReadLine();
                            if (line == null)
                            {
                                break;
                            }
                            string[] field = line.Split(',');
                            DateTime time;
                            // Rows whose time field is missing or unreadable keep a time span of 0
                            // and do not move the start, end or previous time.
                            if ((field.Length > 1) && TryParseLogTime(field[1], out time))
                            {
                                // Milliseconds since the last row that had a readable time; 0 for
                                // the page's first row.
                                timeSpan[count] = ((count == 0) || (before == DateTime.MinValue)) ? 0 : (time - before).TotalMilliseconds;
                                before = time;
                                if (count == 0)
                                {
                                    // Set only when the page's first row has a readable time;
                                    // otherwise the earlier value stays.
                                    Global.DataLogViewStartTime[index] = time;
                                }
                                Global.DataLogViewEndTime[index] = time;
                            }
                            for (int ch = 0; ch < channels; ch++)
                            {
                                double value;
                                // Channel ch reads field 2 + 2·ch (fields 2, 4, 6, …), passing
                                // over the alarm field after each value; a missing or non-numeric
                                // field becomes NaN.
                                if (!((2 + 2 * ch < field.Length) && double.TryParse(field[2 + 2 * ch], NumberStyles.Float, enUS, out value)))
                                {
                                    value = double.NaN;
                                }
                                values[count, ch] = value;
                                // The same value, stored channel-first for the histogram.
                                histogram[ch, count] = value;
                            }
                            count++;
                            record++;
                            fileRecord++;
                        }
                    }
                    // A file that ends before its share of records ends the page there.
                    if ((record < end) && (fileRecord < fileMax))
                    {
                        break;
                    }
                }
                // With count 0 the end count comes out one below the start count.
                Global.DataLogViewEndCount[index] = Global.DataLogViewStartCount[index] + count - 1;
                Global.DataLogViewDataCount[index] = count;
                // Raised only on success; the error path leaves it as it was.
                Global.DataLogViewDisplayFlag[index] = true;
                return count;
            }
            catch (Exception ex)
            {
                // The caption follows Global.Languare: 1 and 2 give the two Chinese captions, and
                // any other value gives English.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                // -1 tells the StartLogViewJobN caller to skip the redraw.
                return -1;
            }
        }

        /// <summary>
        /// Reads the sweep time of a log line, written as DateTimeFormat2 (yyyy/MM/dd
        /// HH:mm:ss.fff).
        /// </summary>
        private bool TryParseLogTime(string text, out DateTime time)
        {
            // In a custom format, '/' and ':' stand for the culture's date and time separators. So
            // an exact parse is tried with the invariant culture, then with the current culture,
            // and last a free-form invariant parse.
            return DateTime.TryParseExact(text, DateTimeFormat2, CultureInfo.InvariantCulture, DateTimeStyles.None, out time)
                || DateTime.TryParseExact(text, DateTimeFormat2, CultureInfo.CurrentCulture, DateTimeStyles.None, out time)
                || DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out time);
        }
        #endregion
    }
}
