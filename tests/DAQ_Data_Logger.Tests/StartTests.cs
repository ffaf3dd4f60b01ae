using System.Windows.Forms;
using Xunit;

namespace DAQ_Data_Logger.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensWithMenusToolbarAndFourInstrumentTabsThenExitCloses()
        {
            Form1 form = Ui.Start();

            Assert.True(form.Visible);
            var menu = Ui.Get<MenuStrip>(form, "menuStrip1");
            Assert.Contains(Ui.Get<ToolStripMenuItem>(form, "SystemToolStripMenuItem"), menu.Items.Cast());
            Assert.True(Ui.Get<ToolStrip>(form, "ScanFunctionStrip").Items.Count > 0);
            Assert.Equal(4, Ui.Get<TabControl>(form, "InstrumentTabControl").TabPages.Count);

            Ui.Answer(DialogResult.Yes, () => Ui.Click(form, "exitToolStripMenuItem_Click"));
            Assert.True(form.IsDisposed || !form.Visible);
        }
    }

    static class Ext
    {
        public static System.Collections.Generic.IEnumerable<ToolStripItem> Cast(this ToolStripItemCollection items)
        {
            foreach (ToolStripItem i in items) yield return i;
        }
    }
}
