/*
 * Shows the trend-chart channels of one instrument slot (0 to 3) in a grid and lets the user
 * change each channel's enable tick and line color, working entirely through shared state in
 * Global. Channel entries come from Global.TrendChartChannelDisplay[slot, i] for the first
 * TrendChartChannelDisplayTotalCount[slot] channels. They are copied into a DataTable bound to the
 * grid, and each Color cell is painted in its line's color. Edits go straight back into Global and
 * raise per-slot flags: a color choice sets TrendChartInfoWindowRefreshFlag, which the timer
 * answers by rebuilding the grid and then raising TrendChartLineColorRefreshFlag, while an enable
 * change sets TrendChartChannelDisplaySetupFlag. The slot starts as
 * Global.ScanMeasureMoreInstrumentIndex and can be switched through the instrument list, which
 * holds only connected instruments.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace DAQ_Data_Logger
{
    public partial class TrendChartInfoDisplay : Form
    {
        /// <summary>
        /// Instrument slot the grid shows, 0 to 3. It becomes -1 when the instrument list has no
        /// selection, and every switch on it then matches no case, so clicks, timer ticks and the
        /// button do nothing.
        /// </summary>
        private int index = 0;
        // TrendChart Channel Table
        public static DataTable GetTrendChartChannelTable()
        {
            // Builds a new empty four-column table on each call. Column order matters: the rest of
            // the form reaches columns by position (0 EN, 1 Channel, 2 Label, 3 Color) for values,
            // widths, read-only flags and styling. The bool column makes the grid generate a
            // checkbox column, which the click handler casts to.
            DataTable table = new DataTable
            {
                Columns =
                {
                    {"EN", typeof(bool)},
                    {"Channel", typeof(string)},
                    {"Label", typeof(string)},
                    {"Color", typeof(string)}
                }
            };
            return table;
        }
        /// <summary>
        /// Starts as a table with no columns; Load replaces it with the one from
        /// GetTrendChartChannelTable before binding, and all later methods refill that instance in
        /// place.
        /// </summary>
        private DataTable TrendChartChannelTable = new DataTable();
        /// <summary>
        /// Sits between the table and the grid, so rows added to the table appear as grid rows in
        /// the same order; the style loops rely on this when they address dataGridView1.Rows[i] as
        /// channel i.
        /// </summary>
        private BindingSource TrendChartChannelTableSource = new BindingSource();
        public TrendChartInfoDisplay()
        {
            // Only the designer controls are created here; the grid has no columns until Load
            // binds the table.
            InitializeComponent();
        }
        /// <summary>
        /// Zeroes all four entries of Global.TrendChartInfoWindowCount on close, whichever slot
        /// this window was showing.
        /// </summary>
        private void TrendChartInfoDisplay_FormClosed(object sender, FormClosedEventArgs e)
        {
            Global.TrendChartInfoWindowCount[0] = 0;
            Global.TrendChartInfoWindowCount[1] = 0;
            Global.TrendChartInfoWindowCount[2] = 0;
            Global.TrendChartInfoWindowCount[3] = 0;
        }
        /// <summary>
        /// Sets up the window in a fixed order: slot, instrument list, language texts, grid binding
        /// and styling, the first fill of rows for the slot, and last the list selection, which can
        /// cause a second fill.
        /// </summary>
        private void TrendChartInfoDisplay_Load(object sender, EventArgs e)
        {
            // The starting slot comes from shared state and is not checked against the connected
            // instruments; if that slot is not connected, the grid still shows its channels while
            // the list stays without a selection.
            index = Global.ScanMeasureMoreInstrumentIndex;

            // With both boxes off, the title bar keeps only the close button.
            this.MinimizeBox = false;
            this.MaximizeBox = false;

            // Instrument
            InstrumentComboBox.Items.Clear();
            // Only connected instruments are listed, so the instrument slot is taken from the
            // entry text rather than from its list position.
            if (Global.ConnectFlag[0] == true)
            {
                // Entries are named Instrument plus slot number plus one;
                // InstrumentComboBox_SelectedIndexChanged and the selection at the end of Load
                // both depend on this exact text.
                InstrumentComboBox.Items.Add("Instrument1");
            }
            if (Global.ConnectFlag[1] == true)
            {
                InstrumentComboBox.Items.Add("Instrument2");
            }
            if (Global.ConnectFlag[2] == true)
            {
                InstrumentComboBox.Items.Add("Instrument3");
            }
            if (Global.ConnectFlag[3] == true)
            {
                InstrumentComboBox.Items.Add("Instrument4");
            }

            // Language
            switch (Global.Languare)
            {
                // Any language value other than 1 or 2 gets the English font and texts.
                default:
                    this.Font = Global.myFontArial_9_75;
                    this.button1.Font = Global.myFontArial_9_75;
                    this.Text = "TrendChart Information";
                    this.button1.Text = "Default Color";
                    break;
                // Language 1 uses the CHT font with traditional Chinese texts.
                case 1:
                    this.Font = Global.myFontCHT_9_75;
                    this.button1.Font = Global.myFontCHT_9_75;
                    this.Text = "趨勢圖資訊";
                    this.button1.Text = "預設顏色";
                    break;
                // Language 2 uses the CHS font with simplified Chinese texts.
                case 2:
                    this.Font = Global.myFontCHS_9_75;
                    this.button1.Font = Global.myFontCHS_9_75;
                    this.Text = "趋势图信息";
                    this.button1.Text = "预设颜色";
                    break;
            }

            // DataGridView
            TrendChartChannelTable = GetTrendChartChannelTable();
            // The grid generates its columns from the bound table, so the Columns[0] to Columns[3]
            // settings below must come after this binding.
            TrendChartChannelTableSource.DataSource = TrendChartChannelTable;
            dataGridView1.DataSource = TrendChartChannelTableSource;
            // Header and row heights are fixed at 20 pixels, and headers and rows get their own
            // bold and regular fonts, independent of the language font set above.
            dataGridView1.ColumnHeadersHeight = 20;
            dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Raised;
            dataGridView1.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Arial Narrow", 9.75f, System.Drawing.FontStyle.Bold);
            // RowTemplate.Height applies to rows created afterwards, which covers every row the
            // fills below add.
            dataGridView1.RowTemplate.Height = 20;
            dataGridView1.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.RowsDefaultCellStyle.Font = new System.Drawing.Font("Arial Narrow", 9.75f, System.Drawing.FontStyle.Regular);
            // Widths follow the table's column order: EN, Channel, Label, Color.
            dataGridView1.Columns[0].Width = 30;
            dataGridView1.Columns[1].Width = 60;
            dataGridView1.Columns[2].Width = 100;
            dataGridView1.Columns[3].Width = 60;
            // Only the EN checkbox column is editable; the Color cell is changed through the color
            // dialog, never by typing.
            dataGridView1.Columns[0].ReadOnly = false;
            dataGridView1.Columns[1].ReadOnly = true;
            dataGridView1.Columns[2].ReadOnly = true;
            dataGridView1.Columns[3].ReadOnly = true;
            // Sorting is turned off so grid row i always stays channel i; the style loops, the
            // click handler and the stored selection all use grid row numbers as channel numbers.
            for (int i = 0; i < dataGridView1.ColumnCount; i++)
            {
                dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomCenter;
            // Without the new-row line the grid has exactly one row per channel, so row numbers
            // never point past the channel count.
            dataGridView1.AllowUserToAddRows = false;      // Hide Last Row
            dataGridView1.AllowUserToResizeRows = false;
            dataGridView1.RowHeadersWidth = 4;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.Enabled = true;
            // The table was just built, so this only makes sure the fill below starts from zero
            // rows.
            TrendChartChannelTable.Rows.Clear();
            // One detached row serves as a buffer: each loop pass fills it and adds a copy of its
            // values through ItemArray, so the buffer never joins the table and can be reused for
            // every channel.
            DataRow dataRow = TrendChartChannelTable.NewRow();
            // The four cases differ only in the slot number they read; the same fill appears in
            // timer1_Tick and InstrumentComboBox_SelectedIndexChanged, so a change to it must be
            // made in all three places. A channel count of zero leaves the grid empty but still
            // resets the stored selection.
            switch (index)
            {
                case 0:
                    if (Global.TrendChartChannelDisplayTotalCount[0] > 0)
                    {
                        for (int i = 0; i < Global.TrendChartChannelDisplayTotalCount[0]; i++)
                        {
                            dataRow[0] = Global.TrendChartChannelDisplay[0, i].Enable;
                            dataRow[1] = Global.TrendChartChannelDisplay[0, i].Channel;
                            dataRow[2] = Global.TrendChartChannelDisplay[0, i].Label;
                            // Column 3 always gets the text LineColor; the information is carried
                            // by the cell's text color, set in the next loop.
                            dataRow[3] = "LineColor";
                            TrendChartChannelTable.Rows.Add(dataRow.ItemArray);
                        }
                        // A second loop is needed because styles go on grid rows, which exist only
                        // after the table rows were added above. For example a channel with a red
                        // line shows the red word LineColor on black.
                        for (int i = 0; i < Global.TrendChartChannelDisplayTotalCount[0]; i++)
                        {
                            DataGridViewCell cell = dataGridView1.Rows[i].Cells[3];
                            // The background is the same black for every Color cell; only the text
                            // color differs per channel.
                            cell.Style.ForeColor = Global.TrendChartChannelDisplay[0, i].LineColor;
                            cell.Style.BackColor = Color.Black;
                        }
                    }
                    // The stored selection is put on the top-left cell, so a later rebuild by the
                    // timer places the current cell at row 0, column 0 until the user clicks
                    // elsewhere.
                    Global.TrendChartInfoWindowSelectRowIndex[0] = 0;
                    Global.TrendChartInfoWindowSelectColIndex[0] = 0;
                    break;
                case 1:
                    if (Global.TrendChartChannelDisplayTotalCount[1] > 0)
                    {
                        for (int i = 0; i < Global.TrendChartChannelDisplayTotalCount[1]; i++)
                        {
                            dataRow[0] = Global.TrendChartChannelDisplay[1, i].Enable;
                            dataRow[1] = Global.TrendChartChannelDisplay[1, i].Channel;
                            dataRow[2] = Global.TrendChartChannelDisplay[1, i].Label;
                            dataRow[3] = "LineColor";
                            TrendChartChannelTable.Rows.Add(dataRow.ItemArray);
                        }
                        for (int i = 0; i < Global.TrendChartChannelDisplayTotalCount[1]; i++)
                        {
                            DataGridViewCell cell = dataGridView1.Rows[i].Cells[3];
                            cell.Style.ForeColor = Global.TrendChartChannelDisplay[1, i].LineColor;
                            cell.Style.BackColor = Color.Black;
                        }
                    }
                    // Each case resets only its own slot's stored cell and leaves the other slots'
                    // stored cells as they were.
                    Global.TrendChartInfoWindowSelectRowIndex[1] = 0;
                    Global.TrendChartInfoWindowSelectColIndex[1] = 0;
                    break;
                case 2:
                    if (Global.TrendChartChannelDisplayTotalCount[2] > 0)
                    {
                        for (int i = 0; i < Global.TrendChartChannelDisplayTotalCount[2]; i++)
                        {
                            dataRow[0] = Global.TrendChartChannelDisplay[2, i].Enable;
                            dataRow[1] = Global.TrendChartChannelDisplay[2, i].Channel;
                            dataRow[2] = Global.TrendChartChannelDisplay[2, i].Label;
                            dataRow[3] = "LineColor";
                            TrendChartChannelTable.Rows.Add(dataRow.ItemArray);
                        }
                        for (int i = 0; i < Global.TrendChartChannelDisplayTotalCount[2]; i++)
                        {
                            DataGridViewCell cell = dataGridView1.Rows[i].Cells[3];
                            cell.Style.ForeColor = Global.TrendChartChannelDisplay[2, i].LineColor;
                            cell.Style.BackColor = Color.Black;
                        }
                    }
                    Global.TrendChartInfoWindowSelectRowIndex[2] = 0;
                    Global.TrendChartInfoWindowSelectColIndex[2] = 0;
                    break;
                case 3:
                    if (Global.TrendChartChannelDisplayTotalCount[3] > 0)
                    {
                        for (int i = 0; i < Global.TrendChartChannelDisplayTotalCount[3]; i++)
                        {
                            dataRow[0] = Global.TrendChartChannelDisplay[3, i].Enable;
                            dataRow[1] = Global.TrendChartChannelDisplay[3, i].Channel;
                            dataRow[2] = Global.TrendChartChannelDisplay[3, i].Label;
                            dataRow[3] = "LineColor";
                            TrendChartChannelTable.Rows.Add(dataRow.ItemArray);
                        }
                        for (int i = 0; i < Global.TrendChartChannelDisplayTotalCount[3]; i++)
                        {
                            DataGridViewCell cell = dataGridView1.Rows[i].Cells[3];
                            cell.Style.ForeColor = Global.TrendChartChannelDisplay[3, i].LineColor;
                            cell.Style.BackColor = Color.Black;
                        }
                    }
                    Global.TrendChartInfoWindowSelectRowIndex[3] = 0;
                    Global.TrendChartInfoWindowSelectColIndex[3] = 0;
                    break;
            }
            // Selects the list entry of the slot, or nothing if that slot is not listed. When the
            // selection actually changes, SelectedIndexChanged runs and builds the table a second
            // time for the same slot.
            InstrumentComboBox.SelectedIndex = InstrumentComboBox.Items.IndexOf("Instrument" + (index + 1));
        }

        /// <summary>
        /// Checks this slot's TrendChartInfoWindowRefreshFlag on every tick of the designer-enabled
        /// timer and, when it is set, rebuilds the grid from Global so new colors, whether chosen
        /// here or set elsewhere, appear in the Color cells.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            switch (index)
            {
                case 0:
                    if (Global.TrendChartInfoWindowRefreshFlag[0] == true)
                    {
                        // The flag is cleared before the rebuild, so one request gives one
                        // rebuild; setting it again triggers another on a later tick.
                        Global.TrendChartInfoWindowRefreshFlag[0] = false;
                        // Rows are cleared even when the slot now has no channels, leaving an
                        // empty grid; in that case neither the current cell nor the line-color
                        // flag is touched.
                        TrendChartChannelTable.Rows.Clear();
                        if (Global.TrendChartChannelDisplayTotalCount[0] > 0)
                        {
                            DataRow dataRow = TrendChartChannelTable.NewRow();
                            // The count is read anew on each rebuild, so a slot whose channel
                            // count changed since the last fill gets the new number of rows.
                            for (int i = 0; i < Global.TrendChartChannelDisplayTotalCount[0]; i++)
                            {
                                dataRow[0] = Global.TrendChartChannelDisplay[0, i].Enable;
                                dataRow[1] = Global.TrendChartChannelDisplay[0, i].Channel;
                                dataRow[2] = Global.TrendChartChannelDisplay[0, i].Label;
                                dataRow[3] = "LineColor";
                                TrendChartChannelTable.Rows.Add(dataRow.ItemArray);
                            }
                            for (int i = 0; i < Global.TrendChartChannelDisplayTotalCount[0]; i++)
                            {
                                DataGridViewCell cell = dataGridView1.Rows[i].Cells[3];
                                cell.Style.ForeColor = Global.TrendChartChannelDisplay[0, i].LineColor;
                                cell.Style.BackColor = Color.Black;
                            }
                            // Puts the current cell back where the user last clicked, using the
                            // stored row and column; after a color choice in row 2, the stored
                            // pair (2, 3) returns it to that Color cell.
                            dataGridView1.CurrentCell = dataGridView1.Rows[Global.TrendChartInfoWindowSelectRowIndex[0]].Cells[Global.TrendChartInfoWindowSelectColIndex[0]];
                            // Raised only after the grid shows the new colors, telling other code
                            // through Global that this slot's line colors changed.
                            Global.TrendChartLineColorRefreshFlag[0] = true;
                        }
                    }
                    break;
                // Slots 1 to 3 repeat the slot 0 steps with their own entry of each Global array.
                case 1:
                    if (Global.TrendChartInfoWindowRefreshFlag[1] == true)
                    {
                        Global.TrendChartInfoWindowRefreshFlag[1] = false;
                        TrendChartChannelTable.Rows.Clear();
                        if (Global.TrendChartChannelDisplayTotalCount[1] > 0)
                        {
                            DataRow dataRow = TrendChartChannelTable.NewRow();
                            for (int i = 0; i < Global.TrendChartChannelDisplayTotalCount[1]; i++)
                            {
                                dataRow[0] = Global.TrendChartChannelDisplay[1, i].Enable;
                                dataRow[1] = Global.TrendChartChannelDisplay[1, i].Channel;
                                dataRow[2] = Global.TrendChartChannelDisplay[1, i].Label;
                                dataRow[3] = "LineColor";
                                TrendChartChannelTable.Rows.Add(dataRow.ItemArray);
                            }
                            for (int i = 0; i < Global.TrendChartChannelDisplayTotalCount[1]; i++)
                            {
                                DataGridViewCell cell = dataGridView1.Rows[i].Cells[3];
                                cell.Style.ForeColor = Global.TrendChartChannelDisplay[1, i].LineColor;
                                cell.Style.BackColor = Color.Black;
                            }
                            dataGridView1.CurrentCell = dataGridView1.Rows[Global.TrendChartInfoWindowSelectRowIndex[1]].Cells[Global.TrendChartInfoWindowSelectColIndex[1]];
                            Global.TrendChartLineColorRefreshFlag[1] = true;
                        }
                    }
                    break;
                case 2:
                    if (Global.TrendChartInfoWindowRefreshFlag[2] == true)
                    {
                        Global.TrendChartInfoWindowRefreshFlag[2] = false;
                        TrendChartChannelTable.Rows.Clear();
                        if (Global.TrendChartChannelDisplayTotalCount[2] > 0)
                        {
                            DataRow dataRow = TrendChartChannelTable.NewRow();
                            for (int i = 0; i < Global.TrendChartChannelDisplayTotalCount[2]; i++)
                            {
                                dataRow[0] = Global.TrendChartChannelDisplay[2, i].Enable;
                                dataRow[1] = Global.TrendChartChannelDisplay[2, i].Channel;
                                dataRow[2] = Global.TrendChartChannelDisplay[2, i].Label;
                                dataRow[3] = "LineColor";
                                TrendChartChannelTable.Rows.Add(dataRow.ItemArray);
                            }
                            for (int i = 0; i < Global.TrendChartChannelDisplayTotalCount[2]; i++)
                            {
                                DataGridViewCell cell = dataGridView1.Rows[i].Cells[3];
                                cell.Style.ForeColor = Global.TrendChartChannelDisplay[2, i].LineColor;
                                cell.Style.BackColor = Color.Black;
                            }
                            dataGridView1.CurrentCell = dataGridView1.Rows[Global.TrendChartInfoWindowSelectRowIndex[2]].Cells[Global.TrendChartInfoWindowSelectColIndex[2]];
                            Global.TrendChartLineColorRefreshFlag[2] = true;
                        }
                    }
                    break;
                case 3:
                    if (Global.TrendChartInfoWindowRefreshFlag[3] == true)
                    {
                        Global.TrendChartInfoWindowRefreshFlag[3] = false;
                        TrendChartChannelTable.Rows.Clear();
                        if (Global.TrendChartChannelDisplayTotalCount[3] > 0)
                        {
                            DataRow dataRow = TrendChartChannelTable.NewRow();
                            for (int i = 0; i < Global.TrendChartChannelDisplayTotalCount[3]; i++)
                            {
                                dataRow[0] = Global.TrendChartChannelDisplay[3, i].Enable;
                                dataRow[1] = Global.TrendChartChannelDisplay[3, i].Channel;
                                dataRow[2] = Global.TrendChartChannelDisplay[3, i].Label;
                                dataRow[3] = "LineColor";
                                TrendChartChannelTable.Rows.Add(dataRow.ItemArray);
                            }
                            for (int i = 0; i < Global.TrendChartChannelDisplayTotalCount[3]; i++)
                            {
                                DataGridViewCell cell = dataGridView1.Rows[i].Cells[3];
                                cell.Style.ForeColor = Global.TrendChartChannelDisplay[3, i].LineColor;
                                cell.Style.BackColor = Color.Black;
                            }
                            dataGridView1.CurrentCell = dataGridView1.Rows[Global.TrendChartInfoWindowSelectRowIndex[3]].Cells[Global.TrendChartInfoWindowSelectColIndex[3]];
                            Global.TrendChartLineColorRefreshFlag[3] = true;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Records the clicked cell for the current slot, then acts only on column 0 (enable tick)
        /// and column 3 (line color); clicks on Channel or Label only move the stored selection.
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // i holds the column and j the row; j is used directly as the channel number because
            // grid rows match channels one to one.
            int i = e.ColumnIndex;
            int j = e.RowIndex;

            // Stored before any action, so the timer's next rebuild can restore the current cell
            // to this position.
            switch (index)
            {
                case 0:
                    Global.TrendChartInfoWindowSelectRowIndex[0] = j;
                    Global.TrendChartInfoWindowSelectColIndex[0] = i;
                    break;
                case 1:
                    Global.TrendChartInfoWindowSelectRowIndex[1] = j;
                    Global.TrendChartInfoWindowSelectColIndex[1] = i;
                    break;
                case 2:
                    Global.TrendChartInfoWindowSelectRowIndex[2] = j;
                    Global.TrendChartInfoWindowSelectColIndex[2] = i;
                    break;
                case 3:
                    Global.TrendChartInfoWindowSelectRowIndex[3] = j;
                    Global.TrendChartInfoWindowSelectColIndex[3] = i;
                    break;
            }

            // Any exception thrown below is shown in a message box titled in the current language,
            // and the EndEdit after the block still runs.
            try
            {
                switch (index)
                {
                    case 0:
                        if (i == 0)
                        {
                            // The count check only makes sure the slot has channels; the channel
                            // number itself is taken from the clicked row.
                            if (Global.TrendChartChannelDisplayTotalCount[0] > 0)
                            {
                                DataGridViewCheckBoxCell checkBoxSetScanCard = (DataGridViewCheckBoxCell)dataGridView1.Rows[j].Cells["EN"];
                                // EditedFormattedValue includes the edit in progress, so the tick
                                // just made is read before EndEdit commits it at the end of this
                                // handler; ticking an unticked box reads true here while the
                                // committed value is still false.
                                bool value = Convert.ToBoolean(checkBoxSetScanCard.EditedFormattedValue);
                                Global.TrendChartChannelDisplay[0, j].Enable = value;
                                // Only the setup flag is raised for an enable change; the grid is
                                // not rebuilt, as the checkbox already shows the new state.
                                Global.TrendChartChannelDisplaySetupFlag[0] = true;
                            }
                        }
                        else if (i == 3)
                        {
                            if (Global.TrendChartChannelDisplayTotalCount[0] > 0)
                            {
                                // Any dialog result other than Cancel is taken as a choice of
                                // colorDialog1.Color.
                                if (colorDialog1.ShowDialog() != DialogResult.Cancel)
                                {
                                    // The color goes into both TrendChartChannelDisplay and
                                    // TrendChartLineColorArray for this slot and channel.
                                    Global.TrendChartChannelDisplay[0, j].LineColor = colorDialog1.Color;
                                    Global.TrendChartLineColorArray[0, j] = colorDialog1.Color;
                                    // Handled by timer1_Tick on a later tick: it repaints the
                                    // Color cells, restores the clicked cell and raises
                                    // TrendChartLineColorRefreshFlag.
                                    Global.TrendChartInfoWindowRefreshFlag[0] = true;
                                }
                            }
                        }
                        break;

                    // Slots 1 to 3 repeat the same two actions on their own entries.
                    case 1:
                        if (i == 0)
                        {
                            if (Global.TrendChartChannelDisplayTotalCount[1] > 0)
                            {
                                DataGridViewCheckBoxCell checkBoxSetScanCard = (DataGridViewCheckBoxCell)dataGridView1.Rows[j].Cells["EN"];
                                bool value = Convert.ToBoolean(checkBoxSetScanCard.EditedFormattedValue);
                                Global.TrendChartChannelDisplay[1, j].Enable = value;
                                Global.TrendChartChannelDisplaySetupFlag[1] = true;
                            }
                        }
                        else if (i == 3)
                        {
                            if (Global.TrendChartChannelDisplayTotalCount[1] > 0)
                            {
                                if (colorDialog1.ShowDialog() != DialogResult.Cancel)
                                {
                                    Global.TrendChartChannelDisplay[1, j].LineColor = colorDialog1.Color;
                                    Global.TrendChartLineColorArray[1, j] = colorDialog1.Color;
                                    Global.TrendChartInfoWindowRefreshFlag[1] = true;
                                }
                            }
                        }
                        break;
                    case 2:
                        if (i == 0)
                        {
                            if (Global.TrendChartChannelDisplayTotalCount[2] > 0)
                            {
                                DataGridViewCheckBoxCell checkBoxSetScanCard = (DataGridViewCheckBoxCell)dataGridView1.Rows[j].Cells["EN"];
                                bool value = Convert.ToBoolean(checkBoxSetScanCard.EditedFormattedValue);
                                Global.TrendChartChannelDisplay[2, j].Enable = value;
                                Global.TrendChartChannelDisplaySetupFlag[2] = true;
                            }
                        }
                        else if (i == 3)
                        {
                            if (Global.TrendChartChannelDisplayTotalCount[2] > 0)
                            {
                                if (colorDialog1.ShowDialog() != DialogResult.Cancel)
                                {
                                    Global.TrendChartChannelDisplay[2, j].LineColor = colorDialog1.Color;
                                    Global.TrendChartLineColorArray[2, j] = colorDialog1.Color;
                                    Global.TrendChartInfoWindowRefreshFlag[2] = true;
                                }
                            }
                        }
                        break;

                    case 3:
                        if (i == 0)
                        {
                            if (Global.TrendChartChannelDisplayTotalCount[3] > 0)
                            {
                                DataGridViewCheckBoxCell checkBoxSetScanCard = (DataGridViewCheckBoxCell)dataGridView1.Rows[j].Cells["EN"];
                                bool value = Convert.ToBoolean(checkBoxSetScanCard.EditedFormattedValue);
                                Global.TrendChartChannelDisplay[3, j].Enable = value;
                                Global.TrendChartChannelDisplaySetupFlag[3] = true;
                            }
                        }
                        else if (i == 3)
                        {
                            if (Global.TrendChartChannelDisplayTotalCount[3] > 0)
                            {
                                if (colorDialog1.ShowDialog() != DialogResult.Cancel)
                                {
                                    Global.TrendChartChannelDisplay[3, j].LineColor = colorDialog1.Color;
                                    Global.TrendChartLineColorArray[3, j] = colorDialog1.Color;
                                    Global.TrendChartInfoWindowRefreshFlag[3] = true;
                                }
                            }
                        }
                        break;
                }
            }
            catch (Exception Error)
            {
                // Only the title depends on the language; the text is the exception's own message.
                switch (Global.Languare)
                {
                    default:
                        MessageBox.Show(Error.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 1:
                        MessageBox.Show(Error.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(Error.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
            }
            // The EN tick is committed here, so the refresh that follows rebuilds the table with
            // no cell left in edit (under Mono a bound grid then takes no new rows).
            dataGridView1.EndEdit();
        }

        /// <summary>
        /// Raises TrendChartLineColorArrayInitFlg for the shown slot only. This handler neither
        /// changes any color in Global nor repaints the grid.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            switch (index)
            {
               case 0:
                    Global.TrendChartLineColorArrayInitFlg[0] = true;
                    break;
               case 1:
                    Global.TrendChartLineColorArrayInitFlg[1] = true;
                    break;
               case 2:
                    Global.TrendChartLineColorArrayInitFlg[2] = true;
                    break;
               case 3:
                    Global.TrendChartLineColorArrayInitFlg[3] = true;
                    break;
            }
        }

        /// <summary>
        /// Switches the grid to the slot chosen in the list. The entry Instrument3 gives the
        /// substring 3 and slot 2, even when it is the first entry because instruments 1 and 2 are
        /// not connected; a cleared selection of -1 keeps index at -1.
        /// </summary>
        private void InstrumentComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The instrument slot is read from the number in the selected entry text.
            index = InstrumentComboBox.SelectedIndex < 0 ? InstrumentComboBox.SelectedIndex : int.Parse(InstrumentComboBox.SelectedItem.ToString().Substring("Instrument".Length)) - 1;
            // The table is emptied before the switch, so with slot -1 the grid is simply left
            // empty.
            this.TrendChartChannelTable.Rows.Clear();
            DataRow dataRow = TrendChartChannelTable.NewRow();
            // Same four-way fill as in Load, run for the newly chosen slot.
            switch (index)
            {
                case 0:
                    if (Global.TrendChartChannelDisplayTotalCount[0] > 0)
                    {
                        for (int i = 0; i < Global.TrendChartChannelDisplayTotalCount[0]; i++)
                        {
                            dataRow[0] = Global.TrendChartChannelDisplay[0, i].Enable;
                            dataRow[1] = Global.TrendChartChannelDisplay[0, i].Channel;
                            dataRow[2] = Global.TrendChartChannelDisplay[0, i].Label;
                            dataRow[3] = "LineColor";
                            TrendChartChannelTable.Rows.Add(dataRow.ItemArray);
                        }
                        for (int i = 0; i < Global.TrendChartChannelDisplayTotalCount[0]; i++)
                        {
                            DataGridViewCell cell = dataGridView1.Rows[i].Cells[3];
                            cell.Style.ForeColor = Global.TrendChartChannelDisplay[0, i].LineColor;
                            cell.Style.BackColor = Color.Black;
                        }
                    }
                    // Resets the chosen slot's stored cell to row 0, column 0, so a position left
                    // from an earlier visit to this slot is not restored by the timer.
                    Global.TrendChartInfoWindowSelectRowIndex[0] = 0;
                    Global.TrendChartInfoWindowSelectColIndex[0] = 0;
                    break;
                case 1:
                    if (Global.TrendChartChannelDisplayTotalCount[1] > 0)
                    {
                        for (int i = 0; i < Global.TrendChartChannelDisplayTotalCount[1]; i++)
                        {
                            dataRow[0] = Global.TrendChartChannelDisplay[1, i].Enable;
                            dataRow[1] = Global.TrendChartChannelDisplay[1, i].Channel;
                            dataRow[2] = Global.TrendChartChannelDisplay[1, i].Label;
                            dataRow[3] = "LineColor";
                            TrendChartChannelTable.Rows.Add(dataRow.ItemArray);
                        }
                        for (int i = 0; i < Global.TrendChartChannelDisplayTotalCount[1]; i++)
                        {
                            DataGridViewCell cell = dataGridView1.Rows[i].Cells[3];
                            cell.Style.ForeColor = Global.TrendChartChannelDisplay[1, i].LineColor;
                            cell.Style.BackColor = Color.Black;
                        }
                    }
                    Global.TrendChartInfoWindowSelectRowIndex[1] = 0;
                    Global.TrendChartInfoWindowSelectColIndex[1] = 0;
                    break;
                case 2:
                    if (Global.TrendChartChannelDisplayTotalCount[2] > 0)
                    {
                        for (int i = 0; i < Global.TrendChartChannelDisplayTotalCount[2]; i++)
                        {
                            dataRow[0] = Global.TrendChartChannelDisplay[2, i].Enable;
                            dataRow[1] = Global.TrendChartChannelDisplay[2, i].Channel;
                            dataRow[2] = Global.TrendChartChannelDisplay[2, i].Label;
                            dataRow[3] = "LineColor";
                            TrendChartChannelTable.Rows.Add(dataRow.ItemArray);
                        }
                        for (int i = 0; i < Global.TrendChartChannelDisplayTotalCount[2]; i++)
                        {
                            DataGridViewCell cell = dataGridView1.Rows[i].Cells[3];
                            cell.Style.ForeColor = Global.TrendChartChannelDisplay[2, i].LineColor;
                            cell.Style.BackColor = Color.Black;
                        }
                    }
                    Global.TrendChartInfoWindowSelectRowIndex[2] = 0;
                    Global.TrendChartInfoWindowSelectColIndex[2] = 0;
                    break;
                case 3:
                    if (Global.TrendChartChannelDisplayTotalCount[3] > 0)
                    {
                        for (int i = 0; i < Global.TrendChartChannelDisplayTotalCount[3]; i++)
                        {
                            dataRow[0] = Global.TrendChartChannelDisplay[3, i].Enable;
                            dataRow[1] = Global.TrendChartChannelDisplay[3, i].Channel;
                            dataRow[2] = Global.TrendChartChannelDisplay[3, i].Label;
                            dataRow[3] = "LineColor";
                            TrendChartChannelTable.Rows.Add(dataRow.ItemArray);
                        }
                        for (int i = 0; i < Global.TrendChartChannelDisplayTotalCount[3]; i++)
                        {
                            DataGridViewCell cell = dataGridView1.Rows[i].Cells[3];
                            cell.Style.ForeColor = Global.TrendChartChannelDisplay[3, i].LineColor;
                            cell.Style.BackColor = Color.Black;
                        }
                    }
                    Global.TrendChartInfoWindowSelectRowIndex[3] = 0;
                    Global.TrendChartInfoWindowSelectColIndex[3] = 0;
                    break;
            }
        }
    }
}
