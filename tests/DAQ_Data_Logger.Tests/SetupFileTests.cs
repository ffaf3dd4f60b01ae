/*
 * Drives the main window through the App harness to test Excel export, parameter Save/Load,
 * Copy/Paste of channel settings, the language menu and About. StartConnected gives each test a
 * connected instrument under a fresh random resource name. It also queues a Yes answer for the
 * "overwritten" prompt. The dialog helpers chain onto app.OnDialog: CloseWithOk adds one handler
 * per dialog type, and ParameterFile and SaveToExcel clear the chain after their click. The
 * language is stored through the program's Settings, so tests that switch it restore English in a
 * finally block, and later tests and starts begin in English.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace DAQ_Data_Logger.Tests
{
    /// <summary>
    /// Save to Excel, parameter Save/Load, Copy/Paste, language and About, with the
    /// stand-in instrument: one DM301 card, channel 101 reading 1.5, 2.5, 3.5.
    /// </summary>
    public class SetupFileTests
    {
        /// <summary>
        /// Shared by every start; each draw lies in 100..999999, so a resource name can repeat, but
        /// rarely.
        /// </summary>
        static readonly Random random = new Random();

        /// <summary>Starts the program and connects a stand-in of a resource name of its own (no last parameters loaded).</summary>
        static App StartConnected()
        {
            // The third value is the resource name to connect. Channel 101 reads 1.5, 2.5, 3.5 in
            // turn, and every other channel reads 0.
            App app = App.Start(App.Values("card 1 DM301,C1,1.00", "chan 101 1.5 2.5 3.5\nchan default 0", "USB0::SIM::" + random.Next(100, 1000000) + "::INSTR"));
            // Queues Yes for the prompt keyed by "overwritten", so a save over an existing file
            // goes on without a user.
            app.Answers.Add(new KeyValuePair<string, DialogResult>("overwritten", DialogResult.Yes));
            app.Connect();
            // Fails here, not in a later assertion, when the connect did not take.
            Assert.True(Global.ConnectFlag[0]);
            return app;
        }

        static DataGridView Grid(App app)
        {
            return app.Get<DataGridView>("Slot1dataGridView1");
        }

        /// <summary>Chooses an item of a choice cell through the grid's editing combo box, as a user does.</summary>
        static void Choose(App app, int row, int column, string item)
        {
            // BeginEdit works on the current cell, so the current cell must be set first;
            // BeginEdit(true) then creates the grid's editing ComboBox.
            DataGridView grid = Grid(app);
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.BeginEdit(true);
            var cb = (ComboBox)grid.EditingControl;
            // Matches items by their display text, because the items may be objects. An item that
            // is not listed gives IndexOf -1, and the box is left with no selection.
            cb.SelectedIndex = cb.Items.Cast<object>().Select(cb.GetItemText).ToList().IndexOf(item);
            // Lets the queued change events reach the program's handlers before the caller
            // asserts.
            app.Pump();
        }

        static void Select(App app, params int[] rows)
        {
            DataGridView grid = Grid(app);
            // Clears first so that only the listed rows end up selected; with no rows given,
            // nothing is selected.
            grid.ClearSelection();
            foreach (int row in rows) grid.Rows[row].Selected = true;
        }

        /// <summary>
        /// Closes the next dialog of this type with OK, first running the given action on it (for
        /// Mono's file and folder dialogs, on the CommonDialog behind the form).
        /// </summary>
        static void CloseWithOk<T>(App app, Action<T> action = null) where T : class
        {
            // Dialogs already handled, so a form that reaches the hook twice is closed only once.
            var seen = new HashSet<Form>();
            Action<Form> previous = app.OnDialog;
            // Keeps the previous hook and calls it first. This lets SaveToExcel register one hook
            // for the folder dialog and one for the export dialog on the same click.
            app.OnDialog = dialog =>
            {
                if (previous != null) previous(dialog);
                // A form that is not a T is searched for its first field holding a CommonDialog.
                // FirstOrDefault gives null when there is none, and null is never a T, so such a
                // form is skipped.
                object target = dialog is T ? dialog : dialog.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public)
                    .Where(f => typeof(CommonDialog).IsAssignableFrom(f.FieldType)).Select(f => f.GetValue(dialog)).FirstOrDefault();
                if (!(target is T) || !seen.Add(dialog)) return;
                // Posted with BeginInvoke so that it runs once the modal dialog's message loop is
                // up. Setting DialogResult to OK then closes the form, and ShowDialog returns OK.
                dialog.BeginInvoke(new Action(() =>
                {
                    if (action != null) action((T)target);
                    dialog.DialogResult = DialogResult.OK;
                }));
            };
        }

        /// <summary>A setting of the program (Properties.Settings is internal).</summary>
        static object Setting(string name, object value = null, bool save = false)
        {
            // Reached by reflection; Default is the static instance that the program reads.
            Type settings = typeof(Form1).Assembly.GetType("DAQ_Data_Logger.Properties.Settings");
            object current = settings.GetProperty("Default").GetValue(null, null);
            // A null value means read only, so a setting cannot be set to null here.
            if (value != null) settings.GetProperty(name).SetValue(current, value, null);
            // Save writes the setting to the user settings, so the next App.Start sees it.
            if (save) settings.GetMethod("Save").Invoke(current, null);
            return settings.GetProperty(name).GetValue(current, null);
        }

        static void English()
        {
            // Both the running global and the stored setting go back to 0, so that later tests and
            // starts run in English.
            Global.Languare = 0;
            Setting("Languare", 0, true);
        }

        /// <summary>Runs a language menu item and lets the main window's refresh take it.</summary>
        static void Language(App app, string item)
        {
            app.Click(item);
            // The flag is cleared once the main window's refresh has taken the new language; the
            // Pump then lets the remaining redraws finish.
            Assert.True(app.WaitFor(() => !Global.LanguareRefreshOnceFlag));
            app.Pump(200);
        }

        /// <summary>Parameter > Save or Load with this file chosen in the file dialog.</summary>
        static void ParameterFile(App app, string handler, string file)
        {
            // The hook must be set before the click, because the dialog shows modally inside the
            // handler. FileDialog covers both the open and the save dialog.
            CloseWithOk<FileDialog>(app, d => d.FileName = file);
            app.Click(handler);
            // Cleared so that no later dialog gets closed by this hook.
            app.OnDialog = null;
        }

        /// <summary>System > Save to Excel: OK in the folder dialog (the log's folder), then in the export dialog (xls or xlsx).</summary>
        static void SaveToExcel(App app, bool xls)
        {
            // Keeps the folder the dialog offers, which is the log's folder.
            CloseWithOk<FolderBrowserDialog>(app);
            CloseWithOk<FileExportHandler>(app, d =>
            {
                // xlsx stays the format unless the xls button is checked.
                if (xls) App.Get<RadioButton>(d, "XlsFormatRadioButton").Checked = true;
                // Runs the dialog's own OK handler so that it reads the chosen format before the
                // hook sets DialogResult.
                App.Call(d, "OkButton_Click", d, EventArgs.Empty);
            });
            app.Click("saveToExeclToolStripMenuItem_Click");
            app.OnDialog = null;
        }

        /// <summary>The first sheet's rows of a workbook the program wrote (a path with its backslashes).</summary>
        static List<IRow> Rows(string file, bool xls)
        {
            // The program builds paths with backslashes; turning them into slashes lets the file
            // open where a backslash is not a separator.
            using (FileStream stream = File.OpenRead(file.Replace('\\', '/')))
            {
                // HSSF reads .xls and XSSF reads .xlsx.
                IWorkbook book = xls ? (IWorkbook)new HSSFWorkbook(stream) : new XSSFWorkbook(stream);
                ISheet sheet = book.GetSheetAt(0);
                // LastRowNum is zero based, hence the + 1. GetRow gives null for a row that was
                // never written, so the list can hold nulls.
                return Enumerable.Range(0, sheet.LastRowNum + 1).Select(sheet.GetRow).ToList();
            }
        }

        [Fact]
        public void SaveToExcelWritesTheLoggedReadingsToXlsxAndXls()
        {
            using (App app = StartConnected())
            {
                DataGridView grid = Grid(app);
                grid.Rows[0].Cells[0].Value = true;
                // Calls the handler that a click on the scan box would run, after the value has
                // been set.
                app.Call("Slot1dataGridView1_CellContentClick", grid, new DataGridViewCellEventArgs(0, 0));
                app.Get<NumericUpDown>("LogIntervalms1NumericUpDown").Value = 200;
                app.Get<NumericUpDown>("LogIntervalSec1NumericUpDown").Value = 0;
                app.Click("toolStripStartButton_Click");
                // Waits for three sweeps so that the log holds rows 1.5, 2.5, 3.5 in turn.
                Assert.True(app.WaitFor(() => Global.ScanSweepTotalCount[0] >= 3));
                app.Click("toolStripStopButton_Click");
                Assert.False(Global.ScanStartFlag[0]);

                // xlsx first, then xls: the two exports get DataLog0 and then DataLog1 in the same
                // folder.
                foreach (bool xls in new[] { false, true })
                {
                    SaveToExcel(app, xls);
                    Assert.True(Global.FileExportOkFlag[0]);
                    Assert.Contains(app.Messages, m => m.Contains("Export completed!"));
                    // Named DataLog<n> in the log's folder; the title line, then sweep 1's reading.
                    Assert.Equal("DataLog" + (xls ? 1 : 0), Global.FileExportSaveFileName[0]);
                    List<IRow> rows = Rows(Global.FileExportSaveFilePath[0] + "\\" + Global.FileExportSaveFileName[0] + (xls ? "_0.xls" : "_0.xlsx"), xls);
                    // The title row is the first one whose column 0 reads "Scan"; the header lines
                    // come before it, so its index is above 0.
                    int title = rows.FindIndex(r => r != null && r.GetCell(0) != null && r.GetCell(0).ToString() == "Scan");
                    Assert.True(title > 0);
                    // Column 0 holds the sweep number and column 2 holds channel 101's reading, so
                    // sweeps 1 and 2 give 1.5 and 2.5, to six places.
                    Assert.Equal(1, rows[title + 1].GetCell(0).NumericCellValue);
                    Assert.Equal(1.5, rows[title + 1].GetCell(2).NumericCellValue, 6);
                    Assert.Equal(2.5, rows[title + 2].GetCell(2).NumericCellValue, 6);
                }
                Assert.DoesNotContain(app.Messages, m => m.StartsWith("ERROR"));
            }
        }

        [Fact]
        public void SaveToExcelIsRefusedUntilConnectedAndUntilAScanHasLoggedTheChannels()
        {
            using (App app = App.Start(App.Values("card 1 DM301,C1,1.00", "chan default 0", "USB0::SIM::" + random.Next(100, 1000000) + "::INSTR")))
            {
                bool dialog = false;
                // Records any dialog shown, so the test can tell that the export stopped before
                // its folder dialog.
                app.OnDialog = d => dialog = true;
                app.Click("saveToExeclToolStripMenuItem_Click");
                Assert.Contains(app.Messages, m => m.Contains("Please Connect"));

                app.Connect();
                app.OnDialog = d => dialog = true;
                app.Click("saveToExeclToolStripMenuItem_Click");
                // Connected but with no scan run, the export is refused with this message instead
                // of opening any dialog.
                Assert.Contains(app.Messages, m => m.Contains("Parameter changed, Unable to perform export"));
                Assert.False(dialog);
            }
        }

        [Fact]
        public void ParameterSaveThenLoadAfterAFreshStartRestoresTheChannels()
        {
            // A GUID name keeps parallel runs and earlier runs from sharing a file; the finally
            // deletes it.
            string file = Path.Combine(Path.GetTempPath(), "daq-tests", Guid.NewGuid().ToString("N") + ".sav");
            try
            {
                using (App app = StartConnected())
                {
                    // Sets the function before the range, as a user would, so that "10V" is chosen
                    // among the ranges offered once ACV is set.
                    Choose(app, 0, 3, "ACV");
                    Choose(app, 0, 4, "10V");
                    Assert.Equal((int)Global.FunctionModeConst.ACV, Global.ScanSlot1ChannelParameter[0, 0].Function);
                    ParameterFile(app, "saveToolStripMenuItem_Click", file);
                    Assert.Contains(app.Messages, m => m.Contains("Save Parameter Ok"));
                    Assert.True(File.Exists(file));
                }
                // A second fresh start shows DCV, so the restored ACV below can only come from
                // Load.
                using (App app = StartConnected())
                {
                    Assert.Equal("DCV", Grid(app).Rows[0].Cells[3].FormattedValue);
                    ParameterFile(app, "loadToolStripMenuItem_Click", file);
                    Assert.Contains(app.Messages, m => m.Contains("Load Parameter Ok"));
                    Assert.Equal((int)Global.FunctionModeConst.ACV, Global.ScanSlot1ChannelParameter[0, 0].Function);
                    Assert.Equal("10V", Global.ScanSlot1ChannelParameter[0, 0].RangeStr);
                    Assert.Equal("ACV", Grid(app).Rows[0].Cells[3].FormattedValue);
                    Assert.Equal("10V", Grid(app).Rows[0].Cells[4].FormattedValue);
                    // Row 1 was never changed and keeps its DCV.
                    Assert.Equal((int)Global.FunctionModeConst.DCV, Global.ScanSlot1ChannelParameter[0, 1].Function);
                }
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void LoadWhileAScanBoxIsStillBeingEditedShowsTheLoadedSetup()
        {
            string file = Path.Combine(Path.GetTempPath(), "daq-tests", Guid.NewGuid().ToString("N") + ".sav");
            try
            {
                using (App app = StartConnected())
                {
                    ParameterFile(app, "saveToolStripMenuItem_Click", file);

                    // Channel 101's scan box ticked, the grid still in its edit.
                    DataGridView grid = Grid(app);
                    // Simulates a tick that is still being edited: the edited value is set and the
                    // cell is marked dirty, but the edit is not ended.
                    var cell = (DataGridViewCheckBoxCell)grid.Rows[0].Cells[0];
                    grid.CurrentCell = cell;
                    grid.BeginEdit(true);
                    ((IDataGridViewEditingCell)cell).EditingCellFormattedValue = true;
                    grid.NotifyCurrentCellDirty(true);
                    app.Call("Slot1dataGridView1_CellContentClick", grid, new DataGridViewCellEventArgs(0, 0));
                    // The handler has already passed the tick on to the channel parameters.
                    Assert.True(Global.ScanSlot1ChannelParameter[0, 0].CH_On);

                    ParameterFile(app, "loadToolStripMenuItem_Click", file);
                    // Moving the current cell ends the edit; a stale ticked value would be
                    // committed here if the load had left it pending.
                    grid.CurrentCell = grid.Rows[1].Cells[0];
                    app.Pump();
                    // The grid and the parameters must both show the saved, unticked setup.
                    Assert.False(Convert.ToBoolean(cell.EditedFormattedValue));
                    Assert.False(Global.ScanSlot1ChannelParameter[0, 0].CH_On);
                    Assert.Contains(app.Messages, m => m.Contains("Load Parameter Ok"));
                }
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void PasteCopiesFunctionAndRangeOntoTheChosenChannelsEachKeepingItsNumber()
        {
            using (App app = StartConnected())
            {
                Choose(app, 0, 3, "ACV");
                Choose(app, 0, 4, "10V");
                Select(app, 0);
                app.Click("CopyToolStripMenuItem_Click");
                // The menu text counts the copied rows.
                Assert.Equal("Copy (1)", app.Get<ToolStripMenuItem>("CopyToolStripMenuItem").Text);
                Assert.True(app.Get<ToolStripMenuItem>("PasteToolStripMenuItem").Enabled);

                // A selection that holds a copied channel is refused, nothing changed.
                Select(app, 0, 1);
                app.Click("PasteToolStripMenuItem_Click");
                Assert.Contains(app.Messages, m => m.Contains("Paste cancel (Channels are duplicated)"));
                Assert.Equal((int)Global.FunctionModeConst.DCV, Global.ScanSlot1ChannelParameter[0, 1].Function);

                // Each target takes the function and the range but keeps its own channel number:
                // row 2 stays 103, row 3 stays 104, row 4 stays 105.
                Select(app, 2, 3, 4);
                app.Click("PasteToolStripMenuItem_Click");
                for (int row = 2; row <= 4; row++)
                {
                    Assert.Equal((int)Global.FunctionModeConst.ACV, Global.ScanSlot1ChannelParameter[0, row].Function);
                    Assert.Equal("10V", Global.ScanSlot1ChannelParameter[0, row].RangeStr);
                    Assert.Equal(101 + row, Global.ScanSlot1ChannelParameter[0, row].CardNumber);
                    Assert.Equal("ACV", Grid(app).Rows[row].Cells[3].FormattedValue);
                    Assert.Equal((101 + row).ToString(), Grid(app).Rows[row].Cells[1].Value.ToString());
                }
                // Row 5 was not selected and stays DCV.
                Assert.Equal((int)Global.FunctionModeConst.DCV, Global.ScanSlot1ChannelParameter[0, 5].Function);

                // Paste leaves the table without a current cell: a language switch then still
                // refreshes it (LanguareRefreshOnce).
                try
                {
                    // Switched inside try so that the finally restores English even when an
                    // assertion fails.
                    Language(app, "chineseCHTToolStripMenuItem_Click");
                    Assert.Equal("功能", Grid(app).Columns[3].HeaderText);
                }
                finally { English(); }
                // No message but the refusal above (before the mend, the refresh's error box).
                Assert.Single(app.Messages);
            }
        }

        [Fact]
        public void EachLanguageItemSwitchesTheTextsAndIsKeptForTheNextStart()
        {
            try
            {
                using (App app = StartConnected())
                {
                    Language(app, "chineseCHTToolStripMenuItem_Click");
                    Assert.Equal("系統(S)", app.Get<ToolStripMenuItem>("SystemToolStripMenuItem").Text);
                    Assert.Equal("功能", Grid(app).Columns[3].HeaderText);
                    // The menu item stores its language code at once: 1 here, 2 and 0 below.
                    Assert.Equal(1, Setting("Languare"));
                    Assert.Empty(app.Messages);
                }
                // Started without values: the text must come from the stored setting, read at
                // start into Global.Languare.
                using (App app = App.Start())
                {
                    Assert.Equal(1, Global.Languare);
                    Assert.Equal("系統(S)", app.Get<ToolStripMenuItem>("SystemToolStripMenuItem").Text);
                    Language(app, "chineseCHSToolStripMenuItem_Click");
                    Assert.Equal("系统(S)", app.Get<ToolStripMenuItem>("SystemToolStripMenuItem").Text);
                    Assert.Equal(2, Setting("Languare"));
                    Language(app, "englishToolStripMenuItem_Click");
                    Assert.Equal("System(S)", app.Get<ToolStripMenuItem>("SystemToolStripMenuItem").Text);
                    Assert.Equal(0, Setting("Languare"));
                }
            }
            finally { English(); }
        }

        [Fact]
        public void AboutOpensTheAboutDialog()
        {
            using (App app = App.Start())
            {
                bool about = false;
                // The action runs only when an About form is shown, so the flag proves that the
                // menu item opened it.
                CloseWithOk<About>(app, d => about = true);
                app.Click("abortToolStripMenuItem1_Click");
                Assert.True(about);
            }
        }
    }
}
