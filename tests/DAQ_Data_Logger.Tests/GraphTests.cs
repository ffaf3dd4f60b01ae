using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using Xunit;

namespace DAQ_Data_Logger.Tests
{
    /// <summary>Trend chart, histogram and log view of instrument 1.</summary>
    public class GraphTests
    {
        // Readings of the stand-in instrument: sweep k takes reading k of each list, wrapping round.
        const string Channels = "chan 101 2 4 6 8 10\nchan 102 -1 1\nchan 103 5 5 5 7\nchan default 0";

        [Fact]
        public void ScanPlotsEachChannelsReadingsAndThePrimaryCursorReadsAPlottedValue()
        {
            using (App app = Scan(3, 12))
            {
                var graph = app.Get<WaveformGraph>("waveformGraph1");
                int sweeps = (int)Global.ScanSweepTotalCount[0];
                Assert.Equal(3, graph.Plots.Count);
                Assert.Equal(Expected(new double[] { 2, 4, 6, 8, 10 }, sweeps), Points(graph.Plots[0]));
                Assert.Equal(Expected(new double[] { -1, 1 }, sweeps), Points(graph.Plots[1]));
                Assert.Equal(Expected(new double[] { 5, 5, 5, 7 }, sweeps), Points(graph.Plots[2]));

                // The cursor button shows the primary cursor one unit into the X axis: 1 s, sweep 10 of 101.
                app.Click("PriXCursor1ToolStripButton_Click");
                app.Call("PriXCursor1ToolStripButton_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.True(Global.GraphPriXCursorEnable[0]);
                Assert.Equal("02.00000 VDC", app.Get<TextBox>("PriCursorValue1TextBox").Text);

                // Its channel box moves it to channel 103; dragged to 0.3 s (sweep 3) it reads 7.
                app.Get<ComboBox>("PriCursorChannel1ComboBox").SelectedIndex = 2;
                app.Get<XYCursor>("X1Cursor1").XPosition = 0.3;
                Assert.Equal("07.00000 VDC", app.Get<TextBox>("PriCursorValue1TextBox").Text);
            }
        }

        [Fact]
        public void HistogramCountsTheChosenChannelsReadingsInTheBinsBoxCount()
        {
            using (App app = Scan(4, 10))
            {
                int n = (int)Global.ScanSweepTotalCount[0];
                app.Get<CheckBox>("HistogramEnable1CheckBox").Checked = true;

                // Channel 103 (5 5 5 7): only 5s and 7s, in the first and last of 10 bins; a later
                // channel's readings must sit in the same ring slots as the first channel's.
                app.Get<NumericUpDown>("HistogramBins1NumericUpDown").Value = 10;
                app.Get<ComboBox>("HistogramChannel1ComboBox").SelectedIndex = 2;
                Assert.Equal(Bins(10, new[] { 0, 9 }, new[] { n - n / 4, n / 4 }), Global.HistogramValue1);
                Assert.Equal(n.ToString(), app.Get<TextBox>("HisTotalCount1TextBox").Text);

                // Channel 101 (2 4 6 8 10) in 20 bins from its lowest to its highest reading.
                app.Get<ComboBox>("HistogramChannel1ComboBox").SelectedIndex = 0;
                app.Get<NumericUpDown>("HistogramBins1NumericUpDown").Value = 20;
                Assert.Equal(Bins(20, new[] { 0, 5, 10, 15, 19 }, Enumerable.Range(0, 5).Select(j => (n - j + 4) / 5).ToArray()), Global.HistogramValue1);

                // A channel that reads one value all along puts every reading in the first bin.
                app.Get<ComboBox>("HistogramChannel1ComboBox").SelectedIndex = 3;
                Assert.Equal(Bins(20, new[] { 0 }, new[] { n }), Global.HistogramValue1);
            }
        }

        [Fact]
        public void LogViewOpensTheLogSetAndShowsItPageByPage()
        {
            using (App app = App.Start())
            {
                // The cursors were left on channel 4 of an earlier scan; this log has two channels.
                Global.GraphPriXCursorChannelIndex[0] = 3;
                Global.GraphSecXCursorChannelIndex[0] = 3;
                Open(app, Log(app, "Big", 3, 700));

                Assert.Equal(0, app.Get<ComboBox>("PriCursorChannel1ComboBox").SelectedIndex);
                Assert.Equal(2100, Global.DataLogViewTotalNumber[0]);
                Assert.Equal(3, Global.DataLogViewTotalPage[0]);
                Assert.Equal(1, Global.DataLogViewPage[0]);
                Assert.Equal("Big", app.Get<Label>("OpenFileNameLabel1").Text);
                Assert.Equal(new[] { 1.0, -0.1 }, Row(app, 0));
                Assert.Equal(1000, Points(app.Get<WaveformGraph>("waveformGraph1").Plots[0]).Length);

                // Page 2 is records 1001..2000: the rest of file 1 and the start of file 2.
                app.Click("LogViewNextPageToolStripButton1_Click");
                Assert.Equal(2, Global.DataLogViewPage[0]);
                Assert.Equal("2", app.Get<ToolStripTextBox>("LogViewPageToolStripTextBox1").Text);
                Assert.Equal(new[] { 1001.0, -100.1 }, Row(app, 0));
                Assert.Equal(new[] { 1401.0, -140.1 }, Row(app, 400));

                app.Click("LogViewLastPageToolStripButton1_Click");
                Assert.Equal(3, Global.DataLogViewPage[0]);
                Assert.Equal(new[] { 2100.0, -210.0 }, Row(app, 99));
                Assert.Equal(100, Points(app.Get<WaveformGraph>("waveformGraph1").Plots[0]).Length);

                app.Click("LogViewPrevPageToolStripButton1_Click");
                Assert.Equal(2, Global.DataLogViewPage[0]);
                app.Click("LogViewFirstPageToolStripButton1_Click");
                Assert.Equal(1, Global.DataLogViewPage[0]);
                Assert.Equal(new[] { 1.0, -0.1 }, Row(app, 0));
                Assert.Empty(app.Messages);
            }
        }

        [Fact]
        public void LogViewPagingStaysWithinTheSetAndThePageBoxTakesOnlyAPageOfIt()
        {
            using (App app = App.Start())
            {
                Open(app, Log(app, "Big", 3, 700));
                var box = app.Get<ToolStripTextBox>("LogViewPageToolStripTextBox1");

                app.Click("LogViewPrevPageToolStripButton1_Click");
                Assert.Equal(1, Global.DataLogViewPage[0]);
                app.Click("LogViewLastPageToolStripButton1_Click");
                app.Click("LogViewNextPageToolStripButton1_Click");
                Assert.Equal(3, Global.DataLogViewPage[0]);
                Assert.Equal(new[] { 2001.0, -200.1 }, Row(app, 0));

                Enter(app, box, "2");
                Assert.Equal(2, Global.DataLogViewPage[0]);
                Assert.Equal(new[] { 1001.0, -100.1 }, Row(app, 0));
                foreach (string refused in new[] { "4", "0" })
                {
                    Enter(app, box, refused);
                    Assert.Equal(2, Global.DataLogViewPage[0]);
                    Assert.Equal("2", box.Text);
                }
                Assert.Empty(app.Messages);

                Enter(app, box, "two");
                Assert.Equal(2, Global.DataLogViewPage[0]);
                Assert.Equal("2", box.Text);
                Assert.Contains(app.Messages, m => m.Contains("Unable to convert"));
            }
        }

        [Fact]
        public void LogViewSaysSoForAFolderWithoutALogAndForAFileThatIsNotALog()
        {
            using (App app = App.Start())
            {
                // 1110 records at 2000 a page: page 1 / 1.
                app.Get<ToolStripComboBox>("LogViewPageMaxNumberToolStripComboBox1").SelectedIndex = 1;
                Open(app, Log(app, "Big", 1, 1110));
                Assert.Equal(1, Global.DataLogViewPage[0]);

                // A folder with no <name>_0 file: the set shown before is cleared, and the page
                // size going back to 1000 counts no pages of it.
                string empty = Path.Combine(app.Folder, "Empty");
                Directory.CreateDirectory(empty);
                Open(app, empty);
                Assert.Equal(new[] { "ERROR\nFile Not Found" }, app.Messages.Select(m => m.Trim()));
                Assert.NotEqual("Big", app.Get<Label>("OpenFileNameLabel1").Text);
                Assert.Equal(0, Global.DataLogViewTotalPage[0]);
                Assert.Equal(0, Global.DataLogViewPage[0]);
                Assert.Equal("0 / 0", app.Get<ToolStripTextBox>("LogViewPageToolStripTextBox1").Text + " / " + app.Get<ToolStripLabel>("LogTotalPageToolStripLabel1").Text);

                // A file that is not a log: the error box, and no page.
                string other = Path.Combine(app.Folder, "Notes");
                Directory.CreateDirectory(other);
                File.WriteAllText(Path.Combine(other, "Notes_0.csv"), string.Concat(Enumerable.Repeat("a,b,c\r\n", 20)));
                app.Messages.Clear();
                Open(app, other);
                Assert.Equal(new[] { "ERROR\nInput string was not in a correct format." }, app.Messages.Select(m => m.Trim()));
                Assert.NotEqual("Notes", app.Get<Label>("OpenFileNameLabel1").Text);
                Assert.Equal(0, Global.DataLogViewTotalPage[0]);
                Assert.Equal(0, Global.DataLogViewPage[0]);
            }
        }

        /// <summary>
        /// Connects, ticks channels 101.. of slot 1, sets a 0.1 s interval, starts the scan, lets it
        /// take at least the given sweeps and stops it.
        /// </summary>
        static App Scan(int channels, int sweeps)
        {
            App app = App.Start(App.Values("card 1 DM301,C1,1.00", Channels));
            try
            {
                app.Connect();
                var grid = app.Get<DataGridView>("Slot1dataGridView1");
                for (int r = 0; r < channels; r++)
                {
                    App.SetCell(grid, r, 0, true);
                    app.Call("Slot1dataGridView1_CellContentClick", grid, new DataGridViewCellEventArgs(0, r));
                }
                app.Get<NumericUpDown>("LogIntervalms1NumericUpDown").Value = 100;
                app.Get<NumericUpDown>("LogIntervalSec1NumericUpDown").Value = 0;
                Assert.Equal(100, Global.ScanInterval[0]);

                app.Click("toolStripStartButton_Click");
                Assert.True(app.WaitFor(() => Global.ScanSweepTotalCount[0] >= sweeps));
                app.Click("toolStripStopButton_Click");
                Assert.True(app.WaitFor(() => !Global.ScanStartFlag[0]));
                app.Pump(300);
                return app;
            }
            catch
            {
                app.Dispose();
                throw;
            }
        }

        static double[] Expected(double[] readings, int sweeps)
        {
            return Enumerable.Range(0, sweeps).Select(k => readings[k % readings.Length]).ToArray();
        }

        static int[] Bins(int count, int[] at, int[] values)
        {
            int[] bins = new int[count];
            for (int i = 0; i < at.Length; i++) bins[at[i]] = values[i];
            return bins;
        }

        /// <summary>The Y values a plot holds, oldest first.</summary>
        static double[] Points(object plot)
        {
            int count = App.Get<int>(plot, "Count");
            return Enumerable.Range(0, count).Select(i => (double)App.Call(plot, "Y", i)).ToArray();
        }

        /// <summary>
        /// Writes a log set as the logger does: folder &lt;name&gt; with &lt;name&gt;_0.csv.. of
        /// the given rows each, channels 101 (record number) and 102 (-record / 10).
        /// </summary>
        static string Log(App app, string name, int files, int rows)
        {
            string folder = Path.Combine(app.Folder, name);
            Directory.CreateDirectory(folder);
            DateTime start = new DateTime(2026, 12, 13, 10, 0, 0);
            for (int f = 0; f < files; f++)
            {
                var s = new StringBuilder();
                s.Append("Product,TEST,DAQ-96SIM,SIM00001,1.00,\r\n");
                s.Append("FileName," + name + "_" + f + ".csv," + rows + "\r\n");
                s.Append("Software,V2.01,20241017,--- 64bit \r\n");
                s.Append("Total Channels,2\r\nInterval,0 h 0 m 1.000 s\r\nStart Time,2026/12/13 10:00:00\r\n");
                s.Append("Slot1,20+2CH Relay MUX\r\nSlot2,NONE\r\nSlot3,NONE\r\n");
                s.Append("Channel,Label,Function,Range,Speed,AutoZero,Input R,Trig Delay,Scale,Gain(M),Offset(B),Unit,Alarm Mode,Low Value,High Value,Alarm Out,Note\r\n");
                s.Append("101,NULL,DCV,Auto,60/s,ON,10M,Auto,OFF,1,0,NULL,OFF,-1,1,Alarm1,NULL\r\n");
                s.Append("102,NULL,DCV,Auto,60/s,ON,10M,Auto,OFF,1,0,NULL,OFF,-1,1,Alarm1,NULL\r\n");
                s.Append("Scan,Time,101 (VDC),101 (Alarm),102 (VDC),102 (Alarm)\r\n");
                for (int r = f * rows + 1; r <= (f + 1) * rows; r++)
                    s.Append(string.Format(CultureInfo.InvariantCulture, "{0},{1:yyyy/MM/dd HH:mm:ss.fff},{2:+0.00000000E+00},0,{3:0.00000000E+00},0\r\n", r, start.AddSeconds(r), (double)r, -r / 10.0));
                File.WriteAllText(Path.Combine(folder, name + "_" + f + ".csv"), s.ToString());
            }
            return folder;
        }

        /// <summary>Log view "open current file" on a log folder, kept as a scan leaves it.</summary>
        static void Open(App app, string folder)
        {
            Global.SaveFilePathSave[0] = folder + "\\";
            app.Click("LogOpenCurrentFileButton1_Click");
        }

        /// <summary>Row of the page shown in the log view (channel values).</summary>
        static double[] Row(App app, int row)
        {
            double[,] page = app.Get<double[,]>("GraphDataBufferArray1");
            return Enumerable.Range(0, page.GetLength(1)).Select(ch => page[row, ch]).ToArray();
        }

        static void Enter(App app, ToolStripTextBox box, string text)
        {
            box.Text = text;
            app.Call("LogViewPageToolStripTextBox1_KeyPress", box, new KeyPressEventArgs('\r'));
            app.Pump();
        }
    }
}
