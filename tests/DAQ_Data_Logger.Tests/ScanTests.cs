/*
 * Drives the logger's main form through App, using a values file that fixes every channel's
 * readings, and checks what a scan leaves behind: the measure table and scan grid, the status and
 * sweep-count labels, the log folder and its split files, the monitor value, and the refusals
 * before a scan may start. StartConnected sets the precondition most tests share: connected,
 * channels 101 to 103 ticked, scaling on the first two, and a 0.2 s interval. Expected recomputes
 * any sweep's value from the reading lists, so a logged sweep number is enough to check its
 * values. Scan state is read from Global's static arrays at index 0. Tests that start a scan call
 * Stop in finally, so a failed assertion does not leave a scan running.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace DAQ_Data_Logger.Tests
{
    /// <summary>
    /// Scan setup, Start/Stop, logging, monitor and demo mode, with the stand-in
    /// instrument: channels 101 (gain 2, offset 1) and 102 (gain -3, offset 0.5) scaled, 103 on
    /// without scale, every 0.2 s.
    /// </summary>
    public class ScanTests
    {
        /// <summary>
        /// Numbers are written and parsed with '.' whatever the machine's culture, both in the
        /// values file and when reading the grid, table and log text.
        /// </summary>
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        /// <summary>
        /// One shared instance, so successive Values calls draw from a single sequence.
        /// </summary>
        static readonly Random random = new Random();

        // Readings of the stand-in's channels; sweep k of a scan takes reading k of each list.
        static readonly double[] R101 = { 1.0, 2.0, 3.0, 4.0 };
        /// <summary>
        /// The lists have lengths 4, 3 and 2, so each channel cycles on its own and the three
        /// values repeat together only every 12 sweeps; a log row carrying the wrong sweep number
        /// therefore shows a wrong value.
        /// </summary>
        static readonly double[] R102 = { -0.5, 0.5, 1.5 };
        static readonly double[] R103 = { 25.0, 26.0 };

        /// <summary>
        /// The values file. Each start gets a resource name of its own, so that the program does
        /// not take it for the instrument of the last run and load that run's parameters.
        /// </summary>
        static string Values()
        {
            // Renders a list space-separated in invariant form, e.g. R101 becomes "1 2 3 4".
            Func<double[], string> list = r => string.Join(" ", r.Select(v => v.ToString(Inv)));
            // One "chan" line per channel, joined by newlines; the resource number is drawn from
            // 100 to 999999.
            return App.Values("card 1 DM301,C1,1.00", "chan 101 " + list(R101) + "\nchan 102 " + list(R102) + "\nchan 103 " + list(R103) + "\nchan default 0",
                "USB0::SIM::" + random.Next(100, 1000000) + "::INSTR");
        }

        /// <summary>The reading of a channel in sweep n (from 1), with its gain and offset.</summary>
        static double Expected(int channel, long sweep)
        {
            // Sweeps count from 1, so k is zero-based and the modulo wraps it. Example: sweep 5
            // gives k = 4, so 101 reads R101[0] = 1 and yields 3, 102 reads R102[1] = 0.5 and
            // yields -1, and 103 reads R103[0] = 25. Sweep 0 would make k % Length equal -1, and
            // the indexing would throw.
            int k = (int)(sweep - 1);
            switch (channel)
            {
                case 101: return 2 * R101[k % R101.Length] + 1;
                case 102: return -3 * R102[k % R102.Length] + 0.5;
                // Covers 103 and any other channel number, unscaled.
                default: return R103[k % R103.Length];
            }
        }

        /// <summary>Starts the program, connects the stand-in and sets up the three channels and a 0.2 s interval.</summary>
        static App StartConnected()
        {
            // Values gives each start a fresh resource name.
            App app = App.Start(Values());
            // A Yes is queued for a prompt containing "overwritten", so a start over an existing
            // log folder goes ahead; StartOverAnExistingLogFolder clears this and expects the
            // folder to be kept.
            app.Answers.Add(new KeyValuePair<string, DialogResult>("overwritten", DialogResult.Yes));
            app.Connect();
            // Rows 0, 1 and 2 hold channels 101, 102 and 103, and these gains and offsets are the
            // ones Expected applies.
            TickChannel(app, 0, "2", "1");
            TickChannel(app, 1, "-3", "0.5");
            // With no gain, Scale stays unticked and 103 logs its raw reading.
            TickChannel(app, 2, null, null);
            // The interval comes from both boxes: 200 ms plus 0 s, which the assertion confirms as
            // 200 in Global.ScanInterval.
            app.Get<NumericUpDown>("LogIntervalms1NumericUpDown").Value = 200;
            app.Get<NumericUpDown>("LogIntervalSec1NumericUpDown").Value = 0;
            // Lets the value-changed handlers run before ScanInterval is checked.
            app.Pump();
            Assert.Equal(200, Global.ScanInterval[0]);
            return app;
        }

        /// <summary>Ticks a channel's Scan cell and, with a gain, its Scale cell and types its gain and offset.</summary>
        static void TickChannel(App app, int row, string gain, string offset)
        {
            var grid = app.Get<DataGridView>("Slot1dataGridView1");
            // Setting the cell value does not raise CellContentClick, so the form's handler is
            // invoked directly, as a user's click would.
            grid.Rows[row].Cells[0].Value = true;
            app.Call("Slot1dataGridView1_CellContentClick", grid, new DataGridViewCellEventArgs(0, row));
            if (gain == null) return;
            // Column 7 is the Scale checkbox, and columns 8 and 9 are the gain and offset typed
            // after it.
            grid.Rows[row].Cells[7].Value = true;
            app.Call("Slot1dataGridView1_CellContentClick", grid, new DataGridViewCellEventArgs(7, row));
            Type(grid, row, 8, gain);
            Type(grid, row, 9, offset);
        }

        /// <summary>Types into a cell as a user does: the grid edits the cell on entering it, and the edit ends.</summary>
        static void Type(DataGridView grid, int row, int column, string text)
        {
            // Making the cell current and calling BeginEdit(true) selects its whole text, so the
            // new text replaces it. EndEdit then commits through the grid's own parse and end-edit
            // handlers. If the cell cannot be edited, EditingControl is null and this throws.
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        static NationalInstruments.VisaNS.MessageBasedSession Session()
        {
            // Reads the form's mbSession field and takes the first session; it is null when no
            // instrument session was opened, as in demo mode.
            return App.Get<NationalInstruments.VisaNS.MessageBasedSession[]>(typeof(Form1), "mbSession")[0];
        }

        /// <summary>The data lines of a log file (sweep count, time, then value and alarm of each channel).</summary>
        static List<string[]> DataLines(string file)
        {
            // Backslashes become '/' so the path opens on either separator. Only lines beginning
            // with a sweep number, a comma and a four-digit year followed by '/' count as data,
            // which skips header lines such as "FileName,...".
            return File.ReadAllLines(file.Replace('\\', '/')).Where(l => Regex.IsMatch(l, @"^\d+,\d{4}/")).Select(l => l.Split(',')).ToList();
        }

        static string Status(App app)
        {
            // The tests expect "Start", "Stop" and "Wait Start" here.
            return app.Get<ToolStripLabel>("ScanStatustoolStripLabel").Text;
        }

        /// <summary>A setting of the program, read or, with a value, set (not saved).</summary>
        static object Setting(string name, object value = null)
        {
            // The settings class is found by name through reflection, and Default is its static
            // instance. A null value means read only, so this cannot set a setting to null.
            Type settings = typeof(Form1).Assembly.GetType("DAQ_Data_Logger.Properties.Settings");
            object current = settings.GetProperty("Default").GetValue(null, null);
            if (value != null) settings.GetProperty(name).SetValue(current, value, null);
            return settings.GetProperty(name).GetValue(current, null);
        }

        /// <summary>Stops a scan that a failed test left running.</summary>
        static void Stop(App app)
        {
            // Clicks Stop only while a scan is flagged, so it does nothing after a test that
            // already stopped.
            if (Global.ScanStartFlag[0]) app.Click("toolStripStopButton_Click");
        }

        [Fact]
        public void StartScansTheTickedChannelsIntoTheGridWithGainAndOffsetAndStopEndsIt()
        {
            using (App app = StartConnected())
            {
                try
                {
                    app.Click("toolStripStartButton_Click");
                    Assert.True(Global.ScanStartFlag[0]);
                    // Waiting for three sweeps, with the status at "Start", makes sure the grid
                    // holds a sweep past the first.
                    Assert.True(app.WaitFor(() => Global.ScanSweepTotalCount[0] >= 3 && Status(app) == "Start"));

                    app.Click("toolStripStopButton_Click");
                    Assert.False(Global.ScanStartFlag[0]);
                    // The SCPI operation condition query answers 0, so the instrument has no
                    // operation left running after Stop.
                    Assert.Equal("0", Session().Query("stat:oper:cond?\n").Trim());
                    // Lets queued UI updates finish, so the count read next is the one the label
                    // must show.
                    app.Pump(200);
                    // The final count names the last sweep, whose values Expected gives for the
                    // table and grid.
                    long sweeps = Global.ScanSweepTotalCount[0];
                    Assert.Equal("Stop", Status(app));
                    Assert.Equal(sweeps.ToString(Inv), app.Get<ToolStripLabel>("ScanSweepCounttoolStripLabel").Text);

                    // The last sweep, in the measure table and in the scan data grid.
                    DataTable table = App.Get<DataTable[]>(app.Form, "MeasureTable")[0];
                    var grid = app.Get<DataGridView>("ScanData1dataGridView");
                    // One row per ticked channel, in channel order.
                    Assert.Equal(3, table.Rows.Count);
                    Assert.Equal(3, grid.RowCount);
                    for (int i = 0; i < 3; i++)
                    {
                        int channel = 101 + i;
                        Assert.Equal(channel.ToString(Inv), table.Rows[i][0].ToString());
                        Assert.Equal(Expected(channel, sweeps), double.Parse(table.Rows[i][1].ToString(), Inv), 6);
                        Assert.Equal(channel.ToString(Inv), grid.Rows[i].Cells[1].Value.ToString());
                        // Only the first space-separated token of the cell text is the number.
                        Assert.Equal(Expected(channel, sweeps), double.Parse(grid.Rows[i].Cells[3].Value.ToString().Trim().Split(' ')[0], Inv), 6);
                    }
                    // Named by time (the default), in the folder of that name.
                    Assert.Matches(@"^DAQ DataLog-\d{8} \d\d-\d\d-\d\d_0\.csv$", Global.SaveFileName[0]);
                    // The folder is named like the file, without the "_0.csv" suffix.
                    Assert.EndsWith("\\DAQ-Data Logger\\" + Global.SaveFileName[0].Replace("_0.csv", "") + "\\", Global.SaveFilePathSave[0]);
                    Assert.DoesNotContain(app.Messages, m => m.StartsWith("ERROR"));
                }
                finally { Stop(app); }
            }
        }

        [Fact]
        public void EndAfterCountStopsByItselfAndLogsEachSweepWithGainAndOffsetInFilesOfTheRowsGiven()
        {
            using (App app = StartConnected())
            {
                try
                {
                    app.Get<RadioButton>("LogCountName1RadioButton").Checked = true;
                    app.Get<RadioButton>("ScanEndAtInterval1RadioButton").Checked = true;
                    app.Get<NumericUpDown>("ScanEndInterver1NumericUpDown").Value = 5;
                    // Two data rows per file, so 5 sweeps split into files of 2, 2 and 1.
                    Global.DataLogOnceFileMaxNumber[0] = 2;

                    app.Click("toolStripStartButton_Click");
                    // The scan must end on its own, with no Stop click, and report "Sweep Stop".
                    Assert.True(app.WaitFor(() => !Global.ScanStartFlag[0] && app.Messages.Any(m => m.Contains("Sweep Stop"))));
                    Assert.Equal(5, Global.ScanSweepTotalCount[0]);
                    Assert.Equal(2, Global.ScanStopMode[0]);
                    // Named by count: the next log takes the next number.
                    Assert.Equal("DAQ DataLog-1.csv", app.Get<TextBox>("SaveFileName1TextBox").Text);

                    // Sweeps 1-2, 3-4 and 5 in the files _0, _1 and _2 of the log's folder.
                    string[] files = Directory.GetFiles(Global.SaveFilePathSave[0].Replace('\\', '/')).OrderBy(f => f, StringComparer.Ordinal).ToArray();
                    Assert.EndsWith("\\DAQ-Data Logger\\DAQ DataLog-0\\", Global.SaveFilePathSave[0]);
                    Assert.Equal(new[] { "DAQ DataLog-0_0.csv", "DAQ DataLog-0_1.csv", "DAQ DataLog-0_2.csv" }, files.Select(Path.GetFileName));
                    var lines = files.Select(DataLines).ToList();
                    Assert.Equal(new[] { 2, 2, 1 }, lines.Select(l => l.Count));
                    long sweep = 0;
                    // All times are measured from the first row of the first file.
                    DateTime first = DateTime.ParseExact(lines[0][0][1], "yyyy/MM/dd HH:mm:ss.fff", Inv);
                    foreach (string[] line in lines.SelectMany(l => l))
                    {
                        Assert.Equal(++sweep, long.Parse(line[0], Inv));
                        // Every 0.2 s, the interval set.
                        Assert.Equal(0.2 * (sweep - 1), (DateTime.ParseExact(line[1], "yyyy/MM/dd HH:mm:ss.fff", Inv) - first).TotalSeconds, 3);
                        // Count and time, then a value and an alarm for each of the 3 channels: 2
                        // + 2 × 3 = 8 fields.
                        Assert.Equal(8, line.Length);
                        for (int i = 0; i < 3; i++)
                            Assert.Equal(Expected(101 + i, sweep), double.Parse(line[2 + 2 * i], Inv), 6);
                    }
                }
                finally { Stop(app); }
            }
        }

        [Fact]
        public void ManualNameKeepsItsFolderAndEachFileItsNameThroughSplitsAndTheNextStart()
        {
            using (App app = StartConnected())
            {
                try
                {
                    app.Get<RadioButton>("LogManualName1RadioButton").Checked = true;
                    app.Get<TextBox>("SaveFileName1TextBox").Text = "bench run";
                    app.Get<RadioButton>("ScanEndAtInterval1RadioButton").Checked = true;
                    app.Get<NumericUpDown>("ScanEndInterver1NumericUpDown").Value = 3;
                    // With 3 sweeps at 2 rows per file, the log takes two files.
                    Global.DataLogOnceFileMaxNumber[0] = 2;

                    app.Click("toolStripStartButton_Click");
                    Assert.True(app.WaitFor(() => !Global.ScanStartFlag[0] && app.Messages.Any(m => m.Contains("Sweep Stop"))));
                    Assert.DoesNotContain(app.Messages, m => m.StartsWith("ERROR"));
                    Assert.EndsWith("\\DAQ-Data Logger\\DAQ DataLog-bench run\\", Global.SaveFilePathSave[0]);
                    string[] files = Directory.GetFiles(Global.SaveFilePathSave[0].Replace('\\', '/')).OrderBy(f => f, StringComparer.Ordinal).ToArray();
                    Assert.Equal(new[] { "DAQ DataLog-bench run_0.csv", "DAQ DataLog-bench run_1.csv" }, files.Select(Path.GetFileName));
                    // Each file's header names that file itself, not the first split.
                    Assert.All(files, f => Assert.Contains("FileName," + Path.GetFileName(f) + ",2", File.ReadAllLines(f)));

                    // A name typed after the scan is the next start's.
                    app.Get<TextBox>("SaveFileName1TextBox").Text = "bench run 2";
                    app.Click("toolStripStartButton_Click");
                    // The end-after-count setting still holds, so the second start stops by
                    // itself.
                    Assert.True(app.WaitFor(() => !Global.ScanStartFlag[0]));
                    Assert.EndsWith("\\DAQ DataLog-bench run 2\\", Global.SaveFilePathSave[0]);
                }
                finally { Stop(app); }
            }
        }

        [Fact]
        public void StartAtATimeWaitsForItThenScans()
        {
            using (App app = StartConnected())
            {
                try
                {
                    app.Get<RadioButton>("ScanStartAtTime1RadioButton").Checked = true;
                    // Three seconds ahead leaves time to switch language and click Start before
                    // the time arrives.
                    DateTime at = DateTime.Now.AddSeconds(3);
                    app.Get<DateTimePicker>("ScanStart1DateTimePicker").Value = at;
                    // A language switch keeps the time set.
                    app.Click("englishToolStripMenuItem_Click");
                    // The language switch rebuilds the form; waiting for the flag to clear means
                    // the picker is read after that rebuild.
                    Assert.True(app.WaitFor(() => !Global.LanguareRefreshOnceFlag));
                    Assert.Equal(at, app.Get<DateTimePicker>("ScanStart1DateTimePicker").Value);

                    app.Click("toolStripStartButton_Click");
                    Assert.True(app.WaitFor(() => Status(app) == "Wait Start", 2));
                    Assert.True(Global.DataLogWaitStartFlag[0]);
                    // No sweep is taken during the wait.
                    Assert.Equal(0, Global.ScanSweepTotalCount[0]);

                    Assert.True(app.WaitFor(() => Global.ScanSweepTotalCount[0] >= 1));
                    // Allows the first sweep up to one second before the set time.
                    Assert.True(DateTime.Now >= at.AddMilliseconds(-1000));
                    Assert.False(Global.DataLogWaitStartFlag[0]);
                    // Sweep 1 of channel 101 is 2 × 1 + 1 = 3.
                    Assert.Equal(Expected(101, 1), double.Parse(App.Get<DataTable[]>(app.Form, "MeasureTable")[0].Rows[0][1].ToString(), Inv), 6);
                }
                finally { Stop(app); }
            }
        }

        [Fact]
        public void MonitorShowsTheLiveReadingOfTheChosenChannel()
        {
            using (App app = StartConnected())
            {
                var box = app.Get<ToolStripComboBox>("Monitor1ChanneltoolStripComboBox");
                // The box lists a channel only once the form has filled it, so the test waits
                // before choosing.
                Assert.True(app.WaitFor(() => box.Items.Contains("101")));
                box.SelectedIndex = box.Items.IndexOf("101");
                app.Pump();

                // One of channel 101's readings, with its gain and offset, in the monitor and its box.
                double[] readings = R101.Select(r => 2 * r + 1).ToArray();
                var text = app.Get<ToolStripTextBox>("Monitor1DatatoolStripTextBox");
                // The monitor runs without Start; the value must be one of the scaled readings,
                // and the box's first token must equal it exactly. The message shows both if the
                // wait times out.
                Assert.True(app.WaitFor(() => readings.Contains(Global.ScanMonitorValue[0]) && text.Text.Trim().Length > 0
                    && double.Parse(text.Text.Trim().Split(' ')[0], Inv) == Global.ScanMonitorValue[0]), "monitor " + Global.ScanMonitorValue[0] + " '" + text.Text + "'");
                Assert.Equal(101, Global.ScanMonitorChannel[0]);
            }
        }

        [Fact]
        public void DemoModeScansGeneratedReadingsWithNoInstrument()
        {
            // The originals are kept so finally restores them even when the test fails.
            object demo = Setting("DemoTest");
            object card = Setting("Instrument1Slot1CardModel");
            try
            {
                Setting("DemoTest", true);
                Setting("Instrument1Slot1CardModel", 1);
                // No values file is given; demo mode needs no instrument.
                using (App app = App.Start())
                {
                    app.Answers.Add(new KeyValuePair<string, DialogResult>("overwritten", DialogResult.Yes));
                    app.Connect();
                    Assert.True(Global.ConnectFlag[0]);
                    TickChannel(app, 0, null, null);
                    TickChannel(app, 1, null, null);
                    // Named by hand.
                    app.Get<RadioButton>("LogManualName1RadioButton").Checked = true;
                    app.Get<TextBox>("SaveFileName1TextBox").Text = "demo run";
                    try
                    {
                        app.Click("toolStripStartButton_Click");
                        Assert.True(app.WaitFor(() => Global.ScanSweepTotalCount[0] >= 3));
                        app.Click("toolStripStopButton_Click");
                        Assert.False(Global.ScanStartFlag[0]);
                        // Demo mode opens no instrument session.
                        Assert.Null(Session());

                        DataTable table = App.Get<DataTable[]>(app.Form, "MeasureTable")[0];
                        Assert.Equal(2, table.Rows.Count);
                        // Demo readings are unscaled and lie between 0 and 1.
                        Assert.All(table.Rows.Cast<DataRow>(), r => Assert.InRange(double.Parse(r[1].ToString(), Inv), 0, 1));
                        Assert.EndsWith("\\DAQ-Demo\\DAQ-Data Logger\\DAQ DataLog-demo run\\", Global.SaveFilePathSave[0]);
                        Assert.Equal("DAQ DataLog-demo run_0.csv", Global.SaveFileName[0]);
                        // Every sweep is logged, all in the single file _0.
                        Assert.Equal(Global.ScanSweepTotalCount[0], DataLines(Global.SaveFilePathSave[0] + Global.SaveFileName[0]).Count);
                    }
                    finally { Stop(app); }
                }
            }
            finally
            {
                Setting("DemoTest", demo);
                Setting("Instrument1Slot1CardModel", card);
            }
        }

        [Fact]
        public void StartIsRefusedBeforeConnectAndWithNoChannelOn()
        {
            using (App app = App.Start(Values()))
            {
                // The scan strip stays disabled until a connection exists.
                Assert.False(app.Get<ToolStrip>("ScanFunctionStrip").Enabled);
                app.Connect();
                Assert.True(app.Get<ToolStrip>("ScanFunctionStrip").Enabled);

                // Connected, but no channel is ticked.
                app.Click("toolStripStartButton_Click");
                Assert.Contains(app.Messages, m => m.Contains("No Scan Channel available (Instrument1)"));
                Assert.False(Global.ScanStartFlag[0]);
                // Neither the start flag nor the init flag is set.
                Assert.False(Global.ScanInitOkFlag[0]);
                // The refused start left nothing running on the instrument.
                Assert.Equal("0", Session().Query("stat:oper:cond?\n").Trim());
            }
        }

        [Fact]
        public void StartOverAnExistingLogFolderAsksAndNoKeepsItAndTakesTheNextName()
        {
            using (App app = StartConnected())
            {
                // Without the queued Yes, the overwrite prompt is not answered Yes.
                app.Answers.Clear();
                app.Get<RadioButton>("LogCountName1RadioButton").Checked = true;
                // The folder a count-named log numbered 0 would use, with a file placed in it
                // beforehand.
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "TEST", "DAQ-Data Logger", "DAQ DataLog-0");
                Directory.CreateDirectory(folder);
                File.WriteAllText(Path.Combine(folder, "kept.csv"), "kept");

                app.Click("toolStripStartButton_Click");
                Assert.Contains(app.Messages, m => m.Contains("The path and file already exists, should it be overwritten?"));
                // The start is abandoned after the prompt.
                Assert.False(Global.ScanStartFlag[0]);
                Assert.True(File.Exists(Path.Combine(folder, "kept.csv")));
                // The count moves on to 1, so the next start takes "DAQ DataLog-1".
                Assert.Equal(1, Global.SaveFileCount[0]);
                Assert.Equal("DAQ DataLog-1.csv", app.Get<TextBox>("SaveFileName1TextBox").Text);
            }
        }
    }
}
