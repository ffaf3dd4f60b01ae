using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

using System.Windows;

using System.Data.SqlClient;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Rebuilds the alarm columns of Slot4dataGridView1 for instrument 0. The lang argument
        /// picks the branch: 1 uses the CHT strings and font, 2 the CHS ones, and 0 or any other
        /// value the English strings with myFontArialN_9_75. The error box in the catch is titled
        /// by Global.Languare instead, so the table language and the error-title language can
        /// differ.
        /// </summary>
        private void ScanSlot4UpdateFunction1(int lang)
        {
            // tindex and cindex hold the user's tab and slot selections so the two lines after the
            // try/catch can put them back. They are read before the try, so the restore also runs
            // after an exception has been reported.
            int tindex;
            int cindex;
            tindex = InstrumentTabControl.SelectedIndex;
            cindex = this.SlotConfigure1.SelectedIndex;
            try
            {
                // A null Parent means Instrument1TabPage is not attached to any control; it is
                // attached to InstrumentTabControl here so the page is back among the tabs before
                // the tab index is changed.
                if (Instrument1TabPage.Parent == null)
                {
                    Instrument1TabPage.Parent = InstrumentTabControl;
                }

                this.InstrumentTabControl.SelectedIndex = 0;

                // When slot index 3 is already selected, it is moved to 0 first so the assignment
                // below is a real change. Assigning SelectedIndex the value it already holds
                // raises no SelectedIndexChanged in WinForms, so a handler tied to that event
                // would otherwise not run.
                if (this.SlotConfigure1.SelectedIndex == 3)
                {
                    this.SlotConfigure1.SelectedIndex = 0;
                }

                this.SlotConfigure1.SelectedIndex = 3;

                // The three branches have the same shape and differ only in the font and the
                // string arrays used for the shown text. The tables are rebuilt with the same lang
                // argument in each branch.
                switch (lang)
                {
                    case 1:
                        // These calls overwrite the form-wide fields that the other three update
                        // methods also assign, and every combo cell in the loop below is bound to
                        // these same two table objects.
                        ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                        ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                        // Rows 0 to ScanSlot4TotalChannel[0] - 1 are updated. A count of 0 leaves
                        // the grid untouched. A count larger than the grid's row count makes
                        // Rows[i] throw, which jumps to the catch and leaves the later rows as
                        // they were.
                        for (int i = 0; i < Global.ScanSlot4TotalChannel[0]; i++)
                        {
                            // Column 11 holds the alarm mode and column 14 the alarm output. The
                            // casts throw InvalidCastException if those columns are not combo-box
                            // cells, which also ends the update in the catch.
                            DataGridViewComboBoxCell AlarmMode = (DataGridViewComboBoxCell)Slot4dataGridView1.Rows[i].Cells[11];
                            DataGridViewComboBoxCell AlarmOut = (DataGridViewComboBoxCell)Slot4dataGridView1.Rows[i].Cells[14];

                            if ((i >= 0) && (i < Global.ScanSlot4TotalChannel[0]))
                            {
                                AlarmMode.DataSource = ScanAlarmModeTable;
                                AlarmMode.Style.Font = Global.myFontCHT_9_75;
                                // NullValue is the text a DataGridView cell shows while its value
                                // is null, so the stored AlarmMode number picks the shown entry;
                                // for example AlarmMode 2 shows AlarmModeCHTString[2]. A number
                                // outside the array's bounds throws IndexOutOfRangeException and
                                // stops the loop at that row.
                                AlarmMode.Style.NullValue = AlarmModeCHTString[Global.ScanSlot4ChannelParameter[0,i].AlarmMode];

                                AlarmOut.DataSource = ScanAlarmOutTable;
                                AlarmOut.Style.Font = Global.myFontCHT_9_75;
                                // The same lookup for the alarm output:
                                // ScanSlot4ChannelParameter[0, i].AlarmOut indexes
                                // AlarmOutCHTString, with the first dimension fixed at instrument
                                // 0.
                                AlarmOut.Style.NullValue = AlarmOutCHTString[Global.ScanSlot4ChannelParameter[0, i].AlarmOut];
                            }
                        }

                        break;

                    // Branch for lang 2: the same steps as lang 1, with myFontCHS_9_75 and the CHS
                    // string arrays.
                    case 2:
                        ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                        ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                        for (int i = 0; i < Global.ScanSlot4TotalChannel[0]; i++)
                        {
                            DataGridViewComboBoxCell AlarmMode = (DataGridViewComboBoxCell)Slot4dataGridView1.Rows[i].Cells[11];
                            DataGridViewComboBoxCell AlarmOut = (DataGridViewComboBoxCell)Slot4dataGridView1.Rows[i].Cells[14];

                            if ((i >= 0) && (i < Global.ScanSlot4TotalChannel[0]))
                            {
                                AlarmMode.DataSource = ScanAlarmModeTable;
                                AlarmMode.Style.Font = Global.myFontCHS_9_75;
                                AlarmMode.Style.NullValue = AlarmModeCHSString[Global.ScanSlot4ChannelParameter[0, i].AlarmMode];

                                AlarmOut.DataSource = ScanAlarmOutTable;
                                AlarmOut.Style.Font = Global.myFontCHS_9_75;
                                AlarmOut.Style.NullValue = AlarmOutCHSString[Global.ScanSlot4ChannelParameter[0, i].AlarmOut];
                            }
                        }
                        break;

                    // Lang 0 and every unlisted value, negative ones included, take the English
                    // strings and the myFontArialN_9_75 font.
                    case 0:
                    default:
                        ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                        ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                        for (int i = 0; i < Global.ScanSlot4TotalChannel[0]; i++)
                        {
                            DataGridViewComboBoxCell AlarmMode = (DataGridViewComboBoxCell)Slot4dataGridView1.Rows[i].Cells[11];
                            DataGridViewComboBoxCell AlarmOut = (DataGridViewComboBoxCell)Slot4dataGridView1.Rows[i].Cells[14];

                            if ((i >= 0) && (i < Global.ScanSlot4TotalChannel[0]))
                            {
                                AlarmMode.DataSource = ScanAlarmModeTable;
                                AlarmMode.Style.Font = Global.myFontArialN_9_75;
                                AlarmMode.Style.NullValue = AlarmModeString[Global.ScanSlot4ChannelParameter[0, i].AlarmMode];

                                AlarmOut.DataSource = ScanAlarmOutTable;
                                AlarmOut.Style.Font = Global.myFontArialN_9_75;
                                AlarmOut.Style.NullValue = AlarmOutString[Global.ScanSlot4ChannelParameter[0, i].AlarmOut];
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // The title follows Global.Languare rather than lang; any value other than 1 or 2
                // gives the English title.
                switch (Global.Languare)
                {
                    case 1:             //Taiwan
                        System.Windows.Forms.MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        break;
                    case 2:             //China
                        System.Windows.Forms.MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        break;
                    default:            //English
                        System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        break;
                }
                // MessageBox.Show blocks until the user closes the box, so FormTopMost runs
                // afterwards. It is called on the form's UI thread through Invoke, first with true
                // and then with false.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }

            // Restores the saved selections after both the success and the caught-error paths.
            // Setting them may raise the controls' change events again.
            InstrumentTabControl.SelectedIndex = tindex;
            this.SlotConfigure1.SelectedIndex = cindex;
        }

        /// <summary>
        /// The same routine as ScanSlot4UpdateFunction1, for instrument 1. It uses tab index 1,
        /// SlotConfigure2, Slot4dataGridView2, and entry 1 of Global.ScanSlot4TotalChannel and the
        /// first dimension of ScanSlot4ChannelParameter.
        /// </summary>
        private void ScanSlot4UpdateFunction2(int lang)
        {
            int tindex;
            int cindex;
            tindex = InstrumentTabControl.SelectedIndex;
            cindex = this.SlotConfigure2.SelectedIndex;
            try
            {
                if (Instrument2TabPage.Parent == null)
                {
                    Instrument2TabPage.Parent = InstrumentTabControl;
                }

                // The tab index selected equals the instrument index used with the Global arrays,
                // which is 1 in this method.
                this.InstrumentTabControl.SelectedIndex = 1;

                // The same 0-then-3 step as the first method, so slot index 3 is entered as a
                // change even when it was already showing.
                if (this.SlotConfigure2.SelectedIndex == 3)
                {
                    this.SlotConfigure2.SelectedIndex = 0;
                }

                this.SlotConfigure2.SelectedIndex = 3;

                switch (lang)
                {
                    case 1:
                        ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                        ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                        // The row count comes from ScanSlot4TotalChannel[1]. Changing instrument
                        // 1's channel count changes how many grid rows are touched, but not the
                        // grid's own row count.
                        for (int i = 0; i < Global.ScanSlot4TotalChannel[1]; i++)
                        {
                            DataGridViewComboBoxCell AlarmMode = (DataGridViewComboBoxCell)Slot4dataGridView2.Rows[i].Cells[11];
                            DataGridViewComboBoxCell AlarmOut = (DataGridViewComboBoxCell)Slot4dataGridView2.Rows[i].Cells[14];

                            if ((i >= 0) && (i < Global.ScanSlot4TotalChannel[1]))
                            {
                                AlarmMode.DataSource = ScanAlarmModeTable;
                                AlarmMode.Style.Font = Global.myFontCHT_9_75;
                                // The shown text comes from instrument 1's stored AlarmMode. For
                                // example, a stored AlarmMode of 0 shows AlarmModeCHTString[0].
                                AlarmMode.Style.NullValue = AlarmModeCHTString[Global.ScanSlot4ChannelParameter[1, i].AlarmMode];

                                AlarmOut.DataSource = ScanAlarmOutTable;
                                AlarmOut.Style.Font = Global.myFontCHT_9_75;
                                AlarmOut.Style.NullValue = AlarmOutCHTString[Global.ScanSlot4ChannelParameter[1, i].AlarmOut];
                            }
                        }

                        break;

                    // Branch for lang 2: the CHS font and arrays, with otherwise the same steps.
                    case 2:
                        ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                        ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                        for (int i = 0; i < Global.ScanSlot4TotalChannel[1]; i++)
                        {
                            DataGridViewComboBoxCell AlarmMode = (DataGridViewComboBoxCell)Slot4dataGridView2.Rows[i].Cells[11];
                            DataGridViewComboBoxCell AlarmOut = (DataGridViewComboBoxCell)Slot4dataGridView2.Rows[i].Cells[14];

                            if ((i >= 0) && (i < Global.ScanSlot4TotalChannel[1]))
                            {
                                AlarmMode.DataSource = ScanAlarmModeTable;
                                AlarmMode.Style.Font = Global.myFontCHS_9_75;
                                AlarmMode.Style.NullValue = AlarmModeCHSString[Global.ScanSlot4ChannelParameter[1, i].AlarmMode];

                                AlarmOut.DataSource = ScanAlarmOutTable;
                                AlarmOut.Style.Font = Global.myFontCHS_9_75;
                                AlarmOut.Style.NullValue = AlarmOutCHSString[Global.ScanSlot4ChannelParameter[1, i].AlarmOut];
                            }
                        }
                        break;

                    // Default branch for lang 0 and any unlisted value: the English arrays and the
                    // Arial font.
                    case 0:
                    default:
                        ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                        ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                        for (int i = 0; i < Global.ScanSlot4TotalChannel[1]; i++)
                        {
                            DataGridViewComboBoxCell AlarmMode = (DataGridViewComboBoxCell)Slot4dataGridView2.Rows[i].Cells[11];
                            DataGridViewComboBoxCell AlarmOut = (DataGridViewComboBoxCell)Slot4dataGridView2.Rows[i].Cells[14];

                            if ((i >= 0) && (i < Global.ScanSlot4TotalChannel[1]))
                            {
                                AlarmMode.DataSource = ScanAlarmModeTable;
                                AlarmMode.Style.Font = Global.myFontArialN_9_75;
                                AlarmMode.Style.NullValue = AlarmModeString[Global.ScanSlot4ChannelParameter[1, i].AlarmMode];

                                AlarmOut.DataSource = ScanAlarmOutTable;
                                AlarmOut.Style.Font = Global.myFontArialN_9_75;
                                AlarmOut.Style.NullValue = AlarmOutString[Global.ScanSlot4ChannelParameter[1, i].AlarmOut];
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Error title chosen from Global.Languare, independent of the lang argument.
                switch (Global.Languare)
                {
                    case 1:             //Taiwan
                        System.Windows.Forms.MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        break;
                    case 2:             //China
                        System.Windows.Forms.MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        break;
                    default:            //English
                        System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        break;
                }
                // FormTopMost is invoked with true and then false once the message box has been
                // closed.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }

            // Puts back the tab and SlotConfigure2 selections saved at entry.
            InstrumentTabControl.SelectedIndex = tindex;
            this.SlotConfigure2.SelectedIndex = cindex;
        }

        /// <summary>
        /// The same routine for instrument 2. It uses tab index 2, SlotConfigure3,
        /// Slot4dataGridView3, and entry 2 of the Global arrays.
        /// </summary>
        private void ScanSlot4UpdateFunction3(int lang)
        {
            int tindex;
            int cindex;
            tindex = InstrumentTabControl.SelectedIndex;
            cindex = this.SlotConfigure3.SelectedIndex;

            try
            {
                if (Instrument3TabPage.Parent == null)
                {
                    Instrument3TabPage.Parent = InstrumentTabControl;
                }

                // Select the instrument tab before changing the slot selection, the same order as
                // in the other three methods.
                this.InstrumentTabControl.SelectedIndex = 2;


                // A slot index already at 3 is reset to 0 so the change to 3 raises the change
                // event.
                if (this.SlotConfigure3.SelectedIndex == 3)
                {
                    this.SlotConfigure3.SelectedIndex = 0;
                }

                this.SlotConfigure3.SelectedIndex = 3;


                switch (lang)
                {
                    case 1:
                        ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                        ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                        // Loops over instrument 2's channel count. Zero channels skips the loop,
                        // and more channels than grid rows throws at the first missing row.
                        for (int i = 0; i < Global.ScanSlot4TotalChannel[2]; i++)
                        {
                            DataGridViewComboBoxCell AlarmMode = (DataGridViewComboBoxCell)Slot4dataGridView3.Rows[i].Cells[11];
                            DataGridViewComboBoxCell AlarmOut = (DataGridViewComboBoxCell)Slot4dataGridView3.Rows[i].Cells[14];

                            if ((i >= 0) && (i < Global.ScanSlot4TotalChannel[2]))
                            {
                                AlarmMode.DataSource = ScanAlarmModeTable;
                                AlarmMode.Style.Font = Global.myFontCHT_9_75;
                                // The stored AlarmMode of instrument 2, channel i indexes the CHT
                                // array; an out-of-range number throws into the catch.
                                AlarmMode.Style.NullValue = AlarmModeCHTString[Global.ScanSlot4ChannelParameter[2, i].AlarmMode];

                                AlarmOut.DataSource = ScanAlarmOutTable;
                                AlarmOut.Style.Font = Global.myFontCHT_9_75;
                                AlarmOut.Style.NullValue = AlarmOutCHTString[Global.ScanSlot4ChannelParameter[2, i].AlarmOut];
                            }
                        }

                        break;

                    case 2:
                        ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                        ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                        for (int i = 0; i < Global.ScanSlot4TotalChannel[2]; i++)
                        {
                            DataGridViewComboBoxCell AlarmMode = (DataGridViewComboBoxCell)Slot4dataGridView3.Rows[i].Cells[11];
                            DataGridViewComboBoxCell AlarmOut = (DataGridViewComboBoxCell)Slot4dataGridView3.Rows[i].Cells[14];

                            if ((i >= 0) && (i < Global.ScanSlot4TotalChannel[2]))
                            {
                                AlarmMode.DataSource = ScanAlarmModeTable;
                                AlarmMode.Style.Font = Global.myFontCHS_9_75;
                                AlarmMode.Style.NullValue = AlarmModeCHSString[Global.ScanSlot4ChannelParameter[2, i].AlarmMode];

                                AlarmOut.DataSource = ScanAlarmOutTable;
                                AlarmOut.Style.Font = Global.myFontCHS_9_75;
                                AlarmOut.Style.NullValue = AlarmOutCHSString[Global.ScanSlot4ChannelParameter[2, i].AlarmOut];
                            }
                        }
                        break;

                    case 0:
                    default:
                        // The tables are rebuilt with lang even in the default branch, so a lang
                        // of, for example, 5 is passed on unchanged to GetAlarmModeTable and
                        // GetAlarmOutTable.
                        ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                        ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                        for (int i = 0; i < Global.ScanSlot4TotalChannel[2]; i++)
                        {
                            DataGridViewComboBoxCell AlarmMode = (DataGridViewComboBoxCell)Slot4dataGridView3.Rows[i].Cells[11];
                            DataGridViewComboBoxCell AlarmOut = (DataGridViewComboBoxCell)Slot4dataGridView3.Rows[i].Cells[14];

                            if ((i >= 0) && (i < Global.ScanSlot4TotalChannel[2]))
                            {
                                AlarmMode.DataSource = ScanAlarmModeTable;
                                AlarmMode.Style.Font = Global.myFontArialN_9_75;
                                AlarmMode.Style.NullValue = AlarmModeString[Global.ScanSlot4ChannelParameter[2, i].AlarmMode];

                                AlarmOut.DataSource = ScanAlarmOutTable;
                                AlarmOut.Style.Font = Global.myFontArialN_9_75;
                                AlarmOut.Style.NullValue = AlarmOutString[Global.ScanSlot4ChannelParameter[2, i].AlarmOut];
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // The title language is chosen by Global.Languare; the message body is the
                // exception text itself.
                switch (Global.Languare)
                {
                    case 1:             //Taiwan
                        System.Windows.Forms.MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        break;
                    case 2:             //China
                        System.Windows.Forms.MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        break;
                    default:            //English
                        System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        break;
                }
                // FormTopMost is called with true and then false through Invoke after the error
                // box.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }

            // Restores the saved tab and SlotConfigure3 selections.
            InstrumentTabControl.SelectedIndex = tindex;
            this.SlotConfigure3.SelectedIndex = cindex;
        }

        /// <summary>
        /// The same routine for instrument 3. It uses tab index 3, SlotConfigure4,
        /// Slot4dataGridView4, and entry 3 of the Global arrays.
        /// </summary>
        private void ScanSlot4UpdateFunction4(int lang)
        {
            int tindex;
            int cindex;
            tindex = InstrumentTabControl.SelectedIndex;
            cindex = this.SlotConfigure4.SelectedIndex;

            try
            {
                if (Instrument4TabPage.Parent == null)
                {
                    Instrument4TabPage.Parent = InstrumentTabControl;
                }

                // Index 3 matches the instrument index 3 used in the Global arrays below.
                this.InstrumentTabControl.SelectedIndex = 3;


                // Forces a real change to slot index 3, as in the other methods.
                if (this.SlotConfigure4.SelectedIndex == 3)
                {
                    this.SlotConfigure4.SelectedIndex = 0;
                }

                this.SlotConfigure4.SelectedIndex = 3;


                switch (lang)
                {
                    case 1:
                        ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                        ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                        // Rows 0 to ScanSlot4TotalChannel[3] - 1 of Slot4dataGridView4 are
                        // updated; the grid must have at least that many rows.
                        for (int i = 0; i < Global.ScanSlot4TotalChannel[3]; i++)
                        {
                            DataGridViewComboBoxCell AlarmMode = (DataGridViewComboBoxCell)Slot4dataGridView4.Rows[i].Cells[11];
                            DataGridViewComboBoxCell AlarmOut = (DataGridViewComboBoxCell)Slot4dataGridView4.Rows[i].Cells[14];

                            if ((i >= 0) && (i < Global.ScanSlot4TotalChannel[3]))
                            {
                                AlarmMode.DataSource = ScanAlarmModeTable;
                                AlarmMode.Style.Font = Global.myFontCHT_9_75;
                                // Shown text from instrument 3's stored AlarmMode; for example
                                // AlarmMode 1 shows AlarmModeCHTString[1].
                                AlarmMode.Style.NullValue = AlarmModeCHTString[Global.ScanSlot4ChannelParameter[3, i].AlarmMode];

                                AlarmOut.DataSource = ScanAlarmOutTable;
                                AlarmOut.Style.Font = Global.myFontCHT_9_75;
                                AlarmOut.Style.NullValue = AlarmOutCHTString[Global.ScanSlot4ChannelParameter[3, i].AlarmOut];
                            }
                        }

                        break;

                    case 2:
                        ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                        ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                        for (int i = 0; i < Global.ScanSlot4TotalChannel[3]; i++)
                        {
                            DataGridViewComboBoxCell AlarmMode = (DataGridViewComboBoxCell)Slot4dataGridView4.Rows[i].Cells[11];
                            DataGridViewComboBoxCell AlarmOut = (DataGridViewComboBoxCell)Slot4dataGridView4.Rows[i].Cells[14];

                            if ((i >= 0) && (i < Global.ScanSlot4TotalChannel[3]))
                            {
                                AlarmMode.DataSource = ScanAlarmModeTable;
                                AlarmMode.Style.Font = Global.myFontCHS_9_75;
                                AlarmMode.Style.NullValue = AlarmModeCHSString[Global.ScanSlot4ChannelParameter[3, i].AlarmMode];

                                AlarmOut.DataSource = ScanAlarmOutTable;
                                AlarmOut.Style.Font = Global.myFontCHS_9_75;
                                AlarmOut.Style.NullValue = AlarmOutCHSString[Global.ScanSlot4ChannelParameter[3, i].AlarmOut];
                            }
                        }
                        break;

                    // Lang 0 and any other unlisted value use the English arrays.
                    case 0:
                    default:
                        ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                        ScanAlarmOutTable = GetAlarmOutTable(0, lang);

                        for (int i = 0; i < Global.ScanSlot4TotalChannel[3]; i++)
                        {
                            DataGridViewComboBoxCell AlarmMode = (DataGridViewComboBoxCell)Slot4dataGridView4.Rows[i].Cells[11];
                            DataGridViewComboBoxCell AlarmOut = (DataGridViewComboBoxCell)Slot4dataGridView4.Rows[i].Cells[14];

                            if ((i >= 0) && (i < Global.ScanSlot4TotalChannel[3]))
                            {
                                AlarmMode.DataSource = ScanAlarmModeTable;
                                AlarmMode.Style.Font = Global.myFontArialN_9_75;
                                AlarmMode.Style.NullValue = AlarmModeString[Global.ScanSlot4ChannelParameter[3, i].AlarmMode];

                                AlarmOut.DataSource = ScanAlarmOutTable;
                                AlarmOut.Style.Font = Global.myFontArialN_9_75;
                                AlarmOut.Style.NullValue = AlarmOutString[Global.ScanSlot4ChannelParameter[3, i].AlarmOut];
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // The title follows Global.Languare, with English for any value other than 1 or 2.
                switch (Global.Languare)
                {
                    case 1:             //Taiwan
                        System.Windows.Forms.MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        break;
                    case 2:             //China
                        System.Windows.Forms.MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        break;
                    default:            //English
                        System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        break;
                }
                // FormTopMost is called with true and then false after the user closes the box.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }

            // Restores the selections saved on entry, after both success and a caught error.
            InstrumentTabControl.SelectedIndex = tindex;
            this.SlotConfigure4.SelectedIndex = cindex;
        }

        /// <summary>
        /// For one row of Slot1dataGridView1 (instrument 0), turns the function text shown in
        /// column 3 back into a function number stored in Global. That number then chooses the
        /// lists and shown defaults of the range and speed columns. Unlike the slot-4 methods, it
        /// changes no tab or slot selection. An index outside the grid's rows throws and is
        /// reported in the catch.
        /// </summary>
        private void ScanSlot1UpdateRangeSpeed1(int index)
        {
            try
            {
                bool find;
                // The function is read from the cell's Style.NullValue, the text shown while the
                // cell's value is null, not from its Value. The slot-4 methods above also write
                // their shown text into NullValue.
                DataGridViewComboBoxCell Function = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[index].Cells[3];

                // The cast throws InvalidCastException if NullValue is not a string. A null
                // NullValue leaves FunctionStr null, so the Equals call below throws. Either way
                // the catch is reached with FunctionStr already written but Function and the range
                // and speed cells unchanged.
                Global.ScanSlot1ChannelParameter[0, index].FunctionStr = (String)Function.Style.NullValue;

                String[] Str = null;

                // The candidate names come from the array for Global.Languare, so shown text
                // matches only if it is in the language Languare names when this runs.
                switch (Global.Languare)
                {
                    case 1:             //Taiwan
                        Str = this.FunctionCHTString;
                        break;

                    case 2:             //China
                        Str = this.FunctionCHSString;
                        break;

                    case 0:
                    default:            //English
                        Str = this.FunctionString;
                        break;
                }

                find = false;
                // Linear, case-insensitive search under the current culture. The first match wins,
                // and its position becomes the function number; a match at position 3 stores
                // Function = 3. The array order therefore defines the numbering the switch below
                // uses.
                for (int i = 0; i < Str.Length; i++)
                {
                    if (Global.ScanSlot1ChannelParameter[0, index].FunctionStr .Equals(Str[i], StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanSlot1ChannelParameter[0, index].Function = i;
                        find = true;
                        break;
                    }
                }

                // With no match, the fallback depends on the first instrument's slot-1 card model.
                // Model 1 gives function 3 to channel indices 20 and up and 1 below. Model 4 does
                // the same from index 8. Every other model gives 1. For example, on model 4, index
                // 9 becomes 3 and index 7 becomes 1.
                if (!find)
                {
                    switch (Global.ScanSlot1CardModel[0])
                    {
                        default:
                            Global.ScanSlot1ChannelParameter[0, index].Function = 1;
                            break;

                        case 1:
                            if (index >= 20)
                            {
                                Global.ScanSlot1ChannelParameter[0, index].Function = 3;
                            }
                            else
                            {
                                Global.ScanSlot1ChannelParameter[0, index].Function = 1;
                            }
                            break;

                        case 4:
                            if (index >= 8)
                            {
                                Global.ScanSlot1ChannelParameter[0, index].Function = 3;
                            }
                            else
                            {
                                Global.ScanSlot1ChannelParameter[0, index].Function = 1;
                            }
                            break;
                    }
                }

                // Column 4 holds the range and column 5 the speed. Each case below sets both the
                // list (DataSource) and the text shown before a choice is made, so the two columns
                // change together.
                DataGridViewComboBoxCell Range = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[index].Cells[4];
                DataGridViewComboBoxCell Speed = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[index].Cells[5];

                // Function 1 and 3 use the DC speed list and 2 and 4 the AC one. Functions 5 and 6
                // share the OHM range, and 7 and 8 pair the ACV range with the frequency speed
                // list. Functions 9 and 11 have no speed choice, and 10 has no range but a DC
                // speed. A function of 0, which a match at the first array position produces,
                // falls to default and shows NONE in both columns.
                switch (Global.ScanSlot1ChannelParameter[0, index].Function)
                {
                    case 1:
                        Range.DataSource = ScanDCVRangeTable;
                        // The shown defaults here are fixed text that does not change with the
                        // language.
                        Range.Style.NullValue = "Auto";

                        Speed.DataSource = ScanDCSpeedTable;
                        Speed.Style.NullValue = "60/s";
                        break;

                    case 2:
                        Range.DataSource = ScanACVRangeTable;
                        Range.Style.NullValue = "Auto";

                        Speed.DataSource = ScanACSpeedTable;
                        Speed.Style.NullValue = "5/s(>20Hz)";
                        break;

                    case 5:
                    case 6:
                        Range.DataSource = ScanOHMRangeTable;
                        Range.Style.NullValue = "Auto";

                        Speed.DataSource = ScanDCSpeedTable;
                        Speed.Style.NullValue = "60/s";
                        break;

                    case 3:
                        Range.DataSource = ScanDCIRangeTable;
                        Range.Style.NullValue = "Auto";

                        Speed.DataSource = ScanDCSpeedTable;
                        Speed.Style.NullValue = "60/s";
                        break;


                    case 4:
                        Range.DataSource = ScanACIRangeTable;
                        Range.Style.NullValue = "Auto";

                        Speed.DataSource = ScanACSpeedTable;
                        Speed.Style.NullValue = "5/s(>20Hz)";
                        break;


                    case 7:
                        Range.DataSource = ScanACVRangeTable;
                        Range.Style.NullValue = "Auto";

                        Speed.DataSource = ScanFREQSpeedTable;
                        Speed.Style.NullValue = "100ms";
                        break;


                    case 8:
                        Range.DataSource = ScanACVRangeTable;
                        Range.Style.NullValue = "Auto";

                        Speed.DataSource = ScanFREQSpeedTable;
                        Speed.Style.NullValue = "100ms";
                        break;


                    case 10:
                        Range.DataSource = ScanNONERangeTable;
                        Range.Style.NullValue = "NONE";

                        Speed.DataSource = ScanDCSpeedTable;
                        Speed.Style.NullValue = "60/s";
                        break;

                    case 9: 
                        Range.DataSource = ScanNONERangeTable;
                        Range.Style.NullValue = "NONE";

                        Speed.DataSource = ScanNONESpeedTable;
                        Speed.Style.NullValue = "NONE";
                        break;

                    case 12:
                        // Function 12 takes its range from StrainSenseMethod: 0 picks the DCV
                        // range and any other value the OHM range. Both use the DC speed list with
                        // 60/s shown.
                        if (Global.ScanSlot1ChannelParameter[0, index].StrainSenseMethod == 0) //StrainSenseMethod == 0->DCV, == 1->OHM
                        {
                            Range.DataSource = ScanDCVRangeTable;
                            Range.Style.NullValue = "Auto";

                            Speed.DataSource = ScanDCSpeedTable;
                            Speed.Style.NullValue = "60/s";
                        }
                        else
                        {
                            Range.DataSource = ScanOHMRangeTable;
                            Range.Style.NullValue = "Auto";

                            Speed.DataSource = ScanDCSpeedTable;
                            Speed.Style.NullValue = "60/s";
                        }
                        break;

                    // Function 11 pairs the CAP range with the empty speed list.
                    case 11:
                        Range.DataSource = ScanCAPRangeTable;
                        Range.Style.NullValue = "Auto";

                        Speed.DataSource = ScanNONESpeedTable;
                        Speed.Style.NullValue = "NONE";
                        break;

                    // Any other function number, including 0 and values above 12, gets the NONE
                    // range and speed lists.
                    default:
                        Range.DataSource = ScanNONERangeTable;
                        Range.Style.NullValue = "NONE";

                        Speed.DataSource = ScanNONESpeedTable;
                        Speed.Style.NullValue = "NONE";
                        break;
                }
            }
            catch (Exception ex)
            {
                // The same error handling as the update methods: the title comes from
                // Global.Languare, and the body is the exception message.
                switch (Global.Languare)
                {
                    case 1:             // Taiwan
                        System.Windows.Forms.MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        break;

                    case 2:             // China
                        System.Windows.Forms.MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        break;

                    default:            // English
                        System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        break;
                }
                // FormTopMost is called through Invoke with true and then false after the message
                // box has been dismissed.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
    }
}
