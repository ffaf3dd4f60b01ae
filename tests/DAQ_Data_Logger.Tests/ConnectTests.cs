/*
 * Tests the Connect action of the main window through the App harness. In the first test, two
 * cards are described, and instrument 1 must end up connected with a "USB0::SIM::" resource name
 * and a channel row grid for each slot. In the second test, no values are given, so a "No
 * instrument found" message is expected and the flag, the name and the grid must stay empty.
 */
using System.Windows.Forms;
using Xunit;

namespace DAQ_Data_Logger.Tests
{
    public class ConnectTests
    {
        [Fact]
        public void ConnectFindsTheInstrumentAndFillsItsTabWithItsCardsChannels()
        {
            using (App app = App.Start(App.Values("card 1 DM301,C1,1.00\ncard 2 DM303,C2,1.00", "chan default 0")))
            {
                app.Connect();

                Assert.True(Global.ConnectFlag[0]);
                Assert.StartsWith("USB0::SIM::", Global.ResourceName[0]);
                Assert.Equal(22, app.Get<DataGridView>("Slot1dataGridView1").RowCount);
                Assert.Equal(40, app.Get<DataGridView>("Slot2dataGridView1").RowCount);
                // Cell 1 of a row holds the channel number, with the slot first: slot 1, row 0
                // gives "101".
                Assert.Equal("101", app.Get<DataGridView>("Slot1dataGridView1").Rows[0].Cells[1].Value.ToString());
                // Only instrument 1 connects, so the flag of the second instrument stays false.
                Assert.False(Global.ConnectFlag[1]);
            }
        }

        [Fact]
        public void ConnectWithNoInstrumentFoundSaysSoAndChangesNothing()
        {
            using (App app = App.Start())
            {
                app.Connect();

                Assert.Contains(app.Messages, m => m.Contains("No instrument found"));
                Assert.False(Global.ConnectFlag[0]);
                Assert.Null(Global.ResourceName[0]);
                Assert.Equal(0, app.Get<DataGridView>("Slot1dataGridView1").RowCount);
            }
        }
    }
}
