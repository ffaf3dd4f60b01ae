/*
 * Saves and restores the channel setup of every slot of the connected instruments, as a
 * binary-serialized list of SlotParameter records. SaveParameter takes one record per slot of each
 * connected instrument from the Global slot arrays. LoadParameter writes records back only where
 * the instrument is connected and holds the same card model. It then has the slot tables redrawn
 * and gives one warning for whatever was left out. timer8_Tick runs this once on the file kept
 * from the last session and, when everything loaded, rebuilds each connected instrument's channel
 * list. Global.LoadParameterFlag is set for the length of that load.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        #region Parameter file (.sav)
        /// <summary>
        /// Channel setup of one slot of one instrument, as a parameter file keeps it.
        /// </summary>
        [Serializable]
        private class SlotParameter
        {
            /// <summary>
            /// Instrument index 0 to 3, as Global.ConnectFlag uses it.
            /// </summary>
            public int Instrument;
            /// <summary>
            /// Slot index 0 to 3, choosing which Global slot array the channels go back into.
            /// </summary>
            public int Slot;
            /// <summary>
            /// Card model the slot held when saved; a load compares it with the instrument's
            /// current card.
            /// </summary>
            public int CardModel;
            /// <summary>
            /// Channel setups in channel order, never longer than the slot array's channel width.
            /// </summary>
            public ScanChannelParameter[] Channels;
        }

        /// <summary>
        /// The slot arrays in slot order, typed as Array so one loop can reach them by slot number;
        /// each is indexed [instrument, channel].
        /// </summary>
        private Array[] SlotParameterArrays()
        {
            return new Array[] { Global.ScanSlot1ChannelParameter, Global.ScanSlot2ChannelParameter, Global.ScanSlot3ChannelParameter, Global.ScanSlot4ChannelParameter };
        }

        /// <summary>
        /// Card models indexed [slot][instrument], the reverse of the slot arrays' order.
        /// </summary>
        private int[][] SlotCardModels()
        {
            return new int[][] { Global.ScanSlot1CardModel, Global.ScanSlot2CardModel, Global.ScanSlot3CardModel, Global.ScanSlot4CardModel };
        }

        /// <summary>
        /// Writes the channel setup of every slot of every connected instrument to the file.
        /// </summary>
        private void SaveParameter(string fileName)
        {
            Array[] slotParameter = SlotParameterArrays();
            int[][] slotCardModel = SlotCardModels();
            int[][] slotTotalChannel = { Global.ScanSlot1TotalChannel, Global.ScanSlot2TotalChannel, Global.ScanSlot3TotalChannel, Global.ScanSlot4TotalChannel };
            List<SlotParameter> slots = new List<SlotParameter>();

            // A disconnected instrument adds no record, so a later load finds nothing for it.
            for (int index = 0; index < 4; index++)
            {
                for (int slot = 0; (slot < 4) && Global.ConnectFlag[index]; slot++)
                {
                    SlotParameter setup = new SlotParameter { Instrument = index, Slot = slot, CardModel = slotCardModel[slot][index] };
                    // Capped at the slot array's second dimension so GetValue stays inside it. A
                    // slot reporting 0 channels saves an empty array but still keeps its card
                    // model.
                    setup.Channels = new ScanChannelParameter[Math.Min(slotTotalChannel[slot][index], slotParameter[slot].GetLength(1))];
                    for (int ch = 0; ch < setup.Channels.Length; ch++)
                    {
                        setup.Channels[ch] = (ScanChannelParameter)slotParameter[slot].GetValue(index, ch);
                    }
                    slots.Add(setup);
                }
            }
            // FileMode.Create replaces an existing file; errors are not caught here and pass to
            // the caller.
            using (FileStream file = new FileStream(fileName, FileMode.Create))
            {
                new BinaryFormatter().Serialize(file, slots);
            }
        }

        /// <summary>
        /// Reads a file written by SaveParameter into the channel setup of the connected
        /// instruments and redraws their slot tables. A slot is loaded only when the instrument
        /// holds the same card model in it as the file. Returns false when all went in, true when
        /// some slot was left out (after telling the user).
        /// </summary>
        private bool LoadParameter(string fileName)
        {
            Array[] slotParameter = SlotParameterArrays();
            int[][] slotCardModel = SlotCardModels();
            bool[] instrumentLoad = new bool[4];
            bool skipped = false;
            List<SlotParameter> slots;

            using (FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                // The file has to hold a List<SlotParameter>; anything else fails the cast and
                // throws to the caller.
                slots = (List<SlotParameter>)new BinaryFormatter().Deserialize(file);
            }
            foreach (SlotParameter setup in slots)
            {
                // A record counts as skipped when its instrument is now disconnected or its slot
                // holds a different card; no channel is compared one by one.
                if (Global.ConnectFlag[setup.Instrument] && (slotCardModel[setup.Slot][setup.Instrument] == setup.CardModel))
                {
                    instrumentLoad[setup.Instrument] = true;
                    // Channels past the saved count keep their current setup.
                    for (int ch = 0; ch < setup.Channels.Length; ch++)
                    {
                        slotParameter[setup.Slot].SetValue(setup.Channels[ch], setup.Instrument, ch);
                    }
                }
                else
                {
                    skipped = true;
                }
            }

            // An edit still open in a slot table (a ticked box not yet left) would keep its own
            // value over the loaded one, so it is ended first.
            foreach (DataGridView grid in new DataGridView[] { Slot1dataGridView1, Slot2dataGridView1, Slot3dataGridView1, Slot4dataGridView1, Slot1dataGridView2, Slot2dataGridView2, Slot3dataGridView2, Slot4dataGridView2, Slot1dataGridView3, Slot2dataGridView3, Slot3dataGridView3, Slot4dataGridView3, Slot1dataGridView4, Slot2dataGridView4, Slot3dataGridView4, Slot4dataGridView4 })
            {
                grid.EndEdit();
            }

            // The slot tables of each loaded instrument show the loaded setup.
            if (instrumentLoad[0])
            {
                // All four slot tables of the instrument are redrawn, including a slot whose
                // record was skipped.
                this.Invoke(new ScanSlot1ChannelParameterRecoveryHandler(ScanSlot1ChannelParameterRecovery1), new object[] { true });
                this.Invoke(new ScanSlot2ChannelParameterRecoveryHandler(ScanSlot2ChannelParameterRecovery1), new object[] { true });
                this.Invoke(new ScanSlot3ChannelParameterRecoveryHandler(ScanSlot3ChannelParameterRecovery1), new object[] { true });
                this.Invoke(new ScanSlot4ChannelParameterRecoveryHandler(ScanSlot4ChannelParameterRecovery1), new object[] { true });
            }
            if (instrumentLoad[1])
            {
                this.Invoke(new ScanSlot1ChannelParameterRecoveryHandler(ScanSlot1ChannelParameterRecovery2), new object[] { true });
                this.Invoke(new ScanSlot2ChannelParameterRecoveryHandler(ScanSlot2ChannelParameterRecovery2), new object[] { true });
                this.Invoke(new ScanSlot3ChannelParameterRecoveryHandler(ScanSlot3ChannelParameterRecovery2), new object[] { true });
                this.Invoke(new ScanSlot4ChannelParameterRecoveryHandler(ScanSlot4ChannelParameterRecovery2), new object[] { true });
            }
            if (instrumentLoad[2])
            {
                this.Invoke(new ScanSlot1ChannelParameterRecoveryHandler(ScanSlot1ChannelParameterRecovery3), new object[] { true });
                this.Invoke(new ScanSlot2ChannelParameterRecoveryHandler(ScanSlot2ChannelParameterRecovery3), new object[] { true });
                this.Invoke(new ScanSlot3ChannelParameterRecoveryHandler(ScanSlot3ChannelParameterRecovery3), new object[] { true });
                this.Invoke(new ScanSlot4ChannelParameterRecoveryHandler(ScanSlot4ChannelParameterRecovery3), new object[] { true });
            }
            if (instrumentLoad[3])
            {
                this.Invoke(new ScanSlot1ChannelParameterRecoveryHandler(ScanSlot1ChannelParameterRecovery4), new object[] { true });
                this.Invoke(new ScanSlot2ChannelParameterRecoveryHandler(ScanSlot2ChannelParameterRecovery4), new object[] { true });
                this.Invoke(new ScanSlot3ChannelParameterRecoveryHandler(ScanSlot3ChannelParameterRecovery4), new object[] { true });
                this.Invoke(new ScanSlot4ChannelParameterRecoveryHandler(ScanSlot4ChannelParameterRecovery4), new object[] { true });
            }

            // One warning covers every skipped slot of every instrument.
            if (skipped)
            {
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show("參數檔的卡片與儀器不符，不符的插槽未載入", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case 2:
                        MessageBox.Show("参数档的卡片与仪器不符，不符的插槽未载入", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    default:
                        MessageBox.Show("The cards in the parameter file do not match the instrument; the slots that differ were not loaded", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                }
            }
            // true means a partial load: whatever matched is already applied and shown.
            return skipped;
        }

        /// <summary>
        /// Loads the parameter file that the program saved when it last closed
        /// (LastParameter.sav in the same folder as Form1_FormClosing writes it). Runs once per
        /// start of timer8.
        /// </summary>
        private void timer8_Tick(object sender, EventArgs e)
        {
            string fileName;

            // Disabled first, so the load runs once even though it can show dialogs.
            timer8.Enabled = false;
            // Without a vendor name the program's default folder name is used; timer6_Tick and
            // timer7_Tick pick their save folder by the same rule.
            if (Global.VendorName[0] == null)
            {
                fileName = Global.PersonalFilePath[0] + "\\PelneTra\\DAQ-Data Logger\\Parameter\\LastParameter.sav";
            }
            else
            {
                fileName = Global.PersonalFilePath[0] + "\\" + Global.VendorName[0] + "\\DAQ-Data Logger\\Parameter\\LastParameter.sav";
            }
            // A missing file is passed over silently, and LoadParameterFlag is left untouched.
            if (!File.Exists(fileName))
            {
                return;
            }
            try
            {
                // Held for the whole load and cleared after it, also after an error, since the
                // catch below does not return.
                Global.LoadParameterFlag = true;
                // Channel lists are rebuilt only when nothing was skipped; after a partial load
                // they stay as they were.
                if (LoadParameter(fileName) == false)
                {
                    if (Global.ConnectFlag[0])
                    {
                        this.Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString1), new object[] { true });
                    }
                    if (Global.ConnectFlag[1])
                    {
                        this.Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString2), new object[] { true });
                    }
                    if (Global.ConnectFlag[2])
                    {
                        this.Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString3), new object[] { true });
                    }
                    if (Global.ConnectFlag[3])
                    {
                        this.Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString4), new object[] { true });
                    }
                    Global.LanguareRefreshOnceFlag = true;
                }
            }
            catch (Exception ex)
            {
                // Any read, cast or redraw error is shown with the English caption, whatever the
                // language setting.
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Global.LoadParameterFlag = false;
        }
        #endregion
    }
}
