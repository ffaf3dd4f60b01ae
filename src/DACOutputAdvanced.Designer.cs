namespace DAQ_Data_Logger
{
    partial class DACOutputAdvanced
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.CancelButton = new System.Windows.Forms.Button();
            this.OkButton = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.DACOutputValueLabel = new System.Windows.Forms.Label();
            this.DACLockCheckBox = new System.Windows.Forms.CheckBox();
            this.DACOutputTextBox = new System.Windows.Forms.TextBox();
            this.DefaultButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // CancelButton
            // 
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.Location = new System.Drawing.Point(214, 207);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 25);
            this.CancelButton.TabIndex = 14;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Location = new System.Drawing.Point(133, 207);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 25);
            this.OkButton.TabIndex = 13;
            this.OkButton.Text = "Ok";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.DACOutputValueLabel);
            this.groupBox4.Controls.Add(this.DACLockCheckBox);
            this.groupBox4.Controls.Add(this.DACOutputTextBox);
            this.groupBox4.Controls.Add(this.DefaultButton);
            this.groupBox4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(12, 13);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox4.Size = new System.Drawing.Size(275, 184);
            this.groupBox4.TabIndex = 12;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "DAC Output Setting";
            // 
            // DACOutputValueLabel
            // 
            this.DACOutputValueLabel.AutoSize = true;
            this.DACOutputValueLabel.Location = new System.Drawing.Point(8, 33);
            this.DACOutputValueLabel.Name = "DACOutputValueLabel";
            this.DACOutputValueLabel.Size = new System.Drawing.Size(78, 16);
            this.DACOutputValueLabel.TabIndex = 6;
            this.DACOutputValueLabel.Text = "DAC Output";
            // 
            // DACLockCheckBox
            // 
            this.DACLockCheckBox.AutoSize = true;
            this.DACLockCheckBox.Location = new System.Drawing.Point(6, 88);
            this.DACLockCheckBox.Name = "DACLockCheckBox";
            this.DACLockCheckBox.Size = new System.Drawing.Size(55, 20);
            this.DACLockCheckBox.TabIndex = 5;
            this.DACLockCheckBox.Text = "Lock";
            this.DACLockCheckBox.UseVisualStyleBackColor = true;
            // 
            // DACOutputTextBox
            // 
            this.DACOutputTextBox.Location = new System.Drawing.Point(111, 30);
            this.DACOutputTextBox.MaxLength = 10;
            this.DACOutputTextBox.Name = "DACOutputTextBox";
            this.DACOutputTextBox.Size = new System.Drawing.Size(100, 22);
            this.DACOutputTextBox.TabIndex = 4;
            this.DACOutputTextBox.Text = "0.0000";
            this.DACOutputTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.DACOutputTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DACOutputTextBox_KeyPress);
            this.DACOutputTextBox.Leave += new System.EventHandler(this.DACOutputTextBox_Leave);
            // 
            // DefaultButton
            // 
            this.DefaultButton.Location = new System.Drawing.Point(133, 136);
            this.DefaultButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.DefaultButton.Name = "DefaultButton";
            this.DefaultButton.Size = new System.Drawing.Size(122, 30);
            this.DefaultButton.TabIndex = 3;
            this.DefaultButton.Text = "Restore Defaults";
            this.DefaultButton.UseVisualStyleBackColor = true;
            this.DefaultButton.Click += new System.EventHandler(this.DefaultButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(108, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 16);
            this.label1.TabIndex = 7;
            this.label1.Text = "(+24.0000mA)";
            // 
            // DACOutputAdvanced
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(301, 238);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.groupBox4);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DACOutputAdvanced";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DACOutputAdvanced";
            this.Load += new System.EventHandler(this.DACOutputAdvanced_Load);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button DefaultButton;
        private System.Windows.Forms.Label DACOutputValueLabel;
        private System.Windows.Forms.CheckBox DACLockCheckBox;
        private System.Windows.Forms.TextBox DACOutputTextBox;
        private System.Windows.Forms.Label label1;
        private int index;
        string DACOutputTextBoxString;
    }
}
