/*
 * These tests drive the program against a simulated instrument whose card and channel readings
 * come from Instrument. Each test starts its own App, connects, and then works the slot grid
 * through its own editing controls and handlers, as a user would. It starts scans and waits on the
 * static Global arrays the program fills. Those arrays are indexed by instrument (0 or 1) and by
 * channel position within the slot. app.Messages collects the text of the message boxes the
 * program raises, so the tests check warnings there.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DAQ_Data_Logger.Tests
{
    /// <summary>Channel alarms, the alarm display, start/stop on alarm, the trend chart info window, multi control.</summary>
    public class AlarmTests
    {
        /// <summary>
        /// The one slot-1 card that every Instrument call passes to App.Values, ahead of the
        /// channel line.
        /// </summary>
        const string Card = "card 1 DM301,C1,1.00";

        [Fact]
        public void ReadingPastALimitIsMarkedInTheScanGridAndShownByTheAlarmDisplay()
        {
            // The asserts below expect channel 101 to reach Alarm "2" (above the high limit of 2)
            // during the scan and to end on "1" (below the low limit of -2). The value it shows as
            // alarmed stays the 5.0 reading.
            using (App app = App.Start(Instrument("MARK", "chan default 0.5 5.0 -5.0 1.5")))
            {
                // Before Connect, the Add Alarm menu only warns and opens no AlarmDisplay.
                app.Click("AddAlarmToolStripMenuItem_Click");
                Assert.Contains(app.Messages, m => m.Contains("Please Connect"));
                Assert.Empty(Application.OpenForms.OfType<AlarmDisplay>());

                app.Connect();
                var grid = app.Get<DataGridView>("Slot1dataGridView1");
                App.SetCell(grid, 0, 0, true);
                // 102 is scanned with no alarm mode, so its Alarm stays "0" (checked further down)
                // while 101 alarms.
                App.SetCell(grid, 1, 0, true);                     // 102: alarm mode left OFF
                // Column 11 is the alarm mode, 12 the low limit and 13 the high limit.
                Choose(grid, 0, 11, "Low+High");
                Edit(grid, 0, 12, "-2");
                Edit(grid, 0, 13, "2");                            // 1.5 inside, 5 above, -5 below
                Interval(app, 400);
                app.Get<RadioButton>("ScanEndAtInterval1RadioButton").Checked = true;
                // The scan ends by itself after 3 sweeps, which the ScanSweepTotalCount assert
                // below confirms.
                app.Get<NumericUpDown>("ScanEndInterver1NumericUpDown").Value = 3;

                app.Click("toolStripStartButton_Click");
                // The display is opened only once an alarm exists, so it is checked while the scan
                // is still running.
                Assert.True(app.WaitFor(() => Global.ScanChannelListParameter[0, 0].Alarm == "2", 10));
                app.Click("AddAlarmToolStripMenuItem_Click");
                // Single also proves that this second click, made after connecting, opened exactly
                // one window.
                AlarmDisplay display = Application.OpenForms.OfType<AlarmDisplay>().Single();
                // Choosing 101 gives the display its title "Alarm - 101", checked below.
                App.Get<ComboBox>(display, "ChannelComboBox").SelectedItem = "101";
                // The "Sweep Stop" message marks the end of the three sweeps.
                Assert.True(app.WaitFor(() => app.Messages.Any(m => m.Contains("Sweep Stop")), 10));

                Assert.Equal(3, Global.ScanSweepTotalCount[0]);
                var ch101 = Global.ScanChannelListParameter[0, 0];
                Assert.Equal("1", ch101.Alarm);                    // -5.0 below the low limit
                Assert.Equal("05.00000 VDC", ch101.AlarmValueStrUnit);  // the first alarmed reading kept
                Assert.Equal("0", Global.ScanChannelListParameter[0, 1].Alarm);
                var data = app.Get<DataGridView>("ScanData1dataGridView");
                Assert.Equal("1", data.Rows[0].Cells["Alarm"].Value.ToString());
                Assert.Equal("0", data.Rows[1].Cells["Alarm"].Value.ToString());

                Assert.Equal("Alarm - 101", display.Text);
                var measured = App.Get<Label>(display, "MeasureValueLabel");
                var alarmed = App.Get<Label>(display, "AlarmValueLabel");
                // This waits because the display's labels are refreshed after the scan data and
                // may lag.
                Assert.True(app.WaitFor(() => alarmed.Text == "05.00000 VDC", 5), alarmed.Text);
                Assert.Equal(ch101.ValueStrUnit, measured.Text);
            }
        }

        [Fact]
        public void ScanSetToStartOnAlarmWaitsForTheAlarm()
        {
            // Channel 101 reads 0 until a 5 falls outside the -1/1 limits.
            using (App app = App.Start(Instrument("START", "chan 101 0 0 0 5")))
            {
                app.Connect();
                var grid = app.Get<DataGridView>("Slot1dataGridView1");
                App.SetCell(grid, 0, 0, true);
                Choose(grid, 0, 11, "Low+High");                   // limits -1 / 1, alarm out Alarm1
                Interval(app, 400);
                app.Get<RadioButton>("ScanStartAtAlarm1RadioButton").Checked = true;

                app.Click("toolStripStartButton_Click");
                // This pump is longer than the 400 ms interval, yet the scan must still sit
                // started but paused, with no sweep counted.
                app.Pump(700);
                Assert.True(Global.ScanStartFlag[0]);
                Assert.True(Global.ScanPauseFlag[0]);
                Assert.Equal(0, Global.ScanSweepTotalCount[0]);

                Assert.True(app.WaitFor(() => Global.ScanChannelListParameter[0, 0].TotalCount > 0, 10));
                Assert.False(Global.ScanPauseFlag[0]);
                // A MinValue of 5 shows that none of the earlier 0 readings were kept: recording
                // began with the alarming sweep.
                Assert.Equal(5, Global.ScanChannelListParameter[0, 0].MinValue);   // first kept sweep: the alarm
                // Start-on-alarm sets no end condition, so the scan is stopped by hand.
                app.Click("toolStripStopButton_Click");
            }
        }

        [Fact]
        public void AlarmDialogStopOnAlarmEndsTheScanAndCancelKeepsTheSetting()
        {
            // The 5 reading breaks the -1/1 limits, which triggers stop on alarm.
            using (App app = App.Start(Instrument("STOP", "chan 101 0 5")))
            {
                app.Connect();
                var grid = app.Get<DataGridView>("Slot1dataGridView1");
                App.SetCell(grid, 0, 0, true);
                Choose(grid, 0, 11, "Low+High");

                // OK with the stop box ticked stores AlarmStopEnable as true.
                AlarmDialog(app, grid, true, "OkButton");
                Assert.True(Global.ScanSlot1ChannelParameter[0, 0].AlarmStopEnable);
                // Cancel with the box unticked must leave the stored true in place.
                AlarmDialog(app, grid, false, "CancelButton");
                Assert.True(Global.ScanSlot1ChannelParameter[0, 0].AlarmStopEnable);

                Interval(app, 200);
                app.Click("toolStripStartButton_Click");
                // No end condition was set, so only the alarm can end this scan.
                Assert.True(app.WaitFor(() => !Global.ScanStartFlag[0], 10));
                Assert.Equal(5, Global.ScanStopMode[0]);
                // A MaxValue of 5 shows that the alarming reading was kept before the scan
                // stopped.
                Assert.Equal(5, Global.ScanChannelListParameter[0, 0].MaxValue);
                Assert.True(app.WaitFor(() => app.Messages.Any(m => m.Contains("Alarm Stop")), 5));
            }
        }

        [Fact]
        public void AlarmOutputCommandRoutesTheChannelToOutputsOneToFour()
        {
            // Output index 0 to 3 becomes alarm1 to alarm4, with the channel list inside (@...)
            // and a newline at the end. Index 4 has no output and gives null.
            Assert.Equal(":outp:alarm1:sour (@101)\n", Form1.ReturnSCPIAlarmOutString(0, "101"));
            Assert.Equal(":outp:alarm2:sour (@101)\n", Form1.ReturnSCPIAlarmOutString(1, "101"));
            Assert.Equal(":outp:alarm4:sour (@101,102)\n", Form1.ReturnSCPIAlarmOutString(3, "101,102"));
            Assert.Null(Form1.ReturnSCPIAlarmOutString(4, "101"));
        }

        [Fact]
        public void LowLimitAboveHighIsCorrectedWithAWarning()
        {
            using (App app = App.Start(Instrument("LIMIT", "chan default 0")))
            {
                app.Connect();
                var grid = app.Get<DataGridView>("Slot1dataGridView1");
                Choose(grid, 0, 11, "Low+High");                   // the limit cells open with an alarm mode

                // A low limit of 5 above the high limit of 1 is refused: the warning shows, and
                // both the stored value and the cell become 1, equal to the high limit.
                Edit(grid, 0, 12, "5");                            // high limit is 1
                Assert.Contains(app.Messages, m => m.Contains("Low limit value > High limit value"));
                Assert.Equal("1", Global.ScanSlot1ChannelParameter[0, 0].AlarmLowValue);
                Assert.Equal("1", grid.Rows[0].Cells[12].Value.ToString());

                app.Messages.Clear();
                // The reverse case: a high limit of -3 under the low limit, now 1, is raised to 1.
                Edit(grid, 0, 13, "-3");                           // below the low limit now 1
                Assert.Contains(app.Messages, m => m.Contains("Low limit value > High limit value"));
                Assert.Equal("1", Global.ScanSlot1ChannelParameter[0, 0].AlarmHighValue);
            }
        }

        [Fact]
        public void TrendChartInfoWindowListsThePlottedChannelsAndHidesAnUntickedOne()
        {
            using (App app = App.Start(Instrument("INFO", "chan default 1 2")))
            {
                app.Connect();
                var grid = app.Get<DataGridView>("Slot1dataGridView1");
                App.SetCell(grid, 0, 0, true);
                App.SetCell(grid, 1, 0, true);
                Interval(app, 200);
                app.Click("toolStripStartButton_Click");
                // Two sweeps ensure the chart has plots before the info window lists them.
                Assert.True(app.WaitFor(() => Global.ScanSweepTotalCount[0] >= 2, 10));

                app.Click("trendChartInfoWindowsToolStripMenuItem_Click");
                TrendChartInfoDisplay info = Application.OpenForms.OfType<TrendChartInfoDisplay>().Single();
                var rows = App.Get<DataGridView>(info, "dataGridView1");
                Assert.Equal(new[] { "101", "102" }, rows.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Channel"].Value.ToString()));
                // A second click must not open another window, only raise the "already open"
                // message.
                app.Click("trendChartInfoWindowsToolStripMenuItem_Click");
                Assert.Contains(app.Messages, m => m.Contains("The window is already open"));

                // Untick EN of 101 as a click does: the tick is still in edit when the handler runs.
                rows.CurrentCell = rows.Rows[0].Cells[0];
                rows.BeginEdit(true);
                ((IDataGridViewEditingCell)rows.CurrentCell).EditingCellFormattedValue = false;
                app.Messages.Clear();
                // The handler is called directly, with the tick still in edit, so it reads the
                // edited value.
                App.Call(info, "dataGridView1_CellContentClick", rows, new DataGridViewCellEventArgs(0, 0));
                var graph = app.Get<NationalInstruments.UI.WindowsForms.WaveformGraph>("waveformGraph1");
                // Only plot 0 hides; the pump then gives time for any wrong change to plot 1 to
                // show.
                Assert.True(app.WaitFor(() => !graph.Plots[0].Visible, 5));
                app.Pump(500);
                Assert.True(graph.Plots[1].Visible);
                // Unticking leaves both rows listed, keeps the cell false, and raises no message.
                Assert.Equal(2, rows.RowCount);
                Assert.False((bool)rows.Rows[0].Cells[0].Value);
                Assert.Empty(app.Messages);
                app.Click("toolStripStopButton_Click");
            }
        }

        [Fact]
        public void MultiControlStartsAndStopsTwoInstrumentsTogether()
        {
            // Another maker's name for the second, so that each logs in its own folder.
            using (App app = App.Start(Instrument("MULTI1", "chan default 1") + Instrument("MULTI2", "chan default 2").Replace("idn TEST,", "idn TEST2,")))
            {
                // Connects both simulated instruments, which become indexes 0 and 1 in the Global
                // arrays.
                app.Connect(2);
                App.SetCell(app.Get<DataGridView>("Slot1dataGridView1"), 0, 0, true);
                App.SetCell(app.Get<DataGridView>("Slot1dataGridView2"), 0, 0, true);
                Interval(app, 200);

                app.Click("toolStripMultiControlButton_Click");
                MultiControl multi = Application.OpenForms.OfType<MultiControl>().Single();
                // The single All Start in the multi-control window must start both scans; the wait
                // then needs two sweeps from each.
                app.Click("InstrumentAllStarttoolStripButton_Click", multi);
                Assert.True(app.WaitFor(() => Global.ScanSweepTotalCount[0] >= 2 && Global.ScanSweepTotalCount[1] >= 2, 15));
                Assert.True(Global.ScanStartFlag[0] && Global.ScanStartFlag[1]);

                // All Stop must clear both start flags.
                app.Click("InstrumentAllStoptoolStripButton_Click", multi);
                Assert.True(app.WaitFor(() => !Global.ScanStartFlag[0] && !Global.ScanStartFlag[1], 10));

                // Connect again with one instrument: instrument 2 is disconnected and its grid emptied.
                var grid = app.Get<DataGridView>("ScanData2dataGridView");
                Assert.NotEqual(0, grid.RowCount);
                app.Connect(1);
                // Both flags must clear for instrument 2 before its data grid is checked as
                // emptied.
                Assert.True(app.WaitFor(() => !Global.ConnectFlag[1] && !Global.FirstDisConnectFlag[1]));
                Assert.Equal(0, grid.RowCount);
            }
        }

        /// <summary>
        /// An instrument with a DM301 card of its own name, so that no test gets the last
        /// parameters the program kept at the close of another test with the same instrument.
        /// </summary>
        static string Instrument(string name, string channels)
        {
            // The name goes into both the VISA-style resource string and the second name, so each
            // test's instrument is distinct.
            return App.Values(Card, channels, "USB0::SIM::" + name + "::INSTR", "SIM" + name);
        }

        /// <summary>Picks an entry of a slot grid's combo cell in its editing list, as a user does.</summary>
        static void Choose(DataGridView grid, int row, int column, string text)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.BeginEdit(true);
            var list = (ComboBox)grid.EditingControl;
            // FindStringExact gives -1 for text not in the list, which leaves nothing selected, so
            // the assert below then fails.
            list.SelectedIndex = list.FindStringExact(text);
            grid.EndEdit();
            // The combo cell shows the choice through its style's NullValue, so that is where the
            // choice is checked.
            Assert.Equal(text, grid.Rows[row].Cells[column].Style.NullValue);
        }

        /// <summary>Types a text cell's new value and ends the edit, as a user does.</summary>
        static void Edit(DataGridView grid, int row, int column, string text)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.BeginEdit(true);
            Assert.NotNull(grid.EditingControl);               // a read-only cell does not open
            // Setting the editor's text and then EndEdit makes the grid's validation handlers run
            // on the value.
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        /// <summary>Sets instrument 1's scan interval in its boxes (seconds 0, milliseconds ms).</summary>
        static void Interval(App app, int ms)
        {
            app.Get<NumericUpDown>("LogIntervalms1NumericUpDown").Value = ms;
            app.Get<NumericUpDown>("LogIntervalSec1NumericUpDown").Value = 0;
            // The program stores the interval in milliseconds, so with seconds at 0 it must equal
            // ms exactly.
            Assert.Equal(ms, Global.ScanInterval[0]);
        }

        /// <summary>The alarm cell (....) of row 0 opens the alarm dialog: set its stop box and close it with the button.</summary>
        static void AlarmDialog(App app, DataGridView grid, bool stop, string button)
        {
            bool seen = false;
            app.OnDialog = dialog =>
            {
                // Only the first AlarmAdvanced dialog is handled; any other dialog, or a later
                // one, is passed over.
                if (!(dialog is AlarmAdvanced) || seen) return;
                seen = true;
                App.Get<CheckBox>(dialog, "AlarmStopEnableCheckBox").Checked = stop;
                // The click is posted, so this callback returns before the dialog closes.
                dialog.BeginInvoke(new System.Action(() => App.Get<Button>(dialog, button).PerformClick()));
            };
            // Column 15 of row 0 is the alarm cell that opens the dialog.
            app.Call("Slot1dataGridView1_CellContentClick", grid, new DataGridViewCellEventArgs(15, 0));
            // The watcher is cleared so that dialogs in later steps are left alone.
            app.OnDialog = null;
            // This fails if the cell click never opened an AlarmAdvanced dialog.
            Assert.True(seen);
        }
    }
}
