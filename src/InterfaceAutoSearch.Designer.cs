namespace DAQ_Data_Logger
{
    partial class InterfaceAutoSearch
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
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
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.ExitButton = new System.Windows.Forms.Button();
            this.OkButton = new System.Windows.Forms.Button();
            this.AutoSearchdataGridView = new System.Windows.Forms.DataGridView();
            this.SerachButton = new System.Windows.Forms.Button();
            this.InterFace1NameTextBox = new System.Windows.Forms.TextBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.AddInstrument4Button = new System.Windows.Forms.Button();
            this.AddInstrument3Button = new System.Windows.Forms.Button();
            this.AddInstrument2Button = new System.Windows.Forms.Button();
            this.AddInstrument1Button = new System.Windows.Forms.Button();
            this.InterFace2NameTextBox = new System.Windows.Forms.TextBox();
            this.InterFace3NameTextBox = new System.Windows.Forms.TextBox();
            this.InterFace4NameTextBox = new System.Windows.Forms.TextBox();
            this.ResetButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.AutoSearchdataGridView)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ExitButton
            // 
            this.ExitButton.Location = new System.Drawing.Point(305, 368);
            this.ExitButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.Size = new System.Drawing.Size(80, 25);
            this.ExitButton.TabIndex = 5;
            this.ExitButton.Text = "Exit";
            this.ExitButton.UseVisualStyleBackColor = true;
            this.ExitButton.Click += new System.EventHandler(this.ExitButton_Click);
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(219, 368);
            this.OkButton.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(80, 25);
            this.OkButton.TabIndex = 4;
            this.OkButton.Text = "Ok";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // AutoSearchdataGridView
            // 
            this.AutoSearchdataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.AutoSearchdataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.AutoSearchdataGridView.Location = new System.Drawing.Point(12, 5);
            this.AutoSearchdataGridView.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.AutoSearchdataGridView.Name = "AutoSearchdataGridView";
            this.AutoSearchdataGridView.RowTemplate.Height = 24;
            this.AutoSearchdataGridView.Size = new System.Drawing.Size(373, 200);
            this.AutoSearchdataGridView.TabIndex = 3;
            this.AutoSearchdataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.AutoSearchdataGridView_CellContentClick);
            this.AutoSearchdataGridView.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.AutoSearchdataGridView_CellContentDoubleClick);
            // 
            // SerachButton
            // 
            this.SerachButton.Location = new System.Drawing.Point(11, 213);
            this.SerachButton.Name = "SerachButton";
            this.SerachButton.Size = new System.Drawing.Size(63, 25);
            this.SerachButton.TabIndex = 6;
            this.SerachButton.Text = "Serech";
            this.SerachButton.UseVisualStyleBackColor = true;
            this.SerachButton.Click += new System.EventHandler(this.SerachButton_Click);
            // 
            // InterFace1NameTextBox
            // 
            this.InterFace1NameTextBox.Location = new System.Drawing.Point(60, 3);
            this.InterFace1NameTextBox.Name = "InterFace1NameTextBox";
            this.InterFace1NameTextBox.ReadOnly = true;
            this.InterFace1NameTextBox.Size = new System.Drawing.Size(310, 22);
            this.InterFace1NameTextBox.TabIndex = 7;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(80, 213);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(305, 25);
            this.progressBar1.TabIndex = 8;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.PaleTurquoise;
            this.panel1.Controls.Add(this.AddInstrument4Button);
            this.panel1.Controls.Add(this.AddInstrument3Button);
            this.panel1.Controls.Add(this.AddInstrument2Button);
            this.panel1.Controls.Add(this.AddInstrument1Button);
            this.panel1.Controls.Add(this.InterFace2NameTextBox);
            this.panel1.Controls.Add(this.InterFace3NameTextBox);
            this.panel1.Controls.Add(this.InterFace4NameTextBox);
            this.panel1.Controls.Add(this.InterFace1NameTextBox);
            this.panel1.Location = new System.Drawing.Point(12, 244);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(373, 119);
            this.panel1.TabIndex = 9;
            // 
            // AddInstrument4Button
            // 
            this.AddInstrument4Button.Location = new System.Drawing.Point(3, 86);
            this.AddInstrument4Button.Name = "AddInstrument4Button";
            this.AddInstrument4Button.Size = new System.Drawing.Size(59, 23);
            this.AddInstrument4Button.TabIndex = 8;
            this.AddInstrument4Button.Text = "Add +";
            this.AddInstrument4Button.UseVisualStyleBackColor = true;
            this.AddInstrument4Button.Click += new System.EventHandler(this.AddInstrument4Button_Click);
            // 
            // AddInstrument3Button
            // 
            this.AddInstrument3Button.Location = new System.Drawing.Point(3, 58);
            this.AddInstrument3Button.Name = "AddInstrument3Button";
            this.AddInstrument3Button.Size = new System.Drawing.Size(59, 23);
            this.AddInstrument3Button.TabIndex = 8;
            this.AddInstrument3Button.Text = "Add +";
            this.AddInstrument3Button.UseVisualStyleBackColor = true;
            this.AddInstrument3Button.Click += new System.EventHandler(this.AddInstrument3Button_Click);
            // 
            // AddInstrument2Button
            // 
            this.AddInstrument2Button.Location = new System.Drawing.Point(3, 30);
            this.AddInstrument2Button.Name = "AddInstrument2Button";
            this.AddInstrument2Button.Size = new System.Drawing.Size(59, 23);
            this.AddInstrument2Button.TabIndex = 8;
            this.AddInstrument2Button.Text = "Add +";
            this.AddInstrument2Button.UseVisualStyleBackColor = true;
            this.AddInstrument2Button.Click += new System.EventHandler(this.AddInstrument2Button_Click);
            // 
            // AddInstrument1Button
            // 
            this.AddInstrument1Button.Location = new System.Drawing.Point(3, 3);
            this.AddInstrument1Button.Name = "AddInstrument1Button";
            this.AddInstrument1Button.Size = new System.Drawing.Size(59, 23);
            this.AddInstrument1Button.TabIndex = 8;
            this.AddInstrument1Button.Text = "Add +";
            this.AddInstrument1Button.UseVisualStyleBackColor = true;
            this.AddInstrument1Button.Click += new System.EventHandler(this.AddInstrument1Button_Click);
            // 
            // InterFace2NameTextBox
            // 
            this.InterFace2NameTextBox.Location = new System.Drawing.Point(60, 31);
            this.InterFace2NameTextBox.Name = "InterFace2NameTextBox";
            this.InterFace2NameTextBox.ReadOnly = true;
            this.InterFace2NameTextBox.Size = new System.Drawing.Size(310, 22);
            this.InterFace2NameTextBox.TabIndex = 7;
            // 
            // InterFace3NameTextBox
            // 
            this.InterFace3NameTextBox.Location = new System.Drawing.Point(60, 59);
            this.InterFace3NameTextBox.Name = "InterFace3NameTextBox";
            this.InterFace3NameTextBox.ReadOnly = true;
            this.InterFace3NameTextBox.Size = new System.Drawing.Size(310, 22);
            this.InterFace3NameTextBox.TabIndex = 7;
            // 
            // InterFace4NameTextBox
            // 
            this.InterFace4NameTextBox.Location = new System.Drawing.Point(60, 87);
            this.InterFace4NameTextBox.Name = "InterFace4NameTextBox";
            this.InterFace4NameTextBox.ReadOnly = true;
            this.InterFace4NameTextBox.Size = new System.Drawing.Size(310, 22);
            this.InterFace4NameTextBox.TabIndex = 7;
            // 
            // ResetButton
            // 
            this.ResetButton.Location = new System.Drawing.Point(11, 368);
            this.ResetButton.Name = "ResetButton";
            this.ResetButton.Size = new System.Drawing.Size(80, 25);
            this.ResetButton.TabIndex = 10;
            this.ResetButton.Text = "Reset";
            this.ResetButton.UseVisualStyleBackColor = true;
            this.ResetButton.Click += new System.EventHandler(this.ResetButton_Click);
            // 
            // InterfaceAutoSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(397, 407);
            this.Controls.Add(this.ResetButton);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.SerachButton);
            this.Controls.Add(this.ExitButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.AutoSearchdataGridView);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InterfaceAutoSearch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "InterfaceSearch";
            this.Load += new System.EventHandler(this.InterfaceAutoSearch_Load);
            ((System.ComponentModel.ISupportInitialize)(this.AutoSearchdataGridView)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button ExitButton;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.DataGridView AutoSearchdataGridView;
        private System.Windows.Forms.Button SerachButton;
        private System.Windows.Forms.TextBox InterFace1NameTextBox;
        private NationalInstruments.VisaNS.MessageBasedSession mbSession;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button AddInstrument4Button;
        private System.Windows.Forms.Button AddInstrument3Button;
        private System.Windows.Forms.Button AddInstrument2Button;
        private System.Windows.Forms.Button AddInstrument1Button;
        private System.Windows.Forms.TextBox InterFace2NameTextBox;
        private System.Windows.Forms.TextBox InterFace3NameTextBox;
        private System.Windows.Forms.TextBox InterFace4NameTextBox;
        private System.Windows.Forms.Button ResetButton;

    }
}
