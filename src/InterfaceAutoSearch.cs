/*
 * Lets the user scan for VISA instruments, tick one row at a time in a grid, and assign the ticked
 * resources in order to up to four slots that the rest of the program reads from Global. Load
 * clears the Global slots and builds an empty table bound to the grid through a BindingSource.
 * Search rebuilds the rows from the instruments' *IDN? replies. A content click in the Set column
 * records the single ticked row in Global.InterfaceAutoResourceCheckName and
 * Global.InterfaceAutoResourceCheckNameIndex, and each Add button moves that pending choice into
 * its own slot and reveals the next one. Reset, Search and Exit empty the slots; Ok closes and
 * leaves them filled for the caller.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NationalInstruments.VisaNS;

namespace DAQ_Data_Logger
{
    public partial class InterfaceAutoSearch : Form
    {
        /// <summary>
        /// Column and row of the last Set click; -1 means no row has been clicked since Load. The
        /// Add buttons require RowIndex to be set before they assign a slot.
        /// </summary>
        private int ColumnIndex = -1;
        private int RowIndex = -1;
        /// <summary>
        /// Replaced by a fresh table from GetAutoSearchTable in Load, so this initial instance is
        /// only a placeholder until the form loads.
        /// </summary>
        DataTable AutoSearchTable = new DataTable();
        /// <summary>
        /// Sits between the table and the grid. The grid binds to this source, not to the table
        /// directly, so Load only has to point DataSource at the new table.
        /// </summary>
        private BindingSource AutoSearchTableSource = new BindingSource();

        public InterfaceAutoSearch()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the empty schema the grid shows. Load addresses grid columns by position 0–5, so
        /// this column order must not change. Because "Set" is typed bool, the grid generates a
        /// checkbox column for it, which the click handler casts to DataGridViewCheckBoxCell.
        /// </summary>
        public static DataTable GetAutoSearchTable()
        {
            DataTable table = new DataTable();
            table.Columns.Add("index", typeof(int));
            table.Columns.Add("Interface", typeof(string));
            table.Columns.Add("Set", typeof(bool));
            table.Columns.Add("Model", typeof(string));
            table.Columns.Add("Serial", typeof(string));
            table.Columns.Add("Is Use", typeof(string));
            return table;
        }

        #region 語言切換
        /// <summary>
        /// The values map to Global.Languare and to the Setfont argument: 0 is English, 1 is
        /// traditional Chinese, 2 is simplified Chinese.
        /// </summary>
        enum F_LANGUARE
        {
            ENG,
            CHT,
            CHS
        }

        #region 字型切換
        /// <summary>
        /// Applies the font and caption set for the given language code. Any value other than 1 or
        /// 2 falls through to the English branch. Any exception thrown while assigning fonts is
        /// caught and reported with a warning instead of stopping the form.
        /// </summary>
        public void Setfont(int leng)
        {
            try
            {
                // The four slot text boxes and the panel use the Arial font in every language,
                // because they show resource names rather than translated text.
                InterFace1NameTextBox.Font = Global.myFontArial_9_75;
                InterFace2NameTextBox.Font = Global.myFontArial_9_75;
                InterFace3NameTextBox.Font = Global.myFontArial_9_75;
                InterFace4NameTextBox.Font = Global.myFontArial_9_75;
                panel1.Font = Global.myFontArial_9_75;

                // An out-of-range integer still casts without error. It matches no named case, so
                // it ends up in the default English branch.
                F_LANGUARE lang = (F_LANGUARE)leng;
                switch (lang)
                {
                    case F_LANGUARE.CHT:
                        this.Font = Global.myFontCHT_9_75;
                        SerachButton.Font = Global.myFontCHT_9_75;
                        OkButton.Font = Global.myFontCHT_9_75;
                        ExitButton.Font = Global.myFontCHT_9_75;
                        ResetButton.Font = Global.myFontCHT_9_75;

                        AddInstrument1Button.Font = Global.myFontCHT_9_75;
                        AddInstrument2Button.Font = Global.myFontCHT_9_75;
                        AddInstrument3Button.Font = Global.myFontCHT_9_75;
                        AddInstrument4Button.Font = Global.myFontCHT_9_75;

                        this.Text = "接口搜尋";
                        SerachButton.Text = "搜尋";
                        OkButton.Text = "完成";
                        ExitButton.Text = "離開";
                        ResetButton.Text = "重置";
                        AddInstrument1Button.Text = "增加 +";
                        AddInstrument2Button.Text = "增加 +";
                        AddInstrument3Button.Text = "增加 +";
                        AddInstrument4Button.Text = "增加 +";
                        break;
                    case F_LANGUARE.CHS:
                        this.Font = Global.myFontCHS_9_75;
                        SerachButton.Font = Global.myFontCHS_9_75;
                        OkButton.Font = Global.myFontCHS_9_75;
                        ExitButton.Font = Global.myFontCHS_9_75;
                        ResetButton.Font = Global.myFontCHS_9_75;

                        AddInstrument1Button.Font = Global.myFontCHS_9_75;
                        AddInstrument2Button.Font = Global.myFontCHS_9_75;
                        AddInstrument3Button.Font = Global.myFontCHS_9_75;
                        AddInstrument4Button.Font = Global.myFontCHS_9_75;

                        this.Text = "接口搜寻";
                        SerachButton.Text = "搜寻";
                        OkButton.Text = "完成";
                        ExitButton.Text = "离开";
                        ResetButton.Text = "重置";
                        AddInstrument1Button.Text = "增加 +";
                        AddInstrument2Button.Text = "增加 +";
                        AddInstrument3Button.Text = "增加 +";
                        AddInstrument4Button.Text = "增加 +";
                        break;
                    case F_LANGUARE.ENG:
                    default:
                        this.Font = Global.myFontArial_9_75;
                        SerachButton.Font = Global.myFontArial_9_75;
                        OkButton.Font = Global.myFontArial_9_75;
                        ExitButton.Font = Global.myFontArial_9_75;
                        ResetButton.Font = Global.myFontArial_9_75;

                        AddInstrument1Button.Font = Global.myFontArial_9_75;
                        AddInstrument2Button.Font = Global.myFontArial_9_75;
                        AddInstrument3Button.Font = Global.myFontArial_9_75;
                        AddInstrument4Button.Font = Global.myFontArial_9_75;

                        this.Text = "Interface Search";
                        SerachButton.Text = "Search";
                        OkButton.Text = "Ok";
                        ExitButton.Text = "Exit";
                        ResetButton.Text = "Reset";
                        AddInstrument1Button.Text = "Add +";
                        AddInstrument2Button.Text = "Add +";
                        AddInstrument3Button.Text = "Add +";
                        AddInstrument4Button.Text = "Add +";
                        break;
                }
            }
            catch
            {
                // The warning language follows Global.Languare rather than the leng argument. Load
                // passes the same value, so the two agree there.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show("字體不存在或載入失敗\n程式將以預設字體顯示", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case 2:
                        MessageBox.Show("字体不存在或加载失败\n程序将以默认字体显示", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case 0:
                    default:
                        MessageBox.Show("Font does not exist or fails to load\nProgram will be displayed in the default font", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                }
            }

        }


        #endregion

        #endregion

        /// <summary>
        /// Resets every shared selection value before anything is shown. Global values from an
        /// earlier use of the form are therefore never carried into this one.
        /// </summary>
        private void InterfaceAutoSearch_Load(object sender, EventArgs e)
        {
            // Clears the pending choice (name plus index into the resource arrays) that a Set tick
            // stores and an Add button consumes.
            Global.InterfaceAutoResourceOkCount = 0;
            ColumnIndex = -1;
            RowIndex = -1;
            Global.InterfaceAutoResourceCheckName = null;
            Global.InterfaceAutoResourceCheckNameIndex = -1;

            // Only slot 1 starts visible. Each successful Add reveals the next slot, so slots
            // always fill in order 1→4.
            AddInstrument1Button.Visible = true;
            InterFace1NameTextBox.Visible = true;
            AddInstrument2Button.Visible = false;
            InterFace2NameTextBox.Visible = false;
            AddInstrument3Button.Visible = false;
            InterFace3NameTextBox.Visible = false;
            AddInstrument4Button.Visible = false;
            InterFace4NameTextBox.Visible = false;

            // Called after the visibility setup and before the grid is built. It only changes
            // fonts and captions, so it does not depend on the table.
            Setfont(Global.Languare);    

            // The grid generates its columns when the DataSource is assigned. That is why the
            // column widths and ReadOnly settings below can index Columns[0..5] only after this
            // binding.
            AutoSearchTable = InterfaceAutoSearch.GetAutoSearchTable();
            AutoSearchTableSource.DataSource = AutoSearchTable;
            AutoSearchdataGridView.DataSource = AutoSearchTableSource;

            AutoSearchdataGridView.ColumnHeadersHeight = 20;                                       	//設定表格表頭高度
            AutoSearchdataGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Raised;
            AutoSearchdataGridView.ColumnHeadersDefaultCellStyle.Font = new Font("Arial Narrow", 9.75f, FontStyle.Regular);
            AutoSearchdataGridView.RowTemplate.Height = 20;                                         //設定表格內列間高度
            AutoSearchdataGridView.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            AutoSearchdataGridView.RowsDefaultCellStyle.Font = new Font("Arial Narrow", 9.75f, FontStyle.Regular);

            // Indexes follow GetAutoSearchTable: 0 index, 1 Interface, 2 Set, 3 Model, 4 Serial, 5
            // Is Use.
            AutoSearchdataGridView.Columns[0].Width = AutoSearchdataGridView.Columns[0].MinimumWidth;    //"Index"
            AutoSearchdataGridView.Columns[1].Width = AutoSearchdataGridView.Columns[1].MinimumWidth;    //"Interface"
            AutoSearchdataGridView.Columns[2].Width = 30;    //"Set"
            AutoSearchdataGridView.Columns[3].Width = 125;    //"Model"
            AutoSearchdataGridView.Columns[4].Width = 130;    //"Serial"
            AutoSearchdataGridView.Columns[5].Width = 50;    //"IsUse"

            // Every column except 2 ("Set") is read-only, so ticking the checkbox is the only edit
            // a user can make in the grid.
            AutoSearchdataGridView.Columns[0].ReadOnly = true;
            AutoSearchdataGridView.Columns[1].ReadOnly = true;
            AutoSearchdataGridView.Columns[3].ReadOnly = true;
            AutoSearchdataGridView.Columns[4].ReadOnly = true;
            AutoSearchdataGridView.Columns[5].ReadOnly = true;

            //禁止排序 可防止程式跳出（未處理的 System.PlatformNotSupportedException）
            for (int i = 0; i < AutoSearchdataGridView.ColumnCount; i++)
            {
                AutoSearchdataGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            AutoSearchdataGridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomCenter;
            AutoSearchdataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect; //選取整列
            AutoSearchdataGridView.AllowUserToAddRows = false; //不允許自己增加列           
            AutoSearchdataGridView.AllowUserToResizeRows = false;
            AutoSearchdataGridView.RowHeadersWidth = 4; //設定指示箭頭寬度
            AutoSearchdataGridView.RowHeadersVisible = false; //不顯示指示箭頭            
            AutoSearchdataGridView.Enabled = true;
            // The table is new and empty at this point, so this leaves the grid with no rows until
            // Search fills it.
            AutoSearchTable.Rows.Clear();

            // Empties all four output slots (name, *IDN? reply, row index). A caller reading them
            // after the form closes without any Add therefore sees null and -1.
            Global.InterfaceAutoResourceName[0] = null;
            Global.InterfaceAutoResourceName[1] = null;
            Global.InterfaceAutoResourceName[2] = null;
            Global.InterfaceAutoResourceName[3] = null;
            Global.InterfaceAutoResourceNameIDNString[0] = null;
            Global.InterfaceAutoResourceNameIDNString[1] = null;
            Global.InterfaceAutoResourceNameIDNString[2] = null;
            Global.InterfaceAutoResourceNameIDNString[3] = null;
            Global.InterfaceAutoResourceNameIndex[0] = -1;
            Global.InterfaceAutoResourceNameIndex[1] = -1;
            Global.InterfaceAutoResourceNameIndex[2] = -1;
            Global.InterfaceAutoResourceNameIndex[3] = -1;
        }

        /// <summary>
        /// Keeps at most one Set box ticked and mirrors that row into the Global pending choice.
        /// Clicks on the header row (RowIndex -1) and clicks in any other column are ignored.
        /// </summary>
        private void AutoSearchdataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || AutoSearchdataGridView.Columns[e.ColumnIndex].Name != "Set")
            {
                return;
            }
            ColumnIndex = e.ColumnIndex;
            RowIndex = e.RowIndex;
            // Only one row may be ticked. Every other row's Set is cleared on a content click in
            // the Set column.
            for (int i = 0; i < AutoSearchdataGridView.RowCount; i++)
            {
                if (i != RowIndex)
                {
                    AutoSearchdataGridView.Rows[i].Cells["Set"].Value = false;
                }
            }

            if (AutoSearchdataGridView.Columns[ColumnIndex].Name == "Set")
            {
                // During CellContentClick the checkbox's new state has not yet been committed to
                // Value. EditedFormattedValue holds the toggled state, and writing it back to
                // Value commits it to the bound row. Example: a click on an unticked box gives
                // true here, and the row becomes the pending choice.
                DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)AutoSearchdataGridView.Rows[RowIndex].Cells["Set"];
                bool boolVal = Convert.ToBoolean(cell.EditedFormattedValue);
                AutoSearchdataGridView.Rows[RowIndex].Cells["Set"].Value = boolVal;
                if (boolVal)
                {
                    // The row's index cell equals its slot in the Global resource arrays, because
                    // Search adds rows with found = 0, 1, 2… in step with those arrays. The Add
                    // buttons later use this index to fetch the *IDN? string.
                    Global.InterfaceAutoResourceCheckName = (string)AutoSearchdataGridView.Rows[RowIndex].Cells["Interface"].Value;
                    Global.InterfaceAutoResourceCheckNameIndex = (int)AutoSearchdataGridView.Rows[RowIndex].Cells["Index"].Value;
                }
                else
                {
                    // Unticking the current row clears the pending choice, so no Add button will
                    // assign anything until another row is ticked.
                    Global.InterfaceAutoResourceCheckName = null;
                    Global.InterfaceAutoResourceCheckNameIndex = -1;
                }
            }
        }

        /// <summary>
        /// Discards every slot assignment before closing, so the caller sees nulls and -1 just as
        /// after Load.
        /// </summary>
        private void ExitButton_Click(object sender, EventArgs e)
        {
            Global.InterfaceAutoResourceName[0] = null;
            Global.InterfaceAutoResourceName[1] = null;
            Global.InterfaceAutoResourceName[2] = null;
            Global.InterfaceAutoResourceName[3] = null;
            Global.InterfaceAutoResourceNameIDNString[0] = null;
            Global.InterfaceAutoResourceNameIDNString[1] = null;
            Global.InterfaceAutoResourceNameIDNString[2] = null;
            Global.InterfaceAutoResourceNameIDNString[3] = null;
            Global.InterfaceAutoResourceNameIndex[0] = -1;
            Global.InterfaceAutoResourceNameIndex[1] = -1;
            Global.InterfaceAutoResourceNameIndex[2] = -1;
            Global.InterfaceAutoResourceNameIndex[3] = -1;
            this.Close();
        }

        /// <summary>
        /// Closes without touching Global, so the names, *IDN? strings and indexes assigned by the
        /// Add buttons stay for the caller.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }       

        /// <summary>
        /// Searches the VISA resources, asks each one for its identity (*IDN?) and lists those
        /// whose model begins with one of Global.AutoSearchModel, at most four. Row n holds index n
        /// into Global.ResourceNameStringArray, ResourceNameIDNStringArray and
        /// ResourceNameSerialStringArray. A new search drops the slots assigned from the old rows.
        /// </summary>
        private void SerachButton_Click(object sender, EventArgs e)
        {
            string[] resources;
            string[] field;
            string idn;
            int found = 0;

            // Clears slots and per-row state first, because the row indexes held in the slots
            // would point at rows that the next step removes.
            ResetButton_Click(sender, e);
            AutoSearchTable.Rows.Clear();
            // The three Global arrays are cleared and refilled in step. The same position n refers
            // to the same resource in each of them and in table row n.
            for (int i = 0; i < Global.ResourceNameStringArray.Length; i++)
            {
                Global.ResourceNameStringArray[i] = null;
                Global.ResourceNameIDNStringArray[i] = null;
                Global.ResourceNameSerialStringArray[i] = null;
            }
            // The wait cursor is restored on both the normal path and the outer catch, so a
            // failing search does not leave it stuck.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Asks the local VISA resource manager for every resource name matching the
                // "?*INSTR" pattern. An exception here goes to the outer catch and is shown in a
                // message box.
                resources = ResourceManager.GetLocalManager().FindResources("?*INSTR");
                progressBar1.Minimum = 0;
                // One progress step per resource found, whether or not that resource is queried or
                // listed. The bar therefore reaches Maximum exactly when the loop ends.
                progressBar1.Maximum = resources.Length;
                progressBar1.Value = 0;
                foreach (string name in resources)
                {
                    // Once as many instruments are listed as the arrays can hold, the remaining
                    // resources are skipped without being opened, but they still advance the
                    // progress bar.
                    if (found < Global.ResourceNameStringArray.Length)
                    {
                        try
                        {
                            // The session is a form field that is disposed and reset to null in
                            // finally after every resource. At most one instrument connection is
                            // open at a time.
                            mbSession = new MessageBasedSession(name);
                            mbSession.Timeout = Global.VisaTimeOut;
                            // CR and LF are removed so the last field, and the stored reply, carry
                            // no line ending.
                            idn = mbSession.Query("*IDN?\n").Replace("\r", "").Replace("\n", "");
                            // Appending ",,," guarantees at least four fields, so field[1] and
                            // field[2] exist even for a short reply. Example: "Maker,ABC1,S42,1.0"
                            // becomes "Maker,ABC1,S42,1.0,,,"; field[1] is "ABC1" and field[2] is
                            // "S42".
                            field = (idn + ",,,").Split(',');
                            // A match requires the trimmed model field to begin with any entry of
                            // Global.AutoSearchModel, compared case-insensitively under the
                            // current culture. With an entry "abc", model "ABC1" is listed.
                            if (Array.Exists(Global.AutoSearchModel, model => field[1].Trim().StartsWith(model, StringComparison.CurrentCultureIgnoreCase)))
                            {
                                Global.ResourceNameStringArray[found] = name;
                                Global.ResourceNameIDNStringArray[found] = idn;
                                Global.ResourceNameSerialStringArray[found] = field[2].Trim();
                                // The index column receives found before it is incremented, so row
                                // n and array slot n describe the same instrument. Set starts
                                // unticked and Is Use empty.
                                AutoSearchTable.Rows.Add(found, name, false, field[1].Trim(), field[2].Trim(), "");
                                found++;
                            }
                        }
                        catch (VisaException)
                        {
                            // A resource that does not answer *IDN? is not listed.
                        }
                        finally
                        {
                            // Runs whether the query succeeded, threw a VisaException, or threw
                            // another exception on its way to the outer catch.
                            if (mbSession != null)
                            {
                                mbSession.Dispose();
                                mbSession = null;
                            }
                        }
                    }
                    progressBar1.Value++;
                }
                this.Cursor = Cursors.Default;
                // Reached only when the whole scan completed. An exception path shows the error
                // text instead of this warning.
                if (found == 0)
                {
                    switch (Global.Languare)
                    {
                        case 1:
                            MessageBox.Show("找不到儀器", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        case 2:
                            MessageBox.Show("找不到仪器", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        default:
                            MessageBox.Show("No instrument found", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any non-VISA exception from a query, or any failure of the resource lookup, ends
                // the scan. Rows already added stay in the grid, and their array entries stay
                // filled.
                this.Cursor = Cursors.Default;
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
            }
        }

        /// <summary>
        /// Forwards to the single-click handler, so the second click of a double click runs the
        /// same one-tick logic and keeps Global in step with the checkbox.
        /// </summary>
        private void AutoSearchdataGridView_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            AutoSearchdataGridView_CellContentClick(sender, e);
        }

        /// <summary>
        /// Moves the pending ticked row into slot 0 and reveals slot 2. Without a pending choice it
        /// empties slot 0 and hides slot 2 again.
        /// </summary>
        private void AddInstrument1Button_Click(object sender, EventArgs e)
        {          
            // Both values are set only through a Set click. CheckName is cleared after each
            // successful Add, so the same tick cannot fill two slots.
            if (Global.InterfaceAutoResourceCheckName != null && RowIndex != -1)
            {
                AddInstrument1Button.Enabled = false;
                InterFace1NameTextBox.Enabled = false;
                Global.InterfaceAutoResourceName[0] = Global.InterfaceAutoResourceCheckName;
                Global.InterfaceAutoResourceNameIndex[0] = Global.InterfaceAutoResourceCheckNameIndex;
                // Uses the row's index into the array filled by Search. It is valid only while the
                // rows come from the latest search, which is why Search resets all slots first.
                Global.InterfaceAutoResourceNameIDNString[0] = Global.ResourceNameIDNStringArray[Global.InterfaceAutoResourceCheckNameIndex];
                InterFace1NameTextBox.Text = Global.InterfaceAutoResourceName[0];
                // Reveals the next slot only after this one is filled, so slots are taken strictly
                // in order.
                AddInstrument2Button.Visible = true;
                InterFace2NameTextBox.Visible = true;
                // The assigned row is unticked and locked, and Is Use shows "V". That instrument
                // cannot be ticked again until Reset unlocks the rows.
                AutoSearchdataGridView.Rows[RowIndex].Cells["Set"].Value = false;
                AutoSearchdataGridView.Rows[RowIndex].Cells["Set"].ReadOnly = true;
                AutoSearchdataGridView.Rows[RowIndex].Cells["Is Use"].Value = "V";
                Global.InterfaceAutoResourceCheckName = null;
                Global.InterfaceAutoResourceCheckNameIndex = -1;
            }
            else 
            {                
                // The else branch clears slot 0's name and index and hides slot 2. It does not
                // touch the *IDN? string for slot 0 or any later slots.
                Global.InterfaceAutoResourceName[0] = null;
                Global.InterfaceAutoResourceNameIndex[0] = -1;
                InterFace1NameTextBox.Text = null;
                AddInstrument2Button.Visible = false;
                InterFace2NameTextBox.Visible = false;
            }
        }

        /// <summary>
        /// Same pattern as slot 1, applied to array position 1. On success it reveals slot 3; with
        /// no pending choice it clears position 1 and hides slot 3.
        /// </summary>
        private void AddInstrument2Button_Click(object sender, EventArgs e)
        {
            if (Global.InterfaceAutoResourceCheckName != null && RowIndex != -1)
            {
                AddInstrument2Button.Enabled = false;
                InterFace2NameTextBox.Enabled = false;
                Global.InterfaceAutoResourceName[1] = Global.InterfaceAutoResourceCheckName;
                Global.InterfaceAutoResourceNameIndex[1] = Global.InterfaceAutoResourceCheckNameIndex;
                Global.InterfaceAutoResourceNameIDNString[1] = Global.ResourceNameIDNStringArray[Global.InterfaceAutoResourceCheckNameIndex];
                InterFace2NameTextBox.Text = Global.InterfaceAutoResourceName[1];
                AddInstrument3Button.Visible = true;
                InterFace3NameTextBox.Visible = true;
                AutoSearchdataGridView.Rows[RowIndex].Cells["Set"].Value = false;
                AutoSearchdataGridView.Rows[RowIndex].Cells["Set"].ReadOnly = true;
                AutoSearchdataGridView.Rows[RowIndex].Cells["Is Use"].Value = "V";
                Global.InterfaceAutoResourceCheckName = null;
                Global.InterfaceAutoResourceCheckNameIndex = -1;
            }
            else
            {
                Global.InterfaceAutoResourceName[1] = null;
                Global.InterfaceAutoResourceNameIndex[1] = -1;
                InterFace2NameTextBox.Text = null;
                AddInstrument3Button.Visible = false;
                InterFace3NameTextBox.Visible = false;
            }
        }

        /// <summary>
        /// Same pattern applied to array position 2. On success it reveals slot 4; with no pending
        /// choice it clears position 2 and hides slot 4.
        /// </summary>
        private void AddInstrument3Button_Click(object sender, EventArgs e)
        {
            if (Global.InterfaceAutoResourceCheckName != null && RowIndex != -1)
            {
                AddInstrument3Button.Enabled = false;
                InterFace3NameTextBox.Enabled = false;
                Global.InterfaceAutoResourceName[2] = Global.InterfaceAutoResourceCheckName;
                Global.InterfaceAutoResourceNameIndex[2] = Global.InterfaceAutoResourceCheckNameIndex;
                Global.InterfaceAutoResourceNameIDNString[2] = Global.ResourceNameIDNStringArray[Global.InterfaceAutoResourceCheckNameIndex];
                InterFace3NameTextBox.Text = Global.InterfaceAutoResourceName[2];
                AddInstrument4Button.Visible = true;
                InterFace4NameTextBox.Visible = true;
                AutoSearchdataGridView.Rows[RowIndex].Cells["Set"].Value = false;
                AutoSearchdataGridView.Rows[RowIndex].Cells["Set"].ReadOnly = true;
                AutoSearchdataGridView.Rows[RowIndex].Cells["Is Use"].Value = "V";
                Global.InterfaceAutoResourceCheckName = null;
                Global.InterfaceAutoResourceCheckNameIndex = -1;
            }
            else
            {
                Global.InterfaceAutoResourceName[2] = null;
                Global.InterfaceAutoResourceNameIndex[2] = -1;
                InterFace3NameTextBox.Text = null;
                AddInstrument4Button.Visible = false;
                InterFace4NameTextBox.Visible = false;
            }
        }

        /// <summary>
        /// Last slot, array position 3. It reveals nothing further and otherwise follows the
        /// pattern of the earlier Add buttons.
        /// </summary>
        private void AddInstrument4Button_Click(object sender, EventArgs e)
        {
            if (Global.InterfaceAutoResourceCheckName != null && RowIndex != -1)
            {
                AddInstrument4Button.Enabled = false;
                InterFace4NameTextBox.Enabled = false;
                Global.InterfaceAutoResourceName[3] = Global.InterfaceAutoResourceCheckName;
                Global.InterfaceAutoResourceNameIndex[3] = Global.InterfaceAutoResourceCheckNameIndex;
                Global.InterfaceAutoResourceNameIDNString[3] = Global.ResourceNameIDNStringArray[Global.InterfaceAutoResourceCheckNameIndex];
                InterFace4NameTextBox.Text = Global.InterfaceAutoResourceName[3];
                AutoSearchdataGridView.Rows[RowIndex].Cells["Set"].Value = false;
                AutoSearchdataGridView.Rows[RowIndex].Cells["Set"].ReadOnly = true;
                AutoSearchdataGridView.Rows[RowIndex].Cells["Is Use"].Value = "V";
                Global.InterfaceAutoResourceCheckName = null;
                Global.InterfaceAutoResourceCheckNameIndex = -1;
            }
            else
            {
                // With no pending choice, only the name, index and text of slot 4 are cleared.
                Global.InterfaceAutoResourceName[3] = null;
                Global.InterfaceAutoResourceNameIndex[3] = -1;
                InterFace4NameTextBox.Text = null;
            }
        }

        /// <summary>
        /// Returns the form to its post-Load selection state while keeping the listed rows. Search
        /// calls this before clearing the table, so on that path the row loop below acts on the old
        /// rows just before they are removed.
        /// </summary>
        private void ResetButton_Click(object sender, EventArgs e)
        {
            AddInstrument1Button.Enabled = true;
            InterFace1NameTextBox.Enabled = true;
            AddInstrument2Button.Enabled = true;
            InterFace2NameTextBox.Enabled = true;
            AddInstrument3Button.Enabled = true;
            InterFace3NameTextBox.Enabled = true;
            AddInstrument4Button.Enabled = true;
            InterFace4NameTextBox.Enabled = true;

            // Clears the name, *IDN? string and row index of all four slots, including values an
            // else branch of an Add button leaves behind.
            Global.InterfaceAutoResourceName[0] = null;
            Global.InterfaceAutoResourceName[1] = null;
            Global.InterfaceAutoResourceName[2] = null;
            Global.InterfaceAutoResourceName[3] = null;
            Global.InterfaceAutoResourceNameIDNString[0] = null;
            Global.InterfaceAutoResourceNameIDNString[1] = null;
            Global.InterfaceAutoResourceNameIDNString[2] = null;
            Global.InterfaceAutoResourceNameIDNString[3] = null;
            Global.InterfaceAutoResourceNameIndex[0] = -1;
            Global.InterfaceAutoResourceNameIndex[1] = -1;
            Global.InterfaceAutoResourceNameIndex[2] = -1;
            Global.InterfaceAutoResourceNameIndex[3] = -1;
            InterFace1NameTextBox.Text = null;
            InterFace2NameTextBox.Text = null;
            InterFace3NameTextBox.Text = null;
            InterFace4NameTextBox.Text = null;

            // Restores the one-visible-slot starting layout that Load sets, so the in-order
            // filling starts again from slot 1.
            AddInstrument1Button.Visible = true;
            InterFace1NameTextBox.Visible = true;
            AddInstrument2Button.Visible = false;
            InterFace2NameTextBox.Visible = false;
            AddInstrument3Button.Visible = false;
            InterFace3NameTextBox.Visible = false;
            AddInstrument4Button.Visible = false;
            InterFace4NameTextBox.Visible = false;

            Global.InterfaceAutoResourceCheckName = null;
            Global.InterfaceAutoResourceCheckNameIndex = -1 ;
            // Unlocks and unticks every row and clears its Is Use mark, undoing what the Add
            // buttons did to assigned rows. With no rows the loop is skipped.
            if (AutoSearchdataGridView.RowCount > 0)
            {
                for (int i = 0; i < AutoSearchdataGridView.RowCount; i++)
                {
                    AutoSearchdataGridView.Rows[i].Cells["Set"].ReadOnly = false;
                    AutoSearchdataGridView.Rows[i].Cells["Set"].Value = false;
                    AutoSearchdataGridView.Rows[i].Cells["Is Use"].Value = "";
                }                
            }
        }


    }
}
