/*
 * A dialog for ticking which computed channels of one card row are in use. Load reads the
 * instrument index from Global.ScanMeasureMoreInstrumentIndex and the row from
 * Global.ScanMeasureMoreRowIndex. It copies either the saved selection or the full ComputerList
 * into the working array ComputerListSave and shows it in a three-column grid. Checkbox clicks and
 * the two select buttons edit ComputerListSave and the grid together. OK wipes the row's stored
 * selection and rebuilds it, including the per-slot channel arrays, from ComputerListSave. Cancel
 * has no handler, so the stored selection is left alone, but edits already written to
 * ComputerListSave remain.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
// Misc.
using System.Globalization;
using System.Resources;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace DAQ_Data_Logger
{
    public partial class ComputerChannelChoose : Form
    {

        public ComputerChannelChoose()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The caller must set Global.ScanMeasureMoreInstrumentIndex and ScanMeasureMoreRowIndex
        /// before the dialog opens. The index is cached in a field here and used by every other
        /// handler, while the row index is read again from Global each time.
        /// </summary>
        private void ComputerChannelChoose_Load(object sender, EventArgs e)
        {
            index = Global.ScanMeasureMoreInstrumentIndex;
            MinimizeBox = false;
            MaximizeBox = false;
            // Languare 1 and 2 pick the two Chinese sets of fonts and texts, and any other value
            // picks English. In every case the title ends with the row's CardNumberStr.
            switch (Global.Languare)
            {
                case 1:
                    this.Font = Global.myFontCHT_9_75;
                    SelectAllButton.Font = Global.myFontCHT_9_75;
                    UnSelectAllButton.Font = Global.myFontCHT_9_75;
                    OKButton.Font = Global.myFontCHT_9_75;
                    CancelButton.Font = Global.myFontCHT_9_75;
                    Text = "通道選擇" + " - CH " + Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                    SelectAllButton.Text = "全部選擇";
                    UnSelectAllButton.Text = "全部取消";
                    OKButton.Text = "確定";
                    CancelButton.Text = "取消";
                    break;
                case 2:
                    this.Font = Global.myFontCHS_9_75;
                    SelectAllButton.Font = Global.myFontCHS_9_75;
                    UnSelectAllButton.Font = Global.myFontCHS_9_75;
                    OKButton.Font = Global.myFontCHS_9_75;
                    CancelButton.Font = Global.myFontCHS_9_75;
                    Text = "通道选择" + " - CH " + Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                    SelectAllButton.Text = "全部选择";
                    UnSelectAllButton.Text = "全部取消";
                    OKButton.Text = "确定";
                    CancelButton.Text = "取消";
                    break;
                default:
                    this.Font = Global.myFontArial_9_75;
                    SelectAllButton.Font = Global.myFontArial_9_75;
                    UnSelectAllButton.Font = Global.myFontArial_9_75;
                    OKButton.Font = Global.myFontArial_9_75;
                    CancelButton.Font = Global.myFontArial_9_75;
                    Text = "Channel Choose" + " - CH " + Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                    SelectAllButton.Text = "Select All";
                    UnSelectAllButton.Text = "UnSelectAll";
                    OKButton.Text = "Ok";
                    CancelButton.Text = "Cancel";
                    break;
            }


            // The table is rebuilt on each Load, so its columns are Display (bool), Channel and
            // Function (string). Binding it creates the three grid columns that the settings below
            // address as 0, 1 and 2. Only Display stays editable.
            ScanChannelChooseTable = GetChannelChooseTable();
            ScanChannelChooseTableSource.DataSource = ScanChannelChooseTable;
            ChannelChoosedataGridView.DataSource = ScanChannelChooseTableSource;
            ChannelChoosedataGridView.ColumnHeadersHeight = 20;
            ChannelChoosedataGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Raised;
            ChannelChoosedataGridView.ColumnHeadersDefaultCellStyle.Font = new Font("Arial Narrow", 9.75F, FontStyle.Bold);
            ChannelChoosedataGridView.RowTemplate.Height = 20;
            ChannelChoosedataGridView.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            ChannelChoosedataGridView.RowsDefaultCellStyle.Font = new Font("Arial Narrow", 9.75F, FontStyle.Regular);
            ChannelChoosedataGridView.Columns[0].Width = 50;
            ChannelChoosedataGridView.Columns[1].Width = 90;
            ChannelChoosedataGridView.Columns[2].Width = 140;
            ChannelChoosedataGridView.Columns[1].ReadOnly = true;
            ChannelChoosedataGridView.Columns[2].ReadOnly = true;

            // Sorting is turned off so that grid row i always stays entry i of ComputerListSave.
            // The click handler and both select buttons depend on this, because they use the row
            // index directly as the array index.
            for (int i = 0; i < ChannelChoosedataGridView.ColumnCount; i++)
            {
                ChannelChoosedataGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            ChannelChoosedataGridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomCenter;
            // Without the new-row placeholder, the grid has exactly one row for each list entry.
            ChannelChoosedataGridView.AllowUserToAddRows = false;
            ChannelChoosedataGridView.AllowUserToResizeRows = false;
            ChannelChoosedataGridView.RowHeadersWidth = 4; //top line close width
            ChannelChoosedataGridView.RowHeadersVisible = false; //left line invisiable
            ChannelChoosedataGridView.Enabled = true;

            ScanChannelChooseTable.Rows.Clear();
            // One scratch row is reused for every entry. Each pass fills its three cells and adds
            // a copy of them through ItemArray, so every table row ends up separate.
            DataRow r = ScanChannelChooseTable.NewRow();
            // A list saved by an earlier OK takes precedence. With a count of 0, or a count that no
            // longer matches ComputerListTotalCount, the dialog starts from the full ComputerList
            // instead. Either way, the dialog edits ComputerListSave, and OK writes it back.
            if (Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.ChannelSelectListCount > 0
                && Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.ChannelSelectListCount == Global.ComputerListTotalCount[index])
            {
                for (int i = 0; i < Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.ChannelSelectListCount; i++)
                {
                    Global.ComputerListSave[index, i] = Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.ChannelSelectList[i];
                    r[0] = Global.ComputerListSave[index, i].Enable;
                    r[1] = Global.ComputerListSave[index, i].Channel;
                    r[2] = Global.ComputerListSave[index, i].Function;
                    ScanChannelChooseTable.Rows.Add(r.ItemArray);
                }
            }
            else
            {
                for (int i = 0; i < Global.ComputerListTotalCount[index]; i++)
                {
                    Global.ComputerListSave[index, i] = Global.ComputerList[index, i];
                    r[0] = Global.ComputerListSave[index, i].Enable;
                    r[1] = Global.ComputerListSave[index, i].Channel;
                    r[2] = Global.ComputerListSave[index, i].Function;
                    ScanChannelChooseTable.Rows.Add(r.ItemArray);
                }
            }

            CancelButton.Focus();
        }

        /// <summary>
        /// Header clicks arrive with a row or column index of -1 and are ignored. For a Display
        /// cell, EditedFormattedValue is read instead of Value, because the checkbox is still in
        /// edit mode when CellContentClick fires and Value would still hold the old state. The grid
        /// row index maps straight to the ComputerListSave entry.
        /// </summary>
        private void ChannelChoosedataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            int columnidx = e.ColumnIndex;
            int rowidx = e.RowIndex;
            if (columnidx < 0 || rowidx < 0)
            {
                return;
            }
            if (Global.ComputerListTotalCount[index] > 0)
            {
                if (ChannelChoosedataGridView.Columns[columnidx].Name == "Display")
                {
                    DataGridViewCheckBoxCell Check = (DataGridViewCheckBoxCell)ChannelChoosedataGridView.Rows[rowidx].Cells["Display"];
                    bool Display = Convert.ToBoolean(Check.EditedFormattedValue);
                    Global.ComputerListSave[index, rowidx].Enable = Display;
                }
            }
        }

        /// <summary>
        /// Updates each array entry and its grid cell together so the two stay in step. Both
        /// branches of Load add exactly ComputerListTotalCount rows, because the saved branch
        /// requires its count to equal that total, so the row index here is always in range.
        /// </summary>
        private void SelectAllButton_Click(object sender, EventArgs e)
        {
            if (Global.ComputerListTotalCount[index] > 0)
            {
                for (int i = 0; i < Global.ComputerListTotalCount[index]; i++)
                {
                    Global.ComputerListSave[index, i].Enable = true;
                    DataGridViewCheckBoxCell Check = (DataGridViewCheckBoxCell)ChannelChoosedataGridView.Rows[i].Cells["Display"];
                    Check.Value = true;
                }
            }
        }

        /// <summary>
        /// Works like SelectAllButton_Click, but clears every entry and every checkbox instead.
        /// </summary>
        private void UnSelectAllButton_Click(object sender, EventArgs e)
        {
            if (Global.ComputerListTotalCount[index] > 0)
            {
                for (int i = 0; i < Global.ComputerListTotalCount[index]; i++)
                {
                    Global.ComputerListSave[index, i].Enable = false;
                    DataGridViewCheckBoxCell Check = (DataGridViewCheckBoxCell)ChannelChoosedataGridView.Rows[i].Cells["Display"];
                    Check.Value = false;
                }
            }
        }

        /// <summary>
        /// Runs before the dialog closes with DialogResult.OK. It first wipes the row's stored
        /// selection: all five counts, the three 40-entry slot arrays and all 140 list entries.
        /// After that it writes the selection back from ComputerListSave.
        /// </summary>
        private void OKButton_Click(object sender, EventArgs e)
        {
            Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.ChannelSelectCount = 0;
            Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.ChannelSelectListCount = 0;
            Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.Slot1ChannelSelectCount = 0;
            Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.Slot2ChannelSelectCount = 0;
            Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.Slot3ChannelSelectCount = 0;
            for (int i = 0; i < 40; i++)
            {
                Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.Slot1ChannelSelect[i] = 0;
            }
            for (int i = 0; i < 40; i++)
            {
                Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.Slot2ChannelSelect[i] = 0;
            }
            for (int i = 0; i < 40; i++)
            {
                Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.Slot3ChannelSelect[i] = 0;
            }

            for (int i = 0; i < 140; i++)
            {
                Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.ChannelSelectList[i].Enable = false;
                Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.ChannelSelectList[i].Function = "";
                Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.ChannelSelectList[i].Channel = "";
            }

            // With an empty list the row stays cleared, and a ChannelSelectListCount of 0 makes
            // the next Load start again from ComputerList.
            if (Global.ComputerListTotalCount[index] > 0)
            {
                Global.ComputerListSetupTotalCount[index] = 0;
                // The stored list keeps every entry, ticked or not, so its count equals
                // ComputerListTotalCount and the next Load will reuse it.
                Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.ChannelSelectListCount = Global.ComputerListTotalCount[index];
                for (int i = 0; i < Global.ComputerListTotalCount[index]; i++)
                {
                    Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.ChannelSelectList[i] = Global.ComputerListSave[index, i];

                    // Ticked channels are packed at the front of ComputerListString and
                    // ComputerListValue, and ComputerListSetupTotalCount ends up as the number of
                    // ticked channels. Channel text is parsed as an integer with en-US culture.
                    // For example, ticked "105", "110" and "203" give the values 105, 110 and 203
                    // and a count of 3.
                    if (Global.ComputerListSave[index, i].Enable == true)
                    {
                        Global.ComputerListString[index, Global.ComputerListSetupTotalCount[index]] = Global.ComputerListSave[index, i].Channel;
                        Global.ComputerListValue[index, Global.ComputerListSetupTotalCount[index]++] = Convert.ToInt32(Global.ComputerListSave[index, i].Channel, new CultureInfo("en-US"));
                    }
                }

                // Each value is sorted into a slot by its range: 101 to 140 go to slot 1, 201 to
                // 240 to slot 2, and 301 to 340 to slot 3. Any other value is counted in
                // ComputerListSetupTotalCount but goes into no slot. With 105, 110 and 203, the
                // slot counts become 2, 1 and 0.
                for (int i = 0; i < Global.ComputerListSetupTotalCount[index]; i++)
                {
                    if (Global.ComputerListValue[index, i] >= 101 && Global.ComputerListValue[index, i] <= 140)  // Slot 1
                    {
                        Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.Slot1ChannelSelect[Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.Slot1ChannelSelectCount++] = Global.ComputerListValue[index, i];
                    }
                    else if (Global.ComputerListValue[index, i] >= 201 && Global.ComputerListValue[index, i] <= 240)  // Slot 2
                    {
                        Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.Slot2ChannelSelect[Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.Slot2ChannelSelectCount++] = Global.ComputerListValue[index, i];
                    }
                    else if (Global.ComputerListValue[index, i] >= 301 && Global.ComputerListValue[index, i] <= 340)  // Slot 3
                    {
                        Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.Slot3ChannelSelect[Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.Slot3ChannelSelectCount++] = Global.ComputerListValue[index, i];
                    }
                    // ChannelSelectCount is recalculated after every value. After the loop it
                    // equals the sum of the three slot counts, which is 3 in the example, and
                    // values outside the slot ranges are not included.
                    Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.ChannelSelectCount = Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.Slot1ChannelSelectCount + Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.Slot2ChannelSelectCount + Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.Slot3ChannelSelectCount;
                }
            }
        }
    }
}
