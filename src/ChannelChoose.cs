/*
 * Shows a dialog where the user turns trend-chart channels on or off for the instrument chosen by
 * Global.ScanMeasureMoreInstrumentIndex. On load it builds a three-column DataTable, binds it to
 * the grid through a BindingSource, and fills one row per entry of Global.TrendChartChannelDisplay
 * for that instrument. Checkbox clicks and the two buttons write Enable straight back into the
 * shared global array and raise Global.TrendChartChannelDisplaySetupFlag for the instrument. Grid
 * row i always stands for array entry i, so the load order and the disabled sorting must both be
 * kept.
 */
using System;
using System.Data;
using System.IO.Ports;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Win32;
using NationalInstruments.Analysis.Math;
using NationalInstruments.UI;

namespace DAQ_Data_Logger
{
    public class ChannelChoose : Form
    {
        /// <summary>
        /// Instrument slot used as the first index into every Global array; it is read in the Load
        /// handler, so handlers that run before Load would use slot 0.
        /// </summary>
        private int index = 0;
        /// <summary>
        /// Replaced in Load by the table from GetChannelChooseTable, so the schema defined there is
        /// the one the grid binds to.
        /// </summary>
        private DataTable ScanChannelChooseTable = new DataTable();
        private BindingSource ScanChannelChooseTableSource = new BindingSource();

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView ChannelChoosedataGridView;
        private System.Windows.Forms.Button SelectAllButton;
        private System.Windows.Forms.Button UnSelectAllButton;

        public ChannelChoose()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Column order matters: the grid auto-generates its columns from this table, and Load
        /// addresses them by position (0 Display, 1 Channel, 2 Function) for widths, read-only
        /// flags and row values.
        /// </summary>
        public static DataTable GetChannelChooseTable()
        {
            DataTable MyTable = new DataTable();
            MyTable.Columns.Add("Display", typeof(bool));
            MyTable.Columns.Add("Channel", typeof(string));
            MyTable.Columns.Add("Function", typeof(string));

            return MyTable;
        }

        private void ChannelChoose_Load(object sender, EventArgs e)
        {
            // Copies the instrument slot once, so the form keeps working on the same instrument
            // even if the global changes while it is open.
            index = Global.ScanMeasureMoreInstrumentIndex;

            this.MinimizeBox = false;
            this.MaximizeBox = false;

            // Global.Languare 1 and 2 pick the two Chinese font and text sets; 0 and any other
            // value fall back to Arial and English.
            switch (Global.Languare)
            {
                case 1:
                    this.Font = Global.myFontCHT_9_75;
                    SelectAllButton.Font = Global.myFontCHT_9_75;
                    UnSelectAllButton.Font = Global.myFontCHT_9_75;

                    this.Text = "通道選擇";
                    SelectAllButton.Text = "全部選擇";
                    UnSelectAllButton.Text = "全部取消";
                    break;
                case 2:
                    this.Font = Global.myFontCHS_9_75;
                    SelectAllButton.Font = Global.myFontCHS_9_75;
                    UnSelectAllButton.Font = Global.myFontCHS_9_75;

                    this.Text = "通道选择";
                    SelectAllButton.Text = "全部选择";
                    UnSelectAllButton.Text = "全部取消";
                    break;
                case 0:
                default:
                    this.Font = Global.myFontArial_9_75;
                    SelectAllButton.Font = Global.myFontArial_9_75;
                    UnSelectAllButton.Font = Global.myFontArial_9_75;

                    this.Text = "Channel Choose";
                    SelectAllButton.Text = "Select All";
                    UnSelectAllButton.Text = "UnSelectAll";
                    break;
            }

            // The table must be bound before the Columns[...] calls below, because the grid only
            // has columns once the binding has generated them.
            ScanChannelChooseTable = GetChannelChooseTable();
            ScanChannelChooseTableSource.DataSource = ScanChannelChooseTable;
            ChannelChoosedataGridView.DataSource = ScanChannelChooseTableSource;
            ChannelChoosedataGridView.ColumnHeadersHeight = 20;
            ChannelChoosedataGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Raised;
            ChannelChoosedataGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Bold);
            ChannelChoosedataGridView.RowTemplate.Height = 20;
            ChannelChoosedataGridView.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            ChannelChoosedataGridView.RowsDefaultCellStyle.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular);
            ChannelChoosedataGridView.Columns[0].Width = 50;
            ChannelChoosedataGridView.Columns[1].Width = 90;
            ChannelChoosedataGridView.Columns[2].Width = 140;
            // Only the Display checkbox column stays editable, so a click can change Enable but
            // never the channel name or function.
            ChannelChoosedataGridView.Columns[1].ReadOnly = true;
            ChannelChoosedataGridView.Columns[2].ReadOnly = true;

            // Sorting is turned off so that the grid row index keeps matching the array index that
            // the click and button handlers use.
            for (int i = 0; i < ChannelChoosedataGridView.ColumnCount; i++)
            {
                ChannelChoosedataGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            ChannelChoosedataGridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomCenter;
            ChannelChoosedataGridView.AllowUserToAddRows = false;
            ChannelChoosedataGridView.AllowUserToResizeRows = false;
            ChannelChoosedataGridView.RowHeadersWidth = 4;
            ChannelChoosedataGridView.RowHeadersVisible = false;
            ChannelChoosedataGridView.Enabled = true;
            ScanChannelChooseTable.Rows.Clear();

            // One detached row is reused as a buffer: Rows.Add(ItemArray) builds a new table row
            // from the copied values on each pass, so later passes do not overwrite rows already
            // added.
            DataRow myRow = ScanChannelChooseTable.NewRow();
            for (int s = 0; s < Global.TrendChartChannelDisplayTotalCount[index]; s++)
            {
                myRow[0] = Global.TrendChartChannelDisplay[index, s].Enable;
                myRow[1] = Global.TrendChartChannelDisplay[index, s].Channel;
                myRow[2] = Global.TrendChartChannelDisplay[index, s].Function;
                ScanChannelChooseTable.Rows.Add(myRow.ItemArray);
            }
        }

        /// <summary>
        /// r holds the column index and c the row index; header clicks give -1 and are ignored by
        /// the &gt;= 0 checks.
        /// </summary>
        private void ChannelChoosedataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            int r = e.ColumnIndex;
            int c = e.RowIndex;

            if ((Global.TrendChartChannelDisplayTotalCount[index] > 0) && (r >= 0) && (c >= 0) && (ChannelChoosedataGridView.Columns[r].Name == "Display"))
            {
                DataGridViewCheckBoxCell tempCell = (DataGridViewCheckBoxCell)ChannelChoosedataGridView.Rows[c].Cells["Display"];
                // EditedFormattedValue is read instead of Value because the checkbox edit is not
                // yet committed when CellContentClick fires, so it gives the state just clicked.
                bool state = Convert.ToBoolean(tempCell.EditedFormattedValue);
                Global.TrendChartChannelDisplay[index, c].Enable = state;
                // The flag is only ever set here, never cleared, so whatever consumes the new
                // Enable values has to reset it.
                Global.TrendChartChannelDisplaySetupFlag[index] = true;
            }
        }

        /// <summary>
        /// Updates both the global Enable flags and the visible cells so the two stay in step; this
        /// assumes the grid holds TotalCount rows, as Load created them.
        /// </summary>
        private void SelectAllButton_Click(object sender, EventArgs e)
        {
            if (Global.TrendChartChannelDisplayTotalCount[index] > 0)
            {
                for (int i = 0; i < Global.TrendChartChannelDisplayTotalCount[index]; i++)
                {
                    Global.TrendChartChannelDisplay[index, i].Enable = true;
                    DataGridViewCheckBoxCell tempCell = (DataGridViewCheckBoxCell)ChannelChoosedataGridView.Rows[i].Cells["Display"];
                    tempCell.Value = true;
                }
                Global.TrendChartChannelDisplaySetupFlag[index] = true;
            }
        }

        private void UnSelectAllButton_Click(object sender, EventArgs e)
        {
            if (Global.TrendChartChannelDisplayTotalCount[index] > 0)
            {
                for (int i = 0; i < Global.TrendChartChannelDisplayTotalCount[index]; i++)
                {
                    Global.TrendChartChannelDisplay[index, i].Enable = false;
                    DataGridViewCheckBoxCell tempCell = (DataGridViewCheckBoxCell)ChannelChoosedataGridView.Rows[i].Cells["Display"];
                    tempCell.Value = false;
                }
                Global.TrendChartChannelDisplaySetupFlag[index] = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: builds the grid and the two buttons and wires the Load,
        /// CellContentClick and button Click handlers; Load later overrides the fonts and texts set
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.ChannelChoosedataGridView = new System.Windows.Forms.DataGridView();
            this.SelectAllButton = new System.Windows.Forms.Button();
            this.UnSelectAllButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ChannelChoosedataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // ChannelChoosedataGridView
            // 
            this.ChannelChoosedataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ChannelChoosedataGridView.Location = new System.Drawing.Point(15, 17);
            this.ChannelChoosedataGridView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ChannelChoosedataGridView.Name = "ChannelChoosedataGridView";
            this.ChannelChoosedataGridView.RowTemplate.Height = 24;
            this.ChannelChoosedataGridView.Size = new System.Drawing.Size(302, 200);
            this.ChannelChoosedataGridView.TabIndex = 0;
            this.ChannelChoosedataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ChannelChoosedataGridView_CellContentClick);
            // 
            // SelectAllButton
            // 
            this.SelectAllButton.Location = new System.Drawing.Point(66, 238);
            this.SelectAllButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.SelectAllButton.Name = "SelectAllButton";
            this.SelectAllButton.Size = new System.Drawing.Size(90, 30);
            this.SelectAllButton.TabIndex = 1;
            this.SelectAllButton.Text = "Select All";
            this.SelectAllButton.UseVisualStyleBackColor = true;
            this.SelectAllButton.Click += new System.EventHandler(this.SelectAllButton_Click);
            // 
            // UnSelectAllButton
            // 
            this.UnSelectAllButton.Location = new System.Drawing.Point(180, 238);
            this.UnSelectAllButton.Name = "UnSelectAllButton";
            this.UnSelectAllButton.Size = new System.Drawing.Size(90, 30);
            this.UnSelectAllButton.TabIndex = 2;
            this.UnSelectAllButton.Text = "UnSelectAll";
            this.UnSelectAllButton.UseVisualStyleBackColor = true;
            this.UnSelectAllButton.Click += new System.EventHandler(this.UnSelectAllButton_Click);
            // 
            // ChannelChoose
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 288);
            this.Controls.Add(this.UnSelectAllButton);
            this.Controls.Add(this.SelectAllButton);
            this.Controls.Add(this.ChannelChoosedataGridView);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChannelChoose";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ChannelChoose";
            this.Load += new System.EventHandler(this.ChannelChoose_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ChannelChoosedataGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
