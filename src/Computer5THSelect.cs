/*
 * Edits a calculated slot 4 channel that takes one source channel and six polynomial coefficients,
 * all kept in ScanSlot4ChannelParameter[instrument, row].ComputerCHPara. Load captures the
 * instrument index and applies the language texts. It fills the source list from the computer list
 * and from earlier enabled slot 4 channels, then copies the stored coefficient strings into the
 * six text boxes. While editing, KeyPress filters keystrokes and Leave restores any coefficient
 * text that does not parse. Ok parses the source and each coefficient again and writes back only
 * those that parse, storing each coefficient both as a double and as exponent text.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    /// <summary>
    /// Dialog of a "5TH Order(A)" calculated channel (type 12): the row at ScanMeasureMoreRowIndex
    /// of instrument ScanMeasureMoreInstrumentIndex. It sets the source channel A and the
    /// polynomial coefficients TH5 down to TH0. Both buttons close it through their DialogResult,
    /// and only Ok writes anything back.
    /// </summary>
    public class Computer5THSelect : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label ChannelALabel;
        private System.Windows.Forms.ComboBox ChannelAComboBox;
        private System.Windows.Forms.GroupBox CoefficientGroupBox;
        private System.Windows.Forms.Label TH5Label;
        private System.Windows.Forms.Label TH4Label;
        private System.Windows.Forms.Label TH3Label;
        private System.Windows.Forms.Label TH2Label;
        private System.Windows.Forms.Label TH1Label;
        private System.Windows.Forms.Label TH0Label;
        private System.Windows.Forms.TextBox TH5TextBox;
        private System.Windows.Forms.TextBox TH4TextBox;
        private System.Windows.Forms.TextBox TH3TextBox;
        private System.Windows.Forms.TextBox TH2TextBox;
        private System.Windows.Forms.TextBox TH1TextBox;
        private System.Windows.Forms.TextBox TH0TextBox;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CancelButton;

        /// <summary>
        /// Builds the controls only; the source list and coefficient texts are filled in
        /// Computer5THSelect_Load.
        /// </summary>
        public Computer5THSelect()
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
        /// Designer layout: the source channel picker on top, the six coefficient rows from TH5
        /// down to TH0 in a group box, and the buttons below. All six text boxes share one KeyPress
        /// and one Leave handler, and Leave tells them apart by sender.
        /// </summary>
        private void InitializeComponent()
        {
            this.ChannelALabel = new System.Windows.Forms.Label();
            this.ChannelAComboBox = new System.Windows.Forms.ComboBox();
            this.CoefficientGroupBox = new System.Windows.Forms.GroupBox();
            this.TH5Label = new System.Windows.Forms.Label();
            this.TH4Label = new System.Windows.Forms.Label();
            this.TH3Label = new System.Windows.Forms.Label();
            this.TH2Label = new System.Windows.Forms.Label();
            this.TH1Label = new System.Windows.Forms.Label();
            this.TH0Label = new System.Windows.Forms.Label();
            this.TH5TextBox = new System.Windows.Forms.TextBox();
            this.TH4TextBox = new System.Windows.Forms.TextBox();
            this.TH3TextBox = new System.Windows.Forms.TextBox();
            this.TH2TextBox = new System.Windows.Forms.TextBox();
            this.TH1TextBox = new System.Windows.Forms.TextBox();
            this.TH0TextBox = new System.Windows.Forms.TextBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.CoefficientGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ChannelALabel
            // 
            this.ChannelALabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChannelALabel.Location = new System.Drawing.Point(40, 16);
            this.ChannelALabel.Name = "ChannelALabel";
            this.ChannelALabel.Size = new System.Drawing.Size(80, 25);
            this.ChannelALabel.TabIndex = 0;
            this.ChannelALabel.Text = "Channel A";
            this.ChannelALabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ChannelAComboBox
            // 
            this.ChannelAComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ChannelAComboBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChannelAComboBox.FormattingEnabled = true;
            this.ChannelAComboBox.Location = new System.Drawing.Point(126, 16);
            this.ChannelAComboBox.Name = "ChannelAComboBox";
            this.ChannelAComboBox.Size = new System.Drawing.Size(71, 24);
            this.ChannelAComboBox.TabIndex = 1;
            // 
            // CoefficientGroupBox
            // 
            this.CoefficientGroupBox.Controls.Add(this.TH5Label);
            this.CoefficientGroupBox.Controls.Add(this.TH5TextBox);
            this.CoefficientGroupBox.Controls.Add(this.TH4Label);
            this.CoefficientGroupBox.Controls.Add(this.TH4TextBox);
            this.CoefficientGroupBox.Controls.Add(this.TH3Label);
            this.CoefficientGroupBox.Controls.Add(this.TH3TextBox);
            this.CoefficientGroupBox.Controls.Add(this.TH2Label);
            this.CoefficientGroupBox.Controls.Add(this.TH2TextBox);
            this.CoefficientGroupBox.Controls.Add(this.TH1Label);
            this.CoefficientGroupBox.Controls.Add(this.TH1TextBox);
            this.CoefficientGroupBox.Controls.Add(this.TH0Label);
            this.CoefficientGroupBox.Controls.Add(this.TH0TextBox);
            this.CoefficientGroupBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CoefficientGroupBox.Location = new System.Drawing.Point(12, 50);
            this.CoefficientGroupBox.Name = "CoefficientGroupBox";
            this.CoefficientGroupBox.Size = new System.Drawing.Size(250, 190);
            this.CoefficientGroupBox.TabIndex = 2;
            this.CoefficientGroupBox.TabStop = false;
            this.CoefficientGroupBox.Text = "Coefficient";
            // 
            // TH5Label .. TH0Label, TH5TextBox .. TH0TextBox: one row each, 28 pixels apart
            // 
            this.TH5Label.Location = new System.Drawing.Point(20, 22);
            this.TH5Label.Name = "TH5Label";
            this.TH5Label.Size = new System.Drawing.Size(60, 22);
            this.TH5Label.Text = "TH5";
            this.TH5Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TH5TextBox.Location = new System.Drawing.Point(90, 22);
            this.TH5TextBox.Name = "TH5TextBox";
            this.TH5TextBox.Size = new System.Drawing.Size(140, 22);
            this.TH5TextBox.TabIndex = 3;
            this.TH4Label.Location = new System.Drawing.Point(20, 50);
            this.TH4Label.Name = "TH4Label";
            this.TH4Label.Size = new System.Drawing.Size(60, 22);
            this.TH4Label.Text = "TH4";
            this.TH4Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TH4TextBox.Location = new System.Drawing.Point(90, 50);
            this.TH4TextBox.Name = "TH4TextBox";
            this.TH4TextBox.Size = new System.Drawing.Size(140, 22);
            this.TH4TextBox.TabIndex = 4;
            this.TH3Label.Location = new System.Drawing.Point(20, 78);
            this.TH3Label.Name = "TH3Label";
            this.TH3Label.Size = new System.Drawing.Size(60, 22);
            this.TH3Label.Text = "TH3";
            this.TH3Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TH3TextBox.Location = new System.Drawing.Point(90, 78);
            this.TH3TextBox.Name = "TH3TextBox";
            this.TH3TextBox.Size = new System.Drawing.Size(140, 22);
            this.TH3TextBox.TabIndex = 5;
            this.TH2Label.Location = new System.Drawing.Point(20, 106);
            this.TH2Label.Name = "TH2Label";
            this.TH2Label.Size = new System.Drawing.Size(60, 22);
            this.TH2Label.Text = "TH2";
            this.TH2Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TH2TextBox.Location = new System.Drawing.Point(90, 106);
            this.TH2TextBox.Name = "TH2TextBox";
            this.TH2TextBox.Size = new System.Drawing.Size(140, 22);
            this.TH2TextBox.TabIndex = 6;
            this.TH1Label.Location = new System.Drawing.Point(20, 134);
            this.TH1Label.Name = "TH1Label";
            this.TH1Label.Size = new System.Drawing.Size(60, 22);
            this.TH1Label.Text = "TH1";
            this.TH1Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TH1TextBox.Location = new System.Drawing.Point(90, 134);
            this.TH1TextBox.Name = "TH1TextBox";
            this.TH1TextBox.Size = new System.Drawing.Size(140, 22);
            this.TH1TextBox.TabIndex = 7;
            this.TH0Label.Location = new System.Drawing.Point(20, 162);
            this.TH0Label.Name = "TH0Label";
            this.TH0Label.Size = new System.Drawing.Size(60, 22);
            this.TH0Label.Text = "TH0";
            this.TH0Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TH0TextBox.Location = new System.Drawing.Point(90, 162);
            this.TH0TextBox.Name = "TH0TextBox";
            this.TH0TextBox.Size = new System.Drawing.Size(140, 22);
            this.TH0TextBox.TabIndex = 8;
            this.TH5TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.THTextBox_KeyPress);
            this.TH4TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.THTextBox_KeyPress);
            this.TH3TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.THTextBox_KeyPress);
            this.TH2TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.THTextBox_KeyPress);
            this.TH1TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.THTextBox_KeyPress);
            this.TH0TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.THTextBox_KeyPress);
            this.TH5TextBox.Leave += new System.EventHandler(this.THTextBox_Leave);
            this.TH4TextBox.Leave += new System.EventHandler(this.THTextBox_Leave);
            this.TH3TextBox.Leave += new System.EventHandler(this.THTextBox_Leave);
            this.TH2TextBox.Leave += new System.EventHandler(this.THTextBox_Leave);
            this.TH1TextBox.Leave += new System.EventHandler(this.THTextBox_Leave);
            this.TH0TextBox.Leave += new System.EventHandler(this.THTextBox_Leave);
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OkButton.Location = new System.Drawing.Point(106, 250);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 25);
            this.OkButton.TabIndex = 9;
            this.OkButton.Text = "Ok";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CancelButton.Location = new System.Drawing.Point(187, 250);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 25);
            this.CancelButton.TabIndex = 10;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            // 
            // Computer5THSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(274, 287);
            this.Controls.Add(this.ChannelALabel);
            this.Controls.Add(this.ChannelAComboBox);
            this.Controls.Add(this.CoefficientGroupBox);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.CancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Computer5THSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Computer5THSelect";
            this.Load += new System.EventHandler(this.Computer5THSelect_Load);
            this.CoefficientGroupBox.ResumeLayout(false);
            this.CoefficientGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Captured once at load, so Ok writes to the instrument that was current when the dialog
        /// opened.
        /// </summary>
        private int index = 0;
        private void Computer5THSelect_Load(object sender, EventArgs e)
        {
            index = Global.ScanMeasureMoreInstrumentIndex;

            this.MinimizeBox = false;
            this.MaximizeBox = false;

            // Language 1 picks the traditional Chinese texts and font, 2 the simplified Chinese
            // ones, and 0 or any other value the English texts with Arial. The title always takes
            // the card number from slot 4, the array every read and write here uses.
            switch (Global.Languare)
            {
                case 1:
                    this.Font = Global.myFontCHT_9_75;
                    ChannelALabel.Font = Global.myFontCHT_9_75;
                    CoefficientGroupBox.Font = Global.myFontCHT_9_75;
                    OkButton.Font = Global.myFontCHT_9_75;
                    CancelButton.Font = Global.myFontCHT_9_75;

                    this.Text = "五階多項式" + " - " + "CH " + Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                    ChannelALabel.Text = "通道 A";
                    CoefficientGroupBox.Text = "係數";
                    OkButton.Text = "確定";
                    CancelButton.Text = "取消";
                    break;
                case 2:
                    this.Font = Global.myFontCHS_9_75;
                    ChannelALabel.Font = Global.myFontCHS_9_75;
                    CoefficientGroupBox.Font = Global.myFontCHS_9_75;
                    OkButton.Font = Global.myFontCHS_9_75;
                    CancelButton.Font = Global.myFontCHS_9_75;

                    this.Text = "五阶多项式" + " - " + "CH " + Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                    ChannelALabel.Text = "通道 A";
                    CoefficientGroupBox.Text = "系数";
                    OkButton.Text = "确定";
                    CancelButton.Text = "取消";
                    break;
                case 0:
                default:
                    this.Font = Global.myFontArial_9_75;
                    ChannelALabel.Font = Global.myFontArial_9_75;
                    CoefficientGroupBox.Font = Global.myFontArial_9_75;
                    OkButton.Font = Global.myFontArial_9_75;
                    CancelButton.Font = Global.myFontArial_9_75;

                    this.Text = "5TH Order" + " - " + "CH " + Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                    ChannelALabel.Text = "Channel A";
                    CoefficientGroupBox.Text = "Coefficient";
                    OkButton.Text = "Ok";
                    CancelButton.Text = "Cancel";
                    break;
            }

            // Starts the source list empty before it is filled from Global.
            ChannelAComboBox.Items.Clear();

            // The source list is built as in ComputerChannelSetect: the computer list, then the
            // enabled slot 4 channels above this row.
            if (Global.ComputerListTotalCount[index] > 0)
            {
                int i;
                for (i = 0; i < Global.ComputerListTotalCount[index]; i++)
                {
                    // Entries are lower-cased, so the ChannelAStr stored from the combo box text
                    // at Ok is lower-case too.
                    ChannelAComboBox.Items.Add(Global.ComputerList[index, i].Channel.ToLowerInvariant());
                }

                // Slot 4 channels are offered as sources only when the instrument reports a master
                // version of 1.02 or above, or in demo mode; otherwise only the computer list
                // appears.
                if (Global.MasterVersion[index] >= 1.02 || Global.DemoTest)
                {
                    for (i = 0; i < Global.ScanSlot4TotalChannel[index]; i++)
                    {
                        // Only enabled channels in rows above this one qualify. For row 5, rows 0
                        // to 4 that have CH_On set are added; this row and later rows never are.
                        if (Global.ScanSlot4ChannelParameter[index, i].CH_On && i < Global.ScanMeasureMoreRowIndex[index])
                        {
                            ChannelAComboBox.Items.Add(Global.ScanSlot4ChannelParameter[index, i].CardNumberStr.ToLowerInvariant());
                        }
                    }
                }

                // With the DropDownList style, setting Text selects the entry that matches the
                // stored source. If none matches, nothing is selected and the text stays empty; Ok
                // then fails to parse it and leaves the stored source unchanged.
                ChannelAComboBox.Text = Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.ChannelAStr;
            }
            else
            {
                ChannelAComboBox.Items.Add("NONE");
                ChannelAComboBox.SelectedIndex = 0;
            }

            // The boxes show the stored strings unchanged; a stored string that does not parse
            // stays in its box until the box is left, and Ok skips it.
            TH5TextBox.Text = Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.TH5ValueStr;
            TH4TextBox.Text = Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.TH4ValueStr;
            TH3TextBox.Text = Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.TH3ValueStr;
            TH2TextBox.Text = Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.TH2ValueStr;
            TH1TextBox.Text = Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.TH1ValueStr;
            TH0TextBox.Text = Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.TH0ValueStr;

            CancelButton.Focus();
        }

        /// <summary>
        /// Lets through only the characters a plain or exponent-form number needs, plus backspace
        /// (char 8); THTextBox_Leave does the real check.
        /// </summary>
        private void THTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Char.IsNumber also admits Unicode numerals other than 0 to 9, and signs or exponent
            // letters may land anywhere, so text such as "1e" or "--2" can still reach the Leave
            // check.
            if (!(Char.IsNumber(e.KeyChar) || e.KeyChar == '.' ||
                  e.KeyChar == 'e' || e.KeyChar == 'E' ||
                  e.KeyChar == '+' || e.KeyChar == '-' ||
                  e.KeyChar == (char)8))
            {
                // Setting Handled drops the key, so the character never reaches the box.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Text that does not parse (en-US) is replaced with the value stored for that coefficient
        /// and a warning is shown, so Ok only ever reads numbers.
        /// </summary>
        private void THTextBox_Leave(object sender, EventArgs e)
        {
            // Only the six coefficient boxes are wired to this handler, so the cast always finds a
            // TextBox.
            TextBox box = (TextBox)sender;
            double value;

            // NumberStyles.Float accepts a sign, a decimal point, an exponent and surrounding
            // spaces. "1.5e3" parses to 1500 and returns here, while "", "." or "1e" fail.
            if (Double.TryParse(box.Text, NumberStyles.Float, new CultureInfo("en-US"), out value))
            {
                return;
            }

            // A failed box gets back the stored string, not the last text that parsed; the final
            // else covers TH0.
            if (box == TH5TextBox) box.Text = Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.TH5ValueStr;
            else if (box == TH4TextBox) box.Text = Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.TH4ValueStr;
            else if (box == TH3TextBox) box.Text = Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.TH3ValueStr;
            else if (box == TH2TextBox) box.Text = Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.TH2ValueStr;
            else if (box == TH1TextBox) box.Text = Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.TH1ValueStr;
            else box.Text = Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.TH0ValueStr;

            // The warning follows the same language choice as the dialog texts, and the format
            // line is the same in all three.
            switch (Global.Languare)
            {
                case 1:
                    MessageBox.Show("輸入值無效\n" + "格式 : +0.123456 ; +0.123456E+00", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                case 2:
                    MessageBox.Show("输入值无效\n" + "格式 : +0.123456 ; +0.123456E+00", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                case 0:
                default:
                    MessageBox.Show("The input is not a valid value\n" + "Format : +0.123456 ; +0.123456E+00", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
            }
        }

        /// <summary>
        /// Clicking Ok takes focus from a coefficient box, so that box's Leave check has already
        /// restored a bad entry when this runs. The source and the six coefficients are written
        /// independently, so one failed parse leaves only that value as stored.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            CultureInfo usCulture = new CultureInfo("en-US");
            int channel;

            // As in ComputerChannelSetect, the source channel is stored only while channels are
            // enabled; the "NONE" entry is not a channel number and is never stored.
            if (Global.ScanChannelEnableListStringCount[index] > 0 && Int32.TryParse(ChannelAComboBox.Text, NumberStyles.Integer, usCulture, out channel))
            {
                // Init is cleared only together with a new source channel; the coefficient writes
                // below leave it as it was.
                Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.Init = false;
                Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.ChannelAStr = ChannelAComboBox.Text;
                Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.ChannelA = channel;
            }

            // The coefficients are kept as values and in the "1.000000E+00" form that the channel
            // defaults use, which is the text sent to the instrument. A box whose text does not
            // parse keeps the stored coefficient.
            double value;
            // Worked example: 0.1234567891 is stored in full as TH5Value, while TH5ValueStr
            // becomes "1.234568E-01", rounded to seven significant digits. Likewise 1500 gives
            // "1.500000E+03" and 0 gives "0.000000E+00".
            if (Double.TryParse(TH5TextBox.Text, NumberStyles.Float, usCulture, out value))
            {
                Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.TH5Value = value;
                Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.TH5ValueStr = value.ToString("0.000000E+00", usCulture);
            }
            if (Double.TryParse(TH4TextBox.Text, NumberStyles.Float, usCulture, out value))
            {
                Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.TH4Value = value;
                Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.TH4ValueStr = value.ToString("0.000000E+00", usCulture);
            }
            if (Double.TryParse(TH3TextBox.Text, NumberStyles.Float, usCulture, out value))
            {
                Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.TH3Value = value;
                Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.TH3ValueStr = value.ToString("0.000000E+00", usCulture);
            }
            if (Double.TryParse(TH2TextBox.Text, NumberStyles.Float, usCulture, out value))
            {
                Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.TH2Value = value;
                Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.TH2ValueStr = value.ToString("0.000000E+00", usCulture);
            }
            if (Double.TryParse(TH1TextBox.Text, NumberStyles.Float, usCulture, out value))
            {
                Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.TH1Value = value;
                Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.TH1ValueStr = value.ToString("0.000000E+00", usCulture);
            }
            if (Double.TryParse(TH0TextBox.Text, NumberStyles.Float, usCulture, out value))
            {
                Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.TH0Value = value;
                Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.TH0ValueStr = value.ToString("0.000000E+00", usCulture);
            }
        }
    }
}
