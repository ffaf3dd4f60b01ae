/*
 * A modal dialog that edits the four user RTD curve values (R0, alpha, beta, delta) of one channel
 * held in the shared Global slot parameter arrays. Load fixes the instrument index, picks the slot
 * array and row from Global, fills the boxes, saves each box's starting text in its Tag, and
 * applies the fonts and captions for the current language. While the user edits, KeyPress filters
 * keys and Leave puts back the starting text of any box that does not parse, with a warning. Ok
 * parses each box again with en-US rules and writes the number and its text into the same array
 * element that Load read.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    /// <summary>
    /// Custom RTD curve of one temperature channel (TEMPAdvanced, RTD type USER): R0, alpha, beta
    /// and delta of the row at ScanMeasureMoreRowIndex, slot ScanMeasureMoreSlotIndex, instrument
    /// ScanMeasureMoreInstrumentIndex. Both buttons close it through their DialogResult, and only Ok
    /// writes anything back.
    /// </summary>
    public class RTDUserType : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox UserTypeGroupBox;
        private System.Windows.Forms.Label R0Label;
        private System.Windows.Forms.TextBox R0TextBox;
        private System.Windows.Forms.Label AlphaLabel;
        private System.Windows.Forms.TextBox AlphaTextBox;
        private System.Windows.Forms.Label BetaLabel;
        private System.Windows.Forms.TextBox BetaTextBox;
        private System.Windows.Forms.Label DeltaLabel;
        private System.Windows.Forms.TextBox DeltaTextBox;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CancelButton;

        /// <summary>
        /// Only the controls are built here; the channel data is read in the Load handler, so the
        /// Global indices are taken when the dialog is shown, not when it is constructed.
        /// </summary>
        public RTDUserType()
        {
            InitializeComponent();
        }

        /// <summary>
        /// components stays null unless something assigns it, so the null check keeps Dispose from
        /// failing on that path; the child controls are released by the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All four value boxes share the same KeyPress and Leave handlers, which tell the boxes
        /// apart only through sender and Tag, so a new value box needs both handlers wired and its
        /// Tag set in Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.UserTypeGroupBox = new System.Windows.Forms.GroupBox();
            this.R0Label = new System.Windows.Forms.Label();
            this.R0TextBox = new System.Windows.Forms.TextBox();
            this.AlphaLabel = new System.Windows.Forms.Label();
            this.AlphaTextBox = new System.Windows.Forms.TextBox();
            this.BetaLabel = new System.Windows.Forms.Label();
            this.BetaTextBox = new System.Windows.Forms.TextBox();
            this.DeltaLabel = new System.Windows.Forms.Label();
            this.DeltaTextBox = new System.Windows.Forms.TextBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.UserTypeGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // UserTypeGroupBox
            // 
            this.UserTypeGroupBox.Controls.Add(this.R0Label);
            this.UserTypeGroupBox.Controls.Add(this.R0TextBox);
            this.UserTypeGroupBox.Controls.Add(this.AlphaLabel);
            this.UserTypeGroupBox.Controls.Add(this.AlphaTextBox);
            this.UserTypeGroupBox.Controls.Add(this.BetaLabel);
            this.UserTypeGroupBox.Controls.Add(this.BetaTextBox);
            this.UserTypeGroupBox.Controls.Add(this.DeltaLabel);
            this.UserTypeGroupBox.Controls.Add(this.DeltaTextBox);
            this.UserTypeGroupBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UserTypeGroupBox.Location = new System.Drawing.Point(12, 10);
            this.UserTypeGroupBox.Name = "UserTypeGroupBox";
            this.UserTypeGroupBox.Size = new System.Drawing.Size(250, 134);
            this.UserTypeGroupBox.TabIndex = 0;
            this.UserTypeGroupBox.TabStop = false;
            this.UserTypeGroupBox.Text = "RTD User Type";
            // 
            // R0Label, R0TextBox
            // 
            this.R0Label.Location = new System.Drawing.Point(10, 22);
            this.R0Label.Name = "R0Label";
            this.R0Label.Size = new System.Drawing.Size(80, 22);
            this.R0Label.Text = "R0 (Ω)";
            this.R0Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.R0TextBox.Location = new System.Drawing.Point(96, 22);
            this.R0TextBox.Name = "R0TextBox";
            this.R0TextBox.Size = new System.Drawing.Size(140, 22);
            this.R0TextBox.TabIndex = 1;
            this.R0TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ValueTextBox_KeyPress);
            this.R0TextBox.Leave += new System.EventHandler(this.ValueTextBox_Leave);
            // 
            // AlphaLabel, AlphaTextBox
            // 
            this.AlphaLabel.Location = new System.Drawing.Point(10, 50);
            this.AlphaLabel.Name = "AlphaLabel";
            this.AlphaLabel.Size = new System.Drawing.Size(80, 22);
            this.AlphaLabel.Text = "Alpha";
            this.AlphaLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.AlphaTextBox.Location = new System.Drawing.Point(96, 50);
            this.AlphaTextBox.Name = "AlphaTextBox";
            this.AlphaTextBox.Size = new System.Drawing.Size(140, 22);
            this.AlphaTextBox.TabIndex = 2;
            this.AlphaTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ValueTextBox_KeyPress);
            this.AlphaTextBox.Leave += new System.EventHandler(this.ValueTextBox_Leave);
            // 
            // BetaLabel, BetaTextBox
            // 
            this.BetaLabel.Location = new System.Drawing.Point(10, 78);
            this.BetaLabel.Name = "BetaLabel";
            this.BetaLabel.Size = new System.Drawing.Size(80, 22);
            this.BetaLabel.Text = "Beta";
            this.BetaLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BetaTextBox.Location = new System.Drawing.Point(96, 78);
            this.BetaTextBox.Name = "BetaTextBox";
            this.BetaTextBox.Size = new System.Drawing.Size(140, 22);
            this.BetaTextBox.TabIndex = 3;
            this.BetaTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ValueTextBox_KeyPress);
            this.BetaTextBox.Leave += new System.EventHandler(this.ValueTextBox_Leave);
            // 
            // DeltaLabel, DeltaTextBox
            // 
            this.DeltaLabel.Location = new System.Drawing.Point(10, 106);
            this.DeltaLabel.Name = "DeltaLabel";
            this.DeltaLabel.Size = new System.Drawing.Size(80, 22);
            this.DeltaLabel.Text = "Delta";
            this.DeltaLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.DeltaTextBox.Location = new System.Drawing.Point(96, 106);
            this.DeltaTextBox.Name = "DeltaTextBox";
            this.DeltaTextBox.Size = new System.Drawing.Size(140, 22);
            this.DeltaTextBox.TabIndex = 4;
            this.DeltaTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ValueTextBox_KeyPress);
            this.DeltaTextBox.Leave += new System.EventHandler(this.ValueTextBox_Leave);
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OkButton.Location = new System.Drawing.Point(106, 154);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 25);
            this.OkButton.TabIndex = 5;
            this.OkButton.Text = "Ok";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CancelButton.Location = new System.Drawing.Point(187, 154);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 25);
            this.CancelButton.TabIndex = 6;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            // 
            // RTDUserType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(274, 191);
            this.Controls.Add(this.UserTypeGroupBox);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.CancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "RTDUserType";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RTDUserType";
            this.Load += new System.EventHandler(this.RTDUserType_Load);
            this.UserTypeGroupBox.ResumeLayout(false);
            this.UserTypeGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Captured once at load, so Ok writes to the instrument that was current when the dialog
        /// opened.
        /// </summary>
        private int index = 0;
        private void RTDUserType_Load(object sender, EventArgs e)
        {
            // Stays empty when the slot index is not 1 to 3, so the caption then ends in "CH "
            // with no number.
            string CardNumberStr = "";

            // The same index is used again by OkButton_Click, and it selects the per-instrument
            // slot and row entries read below.
            index = Global.ScanMeasureMoreInstrumentIndex;

            // The dialog has a fixed size and no minimize or maximize buttons, like a standard
            // modal dialog.
            this.MinimizeBox = false;
            this.MaximizeBox = false;

            // Slot index 1 to 3 picks one of the three parameter arrays, and the row index picks
            // the channel in it. Any other value leaves the boxes empty.
            switch (Global.ScanMeasureMoreSlotIndex[index])
            {
                // For example, slot index 2 with row index 5 reads
                // ScanSlot2ChannelParameter[index, 5]. The row index must lie inside the array's
                // second dimension, or the Load handler throws.
                case 1:
                    CardNumberStr = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                    R0TextBox.Text = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].RTDR0ValueStr;
                    AlphaTextBox.Text = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDAlphaStr;
                    BetaTextBox.Text = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDBetaStr;
                    DeltaTextBox.Text = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDDeltaStr;
                    break;
                case 2:
                    CardNumberStr = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                    R0TextBox.Text = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].RTDR0ValueStr;
                    AlphaTextBox.Text = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDAlphaStr;
                    BetaTextBox.Text = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDBetaStr;
                    DeltaTextBox.Text = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDDeltaStr;
                    break;
                case 3:
                    CardNumberStr = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                    R0TextBox.Text = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].RTDR0ValueStr;
                    AlphaTextBox.Text = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDAlphaStr;
                    BetaTextBox.Text = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDBetaStr;
                    DeltaTextBox.Text = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDDeltaStr;
                    break;
            }

            // Each box keeps the text it was loaded with, to be put back by ValueTextBox_Leave.
            R0TextBox.Tag = R0TextBox.Text;
            AlphaTextBox.Tag = AlphaTextBox.Text;
            BetaTextBox.Tag = BetaTextBox.Text;
            DeltaTextBox.Tag = DeltaTextBox.Text;

            // Languare 1 and 2 select the two Chinese fonts and captions; 0 and any other value
            // fall through to the English setup.
            switch (Global.Languare)
            {
                case 1:
                    this.Font = Global.myFontCHT_9_75;
                    UserTypeGroupBox.Font = Global.myFontCHT_9_75;
                    OkButton.Font = Global.myFontCHT_9_75;
                    CancelButton.Font = Global.myFontCHT_9_75;

                    // The caption adds the card number string of the edited channel after "CH ".
                    this.Text = "RTD 自訂類型 - CH " + CardNumberStr;
                    UserTypeGroupBox.Text = "RTD 自訂類型";
                    OkButton.Text = "確定";
                    CancelButton.Text = "取消";
                    break;
                case 2:
                    this.Font = Global.myFontCHS_9_75;
                    UserTypeGroupBox.Font = Global.myFontCHS_9_75;
                    OkButton.Font = Global.myFontCHS_9_75;
                    CancelButton.Font = Global.myFontCHS_9_75;

                    this.Text = "RTD 自定义类型 - CH " + CardNumberStr;
                    UserTypeGroupBox.Text = "RTD 自定义类型";
                    OkButton.Text = "确定";
                    CancelButton.Text = "取消";
                    break;
                case 0:
                default:
                    this.Font = Global.myFontArial_9_75;
                    UserTypeGroupBox.Font = Global.myFontArial_9_75;
                    OkButton.Font = Global.myFontArial_9_75;
                    CancelButton.Font = Global.myFontArial_9_75;

                    this.Text = "RTD User Type - CH " + CardNumberStr;
                    UserTypeGroupBox.Text = "RTD User Type";
                    OkButton.Text = "Ok";
                    CancelButton.Text = "Cancel";
                    break;
            }

            // Focus is asked for Cancel rather than for the first value box.
            CancelButton.Focus();
        }

        /// <summary>
        /// Lets through only the characters a plain or exponent-form number needs, plus backspace
        /// (char 8); ValueTextBox_Leave does the real check.
        /// </summary>
        private void ValueTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the set of characters is checked here, not their order, so a string such as
            // "1e-." gets through and is rejected later by ValueTextBox_Leave. Char.IsNumber also
            // accepts Unicode numeric characters beyond '0' to '9', and pasted text never raises
            // KeyPress, which is why the Leave check is needed.
            if (!(Char.IsNumber(e.KeyChar) || e.KeyChar == '.' ||
                  e.KeyChar == 'e' || e.KeyChar == 'E' ||
                  e.KeyChar == '+' || e.KeyChar == '-' ||
                  e.KeyChar == (char)8))
            {
                // Marking the key handled drops the character before it reaches the box.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Text that does not parse (en-US) is replaced with the text the box was loaded with and
        /// a warning is shown, so Ok only ever reads numbers.
        /// </summary>
        private void ValueTextBox_Leave(object sender, EventArgs e)
        {
            // The cast holds because this handler is attached only to the four value TextBoxes.
            TextBox box = (TextBox)sender;
            double value;

            // NumberStyles.Float allows surrounding white space, a leading sign, a decimal point
            // and an exponent, but no thousands separator. "+0.123456E+00" parses to 0.123456,
            // while "1,5" and an empty box both fail.
            if (Double.TryParse(box.Text, NumberStyles.Float, new CultureInfo("en-US"), out value))
            {
                // Valid text stays exactly as typed; it is not reformatted.
                return;
            }

            // Tag holds the text from Load, not the last valid entry. If a box is loaded with
            // "100", changed to "200" and left, then changed to "x" and left, it goes back to
            // "100".
            box.Text = (string)box.Tag;

            // The warning follows the same language choice as the captions; the sample formats in
            // it are the ones Float parsing with en-US rules accepts.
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
        /// Stores each value and its text as typed (the form the channel defaults use). A box
        /// whose text does not parse keeps the stored value.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            // en-US fixes '.' as the decimal separator whatever the system culture is, matching
            // the check in ValueTextBox_Leave.
            CultureInfo usCulture = new CultureInfo("en-US");
            double value;

            // This is the same slot switch as in Load; a slot index outside 1 to 3 stores nothing,
            // even when Ok is pressed.
            switch (Global.ScanMeasureMoreSlotIndex[index])
            {
                case 1:
                    // The number and its text are written together, so the value and its string
                    // never disagree. When a box fails to parse, both stored fields keep their old
                    // contents.
                    if (Double.TryParse(R0TextBox.Text, NumberStyles.Float, usCulture, out value))
                    {
                        // For example, R0TextBox text "100.0" stores RTDR0Value 100.0 and
                        // RTDR0ValueStr "100.0" in the row that was chosen when the dialog loaded.
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].RTDR0Value = value;
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].RTDR0ValueStr = R0TextBox.Text;
                    }
                    if (Double.TryParse(AlphaTextBox.Text, NumberStyles.Float, usCulture, out value))
                    {
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDAlpha = value;
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDAlphaStr = AlphaTextBox.Text;
                    }
                    if (Double.TryParse(BetaTextBox.Text, NumberStyles.Float, usCulture, out value))
                    {
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDBeta = value;
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDBetaStr = BetaTextBox.Text;
                    }
                    if (Double.TryParse(DeltaTextBox.Text, NumberStyles.Float, usCulture, out value))
                    {
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDDelta = value;
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDDeltaStr = DeltaTextBox.Text;
                    }
                    break;
                // Slot 2 runs the same four parse-and-store steps on ScanSlot2ChannelParameter.
                case 2:
                    if (Double.TryParse(R0TextBox.Text, NumberStyles.Float, usCulture, out value))
                    {
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].RTDR0Value = value;
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].RTDR0ValueStr = R0TextBox.Text;
                    }
                    if (Double.TryParse(AlphaTextBox.Text, NumberStyles.Float, usCulture, out value))
                    {
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDAlpha = value;
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDAlphaStr = AlphaTextBox.Text;
                    }
                    if (Double.TryParse(BetaTextBox.Text, NumberStyles.Float, usCulture, out value))
                    {
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDBeta = value;
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDBetaStr = BetaTextBox.Text;
                    }
                    if (Double.TryParse(DeltaTextBox.Text, NumberStyles.Float, usCulture, out value))
                    {
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDDelta = value;
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDDeltaStr = DeltaTextBox.Text;
                    }
                    break;
                // Slot 3 runs the same four parse-and-store steps on ScanSlot3ChannelParameter.
                case 3:
                    if (Double.TryParse(R0TextBox.Text, NumberStyles.Float, usCulture, out value))
                    {
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].RTDR0Value = value;
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].RTDR0ValueStr = R0TextBox.Text;
                    }
                    if (Double.TryParse(AlphaTextBox.Text, NumberStyles.Float, usCulture, out value))
                    {
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDAlpha = value;
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDAlphaStr = AlphaTextBox.Text;
                    }
                    if (Double.TryParse(BetaTextBox.Text, NumberStyles.Float, usCulture, out value))
                    {
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDBeta = value;
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDBetaStr = BetaTextBox.Text;
                    }
                    if (Double.TryParse(DeltaTextBox.Text, NumberStyles.Float, usCulture, out value))
                    {
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDDelta = value;
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDDeltaStr = DeltaTextBox.Text;
                    }
                    break;
            }
        }
    }
}
