using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DAQ_Data_Logger.Tests
{
    /// <summary>
    /// Channel setup in the slot grids (card model rules; the advanced
    /// cell's dialogs), through the grid's own handlers after System > Connect.
    /// </summary>
    public class ChannelSetupTests
    {
        static readonly Random random = new Random();

        /// <summary>
        /// The stand-in with these cards, under a resource name of its own, so that the program
        /// does not load the parameters it kept at the close of another test.
        /// </summary>
        static App Connected(string cards)
        {
            string name = random.Next(100, 1000000).ToString();
            App app = App.Start(App.Values(cards, "chan default 0", "USB0::SIM::" + name + "::INSTR", "SIM" + name));
            app.Connect();
            Assert.True(Global.ConnectFlag[0]);
            return app;
        }

        /// <summary>Picks an entry of a slot grid's combo cell in its editing list, as a user does.</summary>
        static void Choose(DataGridView grid, int row, int column, string text)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.BeginEdit(true);
            var list = (ComboBox)grid.EditingControl;
            list.SelectedIndex = list.FindStringExact(text);
            grid.EndEdit();
        }

        /// <summary>Opens a text cell's editor (null when the cell is read-only).</summary>
        static Control Open(DataGridView grid, int row, int column)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.BeginEdit(true);
            return grid.EditingControl;
        }

        /// <summary>A key typed into the editor: true when the editor's handlers refuse it.</summary>
        static bool Refused(Control editor, char key)
        {
            var press = new KeyPressEventArgs(key);
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, new object[] { press });
            return press.Handled;
        }

        static string[] Functions(DataGridView grid, int row)
        {
            var table = (DataTable)((DataGridViewComboBoxCell)grid.Rows[row].Cells[3]).DataSource;
            return table.Rows.Cast<DataRow>().Select(r => r["FunctionDisp"].ToString()).ToArray();
        }

        /// <summary>
        /// The advanced cell (....) of a row: the dialog it opens is handed to set, then closed
        /// with the button named; returns the dialog's type.
        /// </summary>
        static Type Advanced(App app, DataGridView grid, int row, Action<Form> set, string button)
        {
            Type opened = null;
            app.OnDialog = dialog =>
            {
                if (dialog.Tag != null) return;
                dialog.Tag = button;
                opened = dialog.GetType();
                // Posted, so that the watcher's tick ends and a message box the dialog raises gets answered.
                dialog.BeginInvoke(new Action(() =>
                {
                    set(dialog);
                    App.Get<Button>(dialog, button).PerformClick();
                }));
            };
            app.Call("Slot1dataGridView1_CellContentClick", grid, new DataGridViewCellEventArgs(6, row));
            app.OnDialog = null;
            return opened;
        }

        [Fact]
        public void FunctionRangeAndSpeedChosenInTheSlotGridGoIntoTheChannel()
        {
            using (App app = Connected("card 1 DM301,C1,1.00"))
            {
                var grid = app.Get<DataGridView>("Slot1dataGridView1");
                Assert.Equal(new object[] { "DCV", "Auto", "60/s", "OFF", "Alarm1" },
                    new[] { 3, 4, 5, 11, 14 }.Select(c => grid.Rows[0].Cells[c].FormattedValue));

                Choose(grid, 2, 3, "OHM");
                Choose(grid, 2, 4, "10kΩ");
                Choose(grid, 2, 5, "400/s");
                var ch103 = Global.ScanSlot1ChannelParameter[0, 2];
                Assert.Equal(new[] { 5, 3, 4 }, new[] { ch103.Function, ch103.Range, ch103.Speed });
                Assert.Equal(new object[] { "OHM", "10kΩ", "400/s" }, new[] { 3, 4, 5 }.Select(c => grid.Rows[2].Cells[c].FormattedValue));

                // Another function starts from its own first range and default speed, from its own lists.
                Choose(grid, 2, 3, "ACV");
                ch103 = Global.ScanSlot1ChannelParameter[0, 2];
                Assert.Equal(new[] { 2, 0, 1 }, new[] { ch103.Function, ch103.Range, ch103.Speed });
                Assert.Equal(new object[] { "Auto", "5/s(>20Hz)" }, new[] { 4, 5 }.Select(c => grid.Rows[2].Cells[c].FormattedValue));
                Assert.DoesNotContain(app.Messages, m => m.StartsWith("ERROR"));
            }
        }

        [Fact]
        public void AdvancedCellOpensTheFunctionsDialogWhoseOkWritesIntoTheChannelAndCancelNothing()
        {
            using (App app = Connected("card 1 DM301,C1,1.00"))
            {
                var grid = app.Get<DataGridView>("Slot1dataGridView1");
                Assert.Equal(typeof(DCVAdvanced), Advanced(app, grid, 0, dialog =>
                {
                    App.Get<CheckBox>(dialog, "AverageEnableCheckBox").Checked = true;
                    App.Get<NumericUpDown>(dialog, "AverageCountNumericUpDown").Value = 7;
                }, "OkButton"));
                Assert.True(Global.ScanSlot1ChannelParameter[0, 0].AverageEnable);
                Assert.Equal(7, Global.ScanSlot1ChannelParameter[0, 0].AverageCount);

                decimal shown = 0;
                Advanced(app, grid, 0, dialog =>
                {
                    shown = App.Get<NumericUpDown>(dialog, "AverageCountNumericUpDown").Value;
                    App.Get<CheckBox>(dialog, "AverageEnableCheckBox").Checked = false;
                    App.Get<NumericUpDown>(dialog, "AverageCountNumericUpDown").Value = 9;
                }, "CancelButton");
                Assert.Equal(7, shown);
                Assert.True(Global.ScanSlot1ChannelParameter[0, 0].AverageEnable);
                Assert.Equal(7, Global.ScanSlot1ChannelParameter[0, 0].AverageCount);

                // Another function, another dialog.
                Choose(grid, 0, 3, "OHM");
                Assert.Equal(typeof(OHMAdvanced), Advanced(app, grid, 0, dialog => { }, "CancelButton"));
                Assert.DoesNotContain(app.Messages, m => m.StartsWith("ERROR"));
            }
        }

        [Fact]
        public void CardModelChoosesTheChannelCountAndTheFunctionListOfEachRow()
        {
            using (App app = Connected("card 1 DM300,C1,1.00\ncard 2 DM309,C2,1.00\ncard 3 DM302,C3,1.00"))
            {
                var slot1 = app.Get<DataGridView>("Slot1dataGridView1");
                var slot2 = app.Get<DataGridView>("Slot2dataGridView1");
                var slot3 = app.Get<DataGridView>("Slot3dataGridView1");
                Assert.Equal(new[] { 20, 10, 16 }, new[] { slot1.RowCount, slot2.RowCount, slot3.RowCount });
                Assert.Equal(new[] { "120", "210", "316" }, new[] { slot1, slot2, slot3 }.Select(g => g.Rows[g.RowCount - 1].Cells[1].Value.ToString()));

                string[] full = { "TEMP", "STRAIN", "DCV", "ACV", "OHM", "OHM4", "FREQ", "PERIOD", "DIODE", "CAP" };
                // DM300: no diode or capacitance; 4-wire ohms on the first ten channels only.
                Assert.Equal(full.Take(8), Functions(slot1, 0));
                Assert.Equal(full.Take(8).Where(f => f != "OHM4"), Functions(slot1, 10));
                // DM309: 4-wire ohms on channels 1-4, not on 5-8, and 9-10 measure current only.
                Assert.Equal(full, Functions(slot2, 3));
                Assert.Equal(full.Where(f => f != "OHM4"), Functions(slot2, 4));
                Assert.Equal(new[] { "DCI", "ACI" }, Functions(slot2, 8));
                Assert.Equal(new[] { "DCI", "ACI" }, Functions(slot2, 9));
                // DM302: 4-wire ohms on channels 1-8, not on 9-16.
                Assert.Equal(full, Functions(slot3, 7));
                Assert.Equal(full.Where(f => f != "OHM4"), Functions(slot3, 8));
            }
        }

        [Fact]
        public void CellEditsAreChecked()
        {
            using (App app = Connected("card 1 DM301,C1,1.00"))
            {
                var grid = app.Get<DataGridView>("Slot1dataGridView1");
                // Gain and offset open only with Scale ticked.
                Assert.Null(Open(grid, 4, 9));
                grid.Rows[4].Cells[7].Value = true;
                app.Call("Slot1dataGridView1_CellContentClick", grid, new DataGridViewCellEventArgs(7, 4));
                Assert.True(Global.ScanSlot1ChannelParameter[0, 4].ScaleEnable);

                // A letter is refused at the key; a digit or sign is let through.
                Control editor = Open(grid, 4, 9);
                Assert.NotNull(editor);
                Assert.True(Refused(editor, 'x'));
                Assert.False(Refused(editor, '5'));
                Assert.False(Refused(editor, '-'));

                // Allowed keys that make no number: the cell goes back to the stored offset, with a warning.
                string offset = Global.ScanSlot1ChannelParameter[0, 4].MathBValue;
                editor.Text = "1-2";
                grid.EndEdit();
                Assert.Contains(app.Messages, m => m.Contains("The input is not a valid value"));
                Assert.Equal(offset, Global.ScanSlot1ChannelParameter[0, 4].MathBValue);
                Assert.Equal(offset, grid.Rows[4].Cells[9].Value.ToString());

                Open(grid, 4, 9).Text = "-1.5";
                grid.EndEdit();
                Assert.Equal("-1.5", Global.ScanSlot1ChannelParameter[0, 4].MathBValue);

                // A negative value longer than 13 characters is kept in scientific form, with one sign.
                Open(grid, 4, 9).Text = "-0.00012345678901";
                grid.EndEdit();
                Assert.Equal("-1.234568E-04", Global.ScanSlot1ChannelParameter[0, 4].MathBValue);
            }
        }

        [Fact]
        public void StrainDialogRefusesAGageFactorOutOfRange()
        {
            using (App app = Connected("card 1 DM301,C1,1.00"))
            {
                var grid = app.Get<DataGridView>("Slot1dataGridView1");
                Choose(grid, 0, 3, "STRAIN");
                string shown = null;
                Assert.Equal(typeof(STRAINAdvanced), Advanced(app, grid, 0, dialog =>
                {
                    var gage = App.Get<TextBox>(dialog, "GageFactorTextBox");
                    gage.Text = "7";
                    App.Call(dialog, "GageFactorTextBox_Leave", gage, EventArgs.Empty);
                    shown = gage.Text;
                    gage.Text = "4.5";
                    App.Call(dialog, "GageFactorTextBox_Leave", gage, EventArgs.Empty);
                    // A bridge's Poisson ratio of 0.3 is taken.
                    var poisson = App.Get<TextBox>(dialog, "PoisRatioTextBox");
                    poisson.Text = "0.3";
                    App.Call(dialog, "PoisRatioTextBox_Leave", poisson, EventArgs.Empty);
                }, "OkButton"));
                Assert.Equal("2.000", shown);
                Assert.Single(app.Messages, m => m.Contains("Input Range is  0.5 ~ 5.0(GageFactor)"));
                Assert.Equal(4.5, Global.ScanSlot1ChannelParameter[0, 0].StrainGageFactor);
                Assert.Equal(0.3, Global.ScanSlot1ChannelParameter[0, 0].StrainPoissonRatio);
                Assert.DoesNotContain(app.Messages, m => m.StartsWith("ERROR"));
            }
        }
    }
}
