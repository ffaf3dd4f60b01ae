namespace DAQ_Data_Logger
{
    partial class ComputerChannelSetect
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ChannelALabel = new System.Windows.Forms.Label();
            this.ChannelBLabel = new System.Windows.Forms.Label();
            this.ChannelAComboBox = new System.Windows.Forms.ComboBox();
            this.ChannelBComboBox = new System.Windows.Forms.ComboBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ChannelALabel
            // 
            this.ChannelALabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChannelALabel.Location = new System.Drawing.Point(62, 24);
            this.ChannelALabel.Name = "ChannelALabel";
            this.ChannelALabel.Size = new System.Drawing.Size(67, 25);
            this.ChannelALabel.TabIndex = 0;
            this.ChannelALabel.Text = "Channel A";
            this.ChannelALabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ChannelBLabel
            // 
            this.ChannelBLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChannelBLabel.Location = new System.Drawing.Point(62, 52);
            this.ChannelBLabel.Name = "ChannelBLabel";
            this.ChannelBLabel.Size = new System.Drawing.Size(68, 25);
            this.ChannelBLabel.TabIndex = 0;
            this.ChannelBLabel.Text = "Channel B";
            this.ChannelBLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ChannelAComboBox
            // 
            this.ChannelAComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ChannelAComboBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChannelAComboBox.FormattingEnabled = true;
            this.ChannelAComboBox.Location = new System.Drawing.Point(135, 23);
            this.ChannelAComboBox.Name = "ChannelAComboBox";
            this.ChannelAComboBox.Size = new System.Drawing.Size(71, 24);
            this.ChannelAComboBox.TabIndex = 1;
            // 
            // ChannelBComboBox
            // 
            this.ChannelBComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ChannelBComboBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChannelBComboBox.FormattingEnabled = true;
            this.ChannelBComboBox.Location = new System.Drawing.Point(135, 51);
            this.ChannelBComboBox.Name = "ChannelBComboBox";
            this.ChannelBComboBox.Size = new System.Drawing.Size(71, 24);
            this.ChannelBComboBox.TabIndex = 1;
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OkButton.Location = new System.Drawing.Point(54, 104);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 25);
            this.OkButton.TabIndex = 2;
            this.OkButton.Text = "Ok";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CancelButton.Location = new System.Drawing.Point(151, 104);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 25);
            this.CancelButton.TabIndex = 3;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            // 
            // ComputerChannelSetect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(273, 159);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.ChannelBComboBox);
            this.Controls.Add(this.ChannelAComboBox);
            this.Controls.Add(this.ChannelBLabel);
            this.Controls.Add(this.ChannelALabel);
            this.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ComputerChannelSetect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ComputerChannelSetect";
            this.Load += new System.EventHandler(this.ComputerChannelSetect_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label ChannelALabel;
        private System.Windows.Forms.Label ChannelBLabel;
        private System.Windows.Forms.ComboBox ChannelAComboBox;
        private System.Windows.Forms.ComboBox ChannelBComboBox;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CancelButton;
    }
}
