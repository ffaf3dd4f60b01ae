/*
 * Lets the user choose the A and B source channels for one calculated-channel row of the current
 * instrument, reading and writing the shared Global tables. On load the form takes the instrument
 * index and its row from Global, sets fonts and captions, and hides channel B for some channel
 * types. It then fills both drop-down lists and preselects the strings already stored for that
 * row. Pressing OK parses the chosen text and writes it back into the same Global row, so the form
 * must have loaded before OK can store anything.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


namespace DAQ_Data_Logger
{
    public partial class ComputerChannelSetect : Form
    {
        /// <summary>
        /// Instrument index captured at load; OkButton_Click uses it as well, so both handlers
        /// address the same Global row.
        /// </summary>
        int index;
        public ComputerChannelSetect()
        {
            InitializeComponent();
        }


        private void ComputerChannelSetect_Load(object sender, EventArgs e)
        {
            int a, s;

            // The row being edited is Global.ScanMeasureMoreRowIndex[index], looked up again at
            // each access rather than cached.
            index = Global.ScanMeasureMoreInstrumentIndex;

            MinimizeBox = false;
            MaximizeBox = false;


            // Cases 1 and 2 swap in other fonts and captions; any other value falls back to the
            // Arial set and English text.
            switch (Global.Languare)
            {
                case 1:
                    this.Font = Global.myFontCHT_9_75;
                    ChannelALabel.Font = Global.myFontCHT_9_75;
                    ChannelBLabel.Font = Global.myFontCHT_9_75;
                    OkButton.Font = Global.myFontCHT_9_75;
                    CancelButton.Font = Global.myFontCHT_9_75;
                    
                    Text = "通道設定 - CH " + Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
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

                    Text = "通道设定 - CH " + Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                    ChannelALabel.Text = "通道 A";
                    ChannelBLabel.Text = "通道 B";
                    OkButton.Text = "确定";
                    CancelButton.Text = "取消";
                    break;
                default:
                    this.Font = Global.myFontArial_9_75;
                    ChannelALabel.Font = Global.myFontArial_9_75;
                    ChannelBLabel.Font = Global.myFontArial_9_75;
                    OkButton.Font = Global.myFontArial_9_75;
                    CancelButton.Font = Global.myFontArial_9_75;

                    Text = "Channel Select - CH " + Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                    ChannelALabel.Text = "Channel A";
                    ChannelBLabel.Text = "Channel B";
                    OkButton.Text = "Ok";
                    CancelButton.Text = "Cancel";
                    break;
            }


            // Only these four Type values hide channel B; the OK handler then accepts the choice
            // without a parsable channel B.
            switch (Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.Type)
            {
                case MeasurementType.ReadHourMin:
                case MeasurementType.ReadHourMinSec:
                case MeasurementType.ReadHour:
                case MeasurementType.ReadHourMin_Max:
                    ChannelBLabel.Visible = false;
                    ChannelBComboBox.Visible = false;
                    break;
            }


            // Both lists are cleared first so reopening the form does not duplicate entries; they
            // always receive identical items.
            ChannelAComboBox.Items.Clear();
            ChannelBComboBox.Items.Clear();

            // With no entries in the computer list, each list holds only "NONE", which fails to
            // parse on OK, so nothing is stored.
            if (Global.ComputerListTotalCount[index] > 0)
            {
                for (a = 0; a < Global.ComputerListTotalCount[index]; a++)
                {
                    ChannelAComboBox.Items.Add(Global.ComputerList[index, a].Channel.ToLowerInvariant());
                    ChannelBComboBox.Items.Add(Global.ComputerList[index, a].Channel.ToLowerInvariant());
                }


                // Scan channels are offered as extra sources only when this instrument's
                // MasterVersion is at least 1.02 or DemoTest is set.
                if (Global.MasterVersion[index] >= 1.02 || Global.DemoTest)
                {
                    for (s = 0; s < Global.ScanSlot4TotalChannel[index]; s++)
                    {
                        if (Global.ScanSlot4ChannelParameter[index, s].CH_On)
                        {
                            // Only enabled rows that come before the edited row are offered; for
                            // row index 3, rows 0, 1 and 2 qualify when CH_On is set.
                            if (s < Global.ScanMeasureMoreRowIndex[index])
                            {
                                ChannelAComboBox.Items.Add(Global.ScanSlot4ChannelParameter[index, s].CardNumberStr.ToLowerInvariant());
                                ChannelBComboBox.Items.Add(Global.ScanSlot4ChannelParameter[index, s].CardNumberStr.ToLowerInvariant());
                            }
                        }
                    }
                }


                // Setting Text on a DropDownList selects the item whose text matches the stored
                // string, restoring the earlier choice.
                ChannelAComboBox.Text = Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.ChannelAStr;
                ChannelBComboBox.Text = Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.ChannelBStr;


            }
            else
            {
                ChannelAComboBox.Items.Add("NONE");
                ChannelBComboBox.Items.Add("NONE");

                ChannelAComboBox.SelectedIndex = 0;
                ChannelBComboBox.SelectedIndex = 0;
            }

            CancelButton.Focus();
        
        }

     

        private void OkButton_Click(object sender, EventArgs e)
        {
            
            int channelA, channelB;
            // Channel B is parsed up front so that its result can both gate the store below and
            // decide whether ChannelB is written.
            bool channelBValid = int.TryParse(ChannelBComboBox.Text, System.Globalization.NumberStyles.Integer, new System.Globalization.CultureInfo("en-US"), out channelB);
            // Storing also requires ScanChannelEnableListStringCount for this instrument to be
            // positive; an item such as "5" parses to 5, while non-numeric text leaves every field
            // unchanged.
            if (Global.ScanChannelEnableListStringCount[index] > 0 &&
                int.TryParse(ChannelAComboBox.Text, System.Globalization.NumberStyles.Integer, new System.Globalization.CultureInfo("en-US"), out channelA) &&
                (channelBValid || !ChannelBComboBox.Visible))
            {
                // Clearing Init and saving the raw strings lets the next load preselect the same
                // items.
                Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.Init = false;
                Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.ChannelAStr = ChannelAComboBox.Text;
                Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.ChannelBStr = ChannelBComboBox.Text;

                // Channel A, and channel B when it is shown, must parse as whole numbers for
                // anything to be stored; a hidden channel B is stored only when its text parses.
                Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.ChannelA =
                     channelA;
                if (channelBValid)
                    Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ComputerCHPara.ChannelB =
                        channelB;

            }
        }

    }

    /// <summary>
    /// Calculated channel types (ComputerCHPara.Type) that read channel A only: 1/A, A*A, SQRT(A)
    /// and 5TH Order(A), the types written with a NULL channel B (Form1.WriteHeaderString2.cs).
    /// </summary>
    public static class MeasurementType
    {
        /// <summary>
        /// These values are compared against ComputerCHPara.Type in the Load switch to decide when
        /// channel B is hidden.
        /// </summary>
        public const int ReadHourMin = 4;
        public const int ReadHourMinSec = 5;
        public const int ReadHour = 6;
        public const int ReadHourMin_Max = 12;
    }
}
