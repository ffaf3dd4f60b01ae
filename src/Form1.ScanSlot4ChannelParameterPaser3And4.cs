/*
 * Copies the per-channel settings a user edited in the slot-4 channel grids of instruments 3 and 4
 * into the shared Global.ScanSlot4ChannelParameter table. There is one method per instrument, and
 * both use the same logic. Each method temporarily shows and selects its instrument's tab. It then
 * reads each grid row up to Global.ScanSlot4TotalChannel for that instrument, turns displayed
 * combo-box texts into numeric codes through the form's language-specific string arrays, and
 * counts the checked channels. When en is set and nothing throws, it raises
 * Global.ScanSlot4ChParaPaserOkFlag for that instrument; an exception is shown in a message box
 * with a localized caption instead, and the tab that was selected before the call is selected
 * again afterwards.
 */
using System;
using System.Windows.Forms;

using NPOI;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

using NationalInstruments.Analysis.Math;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Reads instrument 3's grid, Slot4dataGridView3, into
        /// Global.ScanSlot4ChannelParameter[Ins3, *] when en is true. When en is false it only
        /// switches to instrument 3's tab and back, leaving the channel globals and the OK flag
        /// untouched.
        /// </summary>
        private void ScanSlot4ChannelParameterPaser3(bool en)
        {
            // bl holds each checkbox state read from the grid before it is stored; it is reused
            // for the channel-on column and the scale column.
            bool bl;
            int e_InsSelect;

            // Remembers the caller's tab selection so the last statement can restore it after this
            // method switches to instrument 3's tab.
            e_InsSelect = InstrumentTabControl.SelectedIndex;
            
            try
            {
                // A tab page with no Parent is not in the tab control, so it is attached before
                // its index is selected; it stays attached after the method returns.
                if (Instrument3TabPage.Parent == null)
                {
                    Instrument3TabPage.Parent = InstrumentTabControl;
                }
               
                InstrumentTabControl.SelectedIndex = (int)EnumInstrument.Ins3;

                // With en false nothing below runs, so ScanSlot4ChParaPaserOkFlag for instrument 3
                // keeps whatever value it already had.
                if (en)
                {
                    // Card models 0, 2 and 7, or a channel count of zero, skip the whole row loop,
                    // yet the OK flag below is still set, so the stored parameters keep their
                    // earlier values while being marked as parsed.
                    if (Global.ScanSlot4CardModel[(int)EnumInstrument.Ins3] != 0 &&
                        Global.ScanSlot4CardModel[(int)EnumInstrument.Ins3] != 2 &&
                        Global.ScanSlot4CardModel[(int)EnumInstrument.Ins3] != 7 &&
                        Global.ScanSlot4TotalChannel[(int)EnumInstrument.Ins3] > 0)
                    {
                        // The enabled-channel count is rebuilt from zero on each parse; if an
                        // exception stops the loop partway, it holds only the channels counted up
                        // to that row.
                        Global.ScanSlot4EnableTotalChannel[(int)EnumInstrument.Ins3] = 0;

                        // Grid row i maps to channel index i, so the grid must hold at least
                        // ScanSlot4TotalChannel rows, otherwise Rows[i] throws and the catch block
                        // reports it.
                        for (int i = 0; i < Global.ScanSlot4TotalChannel[(int)EnumInstrument.Ins3]; i++)
                        {
                            // EditedFormattedValue is read instead of Value so a checkbox whose
                            // edit has not yet been committed is still seen as the user left it.
                            // Example: three channels checked true, false, true leave
                            // ScanSlot4EnableTotalChannel at 2.
                            var ch = (DataGridViewCheckBoxCell)Slot4dataGridView3.Rows[i].Cells[0];
                            bl = Convert.ToBoolean(ch.EditedFormattedValue);
                            Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].CH_On = bl;
                            // Only the count depends on CH_On; every other column below is parsed
                            // for every row, whether the channel is on or off.
                            if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].CH_On)
                                Global.ScanSlot4EnableTotalChannel[(int)EnumInstrument.Ins3]++;

                            // Column 1 is kept both as text and as an integer; int.Parse throws a
                            // FormatException on empty or non-numeric text, and a null cell Value
                            // throws on ToString, either of which ends the parse in the catch
                            // block.
                            Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].CardNumberStr = (string)Slot4dataGridView3.Rows[i].Cells[1].Value.ToString();
                            Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].CardNumber = int.Parse(Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].CardNumberStr);
                            Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].Label = (string)Slot4dataGridView3.Rows[i].Cells[2].Value.ToString();
                            var fu = (DataGridViewComboBoxCell)Slot4dataGridView3.Rows[i].Cells[3];
                            // The function text comes from the cell style's NullValue, the text a
                            // combo-box cell displays when its Value is null, not from the cell's
                            // Value; a null NullValue makes the Equals call below throw.
                            Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].FunctionStr = (string)fu.Style.NullValue;
                            bool f_Exist = false;
                            // Linear search of ComputerFunctionString with a current-culture,
                            // case-insensitive match; the first matching index j becomes
                            // ComputerCHPara.Type. Example: text equal to entry 2 apart from case
                            // sets Type to 2 and stops the search.
                            for (int j = 0; j < ComputerFunctionString.Length; j++)
                            {
                                if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].FunctionStr.Equals(ComputerFunctionString[j], StringComparison.CurrentCultureIgnoreCase))
                                {
                                    Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].ComputerCHPara.Type = j;
                                    f_Exist = true;
                                    break;
                                }
                            }

                            // With no match, Function is set to 0 and ComputerCHPara.Type keeps
                            // its previous value; with a match, Function is not assigned in this
                            // method.
                            if (!f_Exist)
                            {
                                Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].Function = 0;
                            }

                            var ra = (DataGridViewComboBoxCell)Slot4dataGridView3.Rows[i].Cells[4];
                            // RangeStr keeps the displayed text; f_Exist is reset with no lookup
                            // in between, so the test below always passes and Range is 0 for every
                            // channel.
                            Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].RangeStr = (string)ra.Style.NullValue;
                            f_Exist = false;

                            if (!f_Exist)
                            {
                                Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].Range = 0;
                            }

                            var sp = (DataGridViewComboBoxCell)Slot4dataGridView3.Rows[i].Cells[5];
                            // Follows the range pattern: SpeedStr keeps the displayed text and
                            // Speed always ends up 0.
                            Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].SpeedStr = (string)sp.Style.NullValue;
                            f_Exist = false;

                            if (!f_Exist)
                            {
                                Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].Speed = 0;
                            }

                            // Column 6 is not read; column 7 is the scale checkbox, read through
                            // EditedFormattedValue like the channel-on column.
                            var ca = (DataGridViewCheckBoxCell)Slot4dataGridView3.Rows[i].Cells[7];
                            bl = Convert.ToBoolean(ca.EditedFormattedValue);
                            Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].ScaleEnable = bl;

                            // The scale values and unit from columns 8 to 10 are stored as raw
                            // text with no numeric check here, so bad input is not caught by this
                            // method.
                            Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].MathMValue = (string)Slot4dataGridView3.Rows[i].Cells[8].Value.ToString();
                            Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].MathBValue = (string)Slot4dataGridView3.Rows[i].Cells[9].Value.ToString();
                            Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].MathUnit = (string)Slot4dataGridView3.Rows[i].Cells[10].Value.ToString();

                            var am = (DataGridViewComboBoxCell)Slot4dataGridView3.Rows[i].Cells[11];
                            // The alarm-mode text is compared with ordinal, case-sensitive string
                            // equality, unlike the case-insensitive function lookup above;
                            // positions 0 to 3 of the language's array become the code, and text
                            // that matches none gives 0.
                            Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmModeStr = (string)am.Style.NullValue;
                            // EN and default share one branch, so any language value other than TW
                            // or CN uses the English array. Example: with CN selected and
                            // AlarmModeStr equal to AlarmModeCHSString[2], AlarmMode is 2, while
                            // the English wording of that same mode would give 0.
                            switch (Global.Languare)
                            {
                                case (int)EnumLanguare.TW:
                                    if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmModeStr == AlarmModeCHTString[0])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmMode = 0;
                                    else if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmModeStr == AlarmModeCHTString[1])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmMode = 1;
                                    else if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmModeStr == AlarmModeCHTString[2])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmMode = 2;
                                    else if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmModeStr == AlarmModeCHTString[3])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmMode = 3;
                                    else
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmMode = 0;
                                    break;
                                case (int)EnumLanguare.CN:
                                    if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmModeStr == AlarmModeCHSString[0])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmMode = 0;
                                    else if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmModeStr == AlarmModeCHSString[1])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmMode = 1;
                                    else if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmModeStr == AlarmModeCHSString[2])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmMode = 2;
                                    else if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmModeStr == AlarmModeCHSString[3])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmMode = 3;
                                    else
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmMode = 0;
                                    break;
                                case (int)EnumLanguare.EN:
                                default:
                                    if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmModeStr == AlarmModeString[0])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmMode = 0;
                                    else if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmModeStr == AlarmModeString[1])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmMode = 1;
                                    else if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmModeStr == AlarmModeString[2])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmMode = 2;
                                    else if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmModeStr == AlarmModeString[3])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmMode = 3;
                                    else
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmMode = 0;
                                    break;
                            }
                            // Alarm limits from columns 12 and 13 stay as text, as the scale
                            // values do.
                            Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmLowValue = (string)Slot4dataGridView3.Rows[i].Cells[12].Value.ToString();
                            Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmHighValue = (string)Slot4dataGridView3.Rows[i].Cells[13].Value.ToString();

                            var ao = (DataGridViewComboBoxCell)Slot4dataGridView3.Rows[i].Cells[14];
                            // The alarm-output text is mapped to codes 0 to 3 the same way as the
                            // alarm mode, using the AlarmOut arrays of the current language and
                            // falling back to 0 on no match.
                            Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmOutStr = (string)ao.Style.NullValue;
                            switch (Global.Languare)
                            {
                                case (int)EnumLanguare.TW:
                                    if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmOutStr == AlarmOutCHTString[0])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmOut = 0;
                                    else if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmOutStr == AlarmOutCHTString[1])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmOut = 1;
                                    else if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmOutStr == AlarmOutCHTString[2])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmOut = 2;
                                    else if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmOutStr == AlarmOutCHTString[3])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmOut = 3;
                                    else
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmOut = 0;
                                    break;
                                case (int)EnumLanguare.CN:
                                    if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmOutStr == AlarmOutCHSString[0])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmOut = 0;
                                    else if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmOutStr == AlarmOutCHSString[1])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmOut = 1;
                                    else if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmOutStr == AlarmOutCHSString[2])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmOut = 2;
                                    else if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmOutStr == AlarmOutCHSString[3])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmOut = 3;
                                    else
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmOut = 0;
                                    break;
                                case (int)EnumLanguare.EN:
                                default:
                                    if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmOutStr == AlarmOutString[0])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmOut = 0;
                                    else if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmOutStr == AlarmOutString[1])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmOut = 1;
                                    else if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmOutStr == AlarmOutString[2])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmOut = 2;
                                    else if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmOutStr == AlarmOutString[3])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmOut = 3;
                                    else
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].AlarmOut = 0;
                                    break;
                            }

                            // Column 15 is skipped and column 16 supplies the note; a null Value
                            // here throws like the other text columns.
                            Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins3, i].Note = Slot4dataGridView3.Rows[i].Cells[16].Value.ToString();
                        }
                    }
                    // Set whenever en is true and no exception occurred, including when the
                    // card-model test skipped the loop; an exception leaves the flag at its
                    // earlier value.
                    Global.ScanSlot4ChParaPaserOkFlag[(int)EnumInstrument.Ins3] = true;
  
                }
            }
            catch (Exception exp)
            {
                // Only the caption follows the UI language; the message body is the exception's
                // own text.
                switch (Global.Languare)
                {
                    case (int)EnumLanguare.TW:
                        MessageBox.Show(exp.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)EnumLanguare.CN:
                        MessageBox.Show(exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)EnumLanguare.EN:
                    default:
                        MessageBox.Show(exp.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // After the message box is closed, FormTopMost is invoked on the thread that owns
                // the form, first with true and then with false.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }

            // Runs on both the normal and the exception path, because the catch takes every
            // Exception and does not rethrow.
            InstrumentTabControl.SelectedIndex = e_InsSelect;
        }

        /// <summary>
        /// Same procedure for instrument 4: reads Slot4dataGridView4 into
        /// Global.ScanSlot4ChannelParameter[Ins4, *] and sets the Ins4 flag, with the column
        /// layout, lookups and defaults of the instrument 3 method.
        /// </summary>
        private void ScanSlot4ChannelParameterPaser4(bool en)
        {
            bool bl;
            int e_InsSelect;

            // Saved so the tab selected before the call can be restored once instrument 4's tab
            // has been used.
            e_InsSelect = InstrumentTabControl.SelectedIndex;

            try
            {
                // Attaches instrument 4's page to the tab control if it is detached, so the Ins4
                // index below can be selected.
                if (Instrument4TabPage.Parent == null)
                {
                    Instrument4TabPage.Parent = InstrumentTabControl;
                }

                InstrumentTabControl.SelectedIndex = (int)EnumInstrument.Ins4;

                // With en false only the tab switch and restore happen; instrument 4's parameters
                // and OK flag are left as they were.
                if (en)
                {

                    // Models 0, 2 and 7, or no channels, skip the loop while the OK flag below is
                    // still set.
                    if (Global.ScanSlot4CardModel[(int)EnumInstrument.Ins4] != 0 &&
                           Global.ScanSlot4CardModel[(int)EnumInstrument.Ins4] != 2 &&
                           Global.ScanSlot4CardModel[(int)EnumInstrument.Ins4] != 7 &&
                           Global.ScanSlot4TotalChannel[(int)EnumInstrument.Ins4] > 0)
                    {
                        // Restarted at zero and increased once per checked row in the loop.
                        Global.ScanSlot4EnableTotalChannel[(int)EnumInstrument.Ins4] = 0;

                        // Expects Slot4dataGridView4 to have at least ScanSlot4TotalChannel[Ins4]
                        // rows, one per channel index.
                        for (int i = 0; i < Global.ScanSlot4TotalChannel[(int)EnumInstrument.Ins4]; i++)
                        {
                            var ch = (DataGridViewCheckBoxCell)Slot4dataGridView4.Rows[i].Cells[0];
                            // Uses the edited checkbox state, so an uncommitted click is counted.
                            bl = Convert.ToBoolean(ch.EditedFormattedValue);
                            Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].CH_On = bl;
                            if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].CH_On)
                                Global.ScanSlot4EnableTotalChannel[(int)EnumInstrument.Ins4]++;

                            Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].CardNumberStr = (string)Slot4dataGridView4.Rows[i].Cells[1].Value.ToString();
                            // Non-numeric or empty card-number text throws here and aborts the
                            // remaining rows, leaving the earlier rows already written.
                            Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].CardNumber = int.Parse(Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].CardNumberStr);
                            Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].Label = (string)Slot4dataGridView4.Rows[i].Cells[2].Value.ToString();
                            var fu = (DataGridViewComboBoxCell)Slot4dataGridView4.Rows[i].Cells[3];
                            // Takes the combo cell's style NullValue, not its Value, as the
                            // function text.
                            Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].FunctionStr = (string)fu.Style.NullValue;
                            bool f_Exist = false;
                            for (int j = 0; j < ComputerFunctionString.Length; j++)
                            {
                                // Case-insensitive match under the current culture; the matched
                                // index becomes ComputerCHPara.Type.
                                if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].FunctionStr.Equals(ComputerFunctionString[j], StringComparison.CurrentCultureIgnoreCase))
                                {
                                    Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].ComputerCHPara.Type = j;
                                    f_Exist = true;
                                    break;
                                }
                            }

                            // No match resets Function to 0 and leaves ComputerCHPara.Type
                            // unchanged.
                            if (!f_Exist)
                            {
                                Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].Function = 0;
                            }

                            var ra = (DataGridViewComboBoxCell)Slot4dataGridView4.Rows[i].Cells[4];
                            // The range text is stored, and Range is always set to 0 by the test
                            // below.
                            Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].RangeStr = (string)ra.Style.NullValue;
                            f_Exist = false;

                            if (!f_Exist)
                            {
                                Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].Range = 0;
                            }

                            var sp = (DataGridViewComboBoxCell)Slot4dataGridView4.Rows[i].Cells[5];
                            // The speed text is stored, and Speed is always set to 0.
                            Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].SpeedStr = (string)sp.Style.NullValue;
                            f_Exist = false;

                            if (!f_Exist)
                            {
                                Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].Speed = 0;
                            }

                            // Column 7 gives ScaleEnable; column 6 is skipped.
                            var ca = (DataGridViewCheckBoxCell)Slot4dataGridView4.Rows[i].Cells[7];
                            bl = Convert.ToBoolean(ca.EditedFormattedValue);
                            Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].ScaleEnable = bl;

                            // Columns 8 to 10 are copied as text.
                            Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].MathMValue = (string)Slot4dataGridView4.Rows[i].Cells[8].Value.ToString();
                            Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].MathBValue = (string)Slot4dataGridView4.Rows[i].Cells[9].Value.ToString();
                            Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].MathUnit = (string)Slot4dataGridView4.Rows[i].Cells[10].Value.ToString();

                            var am = (DataGridViewComboBoxCell)Slot4dataGridView4.Rows[i].Cells[11];
                            // Exact, case-sensitive comparison against the current language's
                            // alarm-mode array; no match gives 0.
                            Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmModeStr = (string)am.Style.NullValue;
                            // Languages other than TW and CN fall through to the English strings.
                            switch (Global.Languare)
                            {
                                case (int)EnumLanguare.TW:
                                    if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmModeStr == AlarmModeCHTString[0])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmMode = 0;
                                    else if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmModeStr == AlarmModeCHTString[1])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmMode = 1;
                                    else if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmModeStr == AlarmModeCHTString[2])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmMode = 2;
                                    else if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmModeStr == AlarmModeCHTString[3])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmMode = 3;
                                    else
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmMode = 0;
                                    break;
                                case (int)EnumLanguare.CN:
                                    if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmModeStr == AlarmModeCHSString[0])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmMode = 0;
                                    else if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmModeStr == AlarmModeCHSString[1])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmMode = 1;
                                    else if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmModeStr == AlarmModeCHSString[2])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmMode = 2;
                                    else if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmModeStr == AlarmModeCHSString[3])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmMode = 3;
                                    else
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmMode = 0;
                                    break;
                                case (int)EnumLanguare.EN:
                                default:
                                    if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmModeStr == AlarmModeString[0])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmMode = 0;
                                    else if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmModeStr == AlarmModeString[1])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmMode = 1;
                                    else if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmModeStr == AlarmModeString[2])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmMode = 2;
                                    else if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmModeStr == AlarmModeString[3])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmMode = 3;
                                    else
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmMode = 0;
                                    break;
                            }
                            // Alarm limits from columns 12 and 13 are kept as text.
                            Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmLowValue = (string)Slot4dataGridView4.Rows[i].Cells[12].Value.ToString();
                            Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmHighValue = (string)Slot4dataGridView4.Rows[i].Cells[13].Value.ToString();

                            var ao = (DataGridViewComboBoxCell)Slot4dataGridView4.Rows[i].Cells[14];
                            // Alarm-output text is mapped to 0 to 3 the same way as the alarm
                            // mode.
                            Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmOutStr = (string)ao.Style.NullValue;
                            switch (Global.Languare)
                            {
                                case (int)EnumLanguare.TW:
                                    if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmOutStr == AlarmOutCHTString[0])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmOut = 0;
                                    else if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmOutStr == AlarmOutCHTString[1])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmOut = 1;
                                    else if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmOutStr == AlarmOutCHTString[2])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmOut = 2;
                                    else if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmOutStr == AlarmOutCHTString[3])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmOut = 3;
                                    else
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmOut = 0;
                                    break;
                                case (int)EnumLanguare.CN:
                                    if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmOutStr == AlarmOutCHSString[0])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmOut = 0;
                                    else if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmOutStr == AlarmOutCHSString[1])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmOut = 1;
                                    else if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmOutStr == AlarmOutCHSString[2])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmOut = 2;
                                    else if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmOutStr == AlarmOutCHSString[3])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmOut = 3;
                                    else
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmOut = 0;
                                    break;
                                case (int)EnumLanguare.EN:
                                default:
                                    if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmOutStr == AlarmOutString[0])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmOut = 0;
                                    else if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmOutStr == AlarmOutString[1])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmOut = 1;
                                    else if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmOutStr == AlarmOutString[2])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmOut = 2;
                                    else if (Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmOutStr == AlarmOutString[3])
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmOut = 3;
                                    else
                                        Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].AlarmOut = 0;
                                    break;
                            }

                            // Column 16 holds the note; column 15 is not read.
                            Global.ScanSlot4ChannelParameter[(int)EnumInstrument.Ins4, i].Note = Slot4dataGridView4.Rows[i].Cells[16].Value.ToString();
                        }
                    }
                    // Marks instrument 4 as parsed only when en is true and nothing above threw.
                    Global.ScanSlot4ChParaPaserOkFlag[(int)EnumInstrument.Ins4] = true;

                }
            }
            catch (Exception exp)
            {
                // The caption is chosen by language; the text is the exception message.
                switch (Global.Languare)
                {
                    case (int)EnumLanguare.TW:
                        MessageBox.Show(exp.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)EnumLanguare.CN:
                        MessageBox.Show(exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)EnumLanguare.EN:
                    default:
                        MessageBox.Show(exp.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // Calls FormTopMost with true and then false through Invoke on the form's thread.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }

            // Puts back the tab selected before the call, on both the success and the exception
            // path.
            InstrumentTabControl.SelectedIndex = e_InsSelect;
        }
    }
}
