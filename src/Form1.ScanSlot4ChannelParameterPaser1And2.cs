/*
 * Copies the channel settings that the user entered in the two slot-4 channel grids into the
 * shared Global.ScanSlot4ChannelParameter table. There is one method per instrument index: 0 for
 * the first grid and 1 for the second. Each method attaches its instrument tab page to
 * InstrumentTabControl and selects a tab. It then reads one grid row per channel, turning cell
 * text, check states and localized combo text into parameter fields and enum bytes, and counts the
 * enabled channels. It sets the matching ScanSlot4ChParaPaserOkFlag entry when it finishes. Any
 * exception is shown in a message box whose title depends on Global.Languare, and the tab selected
 * before the call is then restored. Both methods share the ChannelDataGrid column layout and the
 * same language string tables.
 */
using System;
using System.Windows.Forms;
using NationalInstruments.VisaNS;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Fills Global.ScanSlot4ChannelParameter[0, i] from Slot4dataGridView1 when en is true.
        /// With en false it only attaches and selects a tab, then restores the previous selection,
        /// and touches no global state. Exceptions are caught here, so the method never throws to
        /// its caller. Callers can tell a completed pass from ScanSlot4ChParaPaserOkFlag[0], which
        /// is set only when the pass ends without an exception and is never cleared here.
        /// </summary>
        private void ScanSlot4ChannelParameterPaser1(bool en)
        {
            // Scratch value reused for each check box read: first the channel enable cell, later
            // the scale enable cell.
            bool b;
            // Match flag for the function lookup. It is set to false again before the range and
            // speed steps, so those steps always take their fallback branch.
            bool ChEnable;
            int iiInstruTabCtrlIndex;

            // Saved before the selection changes so the last statement can put the user's tab
            // back, both after a normal pass and after the catch.
            iiInstruTabCtrlIndex = InstrumentTabControl.SelectedIndex;

            try
            {
                // A tab page with a null Parent is not in the control. Assigning the Parent adds
                // the page to InstrumentTabControl's pages again before a tab is selected.
                if (Instrument1TabPage.Parent == null)
                {
                    Instrument1TabPage.Parent = InstrumentTabControl;

                }

                // Selects the first tab in the control's current page order. This change is
                // temporary and is undone at the end of the method.
                InstrumentTabControl.SelectedIndex = 0;

                if (en)
                {
                    // The grid is read only when the card model byte for index 0 is nonzero, is
                    // neither the 20210 nor the 20750 model, and the channel total is above zero.
                    // Otherwise no channel parameter changes, but the OK flag below is still set
                    // because en is true.
                    if ((Global.ScanSlot4CardModel[0] != 0x00) && (Global.ScanSlot4CardModel[0] != (byte)DAQ970ACardModel.CARD_DAQ970A_20210)
                        && (Global.ScanSlot4CardModel[0] != (byte)DAQ970ACardModel.CARD_DAQ970A_20750) && (Global.ScanSlot4TotalChannel[0] > 0))
                    {

                        // Reset before the loop so the count covers this pass only. If a row
                        // throws part way through, the count holds only the checked rows read
                        // before that row.
                        Global.ScanSlot4EnableTotalChannel[0] = 0;

                        // Row i of the grid is channel i, so the grid needs at least
                        // ScanSlot4TotalChannel[0] rows. A shorter grid makes Rows[i] throw
                        // ArgumentOutOfRangeException, which the catch reports. Example: a total
                        // of 20 reads rows 0 to 19.
                        for (int i = 0; i < Global.ScanSlot4TotalChannel[0]; i++)
                        {
                            // Column indices come from the ChannelDataGrid enum, which the second
                            // grid also uses, so both grids must keep the same column order.
                            DataGridViewCell Slot4CellChecked = Slot4dataGridView1.Rows[i].Cells[(int)ChannelDataGrid.ch201Enable];
                            // The cast throws InvalidCastException if the enable column holds
                            // anything other than a check box cell.
                            DataGridViewCheckBoxCell ChEnableSelect = (DataGridViewCheckBoxCell)Slot4CellChecked;

                            // EditedFormattedValue also reflects a check the user has toggled but
                            // not yet committed, so a box changed just before this call is read
                            // with its new state. Convert.ToBoolean turns the boxed value into a
                            // bool.
                            b = System.Convert.ToBoolean(ChEnableSelect.EditedFormattedValue);

                            Global.ScanSlot4ChannelParameter[0, i].CH_On = b;

                            if (Global.ScanSlot4ChannelParameter[0, i].CH_On)
                            {
                                // Example: with 8 rows where rows 0, 2 and 5 are checked,
                                // ScanSlot4EnableTotalChannel[0] ends at 3.
                                Global.ScanSlot4EnableTotalChannel[0]++;
                            }

                            // Value.ToString throws NullReferenceException when the cell holds no
                            // value. Like any other failure in this loop, that ends the pass in
                            // the catch.
                            Global.ScanSlot4ChannelParameter[0, i].CardNumberStr = Slot4dataGridView1.Rows[i].Cells
                                [(int)ChannelDataGrid.ch201CardNumber].Value.ToString();


                            // Int32.Parse follows the current culture. Text such as "3" gives 3,
                            // while blank, non-numeric or out-of-range text throws FormatException
                            // or OverflowException. This row is then left partly filled and later
                            // rows are not touched.
                            Global.ScanSlot4ChannelParameter[0, i].CardNumber = Int32.Parse(Global.ScanSlot4ChannelParameter[0, i].CardNumberStr);

                            Global.ScanSlot4ChannelParameter[0, i].Label = Slot4dataGridView1.Rows[i].Cells
                                [(int)ChannelDataGrid.ch201Label].Value.ToString();

                            // The combo box cast only checks the cell type. The text stored is the
                            // cell style's NullValue cast to string, and a non-string NullValue
                            // throws InvalidCastException.
                            DataGridViewCell FunctionStr = Slot4dataGridView1.Rows[i].Cells[(int)ChannelDataGrid.ch201Function];
                            FunctionStr = (DataGridViewComboBoxCell)FunctionStr;
                            Global.ScanSlot4ChannelParameter[0, i].FunctionStr = (string)FunctionStr.Style.NullValue;

                            ChEnable = false;

                            // Looks up the function text in ComputerFunctionString, ignoring case
                            // under the current culture. The first matching index becomes
                            // ComputerCHPara.Type; for example, text equal to
                            // ComputerFunctionString[2] in any letter case sets Type to 2. A null
                            // FunctionStr throws NullReferenceException here.
                            for (int j = 0; j < ComputerFunctionString.Length; j++)
                            {
                                if (Global.ScanSlot4ChannelParameter[0, i].FunctionStr.Equals(ComputerFunctionString[j], StringComparison.CurrentCultureIgnoreCase))
                                {
                                    Global.ScanSlot4ChannelParameter[0, i].ComputerCHPara.Type = j;

                                    ChEnable = true;

                                    break;
                                }

                            }

                            // With no match, Function becomes TC and ComputerCHPara.Type keeps
                            // whatever it held before. With a match, Function is left unchanged.
                            if (!ChEnable)
                            {
                                Global.ScanSlot4ChannelParameter[0, i].Function = (byte)DaqCHFunctionMode.TC;
                            }



                            // RangeStr records the displayed range text, while Range is set to
                            // FS_Auto for every row whatever that text says.
                            DataGridViewCell RangeStr = Slot4dataGridView1.Rows[i].Cells[(int)ChannelDataGrid.ch201Range];
                            RangeStr = (DataGridViewComboBoxCell)RangeStr;
                            Global.ScanSlot4ChannelParameter[0, i].RangeStr = (string)RangeStr.Style.NullValue;

                            ChEnable = false;

                            if (!ChEnable)
                            {
                                Global.ScanSlot4ChannelParameter[0, i].Range = (byte)DaqCHTmpScale.FS_Auto;
                            }

                            // Same pattern for speed: SpeedStr stores the text and Speed is always
                            // set to Slow.
                            DataGridViewCell SpeedStr = Slot4dataGridView1.Rows[i].Cells[(int)ChannelDataGrid.ch201Speed];
                            SpeedStr = (DataGridViewComboBoxCell)SpeedStr;
                            Global.ScanSlot4ChannelParameter[0, i].SpeedStr = (string)SpeedStr.Style.NullValue;

                            ChEnable = false;

                            if (!ChEnable)
                            {
                                Global.ScanSlot4ChannelParameter[0, i].Speed = (byte)DaqCHSpeed.Slow;
                            }

                            // Read the same way as the channel enable box, so uncommitted edits
                            // are included.
                            DataGridViewCell ScaleEnableStr = Slot4dataGridView1.Rows[i].Cells[(int)ChannelDataGrid.ch201Scale];
                            DataGridViewCheckBoxCell ScaleEnableSelect = (DataGridViewCheckBoxCell)ScaleEnableStr;
                            b = System.Convert.ToBoolean(ScaleEnableSelect.EditedFormattedValue);
                            Global.ScanSlot4ChannelParameter[0, i].ScaleEnable = b;

                            // The scaling M value, B value and unit are stored as raw cell text;
                            // no numeric check is made here.
                            Global.ScanSlot4ChannelParameter[0, i].MathMValue = Slot4dataGridView1.Rows[i].Cells
                                [(int)ChannelDataGrid.ch201MEnum].Value.ToString();


                            Global.ScanSlot4ChannelParameter[0, i].MathBValue = Slot4dataGridView1.Rows[i].Cells
                                [(int)ChannelDataGrid.ch201BEnum].Value.ToString();

                            Global.ScanSlot4ChannelParameter[0, i].MathUnit = Slot4dataGridView1.Rows[i].Cells
                                [(int)ChannelDataGrid.ch201Unit].Value.ToString();

                            // The alarm mode text also comes from the style's NullValue, like the
                            // other combo columns.
                            DataGridViewCell AlarmModeStr = Slot4dataGridView1.Rows[i].Cells[(int)ChannelDataGrid.ch201AlarmMode];
                            AlarmModeStr = (DataGridViewComboBoxCell)AlarmModeStr;
                            Global.ScanSlot4ChannelParameter[0, i].AlarmModeStr = (string)AlarmModeStr.Style.NullValue;

                            // The string table used depends on Global.Languare: CHT uses
                            // AlarmModeCHTString, CHS uses AlarmModeCHSString, and any other value
                            // uses AlarmModeString. Entries 0 to 3 map to NoneAlarm, HighAlarm,
                            // LowAlarm and BothAlarm. The == comparison is exact and
                            // case-sensitive. Example: under CHS, text equal to
                            // AlarmModeCHSString[1] sets HighAlarm.
                            switch (Global.Languare)
                            {
                                case Global.CHT:
                                    if (Global.ScanSlot4ChannelParameter[0, i].AlarmModeStr == AlarmModeCHTString[0])
                                    {
                                        Global.ScanSlot4ChannelParameter[0, i].AlarmMode = (byte)DaqChAlarmMode.NoneAlarm;
                                    }
                                    else if (Global.ScanSlot4ChannelParameter[0, i].AlarmModeStr == AlarmModeCHTString[1])
                                    {
                                        Global.ScanSlot4ChannelParameter[0, i].AlarmMode = (byte)DaqChAlarmMode.HighAlarm;
                                    }
                                    else if (Global.ScanSlot4ChannelParameter[0, i].AlarmModeStr == AlarmModeCHTString[2])
                                    {
                                        Global.ScanSlot4ChannelParameter[0, i].AlarmMode = (byte)DaqChAlarmMode.LowAlarm;
                                    }
                                    else if (Global.ScanSlot4ChannelParameter[0, i].AlarmModeStr == AlarmModeCHTString[3])
                                    {
                                        Global.ScanSlot4ChannelParameter[0, i].AlarmMode = (byte)DaqChAlarmMode.BothAlarm;
                                    }
                                    else
                                    {
                                        // Fallback for text that matches no entry, including null,
                                        // so AlarmMode always ends as one of the four enum values.
                                        Global.ScanSlot4ChannelParameter[0, i].AlarmMode = (byte)DaqChAlarmMode.NoneAlarm;
                                    }
                                    break;
                                case Global.CHS:
                                    if (Global.ScanSlot4ChannelParameter[0, i].AlarmModeStr == AlarmModeCHSString[0])
                                    {
                                        Global.ScanSlot4ChannelParameter[0, i].AlarmMode = (byte)DaqChAlarmMode.NoneAlarm;
                                    }
                                    else if (Global.ScanSlot4ChannelParameter[0, i].AlarmModeStr == AlarmModeCHSString[1])
                                    {
                                        Global.ScanSlot4ChannelParameter[0, i].AlarmMode = (byte)DaqChAlarmMode.HighAlarm;
                                    }
                                    else if (Global.ScanSlot4ChannelParameter[0, i].AlarmModeStr == AlarmModeCHSString[2])
                                    {
                                        Global.ScanSlot4ChannelParameter[0, i].AlarmMode = (byte)DaqChAlarmMode.LowAlarm;
                                    }
                                    else if (Global.ScanSlot4ChannelParameter[0, i].AlarmModeStr == AlarmModeCHSString[3])
                                    {
                                        Global.ScanSlot4ChannelParameter[0, i].AlarmMode = (byte)DaqChAlarmMode.BothAlarm;
                                    }
                                    else
                                    {
                                        Global.ScanSlot4ChannelParameter[0, i].AlarmMode = (byte)DaqChAlarmMode.NoneAlarm;
                                    }
                                    break;

                                // Covers every language value other than CHT and CHS.
                                default:
                                    if (Global.ScanSlot4ChannelParameter[0, i].AlarmModeStr == AlarmModeString[0])
                                    {
                                        Global.ScanSlot4ChannelParameter[0, i].AlarmMode = (byte)DaqChAlarmMode.NoneAlarm;
                                    }
                                    else if (Global.ScanSlot4ChannelParameter[0, i].AlarmModeStr == AlarmModeString[1])
                                    {
                                        Global.ScanSlot4ChannelParameter[0, i].AlarmMode = (byte)DaqChAlarmMode.HighAlarm;
                                    }
                                    else if (Global.ScanSlot4ChannelParameter[0, i].AlarmModeStr == AlarmModeString[2])
                                    {
                                        Global.ScanSlot4ChannelParameter[0, i].AlarmMode = (byte)DaqChAlarmMode.LowAlarm;
                                    }
                                    else if (Global.ScanSlot4ChannelParameter[0, i].AlarmModeStr == AlarmModeString[3])
                                    {
                                        Global.ScanSlot4ChannelParameter[0, i].AlarmMode = (byte)DaqChAlarmMode.BothAlarm;
                                    }
                                    else
                                    {
                                        Global.ScanSlot4ChannelParameter[0, i].AlarmMode = (byte)DaqChAlarmMode.NoneAlarm;
                                    }
                                    break;
                            }

                            // The low and high alarm limits are kept as unparsed text, like the
                            // scaling values.
                            Global.ScanSlot4ChannelParameter[0, i].AlarmLowValue = Slot4dataGridView1.Rows[i].Cells
                                [(int)ChannelDataGrid.ch201AlarmLow].Value.ToString();


                            Global.ScanSlot4ChannelParameter[0, i].AlarmHighValue = Slot4dataGridView1.Rows[i].Cells
                                [(int)ChannelDataGrid.ch201AlarmHigh].Value.ToString();

                            // AlarmOut uses the same language-dependent lookup with its own
                            // tables. Entries 0 to 3 map to NoneOut, AnalogOut, DigitalOut and
                            // BothOut.
                            DataGridViewCell AlarmOutStr = Slot4dataGridView1.Rows[i].Cells[(int)ChannelDataGrid.ch201AlarmOut];
                            AlarmOutStr = (DataGridViewComboBoxCell)AlarmOutStr;
                            Global.ScanSlot4ChannelParameter[0, i].AlarmOutStr = (string)AlarmOutStr.Style.NullValue;
                            switch (Global.Languare)
                            {
                                case Global.CHT:
                                    if (Global.ScanSlot4ChannelParameter[0, i].AlarmOutStr == AlarmOutCHTString[0])
                                    {
                                        Global.ScanSlot4ChannelParameter[0, i].AlarmOut = (byte)DaqChAlarmOut.NoneOut;
                                    }
                                    else if (Global.ScanSlot4ChannelParameter[0, i].AlarmOutStr == AlarmOutCHTString[1])
                                    {
                                        Global.ScanSlot4ChannelParameter[0, i].AlarmOut = (byte)DaqChAlarmOut.AnalogOut;
                                    }
                                    else if (Global.ScanSlot4ChannelParameter[0, i].AlarmOutStr == AlarmOutCHTString[2])
                                    {
                                        Global.ScanSlot4ChannelParameter[0, i].AlarmOut = (byte)DaqChAlarmOut.DigitalOut;
                                    }
                                    else if (Global.ScanSlot4ChannelParameter[0, i].AlarmOutStr == AlarmOutCHTString[3])
                                    {
                                        Global.ScanSlot4ChannelParameter[0, i].AlarmOut = (byte)DaqChAlarmOut.BothOut;
                                    }
                                    else
                                    {
                                        // Text matching none of the four entries falls back to
                                        // NoneOut, so AlarmOut never keeps a value from an earlier
                                        // pass.
                                        Global.ScanSlot4ChannelParameter[0, i].AlarmOut = (byte)DaqChAlarmOut.NoneOut;
                                    }
                                    break;
                                case Global.CHS:
                                    if (Global.ScanSlot4ChannelParameter[0, i].AlarmOutStr == AlarmOutCHSString[0])
                                    {
                                        Global.ScanSlot4ChannelParameter[0, i].AlarmOut = (byte)DaqChAlarmOut.NoneOut;
                                    }
                                    else if (Global.ScanSlot4ChannelParameter[0, i].AlarmOutStr == AlarmOutCHSString[1])
                                    {
                                        Global.ScanSlot4ChannelParameter[0, i].AlarmOut = (byte)DaqChAlarmOut.AnalogOut;
                                    }
                                    else if (Global.ScanSlot4ChannelParameter[0, i].AlarmOutStr == AlarmOutCHSString[2])
                                    {
                                        Global.ScanSlot4ChannelParameter[0, i].AlarmOut = (byte)DaqChAlarmOut.DigitalOut;
                                    }
                                    else if (Global.ScanSlot4ChannelParameter[0, i].AlarmOutStr == AlarmOutCHSString[3])
                                    {
                                        Global.ScanSlot4ChannelParameter[0, i].AlarmOut = (byte)DaqChAlarmOut.BothOut;
                                    }
                                    else
                                    {
                                        Global.ScanSlot4ChannelParameter[0, i].AlarmOut = (byte)DaqChAlarmOut.NoneOut;
                                    }
                                    break;

                                default:
                                    if (Global.ScanSlot4ChannelParameter[0, i].AlarmOutStr == AlarmOutString[0])
                                    {
                                        Global.ScanSlot4ChannelParameter[0, i].AlarmOut = (byte)DaqChAlarmOut.NoneOut;
                                    }
                                    else if (Global.ScanSlot4ChannelParameter[0, i].AlarmOutStr == AlarmOutString[1])
                                    {
                                        Global.ScanSlot4ChannelParameter[0, i].AlarmOut = (byte)DaqChAlarmOut.AnalogOut;
                                    }
                                    else if (Global.ScanSlot4ChannelParameter[0, i].AlarmOutStr == AlarmOutString[2])
                                    {
                                        Global.ScanSlot4ChannelParameter[0, i].AlarmOut = (byte)DaqChAlarmOut.DigitalOut;
                                    }
                                    else if (Global.ScanSlot4ChannelParameter[0, i].AlarmOutStr == AlarmOutString[3])
                                    {
                                        Global.ScanSlot4ChannelParameter[0, i].AlarmOut = (byte)DaqChAlarmOut.BothOut;
                                    }
                                    else
                                    {
                                        Global.ScanSlot4ChannelParameter[0, i].AlarmOut = (byte)DaqChAlarmOut.NoneOut;
                                    }
                                    break;
                            }

                            // Note is the last field filled. Reaching it means every field of this
                            // row has been written in this pass.
                            Global.ScanSlot4ChannelParameter[0, i].Note = Slot4dataGridView1.Rows[i].Cells
                                [(int)ChannelDataGrid.ch201Note].Value.ToString();
                        }
                    }

                    // Set whenever en is true and nothing threw, including when the card check
                    // skipped the grid. An exception jumps past this line and leaves the flag as
                    // it was.
                    Global.ScanSlot4ChParaPaserOkFlag[0] = true;
                }
            }
            catch (Exception e)
            {
                // The message box title depends on Global.Languare; the body is the exception's
                // own message.
                switch (Global.Languare)
                {
                    case Global.CHT:
                        System.Windows.Forms.MessageBox.Show(e.Message, "錯誤",
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case Global.CHS:
                        System.Windows.Forms.MessageBox.Show(e.Message, "错误",
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    default:
                        System.Windows.Forms.MessageBox.Show(e.Message, "ERROR",
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }

                // Control.Invoke runs FormTopMost synchronously on the form's UI thread, first
                // with true and then with false.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);

            }

            // Runs after the try completes or after the catch returns, so the user's tab is
            // restored in both cases. An exception thrown inside the catch would skip it.
            InstrumentTabControl.SelectedIndex = iiInstruTabCtrlIndex;

        }


        /// <summary>
        /// Does the same conversion for index 1: it reads Slot4dataGridView2 into
        /// ScanSlot4ChannelParameter[1, i] using ScanSlot4CardModel[1], ScanSlot4TotalChannel[1]
        /// and ScanSlot4EnableTotalChannel[1]. It attaches Instrument2TabPage and selects tab index
        /// 1. It sets ScanSlot4ChParaPaserOkFlag[1] only when en is true and no exception occurs.
        /// Neither method writes anything the other reads, and each restores the tab selection it
        /// found.
        /// </summary>
        private void ScanSlot4ChannelParameterPaser2(bool en)
        {
            bool b;
            bool ChEnable;
            int iiInstruTabCtrlIndex;

            // Saved for the final restore, as in the first method.
            iiInstruTabCtrlIndex = InstrumentTabControl.SelectedIndex;

            try
            {
                // Adds the second instrument's page back to the tab control when it has been
                // detached.
                if (Instrument2TabPage.Parent == null)
                {
                    Instrument2TabPage.Parent = InstrumentTabControl;

                }

                // Index 1 is the second tab in the control's current page order; the original
                // selection is restored at the end.
                InstrumentTabControl.SelectedIndex = 1;

                if (en)
                {
                    // Same card test for index 1. A zero model byte, the 20210 or 20750 model, or
                    // a zero channel total skips the grid while still setting the OK flag.
                    if ((Global.ScanSlot4CardModel[1] != 0x00) && (Global.ScanSlot4CardModel[1] != (byte)DAQ970ACardModel.CARD_DAQ970A_20210)
                        && (Global.ScanSlot4CardModel[1] != (byte)DAQ970ACardModel.CARD_DAQ970A_20750) && (Global.ScanSlot4TotalChannel[1] > 0))
                    {

                        // Cleared first so only the rows checked in this pass are counted.
                        Global.ScanSlot4EnableTotalChannel[1] = 0;

                        // The column enum names start with ch201, but the same indices address
                        // this grid, so Slot4dataGridView2 must have the first grid's column
                        // layout.
                        for (int i = 0; i < Global.ScanSlot4TotalChannel[1]; i++)
                        {
                            DataGridViewCell Slot4CellChecked = Slot4dataGridView2.Rows[i].Cells[(int)ChannelDataGrid.ch201Enable];
                            DataGridViewCheckBoxCell ChEnableSelect = (DataGridViewCheckBoxCell)Slot4CellChecked;

                            // EditedFormattedValue counts a click in the enable column even if it
                            // is not yet committed.
                            b = System.Convert.ToBoolean(ChEnableSelect.EditedFormattedValue);

                            Global.ScanSlot4ChannelParameter[1, i].CH_On = b;

                            if (Global.ScanSlot4ChannelParameter[1, i].CH_On)
                            {
                                Global.ScanSlot4EnableTotalChannel[1]++;
                            }

                            // A cell with no value throws NullReferenceException here and control
                            // moves to the catch.
                            Global.ScanSlot4ChannelParameter[1, i].CardNumberStr = Slot4dataGridView2.Rows[i].Cells
                                [(int)ChannelDataGrid.ch201CardNumber].Value.ToString();


                            // Example: "12" parses to 12, while a blank or non-numeric number cell
                            // throws FormatException and stops the pass.
                            Global.ScanSlot4ChannelParameter[1, i].CardNumber = Int32.Parse(Global.ScanSlot4ChannelParameter[1, i].CardNumberStr);

                            Global.ScanSlot4ChannelParameter[1, i].Label = Slot4dataGridView2.Rows[i].Cells
                                [(int)ChannelDataGrid.ch201Label].Value.ToString();

                            DataGridViewCell FunctionStr = Slot4dataGridView2.Rows[i].Cells[(int)ChannelDataGrid.ch201Function];
                            FunctionStr = (DataGridViewComboBoxCell)FunctionStr;
                            // The function text is taken from Style.NullValue, not from the cell's
                            // Value.
                            Global.ScanSlot4ChannelParameter[1, i].FunctionStr = (string)FunctionStr.Style.NullValue;

                            ChEnable = false;

                            // The first case-insensitive match under the current culture sets
                            // ComputerCHPara.Type to its index. With no match, Function is set to
                            // TC instead.
                            for (int j = 0; j < ComputerFunctionString.Length; j++)
                            {
                                if (Global.ScanSlot4ChannelParameter[1, i].FunctionStr.Equals(ComputerFunctionString[j], StringComparison.CurrentCultureIgnoreCase))
                                {
                                    Global.ScanSlot4ChannelParameter[1, i].ComputerCHPara.Type = j;

                                    ChEnable = true;

                                    break;
                                }

                            }

                            if (!ChEnable)
                            {
                                Global.ScanSlot4ChannelParameter[1, i].Function = (byte)DaqCHFunctionMode.TC;
                            }



                            // Range is set to FS_Auto, and Speed below to Slow, for every row;
                            // only the text fields record what the grid shows.
                            DataGridViewCell RangeStr = Slot4dataGridView2.Rows[i].Cells[(int)ChannelDataGrid.ch201Range];
                            RangeStr = (DataGridViewComboBoxCell)RangeStr;
                            Global.ScanSlot4ChannelParameter[1, i].RangeStr = (string)RangeStr.Style.NullValue;

                            ChEnable = false;

                            if (!ChEnable)
                            {
                                Global.ScanSlot4ChannelParameter[1, i].Range = (byte)DaqCHTmpScale.FS_Auto;
                            }

                            DataGridViewCell SpeedStr = Slot4dataGridView2.Rows[i].Cells[(int)ChannelDataGrid.ch201Speed];
                            SpeedStr = (DataGridViewComboBoxCell)SpeedStr;
                            Global.ScanSlot4ChannelParameter[1, i].SpeedStr = (string)SpeedStr.Style.NullValue;

                            ChEnable = false;

                            if (!ChEnable)
                            {
                                Global.ScanSlot4ChannelParameter[1, i].Speed = (byte)DaqCHSpeed.Slow;
                            }

                            // The scale enable box is read with uncommitted edits included.
                            DataGridViewCell ScaleEnableStr = Slot4dataGridView2.Rows[i].Cells[(int)ChannelDataGrid.ch201Scale];
                            DataGridViewCheckBoxCell ScaleEnableSelect = (DataGridViewCheckBoxCell)ScaleEnableStr;
                            b = System.Convert.ToBoolean(ScaleEnableSelect.EditedFormattedValue);
                            Global.ScanSlot4ChannelParameter[1, i].ScaleEnable = b;

                            // The scaling M value, B value and unit are stored as unchecked
                            // strings.
                            Global.ScanSlot4ChannelParameter[1, i].MathMValue = Slot4dataGridView2.Rows[i].Cells
                                [(int)ChannelDataGrid.ch201MEnum].Value.ToString();


                            Global.ScanSlot4ChannelParameter[1, i].MathBValue = Slot4dataGridView2.Rows[i].Cells
                                [(int)ChannelDataGrid.ch201BEnum].Value.ToString();

                            Global.ScanSlot4ChannelParameter[1, i].MathUnit = Slot4dataGridView2.Rows[i].Cells
                                [(int)ChannelDataGrid.ch201Unit].Value.ToString();

                            DataGridViewCell AlarmModeStr = Slot4dataGridView2.Rows[i].Cells[(int)ChannelDataGrid.ch201AlarmMode];
                            AlarmModeStr = (DataGridViewComboBoxCell)AlarmModeStr;
                            Global.ScanSlot4ChannelParameter[1, i].AlarmModeStr = (string)AlarmModeStr.Style.NullValue;

                            // Same language-based mapping as for index 0: position 0 to 3 in the
                            // chosen table gives NoneAlarm, HighAlarm, LowAlarm or BothAlarm, and
                            // anything else gives NoneAlarm.
                            switch (Global.Languare)
                            {
                                case Global.CHT:
                                    if (Global.ScanSlot4ChannelParameter[1, i].AlarmModeStr == AlarmModeCHTString[0])
                                    {
                                        Global.ScanSlot4ChannelParameter[1, i].AlarmMode = (byte)DaqChAlarmMode.NoneAlarm;
                                    }
                                    else if (Global.ScanSlot4ChannelParameter[1, i].AlarmModeStr == AlarmModeCHTString[1])
                                    {
                                        Global.ScanSlot4ChannelParameter[1, i].AlarmMode = (byte)DaqChAlarmMode.HighAlarm;
                                    }
                                    else if (Global.ScanSlot4ChannelParameter[1, i].AlarmModeStr == AlarmModeCHTString[2])
                                    {
                                        Global.ScanSlot4ChannelParameter[1, i].AlarmMode = (byte)DaqChAlarmMode.LowAlarm;
                                    }
                                    else if (Global.ScanSlot4ChannelParameter[1, i].AlarmModeStr == AlarmModeCHTString[3])
                                    {
                                        Global.ScanSlot4ChannelParameter[1, i].AlarmMode = (byte)DaqChAlarmMode.BothAlarm;
                                    }
                                    else
                                    {
                                        Global.ScanSlot4ChannelParameter[1, i].AlarmMode = (byte)DaqChAlarmMode.NoneAlarm;
                                    }
                                    break;
                                case Global.CHS:
                                    if (Global.ScanSlot4ChannelParameter[1, i].AlarmModeStr == AlarmModeCHSString[0])
                                    {
                                        Global.ScanSlot4ChannelParameter[1, i].AlarmMode = (byte)DaqChAlarmMode.NoneAlarm;
                                    }
                                    else if (Global.ScanSlot4ChannelParameter[1, i].AlarmModeStr == AlarmModeCHSString[1])
                                    {
                                        Global.ScanSlot4ChannelParameter[1, i].AlarmMode = (byte)DaqChAlarmMode.HighAlarm;
                                    }
                                    else if (Global.ScanSlot4ChannelParameter[1, i].AlarmModeStr == AlarmModeCHSString[2])
                                    {
                                        Global.ScanSlot4ChannelParameter[1, i].AlarmMode = (byte)DaqChAlarmMode.LowAlarm;
                                    }
                                    else if (Global.ScanSlot4ChannelParameter[1, i].AlarmModeStr == AlarmModeCHSString[3])
                                    {
                                        Global.ScanSlot4ChannelParameter[1, i].AlarmMode = (byte)DaqChAlarmMode.BothAlarm;
                                    }
                                    else
                                    {
                                        Global.ScanSlot4ChannelParameter[1, i].AlarmMode = (byte)DaqChAlarmMode.NoneAlarm;
                                    }
                                    break;

                                // Any language other than CHT or CHS uses the AlarmModeString
                                // table.
                                default:
                                    if (Global.ScanSlot4ChannelParameter[1, i].AlarmModeStr == AlarmModeString[0])
                                    {
                                        Global.ScanSlot4ChannelParameter[1, i].AlarmMode = (byte)DaqChAlarmMode.NoneAlarm;
                                    }
                                    else if (Global.ScanSlot4ChannelParameter[1, i].AlarmModeStr == AlarmModeString[1])
                                    {
                                        Global.ScanSlot4ChannelParameter[1, i].AlarmMode = (byte)DaqChAlarmMode.HighAlarm;
                                    }
                                    else if (Global.ScanSlot4ChannelParameter[1, i].AlarmModeStr == AlarmModeString[2])
                                    {
                                        Global.ScanSlot4ChannelParameter[1, i].AlarmMode = (byte)DaqChAlarmMode.LowAlarm;
                                    }
                                    else if (Global.ScanSlot4ChannelParameter[1, i].AlarmModeStr == AlarmModeString[3])
                                    {
                                        Global.ScanSlot4ChannelParameter[1, i].AlarmMode = (byte)DaqChAlarmMode.BothAlarm;
                                    }
                                    else
                                    {
                                        Global.ScanSlot4ChannelParameter[1, i].AlarmMode = (byte)DaqChAlarmMode.NoneAlarm;
                                    }
                                    break;
                            }

                            // The low and high alarm limits are kept as unparsed text.
                            Global.ScanSlot4ChannelParameter[1, i].AlarmLowValue = Slot4dataGridView2.Rows[i].Cells
                                [(int)ChannelDataGrid.ch201AlarmLow].Value.ToString();


                            Global.ScanSlot4ChannelParameter[1, i].AlarmHighValue = Slot4dataGridView2.Rows[i].Cells
                                [(int)ChannelDataGrid.ch201AlarmHigh].Value.ToString();

                            DataGridViewCell AlarmOutStr = Slot4dataGridView2.Rows[i].Cells[(int)ChannelDataGrid.ch201AlarmOut];
                            AlarmOutStr = (DataGridViewComboBoxCell)AlarmOutStr;
                            Global.ScanSlot4ChannelParameter[1, i].AlarmOutStr = (string)AlarmOutStr.Style.NullValue;
                            // Maps by position in the language table to NoneOut, AnalogOut,
                            // DigitalOut or BothOut, with NoneOut for unmatched or null text.
                            switch (Global.Languare)
                            {
                                case Global.CHT:
                                    if (Global.ScanSlot4ChannelParameter[1, i].AlarmOutStr == AlarmOutCHTString[0])
                                    {
                                        Global.ScanSlot4ChannelParameter[1, i].AlarmOut = (byte)DaqChAlarmOut.NoneOut;
                                    }
                                    else if (Global.ScanSlot4ChannelParameter[1, i].AlarmOutStr == AlarmOutCHTString[1])
                                    {
                                        Global.ScanSlot4ChannelParameter[1, i].AlarmOut = (byte)DaqChAlarmOut.AnalogOut;
                                    }
                                    else if (Global.ScanSlot4ChannelParameter[1, i].AlarmOutStr == AlarmOutCHTString[2])
                                    {
                                        Global.ScanSlot4ChannelParameter[1, i].AlarmOut = (byte)DaqChAlarmOut.DigitalOut;
                                    }
                                    else if (Global.ScanSlot4ChannelParameter[1, i].AlarmOutStr == AlarmOutCHTString[3])
                                    {
                                        Global.ScanSlot4ChannelParameter[1, i].AlarmOut = (byte)DaqChAlarmOut.BothOut;
                                    }
                                    else
                                    {
                                        Global.ScanSlot4ChannelParameter[1, i].AlarmOut = (byte)DaqChAlarmOut.NoneOut;
                                    }
                                    break;
                                case Global.CHS:
                                    if (Global.ScanSlot4ChannelParameter[1, i].AlarmOutStr == AlarmOutCHSString[0])
                                    {
                                        Global.ScanSlot4ChannelParameter[1, i].AlarmOut = (byte)DaqChAlarmOut.NoneOut;
                                    }
                                    else if (Global.ScanSlot4ChannelParameter[1, i].AlarmOutStr == AlarmOutCHSString[1])
                                    {
                                        Global.ScanSlot4ChannelParameter[1, i].AlarmOut = (byte)DaqChAlarmOut.AnalogOut;
                                    }
                                    else if (Global.ScanSlot4ChannelParameter[1, i].AlarmOutStr == AlarmOutCHSString[2])
                                    {
                                        Global.ScanSlot4ChannelParameter[1, i].AlarmOut = (byte)DaqChAlarmOut.DigitalOut;
                                    }
                                    else if (Global.ScanSlot4ChannelParameter[1, i].AlarmOutStr == AlarmOutCHSString[3])
                                    {
                                        Global.ScanSlot4ChannelParameter[1, i].AlarmOut = (byte)DaqChAlarmOut.BothOut;
                                    }
                                    else
                                    {
                                        Global.ScanSlot4ChannelParameter[1, i].AlarmOut = (byte)DaqChAlarmOut.NoneOut;
                                    }
                                    break;

                                default:
                                    if (Global.ScanSlot4ChannelParameter[1, i].AlarmOutStr == AlarmOutString[0])
                                    {
                                        Global.ScanSlot4ChannelParameter[1, i].AlarmOut = (byte)DaqChAlarmOut.NoneOut;
                                    }
                                    else if (Global.ScanSlot4ChannelParameter[1, i].AlarmOutStr == AlarmOutString[1])
                                    {
                                        Global.ScanSlot4ChannelParameter[1, i].AlarmOut = (byte)DaqChAlarmOut.AnalogOut;
                                    }
                                    else if (Global.ScanSlot4ChannelParameter[1, i].AlarmOutStr == AlarmOutString[2])
                                    {
                                        Global.ScanSlot4ChannelParameter[1, i].AlarmOut = (byte)DaqChAlarmOut.DigitalOut;
                                    }
                                    else if (Global.ScanSlot4ChannelParameter[1, i].AlarmOutStr == AlarmOutString[3])
                                    {
                                        Global.ScanSlot4ChannelParameter[1, i].AlarmOut = (byte)DaqChAlarmOut.BothOut;
                                    }
                                    else
                                    {
                                        Global.ScanSlot4ChannelParameter[1, i].AlarmOut = (byte)DaqChAlarmOut.NoneOut;
                                    }
                                    break;
                            }

                            // Last field of the row; the loop then moves on to the next channel.
                            Global.ScanSlot4ChannelParameter[1, i].Note = Slot4dataGridView2.Rows[i].Cells
                                [(int)ChannelDataGrid.ch201Note].Value.ToString();
                        }
                    }

                    // Marks a completed pass for index 1. An exception skips this line and leaves
                    // the flag unchanged, not cleared.
                    Global.ScanSlot4ChParaPaserOkFlag[1] = true;
                }
            }
            catch (Exception e)
            {
                // The error caption depends on Global.Languare and the body is the exception
                // message. The method then goes on to restore the tab.
                switch (Global.Languare)
                {
                    case Global.CHT:
                        System.Windows.Forms.MessageBox.Show(e.Message, "錯誤",
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case Global.CHS:
                        System.Windows.Forms.MessageBox.Show(e.Message, "错误",
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    default:
                        System.Windows.Forms.MessageBox.Show(e.Message, "ERROR",
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }

                // Two synchronous Control.Invoke calls on the form's UI thread, in the order true
                // then false.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);

            }

            // Restores the tab selected before the call, also after an error has been shown.
            InstrumentTabControl.SelectedIndex = iiInstruTabCtrlIndex;

        }



    }


}
