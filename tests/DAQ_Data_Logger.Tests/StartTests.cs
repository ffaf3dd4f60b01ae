/*
 * Opens the logger's main window through the App test harness, checks that its menu, scan toolbar
 * and four instrument tabs exist, then exits through the menu handler and checks that the window
 * closed after a confirmation prompt.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DAQ_Data_Logger.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensWithMenusToolbarAndFourInstrumentTabsThenExitCloses()
        {
            // The using block disposes the app even when an assertion fails.
            using (App app = App.Start())
            {
                Assert.True(app.Form.Visible);
                var menu = app.Get<MenuStrip>("menuStrip1");
                Assert.Contains(app.Get<ToolStripMenuItem>("SystemToolStripMenuItem"), menu.Items.Cast<ToolStripItem>());
                Assert.Contains(app.Get<ToolStripButton>("toolStripStartButton"), app.Get<ToolStrip>("ScanFunctionStrip").Items.Cast<ToolStripItem>());
                Assert.Equal(4, app.Get<TabControl>("InstrumentTabControl").TabPages.Count);

                // The Yes answer for "close" is queued before the click so that the exit prompt is
                // answered and the form can be disposed.
                app.Answers.Add(new System.Collections.Generic.KeyValuePair<string, DialogResult>("close", DialogResult.Yes));
                app.Click("exitToolStripMenuItem_Click");
                Assert.True(app.Form.IsDisposed);
                Assert.Contains(app.Messages, m => m.Contains("Are you sure you want to close the program?"));
            }
        }
    }
}
