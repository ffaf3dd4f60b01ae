/*
 * Shows the alarm state of one scan channel in a small window that stays on top. The user picks a
 * connected instrument and then one of its channels. The channel's text is matched against
 * Global.ScanChannelEnableListString to find AlarmChannelIndex, which the Paint handler uses to
 * read the measured value, the alarm value and the alarm state from
 * Global.ScanChannelListParameter. A timer keeps invalidating the picture box, so each Paint
 * redraws a circle, fills it red when the channel has tripped, and refreshes both labels. While
 * the index is -1, Paint shows dashes and retries the lookup.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    public partial class AlarmDisplay : Form
    {
        public AlarmDisplay()
        {
            InitializeComponent();
        }
      
   
        /// <summary>
        /// Channel text as shown in the list, such as "203"; it is the key matched against the scan
        /// enable list.
        /// </summary>
        string AlarmChannelString;
        /// <summary>
        /// Numeric form of AlarmChannelString, used only to work out the slot.
        /// </summary>
        int AlarmChannel;
        /// <summary>
        /// Position of the channel in the second dimension of the Global scan arrays, or -1 while
        /// no match has been found.
        /// </summary>
        int AlarmChannelIndex;
        /// <summary>
        /// Slot number 1 to 4 worked out from the channel's number range, or -1 when the number
        /// falls outside every range.
        /// </summary>
        int AlarmSlotIndex;

        /// <summary>
        /// Parses the selected item's text and subtracts one to get a zero-based instrument index,
        /// so "3" gives 2.
        /// </summary>
        private int SelectedInstrumentIndex()
        {
            return Convert.ToInt32(InstrumentComboBox.SelectedItem, new System.Globalization.CultureInfo("en-US")) - 1;
        }
           /// <summary>
           /// Runs on every invalidate, from the timer, from selection changes, and from moves or
           /// resizes.
           /// </summary>
           private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            int PictureBoxLeft;
            int PictureBoxTop;
            int PictureBoxWidth;
            int PictureBoxHeight;
               
			int i;
            Boolean TripFlag;
            StringFormat drawFormat;
            System.Drawing.Pen myPen;
            System.Drawing.SolidBrush myBrush;
            TripFlag = false;
            drawFormat = new System.Drawing.StringFormat();
           
            int FormHeight = this.Size.Height;
            int FormWidth = this.Size.Width;

            PictureBoxHeight = this.DisplayPictureBox.Size.Height;
            PictureBoxWidth = this.DisplayPictureBox.Size.Width;
 
             // Fits a square into the picture box, centred along the longer side. Its side is one
             // pixel less than the shorter dimension so the outline's right and bottom edges stay
             // visible. For the designer size 131x129: left = (131-129)/2 = 1, top = 0, side =
             // 128.
             if (PictureBoxWidth == PictureBoxHeight)
            {
                PictureBoxLeft = 0;
                PictureBoxTop = 0;
                PictureBoxWidth = PictureBoxWidth - 1;
                PictureBoxHeight = PictureBoxHeight - 1;
            }
            else if (PictureBoxWidth > PictureBoxHeight)
            {
                PictureBoxLeft = (PictureBoxWidth - PictureBoxHeight) / 2;
                PictureBoxTop = 0;
                PictureBoxWidth = PictureBoxHeight - 1;
                PictureBoxHeight = PictureBoxHeight - 1;
            }
            else
            {
                PictureBoxLeft = 0;
                PictureBoxTop = (PictureBoxHeight - PictureBoxWidth) / 2;
                PictureBoxWidth = PictureBoxWidth - 1;
                // Width has already been reduced by one here, so both sides become equal.
                PictureBoxHeight = PictureBoxWidth;
            }

            myPen = new System.Drawing.Pen(System.Drawing.Color.Black);
            // Width and height are passed in swapped order, but every branch above makes them
            // equal.
            e.Graphics.DrawEllipse(myPen, PictureBoxLeft, PictureBoxTop, PictureBoxHeight, PictureBoxWidth);

             // Once the channel is resolved, the labels are refreshed from Global on every paint.
             // A null string is shown as dashes.
             if (AlarmChannelIndex != -1)
             {
                 if (Global.ScanChannelListParameter[(SelectedInstrumentIndex()) , AlarmChannelIndex].ValueStrUnit != null)
                 {
                     MeasureValueLabel.Text = Global.ScanChannelListParameter[(SelectedInstrumentIndex()) , AlarmChannelIndex].ValueStrUnit;
                 }
                 else
                 {
                     MeasureValueLabel.Text = "----------";
                 }
                 if (Global.ScanChannelListParameter[(SelectedInstrumentIndex()) , AlarmChannelIndex].AlarmValueStrUnit != null)
                 {
                     AlarmValueLabel.Text = Global.ScanChannelListParameter[(SelectedInstrumentIndex()) , AlarmChannelIndex].AlarmValueStrUnit;
                 }
                 else
                 {
                     AlarmValueLabel.Text = "----------";
                 }
                 // Only the alarm values "1" and "2" count as tripped. Any other value leaves the
                 // circle as an outline only.
                 if (Global.ScanChannelListParameter[(SelectedInstrumentIndex()) , AlarmChannelIndex].Alarm == "1" ||
				  Global.ScanChannelListParameter[(SelectedInstrumentIndex()) , AlarmChannelIndex].Alarm == "2")
                 {
                     TripFlag = true;
                 }

                if (TripFlag == true)
                {
                    myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Red);
                    // Drawn after the outline, so the red fill covers it.
                    e.Graphics.FillEllipse(myBrush, PictureBoxLeft, PictureBoxTop, PictureBoxHeight, PictureBoxWidth);
                }
            }
             else
             {
                 // If the channel is not found in the scan list yet, the lookup is retried on
                 // every paint. A channel enabled later is therefore picked up on the next timer
                 // tick.
                 MeasureValueLabel.Text = "----------";
                 AlarmValueLabel.Text = "----------";

                 for (i = 0; i < 140; i++)
                 {
                     if (Global.ScanChannelEnableListString[(SelectedInstrumentIndex()) , i] == AlarmChannelString)
                     {
                         AlarmChannelIndex = i;
                         break;
                     }
                 }
             }
        }
       
        private void AlarmDisplay_Load(object sender, EventArgs e)
        {
            int i;
            int ChannelNo;
           
            // Starts unresolved, so Paint shows dashes until a channel is matched.
            AlarmChannelIndex  = -1;

            InstrumentComboBox.Items.Clear();
            ChannelComboBox.Items.Clear();

            // Only connected instruments are listed, so the first index into the Global arrays is
            // taken from the selected item's instrument number rather than its list position.
            if (Global.ConnectFlag[0] == true)
            {
                InstrumentComboBox.Items.Add("1");
            }
            if (Global.ConnectFlag[1] == true)
            {
                InstrumentComboBox.Items.Add("2");
            }
            if (Global.ConnectFlag[2] == true)
            {
                InstrumentComboBox.Items.Add("3");
            }
            if (Global.ConnectFlag[3] == true)
            {
                InstrumentComboBox.Items.Add("4");
            }
            // Selecting the first instrument raises InstrumentComboBox_SelectedIndexChanged. That
            // handler builds the channel list and selects its first entry.
            InstrumentComboBox.SelectedIndex = 0;
            // The channel list is cleared and rebuilt here, after the handler has already run.
            ChannelComboBox.Items.Clear();

            if (Global.ScanSlot1TotalChannel[SelectedInstrumentIndex()] > 0)
            {
                for (i = 0; i < Global.ScanSlot1TotalChannel[SelectedInstrumentIndex()]; i++)
                {
                    // Channel numbers are the slot number times 100 plus a one-based position. A
                    // slot with 20 channels gives "101" to "120" for slot 1, or "201" to "220" for
                    // slot 2.
                    ChannelNo = 101 + i;
                    ChannelComboBox.Items.Add(ChannelNo.ToString());
                }
            }

            if (Global.ScanSlot2TotalChannel[SelectedInstrumentIndex()] > 0)
            {
                for (i = 0; i < Global.ScanSlot2TotalChannel[SelectedInstrumentIndex()]; i++)
                {
                    ChannelNo = 201 + i;
                    ChannelComboBox.Items.Add(ChannelNo.ToString());
                }
            }

            if (Global.ScanSlot3TotalChannel[SelectedInstrumentIndex()] > 0)
            {
                for (i = 0; i < Global.ScanSlot3TotalChannel[SelectedInstrumentIndex()]; i++)
                {
                    ChannelNo = 301 + i;
                    ChannelComboBox.Items.Add(ChannelNo.ToString());
                }
            }

            if (Global.ScanSlot4TotalChannel[SelectedInstrumentIndex()] > 0)
            {
                for (i = 0; i < Global.ScanSlot4TotalChannel[SelectedInstrumentIndex()]; i++)
                {
                    ChannelNo = 401 + i;
                    ChannelComboBox.Items.Add(ChannelNo.ToString());
                }
            }
           
            ChannelComboBox.Font = Global.myFontArial_9;
            InstrumentComboBox.Font = Global.myFontArial_9;
            this.Font = Global.myFontArial_9;
            // This placeholder title stays until a channel is chosen, which sets the real title.
            this.Text = "Alarm - XXX";
            // The window opens with no channel selected in the box.
            ChannelComboBox.SelectedIndex = -1;
        }

        /// <summary>
        /// The picture box is anchored on all sides and resizes with the form, so it is repainted
        /// to recentre the circle.
        /// </summary>
        private void AlarmDisplay_SizeChanged(object sender, EventArgs e)
        {
            DisplayPictureBox.Invalidate();
        }

        private void AlarmDisplay_Move(object sender, EventArgs e)
        {
            DisplayPictureBox.Invalidate();
        }

        /// <summary>
        /// An empty selection makes AlarmChannelIndex -1. Otherwise the title, the slot and the
        /// index are recomputed from the channel text.
        /// </summary>
        private void ChannelComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            AlarmChannelString = ChannelComboBox.Text;
           
            if (((AlarmChannelString != null) && (AlarmChannelString != "")))
            {
                AlarmChannel = Convert.ToInt32(AlarmChannelString, new System.Globalization.CultureInfo("en-US"));
                // Values 1 and 2 choose a traditional and a simplified Chinese title with matching
                // fonts. Any other value uses the English title.
                switch (Global.Languare)
                {
                    case 1:
                        this.Font = Global.myFontCHT_9;
                        this.Text = "警報 - " + AlarmChannelString;
                        break;
                    case 2:
                        this.Font = Global.myFontCHS_9;
                        this.Text = "警报 - " + AlarmChannelString;
                        break;
                    default:
                        this.Font = Global.myFontArial_9;
                        this.Text = "Alarm - " + AlarmChannelString;
                        break;
                }
                AlarmSlotIndex = -1;
                // Slots 1 to 3 accept up to 40 channels and slot 4 up to 20. For example, 215
                // gives slot 2, while 150 or 421 leave -1.
                if ((AlarmChannel >= 101) && (AlarmChannel <= 140))
                {
                    AlarmSlotIndex = 1;
                }
                else if ((AlarmChannel >= 201) && (AlarmChannel <= 240))
                {
                    AlarmSlotIndex = 2;
                }
                else if ((AlarmChannel >= 301) && (AlarmChannel <= 340))
                {
                    AlarmSlotIndex = 3;
                }
                else if ((AlarmChannel >= 401) && (AlarmChannel <= 420))
                {
                    AlarmSlotIndex = 4;
                }

                // The index is found by matching text in the selected instrument's enable list,
                // not computed from the channel number. It therefore follows the order of the scan
                // list and stays -1 when the channel is not listed.
                AlarmChannelIndex = -1;
                for (int i = 0; i < 140; i++)
                {
                    if (Global.ScanChannelEnableListString[(SelectedInstrumentIndex()) , i] == AlarmChannelString)
                    {
                        AlarmChannelIndex = i;
                        break;
                    }
                }
            }
            else
            {
                AlarmChannelIndex = -1;
            }
            // Repaints at once instead of waiting for the next timer tick.
            this.DisplayPictureBox.Invalidate();
        }

        /// <summary>
        /// The designer sets the interval to 50 ms. The labels and the fill therefore track the
        /// Global values about twenty times a second.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.DisplayPictureBox.Invalidate();
        }

        /// <summary>
        /// Changing the instrument rebuilds the channel list and clears the resolved index.
        /// </summary>
        private void InstrumentComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i;
            int ChannelNo;

            ChannelComboBox.Items.Clear();
            AlarmChannelIndex = -1;

            if (Global.ScanSlot1TotalChannel[SelectedInstrumentIndex()] > 0)
            {
                for (i = 0; i < Global.ScanSlot1TotalChannel[SelectedInstrumentIndex()]; i++)
                {
                    ChannelNo = 101 + i;
                    ChannelComboBox.Items.Add(ChannelNo.ToString());
                }
            }

            if (Global.ScanSlot2TotalChannel[SelectedInstrumentIndex()] > 0)
            {
                for (i = 0; i < Global.ScanSlot2TotalChannel[SelectedInstrumentIndex()]; i++)
                {
                    ChannelNo = 201 + i;
                    ChannelComboBox.Items.Add(ChannelNo.ToString());
                }
            }

            if (Global.ScanSlot3TotalChannel[SelectedInstrumentIndex()] > 0)
            {
                for (i = 0; i < Global.ScanSlot3TotalChannel[SelectedInstrumentIndex()]; i++)
                {
                    ChannelNo = 301 + i;
                    ChannelComboBox.Items.Add(ChannelNo.ToString());
                }
            }

            if (Global.ScanSlot4TotalChannel[SelectedInstrumentIndex()] > 0)
            {
                for (i = 0; i < Global.ScanSlot4TotalChannel[SelectedInstrumentIndex()]; i++)
                {
                    ChannelNo = 401 + i;
                    ChannelComboBox.Items.Add(ChannelNo.ToString());
                }
            }

            // Selecting the first channel raises ChannelComboBox_SelectedIndexChanged, which
            // resolves its index. With no channels, nothing is selected and the index stays -1.
            if (ChannelComboBox.Items.Count > 0)
            {
                ChannelComboBox.SelectedIndex = 0;
            }
        }
    }
}
