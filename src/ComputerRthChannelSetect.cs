/*
 * Provides a dialog that picks the two input channels, A and B, for one computed channel: the row
 * Global.ScanMeasureMoreRowIndex[index] of Global.ScanSlot4ChannelParameter for the current
 * instrument. Load localizes the form, hides channel B for type 12, fills both lists from
 * Global.ComputerList and, on newer masters or in demo mode, from enabled scan channels that come
 * before the current row, then preselects the stored choices. OkButton_Click parses the selected
 * texts as integers and writes them and their strings back into the shared ComputerCHPara. Nothing
 * is written unless Global.ScanChannelEnableListStringCount for the instrument is positive.
 */
using System;
using System.Globalization;
using System.IO.Ports;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Win32;
using NationalInstruments.Analysis.Math;
using NationalInstruments.UI;
using System.Data.OleDb;
using NPOI.HSSF;
using NPOI.HSSF.UserModel;

namespace DAQ_Data_Logger
{
    public class ComputerRthChannelSetect : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.ComboBox ChannelBComboBox;
        private System.Windows.Forms.ComboBox ChannelAComboBox;
        private System.Windows.Forms.Label ChannelBLabel;
        private System.Windows.Forms.Label ChannelALabel;

        public ComputerRthChannelSetect()
        {
            InitializeComponent();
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
        /// Designer layout; the OK and Cancel buttons carry DialogResult values, so with ShowDialog
        /// either one closes the form after its Click handler has run.
        /// </summary>
        private void InitializeComponent()
        {
            this.CancelButton = new System.Windows.Forms.Button();
            this.OkButton = new System.Windows.Forms.Button();
            this.ChannelBComboBox = new System.Windows.Forms.ComboBox();
            this.ChannelAComboBox = new System.Windows.Forms.ComboBox();
            this.ChannelBLabel = new System.Windows.Forms.Label();
            this.ChannelALabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // CancelButton
            // 
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CancelButton.Location = new System.Drawing.Point(156, 120);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 25);
            this.CancelButton.TabIndex = 9;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OkButton.Location = new System.Drawing.Point(59, 120);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 25);
            this.OkButton.TabIndex = 8;
            this.OkButton.Text = "Ok";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // ChannelBComboBox
            // 
            this.ChannelBComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ChannelBComboBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChannelBComboBox.FormattingEnabled = true;
            this.ChannelBComboBox.Location = new System.Drawing.Point(140, 47);
            this.ChannelBComboBox.Name = "ChannelBComboBox";
            this.ChannelBComboBox.Size = new System.Drawing.Size(71, 24);
            this.ChannelBComboBox.TabIndex = 7;
            // 
            // ChannelAComboBox
            // 
            this.ChannelAComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ChannelAComboBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChannelAComboBox.FormattingEnabled = true;
            this.ChannelAComboBox.Location = new System.Drawing.Point(140, 19);
            this.ChannelAComboBox.Name = "ChannelAComboBox";
            this.ChannelAComboBox.Size = new System.Drawing.Size(71, 24);
            this.ChannelAComboBox.TabIndex = 6;
            // 
            // ChannelBLabel
            // 
            this.ChannelBLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChannelBLabel.Location = new System.Drawing.Point(67, 48);
            this.ChannelBLabel.Name = "ChannelBLabel";
            this.ChannelBLabel.Size = new System.Drawing.Size(68, 25);
            this.ChannelBLabel.TabIndex = 4;
            this.ChannelBLabel.Text = "Channel B";
            this.ChannelBLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ChannelALabel
            // 
            this.ChannelALabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChannelALabel.Location = new System.Drawing.Point(67, 20);
            this.ChannelALabel.Name = "ChannelALabel";
            this.ChannelALabel.Size = new System.Drawing.Size(67, 25);
            this.ChannelALabel.TabIndex = 5;
            this.ChannelALabel.Text = "Channel A";
            this.ChannelALabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ComputerRthChannelSetect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(274, 162);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.ChannelBComboBox);
            this.Controls.Add(this.ChannelAComboBox);
            this.Controls.Add(this.ChannelBLabel);
            this.Controls.Add(this.ChannelALabel);
            this.Name = "ComputerRthChannelSetect";
            this.Text = "ComputerRthChannelSetect";
            this.Load += new System.EventHandler(this.ComputerRthChannelSetect_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Instrument slot, copied from Global.ScanMeasureMoreInstrumentIndex in Load and used by
        /// OkButton_Click as well.
        /// </summary>
        private int index = 0;
        private void ComputerRthChannelSetect_Load(object sender, EventArgs e)
        {
            index = Global.ScanMeasureMoreInstrumentIndex;

            this.MinimizeBox = false;
            this.MaximizeBox = false;

            switch (Global.Languare)
            {
                case 1:
                    this.Font = Global.myFontCHT_9_75;
                    ChannelALabel.Font = Global.myFontCHT_9_75;
                    ChannelBLabel.Font = Global.myFontCHT_9_75;
                    OkButton.Font = Global.myFontCHT_9_75;
                    CancelButton.Font = Global.myFontCHT_9_75;

                    // The title shows the CardNumberStr of the channel being edited, looked up
                    // with the same [index, row] pair that OkButton_Click writes to.
                    this.Text = "通道設定" + " - " + "CH " + Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                    ChannelALabel.Text = "通道 A";
                    ChannelBLabel.Text = "通道 B";
                    OkButton.Text = "確定";
                    CancelButton.Text = "取消";
                    break;
                case 2:
                    this.Font = Global.myFontCHS_9_75;
                    ChannelALabel.Font = Global.myFontCHS_9_75;
                    ChannelBLabel.Font = Global.myFontCHS_9_75;
                    OkButton.Font = Global.myFontCHS_9_75;
                    CancelButton.Font = Global.myFontCHS_9_75;

                    this.Text = "通道设定" + " - " + "CH " + Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                    ChannelALabel.Text = "通道 A";
                    ChannelBLabel.Text = "通道 B";
                    OkButton.Text = "确定";
                    CancelButton.Text = "取消";                    
                    break;
                case 0:
                default:
                    this.Font = Global.myFontArial_9_75;
                    ChannelALabel.Font = Global.myFontArial_9_75;
                    ChannelBLabel.Font = Global.myFontArial_9_75;
                    OkButton.Font = Global.myFontArial_9_75;
                    CancelButton.Font = Global.myFontArial_9_75;

                    this.Text = "Channel Select" + " - " + "CH " + Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                    ChannelALabel.Text = "Channel A";
                    ChannelBLabel.Text = "Channel B";
                    OkButton.Text = "Ok";
                    CancelButton.Text = "Cancel";
                    break;
            }

            // Only type 12 changes the layout, by hiding channel B; types 4, 5, 6 and any other
            // value keep both lists visible.
            switch (Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.Type)
            {
                case 4: break;
                case 5: break;
                case 6: break;
                case 12:
                    ChannelBLabel.Visible = false;
                    ChannelBComboBox.Visible = false;
                    break;
            }

            int i;

            ChannelAComboBox.Items.Clear();
            ChannelBComboBox.Items.Clear();

            if (Global.ComputerListTotalCount[index] > 0)
            {
                for (i = 0; i < Global.ComputerListTotalCount[index]; i++)
                {
                    // Entries are lowercased, so the preselection below only finds stored strings
                    // written in the same case.
                    ChannelAComboBox.Items.Add(Global.ComputerList[index, i].Channel.ToLowerInvariant());
                    ChannelBComboBox.Items.Add(Global.ComputerList[index, i].Channel.ToLowerInvariant());
                }

                // Scan channels are offered as inputs only when Global.MasterVersion is at least
                // 1.02 or Global.DemoTest is set.
                if (Global.MasterVersion[index] >= 1.02 || Global.DemoTest)
                {
                    int s;

                    for (s = 0; s < Global.ScanSlot4TotalChannel[index]; s++)
                    {
                        if (Global.ScanSlot4ChannelParameter[index, s].CH_On)
                        {
                            // Only channels with a lower row than the one being edited are listed,
                            // so a computed channel can take its input only from earlier channels
                            // and never from itself or a later one.
                            if (s < Global.ScanMeasureMoreRowIndex[index])
                            {
                                ChannelAComboBox.Items.Add(Global.ScanSlot4ChannelParameter[index, s].CardNumberStr.ToLowerInvariant());
                                ChannelBComboBox.Items.Add(Global.ScanSlot4ChannelParameter[index, s].CardNumberStr.ToLowerInvariant());
                            }
                        }
                    }
                }

                // On a DropDownList, setting Text selects the item with matching text where one
                // exists.
                ChannelAComboBox.Text = Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.ChannelAStr;
                ChannelBComboBox.Text = Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.ChannelBStr;
            }
            else
            {
                // With no computer list, "NONE" is the only choice; it does not parse as an
                // integer, so pressing OK then stores nothing.
                ChannelAComboBox.Items.Add("NONE");
                ChannelBComboBox.Items.Add("NONE");
                ChannelAComboBox.SelectedIndex = 0;
                ChannelBComboBox.SelectedIndex = 0;
            }

            // Focus starts on Cancel, so pressing Enter right away does not go through the OK
            // path.
            CancelButton.Focus();
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            if (Global.ScanChannelEnableListStringCount[index] > 0)
            {
                // Nothing is stored unless channel A, and channel B when it is shown, hold a number.
                int channelA, channelB;
                // Parsing uses en-US integer rules, so "12" gives 12 while "none" or an empty text
                // fails.
                bool channelBValid = int.TryParse(ChannelBComboBox.Text, NumberStyles.Integer, new CultureInfo("en-US"), out channelB);
                // A hidden channel B (type 12) does not block the save: only channel A has to
                // parse. The early return still lets the dialog close with OK, because that comes
                // from the button's DialogResult.
                if (!int.TryParse(ChannelAComboBox.Text, NumberStyles.Integer, new CultureInfo("en-US"), out channelA) || (!channelBValid && ChannelBComboBox.Visible))
                {
                    return;
                }

                // Init is cleared once valid input is stored, marking the parameters as set by the
                // user.
                Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.Init = false;

                Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.ChannelAStr = ChannelAComboBox.Text;
                // When channel B fails to parse (possible only while it is hidden), its stored
                // string and number keep their previous values.
                if (channelBValid)
                {
                    Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.ChannelBStr = ChannelBComboBox.Text;
                }

                Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.ChannelA = channelA;
                if (channelBValid)
                {
                    Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.ChannelB = channelB;
                }
            }
        }
    }
}
