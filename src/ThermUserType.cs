/*
 * Edits the three custom thermistor coefficients of one temperature channel, which is picked
 * before the dialog opens by Global.ScanMeasureMoreInstrumentIndex and the per-instrument slot and
 * row arrays. Load reads those indices, fills the three boxes from the matching slot table, keeps
 * each loaded text in the box's Tag and applies the language from Global.Languare. While the user
 * types, KeyPress filters characters; when a box loses focus, Leave checks the number and puts the
 * Tag text back if it does not parse. Ok parses each box with the en-US culture and writes both
 * the number and its text into the global table element.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    /// <summary>
    /// Custom thermistor curve of one temperature channel (TEMPAdvanced, thermistor type USER): the A,
    /// B and C coefficients of the row at ScanMeasureMoreRowIndex, slot ScanMeasureMoreSlotIndex,
    /// instrument ScanMeasureMoreInstrumentIndex. Both buttons close it through their DialogResult, and
    /// only Ok writes anything back.
    /// </summary>
    public class ThermUserType : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox UserTypeGroupBox;
        private System.Windows.Forms.Label ALabel;
        private System.Windows.Forms.TextBox ATextBox;
        private System.Windows.Forms.Label BLabel;
        private System.Windows.Forms.TextBox BTextBox;
        private System.Windows.Forms.Label CLabel;
        private System.Windows.Forms.TextBox CTextBox;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CancelButton;

        /// <summary>
        /// The Load handler is attached in InitializeComponent, so the global indices are read when
        /// the form is shown, not when it is constructed.
        /// </summary>
        public ThermUserType()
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
        /// The three text boxes share one KeyPress handler and one Leave handler, which tell the
        /// boxes apart by sender. The tab order is A, B, C, Ok, Cancel. Each button's DialogResult
        /// closes a modally shown form after its Click handlers have run.
        /// </summary>
        private void InitializeComponent()
        {
            this.UserTypeGroupBox = new System.Windows.Forms.GroupBox();
            this.ALabel = new System.Windows.Forms.Label();
            this.ATextBox = new System.Windows.Forms.TextBox();
            this.BLabel = new System.Windows.Forms.Label();
            this.BTextBox = new System.Windows.Forms.TextBox();
            this.CLabel = new System.Windows.Forms.Label();
            this.CTextBox = new System.Windows.Forms.TextBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.UserTypeGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // UserTypeGroupBox
            // 
            this.UserTypeGroupBox.Controls.Add(this.ALabel);
            this.UserTypeGroupBox.Controls.Add(this.ATextBox);
            this.UserTypeGroupBox.Controls.Add(this.BLabel);
            this.UserTypeGroupBox.Controls.Add(this.BTextBox);
            this.UserTypeGroupBox.Controls.Add(this.CLabel);
            this.UserTypeGroupBox.Controls.Add(this.CTextBox);
            this.UserTypeGroupBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UserTypeGroupBox.Location = new System.Drawing.Point(12, 10);
            this.UserTypeGroupBox.Name = "UserTypeGroupBox";
            this.UserTypeGroupBox.Size = new System.Drawing.Size(250, 106);
            this.UserTypeGroupBox.TabIndex = 0;
            this.UserTypeGroupBox.TabStop = false;
            this.UserTypeGroupBox.Text = "Thermistor User Type";
            // 
            // ALabel, ATextBox
            // 
            this.ALabel.Location = new System.Drawing.Point(10, 22);
            this.ALabel.Name = "ALabel";
            this.ALabel.Size = new System.Drawing.Size(80, 22);
            this.ALabel.Text = "A";
            this.ALabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ATextBox.Location = new System.Drawing.Point(96, 22);
            this.ATextBox.Name = "ATextBox";
            this.ATextBox.Size = new System.Drawing.Size(140, 22);
            this.ATextBox.TabIndex = 1;
            this.ATextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ValueTextBox_KeyPress);
            this.ATextBox.Leave += new System.EventHandler(this.ValueTextBox_Leave);
            // 
            // BLabel, BTextBox
            // 
            this.BLabel.Location = new System.Drawing.Point(10, 50);
            this.BLabel.Name = "BLabel";
            this.BLabel.Size = new System.Drawing.Size(80, 22);
            this.BLabel.Text = "B";
            this.BLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BTextBox.Location = new System.Drawing.Point(96, 50);
            this.BTextBox.Name = "BTextBox";
            this.BTextBox.Size = new System.Drawing.Size(140, 22);
            this.BTextBox.TabIndex = 2;
            this.BTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ValueTextBox_KeyPress);
            this.BTextBox.Leave += new System.EventHandler(this.ValueTextBox_Leave);
            // 
            // CLabel, CTextBox
            // 
            this.CLabel.Location = new System.Drawing.Point(10, 78);
            this.CLabel.Name = "CLabel";
            this.CLabel.Size = new System.Drawing.Size(80, 22);
            this.CLabel.Text = "C";
            this.CLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CTextBox.Location = new System.Drawing.Point(96, 78);
            this.CTextBox.Name = "CTextBox";
            this.CTextBox.Size = new System.Drawing.Size(140, 22);
            this.CTextBox.TabIndex = 3;
            this.CTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ValueTextBox_KeyPress);
            this.CTextBox.Leave += new System.EventHandler(this.ValueTextBox_Leave);
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OkButton.Location = new System.Drawing.Point(106, 126);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 25);
            this.OkButton.TabIndex = 4;
            this.OkButton.Text = "Ok";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CancelButton.Location = new System.Drawing.Point(187, 126);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 25);
            this.CancelButton.TabIndex = 5;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            // 
            // ThermUserType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(274, 163);
            this.Controls.Add(this.UserTypeGroupBox);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.CancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ThermUserType";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ThermUserType";
            this.Load += new System.EventHandler(this.ThermUserType_Load);
            this.UserTypeGroupBox.ResumeLayout(false);
            this.UserTypeGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Captured once at load, so Ok writes to the instrument that was current when the dialog
        /// opened.
        /// </summary>
        private int index = 0;
        private void ThermUserType_Load(object sender, EventArgs e)
        {
            string CardNumberStr = "";

            // Every later lookup goes through this instrument index into the per-instrument slot
            // and row arrays.
            index = Global.ScanMeasureMoreInstrumentIndex;

            // The fixed dialog border already stops resizing; these two lines also remove the
            // minimize and maximize boxes.
            this.MinimizeBox = false;
            this.MaximizeBox = false;

            // Slot index 1 to 3 picks one of the three parameter arrays, and the row index picks
            // the channel in it. Any other value leaves the boxes empty.
            switch (Global.ScanMeasureMoreSlotIndex[index])
            {
                case 1:
                    // For example, index 0, slot 2 and row 5 read ScanSlot2ChannelParameter[0, 5].
                    // The boxes show the stored text, not the double, so the user sees the value
                    // as it was last typed.
                    CardNumberStr = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                    ATextBox.Text = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ThermUserAStr;
                    BTextBox.Text = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ThermUserBStr;
                    CTextBox.Text = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ThermUserCStr;
                    break;
                case 2:
                    CardNumberStr = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                    ATextBox.Text = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ThermUserAStr;
                    BTextBox.Text = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ThermUserBStr;
                    CTextBox.Text = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ThermUserCStr;
                    break;
                case 3:
                    CardNumberStr = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                    ATextBox.Text = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ThermUserAStr;
                    BTextBox.Text = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ThermUserBStr;
                    CTextBox.Text = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ThermUserCStr;
                    break;
            }

            // Each box keeps the text it was loaded with, to be put back by ValueTextBox_Leave.
            ATextBox.Tag = ATextBox.Text;
            BTextBox.Tag = BTextBox.Text;
            CTextBox.Tag = CTextBox.Text;

            // Languare 1 and 2 choose the traditional and simplified Chinese fonts and texts; 0
            // and any other value fall back to Arial and English. The group box and the buttons
            // have their own designer fonts, so they do not take the form's font and must be set
            // one by one.
            switch (Global.Languare)
            {
                case 1:
                    this.Font = Global.myFontCHT_9_75;
                    UserTypeGroupBox.Font = Global.myFontCHT_9_75;
                    OkButton.Font = Global.myFontCHT_9_75;
                    CancelButton.Font = Global.myFontCHT_9_75;

                    this.Text = "熱敏電阻自訂類型 - CH " + CardNumberStr;
                    UserTypeGroupBox.Text = "熱敏電阻自訂類型";
                    OkButton.Text = "確定";
                    CancelButton.Text = "取消";
                    break;
                case 2:
                    this.Font = Global.myFontCHS_9_75;
                    UserTypeGroupBox.Font = Global.myFontCHS_9_75;
                    OkButton.Font = Global.myFontCHS_9_75;
                    CancelButton.Font = Global.myFontCHS_9_75;

                    this.Text = "热敏电阻自定义类型 - CH " + CardNumberStr;
                    UserTypeGroupBox.Text = "热敏电阻自定义类型";
                    OkButton.Text = "确定";
                    CancelButton.Text = "取消";
                    break;
                case 0:
                default:
                    this.Font = Global.myFontArial_9_75;
                    UserTypeGroupBox.Font = Global.myFontArial_9_75;
                    OkButton.Font = Global.myFontArial_9_75;
                    CancelButton.Font = Global.myFontArial_9_75;

                    this.Text = "Thermistor User Type - CH " + CardNumberStr;
                    UserTypeGroupBox.Text = "Thermistor User Type";
                    OkButton.Text = "Ok";
                    CancelButton.Text = "Cancel";
                    break;
            }

            // Asks for focus on Cancel instead of the A box, which comes first in the tab order.
            CancelButton.Focus();
        }

        /// <summary>
        /// Lets through only the characters a plain or exponent-form number needs, plus backspace
        /// (char 8); ValueTextBox_Leave does the real check.
        /// </summary>
        private void ValueTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Signs and exponent letters are accepted anywhere. "1e-5" and "1-2" both get through
            // here; Leave then rejects "1-2".
            if (!(Char.IsNumber(e.KeyChar) || e.KeyChar == '.' ||
                  e.KeyChar == 'e' || e.KeyChar == 'E' ||
                  e.KeyChar == '+' || e.KeyChar == '-' ||
                  e.KeyChar == (char)8))
            {
                // Marking the key handled drops the character. Pasted text does not raise KeyPress
                // and is checked only by Leave.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Text that does not parse (en-US) is replaced with the text the box was loaded with and
        /// a warning is shown, so Ok only ever reads numbers.
        /// </summary>
        private void ValueTextBox_Leave(object sender, EventArgs e)
        {
            // The handler is shared by the three boxes, so the box to check comes from sender.
            TextBox box = (TextBox)sender;
            double value;

            // NumberStyles.Float allows surrounding white space, a leading sign, a decimal point
            // and an exponent, but no thousands separators. The en-US culture makes "." the
            // decimal mark whatever the system culture is: "+0.123456E+00" parses to 0.123456,
            // while "1,5" fails.
            if (Double.TryParse(box.Text, NumberStyles.Float, new CultureInfo("en-US"), out value))
            {
                return;
            }

            // Puts back the text from Load, not the last valid text typed, because Tag is set only
            // once.
            box.Text = (string)box.Tag;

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
            CultureInfo usCulture = new CultureInfo("en-US");
            double value;

            // Uses the slot of the instrument captured at load, so the write goes to the same
            // element the boxes were filled from.
            switch (Global.ScanMeasureMoreSlotIndex[index])
            {
                case 1:
                    // Each coefficient is handled on its own: if A parses and B does not, A is
                    // stored and B keeps its old number and text. Text is kept exactly as typed,
                    // so "+1.0E-3" stays as that string while 0.001 is stored.
                    if (Double.TryParse(ATextBox.Text, NumberStyles.Float, usCulture, out value))
                    {
                        // The assignment goes through the array element, so the struct inside the
                        // global table changes in place. Copying the element into a local variable
                        // first would change only the copy.
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ThermUserA = value;
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ThermUserAStr = ATextBox.Text;
                    }
                    if (Double.TryParse(BTextBox.Text, NumberStyles.Float, usCulture, out value))
                    {
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ThermUserB = value;
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ThermUserBStr = BTextBox.Text;
                    }
                    if (Double.TryParse(CTextBox.Text, NumberStyles.Float, usCulture, out value))
                    {
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ThermUserC = value;
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ThermUserCStr = CTextBox.Text;
                    }
                    break;
                case 2:
                    // This is the same per-coefficient rule as slot 1, applied to the slot 2
                    // table.
                    if (Double.TryParse(ATextBox.Text, NumberStyles.Float, usCulture, out value))
                    {
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ThermUserA = value;
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ThermUserAStr = ATextBox.Text;
                    }
                    if (Double.TryParse(BTextBox.Text, NumberStyles.Float, usCulture, out value))
                    {
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ThermUserB = value;
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ThermUserBStr = BTextBox.Text;
                    }
                    if (Double.TryParse(CTextBox.Text, NumberStyles.Float, usCulture, out value))
                    {
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ThermUserC = value;
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ThermUserCStr = CTextBox.Text;
                    }
                    break;
                case 3:
                    // This is the same per-coefficient rule as slot 1, applied to the slot 3
                    // table. A slot index outside 1 to 3 matches no case, so nothing is written.
                    if (Double.TryParse(ATextBox.Text, NumberStyles.Float, usCulture, out value))
                    {
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ThermUserA = value;
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ThermUserAStr = ATextBox.Text;
                    }
                    if (Double.TryParse(BTextBox.Text, NumberStyles.Float, usCulture, out value))
                    {
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ThermUserB = value;
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ThermUserBStr = BTextBox.Text;
                    }
                    if (Double.TryParse(CTextBox.Text, NumberStyles.Float, usCulture, out value))
                    {
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ThermUserC = value;
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ThermUserCStr = CTextBox.Text;
                    }
                    break;
            }
        }
    }
}
