/*
 * Rebuilds the drop-down lists, fonts and fallback text of the function, alarm mode and alarm
 * output combo-box columns in Slot3dataGridView4. The choice depends on a language code and on the
 * card model stored at index 3 of Global.ScanSlot3CardModel. The method first saves the current
 * tab selections and makes sure Instrument4TabPage is attached. It then brings the fixed pages
 * forward and builds the choice tables through GetFunctionTable, GetAlarmModeTable and
 * GetAlarmOutTable into form fields. Only after that does it walk the grid rows, binding each cell
 * to one of those tables and labelling it from the per-channel values in
 * Global.ScanSlot3ChannelParameter. Any exception is shown in a message box instead of
 * propagating, and the saved tab selections are put back at the end in every case.
 */
using System;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

using NationalInstruments;
using NationalInstruments.VisaNS;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The parameter lang chooses the text set. A value of 1 selects the CHT string arrays and
        /// Global.myFontCHT_9_75. A value of 2 selects the CHS arrays and Global.myFontCHS_9_75.
        /// Any other value, 0 included, selects the unsuffixed arrays and Global.myFontArialN_9_75,
        /// and that value is passed on unchanged to the table builders. The method sets control
        /// properties directly, so under WinForms it belongs on the thread that created the form.
        /// It returns nothing, and no exception leaves it, because the catch below does not
        /// rethrow.
        /// </summary>
        private void ScanSlot3UpdateFunction4(int lang)
        {
            // The user's instrument page is recorded before anything is changed, so the temporary
            // switch to page 3 below can be undone at the end, whether or not the rebuild
            // succeeded.
            int ii = InstrumentTabControl.SelectedIndex;
            // This is captured before the reset-to-0 step below, so restoring it at the end undoes
            // both the 0 and the 2 assignments in one step. Example: jj = 1 leads to 2 during the
            // work and back to 1 at the end.
            int jj = SlotConfigure4.SelectedIndex;
            // Everything from here to the end of the outer switch is guarded. A failed cell cast,
            // a row or array index out of range, or a failure inside a table builder skips the
            // rest of the work and goes to the catch. Rows that were already rewritten keep their
            // new settings, and the table fields keep whatever was last assigned; nothing is
            // rolled back.
            try
            {
                // A tab page whose Parent is null is not in any TabControl's page collection.
                // Setting Parent to InstrumentTabControl adds it, so it can be shown. The page
                // stays attached after the method returns; only the selected index is put back.
                if (Instrument4TabPage.Parent == null)
                {
                    // The page is added to InstrumentTabControl.TabPages by this assignment. The
                    // selection by fixed index that follows relies on the control's page order.
                    Instrument4TabPage.Parent = InstrumentTabControl;
                }

                // Fixed index 3 is selected while the grid is rewritten. The old value in ii is
                // written back after the try/catch.
                InstrumentTabControl.SelectedIndex = 3;

                // Assigning the index a tab control already has does not change its selection. So
                // when page 2 is already current, the code first moves to page 0, and the next
                // assignment becomes a real change from 0 to 2. Example: current 2 goes to 0 and
                // then 2; current 1 skips this step and goes straight to 2.
                if (SlotConfigure4.SelectedIndex == 2)
                {
                    SlotConfigure4.SelectedIndex = 0;
                }
                // After this line, page 2 of SlotConfigure4 is current for the rest of the
                // rebuild, whatever page the user had open.
                SlotConfigure4.SelectedIndex = 2;
                // The outer switch picks the language and each branch then switches on the card
                // model. A card model matching none of the inner case values, such as 0 or 8,
                // leaves every table field and every cell untouched. The tab switches above and
                // the restore below still happen in that case.
                switch (lang)
                {
                    // Language 1 passes the literal 1 as the last argument to every builder. Every
                    // cell gets Global.myFontCHT_9_75 and its fallback text from the CHT string
                    // arrays.
                    case 1:
                        // Index 3 is the same index used for ScanSlot3TotalChannel, the three
                        // per-slot table arrays and the first dimension of
                        // ScanSlot3ChannelParameter. Every read and write in this method goes
                        // through that one index.
                        switch (Global.ScanSlot3CardModel[3])
                        {
                            
                            case 1: //34901
                                // The three function tables share the case value as first argument
                                // and the language as last. They differ only in the middle pair:
                                // (0,1) for this table, (0,0) for the NoOHM4 table and (1,0) for
                                // the current table. All three are stored before any row is
                                // touched, because the loop binds cells to these stored objects.
                                this.ScanSlot3FunctionTable[3] = GetFunctionTable(1, 0, 1, 1);
                                this.ScanSlot3FunctionNoOHM4Table[3] = GetFunctionTable(1, 0, 0, 1);
                                this.ScanSlot3Function_CurrentTable[3] = GetFunctionTable(1, 1, 0, 1);

                                // The alarm mode and alarm output tables live in single form
                                // fields, not in per-slot arrays, so each rebuild replaces the
                                // object used by later assignments. Cells bound earlier elsewhere
                                // keep the object they were given. If a builder call throws, the
                                // fields assigned before it keep their new values.
                                this.ScanAlarmModeTable = GetAlarmModeTable(0, 1);
                                this.ScanAlarmOutTable = GetAlarmOutTable(0, 1);
                              
                                // The loop visits one grid row per channel. Slot3dataGridView4
                                // must therefore have at least Global.ScanSlot3TotalChannel[3]
                                // rows, and ScanSlot3ChannelParameter must have as many entries at
                                // index 3. A shorter grid throws on Rows[pp] partway through,
                                // after the earlier rows were updated. A count of 0 runs no pass,
                                // but the tables are still rebuilt.
                                for (int pp = 0; pp < Global.ScanSlot3TotalChannel[3]; pp++)
                                {
                                    // Columns 3, 11 and 14 hold the function, alarm mode and alarm
                                    // output choices, matching the arrays used for their fallback
                                    // text below. The explicit casts throw InvalidCastException if
                                    // any of those columns holds a cell of another type.
                                    DataGridViewComboBoxCell CELL = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[3]);
                                    DataGridViewComboBoxCell CELL1 = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[11]);
                                    DataGridViewComboBoxCell CELL2 = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[14]);

                                    // Rows 0 to 19 take one of the first two function tables, and
                                    // rows 20 and above take the current table. Example with 22
                                    // channels: rows 0 to 9 use ScanSlot3FunctionTable[3], rows 10
                                    // to 19 use ScanSlot3FunctionNoOHM4Table[3], and rows 20 and
                                    // 21 use ScanSlot3Function_CurrentTable[3].
                                    if (pp >= 0 && pp < 20)
                                    {
                                        if (pp < 10)
                                        {
                                            // Setting DataSource replaces the item list of this
                                            // cell's drop-down. The same table object is shared by
                                            // every row that gets it, so it is bound by reference
                                            // rather than built per row.
                                            CELL.DataSource = this.ScanSlot3FunctionTable[3]; 
                                        }
                                        else
                                        {
                                            CELL.DataSource = this.ScanSlot3FunctionNoOHM4Table[3];
                                        }                                         
                                        
                                        // Font and NullValue are set on the cell's own style, so
                                        // only this cell changes. The grid paints NullValue while
                                        // the cell's value is null. That lets the row show the
                                        // label of the stored parameter even when no list item is
                                        // selected.
                                        CELL.Style.Font = Global.myFontCHT_9_75;
                                        // The channel's Function value is used directly as an
                                        // index into FunctionCHTString. A value outside that array
                                        // throws IndexOutOfRangeException and stops the loop at
                                        // this row.
                                        CELL.Style.NullValue = FunctionCHTString[Global.ScanSlot3ChannelParameter[3, pp].Function];    
                                        // The alarm columns get the same shared table in every
                                        // row, whatever function list the row uses. Only the
                                        // displayed text differs, taken from each channel's
                                        // AlarmMode and AlarmOut values.
                                        CELL1.DataSource = this.ScanAlarmModeTable;                                     
                                        CELL1.Style.Font = Global.myFontCHT_9_75;
                                        CELL1.Style.NullValue = AlarmModeCHTString[Global.ScanSlot3ChannelParameter[3, pp].AlarmMode];        
                                        CELL2.DataSource = this.ScanAlarmOutTable;
                                        CELL2.Style.Font = Global.myFontCHT_9_75;
                                        // AlarmOut indexes AlarmOutCHTString in the same way. Both
                                        // alarm lookups must stay inside their arrays, or the
                                        // catch takes over.
                                        CELL2.Style.NullValue = AlarmOutCHTString[Global.ScanSlot3ChannelParameter[3, pp].AlarmOut];
                                    }
                                    else
                                    {
                                        // From row 20 up, only the drop-down list changes, to the
                                        // current table. Font and text lookups match the lower
                                        // rows, so a channel keeps its label even if its stored
                                        // Function is not in this list.
                                        CELL.DataSource = this.ScanSlot3Function_CurrentTable[3];                                          
                                        CELL.Style.Font = Global.myFontCHT_9_75;
                                        CELL.Style.NullValue = FunctionCHTString[Global.ScanSlot3ChannelParameter[3, pp].Function];                                        
                                        CELL1.DataSource = this.ScanAlarmModeTable;                                       
                                        CELL1.Style.Font = Global.myFontCHT_9_75;
                                        CELL1.Style.NullValue = AlarmModeCHTString[Global.ScanSlot3ChannelParameter[3, pp].AlarmMode];                                        
                                        CELL2.DataSource = this.ScanAlarmOutTable;
                                        CELL2.Style.Font = Global.myFontCHT_9_75;
                                        CELL2.Style.NullValue = AlarmOutCHTString[Global.ScanSlot3ChannelParameter[3, pp].AlarmOut];
                                    }         
                                }
                                // This break leaves only the card-model switch. The break after
                                // that switch leaves the language switch, so no case runs two
                                // table builds.
                                break;
                            case 3://34902
                                // Same build order as the case above, with 3 as the first
                                // argument. All three function tables and both alarm tables are
                                // replaced before the loop starts.
                                this.ScanSlot3FunctionTable[3] = GetFunctionTable(3, 0, 1, 1);
                                this.ScanSlot3FunctionNoOHM4Table[3] = GetFunctionTable(3, 0, 0, 1);
                                this.ScanSlot3Function_CurrentTable[3] = GetFunctionTable(3, 1, 0, 1);

                                this.ScanAlarmModeTable = GetAlarmModeTable(0, 1);
                                this.ScanAlarmOutTable = GetAlarmOutTable(0, 1);
                       
                                // The loop is again bounded by ScanSlot3TotalChannel[3], with the
                                // same requirement on the grid's row count.
                                for (int pp = 0; pp < Global.ScanSlot3TotalChannel[3]; pp++)
                                {
                                    DataGridViewComboBoxCell CELL = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[3]);
                                    DataGridViewComboBoxCell CELL1 = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[11]);
                                    DataGridViewComboBoxCell CELL2 = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[14]);

                                    // Every row the loop reaches passes this range test, so the
                                    // choice depends only on the next test. Rows 0 to 9 get the
                                    // first table and rows 10 and above get the NoOHM4 table.
                                    // Example with 16 channels: rows 10 to 15 get
                                    // ScanSlot3FunctionNoOHM4Table[3].
                                    if (pp >= 0 && pp < Global.ScanSlot3TotalChannel[3])
                                    {
                                        if (pp < 10)
                                        {
                                            CELL.DataSource = this.ScanSlot3FunctionTable[3];                                            
                                        }
                                        else
                                        {
                                            CELL.DataSource = this.ScanSlot3FunctionNoOHM4Table[3];                                            
                                        } 
                                        // The font and the three text lookups are shared by both
                                        // halves of the split, so channels on either side of row
                                        // 10 are labelled the same way.
                                        CELL.Style.Font = Global.myFontCHT_9_75;
                                        CELL.Style.NullValue = FunctionCHTString[Global.ScanSlot3ChannelParameter[3, pp].Function];                                        
                                        CELL1.DataSource = this.ScanAlarmModeTable;                                      
                                        CELL1.Style.Font = Global.myFontCHT_9_75;
                                        CELL1.Style.NullValue = AlarmModeCHTString[Global.ScanSlot3ChannelParameter[3, pp].AlarmMode];                                        
                                        CELL2.DataSource = this.ScanAlarmOutTable;
                                        CELL2.Style.Font = Global.myFontCHT_9_75;
                                        CELL2.Style.NullValue = AlarmOutCHTString[Global.ScanSlot3ChannelParameter[3, pp].AlarmOut];                                        
                                      }  
                                }                         
                
                                break;
                            case 5://34903
                                // Same pattern with 5 as the first argument. All five tables are
                                // still built, even though the loop below binds only two of the
                                // function tables' kind.
                                this.ScanSlot3FunctionTable[3] = GetFunctionTable(5, 0, 1, 1);
                                this.ScanSlot3FunctionNoOHM4Table[3] = GetFunctionTable(5, 0, 0, 1);
                                this.ScanSlot3Function_CurrentTable[3] = GetFunctionTable(5, 1, 0, 1);

                                this.ScanAlarmModeTable = GetAlarmModeTable(0, 1);
                                this.ScanAlarmOutTable = GetAlarmOutTable(0, 1);   
                              
                                for (int pp = 0; pp < Global.ScanSlot3TotalChannel[3]; pp++)
                                {
                                    DataGridViewComboBoxCell CELL = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[3]);
                                    DataGridViewComboBoxCell CELL1 = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[11]);
                                    DataGridViewComboBoxCell CELL2 = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[14]);

                                    // Every visited row passes the range test. Unlike the
                                    // neighbouring cases there is no split by row number here.
                                    if (pp >= 0 && pp < Global.ScanSlot3TotalChannel[3])
                                    {
                                        // All rows of this card model bind
                                        // ScanSlot3FunctionTable[3]. Example: with 8 channels,
                                        // rows 0 to 7 all get the same list.
                                        CELL.DataSource = this.ScanSlot3FunctionTable[3];
                                        CELL.Style.Font = Global.myFontCHT_9_75;
                                        CELL.Style.NullValue = FunctionCHTString[Global.ScanSlot3ChannelParameter[3, pp].Function];                                        
                                        CELL1.DataSource = this.ScanAlarmModeTable;                                        
                                        CELL1.Style.Font = Global.myFontCHT_9_75;
                                        CELL1.Style.NullValue = AlarmModeCHTString[Global.ScanSlot3ChannelParameter[3, pp].AlarmMode];                                        
                                        CELL2.DataSource = this.ScanAlarmOutTable;                                         
                                        CELL2.Style.Font = Global.myFontCHT_9_75;
                                        CELL2.Style.NullValue = AlarmOutCHTString[Global.ScanSlot3ChannelParameter[3, pp].AlarmOut];                                         
                                    }
                                }  
                                break;
                            case 6://34904
                                // Same pattern with 6 as the first argument. The tables are stored
                                // at index 3 of the per-slot arrays before the loop uses them.
                                this.ScanSlot3FunctionTable[3] = GetFunctionTable(6, 0, 1, 1);
                                this.ScanSlot3FunctionNoOHM4Table[3] = GetFunctionTable(6, 0, 0, 1);
                                this.ScanSlot3Function_CurrentTable[3] = GetFunctionTable(6, 1, 0, 1);

                                this.ScanAlarmModeTable = GetAlarmModeTable(0, 1);
                                this.ScanAlarmOutTable = GetAlarmOutTable(0, 1);
                      
                                for (int pp = 0; pp < Global.ScanSlot3TotalChannel[3]; pp++)
                                {
                                    DataGridViewComboBoxCell CELL = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[3]);
                                    DataGridViewComboBoxCell CELL1 = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[11]);
                                    DataGridViewComboBoxCell CELL2 = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[14]);

                                    if (pp >= 0 && pp < Global.ScanSlot3TotalChannel[3])
                                    {
                                        // The split point is 8 here rather than 10. Rows 0 to 7
                                        // get the first table and rows 8 and above the NoOHM4
                                        // table. Example with 12 channels: rows 8 to 11 get
                                        // ScanSlot3FunctionNoOHM4Table[3].
                                        if (pp < 8)
                                        {
                                            CELL.DataSource = this.ScanSlot3FunctionTable[3];                                            
                                        }
                                        else
                                        {
                                            CELL.DataSource = this.ScanSlot3FunctionNoOHM4Table[3];                                            
                                        } 
                                        CELL.Style.Font = Global.myFontCHT_9_75;
                                        CELL.Style.NullValue = FunctionCHTString[Global.ScanSlot3ChannelParameter[3, pp].Function];                                        
                                        CELL1.DataSource = this.ScanAlarmModeTable;    
                                        CELL1.Style.Font = Global.myFontCHT_9_75;
                                        CELL1.Style.NullValue = AlarmModeCHTString[Global.ScanSlot3ChannelParameter[3, pp].AlarmMode];
                                        CELL2.DataSource = this.ScanAlarmOutTable;                                         
                                        CELL2.Style.Font = Global.myFontCHT_9_75;
                                        CELL2.Style.NullValue = AlarmOutCHTString[Global.ScanSlot3ChannelParameter[3, pp].AlarmOut];                                         
                                    }
                                }  
                                break;
                            case 4://34908
                                // Same pattern with 4 as the first argument. This case uses all
                                // three function tables, in three bands of rows.
                                this.ScanSlot3FunctionTable[3] = GetFunctionTable(4, 0, 1, 1);
                                this.ScanSlot3FunctionNoOHM4Table[3] = GetFunctionTable(4, 0, 0, 1);
                                this.ScanSlot3Function_CurrentTable[3] = GetFunctionTable(4, 1, 0, 1);

                                this.ScanAlarmModeTable = GetAlarmModeTable(0, 1);
                                this.ScanAlarmOutTable = GetAlarmOutTable(0, 1);
                      
                                for (int pp = 0; pp < Global.ScanSlot3TotalChannel[3]; pp++)
                                {
                                    DataGridViewComboBoxCell CELL = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[3]);
                                    DataGridViewComboBoxCell CELL1 = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[11]);
                                    DataGridViewComboBoxCell CELL2 = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[14]);

                                    // The rows fall into three bands. Rows 0 to 3 use the first
                                    // table, rows 4 to 7 use NoOHM4, and rows 8 and above use the
                                    // current table. Example with TotalChannel 10: pp = 5 goes to
                                    // NoOHM4, and pp = 9 fails this test and goes to the current
                                    // table.
                                    if (pp >= 0 && pp < 8)
                                    {
                                        if (pp < 4)
                                        {
                                            CELL.DataSource = this.ScanSlot3FunctionTable[3];
                                        }
                                        else
                                        {
                                            CELL.DataSource = this.ScanSlot3FunctionNoOHM4Table[3];
                                        } 
                                        CELL.Style.Font = Global.myFontCHT_9_75;
                                        CELL.Style.NullValue = FunctionCHTString[Global.ScanSlot3ChannelParameter[3, pp].Function];                                        
                                        CELL1.DataSource = this.ScanAlarmModeTable;             
                                        CELL1.Style.Font = Global.myFontCHT_9_75;
                                        CELL1.Style.NullValue = AlarmModeCHTString[Global.ScanSlot3ChannelParameter[3, pp].AlarmMode];                                      
                                        CELL2.DataSource = this.ScanAlarmOutTable;          
                                        CELL2.Style.Font = Global.myFontCHT_9_75;
                                        CELL2.Style.NullValue = AlarmOutCHTString[Global.ScanSlot3ChannelParameter[3, pp].AlarmOut];                                       
                                    }
                                    else
                                    {
                                        // From row 8 up, the current table is bound and the font
                                        // and text lookups stay as in the lower bands.
                                        CELL.DataSource = this.ScanSlot3Function_CurrentTable[3];     
                                        CELL.Style.Font = Global.myFontCHT_9_75;
                                        CELL.Style.NullValue = FunctionCHTString[Global.ScanSlot3ChannelParameter[3, pp].Function];                                        
                                        CELL1.DataSource = this.ScanAlarmModeTable;   
                                        CELL1.Style.Font = Global.myFontCHT_9_75;
                                        CELL1.Style.NullValue = AlarmModeCHTString[Global.ScanSlot3ChannelParameter[3, pp].AlarmMode];                                       
                                        CELL2.DataSource = this.ScanAlarmOutTable;     
                                        CELL2.Style.Font = Global.myFontCHT_9_75;
                                        CELL2.Style.NullValue = AlarmOutCHTString[Global.ScanSlot3ChannelParameter[3, pp].AlarmOut];                                      
                                    }
                                }  
                                break;
                            case 2://34921
                                // Here the first two calls pass identical arguments, (2, 0, 0, 1).
                                // The two stored tables are therefore built from the same inputs,
                                // and each is whatever its own call returns.
                                this.ScanSlot3FunctionTable[3] = GetFunctionTable(2, 0, 0, 1);
                                this.ScanSlot3FunctionNoOHM4Table[3] = GetFunctionTable(2, 0, 0, 1);
                                this.ScanSlot3Function_CurrentTable[3] = GetFunctionTable(2, 1, 0, 1);

                                this.ScanAlarmModeTable = GetAlarmModeTable(0, 1);
                                this.ScanAlarmOutTable = GetAlarmOutTable(0, 1);
                              
                                // The row count is a fixed 32 here, not ScanSlot3TotalChannel[3].
                                // The grid needs at least 32 rows, and ScanSlot3ChannelParameter
                                // needs at least 32 entries at index 3. Rows beyond 31 keep their
                                // previous settings.
                                for (int pp = 0; pp < 32; pp++)
                                {
                                    DataGridViewComboBoxCell CELL = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[3]);
                                    DataGridViewComboBoxCell CELL1 = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[11]);
                                    DataGridViewComboBoxCell CELL2 = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[14]);
                                    // Every row binds ScanSlot3FunctionTable[3] with no split. The
                                    // fallback text comes from MatrixFunctionCHTString rather than
                                    // FunctionCHTString, indexed by the same Function value. A
                                    // value valid for one array need not be valid for the other.
                                    CELL.DataSource = this.ScanSlot3FunctionTable[3];
                                    CELL.Style.Font = Global.myFontCHT_9_75;
                                    CELL.Style.NullValue = MatrixFunctionCHTString[Global.ScanSlot3ChannelParameter[3, pp].Function];
                                    CELL1.DataSource = this.ScanAlarmModeTable;
                                    CELL1.Style.Font = Global.myFontCHT_9_75;
                                    // The alarm text uses the same arrays as the other card
                                    // models. Only the function label switches to the Matrix
                                    // array.
                                    CELL1.Style.NullValue = AlarmModeCHTString[Global.ScanSlot3ChannelParameter[3, pp].AlarmMode];
                                    CELL2.DataSource = this.ScanAlarmOutTable;
                                    CELL2.Style.Font = Global.myFontCHT_9_75;
                                    CELL2.Style.NullValue = AlarmOutCHTString[Global.ScanSlot3ChannelParameter[3, pp].AlarmOut];
                                }
                                break;
                            case 7://34937
                                // Same identical-argument pattern as the case above, with 7 as the
                                // first argument.
                                this.ScanSlot3FunctionTable[3] = GetFunctionTable(7, 0, 0, 1);
                                this.ScanSlot3FunctionNoOHM4Table[3] = GetFunctionTable(7, 0, 0, 1);
                                this.ScanSlot3Function_CurrentTable[3] = GetFunctionTable(7, 1, 0, 1);

                                this.ScanAlarmModeTable = GetAlarmModeTable(0, 1);
                                this.ScanAlarmOutTable = GetAlarmOutTable(0, 1);

                                // The row count is a fixed 20. Rows 0 to 19 are rewritten whatever
                                // ScanSlot3TotalChannel[3] holds, so the grid needs at least 20
                                // rows, and rows from 20 up keep their previous settings.
                                for (int pp = 0; pp < 20; pp++)
                                {
                                    DataGridViewComboBoxCell CELL = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[3]);
                                    DataGridViewComboBoxCell CELL1 = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[11]);
                                    DataGridViewComboBoxCell CELL2 = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[14]);
                                    CELL.DataSource = this.ScanSlot3FunctionTable[3];
                                    CELL.Style.Font = Global.myFontCHT_9_75;
                                    // Function labels again come from MatrixFunctionCHTString, as
                                    // in the fixed-32 case.
                                    CELL.Style.NullValue = MatrixFunctionCHTString[Global.ScanSlot3ChannelParameter[3, pp].Function];
                                    CELL1.DataSource = this.ScanAlarmModeTable;
                                    CELL1.Style.Font = Global.myFontCHT_9_75;
                                    CELL1.Style.NullValue = AlarmModeCHTString[Global.ScanSlot3ChannelParameter[3, pp].AlarmMode];
                                    CELL2.DataSource = this.ScanAlarmOutTable;
                                    CELL2.Style.Font = Global.myFontCHT_9_75;
                                    CELL2.Style.NullValue = AlarmOutCHTString[Global.ScanSlot3ChannelParameter[3, pp].AlarmOut];
                                }
                                break;
                        }
                        // This break ends the language-1 branch.
                        break;
                    // Language 2 mirrors language 1 case for case. The differences are the literal
                    // 2 passed to every builder, Global.myFontCHS_9_75 on every cell, and fallback
                    // text from the CHS arrays. Case values 2 and 7 use MatrixFunctionCHSString.
                    case 2:
                        switch (Global.ScanSlot3CardModel[3])
                        {  
                            case 1: //34901
                                // The middle arguments follow the same pattern as in language 1:
                                // (0,1) for the first table, (0,0) for NoOHM4 and (1,0) for the
                                // current table. Only the last argument changes, to 2.
                                this.ScanSlot3FunctionTable[3] = GetFunctionTable(1, 0, 1, 2);
                                this.ScanSlot3FunctionNoOHM4Table[3] = GetFunctionTable(1, 0, 0, 2);
                                this.ScanSlot3Function_CurrentTable[3] = GetFunctionTable(1, 1, 0, 2);
 
                                // The alarm tables are also rebuilt with language 2. These
                                // form-wide fields now hold CHS-built tables until the next
                                // rebuild.
                                this.ScanAlarmModeTable = GetAlarmModeTable(0, 2);
                                this.ScanAlarmOutTable = GetAlarmOutTable(0, 2);                

                                // The grid must again have at least ScanSlot3TotalChannel[3] rows.
                                // With a count of 0 the body never runs, but the tables above have
                                // still been replaced.
                                for (int pp = 0; pp < Global.ScanSlot3TotalChannel[3] ; pp++)
                                {
                                    DataGridViewComboBoxCell CELL = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[3]);
                                    DataGridViewComboBoxCell CELL1 = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[11]);
                                    DataGridViewComboBoxCell CELL2 = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[14]);

                                    // Rows under 20 split again at 10. Example: pp = 15 is below
                                    // 20 but not below 10, so it binds
                                    // ScanSlot3FunctionNoOHM4Table[3] and shows text from
                                    // FunctionCHSString.
                                    if (pp >= 0 && pp < 20)
                                    {
                                        if (pp < 10)
                                        {
                                            CELL.DataSource = this.ScanSlot3FunctionTable[3];
                                        }
                                        else
                                        {
                                            CELL.DataSource = this.ScanSlot3FunctionNoOHM4Table[3];
                                        } 
                                        // Every cell's CHS font and text are set here. Switching a
                                        // grid that is already shown to another language means
                                        // calling this method again with the new code.
                                        CELL.Style.Font = Global.myFontCHS_9_75;
                                        CELL.Style.NullValue = FunctionCHSString[Global.ScanSlot3ChannelParameter[3, pp].Function];                                        
                                        CELL1.DataSource = this.ScanAlarmModeTable;    
                                        CELL1.Style.Font = Global.myFontCHS_9_75;
                                        CELL1.Style.NullValue = AlarmModeCHSString[Global.ScanSlot3ChannelParameter[3, pp].AlarmMode];                                       
                                        CELL2.DataSource = this.ScanAlarmOutTable;
                                        CELL2.Style.Font = Global.myFontCHS_9_75;
                                        CELL2.Style.NullValue = AlarmOutCHSString[Global.ScanSlot3ChannelParameter[3, pp].AlarmOut];                                        
                                    }     
                                    else 
                                    {
                                        // Rows 20 and above take the current table, with the same
                                        // CHS font and text.
                                        CELL.DataSource = this.ScanSlot3Function_CurrentTable[3];        
                                        CELL.Style.Font = Global.myFontCHS_9_75;
                                        CELL.Style.NullValue = FunctionCHSString[Global.ScanSlot3ChannelParameter[3, pp].Function];                                        
                                        CELL1.DataSource = this.ScanAlarmModeTable;  
                                        CELL1.Style.Font = Global.myFontCHS_9_75;
                                        CELL1.Style.NullValue = AlarmModeCHSString[Global.ScanSlot3ChannelParameter[3, pp].AlarmMode];                                        
                                        CELL2.DataSource = this.ScanAlarmOutTable;
                                        CELL2.Style.Font = Global.myFontCHS_9_75;
                                        CELL2.Style.NullValue = AlarmOutCHSString[Global.ScanSlot3ChannelParameter[3, pp].AlarmOut];
                                    }         
                            }
                            break;
                            case 3://34902
                                // Case value 3 under language 2 uses the same tables and the same
                                // split at 10 as its language-1 counterpart.
                                this.ScanSlot3FunctionTable[3] = GetFunctionTable(3, 0, 1, 2);
                                this.ScanSlot3FunctionNoOHM4Table[3] = GetFunctionTable(3, 0, 0, 2);
                                this.ScanSlot3Function_CurrentTable[3] = GetFunctionTable(3, 1, 0, 2);

                                this.ScanAlarmModeTable = GetAlarmModeTable(0, 2);
                                this.ScanAlarmOutTable = GetAlarmOutTable(0, 2);                        
 
                                for (int pp = 0; pp < Global.ScanSlot3TotalChannel[3]; pp++)
                                {
                                    DataGridViewComboBoxCell CELL = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[3]);
                                    DataGridViewComboBoxCell CELL1 = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[11]);
                                    DataGridViewComboBoxCell CELL2 = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[14]);

                                    // Every visited row passes this test. Example with
                                    // TotalChannel 12: pp = 9 gets the first table, and pp = 10
                                    // and 11 get the NoOHM4 table.
                                    if (pp >= 0 && pp < Global.ScanSlot3TotalChannel[3])
                                    {
                                        if (pp < 10)
                                        {
                                            CELL.DataSource = this.ScanSlot3FunctionTable[3];
                                        }
                                        else
                                        {
                                            CELL.DataSource = this.ScanSlot3FunctionNoOHM4Table[3];
                                        } 
                                        // The font and text lookups are common to both halves of
                                        // the split, so a channel's label does not depend on which
                                        // list it has.
                                        CELL.Style.Font = Global.myFontCHS_9_75;
                                        CELL.Style.NullValue = FunctionCHSString[Global.ScanSlot3ChannelParameter[3, pp].Function];                                       
                                        CELL1.DataSource = this.ScanAlarmModeTable;     
                                        CELL1.Style.Font = Global.myFontCHS_9_75;
                                        CELL1.Style.NullValue = AlarmModeCHSString[Global.ScanSlot3ChannelParameter[3, pp].AlarmMode];                                        
                                        CELL2.DataSource = this.ScanAlarmOutTable; 
                                        CELL2.Style.Font = Global.myFontCHS_9_75;
                                        CELL2.Style.NullValue = AlarmOutCHSString[Global.ScanSlot3ChannelParameter[3, pp].AlarmOut];
                                         
                                    }
                                }     
                              
                                break;
                            case 5://34903
                                // Case value 5 under language 2 builds the same five tables with 2
                                // as the last argument.
                                this.ScanSlot3FunctionTable[3] = GetFunctionTable(5, 0, 1, 2);
                                this.ScanSlot3FunctionNoOHM4Table[3] = GetFunctionTable(5, 0, 0, 2);
                                this.ScanSlot3Function_CurrentTable[3] = GetFunctionTable(5, 1, 0, 2);

                                this.ScanAlarmModeTable = GetAlarmModeTable(0, 2);
                                this.ScanAlarmOutTable = GetAlarmOutTable(0, 2);   

                                for (int pp = 0; pp < Global.ScanSlot3TotalChannel[3]; pp++)
                                {
                                    DataGridViewComboBoxCell CELL = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[3]);
                                    DataGridViewComboBoxCell CELL1 = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[11]);
                                    DataGridViewComboBoxCell CELL2 = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[14]);

                                    if (pp >= 0 && pp < Global.ScanSlot3TotalChannel[3])
                                    {
                                        // There is no split in this case: every row binds
                                        // ScanSlot3FunctionTable[3] with CHS text.
                                        CELL.DataSource = this.ScanSlot3FunctionTable[3];
                                        CELL.Style.Font = Global.myFontCHS_9_75;
                                        CELL.Style.NullValue = FunctionCHSString[Global.ScanSlot3ChannelParameter[3, pp].Function];                                       
                                        CELL1.DataSource = this.ScanAlarmModeTable;    
                                        CELL1.Style.Font = Global.myFontCHS_9_75;
                                        CELL1.Style.NullValue = AlarmModeCHSString[Global.ScanSlot3ChannelParameter[3, pp].AlarmMode];
                                        CELL2.DataSource = this.ScanAlarmOutTable;
                                        CELL2.Style.Font = Global.myFontCHS_9_75;
                                        CELL2.Style.NullValue = AlarmOutCHSString[Global.ScanSlot3ChannelParameter[3, pp].AlarmOut];
                                    }
                                }  
                                break;
                            case 6://34904
                                // Case value 6 under language 2 keeps the split at 8.
                                this.ScanSlot3FunctionTable[3] = GetFunctionTable(6, 0, 1, 2);
                                this.ScanSlot3FunctionNoOHM4Table[3] = GetFunctionTable(6, 0, 0, 2);
                                this.ScanSlot3Function_CurrentTable[3] = GetFunctionTable(6, 1, 0, 2);

                                this.ScanAlarmModeTable = GetAlarmModeTable(0, 2);
                                this.ScanAlarmOutTable = GetAlarmOutTable(0, 2);
                                
                                for (int pp = 0; pp < Global.ScanSlot3TotalChannel[3]; pp++)
                                {
                                    DataGridViewComboBoxCell CELL = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[3]);
                                    DataGridViewComboBoxCell CELL1 = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[11]);
                                    DataGridViewComboBoxCell CELL2 = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[14]);

                                    if (pp >= 0 && pp < Global.ScanSlot3TotalChannel[3])
                                    {
                                        // Rows 0 to 7 get the first table and rows 8 and above the
                                        // NoOHM4 table. Example with 20 channels: rows 8 to 19 get
                                        // ScanSlot3FunctionNoOHM4Table[3].
                                        if (pp < 8)
                                        {
                                            CELL.DataSource = this.ScanSlot3FunctionTable[3];
                                        }
                                        else
                                        {
                                            CELL.DataSource = this.ScanSlot3FunctionNoOHM4Table[3];
                                        } 
                                        CELL.Style.Font = Global.myFontCHS_9_75;
                                        CELL.Style.NullValue = FunctionCHSString[Global.ScanSlot3ChannelParameter[3, pp].Function];                                       
                                        CELL1.DataSource = this.ScanAlarmModeTable;      
                                        CELL1.Style.Font = Global.myFontCHS_9_75;
                                        CELL1.Style.NullValue = AlarmModeCHSString[Global.ScanSlot3ChannelParameter[3, pp].AlarmMode];                                        
                                        CELL2.DataSource = this.ScanAlarmOutTable;
                                        CELL2.Style.Font = Global.myFontCHS_9_75;
                                        CELL2.Style.NullValue = AlarmOutCHSString[Global.ScanSlot3ChannelParameter[3, pp].AlarmOut];
                                    }
                                }  
                                break;
                            case 4://34908
                                // Case value 4 under language 2 keeps the three bands of rows.
                                this.ScanSlot3FunctionTable[3] = GetFunctionTable(4, 0, 1, 2);
                                this.ScanSlot3FunctionNoOHM4Table[3] = GetFunctionTable(4, 0, 0, 2);
                                this.ScanSlot3Function_CurrentTable[3] = GetFunctionTable(4, 1, 0, 2);

                                this.ScanAlarmModeTable = GetAlarmModeTable(0, 2);
                                this.ScanAlarmOutTable = GetAlarmOutTable(0, 2);
                                
                                for (int pp = 0; pp < Global.ScanSlot3TotalChannel[3]; pp++)
                                {
                                    DataGridViewComboBoxCell CELL = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[3]);
                                    DataGridViewComboBoxCell CELL1 = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[11]);
                                    DataGridViewComboBoxCell CELL2 = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[14]);

                                    // Rows 0 to 7 are in the lower two bands, split at 4. Rows 8
                                    // and above fall to the else branch and take the current
                                    // table.
                                    if (pp >= 0 && pp < 8)
                                    {
                                        if (pp < 4)
                                        {
                                            CELL.DataSource = this.ScanSlot3FunctionTable[3];
                                        }
                                        else
                                        {
                                            CELL.DataSource = this.ScanSlot3FunctionNoOHM4Table[3];
                                        } 
                                        CELL.Style.Font = Global.myFontCHS_9_75;
                                        CELL.Style.NullValue = FunctionCHSString[Global.ScanSlot3ChannelParameter[3, pp].Function];                                       
                                        CELL1.DataSource = this.ScanAlarmModeTable;     
                                        CELL1.Style.Font = Global.myFontCHS_9_75;
                                        CELL1.Style.NullValue = AlarmModeCHSString[Global.ScanSlot3ChannelParameter[3, pp].AlarmMode];                                        
                                        CELL2.DataSource = this.ScanAlarmOutTable;     
                                        CELL2.Style.Font = Global.myFontCHS_9_75;
                                        CELL2.Style.NullValue = AlarmOutCHSString[Global.ScanSlot3ChannelParameter[3, pp].AlarmOut];
                                    }
                                    else
                                    {
                                        // From row 8 up, the current table is bound with the same
                                        // CHS text lookups.
                                        CELL.DataSource = this.ScanSlot3Function_CurrentTable[3];      
                                        CELL.Style.Font = Global.myFontCHS_9_75;
                                        CELL.Style.NullValue = FunctionCHSString[Global.ScanSlot3ChannelParameter[3, pp].Function];                                        
                                        CELL1.DataSource = this.ScanAlarmModeTable;    
                                        CELL1.Style.Font = Global.myFontCHS_9_75;
                                        CELL1.Style.NullValue = AlarmModeCHSString[Global.ScanSlot3ChannelParameter[3, pp].AlarmMode];
                                        CELL2.DataSource = this.ScanAlarmOutTable;     
                                        CELL2.Style.Font = Global.myFontCHS_9_75;
                                        CELL2.Style.NullValue = AlarmOutCHSString[Global.ScanSlot3ChannelParameter[3, pp].AlarmOut];
                                    }
                                }  
                                break;
                            case 2://34921
                                // The first two calls again pass identical arguments, here (2, 0,
                                // 0, 2).
                                this.ScanSlot3FunctionTable[3] = GetFunctionTable(2, 0, 0, 2);
                                this.ScanSlot3FunctionNoOHM4Table[3] = GetFunctionTable(2, 0, 0, 2);
                                this.ScanSlot3Function_CurrentTable[3] = GetFunctionTable(2, 1, 0, 2);

                                this.ScanAlarmModeTable = GetAlarmModeTable(0, 2);
                                this.ScanAlarmOutTable = GetAlarmOutTable(0, 2);
                                
                                // The row count is a fixed 32 under language 2 too, with the same
                                // row and parameter requirements as the language-1 case.
                                for (int pp = 0; pp < 32; pp++)
                                {
                                    DataGridViewComboBoxCell CELL = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[3]);
                                    DataGridViewComboBoxCell CELL1 = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[11]);
                                    DataGridViewComboBoxCell CELL2 = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[14]);
                                    CELL.DataSource = this.ScanSlot3FunctionTable[3];
                                    CELL.Style.Font = Global.myFontCHS_9_75;
                                    // Function labels come from MatrixFunctionCHSString, so
                                    // Function values must be valid indexes of that array.
                                    CELL.Style.NullValue = MatrixFunctionCHSString[Global.ScanSlot3ChannelParameter[3, pp].Function]; ;
                                    CELL1.DataSource = this.ScanAlarmModeTable;
                                    CELL1.Style.Font = Global.myFontCHS_9_75;
                                    CELL1.Style.NullValue = AlarmModeCHSString[Global.ScanSlot3ChannelParameter[3, pp].AlarmMode];
                                    CELL2.DataSource = this.ScanAlarmOutTable;
                                    CELL2.Style.Font = Global.myFontCHS_9_75;
                                    CELL2.Style.NullValue = AlarmOutCHSString[Global.ScanSlot3ChannelParameter[3, pp].AlarmOut];
                                }
                                break;
                            case 7://34937
                                // Case value 7 under language 2 builds its tables with the same
                                // arguments as language 1, except for the last one.
                                this.ScanSlot3FunctionTable[3] = GetFunctionTable(7, 0, 0, 2);
                                this.ScanSlot3FunctionNoOHM4Table[3] = GetFunctionTable(7, 0, 0, 2);
                                this.ScanSlot3Function_CurrentTable[3] = GetFunctionTable(7, 1, 0, 2);

                                this.ScanAlarmModeTable = GetAlarmModeTable(0, 2);
                                this.ScanAlarmOutTable = GetAlarmOutTable(0, 2);
                                
                                // The row count is a fixed 20, as in the language-1 case. Later
                                // rows are left as they were.
                                for (int pp = 0; pp < 20; pp++)
                                {
                                    DataGridViewComboBoxCell CELL = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[3]);
                                    DataGridViewComboBoxCell CELL1 = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[11]);
                                    DataGridViewComboBoxCell CELL2 = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[14]);
                                    CELL.DataSource = this.ScanSlot3FunctionTable[3];
                                    CELL.Style.Font = Global.myFontCHS_9_75;
                                    CELL.Style.NullValue = MatrixFunctionCHSString[Global.ScanSlot3ChannelParameter[3, pp].Function];
                                    CELL1.DataSource = this.ScanAlarmModeTable;
                                    CELL1.Style.Font = Global.myFontCHS_9_75;
                                    CELL1.Style.NullValue = AlarmModeCHSString[Global.ScanSlot3ChannelParameter[3, pp].AlarmMode];
                                    CELL2.DataSource = this.ScanAlarmOutTable;
                                    CELL2.Style.Font = Global.myFontCHS_9_75;
                                    CELL2.Style.NullValue = AlarmOutCHSString[Global.ScanSlot3ChannelParameter[3, pp].AlarmOut];                                
                                }
                                break;
                        }
                        // This break ends the language-2 branch.
                        break;

                    // Case 0 and default share one branch, so any code other than 1 or 2 lands
                    // here: 0, a negative value, or 3. Unlike the other two branches, lang itself
                    // is passed to every builder, so a code of 3 makes the first call
                    // GetFunctionTable(1, 0, 1, 3). The cells use Global.myFontArialN_9_75 and the
                    // unsuffixed string arrays.
                    case 0:
                    default:
                        switch (Global.ScanSlot3CardModel[3])
                        {
                            case 1: //34901
                                // The builders receive lang as given. What they do with a code
                                // outside 0 to 2 is decided inside them, not here.
                                this.ScanSlot3FunctionTable[3] = GetFunctionTable(1, 0, 1, lang);
                                this.ScanSlot3FunctionNoOHM4Table[3] = GetFunctionTable(1, 0, 0, lang);
                                this.ScanSlot3Function_CurrentTable[3] = GetFunctionTable(1, 1, 0, lang);
 
                                // The alarm tables are also built from the raw lang value and
                                // replace the form-wide fields.
                                this.ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                this.ScanAlarmOutTable = GetAlarmOutTable(0, lang);                
                    
                                // The loop is bounded by ScanSlot3TotalChannel[3], with the grid
                                // row requirement as in the other branches.
                                for (int pp = 0; pp < Global.ScanSlot3TotalChannel[3] ; pp++)
                                {
                                    DataGridViewComboBoxCell CELL = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[3]);
                                    DataGridViewComboBoxCell CELL1 = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[11]);
                                    DataGridViewComboBoxCell CELL2 = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[14]);

                                    // Rows under 20 split at 10 and rows from 20 up take the
                                    // current table. Example with 24 channels: rows 20 to 23 get
                                    // ScanSlot3Function_CurrentTable[3].
                                    if (pp >= 0 && pp < 20) 
                                    {
                                        if (pp < 10)
                                        {
                                            CELL.DataSource = this.ScanSlot3FunctionTable[3];
                                        }
                                        else
                                        {
                                            CELL.DataSource = this.ScanSlot3FunctionNoOHM4Table[3];
                                        }
                                    
                                        // Every cell in this branch gets Global.myFontArialN_9_75,
                                        // with text from FunctionString, AlarmModeString and
                                        // AlarmOutString.
                                        CELL.Style.Font = Global.myFontArialN_9_75;
                                        CELL.Style.NullValue = FunctionString[Global.ScanSlot3ChannelParameter[3, pp].Function];                                       
                                        CELL1.DataSource = this.ScanAlarmModeTable;                                      
                                        CELL1.Style.Font = Global.myFontArialN_9_75;
                                        CELL1.Style.NullValue = AlarmModeString[Global.ScanSlot3ChannelParameter[3, pp].AlarmMode];                                        
                                        CELL2.DataSource = this.ScanAlarmOutTable;
                                        CELL2.Style.Font = Global.myFontArialN_9_75;
                                        CELL2.Style.NullValue = AlarmOutString[Global.ScanSlot3ChannelParameter[3, pp].AlarmOut];                                        
                                    }     
                                    else 
                                    {
                                        // From row 20 up, the current table is bound with the same
                                        // Arial font and plain text.
                                        CELL.DataSource = this.ScanSlot3Function_CurrentTable[3];                                      
                                        CELL.Style.Font = Global.myFontArialN_9_75;
                                        CELL.Style.NullValue = FunctionString[Global.ScanSlot3ChannelParameter[3, pp].Function];                                        
                                        CELL1.DataSource = this.ScanAlarmModeTable;       
                                        CELL1.Style.Font = Global.myFontArialN_9_75;
                                        CELL1.Style.NullValue = AlarmModeString[Global.ScanSlot3ChannelParameter[3, pp].AlarmMode];                                        
                                        CELL2.DataSource = this.ScanAlarmOutTable;
                                        CELL2.Style.Font = Global.myFontArialN_9_75;
                                        CELL2.Style.NullValue = AlarmOutString[Global.ScanSlot3ChannelParameter[3, pp].AlarmOut];                                        
                                    }         
                                }
                                break;
                            case 3://34902
                                // Case value 3 in the default branch builds its tables from lang
                                // and splits its rows at 10.
                                this.ScanSlot3FunctionTable[3] = GetFunctionTable(3, 0, 1, lang);
                                this.ScanSlot3FunctionNoOHM4Table[3] = GetFunctionTable(3, 0, 0, lang);
                                this.ScanSlot3Function_CurrentTable[3] = GetFunctionTable(3, 1, 0, lang);

                                this.ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                this.ScanAlarmOutTable = GetAlarmOutTable(0, lang);                                 

                                for (int pp = 0; pp < Global.ScanSlot3TotalChannel[3]; pp++)
                                {
                                    DataGridViewComboBoxCell CELL = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[3]);
                                    DataGridViewComboBoxCell CELL1 = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[11]);
                                    DataGridViewComboBoxCell CELL2 = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[14]);

                                    // Every visited row passes this test. Rows 0 to 9 get the
                                    // first table and rows 10 and above the NoOHM4 table.
                                    if (pp >= 0 && pp < Global.ScanSlot3TotalChannel[3])
                                    {
                                        if (pp < 10)
                                        {
                                            CELL.DataSource = this.ScanSlot3FunctionTable[3];
                                        }
                                        else
                                        {
                                            CELL.DataSource = this.ScanSlot3FunctionNoOHM4Table[3];
                                        }
                                        CELL.Style.Font = Global.myFontArialN_9_75;
                                        CELL.Style.NullValue = FunctionString[Global.ScanSlot3ChannelParameter[3, pp].Function];                                        
                                        CELL1.DataSource = this.ScanAlarmModeTable;                                        
                                        CELL1.Style.Font = Global.myFontArialN_9_75;
                                        CELL1.Style.NullValue = AlarmModeString[Global.ScanSlot3ChannelParameter[3, pp].AlarmMode];                                        
                                        CELL2.DataSource = this.ScanAlarmOutTable;    
                                        CELL2.Style.Font = Global.myFontArialN_9_75;
                                        CELL2.Style.NullValue = AlarmOutString[Global.ScanSlot3ChannelParameter[3, pp].AlarmOut];
                                    }
                                }     
                                break;
                            case 5://34903
                                // Case value 5 in the default branch gives every row the same
                                // function table.
                                this.ScanSlot3FunctionTable[3] = GetFunctionTable(5, 0, 1, lang);
                                this.ScanSlot3FunctionNoOHM4Table[3] = GetFunctionTable(5, 0, 0, lang);
                                this.ScanSlot3Function_CurrentTable[3] = GetFunctionTable(5, 1, 0, lang);

                                this.ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                this.ScanAlarmOutTable = GetAlarmOutTable(0, lang);   

                                for (int pp = 0; pp < Global.ScanSlot3TotalChannel[3]; pp++)
                                {
                                    DataGridViewComboBoxCell CELL = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[3]);
                                    DataGridViewComboBoxCell CELL1 = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[11]);
                                    DataGridViewComboBoxCell CELL2 = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[14]);

                                    if (pp >= 0 && pp < Global.ScanSlot3TotalChannel[3])
                                    {
                                        // There is no split by row here. Each channel's label
                                        // comes from FunctionString at its Function value.
                                        CELL.DataSource = this.ScanSlot3FunctionTable[3];
                                        CELL.Style.Font = Global.myFontArialN_9_75;
                                        CELL.Style.NullValue = FunctionString[Global.ScanSlot3ChannelParameter[3, pp].Function];                                        
                                        CELL1.DataSource = this.ScanAlarmModeTable;    
                                        CELL1.Style.Font = Global.myFontArialN_9_75;
                                        CELL1.Style.NullValue = AlarmModeString[Global.ScanSlot3ChannelParameter[3, pp].AlarmMode];                                        
                                        CELL2.DataSource = this.ScanAlarmOutTable;           
                                        CELL2.Style.Font = Global.myFontArialN_9_75;
                                        CELL2.Style.NullValue = AlarmOutString[Global.ScanSlot3ChannelParameter[3, pp].AlarmOut];

                                    }
                                }  
                                break;
                            case 6://34904
                                // Case value 6 in the default branch splits its rows at 8.
                                this.ScanSlot3FunctionTable[3] = GetFunctionTable(6, 0, 1, lang);
                                this.ScanSlot3FunctionNoOHM4Table[3] = GetFunctionTable(6, 0, 0, lang);
                                this.ScanSlot3Function_CurrentTable[3] = GetFunctionTable(6, 1, 0, lang);

                                this.ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                this.ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                
                                for (int pp = 0; pp < Global.ScanSlot3TotalChannel[3]; pp++)
                                {
                                    DataGridViewComboBoxCell CELL = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[3]);
                                    DataGridViewComboBoxCell CELL1 = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[11]);
                                    DataGridViewComboBoxCell CELL2 = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[14]);

                                    if (pp >= 0 && pp < Global.ScanSlot3TotalChannel[3])
                                    {
                                        // Rows 0 to 7 get the first table and the rest get NoOHM4.
                                        // Example: pp = 8 gets ScanSlot3FunctionNoOHM4Table[3].
                                        if (pp < 8)
                                        {
                                            CELL.DataSource = this.ScanSlot3FunctionTable[3];
                                        }
                                        else
                                        {
                                            CELL.DataSource = this.ScanSlot3FunctionNoOHM4Table[3];
                                        }
                                        CELL.Style.Font = Global.myFontArialN_9_75;
                                        CELL.Style.NullValue = FunctionString[Global.ScanSlot3ChannelParameter[3, pp].Function];                                        
                                        CELL1.DataSource = this.ScanAlarmModeTable;       
                                        CELL1.Style.Font = Global.myFontArialN_9_75;
                                        CELL1.Style.NullValue = AlarmModeString[Global.ScanSlot3ChannelParameter[3, pp].AlarmMode];                                        
                                        CELL2.DataSource = this.ScanAlarmOutTable;        
                                        CELL2.Style.Font = Global.myFontArialN_9_75;
                                        CELL2.Style.NullValue = AlarmOutString[Global.ScanSlot3ChannelParameter[3, pp].AlarmOut];
                                    }
                                }
                                break;
                            case 4://34908
                                // Case value 4 in the default branch uses the three bands: rows 0
                                // to 3, 4 to 7, and 8 and above.
                                this.ScanSlot3FunctionTable[3] = GetFunctionTable(4, 0, 1, lang);
                                this.ScanSlot3FunctionNoOHM4Table[3] = GetFunctionTable(4, 0, 0, lang);
                                this.ScanSlot3Function_CurrentTable[3] = GetFunctionTable(4, 1, 0, lang);

                                this.ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                this.ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                
                                for (int pp = 0; pp < Global.ScanSlot3TotalChannel[3]; pp++)
                                {
                                    DataGridViewComboBoxCell CELL = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[3]);
                                    DataGridViewComboBoxCell CELL1 = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[11]);
                                    DataGridViewComboBoxCell CELL2 = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[14]);

                                    // Rows under 8 go to this branch and split at 4. Example: pp =
                                    // 3 gets the first table, and pp = 4 gets NoOHM4.
                                    if (pp >= 0 && pp < 8)
                                    {
                                        if (pp < 4)
                                        {
                                            CELL.DataSource = this.ScanSlot3FunctionTable[3];                                            
                                        }
                                        else
                                        {
                                            CELL.DataSource = this.ScanSlot3FunctionNoOHM4Table[3];
                                        } 
                                        CELL.Style.Font = Global.myFontArialN_9_75;
                                        CELL.Style.NullValue = FunctionString[Global.ScanSlot3ChannelParameter[3, pp].Function];                                        
                                        CELL1.DataSource = this.ScanAlarmModeTable;  
                                        CELL1.Style.Font = Global.myFontArialN_9_75;
                                        CELL1.Style.NullValue = AlarmModeString[Global.ScanSlot3ChannelParameter[3, pp].AlarmMode];                                        
                                        CELL2.DataSource = this.ScanAlarmOutTable;
                                        CELL2.Style.Font = Global.myFontArialN_9_75;
                                        CELL2.Style.NullValue = AlarmOutString[Global.ScanSlot3ChannelParameter[3, pp].AlarmOut];
                                    }
                                    else
                                    {
                                        // Rows 8 and above get the current table, with Arial font
                                        // and plain text.
                                        CELL.DataSource = this.ScanSlot3Function_CurrentTable[3];    
                                        CELL.Style.Font = Global.myFontArialN_9_75;
                                        CELL.Style.NullValue = FunctionString[Global.ScanSlot3ChannelParameter[3, pp].Function];                                        
                                        CELL1.DataSource = this.ScanAlarmModeTable;     
                                        CELL1.Style.Font = Global.myFontArialN_9_75;
                                        CELL1.Style.NullValue = AlarmModeString[Global.ScanSlot3ChannelParameter[3, pp].AlarmMode];                                        
                                        CELL2.DataSource = this.ScanAlarmOutTable;
                                        CELL2.Style.Font = Global.myFontArialN_9_75;
                                        CELL2.Style.NullValue = AlarmOutString[Global.ScanSlot3ChannelParameter[3, pp].AlarmOut];
                                    }
                                }  
                                break;                           
                            case 2://34921
                                // The first two calls again share identical arguments, (2, 0, 0,
                                // lang).
                                this.ScanSlot3FunctionTable[3] = GetFunctionTable(2, 0, 0, lang);
                                this.ScanSlot3FunctionNoOHM4Table[3] = GetFunctionTable(2, 0, 0, lang);
                                this.ScanSlot3Function_CurrentTable[3] = GetFunctionTable(2, 1, 0, lang);

                                this.ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                this.ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                
                                // The row count is a fixed 32, independent of
                                // ScanSlot3TotalChannel[3]. Rows beyond 31 keep their previous
                                // settings.
                                for (int pp = 0; pp < 32; pp++)
                                {
                                    DataGridViewComboBoxCell CELL = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[3]);
                                    DataGridViewComboBoxCell CELL1 = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[11]);
                                    DataGridViewComboBoxCell CELL2 = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[14]);
                                    CELL.DataSource = this.ScanSlot3FunctionTable[3];                                    
                                    CELL.Style.Font = Global.myFontArialN_9_75;
                                    // Function labels come from MatrixFunctionString, not
                                    // FunctionString.
                                    CELL.Style.NullValue = MatrixFunctionString[Global.ScanSlot3ChannelParameter[3, pp].Function]; ;                                    
                                    CELL1.DataSource = this.ScanAlarmModeTable; 
                                    CELL1.Style.Font = Global.myFontArialN_9_75;
                                    CELL1.Style.NullValue = AlarmModeString[Global.ScanSlot3ChannelParameter[3, pp].AlarmMode];                                    
                                    CELL2.DataSource = this.ScanAlarmOutTable;
                                    CELL2.Style.Font = Global.myFontArialN_9_75;
                                    CELL2.Style.NullValue = AlarmOutString[Global.ScanSlot3ChannelParameter[3, pp].AlarmOut];
                                }
                                break;
                            case 7://34937
                                // Case value 7 in the default branch builds its tables from lang
                                // with the identical-argument pattern.
                                this.ScanSlot3FunctionTable[3] = GetFunctionTable(7, 0, 0, lang);
                                this.ScanSlot3FunctionNoOHM4Table[3] = GetFunctionTable(7, 0, 0, lang);
                                this.ScanSlot3Function_CurrentTable[3] = GetFunctionTable(7, 1, 0, lang);

                                this.ScanAlarmModeTable = GetAlarmModeTable(0, lang);
                                this.ScanAlarmOutTable = GetAlarmOutTable(0, lang);
                                
                                // The row count is a fixed 20. The grid must have at least 20
                                // rows, and rows beyond 19 are left as they were.
                                for (int pp = 0; pp < 20; pp++)
                                {
                                    DataGridViewComboBoxCell CELL = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[3]);
                                    DataGridViewComboBoxCell CELL1 = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[11]);
                                    DataGridViewComboBoxCell CELL2 = (DataGridViewComboBoxCell)(this.Slot3dataGridView4.Rows[pp].Cells[14]);
                                    CELL.DataSource = this.ScanSlot3FunctionTable[3];
                                    CELL.Style.Font = Global.myFontArialN_9_75;
                                    // Matrix labels in the default language are taken from
                                    // MatrixFunctionString.
                                    CELL.Style.NullValue = MatrixFunctionString[Global.ScanSlot3ChannelParameter[3, pp].Function];                                    
                                    CELL1.DataSource = this.ScanAlarmModeTable;
                                    CELL1.Style.Font = Global.myFontArialN_9_75;
                                    CELL1.Style.NullValue = AlarmModeString[Global.ScanSlot3ChannelParameter[3, pp].AlarmMode];                                    
                                    CELL2.DataSource = this.ScanAlarmOutTable;
                                    CELL2.Style.Font = Global.myFontArialN_9_75;
                                    CELL2.Style.NullValue = AlarmOutString[Global.ScanSlot3ChannelParameter[3, pp].AlarmOut];
                                }
                                break;
                        }
                        // This break ends the default branch. Control then leaves the try and
                        // continues with the restore below.
                        break;
                }

                
            }
            catch (Exception es)
            {
                // The caption language comes from Global.Languare, not from lang. A call with lang
                // 2 while Global.Languare is 1 therefore shows CHS cells but a CHT caption.
                // Global.Languare values other than 1 and 2 get the English caption.
                switch (Global.Languare)
                {
                    case 1:
                        // MessageBox.Show blocks until the user closes the box. Only es.Message is
                        // shown, and the exception is not rethrown, so the restore below still
                        // runs.
                        MessageBox.Show(es.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(es.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);     
                        break;
                    case 0:
                    default:
                        MessageBox.Show(es.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);     
                        break;

                }
                // Invoke runs FormTopMost on the thread that owns the form's handle and waits for
                // it to return. The call with true therefore finishes before the call with false
                // starts.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });

            }
            // These lines run after both a normal finish and a caught exception, because the catch
            // does not rethrow. Each assignment is a real change only when the saved index differs
            // from 3 or 2. Instrument4TabPage stays attached if it was added above.
            InstrumentTabControl.SelectedIndex = ii;
            // The slot page saved at the start is put back last, after the instrument page, so
            // both controls end up showing what the user had before the call.
            SlotConfigure4.SelectedIndex = jj;
        }
    }
}
