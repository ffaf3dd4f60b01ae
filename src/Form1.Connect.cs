using System;
using System.Globalization;
using System.Windows.Forms;
using NationalInstruments.VisaNS;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        #region 連線 System > Connect
        /// <summary>
        /// System > Connect. In demo mode (setting DemoTest) instrument 1 connects at once with the
        /// cards last saved for it. Otherwise the interface search dialog lists the instruments
        /// found, the user assigns up to four of them, and each assigned one gets its session
        /// (InitVISASession), its identity and the names of the cards in its slots. The first-connect
        /// pass of timer2 then turns the card names into card models and fills the instrument's tab.
        /// An instrument that was connected and is no longer assigned is disconnected. When the
        /// dialog ends with nothing assigned, nothing changes.
        /// </summary>
        private void connectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool connectedBefore;
            int index;

            try
            {
                Global.DemoTest = Properties.Settings.Default.DemoTest;
                if (Global.DemoTest)
                {
                    // The simulated cards are the ones saved at the last exit with an instrument.
                    Global.Slot1SimModuleModel[0] = Properties.Settings.Default.Instrument1Slot1CardModel;
                    Global.Slot2SimModuleModel[0] = Properties.Settings.Default.Instrument1Slot2CardModel;
                    Global.Slot3SimModuleModel[0] = Properties.Settings.Default.Instrument1Slot3CardModel;
                    SetConnectFlags(0);
                    Global.LanguareRefreshOnceFlag = true;
                    return;
                }

                InterfaceAutoSearch interfaceAutoSearch = new InterfaceAutoSearch();
                interfaceAutoSearch.ShowDialog(this);
                interfaceAutoSearch.Dispose();

                if ((Global.InterfaceAutoResourceName[0] == null) && (Global.InterfaceAutoResourceName[1] == null) &&
                    (Global.InterfaceAutoResourceName[2] == null) && (Global.InterfaceAutoResourceName[3] == null))
                {
                    return;
                }

                Global.InstrumentLastNameAllOk = true;
                for (index = 0; index < 4; index++)
                {
                    connectedBefore = Global.ConnectFlag[index];
                    Global.ConnectFlag[index] = false;
                    Global.ProductModelOkFlag[index] = false;
                    Global.ResourceName[index] = Global.InterfaceAutoResourceName[index];
                    Global.ResourceNameIndex[index] = Global.InterfaceAutoResourceNameIndex[index];
                    InitVISASession(index);

                    if (Global.ResourceNameOk[index])
                    {
                        try
                        {
                            IdentifyInstrument(index);
                            SetConnectFlags(index);
                        }
                        catch (VisaException ex)
                        {
                            Global.ResourceNameOk[index] = false;
                            ShowConnectError(ex.Message);
                        }
                    }

                    // Instrument names match the ones kept at the last exit: the last parameters
                    // are asked for once the instruments are configured (timer2, timer8).
                    Global.InstrumentLastNameOk[index] = Global.ConnectFlag[index] && (Global.ResourceName[index] == Global.InstrumentLastNameString[index]);
                    if (Global.ConnectFlag[index] && !Global.InstrumentLastNameOk[index])
                    {
                        Global.InstrumentLastNameAllOk = false;
                    }

                    if (connectedBefore && !Global.ConnectFlag[index])
                    {
                        Global.FirstDisConnectFlag[index] = true;
                    }
                }
                Global.InstrumentLastNameAllOk = Global.InstrumentLastNameAllOk && (Global.ConnectFlag[0] || Global.ConnectFlag[1] || Global.ConnectFlag[2] || Global.ConnectFlag[3]);
                Global.InstrumentLastParameterFlag = Global.InstrumentLastNameAllOk;
                Global.LanguareRefreshOnceFlag = true;
            }
            catch (Exception ex)
            {
                ShowConnectError(ex.Message);
            }
        }

        /// <summary>
        /// Marks instrument index as connected: timer2's first-connect pass sets its card models and
        /// tab, the slot grids are rebuilt for the new cards and the monitor channel list is renewed.
        /// </summary>
        private void SetConnectFlags(int index)
        {
            Global.ConnectFlag[index] = true;
            Global.FirstConnectFlag[index] = true;
            Global.ScanSlot1ChannelRefreshOnceFlag[index] = true;
            Global.ScanSlot2ChannelRefreshOnceFlag[index] = true;
            Global.ScanSlot3ChannelRefreshOnceFlag[index] = true;
            Global.ScanSlot4ChannelRefreshOnceFlag[index] = true;
            Global.ScanMonitorChannelListRefreshFlag[index] = true;
        }

        /// <summary>
        /// Asks instrument index for its identity (*IDN?: vendor, model, serial, firmware) and for
        /// the card in each of its three slots (:syst:ctyp? 100, 200, 300: vendor, model, serial,
        /// version). The model must begin with one of Global.AutoSearchModel for
        /// ProductModelOkFlag.
        /// </summary>
        private void IdentifyInstrument(int index)
        {
            string[] field;
            double version;
            string[][] slotModelName = { Global.Slot1ModelNameString, Global.Slot2ModelNameString, Global.Slot3ModelNameString };
            string[][] slotSerialNumber = { Global.Slot1ModelSerialNumberString, Global.Slot2ModelSerialNumberString, Global.Slot3ModelSerialNumberString };
            string[][] slotVersion = { Global.Slot1ModelVersionString, Global.Slot2ModelVersionString, Global.Slot3ModelVersionString };

            Global.IDNString[index] = mbSession[index].Query("*IDN?\n").Replace("\r", "").Replace("\n", "");
            field = (Global.IDNString[index] + ",,,").Split(',');
            Global.VendorName[index] = field[0].Trim();
            Global.ProductName[index] = field[1].Trim();
            Global.ProductSerialNumber[index] = field[2].Trim();
            Global.MasterVersionString[index] = field[3].Trim();
            if (double.TryParse(Global.MasterVersionString[index], NumberStyles.Float, new CultureInfo("en-US"), out version))
            {
                Global.MasterVersion[index] = version;
            }

            for (int model = 0; model < Global.AutoSearchModel.Length; model++)
            {
                if (Global.ProductName[index].StartsWith(Global.AutoSearchModel[model], StringComparison.CurrentCultureIgnoreCase))
                {
                    Global.ProductModelOkFlag[index] = true;
                    Global.ProductModel[index] = model;
                }
            }

            // Interface type from the resource name, e.g. " (USB0)" for "USB0::...::INSTR".
            Global.InterfaceTypeString[index] = " (" + Global.ResourceName[index].Split(':')[0] + ")";

            for (int slot = 0; slot < 3; slot++)
            {
                field = (mbSession[index].Query(":syst:ctyp? " + ((slot + 1) * 100).ToString(new CultureInfo("en-US")) + "\n").Replace("\r", "").Replace("\n", "") + ",,,").Split(',');
                slotModelName[slot][index] = field[1].Trim();
                slotSerialNumber[slot][index] = field[2].Trim();
                slotVersion[slot][index] = field[3].Trim();
            }
        }
        #endregion

        #region VISA Session
        /// <summary>
        /// Opens the session of instrument index on Global.ResourceName[index], closing the one it
        /// had; ResourceNameOk tells whether it opened. With no resource name the instrument is left
        /// without a session. The scan jobs call this after VISA errors to talk to it again.
        /// </summary>
        private void InitVISASession(int index)
        {
            Global.ResourceNameOk[index] = false;
            try
            {
                if (mbSession[index] != null)
                {
                    mbSession[index].Dispose();
                    mbSession[index] = null;
                }
                if (Global.ResourceName[index] != null)
                {
                    mbSession[index] = new MessageBasedSession(Global.ResourceName[index]);
                    mbSession[index].Timeout = Global.VisaTimeOut;
                    if (Global.VisaDeviceClearFlag)
                    {
                        mbSession[index].Clear();
                    }
                    Global.ResourceNameOk[index] = true;
                }
            }
            catch (VisaException ex)
            {
                ShowConnectError(ex.Message);
            }
        }

        private void ShowConnectError(string message)
        {
            switch (Global.Languare)
            {
                case 1:
                    MessageBox.Show(message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case 2:
                    MessageBox.Show(message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                default:
                    MessageBox.Show(message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
        }
        #endregion
    }
}
