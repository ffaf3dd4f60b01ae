/*
 * Shows the program's About dialog. The constructor builds the controls, applies their fonts again
 * through Setfont, and fills the version and date labels from Global. Load then chooses the logo.
 * Five clicks on the version label set a debug flag in Global, and the Close button dismisses the
 * form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    public class About : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Button CloseButton;
        private PictureBox LogoPictureBox;
        private Label AboutLabel;
        private Label About1Label;
        private Label About2Label;
        private Label VersionLabel;
        private Label VersionDateLabel;

        public About()
        {
            InitializeComponent();
            Setfont();
            // The beta string makes the label longer, so it starts 4 pixels further left than the
            // designer's place (149, 181) used for a plain version. The place is taken from the
            // label, not set again in design coordinates: under Mono the form has already scaled its
            // controls for the font it finds, and (149, 181) would put the label under VersionDateLabel.
            if (Global.SoftwareBetaVersion)
            {
                VersionLabel.Text = Global.SoftwareVersion + Global.SoftwareBetaVersionString;
                VersionLabel.Left -= 4;
            }
            else
            {
                VersionLabel.Text = Global.SoftwareVersion;
            }

            VersionDateLabel.Text = Global.SoftwareVersionDateTime;
            AboutLabel.Text = "Data Acquisition System";
        }

        /// <summary>
        /// Builds one font at 10 points and one at 9 points and gives them to the labels and the
        /// button. If anything in the try throws, the controls keep the fonts they already had. A
        /// warning is shown instead, in the language picked by Global.Languare: 1 and 2 choose the
        /// two Chinese messages, and any other value chooses English.
        /// </summary>
        public void Setfont()
        {
            try
            {
                {
                    Font myFontDroidSansMono_10_0 = new Font("Droid Sans Mono Slashed", 10.0F, FontStyle.Regular);
                    Font myFontDroidSansMono_9_0 = new Font("Droid Sans Mono Slashed", 9.0F, FontStyle.Regular);
                    AboutLabel.Font = myFontDroidSansMono_10_0;
                    About1Label.Font = myFontDroidSansMono_10_0;
                    About2Label.Font = myFontDroidSansMono_10_0;
                    VersionLabel.Font = myFontDroidSansMono_9_0;
                    VersionDateLabel.Font = myFontDroidSansMono_9_0;
                    CloseButton.Font = myFontDroidSansMono_9_0;
                }
            }
            catch
            {
                switch (Global.Languare)
                {
                    case 1:
                        System.Windows.Forms.MessageBox.Show("字體不存在或載入失敗\n程式將以預設字體顯示", "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        break;
                    case 2:
                        System.Windows.Forms.MessageBox.Show("字体不存在或加载失败\n程序将以默认字体显示", "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        break;
                    default:
                        System.Windows.Forms.MessageBox.Show("Font does not exist or fails to load\nProgram will be displayed in the default font", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        break;
                }
            }
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The click counter lives in Global, so it survives closing and reopening the dialog.
        /// Clicks 1 to 4 only add to it. The fifth click resets it to 0 and sets DebugChangeFlag,
        /// which nothing here clears again.
        /// </summary>
        private void VersionLabel_Click(object sender, EventArgs e)
        {
            Global.DebugDetectClickCount += 1;
            if (Global.DebugDetectClickCount >= 5)
            {
                Global.DebugDetectClickCount = 0;
                Global.DebugChangeFlag = true;
            }
        }

        private void About2Label_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The logo path is built from the process's current directory, not from the executable's
        /// folder, and uses a backslash separator. Image.FromFile throws when no file is found
        /// there.
        /// </summary>
        private void About_Load(object sender, EventArgs e)
        {
            string systemPath = System.Environment.CurrentDirectory;
            if (!Global.VendorODMFlag)  // 非ODM/OEM 
            {
                LogoPictureBox.Image = Image.FromFile(systemPath + @"\logo\logo.jpg");
            }
            else // ODM/OEM
            {
                LogoPictureBox.Image = null;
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
        /// Positions and sizes are in the units of a 7 by 16 font. Because AutoScaleMode is Font,
        /// they are rescaled whenever the form's real font differs, so later code should move
        /// controls relative to where they ended up.
        /// </summary>
        private void InitializeComponent()
        {
            this.CloseButton = new System.Windows.Forms.Button();
            this.LogoPictureBox = new System.Windows.Forms.PictureBox();
            this.AboutLabel = new System.Windows.Forms.Label();
            this.About1Label = new System.Windows.Forms.Label();
            this.About2Label = new System.Windows.Forms.Label();
            this.VersionLabel = new System.Windows.Forms.Label();
            this.VersionDateLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // CloseButton
            // 
            this.CloseButton.Font = new System.Drawing.Font("Droid Sans Mono Slashed", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CloseButton.Location = new System.Drawing.Point(127, 225);
            this.CloseButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(87, 31);
            this.CloseButton.TabIndex = 0;
            this.CloseButton.Text = "Close";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // LogoPictureBox
            // 
            this.LogoPictureBox.Location = new System.Drawing.Point(41, 16);
            this.LogoPictureBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.LogoPictureBox.Name = "LogoPictureBox";
            this.LogoPictureBox.Size = new System.Drawing.Size(250, 53);
            this.LogoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.LogoPictureBox.TabIndex = 1;
            this.LogoPictureBox.TabStop = false;
            // 
            // AboutLabel
            // 
            this.AboutLabel.Font = new System.Drawing.Font("Droid Sans Mono Slashed", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AboutLabel.Location = new System.Drawing.Point(54, 85);
            this.AboutLabel.Name = "AboutLabel";
            this.AboutLabel.Size = new System.Drawing.Size(225, 19);
            this.AboutLabel.TabIndex = 2;
            this.AboutLabel.Text = "Data Acquisition System";
            this.AboutLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // About1Label
            // 
            this.About1Label.AutoSize = true;
            this.About1Label.Font = new System.Drawing.Font("Droid Sans Mono Slashed", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.About1Label.Location = new System.Drawing.Point(89, 110);
            this.About1Label.Name = "About1Label";
            this.About1Label.Size = new System.Drawing.Size(153, 19);
            this.About1Label.TabIndex = 3;
            this.About1Label.Text = "Data Logger System";
            // 
            // About2Label
            // 
            this.About2Label.AutoSize = true;
            this.About2Label.Font = new System.Drawing.Font("Droid Sans Mono Slashed", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.About2Label.Location = new System.Drawing.Point(108, 135);
            this.About2Label.Name = "About2Label";
            this.About2Label.Size = new System.Drawing.Size(121, 19);
            this.About2Label.TabIndex = 4;
            this.About2Label.Text = "(Free Version)";
            this.About2Label.Click += new System.EventHandler(this.About2Label_Click);
            // 
            // VersionLabel
            // 
            this.VersionLabel.AutoSize = true;
            this.VersionLabel.Font = new System.Drawing.Font("Droid Sans Mono Slashed", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VersionLabel.Location = new System.Drawing.Point(149, 181);
            this.VersionLabel.Name = "VersionLabel";
            this.VersionLabel.Size = new System.Drawing.Size(43, 16);
            this.VersionLabel.TabIndex = 5;
            this.VersionLabel.Text = "V0.90";
            this.VersionLabel.Click += new System.EventHandler(this.VersionLabel_Click);
            // 
            // VersionDateLabel
            // 
            this.VersionDateLabel.AutoSize = true;
            this.VersionDateLabel.Location = new System.Drawing.Point(139, 197);
            this.VersionDateLabel.Name = "VersionDateLabel";
            this.VersionDateLabel.Size = new System.Drawing.Size(64, 16);
            this.VersionDateLabel.TabIndex = 6;
            this.VersionDateLabel.Text = "20180830";
            // 
            // About
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 269);
            this.Controls.Add(this.VersionDateLabel);
            this.Controls.Add(this.VersionLabel);
            this.Controls.Add(this.About2Label);
            this.Controls.Add(this.About1Label);
            this.Controls.Add(this.AboutLabel);
            this.Controls.Add(this.LogoPictureBox);
            this.Controls.Add(this.CloseButton);
            this.Font = new System.Drawing.Font("Droid Sans Mono Slashed", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About DAQ-Data Logger";
            this.Load += new System.EventHandler(this.About_Load);
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
