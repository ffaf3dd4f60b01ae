/*
 * Handles the Save and Load parameter menu commands. Each one proceeds only when a product model
 * is recognised or demo mode is on, connection 0 is up and none of the four scan flags is set. It
 * then builds the Parameter folder path and shows a file dialog that lists only .sav files. Save
 * creates that folder if it is missing and passes the chosen path to SaveParameter. Load passes it
 * to LoadParameter while Global.LoadParameterFlag is true, then rebuilds the channel list of each
 * connected device. Each message box, whether for success, refusal or a caught exception, is
 * followed by FormTopMost called with true and then false.
 */
using System;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Saves the current parameters to a .sav file the user picks. The checks are nested so
        /// that each failed condition shows its own message: no model and no demo, then not
        /// connected, then a scan running.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string Str = null;
            string PathStr = null;

            // The single | evaluates both flags, which has no side effect here because both are
            // plain booleans. Demo mode skips the model check but not the connection check below.
            if ((Global.ProductModelOkFlag[0]) | (Global.DemoTest))
            {
                if (Global.ConnectFlag[0])
                {
                    // All four scan flags must be clear, although only connection 0 is checked
                    // above. For example, a scan running on index 2 still blocks saving.
                    if ((!Global.ScanStartFlag[0]) && (!Global.ScanStartFlag[1]) && (!Global.ScanStartFlag[2]) && (!Global.ScanStartFlag[3]))
                    {
                        try
                        {
                            // Folder layout is <documents>\<vendor>\DAQ-Data Logger\Parameter\,
                            // with the trailing backslash kept. Demo mode always uses the DAQ-Demo
                            // folder. A null vendor name falls back to PelneTra. An empty vendor
                            // name is not null, so it would produce a doubled backslash.
                            if (Global.DemoTest)
                            {
                                PathStr = Global.PersonalFilePath[0] + "\\" + @"DAQ-Demo\DAQ-Data Logger" + "\\" + @"Parameter\";
                            }
                            else if (Global.VendorName[0] == null)
                            {
                                PathStr = Global.PersonalFilePath[0] + "\\" + "PelneTra" + @"\DAQ-Data Logger" + "\\" + @"Parameter\";
                            }
                            else
                            {
                                PathStr = Global.PersonalFilePath[0] + "\\" + Global.VendorName[0] + @"\DAQ-Data Logger" + "\\" + @"Parameter\";
                            }

                            // CreateDirectory also creates any missing parent folders. This means
                            // a first save under a new vendor folder works without any setup.
                            if (!System.IO.Directory.Exists(PathStr))
                            {
                                System.IO.Directory.CreateDirectory(PathStr);
                            }

                            saveFileDialog1.InitialDirectory = PathStr;
                            // The DialogResult is never read. Clearing the name first means a
                            // cancelled dialog leaves FileName empty, which the check below
                            // depends on, instead of reusing the name from an earlier save.
                            saveFileDialog1.FileName = null;
                            saveFileDialog1.Filter = "SAV files (*.sav)|*.sav";
                            saveFileDialog1.Title = "Save File";
                            saveFileDialog1.ShowDialog();

                            // An empty name means the user cancelled. In that case nothing is
                            // written and no message appears.
                            if (saveFileDialog1.FileName != "")
                            {
                                Str = saveFileDialog1.FileName;
                                SaveParameter(Str);
                                // Any value other than 1 or 2 falls to the default English text,
                                // including 0 and values out of range. The same three-way choice
                                // appears for every message in both handlers.
                                switch (Global.Languare)
                                {
                                    default:
                                        MessageBox.Show("Save Parameter Ok", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        break;
                                    case 1:
                                        MessageBox.Show("儲存參數完成", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        break;
                                    case 2:
                                        MessageBox.Show("储存参数完成", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        break;
                                }
                                // Every message box in both handlers is followed by this same pair
                                // of calls, true first and then false. Invoke runs them in that
                                // order and waits for each one to finish.
                                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                            }
                        }
                        catch (Exception ex)
                        {
                            // This catch reports any exception from building the path, creating
                            // the folder, showing the dialog or SaveParameter, using only the
                            // exception's message. A permission error on the folder is one
                            // example.
                            MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                        }
                    }
                    else
                    {
                        // This is reached when at least one of the four scan flags is set.
                        switch (Global.Languare)
                        {
                            default:
                                MessageBox.Show("Please Stop Measuring", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            case 1:
                                MessageBox.Show("請先停止測量", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            case 2:
                                MessageBox.Show("请先停止测量", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                        }
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }
                }
                else
                {
                    switch (Global.Languare)
                    {
                        default:
                            MessageBox.Show("Please Connect", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 1:
                            MessageBox.Show("請先連線", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 2:
                            MessageBox.Show("请先联机", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                }
            }
            else
            {
                // This is the outer refusal, for when no product model is recognised and demo mode
                // is off. It shows the same "connect" text as the inner refusal for connection 0.
                switch (Global.Languare)
                {
                    default:
                        MessageBox.Show("Please Connect", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 1:
                        MessageBox.Show("請先連線", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show("请先联机", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Loads parameters from a chosen .sav file, using the same gating as the save handler.
        /// After a load it refreshes the channel lists of the connected devices.
        /// </summary>
        private void loadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string Str = null;
            string PathStr = null;
            // Holds the value that LoadParameter returns. The refresh and the success message
            // depend on it being false.
            bool AllOk = false;

            if ((Global.ProductModelOkFlag[0]) | (Global.DemoTest))
            {
                if (Global.ConnectFlag[0])
                {
                    if ((!Global.ScanStartFlag[0]) && (!Global.ScanStartFlag[1]) && (!Global.ScanStartFlag[2]) && (!Global.ScanStartFlag[3]))
                    {
                        try
                        {
                            // The path is built the same way as in the save handler, but the
                            // folder is not created here.
                            if (Global.DemoTest)
                            {
                                PathStr = Global.PersonalFilePath[0] + "\\" + @"DAQ-Demo\DAQ-Data Logger" + "\\" + @"Parameter\";
                            }
                            else if (Global.VendorName[0] == null)
                            {
                                PathStr = Global.PersonalFilePath[0] + "\\" + "PelneTra" + @"\DAQ-Data Logger" + "\\" + @"Parameter\";
                            }
                            else
                            {
                                PathStr = Global.PersonalFilePath[0] + "\\" + Global.VendorName[0] + @"\DAQ-Data Logger" + "\\" + @"Parameter\";
                            }

                            openFileDialog1.InitialDirectory = PathStr;
                            // The name is cleared for the same reason as in the save handler. An
                            // empty name after the dialog means the user cancelled.
                            openFileDialog1.FileName = null;
                            openFileDialog1.Filter = "SAV files (*.sav)|*.sav";
                            openFileDialog1.Title = "Load File";
                            openFileDialog1.ShowDialog();

                            if (openFileDialog1.FileName != "")
                            {
                                // The flag stays true for the whole LoadParameter call. Every exit
                                // from this handler lowers it again, including the catch and the
                                // refusal branches.
                                Global.LoadParameterFlag = true;
                                Str = openFileDialog1.FileName;
                                AllOk = LoadParameter(Str);

                                // The refresh and the "Load Parameter Ok" message run only when
                                // LoadParameter returns false. A true result skips both and shows
                                // no message at all.
                                if (AllOk == false)
                                {
                                    // Connection indices 0 to 3 map to
                                    // ScanChannelEnableListString1 to 4, each called with true.
                                    // Index 0 always passes here because the gate above already
                                    // required it. For example, with connections 0 and 2 up, only
                                    // lists 1 and 3 are rebuilt.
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

                                    // This is set after the channel lists are rebuilt. It is
                                    // raised only on the false-result path and never on a
                                    // cancelled dialog.
                                    Global.LanguareRefreshOnceFlag = true;

                                    switch (Global.Languare)
                                    {
                                        default:
                                            MessageBox.Show("Load Parameter Ok", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            break;
                                        case 1:
                                            MessageBox.Show("載入參數完成", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            break;
                                        case 2:
                                            MessageBox.Show("载入参数完成", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            break;
                                    }
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                }
                            }

                            // This line is also reached after a cancelled dialog, when the flag
                            // was never raised. In that case it changes nothing.
                            Global.LoadParameterFlag = false;
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                            // Lowering the flag in the catch keeps it from staying true when
                            // LoadParameter or the dialog throws partway through.
                            Global.LoadParameterFlag = false;
                        }
                    }
                    else
                    {
                        // This is the scan-running refusal, the same as in the save handler. It
                        // also lowers the load flag, though the flag was not raised on this path.
                        switch (Global.Languare)
                        {
                            default:
                                MessageBox.Show("Please Stop Measuring", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            case 1:
                                MessageBox.Show("請先停止測量", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            case 2:
                                MessageBox.Show("请先停止测量", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                        }
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                        Global.LoadParameterFlag = false;
                    }
                }
                else
                {
                    // This is shown when connection 0 is down.
                    switch (Global.Languare)
                    {
                        default:
                            MessageBox.Show("Please Connect", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 1:
                            MessageBox.Show("請先連線", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 2:
                            MessageBox.Show("请先联机", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                    this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    Global.LoadParameterFlag = false;
                }
            }
            else
            {
                // This is shown when no product model is recognised and demo mode is off.
                switch (Global.Languare)
                {
                    default:
                        MessageBox.Show("Please Connect", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 1:
                        MessageBox.Show("請先連線", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show("请先联机", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                Global.LoadParameterFlag = false;
            }
        }
    }
}
