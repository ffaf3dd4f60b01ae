/*
 * Keeps the range and rate combo boxes of one channel row in sync with the function that row
 * currently shows. Each method handles one scanner grid: ScanSlot2UpdateRangeSpeed2, 3 and 4 use
 * Slot2dataGridView2 to 4 with first index 1 to 3 of the Global.ScanSlot2 arrays, and
 * ScanSlot3UpdateRangeSpeed1 uses Slot3dataGridView1 with first index 0 of the ScanSlot3 arrays.
 * Each method first turns the displayed function text into a numeric code and stores both in
 * Global channel parameters. It then swaps the data sources and default texts of columns 4 and 5.
 * Any exception ends the method with a message box captioned in the current language.
 */
using System;
using System.Data;
using System.IO.Ports;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NationalInstruments;
using System.Timers;
using NationalInstruments.UI;
using System.Media;
using NPOI.SS.Util;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Rebuilds the range and rate choices for row index of Slot2dataGridView2, which backs
        /// entry [1, index] of Global.ScanSlot2ChannelParameter. The code is written back before
        /// the cells change, so the Global parameters hold the new Function even if the grid update
        /// fails later. An index outside the grid's rows, or outside the parameter array's second
        /// dimension, throws and goes to the catch block.
        /// </summary>
        private void ScanSlot2UpdateRangeSpeed2(int index)
        {
            try
            {
                bool found;
                // The function is read from Style.NullValue, the placeholder text the cell shows
                // while empty, not from the cell's Value. Other code therefore has to keep the
                // chosen function in NullValue for this lookup to see it. The cast throws
                // InvalidCastException if column 3 does not hold combo box cells.
                DataGridViewComboBoxCell CB3 = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[index].Cells[3];
                // The text is stored before it is checked. If NullValue is null it is still saved,
                // and the Equals call below then throws a NullReferenceException. In that case
                // Function keeps its previous value and the two cells are left as they were.
                Global.ScanSlot2ChannelParameter[1, index].FunctionStr = (String)CB3.Style.NullValue;


                // Picks the name list for the current Global.Languare: 1 uses FunctionCHTString, 2
                // uses FunctionCHSString, and any other value uses FunctionString. The codes in
                // the switch below are positions in these arrays. All three arrays therefore need
                // their entries in the same order for one code to mean the same function in every
                // language.
                String[] selectedFunctionString = (Global.Languare == 1) ? FunctionCHTString : ((Global.Languare == 2) ? FunctionCHSString : FunctionString);

                found = false;
                // Linear search that stops at the first match, so the lowest matching position
                // wins if a name appears twice. An empty array leaves found false and sends
                // control to the fallback.
                for (int x = 0; x < selectedFunctionString.Length; x++)
                {
                    // The comparison ignores case using the current culture, so "auto" and "AUTO"
                    // would both match an entry such as "Auto". Text that differs in spacing or
                    // punctuation does not match.
                    if (Global.ScanSlot2ChannelParameter[1, index].FunctionStr.Equals(selectedFunctionString[x], StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanSlot2ChannelParameter[1, index].Function = x;
                        found = true;
                        break;
                    }
                }


                // Text that matches no function name gets a default code taken from the card model
                // of this slot and the row number. The default is therefore a code and not a name.
                // FunctionStr keeps the unmatched text while Function takes the default.
                if (!found)
                {
                    // Reads the card model at position 1, the same position as the parameter row.
                    // Slot2 grid 2 and card model entry 1 have to describe the same card.
                    switch (Global.ScanSlot2CardModel[1])
                    {
                        case 1:
                            // On model 1, rows 0 to 19 default to code 1 and rows from 20 on
                            // default to code 3. For example, row 25 with unreadable text gets
                            // code 3, which the switch below maps to ScanDCIRangeTable and
                            // ScanDCSpeedTable.
                            if (index < 20)
                                Global.ScanSlot2ChannelParameter[1, index].Function = 1;
                            else
                                Global.ScanSlot2ChannelParameter[1, index].Function = 3;
                            break;

                        // Model 4 splits at row 8 instead. Row 7 defaults to code 1 (DC voltage
                        // tables), while row 8 defaults to code 3 (DC current tables).
                        case 4:
                            if (index < 8)
                                Global.ScanSlot2ChannelParameter[1, index].Function = 1;
                            else
                                Global.ScanSlot2ChannelParameter[1, index].Function = 3;
                            break;

                        // Any other card model, including 0 or a negative value, makes every row
                        // default to code 1 whatever its position.
                        default:
                            Global.ScanSlot2ChannelParameter[1, index].Function = 1;
                            break;
                    }
                }
                // Column 4 holds the range choice and column 5 the rate choice. Both casts throw
                // InvalidCastException if those columns are not combo box columns.
                DataGridViewComboBoxCell rangeCB = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[index].Cells[4];
                DataGridViewComboBoxCell rateCB = (DataGridViewComboBoxCell)Slot2dataGridView2.Rows[index].Cells[5];

                // Each code puts one range table and one rate table into the two cells, and sets
                // the text each cell shows while it has no value. Codes 1 to 12 are handled by
                // cases. Code 0 and anything above 12 fall to default.
                switch (Global.ScanSlot2ChannelParameter[1, index].Function)
                {
                    case 1:
                        rangeCB.DataSource = ScanDCVRangeTable;
                        rangeCB.Style.NullValue = "Auto";
                        rateCB.DataSource = ScanDCSpeedTable;
                        rateCB.Style.NullValue = "60/s";
                        break;

                    case 2:
                        rangeCB.DataSource = ScanACVRangeTable;
                        rangeCB.Style.NullValue = "Auto";
                        rateCB.DataSource = ScanACSpeedTable;
                        rateCB.Style.NullValue = "5/s(>20Hz)";
                        break;

                    // Codes 5 and 6 share the ohm range table and the DC rate table, so the two
                    // functions offer the same choices.
                    case 5:
                    case 6:
                        rangeCB.DataSource = ScanOHMRangeTable;
                        rangeCB.Style.NullValue = "Auto";
                        rateCB.DataSource = ScanDCSpeedTable;
                        rateCB.Style.NullValue = "60/s";
                        break;

                    case 3:
                        rangeCB.DataSource = ScanDCIRangeTable;
                        rangeCB.Style.NullValue = "Auto";
                        rateCB.DataSource = ScanDCSpeedTable;
                        rateCB.Style.NullValue = "60/s";
                        break;

                    case 4:
                        rangeCB.DataSource = ScanACIRangeTable;
                        rangeCB.Style.NullValue = "Auto";
                        rateCB.DataSource = ScanACSpeedTable;
                        rateCB.Style.NullValue = "5/s(>20Hz)";
                        break;

                    // Codes 7 and 8 are set up the same way: AC voltage ranges with the FREQ rate
                    // table and "100ms" shown by default.
                    case 7:
                        rangeCB.DataSource = ScanACVRangeTable;
                        rangeCB.Style.NullValue = "Auto";
                        rateCB.DataSource = ScanFREQSpeedTable;
                        rateCB.Style.NullValue = "100ms";
                        break;

                    case 8:
                        rangeCB.DataSource = ScanACVRangeTable;
                        rangeCB.Style.NullValue = "Auto";
                        rateCB.DataSource = ScanFREQSpeedTable;
                        rateCB.Style.NullValue = "100ms";
                        break;

                    // Code 10 has no range choices but still offers the DC rate list with "60/s".
                    // Changing it to the full NONE pair, as for code 9, would remove its rate
                    // selection.
                    case 10:
                        rangeCB.DataSource = ScanNONERangeTable;
                        rangeCB.Style.NullValue = "NONE";
                        rateCB.DataSource = ScanDCSpeedTable;
                        rateCB.Style.NullValue = "60/s";
                        break;

                    case 9:
                        rangeCB.DataSource = ScanNONERangeTable;
                        rangeCB.Style.NullValue = "NONE";
                        rateCB.DataSource = ScanNONESpeedTable;
                        rateCB.Style.NullValue = "NONE";
                        break;

                    // Code 12 is the only case that also depends on StrainSenseMethod. A value of
                    // 0 gives DC voltage ranges, and every other value gives ohm ranges. Both
                    // branches use the DC rate list. A change to StrainSenseMethod only shows in
                    // the grid once this method runs again for the row.
                    case 12:
                        if (Global.ScanSlot2ChannelParameter[1, index].StrainSenseMethod == 0)
                        {
                            rangeCB.DataSource = ScanDCVRangeTable;
                            rangeCB.Style.NullValue = "Auto";
                            rateCB.DataSource = ScanDCSpeedTable;
                            rateCB.Style.NullValue = "60/s";
                        }
                        else
                        {
                            rangeCB.DataSource = ScanOHMRangeTable;
                            rangeCB.Style.NullValue = "Auto";
                            rateCB.DataSource = ScanDCSpeedTable;
                            rateCB.Style.NullValue = "60/s";
                        }
                        break;

                    // Code 11 offers capacitance ranges but no rate choices.
                    case 11:
                        rangeCB.DataSource = ScanCAPRangeTable;
                        rangeCB.Style.NullValue = "Auto";
                        rateCB.DataSource = ScanNONESpeedTable;
                        rateCB.Style.NullValue = "NONE";
                        break;

                    // Code 0, codes above 12 and negative codes all get the NONE tables in both
                    // cells.
                    default:
                        rangeCB.DataSource = ScanNONERangeTable;
                        rangeCB.Style.NullValue = "NONE";
                        rateCB.DataSource = ScanNONESpeedTable;
                        rateCB.Style.NullValue = "NONE";
                        break;
                }
            }
            catch (Exception ex)
            {
                // The caption uses the same language numbers as the function-name choice above: 1
                // and 2 get their own captions, and every other value uses "ERROR". The message
                // text is the exception's own message.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;

                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;

                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                }
                // FormTopMost is run through Invoke twice, first with true and then with false,
                // once the message box is closed. When called on the UI thread, Invoke runs each
                // call synchronously and in this order.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }

        }

        /// <summary>
        /// Same steps as ScanSlot2UpdateRangeSpeed2, applied to Slot2dataGridView3 and to entry [2,
        /// index] of the Slot2 parameter and card-model arrays. A change to the code-to-table
        /// mapping has to be repeated in each of these methods to keep the grids consistent.
        /// </summary>
        private void ScanSlot2UpdateRangeSpeed3(int index)
        {
            try
            {
                bool found;
                DataGridViewComboBoxCell CB3 = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[index].Cells[3];
                // Reads the placeholder text of column 3 and stores it in FunctionStr. A null or
                // non-string NullValue ends the method in the catch block with the cells
                // unchanged.
                Global.ScanSlot2ChannelParameter[2, index].FunctionStr = (String)CB3.Style.NullValue;


                // Same language-based array choice as in the other grids. A Languare value other
                // than 1 or 2 falls back to FunctionString.
                String[] selectedFunctionString = (Global.Languare == 1) ? FunctionCHTString : ((Global.Languare == 2) ? FunctionCHSString : FunctionString);

                found = false;
                for (int x = 0; x < selectedFunctionString.Length; x++)
                {
                    if (Global.ScanSlot2ChannelParameter[2, index].FunctionStr.Equals(selectedFunctionString[x], StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanSlot2ChannelParameter[2, index].Function = x;
                        found = true;
                        break;
                    }
                }


                if (!found)
                {
                    // The fallback for unmatched text reads ScanSlot2CardModel[2], the card of
                    // grid 3, so two grids can default differently for the same row number.
                    switch (Global.ScanSlot2CardModel[2])
                    {
                        case 1:
                            if (index < 20)
                                Global.ScanSlot2ChannelParameter[2, index].Function = 1;
                            else
                                Global.ScanSlot2ChannelParameter[2, index].Function = 3;
                            break;

                        case 4:
                            if (index < 8)
                                Global.ScanSlot2ChannelParameter[2, index].Function = 1;
                            else
                                Global.ScanSlot2ChannelParameter[2, index].Function = 3;
                            break;

                        default:
                            Global.ScanSlot2ChannelParameter[2, index].Function = 1;
                            break;
                    }
                }

                DataGridViewComboBoxCell rangeCB = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[index].Cells[4];
                DataGridViewComboBoxCell rateCB = (DataGridViewComboBoxCell)Slot2dataGridView3.Rows[index].Cells[5];

                // Function here is either the matched array position or the card-model default set
                // just above. The same code always gives the same pair of tables in every grid.
                switch (Global.ScanSlot2ChannelParameter[2, index].Function)
                {
                    case 1:
                        rangeCB.DataSource = ScanDCVRangeTable;
                        rangeCB.Style.NullValue = "Auto";
                        rateCB.DataSource = ScanDCSpeedTable;
                        rateCB.Style.NullValue = "60/s";
                        break;

                    case 2:
                        rangeCB.DataSource = ScanACVRangeTable;
                        rangeCB.Style.NullValue = "Auto";
                        rateCB.DataSource = ScanACSpeedTable;
                        rateCB.Style.NullValue = "5/s(>20Hz)";
                        break;

                    case 5:
                    case 6:
                        rangeCB.DataSource = ScanOHMRangeTable;
                        rangeCB.Style.NullValue = "Auto";
                        rateCB.DataSource = ScanDCSpeedTable;
                        rateCB.Style.NullValue = "60/s";
                        break;

                    case 3:
                        rangeCB.DataSource = ScanDCIRangeTable;
                        rangeCB.Style.NullValue = "Auto";
                        rateCB.DataSource = ScanDCSpeedTable;
                        rateCB.Style.NullValue = "60/s";
                        break;

                    case 4:
                        rangeCB.DataSource = ScanACIRangeTable;
                        rangeCB.Style.NullValue = "Auto";
                        rateCB.DataSource = ScanACSpeedTable;
                        rateCB.Style.NullValue = "5/s(>20Hz)";
                        break;

                    case 7:
                        rangeCB.DataSource = ScanACVRangeTable;
                        rangeCB.Style.NullValue = "Auto";
                        rateCB.DataSource = ScanFREQSpeedTable;
                        rateCB.Style.NullValue = "100ms";
                        break;

                    case 8:
                        rangeCB.DataSource = ScanACVRangeTable;
                        rangeCB.Style.NullValue = "Auto";
                        rateCB.DataSource = ScanFREQSpeedTable;
                        rateCB.Style.NullValue = "100ms";
                        break;

                    case 10:
                        rangeCB.DataSource = ScanNONERangeTable;
                        rangeCB.Style.NullValue = "NONE";
                        rateCB.DataSource = ScanDCSpeedTable;
                        rateCB.Style.NullValue = "60/s";
                        break;

                    case 9:
                        rangeCB.DataSource = ScanNONERangeTable;
                        rangeCB.Style.NullValue = "NONE";
                        rateCB.DataSource = ScanNONESpeedTable;
                        rateCB.Style.NullValue = "NONE";
                        break;
                       
                    // With StrainSenseMethod 0 the range list is DC voltage. Any nonzero value,
                    // not only 1, selects the ohm list.
                    case 12:
                        if (Global.ScanSlot2ChannelParameter[2, index].StrainSenseMethod == 0)
                        {
                            rangeCB.DataSource = ScanDCVRangeTable;
                            rangeCB.Style.NullValue = "Auto";
                            rateCB.DataSource = ScanDCSpeedTable;
                            rateCB.Style.NullValue = "60/s";
                        }
                        else
                        {
                            rangeCB.DataSource = ScanOHMRangeTable;
                            rangeCB.Style.NullValue = "Auto";
                            rateCB.DataSource = ScanDCSpeedTable;
                            rateCB.Style.NullValue = "60/s";
                        }
                        break;

                    case 11:
                        rangeCB.DataSource = ScanCAPRangeTable;
                        rangeCB.Style.NullValue = "Auto";
                        rateCB.DataSource = ScanNONESpeedTable;
                        rateCB.Style.NullValue = "NONE";
                        break;

                    // For example, code 0 (the first entry of the name arrays) ends up here,
                    // showing "NONE" in both cells.
                    default:
                        rangeCB.DataSource = ScanNONERangeTable;
                        rangeCB.Style.NullValue = "NONE";
                        rateCB.DataSource = ScanNONESpeedTable;
                        rateCB.Style.NullValue = "NONE";
                        break;
                }
            }
            catch (Exception ex)
            {
                // The error caption follows Global.Languare. The cells may already hold new data
                // sources if the exception was thrown while they were being set.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;

                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;

                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                }
                // FormTopMost runs with true and then false, one after the other, after the user
                // closes the message box.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }

        }

        /// <summary>
        /// Same steps as the other grid methods, for Slot2dataGridView4 and entry [3, index] of the
        /// Slot2 arrays. The first dimension of ScanSlot2ChannelParameter and ScanSlot2CardModel
        /// must have at least four entries for this method to run without falling into the catch
        /// block.
        /// </summary>
        private void ScanSlot2UpdateRangeSpeed4(int index)
        {
            try
            {
                bool found;
                DataGridViewComboBoxCell CB3 = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[index].Cells[3];
                // Placeholder text of the function column. Writing it to FunctionStr first means
                // the stored text can differ from the name list if no match is found below.
                Global.ScanSlot2ChannelParameter[3, index].FunctionStr = (String)CB3.Style.NullValue;


                String[] selectedFunctionString = (Global.Languare == 1) ? FunctionCHTString : ((Global.Languare == 2) ? FunctionCHSString : FunctionString);

                found = false;
                for (int x = 0; x < selectedFunctionString.Length; x++)
                {
                    if (Global.ScanSlot2ChannelParameter[3, index].FunctionStr.Equals(selectedFunctionString[x], StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanSlot2ChannelParameter[3, index].Function = x;
                        found = true;
                        break;
                    }
                }


                if (!found)
                {
                    // Card model entry 3 decides the fallback for this grid. On model 1, rows 0 to
                    // 19 get code 1. On model 4, rows 0 to 7 get code 1. In both cases, later rows
                    // get code 3.
                    switch (Global.ScanSlot2CardModel[3])
                    {
                        case 1:
                            if (index < 20)
                                Global.ScanSlot2ChannelParameter[3, index].Function = 1;
                            else
                                Global.ScanSlot2ChannelParameter[3, index].Function = 3;
                            break;

                        // With model 4, row 12 falls past the split at 8 and defaults to code 3,
                        // the DC current tables.
                        case 4:
                            if (index < 8)
                                Global.ScanSlot2ChannelParameter[3, index].Function = 1;
                            else
                                Global.ScanSlot2ChannelParameter[3, index].Function = 3;
                            break;

                        default:
                            Global.ScanSlot2ChannelParameter[3, index].Function = 1;
                            break;
                    }
                }

                DataGridViewComboBoxCell rangeCB = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[index].Cells[4];
                DataGridViewComboBoxCell rateCB = (DataGridViewComboBoxCell)Slot2dataGridView4.Rows[index].Cells[5];

                // Both cells get new data sources on every call, even when the function is
                // unchanged, so each call resets their item lists.
                switch (Global.ScanSlot2ChannelParameter[3, index].Function)
                {
                    case 1:
                        rangeCB.DataSource = ScanDCVRangeTable;
                        rangeCB.Style.NullValue = "Auto";
                        rateCB.DataSource = ScanDCSpeedTable;
                        rateCB.Style.NullValue = "60/s";
                        break;

                    case 2:
                        rangeCB.DataSource = ScanACVRangeTable;
                        rangeCB.Style.NullValue = "Auto";
                        rateCB.DataSource = ScanACSpeedTable;
                        rateCB.Style.NullValue = "5/s(>20Hz)";
                        break;

                    case 5:
                    case 6:
                        rangeCB.DataSource = ScanOHMRangeTable;
                        rangeCB.Style.NullValue = "Auto";
                        rateCB.DataSource = ScanDCSpeedTable;
                        rateCB.Style.NullValue = "60/s";
                        break;

                    case 3:
                        rangeCB.DataSource = ScanDCIRangeTable;
                        rangeCB.Style.NullValue = "Auto";
                        rateCB.DataSource = ScanDCSpeedTable;
                        rateCB.Style.NullValue = "60/s";
                        break;

                    case 4:
                        rangeCB.DataSource = ScanACIRangeTable;
                        rangeCB.Style.NullValue = "Auto";
                        rateCB.DataSource = ScanACSpeedTable;
                        rateCB.Style.NullValue = "5/s(>20Hz)";
                        break;

                    case 7:
                        rangeCB.DataSource = ScanACVRangeTable;
                        rangeCB.Style.NullValue = "Auto";
                        rateCB.DataSource = ScanFREQSpeedTable;
                        rateCB.Style.NullValue = "100ms";
                        break;

                    case 8:
                        rangeCB.DataSource = ScanACVRangeTable;
                        rangeCB.Style.NullValue = "Auto";
                        rateCB.DataSource = ScanFREQSpeedTable;
                        rateCB.Style.NullValue = "100ms";
                        break;

                    // Code 10: the range cell shows "NONE" while the rate cell keeps the DC rate
                    // list.
                    case 10:
                        rangeCB.DataSource = ScanNONERangeTable;
                        rangeCB.Style.NullValue = "NONE";
                        rateCB.DataSource = ScanDCSpeedTable;
                        rateCB.Style.NullValue = "60/s";
                        break;

                    case 9:
                        rangeCB.DataSource = ScanNONERangeTable;
                        rangeCB.Style.NullValue = "NONE";
                        rateCB.DataSource = ScanNONESpeedTable;
                        rateCB.Style.NullValue = "NONE";
                        break;
                       
                    // Uses the StrainSenseMethod of entry [3, index]. Each row carries its own
                    // strain setting.
                    case 12:
                        if (Global.ScanSlot2ChannelParameter[3, index].StrainSenseMethod == 0)
                        {
                            rangeCB.DataSource = ScanDCVRangeTable;
                            rangeCB.Style.NullValue = "Auto";
                            rateCB.DataSource = ScanDCSpeedTable;
                            rateCB.Style.NullValue = "60/s";
                        }
                        else
                        {
                            rangeCB.DataSource = ScanOHMRangeTable;
                            rangeCB.Style.NullValue = "Auto";
                            rateCB.DataSource = ScanDCSpeedTable;
                            rateCB.Style.NullValue = "60/s";
                        }
                        break;

                    case 11:
                        rangeCB.DataSource = ScanCAPRangeTable;
                        rangeCB.Style.NullValue = "Auto";
                        rateCB.DataSource = ScanNONESpeedTable;
                        rateCB.Style.NullValue = "NONE";
                        break;

                    default:
                        rangeCB.DataSource = ScanNONERangeTable;
                        rangeCB.Style.NullValue = "NONE";
                        rateCB.DataSource = ScanNONESpeedTable;
                        rateCB.Style.NullValue = "NONE";
                        break;
                }
            }
            catch (Exception ex)
            {
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;

                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;

                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                }
                // Same pair of FormTopMost calls as the other catch blocks, with true first and
                // false second.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }

        }
        /// <summary>
        /// Same steps as the Slot2 methods, applied to the first grid of slot 3:
        /// Slot3dataGridView1, entry [0, index] of Global.ScanSlot3ChannelParameter, and
        /// ScanSlot3CardModel[0]. The Slot3 arrays are separate from the Slot2 arrays, so this
        /// method never changes Slot2 state.
        /// </summary>
        private void ScanSlot3UpdateRangeSpeed1(int index)
        {
            try
            {
                bool found;
                DataGridViewComboBoxCell CB3 = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[index].Cells[3];
                // As in the Slot2 methods, the function name comes from the column 3 placeholder
                // and is saved before it is matched.
                Global.ScanSlot3ChannelParameter[0, index].FunctionStr = (String)CB3.Style.NullValue;


                String[] selectedFunctionString = (Global.Languare == 1) ? FunctionCHTString : ((Global.Languare == 2) ? FunctionCHSString : FunctionString);

                found = false;
                for (int x = 0; x < selectedFunctionString.Length; x++)
                {
                    if (Global.ScanSlot3ChannelParameter[0, index].FunctionStr.Equals(selectedFunctionString[x], StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanSlot3ChannelParameter[0, index].Function = x;
                        found = true;
                        break;
                    }
                }


                if (!found)
                {
                    // The fallback reads slot 3's card model at position 0, matching the parameter
                    // entry used in this method.
                    switch (Global.ScanSlot3CardModel[0])
                    {
                        case 1:
                            // On model 1, rows up to 19 default to code 1. Row 20 and later
                            // default to code 3.
                            if (index < 20)
                                Global.ScanSlot3ChannelParameter[0, index].Function = 1;
                            else
                                Global.ScanSlot3ChannelParameter[0, index].Function = 3;
                            break;

                        case 4:
                            if (index < 8)
                                Global.ScanSlot3ChannelParameter[0, index].Function = 1;
                            else
                                Global.ScanSlot3ChannelParameter[0, index].Function = 3;
                            break;

                        default:
                            Global.ScanSlot3ChannelParameter[0, index].Function = 1;
                            break;
                    }
                }
                DataGridViewComboBoxCell rangeCB = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[index].Cells[4];
                DataGridViewComboBoxCell rateCB = (DataGridViewComboBoxCell)Slot3dataGridView1.Rows[index].Cells[5];

                // Same code-to-table mapping as the Slot2 methods. The rate default is "60/s" for
                // DC-style codes, "5/s(>20Hz)" for codes 2 and 4, and "100ms" for codes 7 and 8.
                switch (Global.ScanSlot3ChannelParameter[0, index].Function)
                {
                    case 1:
                        rangeCB.DataSource = ScanDCVRangeTable;
                        rangeCB.Style.NullValue = "Auto";
                        rateCB.DataSource = ScanDCSpeedTable;
                        rateCB.Style.NullValue = "60/s";
                        break;

                    case 2:
                        rangeCB.DataSource = ScanACVRangeTable;
                        rangeCB.Style.NullValue = "Auto";
                        rateCB.DataSource = ScanACSpeedTable;
                        rateCB.Style.NullValue = "5/s(>20Hz)";
                        break;

                    case 5:
                    case 6:
                        rangeCB.DataSource = ScanOHMRangeTable;
                        rangeCB.Style.NullValue = "Auto";
                        rateCB.DataSource = ScanDCSpeedTable;
                        rateCB.Style.NullValue = "60/s";
                        break;

                    case 3:
                        rangeCB.DataSource = ScanDCIRangeTable;
                        rangeCB.Style.NullValue = "Auto";
                        rateCB.DataSource = ScanDCSpeedTable;
                        rateCB.Style.NullValue = "60/s";
                        break;

                    case 4:
                        rangeCB.DataSource = ScanACIRangeTable;
                        rangeCB.Style.NullValue = "Auto";
                        rateCB.DataSource = ScanACSpeedTable;
                        rateCB.Style.NullValue = "5/s(>20Hz)";
                        break;

                    case 7:
                        rangeCB.DataSource = ScanACVRangeTable;
                        rangeCB.Style.NullValue = "Auto";
                        rateCB.DataSource = ScanFREQSpeedTable;
                        rateCB.Style.NullValue = "100ms";
                        break;

                    case 8:
                        rangeCB.DataSource = ScanACVRangeTable;
                        rangeCB.Style.NullValue = "Auto";
                        rateCB.DataSource = ScanFREQSpeedTable;
                        rateCB.Style.NullValue = "100ms";
                        break;

                    case 10:
                        rangeCB.DataSource = ScanNONERangeTable;
                        rangeCB.Style.NullValue = "NONE";
                        rateCB.DataSource = ScanDCSpeedTable;
                        rateCB.Style.NullValue = "60/s";
                        break;

                    case 9:
                        rangeCB.DataSource = ScanNONERangeTable;
                        rangeCB.Style.NullValue = "NONE";
                        rateCB.DataSource = ScanNONESpeedTable;
                        rateCB.Style.NullValue = "NONE";
                        break;
                      
                    // Strain code 12 switches only the range list, DC voltage for method 0 and ohm
                    // otherwise. The rate list stays DC in both branches.
                    case 12:
                        if (Global.ScanSlot3ChannelParameter[0, index].StrainSenseMethod == 0)
                        {
                            rangeCB.DataSource = ScanDCVRangeTable;
                            rangeCB.Style.NullValue = "Auto";
                            rateCB.DataSource = ScanDCSpeedTable;
                            rateCB.Style.NullValue = "60/s";
                        }
                        else
                        {
                            rangeCB.DataSource = ScanOHMRangeTable;
                            rangeCB.Style.NullValue = "Auto";
                            rateCB.DataSource = ScanDCSpeedTable;
                            rateCB.Style.NullValue = "60/s";
                        }
                        break;

                    case 11:
                        rangeCB.DataSource = ScanCAPRangeTable;
                        rangeCB.Style.NullValue = "Auto";
                        rateCB.DataSource = ScanNONESpeedTable;
                        rateCB.Style.NullValue = "NONE";
                        break;

                    // Code 0, any code above 12 and any negative code get "NONE" in both cells.
                    default:
                        rangeCB.DataSource = ScanNONERangeTable;
                        rangeCB.Style.NullValue = "NONE";
                        rateCB.DataSource = ScanNONESpeedTable;
                        rateCB.Style.NullValue = "NONE";
                        break;
                }
            }
            catch (Exception ex)
            {
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;

                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;

                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                }
                // After the error message, FormTopMost is invoked with true and then with false,
                // as in the Slot2 methods.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }

        }
    }
}
