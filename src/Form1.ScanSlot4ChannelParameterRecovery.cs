/*
 * Copies saved per-channel settings for the four slot-4 cards into the four Slot4dataGridView
 * grids, one method per card: method n reads entry n-1 of Global.ScanSlot4CardModel and
 * Global.ScanSlot4TotalChannel and the first index n-1 of Global.ScanSlot4ChannelParameter. For
 * each channel row, each method writes cell values and NullValue display fallbacks, then locks or
 * unlocks the scale cells (8-10) from ScaleEnable and the alarm cells (12-15) from AlarmMode. The
 * methods share only the Global arrays and their own grid, so they can run in any order or alone.
 * An exception stops that grid's refresh at the failing row, shows its message in a
 * language-captioned box and invokes FormTopMost with true and then false.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Refreshes Slot4dataGridView1 from card index 0 of the global slot-4 tables; passing en
        /// as false makes the call do nothing, with no message and no change to the grid. Row i of
        /// the grid receives channel i, so the grid must already hold at least
        /// ScanSlot4TotalChannel[0] rows and at least 17 columns, because cells 0 to 16 are
        /// addressed by position. Rows and columns are not created here.
        /// </summary>
        private void ScanSlot4ChannelParameterRecovery1(bool en)
        {
            // Every failure inside the loop, such as too few rows, too few columns or a missing
            // parameter array, lands in the catch below. Rows finished before the failure keep
            // their new contents and later rows keep their old ones.
            try
            {
                // The grid is filled only when en is set, card model 0 is not 0, 2 or 7, and a
                // positive channel count is stored; any other combination leaves the grid exactly
                // as it was.
                if (en && Global.ScanSlot4CardModel[0] != 0 && Global.ScanSlot4CardModel[0] != 2 && Global.ScanSlot4CardModel[0] != 7 && Global.ScanSlot4TotalChannel[0] > 0)
                {
                    // The channel count bounds both the grid row index and the second index into
                    // ScanSlot4ChannelParameter. For example, a count of 20 writes rows 0 through
                    // 19 and reads parameters [0,0] through [0,19].
                    for (int i = 0; i < Global.ScanSlot4TotalChannel[0]; i++)
                    {
                        // The pattern throughout is to set NullValue, which the grid displays when
                        // the cell's Value is null, and then Value itself, so the shown text
                        // matches the stored setting whether or not the cell's value is later
                        // cleared.
                        Slot4dataGridView1.Rows[i].Cells[0].Style.NullValue = Global.ScanSlot4ChannelParameter[0, i].CH_On;
                        Slot4dataGridView1.Rows[i].Cells[0].Value = Global.ScanSlot4ChannelParameter[0, i].CH_On;
                        // Cells 1 and 3 get only a NullValue and no Value, so the card number and
                        // function text appear only while those cells hold no value of their own.
                        Slot4dataGridView1.Rows[i].Cells[1].Style.NullValue = Global.ScanSlot4ChannelParameter[0, i].CardNumberStr;
                        Slot4dataGridView1.Rows[i].Cells[2].Style.NullValue = Global.ScanSlot4ChannelParameter[0, i].Label;
                        Slot4dataGridView1.Rows[i].Cells[2].Value = Global.ScanSlot4ChannelParameter[0, i].Label;
                        Slot4dataGridView1.Rows[i].Cells[3].Style.NullValue = Global.ScanSlot4ChannelParameter[0, i].FunctionStr;
                        // Cells 4 and 5 always show the fixed text "NONE" as their null fallback,
                        // whatever the channel's parameters are; cell 6 is not written at all.
                        Slot4dataGridView1.Rows[i].Cells[4].Style.NullValue = "NONE";
                        Slot4dataGridView1.Rows[i].Cells[5].Style.NullValue = "NONE";
                        // Cell 7 mirrors ScaleEnable, and the same flag decides further down
                        // whether the three scaling cells next to it may be edited.
                        Slot4dataGridView1.Rows[i].Cells[7].Style.NullValue = Global.ScanSlot4ChannelParameter[0, i].ScaleEnable;
                        Slot4dataGridView1.Rows[i].Cells[7].Value = Global.ScanSlot4ChannelParameter[0, i].ScaleEnable;
                        // Cells 8, 9 and 10 carry MathMValue, MathBValue and MathUnit; their
                        // values are written even when scaling is off, and in that case they are
                        // only locked, not cleared.
                        Slot4dataGridView1.Rows[i].Cells[8].Style.NullValue = Global.ScanSlot4ChannelParameter[0, i].MathMValue;
                        Slot4dataGridView1.Rows[i].Cells[8].Value = Global.ScanSlot4ChannelParameter[0, i].MathMValue;
                        Slot4dataGridView1.Rows[i].Cells[9].Style.NullValue = Global.ScanSlot4ChannelParameter[0, i].MathBValue;
                        Slot4dataGridView1.Rows[i].Cells[9].Value = Global.ScanSlot4ChannelParameter[0, i].MathBValue;
                        Slot4dataGridView1.Rows[i].Cells[10].Style.NullValue = Global.ScanSlot4ChannelParameter[0, i].MathUnit;
                        Slot4dataGridView1.Rows[i].Cells[10].Value = Global.ScanSlot4ChannelParameter[0, i].MathUnit;
                        // Cell 11 shows AlarmModeStr through NullValue alone, while the numeric
                        // AlarmMode read in the switch below decides which alarm cells are
                        // editable.
                        Slot4dataGridView1.Rows[i].Cells[11].Style.NullValue = Global.ScanSlot4ChannelParameter[0, i].AlarmModeStr;
                        // The low and high alarm limits go to cells 12 and 13 as both value and
                        // fallback; cell 14 gets AlarmOutStr as fallback only, and cell 15
                        // receives no content here, only a read-only flag.
                        Slot4dataGridView1.Rows[i].Cells[12].Style.NullValue = Global.ScanSlot4ChannelParameter[0, i].AlarmLowValue;
                        Slot4dataGridView1.Rows[i].Cells[12].Value = Global.ScanSlot4ChannelParameter[0, i].AlarmLowValue;
                        Slot4dataGridView1.Rows[i].Cells[13].Style.NullValue = Global.ScanSlot4ChannelParameter[0, i].AlarmHighValue;
                        Slot4dataGridView1.Rows[i].Cells[13].Value = Global.ScanSlot4ChannelParameter[0, i].AlarmHighValue;
                        Slot4dataGridView1.Rows[i].Cells[14].Style.NullValue = Global.ScanSlot4ChannelParameter[0, i].AlarmOutStr;
                        // When ScaleEnable is true, cells 8-10 become editable; when false, all
                        // three are read-only, so the user cannot change the scaling values of a
                        // channel whose scaling is off.
                        if (Global.ScanSlot4ChannelParameter[0, i].ScaleEnable)
                        {
                            Slot4dataGridView1.Rows[i].Cells[8].ReadOnly = false;
                            Slot4dataGridView1.Rows[i].Cells[9].ReadOnly = false;
                            Slot4dataGridView1.Rows[i].Cells[10].ReadOnly = false;
                        }
                        else
                        {
                            Slot4dataGridView1.Rows[i].Cells[8].ReadOnly = true;
                            Slot4dataGridView1.Rows[i].Cells[9].ReadOnly = true;
                            Slot4dataGridView1.Rows[i].Cells[10].ReadOnly = true;
                        }
                        // AlarmMode sets the read-only flags of cells 12 to 15 together. Mode 1
                        // opens all four cells; mode 2 locks only cell 12 (low limit); mode 3
                        // locks only cell 13 (high limit). For example, a channel with AlarmMode 3
                        // can edit its low limit, cell 14 and cell 15, but not its high limit.
                        switch (Global.ScanSlot4ChannelParameter[0, i].AlarmMode)
                        {
                            // Mode 0 locks all four alarm cells, giving the same result as the
                            // default branch.
                            case 0:
                                Slot4dataGridView1.Rows[i].Cells[12].ReadOnly = true;
                                Slot4dataGridView1.Rows[i].Cells[13].ReadOnly = true;
                                Slot4dataGridView1.Rows[i].Cells[14].ReadOnly = true;
                                Slot4dataGridView1.Rows[i].Cells[15].ReadOnly = true;
                                break;
                            case 1:
                                Slot4dataGridView1.Rows[i].Cells[12].ReadOnly = false;
                                Slot4dataGridView1.Rows[i].Cells[13].ReadOnly = false;
                                Slot4dataGridView1.Rows[i].Cells[14].ReadOnly = false;
                                Slot4dataGridView1.Rows[i].Cells[15].ReadOnly = false;
                                break;
                            case 2:
                                Slot4dataGridView1.Rows[i].Cells[12].ReadOnly = true;
                                Slot4dataGridView1.Rows[i].Cells[13].ReadOnly = false;
                                Slot4dataGridView1.Rows[i].Cells[14].ReadOnly = false;
                                Slot4dataGridView1.Rows[i].Cells[15].ReadOnly = false;
                                break;
                            case 3:
                                Slot4dataGridView1.Rows[i].Cells[12].ReadOnly = false;
                                Slot4dataGridView1.Rows[i].Cells[13].ReadOnly = true;
                                Slot4dataGridView1.Rows[i].Cells[14].ReadOnly = false;
                                Slot4dataGridView1.Rows[i].Cells[15].ReadOnly = false;
                                break;
                            // Any AlarmMode other than 0 to 3, including negative numbers, locks
                            // every alarm cell, so an unknown mode never leaves a cell editable.
                            default:
                                Slot4dataGridView1.Rows[i].Cells[12].ReadOnly = true;
                                Slot4dataGridView1.Rows[i].Cells[13].ReadOnly = true;
                                Slot4dataGridView1.Rows[i].Cells[14].ReadOnly = true;
                                Slot4dataGridView1.Rows[i].Cells[15].ReadOnly = true;
                                break;
                        }
                        // The note is written last; an exception in an earlier cell of the same
                        // row means that row's note is not updated.
                        Slot4dataGridView1.Rows[i].Cells[16].Style.NullValue = Global.ScanSlot4ChannelParameter[0, i].Note;
                        Slot4dataGridView1.Rows[i].Cells[16].Value = Global.ScanSlot4ChannelParameter[0, i].Note;
                    }
                }
            }
            catch (Exception ex)
            {
                // The message box caption depends on Global.Languare: 1 selects the traditional
                // Chinese word for error, 2 the simplified Chinese word, and any other value,
                // including 0, the English "ERROR". The exception message itself is shown as it
                // is.
                switch (Global.Languare)
                {
                    case 1: MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    case 2: MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    default: MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                }
                // After the box is closed, FormTopMost is invoked first with true and then with
                // false, in that order, through Control.Invoke, which needs the form's window
                // handle to exist.
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
        /// <summary>
        /// Refreshes Slot4dataGridView2 from card index 1, using the same cell layout, lock rules
        /// and error handling as the first method. Only the grid and index 1 differ, so any change
        /// to the column layout must be made in all four methods to keep the grids consistent.
        /// </summary>
        private void ScanSlot4ChannelParameterRecovery2(bool en)
        {
            // An exception here interrupts only this grid, leaving the other three slot-4 grids as
            // they are.
            try
            {
                // The card at index 1 is skipped for models 0, 2 and 7 or a stored channel count
                // of zero or below, exactly as for index 0.
                if (en && Global.ScanSlot4CardModel[1] != 0 && Global.ScanSlot4CardModel[1] != 2 && Global.ScanSlot4CardModel[1] != 7 && Global.ScanSlot4TotalChannel[1] > 0)
                {
                    // ScanSlot4TotalChannel[1] has to be no larger than the row count of grid 2
                    // and the second dimension of ScanSlot4ChannelParameter, or indexing throws
                    // and the catch reports it.
                    for (int i = 0; i < Global.ScanSlot4TotalChannel[1]; i++)
                    {
                        // The checkbox in cell 0 takes CH_On both as fallback and as value,
                        // following the same fill pattern as the other grids.
                        Slot4dataGridView2.Rows[i].Cells[0].Style.NullValue = Global.ScanSlot4ChannelParameter[1, i].CH_On;
                        Slot4dataGridView2.Rows[i].Cells[0].Value = Global.ScanSlot4ChannelParameter[1, i].CH_On;
                        Slot4dataGridView2.Rows[i].Cells[1].Style.NullValue = Global.ScanSlot4ChannelParameter[1, i].CardNumberStr;
                        Slot4dataGridView2.Rows[i].Cells[2].Style.NullValue = Global.ScanSlot4ChannelParameter[1, i].Label;
                        Slot4dataGridView2.Rows[i].Cells[2].Value = Global.ScanSlot4ChannelParameter[1, i].Label;
                        Slot4dataGridView2.Rows[i].Cells[3].Style.NullValue = Global.ScanSlot4ChannelParameter[1, i].FunctionStr;
                        Slot4dataGridView2.Rows[i].Cells[4].Style.NullValue = "NONE";
                        Slot4dataGridView2.Rows[i].Cells[5].Style.NullValue = "NONE";
                        // Scaling flag and coefficients for card index 1 go into cells 7 to 10 of
                        // the same row.
                        Slot4dataGridView2.Rows[i].Cells[7].Style.NullValue = Global.ScanSlot4ChannelParameter[1, i].ScaleEnable;
                        Slot4dataGridView2.Rows[i].Cells[7].Value = Global.ScanSlot4ChannelParameter[1, i].ScaleEnable;
                        Slot4dataGridView2.Rows[i].Cells[8].Style.NullValue = Global.ScanSlot4ChannelParameter[1, i].MathMValue;
                        Slot4dataGridView2.Rows[i].Cells[8].Value = Global.ScanSlot4ChannelParameter[1, i].MathMValue;
                        Slot4dataGridView2.Rows[i].Cells[9].Style.NullValue = Global.ScanSlot4ChannelParameter[1, i].MathBValue;
                        Slot4dataGridView2.Rows[i].Cells[9].Value = Global.ScanSlot4ChannelParameter[1, i].MathBValue;
                        Slot4dataGridView2.Rows[i].Cells[10].Style.NullValue = Global.ScanSlot4ChannelParameter[1, i].MathUnit;
                        Slot4dataGridView2.Rows[i].Cells[10].Value = Global.ScanSlot4ChannelParameter[1, i].MathUnit;
                        Slot4dataGridView2.Rows[i].Cells[11].Style.NullValue = Global.ScanSlot4ChannelParameter[1, i].AlarmModeStr;
                        Slot4dataGridView2.Rows[i].Cells[12].Style.NullValue = Global.ScanSlot4ChannelParameter[1, i].AlarmLowValue;
                        Slot4dataGridView2.Rows[i].Cells[12].Value = Global.ScanSlot4ChannelParameter[1, i].AlarmLowValue;
                        Slot4dataGridView2.Rows[i].Cells[13].Style.NullValue = Global.ScanSlot4ChannelParameter[1, i].AlarmHighValue;
                        Slot4dataGridView2.Rows[i].Cells[13].Value = Global.ScanSlot4ChannelParameter[1, i].AlarmHighValue;
                        Slot4dataGridView2.Rows[i].Cells[14].Style.NullValue = Global.ScanSlot4ChannelParameter[1, i].AlarmOutStr;
                        // The lock state of cells 8-10 follows ScaleEnable every time this runs,
                        // so a refresh also reverses any earlier lock or unlock of these cells.
                        if (Global.ScanSlot4ChannelParameter[1, i].ScaleEnable)
                        {
                            Slot4dataGridView2.Rows[i].Cells[8].ReadOnly = false;
                            Slot4dataGridView2.Rows[i].Cells[9].ReadOnly = false;
                            Slot4dataGridView2.Rows[i].Cells[10].ReadOnly = false;
                        }
                        else
                        {
                            Slot4dataGridView2.Rows[i].Cells[8].ReadOnly = true;
                            Slot4dataGridView2.Rows[i].Cells[9].ReadOnly = true;
                            Slot4dataGridView2.Rows[i].Cells[10].ReadOnly = true;
                        }
                        // Same alarm-mode table as grid 1: 1 unlocks 12-15, 2 locks 12 only, 3
                        // locks 13 only, and 0 or anything else locks all four.
                        switch (Global.ScanSlot4ChannelParameter[1, i].AlarmMode)
                        {
                            case 0:
                                Slot4dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                Slot4dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                Slot4dataGridView2.Rows[i].Cells[14].ReadOnly = true;
                                Slot4dataGridView2.Rows[i].Cells[15].ReadOnly = true;
                                break;
                            case 1:
                                Slot4dataGridView2.Rows[i].Cells[12].ReadOnly = false;
                                Slot4dataGridView2.Rows[i].Cells[13].ReadOnly = false;
                                Slot4dataGridView2.Rows[i].Cells[14].ReadOnly = false;
                                Slot4dataGridView2.Rows[i].Cells[15].ReadOnly = false;
                                break;
                            case 2:
                                Slot4dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                Slot4dataGridView2.Rows[i].Cells[13].ReadOnly = false;
                                Slot4dataGridView2.Rows[i].Cells[14].ReadOnly = false;
                                Slot4dataGridView2.Rows[i].Cells[15].ReadOnly = false;
                                break;
                            case 3:
                                Slot4dataGridView2.Rows[i].Cells[12].ReadOnly = false;
                                Slot4dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                Slot4dataGridView2.Rows[i].Cells[14].ReadOnly = false;
                                Slot4dataGridView2.Rows[i].Cells[15].ReadOnly = false;
                                break;
                            default:
                                Slot4dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                Slot4dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                Slot4dataGridView2.Rows[i].Cells[14].ReadOnly = true;
                                Slot4dataGridView2.Rows[i].Cells[15].ReadOnly = true;
                                break;
                        }
                        // Cell 16 holds the channel note for card index 1.
                        Slot4dataGridView2.Rows[i].Cells[16].Style.NullValue = Global.ScanSlot4ChannelParameter[1, i].Note;
                        Slot4dataGridView2.Rows[i].Cells[16].Value = Global.ScanSlot4ChannelParameter[1, i].Note;
                    }
                }
            }
            catch (Exception ex)
            {
                // Captions follow the same Global.Languare choice: 1 and 2 pick the two Chinese
                // captions, and every other value shows "ERROR".
                switch (Global.Languare)
                {
                    case 1: MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    case 2: MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    default: MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                }
                // The same true-then-false FormTopMost sequence follows the message box.
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
        /// <summary>
        /// Refreshes Slot4dataGridView3 from card index 2 of the global slot-4 tables, in the same
        /// way as the two methods above; with en false the grid is left unchanged.
        /// </summary>
        private void ScanSlot4ChannelParameterRecovery3(bool en)
        {
            try
            {
                // Card index 2 is filled only for a model other than 0, 2 and 7 and a positive
                // channel count.
                if (en && Global.ScanSlot4CardModel[2] != 0 && Global.ScanSlot4CardModel[2] != 2 && Global.ScanSlot4CardModel[2] != 7 && Global.ScanSlot4TotalChannel[2] > 0)
                {
                    // Each pass handles channel i of card index 2 and row i of grid 3. For
                    // example, a stored count of 8 touches rows 0 to 7 and leaves any further rows
                    // unchanged.
                    for (int i = 0; i < Global.ScanSlot4TotalChannel[2]; i++)
                    {
                        // Cells 0 through 5 get the enable flag, card number text, label, function
                        // text and the two "NONE" fallbacks, the same as in the other grids.
                        Slot4dataGridView3.Rows[i].Cells[0].Style.NullValue = Global.ScanSlot4ChannelParameter[2, i].CH_On;
                        Slot4dataGridView3.Rows[i].Cells[0].Value = Global.ScanSlot4ChannelParameter[2, i].CH_On;
                        Slot4dataGridView3.Rows[i].Cells[1].Style.NullValue = Global.ScanSlot4ChannelParameter[2, i].CardNumberStr;
                        Slot4dataGridView3.Rows[i].Cells[2].Style.NullValue = Global.ScanSlot4ChannelParameter[2, i].Label;
                        Slot4dataGridView3.Rows[i].Cells[2].Value = Global.ScanSlot4ChannelParameter[2, i].Label;
                        Slot4dataGridView3.Rows[i].Cells[3].Style.NullValue = Global.ScanSlot4ChannelParameter[2, i].FunctionStr;
                        Slot4dataGridView3.Rows[i].Cells[4].Style.NullValue = "NONE";
                        Slot4dataGridView3.Rows[i].Cells[5].Style.NullValue = "NONE";
                        Slot4dataGridView3.Rows[i].Cells[7].Style.NullValue = Global.ScanSlot4ChannelParameter[2, i].ScaleEnable;
                        Slot4dataGridView3.Rows[i].Cells[7].Value = Global.ScanSlot4ChannelParameter[2, i].ScaleEnable;
                        Slot4dataGridView3.Rows[i].Cells[8].Style.NullValue = Global.ScanSlot4ChannelParameter[2, i].MathMValue;
                        Slot4dataGridView3.Rows[i].Cells[8].Value = Global.ScanSlot4ChannelParameter[2, i].MathMValue;
                        Slot4dataGridView3.Rows[i].Cells[9].Style.NullValue = Global.ScanSlot4ChannelParameter[2, i].MathBValue;
                        Slot4dataGridView3.Rows[i].Cells[9].Value = Global.ScanSlot4ChannelParameter[2, i].MathBValue;
                        Slot4dataGridView3.Rows[i].Cells[10].Style.NullValue = Global.ScanSlot4ChannelParameter[2, i].MathUnit;
                        Slot4dataGridView3.Rows[i].Cells[10].Value = Global.ScanSlot4ChannelParameter[2, i].MathUnit;
                        Slot4dataGridView3.Rows[i].Cells[11].Style.NullValue = Global.ScanSlot4ChannelParameter[2, i].AlarmModeStr;
                        Slot4dataGridView3.Rows[i].Cells[12].Style.NullValue = Global.ScanSlot4ChannelParameter[2, i].AlarmLowValue;
                        Slot4dataGridView3.Rows[i].Cells[12].Value = Global.ScanSlot4ChannelParameter[2, i].AlarmLowValue;
                        Slot4dataGridView3.Rows[i].Cells[13].Style.NullValue = Global.ScanSlot4ChannelParameter[2, i].AlarmHighValue;
                        Slot4dataGridView3.Rows[i].Cells[13].Value = Global.ScanSlot4ChannelParameter[2, i].AlarmHighValue;
                        Slot4dataGridView3.Rows[i].Cells[14].Style.NullValue = Global.ScanSlot4ChannelParameter[2, i].AlarmOutStr;
                        // Editable scaling cells only when ScaleEnable is true for this channel of
                        // card index 2.
                        if (Global.ScanSlot4ChannelParameter[2, i].ScaleEnable)
                        {
                            Slot4dataGridView3.Rows[i].Cells[8].ReadOnly = false;
                            Slot4dataGridView3.Rows[i].Cells[9].ReadOnly = false;
                            Slot4dataGridView3.Rows[i].Cells[10].ReadOnly = false;
                        }
                        else
                        {
                            Slot4dataGridView3.Rows[i].Cells[8].ReadOnly = true;
                            Slot4dataGridView3.Rows[i].Cells[9].ReadOnly = true;
                            Slot4dataGridView3.Rows[i].Cells[10].ReadOnly = true;
                        }
                        // Alarm cells 12-15 follow the same four-mode table, with unknown modes
                        // treated like mode 0.
                        switch (Global.ScanSlot4ChannelParameter[2, i].AlarmMode)
                        {
                            case 0:
                                Slot4dataGridView3.Rows[i].Cells[12].ReadOnly = true;
                                Slot4dataGridView3.Rows[i].Cells[13].ReadOnly = true;
                                Slot4dataGridView3.Rows[i].Cells[14].ReadOnly = true;
                                Slot4dataGridView3.Rows[i].Cells[15].ReadOnly = true;
                                break;
                            case 1:
                                Slot4dataGridView3.Rows[i].Cells[12].ReadOnly = false;
                                Slot4dataGridView3.Rows[i].Cells[13].ReadOnly = false;
                                Slot4dataGridView3.Rows[i].Cells[14].ReadOnly = false;
                                Slot4dataGridView3.Rows[i].Cells[15].ReadOnly = false;
                                break;
                            case 2:
                                Slot4dataGridView3.Rows[i].Cells[12].ReadOnly = true;
                                Slot4dataGridView3.Rows[i].Cells[13].ReadOnly = false;
                                Slot4dataGridView3.Rows[i].Cells[14].ReadOnly = false;
                                Slot4dataGridView3.Rows[i].Cells[15].ReadOnly = false;
                                break;
                            case 3:
                                Slot4dataGridView3.Rows[i].Cells[12].ReadOnly = false;
                                Slot4dataGridView3.Rows[i].Cells[13].ReadOnly = true;
                                Slot4dataGridView3.Rows[i].Cells[14].ReadOnly = false;
                                Slot4dataGridView3.Rows[i].Cells[15].ReadOnly = false;
                                break;
                            default:
                                Slot4dataGridView3.Rows[i].Cells[12].ReadOnly = true;
                                Slot4dataGridView3.Rows[i].Cells[13].ReadOnly = true;
                                Slot4dataGridView3.Rows[i].Cells[14].ReadOnly = true;
                                Slot4dataGridView3.Rows[i].Cells[15].ReadOnly = true;
                                break;
                        }
                        // The channel note for card index 2 goes into cell 16, the last position
                        // this method addresses.
                        Slot4dataGridView3.Rows[i].Cells[16].Style.NullValue = Global.ScanSlot4ChannelParameter[2, i].Note;
                        Slot4dataGridView3.Rows[i].Cells[16].Value = Global.ScanSlot4ChannelParameter[2, i].Note;
                    }
                }
            }
            catch (Exception ex)
            {
                // The caption language and the message text are chosen as in the other methods.
                switch (Global.Languare)
                {
                    case 1: MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    case 2: MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    default: MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                }
                // FormTopMost receives true and then false after the error box closes.
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
        /// <summary>
        /// Refreshes Slot4dataGridView4 from card index 3, the last entry these methods read from
        /// ScanSlot4CardModel, ScanSlot4TotalChannel and the first dimension of
        /// ScanSlot4ChannelParameter; those arrays must hold at least four entries there or the
        /// guard or loop throws.
        /// </summary>
        private void ScanSlot4ChannelParameterRecovery4(bool en)
        {
            try
            {
                // Models 0, 2 and 7 and non-positive channel counts at index 3 skip the refresh
                // completely, without any message.
                if (en && Global.ScanSlot4CardModel[3] != 0 && Global.ScanSlot4CardModel[3] != 2 && Global.ScanSlot4CardModel[3] != 7 && Global.ScanSlot4TotalChannel[3] > 0)
                {
                    // The loop stops after ScanSlot4TotalChannel[3] rows; extra rows in grid 4
                    // keep whatever they held before.
                    for (int i = 0; i < Global.ScanSlot4TotalChannel[3]; i++)
                    {
                        // Fill order matches the other grids, so cell positions must agree with
                        // the column order of grid 4.
                        Slot4dataGridView4.Rows[i].Cells[0].Style.NullValue = Global.ScanSlot4ChannelParameter[3, i].CH_On;
                        Slot4dataGridView4.Rows[i].Cells[0].Value = Global.ScanSlot4ChannelParameter[3, i].CH_On;
                        Slot4dataGridView4.Rows[i].Cells[1].Style.NullValue = Global.ScanSlot4ChannelParameter[3, i].CardNumberStr;
                        Slot4dataGridView4.Rows[i].Cells[2].Style.NullValue = Global.ScanSlot4ChannelParameter[3, i].Label;
                        Slot4dataGridView4.Rows[i].Cells[2].Value = Global.ScanSlot4ChannelParameter[3, i].Label;
                        Slot4dataGridView4.Rows[i].Cells[3].Style.NullValue = Global.ScanSlot4ChannelParameter[3, i].FunctionStr;
                        Slot4dataGridView4.Rows[i].Cells[4].Style.NullValue = "NONE";
                        Slot4dataGridView4.Rows[i].Cells[5].Style.NullValue = "NONE";
                        Slot4dataGridView4.Rows[i].Cells[7].Style.NullValue = Global.ScanSlot4ChannelParameter[3, i].ScaleEnable;
                        Slot4dataGridView4.Rows[i].Cells[7].Value = Global.ScanSlot4ChannelParameter[3, i].ScaleEnable;
                        Slot4dataGridView4.Rows[i].Cells[8].Style.NullValue = Global.ScanSlot4ChannelParameter[3, i].MathMValue;
                        Slot4dataGridView4.Rows[i].Cells[8].Value = Global.ScanSlot4ChannelParameter[3, i].MathMValue;
                        Slot4dataGridView4.Rows[i].Cells[9].Style.NullValue = Global.ScanSlot4ChannelParameter[3, i].MathBValue;
                        Slot4dataGridView4.Rows[i].Cells[9].Value = Global.ScanSlot4ChannelParameter[3, i].MathBValue;
                        Slot4dataGridView4.Rows[i].Cells[10].Style.NullValue = Global.ScanSlot4ChannelParameter[3, i].MathUnit;
                        Slot4dataGridView4.Rows[i].Cells[10].Value = Global.ScanSlot4ChannelParameter[3, i].MathUnit;
                        Slot4dataGridView4.Rows[i].Cells[11].Style.NullValue = Global.ScanSlot4ChannelParameter[3, i].AlarmModeStr;
                        Slot4dataGridView4.Rows[i].Cells[12].Style.NullValue = Global.ScanSlot4ChannelParameter[3, i].AlarmLowValue;
                        Slot4dataGridView4.Rows[i].Cells[12].Value = Global.ScanSlot4ChannelParameter[3, i].AlarmLowValue;
                        Slot4dataGridView4.Rows[i].Cells[13].Style.NullValue = Global.ScanSlot4ChannelParameter[3, i].AlarmHighValue;
                        Slot4dataGridView4.Rows[i].Cells[13].Value = Global.ScanSlot4ChannelParameter[3, i].AlarmHighValue;
                        Slot4dataGridView4.Rows[i].Cells[14].Style.NullValue = Global.ScanSlot4ChannelParameter[3, i].AlarmOutStr;
                        // ScaleEnable for card index 3 unlocks or locks the M, B and unit cells as
                        // a group.
                        if (Global.ScanSlot4ChannelParameter[3, i].ScaleEnable)
                        {
                            Slot4dataGridView4.Rows[i].Cells[8].ReadOnly = false;
                            Slot4dataGridView4.Rows[i].Cells[9].ReadOnly = false;
                            Slot4dataGridView4.Rows[i].Cells[10].ReadOnly = false;
                        }
                        else
                        {
                            Slot4dataGridView4.Rows[i].Cells[8].ReadOnly = true;
                            Slot4dataGridView4.Rows[i].Cells[9].ReadOnly = true;
                            Slot4dataGridView4.Rows[i].Cells[10].ReadOnly = true;
                        }
                        // AlarmMode for card index 3 sets the lock flags of cells 12-15; only
                        // modes 1, 2 and 3 leave any of them editable.
                        switch (Global.ScanSlot4ChannelParameter[3, i].AlarmMode)
                        {
                            case 0:
                                Slot4dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                Slot4dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                Slot4dataGridView4.Rows[i].Cells[14].ReadOnly = true;
                                Slot4dataGridView4.Rows[i].Cells[15].ReadOnly = true;
                                break;
                            case 1:
                                Slot4dataGridView4.Rows[i].Cells[12].ReadOnly = false;
                                Slot4dataGridView4.Rows[i].Cells[13].ReadOnly = false;
                                Slot4dataGridView4.Rows[i].Cells[14].ReadOnly = false;
                                Slot4dataGridView4.Rows[i].Cells[15].ReadOnly = false;
                                break;
                            case 2:
                                Slot4dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                Slot4dataGridView4.Rows[i].Cells[13].ReadOnly = false;
                                Slot4dataGridView4.Rows[i].Cells[14].ReadOnly = false;
                                Slot4dataGridView4.Rows[i].Cells[15].ReadOnly = false;
                                break;
                            case 3:
                                Slot4dataGridView4.Rows[i].Cells[12].ReadOnly = false;
                                Slot4dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                Slot4dataGridView4.Rows[i].Cells[14].ReadOnly = false;
                                Slot4dataGridView4.Rows[i].Cells[15].ReadOnly = false;
                                break;
                            default:
                                Slot4dataGridView4.Rows[i].Cells[12].ReadOnly = true;
                                Slot4dataGridView4.Rows[i].Cells[13].ReadOnly = true;
                                Slot4dataGridView4.Rows[i].Cells[14].ReadOnly = true;
                                Slot4dataGridView4.Rows[i].Cells[15].ReadOnly = true;
                                break;
                        }
                        // Cell 16 receives the note for card index 3, completing the row.
                        Slot4dataGridView4.Rows[i].Cells[16].Style.NullValue = Global.ScanSlot4ChannelParameter[3, i].Note;
                        Slot4dataGridView4.Rows[i].Cells[16].Value = Global.ScanSlot4ChannelParameter[3, i].Note;
                    }
                }
            }
            catch (Exception ex)
            {
                // Global.Languare again selects one of three captions, with English for every
                // value other than 1 and 2.
                switch (Global.Languare)
                {
                    case 1: MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    case 2: MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    default: MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                }
                // The FormTopMost calls run in the same true-then-false order after the error
                // message.
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
    }
}
