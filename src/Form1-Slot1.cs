/*
 * Keeps the range and speed combo boxes of a scan channel row in step with the function chosen for
 * that row. For one grid row, each method reads the function text, matches it against the name
 * list for the current language, and stores both the text and the resulting numeric code in the
 * shared Global channel parameter table. If no name matches, the code is a default chosen from the
 * card model and the row index. The stored code then picks which tables fill the row's range and
 * speed cells and what text they display. The four methods differ only in the grid, the parameter
 * table and the first array index they use, so that grid, parameter row and card-model entry must
 * always be changed together. Any exception is shown in a message box titled in the current
 * language, followed by two FormTopMost calls.
 */
using System;
using System.Windows.Forms;

using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System.IO.Ports;

using NationalInstruments.VisaNS;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        #region "掃描模式自動跳量程&速度"
        /// <summary>
        /// Works on row index of Slot1dataGridView2 and writes to row 1 of
        /// Global.ScanSlot1ChannelParameter, taking defaults from Global.ScanSlot1CardModel[1]. In
        /// this Slot1 group the array index is the grid number minus one. index is used both as the
        /// grid row and as the channel position in the parameter table, so it must be valid in
        /// both; an out-of-range index throws and ends in the catch below.
        /// </summary>
        private void ScanSlot1UpdateRangeSpeed2(int index)
        {
            // The single try wraps every step, so a bad row, a non-combo cell or missing text all
            // end in the same error box. Values already written to the global table before the
            // failure are kept.
            try
            {
                // Column 3 holds the function choice. The cast throws InvalidCastException if that
                // column is not a combo box column.
                DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[index].Cells[3];
                // The text is read from Style.NullValue, which the grid displays when the cell
                // holds no value, and not from cell.Value. This method also writes its own range
                // and speed defaults into NullValue. A non-string NullValue makes the cast throw.
                // A null one leaves FunctionStr null, and the Equals call in the loop then throws
                // NullReferenceException.
                Global.ScanSlot1ChannelParameter[1, index].FunctionStr = (string)cell.Style.NullValue;

                //脫離原本顯示方式，以Function的方式判別模式
                string[] TempStrAry = null; ;

                // The comparison has to use the same language as the displayed text. CHT and CHS
                // each have their own array, and any other Languare value, including an unknown
                // one, falls back to FunctionString.
                switch (Global.Languare)
                {
                    case (int)Global.LanguareIndex.CHT: TempStrAry = FunctionCHTString; break;
                    case (int)Global.LanguareIndex.CHS: TempStrAry = FunctionCHSString; break;
                    default: TempStrAry = FunctionString; break;
                }

                bool TempBool = false;
                // Linear search in which the first position whose entry equals the text, ignoring
                // case under the current culture, becomes the function code. Example: with CHS
                // active and the text equal to FunctionCHSString[4], Function becomes 4. The code
                // is then compared with Global.FunctionIndex values, so the intended branch is
                // chosen only if every name array lists its entries in that enum's order.
                for (int g = 0; g < TempStrAry.Length; g++)
                {
                    if (Global.ScanSlot1ChannelParameter[1, index].FunctionStr.Equals(TempStrAry[g], StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanSlot1ChannelParameter[1, index].Function = g;
                        TempBool = true;
                        break;
                    }
                }

                // Reached when nothing matched, for example empty text or a name in a different
                // language from Languare. A default code is then taken from the card model at this
                // row's position and from the channel row.
                if (!TempBool)  //判別為無任何函式
                {
                    switch (Global.ScanSlot1CardModel[1])
                    {
                        // Card2531 splits at row 20. Index 19 gives code 1 and index 20 gives code
                        // 3.
                        case (int)Global.DAQCardIndex.Card2531:
                            if (index >= 20)
                            {
                                Global.ScanSlot1ChannelParameter[1, index].Function = 3;    //故預設DCI
                            }
                            else
                            {
                                Global.ScanSlot1ChannelParameter[1, index].Function = 1;    //故預設DCV
                            }
                            break;
                        // Card2571 splits at row 8 instead. Index 7 gives code 1 and index 8 or
                        // higher gives code 3.
                        case (int)Global.DAQCardIndex.Card2571:
                            if (index >= 8)
                            {
                                Global.ScanSlot1ChannelParameter[1, index].Function = 3;    //故預設DCI
                            }
                            else
                            {
                                Global.ScanSlot1ChannelParameter[1, index].Function = 1;    //故預設DCV
                            }
                            break;
                        // Any other model value gives code 1 on every row, whatever the index.
                        default:
                            Global.ScanSlot1ChannelParameter[1, index].Function = 1;
                            break;
                    }                    
                }

                //更新這兩個值，表示內容都有判別過了，接著開始正式判斷
                DataGridViewComboBoxCell cell1 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[index].Cells[4];
                // Columns 4 and 5 are the range and speed combo boxes. Both casts run before
                // either list changes, so a failure here leaves FunctionStr and Function updated
                // while the two cells keep their old lists.
                DataGridViewComboBoxCell cell2 = (DataGridViewComboBoxCell)Slot1dataGridView2.Rows[index].Cells[5];

                // Every branch sets DataSource and NullValue on both cells, so a branch always
                // replaces the item list and the displayed default as a pair. A code with no case
                // of its own, including a matched position that is not listed here, falls to
                // default.
                switch (Global.ScanSlot1ChannelParameter[1, index].Function)
                {
                    case (int)Global.FunctionIndex.DCV:
                        //Range Dcv                            
                        cell1.DataSource = ScanDCVRangeTable;
                        cell1.Style.NullValue = "Auto";
                        //Speed Dcv                            
                        cell2.DataSource = ScanDCSpeedTable;
                        cell2.Style.NullValue = "60/s";
                        break;
                    case (int)Global.FunctionIndex.ACV:
                        //Range Acv                            
                        cell1.DataSource = ScanACVRangeTable;
                        cell1.Style.NullValue = "Auto";
                        //Speed Acv                            
                        cell2.DataSource = ScanACSpeedTable;
                        cell2.Style.NullValue = "5/s(>20Hz)";
                        break;
                    case (int)Global.FunctionIndex.OHM:
                    // OHM and OHM_4W share this branch and get identical range and speed settings.
                    case (int)Global.FunctionIndex.OHM_4W:
                        //Range OHM                            
                        cell1.DataSource = ScanOHMRangeTable;
                        cell1.Style.NullValue = "Auto";
                        //Speed OHM
                        cell2.DataSource = ScanDCSpeedTable;
                        cell2.Style.NullValue = "60/s";
                        break;
                    case (int)Global.FunctionIndex.DCI:
                        //Range Dci                            
                        cell1.DataSource = ScanDCIRangeTable;
                        cell1.Style.NullValue = "Auto";
                        //Speed Dci                            
                        cell2.DataSource = ScanDCSpeedTable;
                        cell2.Style.NullValue = "60/s";
                        break;
                    case (int)Global.FunctionIndex.ACI:
                        //Range Aci                            
                        cell1.DataSource = ScanACIRangeTable;
                        cell1.Style.NullValue = "Auto";
                        //Speed Aci                            
                        cell2.DataSource = ScanACSpeedTable;
                        cell2.Style.NullValue = "5/s(>20Hz)";
                        break;
                    // FreqV pairs the ACV range table with the frequency speed table, which
                    // defaults to "100ms".
                    case (int)Global.FunctionIndex.FreqV:
                        //State Acv                            
                        cell1.DataSource = ScanACVRangeTable;
                        cell1.Style.NullValue = "Auto";
                        //Speed Freq                            
                        cell2.DataSource = ScanFREQSpeedTable;
                        cell2.Style.NullValue = "100ms";
                        break;
                    // FreqI uses the same ACV range table as FreqV, not a current range table, and
                    // the same frequency speed settings.
                    case (int)Global.FunctionIndex.FreqI:
                        cell1.DataSource = ScanACVRangeTable;
                        cell1.Style.NullValue = "Auto";
                        //Speed Freq                           
                        cell2.DataSource = ScanFREQSpeedTable;
                        cell2.Style.NullValue = "100ms";
                        break;
                    // NONE still offers the DC speed list with "60/s" and blanks only the range,
                    // unlike Normal below, which blanks both.
                    case (int)Global.FunctionIndex.NONE:
                        //normal                              
                        cell1.DataSource = ScanNONERangeTable;
                        cell1.Style.NullValue = "NONE";
                        cell2.DataSource = ScanDCSpeedTable;
                        cell2.Style.NullValue = "60/s";
                        break;
                    case (int)Global.FunctionIndex.Normal:
                        //normal                              
                        cell1.DataSource = ScanNONERangeTable;
                        cell1.Style.NullValue = "NONE";
                        cell2.DataSource = ScanNONESpeedTable;
                        cell2.Style.NullValue = "NONE";
                        break;
                    case (int)Global.FunctionIndex.Strain_5WDCV://應變電壓非預設模式
                        // StrainSenseMethod comes from the parameter table, not from the grid, so
                        // it must already be set before this runs. Any nonzero value selects the
                        // OHM range list and zero selects the DCV range list. Both paths use the
                        // DC speed list.
                        if (Global.ScanSlot1ChannelParameter[1, index].StrainSenseMethod != 0)
                        {
                            //Range OHM                            
                            cell1.DataSource = ScanOHMRangeTable;
                            cell1.Style.NullValue = "Auto";
                            //Speed OHM
                            cell2.DataSource = ScanDCSpeedTable;
                            cell2.Style.NullValue = "60/s";
                        }
                        else
                        {
                            //Range Dcv                            
                            cell1.DataSource = ScanDCVRangeTable;
                            cell1.Style.NullValue = "Auto";
                            //Speed Dcv                            
                            cell2.DataSource = ScanDCSpeedTable;
                            cell2.Style.NullValue = "60/s";
                        }
                        break;
                    // Strain_CAP gets ScanCAPRangeTable for range and no speed choices.
                    case (int)Global.FunctionIndex.Strain_CAP:
                        //normal                              
                        cell1.DataSource = ScanCAPRangeTable;
                        cell1.Style.NullValue = "Auto";
                        //normal                              
                        cell2.DataSource = ScanNONESpeedTable;
                        cell2.Style.NullValue = "NONE";
                        break;
                    // Codes not handled above, such as code 0 or values past the listed cases,
                    // disable both columns with "NONE".
                    default:
                        //normal                
                        cell1.DataSource = ScanNONERangeTable;
                        cell1.Style.NullValue = "NONE";

                        cell2.DataSource = ScanNONESpeedTable;
                        cell2.Style.NullValue = "NONE";
                        break;
                }
            }
            catch (Exception ex)
            {
                #region MessageBox_Error
                // The message box title follows Languare, and any other value gets the English
                // title. MessageBox.Show is modal, so the FormTopMost calls run only after the
                // user closes the box.
                switch (Global.Languare)
                {
                    case (int)Global.LanguareIndex.CHT: MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand); break;
                    case (int)Global.LanguareIndex.CHS: MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand); break;
                    default: MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand); break;
                }
                // Control.Invoke runs FormTopMost on the form's UI thread and waits for it to
                // finish. The true call finishes before the false call starts, so the order is
                // fixed.
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                #endregion
            }
        }

        /// <summary>
        /// Same steps as ScanSlot1UpdateRangeSpeed2, but for Slot1dataGridView3, parameter row 2
        /// and ScanSlot1CardModel[2]. Changing any one of these three without the others would mix
        /// one grid's text with another card's settings.
        /// </summary>
        private void ScanSlot1UpdateRangeSpeed3(int index)
        {
            // As above, one catch covers the whole update, and partial writes to
            // Global.ScanSlot1ChannelParameter[2, index] survive a failure.
            try
            {
                DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[index].Cells[3];
                // The function text comes from the placeholder text of column 3, so a cell whose
                // NullValue was never set gives null here. The Equals call in the loop then throws
                // into the catch.
                Global.ScanSlot1ChannelParameter[2, index].FunctionStr = (string)cell.Style.NullValue;

                //脫離原本顯示方式，以Function的方式判別模式
                string[] TempStrAry = null; ;

                // Chooses the name list for the active UI language, and every language other than
                // CHT and CHS uses FunctionString.
                switch (Global.Languare)
                {
                    case (int)Global.LanguareIndex.CHT: TempStrAry = FunctionCHTString; break;
                    case (int)Global.LanguareIndex.CHS: TempStrAry = FunctionCHSString; break;
                    default: TempStrAry = FunctionString; break;
                }

                bool TempBool = false;
                // The stored code is the position of the first name that matches, ignoring case.
                // If two entries differ only by case, the earlier one wins.
                for (int g = 0; g < TempStrAry.Length; g++)
                {
                    if (Global.ScanSlot1ChannelParameter[2, index].FunctionStr.Equals(TempStrAry[g], StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanSlot1ChannelParameter[2, index].Function = g;
                        TempBool = true;
                        break;
                    }
                }

                // No match in the active language's list. The fallback depends only on the card
                // model of this row's position and on index.
                if (!TempBool)  //判別為無任何函式
                {
                    switch (Global.ScanSlot1CardModel[2])
                    {
                        case (int)Global.DAQCardIndex.Card2531:
                            // For Card2531, index 20 and above gives code 3 and anything lower
                            // gives code 1.
                            if (index >= 20)
                            {
                                Global.ScanSlot1ChannelParameter[2, index].Function = 3;    //故預設DCI
                            }
                            else
                            {
                                Global.ScanSlot1ChannelParameter[2, index].Function = 1;    //故預設DCV
                            }
                            break;
                        case (int)Global.DAQCardIndex.Card2571:
                            // For Card2571 the split is at 8. Index 8 gives code 3 and index 7
                            // gives code 1.
                            if (index >= 8)
                            {
                                Global.ScanSlot1ChannelParameter[2, index].Function = 3;    //故預設DCI
                            }
                            else
                            {
                                Global.ScanSlot1ChannelParameter[2, index].Function = 1;    //故預設DCV
                            }
                            break;
                        default:
                            // Unknown or other card models always get code 1.
                            Global.ScanSlot1ChannelParameter[2, index].Function = 1;
                            break;
                    }
                }

                //更新這兩個值，表示內容都有判別過了，接著開始正式判斷

                DataGridViewComboBoxCell cell1 = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[index].Cells[4];
                // Both combo cells are fetched before the switch, so a bad column type stops the
                // method before any list is replaced.
                DataGridViewComboBoxCell cell2 = (DataGridViewComboBoxCell)Slot1dataGridView3.Rows[index].Cells[5];

                // The branch is picked by the code just stored, not by the text, so a name that
                // matched at a position with no case here ends in default.
                switch (Global.ScanSlot1ChannelParameter[2, index].Function)
                {
                    case (int)Global.FunctionIndex.DCV:
                        //Range Dcv                            
                        cell1.DataSource = ScanDCVRangeTable;
                        cell1.Style.NullValue = "Auto";
                        //Speed Dcv                            
                        cell2.DataSource = ScanDCSpeedTable;
                        cell2.Style.NullValue = "60/s";
                        break;
                    case (int)Global.FunctionIndex.ACV:
                        //Range Acv                            
                        cell1.DataSource = ScanACVRangeTable;
                        cell1.Style.NullValue = "Auto";
                        //Speed Acv                            
                        cell2.DataSource = ScanACSpeedTable;
                        cell2.Style.NullValue = "5/s(>20Hz)";
                        break;
                    case (int)Global.FunctionIndex.OHM:
                    // OHM_4W falls through to the OHM settings, so both get the same range and
                    // speed settings.
                    case (int)Global.FunctionIndex.OHM_4W:
                        //Range OHM                            
                        cell1.DataSource = ScanOHMRangeTable;
                        cell1.Style.NullValue = "Auto";
                        //Speed OHM
                        cell2.DataSource = ScanDCSpeedTable;
                        cell2.Style.NullValue = "60/s";
                        break;
                    case (int)Global.FunctionIndex.DCI:
                        //Range Dci                            
                        cell1.DataSource = ScanDCIRangeTable;
                        cell1.Style.NullValue = "Auto";
                        //Speed Dci                            
                        cell2.DataSource = ScanDCSpeedTable;
                        cell2.Style.NullValue = "60/s";
                        break;
                    case (int)Global.FunctionIndex.ACI:
                        //Range Aci                            
                        cell1.DataSource = ScanACIRangeTable;
                        cell1.Style.NullValue = "Auto";
                        //Speed Aci                            
                        cell2.DataSource = ScanACSpeedTable;
                        cell2.Style.NullValue = "5/s(>20Hz)";
                        break;
                    case (int)Global.FunctionIndex.FreqV:
                        //State Acv                            
                        cell1.DataSource = ScanACVRangeTable;
                        cell1.Style.NullValue = "Auto";
                        //Speed Freq                            
                        cell2.DataSource = ScanFREQSpeedTable;
                        cell2.Style.NullValue = "100ms";
                        break;
                    // FreqI reuses ScanACVRangeTable and the frequency speed list, the same as
                    // FreqV.
                    case (int)Global.FunctionIndex.FreqI:
                        cell1.DataSource = ScanACVRangeTable;
                        cell1.Style.NullValue = "Auto";
                        //Speed Freq                           
                        cell2.DataSource = ScanFREQSpeedTable;
                        cell2.Style.NullValue = "100ms";
                        break;
                    // NONE leaves the speed column on the DC list while the range column shows
                    // "NONE".
                    case (int)Global.FunctionIndex.NONE:
                        //normal                              
                        cell1.DataSource = ScanNONERangeTable;
                        cell1.Style.NullValue = "NONE";
                        cell2.DataSource = ScanDCSpeedTable;
                        cell2.Style.NullValue = "60/s";
                        break;
                    case (int)Global.FunctionIndex.Normal:
                        //normal                              
                        cell1.DataSource = ScanNONERangeTable;
                        cell1.Style.NullValue = "NONE";
                        cell2.DataSource = ScanNONESpeedTable;
                        cell2.Style.NullValue = "NONE";
                        break;
                    case (int)Global.FunctionIndex.Strain_5WDCV://應變電壓非預設模式
                        // This branch reads StrainSenseMethod from the parameter table. A nonzero
                        // value gives the OHM range table and zero gives the DCV range table. The
                        // speed list is DC in both cases.
                        if (Global.ScanSlot1ChannelParameter[2, index].StrainSenseMethod != 0)
                        {
                            //Range OHM                            
                            cell1.DataSource = ScanOHMRangeTable;
                            cell1.Style.NullValue = "Auto";
                            //Speed OHM
                            cell2.DataSource = ScanDCSpeedTable;
                            cell2.Style.NullValue = "60/s";
                        }
                        else
                        {
                            //Range Dcv                            
                            cell1.DataSource = ScanDCVRangeTable;
                            cell1.Style.NullValue = "Auto";
                            //Speed Dcv                            
                            cell2.DataSource = ScanDCSpeedTable;
                            cell2.Style.NullValue = "60/s";
                        }
                        break;
                    // Strain_CAP has a range list but no speed choices.
                    case (int)Global.FunctionIndex.Strain_CAP:
                        //normal                              
                        cell1.DataSource = ScanCAPRangeTable;
                        cell1.Style.NullValue = "Auto";
                        //normal                              
                        cell2.DataSource = ScanNONESpeedTable;
                        cell2.Style.NullValue = "NONE";
                        break;
                    // The fallback for any code without its own case sets "NONE" in both columns.
                    default:
                        //normal                
                        cell1.DataSource = ScanNONERangeTable;
                        cell1.Style.NullValue = "NONE";

                        cell2.DataSource = ScanNONESpeedTable;
                        cell2.Style.NullValue = "NONE";
                        break;
                }
            }
            catch (Exception ex)
            {
                #region MessageBox_Error
                // Localised title by Languare, with ex.Message as the body. The box blocks until
                // it is closed.
                switch (Global.Languare)
                {
                    case (int)Global.LanguareIndex.CHT: MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand); break;
                    case (int)Global.LanguareIndex.CHS: MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand); break;
                    default: MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand); break;
                }
                // FormTopMost is called through Invoke with true and then false, always in that
                // order, after the box is dismissed.
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                #endregion
            }
        }

        /// <summary>
        /// Same steps again for Slot1dataGridView4, parameter row 3 and ScanSlot1CardModel[3]. The
        /// Slot1 group covers parameter rows 1 to 3 in this file.
        /// </summary>
        private void ScanSlot1UpdateRangeSpeed4(int index)
        {
            // Any exception, from the row lookup to the final list swap, is caught and reported
            // here. Earlier global writes are not undone.
            try
            {
                DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[index].Cells[3];
                // The text is stored before it is checked, so FunctionStr keeps even text that
                // matches no name.
                Global.ScanSlot1ChannelParameter[3, index].FunctionStr = (string)cell.Style.NullValue;

                //脫離原本顯示方式，以Function的方式判別模式
                string[] TempStrAry = null; ;

                // The active language picks the array, and an unrecognised Languare uses
                // FunctionString.
                switch (Global.Languare)
                {
                    case (int)Global.LanguareIndex.CHT: TempStrAry = FunctionCHTString; break;
                    case (int)Global.LanguareIndex.CHS: TempStrAry = FunctionCHSString; break;
                    default: TempStrAry = FunctionString; break;
                }

                bool TempBool = false;
                // Example: with CHT active and the text matching FunctionCHTString[2] in any case,
                // Function becomes 2 and the loop stops.
                for (int g = 0; g < TempStrAry.Length; g++)
                {
                    if (Global.ScanSlot1ChannelParameter[3, index].FunctionStr.Equals(TempStrAry[g], StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanSlot1ChannelParameter[3, index].Function = g;
                        TempBool = true;
                        break;
                    }
                }

                // No name matched, so the card in position 3 and the channel row decide the
                // default code.
                if (!TempBool)  //判別為無任何函式
                {
                    switch (Global.ScanSlot1CardModel[3])
                    {
                        case (int)Global.DAQCardIndex.Card2531:
                            // Card2531: rows 0 to 19 get code 1, and row 20 and up get code 3.
                            if (index >= 20)
                            {
                                Global.ScanSlot1ChannelParameter[3, index].Function = 3;    //故預設DCI
                            }
                            else
                            {
                                Global.ScanSlot1ChannelParameter[3, index].Function = 1;    //故預設DCV
                            }
                            break;
                        case (int)Global.DAQCardIndex.Card2571:
                            // Card2571: rows 0 to 7 get code 1, and row 8 and up get code 3.
                            if (index >= 8)
                            {
                                Global.ScanSlot1ChannelParameter[3, index].Function = 3;    //故預設DCI
                            }
                            else
                            {
                                Global.ScanSlot1ChannelParameter[3, index].Function = 1;    //故預設DCV
                            }
                            break;
                        // Every other model gets code 1 regardless of row.
                        default:
                            Global.ScanSlot1ChannelParameter[3, index].Function = 1;
                            break;
                    }
                }

                //更新這兩個值，表示內容都有判別過了，接著開始正式判斷
                DataGridViewComboBoxCell cell1 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[index].Cells[4];
                // The range cell is column 4 and the speed cell is column 5, the same layout as
                // the other grids.
                DataGridViewComboBoxCell cell2 = (DataGridViewComboBoxCell)Slot1dataGridView4.Rows[index].Cells[5];

                // The switch only reads Function, so the text and language play no further part
                // once the code is set.
                switch (Global.ScanSlot1ChannelParameter[3, index].Function)
                {
                    case (int)Global.FunctionIndex.DCV:
                        //Range Dcv                            
                        cell1.DataSource = ScanDCVRangeTable;
                        cell1.Style.NullValue = "Auto";
                        //Speed Dcv                            
                        cell2.DataSource = ScanDCSpeedTable;
                        cell2.Style.NullValue = "60/s";
                        break;
                    case (int)Global.FunctionIndex.ACV:
                        //Range Acv                            
                        cell1.DataSource = ScanACVRangeTable;
                        cell1.Style.NullValue = "Auto";
                        //Speed Acv                            
                        cell2.DataSource = ScanACSpeedTable;
                        cell2.Style.NullValue = "5/s(>20Hz)";
                        break;
                    case (int)Global.FunctionIndex.OHM:
                    // OHM and OHM_4W use one shared branch.
                    case (int)Global.FunctionIndex.OHM_4W:
                        //Range OHM                            
                        cell1.DataSource = ScanOHMRangeTable;
                        cell1.Style.NullValue = "Auto";
                        //Speed OHM
                        cell2.DataSource = ScanDCSpeedTable;
                        cell2.Style.NullValue = "60/s";
                        break;
                    case (int)Global.FunctionIndex.DCI:
                        //Range Dci                            
                        cell1.DataSource = ScanDCIRangeTable;
                        cell1.Style.NullValue = "Auto";
                        //Speed Dci                            
                        cell2.DataSource = ScanDCSpeedTable;
                        cell2.Style.NullValue = "60/s";
                        break;
                    case (int)Global.FunctionIndex.ACI:
                        //Range Aci                            
                        cell1.DataSource = ScanACIRangeTable;
                        cell1.Style.NullValue = "Auto";
                        //Speed Aci                            
                        cell2.DataSource = ScanACSpeedTable;
                        cell2.Style.NullValue = "5/s(>20Hz)";
                        break;
                    case (int)Global.FunctionIndex.FreqV:
                        //State Acv                            
                        cell1.DataSource = ScanACVRangeTable;
                        cell1.Style.NullValue = "Auto";
                        //Speed Freq                            
                        cell2.DataSource = ScanFREQSpeedTable;
                        cell2.Style.NullValue = "100ms";
                        break;
                    case (int)Global.FunctionIndex.FreqI:
                        // FreqI takes the ACV range table, the same as FreqV.
                        cell1.DataSource = ScanACVRangeTable;
                        cell1.Style.NullValue = "Auto";
                        //Speed Freq                           
                        cell2.DataSource = ScanFREQSpeedTable;
                        cell2.Style.NullValue = "100ms";
                        break;
                    // NONE keeps DC speeds with "60/s" and shows "NONE" only for range.
                    case (int)Global.FunctionIndex.NONE:
                        //normal                              
                        cell1.DataSource = ScanNONERangeTable;
                        cell1.Style.NullValue = "NONE";
                        cell2.DataSource = ScanDCSpeedTable;
                        cell2.Style.NullValue = "60/s";
                        break;
                    case (int)Global.FunctionIndex.Normal:
                        //normal                              
                        cell1.DataSource = ScanNONERangeTable;
                        cell1.Style.NullValue = "NONE";
                        cell2.DataSource = ScanNONESpeedTable;
                        cell2.Style.NullValue = "NONE";
                        break;
                    case (int)Global.FunctionIndex.Strain_5WDCV://應變電壓非預設模式
                        // A nonzero StrainSenseMethod gives OHM ranges and zero gives DCV ranges,
                        // with DC speeds either way. The value must be set in the table
                        // beforehand.
                        if (Global.ScanSlot1ChannelParameter[3, index].StrainSenseMethod != 0)
                        {
                            //Range OHM                            
                            cell1.DataSource = ScanOHMRangeTable;
                            cell1.Style.NullValue = "Auto";
                            //Speed OHM
                            cell2.DataSource = ScanDCSpeedTable;
                            cell2.Style.NullValue = "60/s";
                        }
                        else
                        {
                            //Range Dcv                            
                            cell1.DataSource = ScanDCVRangeTable;
                            cell1.Style.NullValue = "Auto";
                            //Speed Dcv                            
                            cell2.DataSource = ScanDCSpeedTable;
                            cell2.Style.NullValue = "60/s";
                        }
                        break;
                    // Strain_CAP uses the CAP range list and no speed choices.
                    case (int)Global.FunctionIndex.Strain_CAP:
                        //normal                              
                        cell1.DataSource = ScanCAPRangeTable;
                        cell1.Style.NullValue = "Auto";
                        //normal                              
                        cell2.DataSource = ScanNONESpeedTable;
                        cell2.Style.NullValue = "NONE";
                        break;
                    // Unlisted codes set both columns to "NONE".
                    default:
                        //normal                
                        cell1.DataSource = ScanNONERangeTable;
                        cell1.Style.NullValue = "NONE";

                        cell2.DataSource = ScanNONESpeedTable;
                        cell2.Style.NullValue = "NONE";
                        break;
                }
            }
            catch (Exception ex)
            {
                #region MessageBox_Error
                // Same localised error box as the other methods, with the title chosen by
                // Languare.
                switch (Global.Languare)
                {
                    case (int)Global.LanguareIndex.CHT: MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand); break;
                    case (int)Global.LanguareIndex.CHS: MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand); break;
                    default: MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand); break;
                }
                // Runs FormTopMost with true, then false, on the UI thread once the box is closed.
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                #endregion
            }
        }

        /// <summary>
        /// The same routine for the second slot. It uses Slot2dataGridView1, parameter row 0 of
        /// Global.ScanSlot2ChannelParameter and ScanSlot2CardModel[0], so here the array index is
        /// the grid number minus one, just as in the Slot1 group.
        /// </summary>
        private void ScanSlot2UpdateRangeSpeed1(int index)
        {
            // Failures anywhere below are caught, and earlier writes to
            // ScanSlot2ChannelParameter[0, index] are kept.
            try
            {
                DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[index].Cells[3];
                // Reads the shown placeholder of column 3. A null or non-string NullValue makes
                // this line or the match loop throw.
                Global.ScanSlot2ChannelParameter[0, index].FunctionStr = (string)cell.Style.NullValue;

                //脫離原本顯示方式，以Function的方式判別模式
                string[] TempStrAry = null; ;

                // Language selection is the same as in the Slot1 methods, with FunctionString as
                // the fallback.
                switch (Global.Languare)
                {
                    case (int)Global.LanguareIndex.CHT: TempStrAry = FunctionCHTString; break;
                    case (int)Global.LanguareIndex.CHS: TempStrAry = FunctionCHSString; break;
                    default: TempStrAry = FunctionString; break;
                }

                bool TempBool = false;
                // The position of the first case-insensitive match becomes the code, which is then
                // compared with FunctionIndex values.
                for (int g = 0; g < TempStrAry.Length; g++)
                {
                    if (Global.ScanSlot2ChannelParameter[0, index].FunctionStr.Equals(TempStrAry[g], StringComparison.CurrentCultureIgnoreCase))
                    {
                        Global.ScanSlot2ChannelParameter[0, index].Function = g;
                        TempBool = true;
                        break;
                    }
                }

                // The fallback reads ScanSlot2CardModel[0], the card model for this slot, not a
                // Slot1 entry.
                if (!TempBool)  //判別為無任何函式
                {
                    switch (Global.ScanSlot2CardModel[0])
                    {
                        case (int)Global.DAQCardIndex.Card2531:
                            // Card2531: index 20 and up gives code 3, and lower rows give code 1.
                            if (index >= 20)
                            {
                                Global.ScanSlot2ChannelParameter[0, index].Function = 3;    //故預設DCI
                            }
                            else
                            {
                                Global.ScanSlot2ChannelParameter[0, index].Function = 1;    //故預設DCV
                            }
                            break;
                        case (int)Global.DAQCardIndex.Card2571:
                            // Card2571: index 8 and up gives code 3, and lower rows give code 1.
                            if (index >= 8)
                            {
                                Global.ScanSlot2ChannelParameter[0, index].Function = 3;    //故預設DCI
                            }
                            else
                            {
                                Global.ScanSlot2ChannelParameter[0, index].Function = 1;    //故預設DCV
                            }
                            break;
                        // Other models get code 1.
                        default:
                            Global.ScanSlot2ChannelParameter[0, index].Function = 1;
                            break;
                    }
                }

                //更新這兩個值，表示內容都有判別過了，接著開始正式判斷
                DataGridViewComboBoxCell cell1 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[index].Cells[4];
                // Both target cells are cast first, so a wrong column type leaves the lists
                // unchanged.
                DataGridViewComboBoxCell cell2 = (DataGridViewComboBoxCell)Slot2dataGridView1.Rows[index].Cells[5];

                // Picks the tables from the stored code, with default for any code not listed.
                switch (Global.ScanSlot2ChannelParameter[0, index].Function)
                {
                    case (int)Global.FunctionIndex.DCV:
                        //Range Dcv                            
                        cell1.DataSource = ScanDCVRangeTable;
                        cell1.Style.NullValue = "Auto";
                        //Speed Dcv                            
                        cell2.DataSource = ScanDCSpeedTable;
                        cell2.Style.NullValue = "60/s";
                        break;
                    case (int)Global.FunctionIndex.ACV:
                        //Range Acv                            
                        cell1.DataSource = ScanACVRangeTable;
                        cell1.Style.NullValue = "Auto";
                        //Speed Acv                            
                        cell2.DataSource = ScanACSpeedTable;
                        cell2.Style.NullValue = "5/s(>20Hz)";
                        break;
                    case (int)Global.FunctionIndex.OHM:
                    // OHM_4W shares the OHM branch.
                    case (int)Global.FunctionIndex.OHM_4W:
                        //Range OHM                            
                        cell1.DataSource = ScanOHMRangeTable;
                        cell1.Style.NullValue = "Auto";
                        //Speed OHM
                        cell2.DataSource = ScanDCSpeedTable;
                        cell2.Style.NullValue = "60/s";
                        break;
                    case (int)Global.FunctionIndex.DCI:
                        //Range Dci                            
                        cell1.DataSource = ScanDCIRangeTable;
                        cell1.Style.NullValue = "Auto";
                        //Speed Dci                            
                        cell2.DataSource = ScanDCSpeedTable;
                        cell2.Style.NullValue = "60/s";
                        break;
                    case (int)Global.FunctionIndex.ACI:
                        //Range Aci                            
                        cell1.DataSource = ScanACIRangeTable;
                        cell1.Style.NullValue = "Auto";
                        //Speed Aci                            
                        cell2.DataSource = ScanACSpeedTable;
                        cell2.Style.NullValue = "5/s(>20Hz)";
                        break;
                    case (int)Global.FunctionIndex.FreqV:
                        //State Acv                            
                        cell1.DataSource = ScanACVRangeTable;
                        cell1.Style.NullValue = "Auto";
                        //Speed Freq                            
                        cell2.DataSource = ScanFREQSpeedTable;
                        cell2.Style.NullValue = "100ms";
                        break;
                    // FreqI uses the ACV range table and frequency speeds, the same as FreqV.
                    case (int)Global.FunctionIndex.FreqI:
                        cell1.DataSource = ScanACVRangeTable;
                        cell1.Style.NullValue = "Auto";
                        //Speed Freq                           
                        cell2.DataSource = ScanFREQSpeedTable;
                        cell2.Style.NullValue = "100ms";
                        break;
                    // NONE: no range, but the DC speed list with "60/s".
                    case (int)Global.FunctionIndex.NONE:
                        //normal                              
                        cell1.DataSource = ScanNONERangeTable;
                        cell1.Style.NullValue = "NONE";
                        cell2.DataSource = ScanDCSpeedTable;
                        cell2.Style.NullValue = "60/s";
                        break;
                    case (int)Global.FunctionIndex.Normal:
                        //normal                              
                        cell1.DataSource = ScanNONERangeTable;
                        cell1.Style.NullValue = "NONE";
                        cell2.DataSource = ScanNONESpeedTable;
                        cell2.Style.NullValue = "NONE";
                        break;
                    case (int)Global.FunctionIndex.Strain_5WDCV:
                        // This branch reads StrainSenseMethod from ScanSlot2ChannelParameter[0,
                        // index]. Nonzero selects OHM ranges and zero selects DCV ranges, with DC
                        // speeds in both cases.
                        if (Global.ScanSlot2ChannelParameter[0, index].StrainSenseMethod != 0)
                        {
                            //Range OHM                            
                            cell1.DataSource = ScanOHMRangeTable;
                            cell1.Style.NullValue = "Auto";
                            //Speed OHM
                            cell2.DataSource = ScanDCSpeedTable;
                            cell2.Style.NullValue = "60/s";
                        }
                        else
                        {
                            //Range Dcv                            
                            cell1.DataSource = ScanDCVRangeTable;
                            cell1.Style.NullValue = "Auto";
                            //Speed Dcv                            
                            cell2.DataSource = ScanDCSpeedTable;
                            cell2.Style.NullValue = "60/s";
                        }
                        break;
                    // Strain_CAP: CAP ranges and no speed choices.
                    case (int)Global.FunctionIndex.Strain_CAP:
                        //normal                              
                        cell1.DataSource = ScanCAPRangeTable;
                        cell1.Style.NullValue = "Auto";
                        //normal                              
                        cell2.DataSource = ScanNONESpeedTable;
                        cell2.Style.NullValue = "NONE";
                        break;
                    // Any code without a case here sets both columns to "NONE".
                    default:
                        //normal                
                        cell1.DataSource = ScanNONERangeTable;
                        cell1.Style.NullValue = "NONE";

                        cell2.DataSource = ScanNONESpeedTable;
                        cell2.Style.NullValue = "NONE";
                        break;
                }
            }
            catch (Exception ex)
            {
                #region MessageBox_Error
                // Error box titled according to Languare, showing the exception message.
                switch (Global.Languare)
                {
                    case (int)Global.LanguareIndex.CHT: MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand); break;
                    case (int)Global.LanguareIndex.CHS: MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand); break;
                    default: MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand); break;
                }
                // Calls FormTopMost on the UI thread with true and then false after the box
                // closes.
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                #endregion
            }
        }
        #endregion
    }
}
