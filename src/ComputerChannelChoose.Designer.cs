using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
namespace DAQ_Data_Logger
{
    partial class ComputerChannelChoose : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.UnSelectAllButton = new System.Windows.Forms.Button();
            this.SelectAllButton = new System.Windows.Forms.Button();
            this.ChannelChoosedataGridView = new System.Windows.Forms.DataGridView();
            this.OKButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ChannelChoosedataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // UnSelectAllButton
            // 
            this.UnSelectAllButton.Location = new System.Drawing.Point(170, 229);
            this.UnSelectAllButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.UnSelectAllButton.Name = "UnSelectAllButton";
            this.UnSelectAllButton.Size = new System.Drawing.Size(85, 25);
            this.UnSelectAllButton.TabIndex = 5;
            this.UnSelectAllButton.Text = "UnSelectAll";
            this.UnSelectAllButton.UseVisualStyleBackColor = true;
            this.UnSelectAllButton.Click += new System.EventHandler(this.UnSelectAllButton_Click);
            // 
            // SelectAllButton
            // 
            this.SelectAllButton.Location = new System.Drawing.Point(70, 229);
            this.SelectAllButton.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.SelectAllButton.Name = "SelectAllButton";
            this.SelectAllButton.Size = new System.Drawing.Size(85, 25);
            this.SelectAllButton.TabIndex = 4;
            this.SelectAllButton.Text = "Select All";
            this.SelectAllButton.UseVisualStyleBackColor = true;
            this.SelectAllButton.Click += new System.EventHandler(this.SelectAllButton_Click);
            // 
            // ChannelChoosedataGridView
            // 
            this.ChannelChoosedataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ChannelChoosedataGridView.Location = new System.Drawing.Point(13, 20);
            this.ChannelChoosedataGridView.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.ChannelChoosedataGridView.Name = "ChannelChoosedataGridView";
            this.ChannelChoosedataGridView.RowTemplate.Height = 24;
            this.ChannelChoosedataGridView.Size = new System.Drawing.Size(302, 200);
            this.ChannelChoosedataGridView.TabIndex = 3;
            this.ChannelChoosedataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ChannelChoosedataGridView_CellContentClick);
            // 
            // OKButton
            // 
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Location = new System.Drawing.Point(70, 261);
            this.OKButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(85, 25);
            this.OKButton.TabIndex = 6;
            this.OKButton.Text = "Ok";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.Location = new System.Drawing.Point(170, 261);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(85, 25);
            this.CancelButton.TabIndex = 7;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            // 
            // ComputerChannelChoose
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 294);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.UnSelectAllButton);
            this.Controls.Add(this.SelectAllButton);
            this.Controls.Add(this.ChannelChoosedataGridView);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ComputerChannelChoose";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ChannelChoose";
            this.Load += new System.EventHandler(this.ComputerChannelChoose_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ChannelChoosedataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        DataTable ScanChannelChooseTable = new DataTable();
        BindingSource ScanChannelChooseTableSource = new BindingSource();
        int index;

        public static DataTable GetChannelChooseTable()
        {

            return new DataTable
            {
                Columns = 
                { 
                    {"Display", typeof(bool)},
                    {"Channel", typeof(string)},
                    {"Function", typeof(string)} 
                }
            };
        }

        private Button UnSelectAllButton;
        private Button SelectAllButton;
        private DataGridView ChannelChoosedataGridView;
        private Button OKButton;
        private Button CancelButton;
    }
}
