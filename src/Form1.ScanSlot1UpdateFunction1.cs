/*
 * Rebuilds the drop-down choices and displayed names for the function, alarm-mode and alarm-output
 * cells of the first slot's channel grid, based on the card model stored for that slot and a
 * language code. The method saves the current tab and slot selections, attaches the instrument
 * page to the tab control, and forces the slot selector to reselect. It then builds lookup tables
 * and fills each row's three combo-box cells from them. Which function table a row gets depends on
 * both the card model and the row index, so different channel ranges offer different function
 * lists. Any exception is shown in a message box, and the saved selections are put back at the end
 * either way.
 */
namespace DAQ_Data_Logger {
	
	
	public partial class Form1 : System.Windows.Forms.Form {
		
		/// <summary>
		/// lang picks the font and string arrays: 1 gives the CHT set, 2 the CHS set, and 0 or any
		/// other value the English set. The card model is read from Global.ScanSlot1CardModel[0]
		/// and per-channel settings from Global.ScanSlot1ChannelParameter[0, i]. Nothing is
		/// returned; the grid cells and the shared table fields are changed in place.
		/// </summary>
		private void ScanSlot1UpdateFunction1(int lang) {
			// Both indices are captured before anything changes, because the steps below switch
			// the tab and slot selector. The last two lines of the method put them back, and that
			// also happens after an exception is handled by the catch block.
			int SaveInstrumentIndex = this.InstrumentTabControl.SelectedIndex;
			int SaveSlotIndex = this.SlotConfigure1.SelectedIndex;
			try {
				// A null Parent means the page is not in the tab control right now. It is attached
				// here so the instrument page is part of the control before the selections below
				// are made.
				if ((this.Instrument1TabPage.Parent == null)) {
					this.Instrument1TabPage.Parent = this.InstrumentTabControl;
				}
				// Selecting tab 0 and then moving the slot selector gives the grid refresh a fixed
				// starting point, whatever the user had open.
				this.InstrumentTabControl.SelectedIndex = 0;
				// Without the detour through index 1, a selector already at 0 would be set to the
				// same value, nothing would change, and the grid would keep its old content.
				if ((this.SlotConfigure1.SelectedIndex == 0)) {
					// 確定索引改變當發生於耍更新 DataGrid 
					this.SlotConfigure1.SelectedIndex = 1;
				}
				// 變更產生更新於耍 DataGrid
				this.SlotConfigure1.SelectedIndex = 0;
				// 設定 DataGrid 表裡的通訊協定
				switch (lang) {
					// English branch. Case 0 and default share it, so an unknown language code
					// still gets the ArialN font and the English string arrays. The other two
					// language branches repeat the same card-model layouts and differ only in font
					// and string arrays.
					case 0:// 英文
					default:
						// Only models 1 to 7 are handled. Any other value matches no case, so no
						// tables are rebuilt and no cells change.
						switch (Global.ScanSlot1CardModel[0]) {
							case 1:
								// All rows below share the table objects built here. The fields
								// are replaced on every call, so the lists always match the lang
								// passed in. The three GetFunctionTable calls differ only in their
								// last two arguments, which pick the lists named in the comments
								// between them.
								ScanSlot1FunctionTable[0] = GetFunctionTable(1, 0, 1, lang);
								// OHM
								ScanSlot1FunctionNoOHM4Table[0] = GetFunctionTable(1, 0, 0, lang);
								// OHM 4W off
								ScanSlot1Function_CurrentTable[0] = GetFunctionTable(1, 1, 0, lang);
								// CURRENT
								ScanAlarmModeTable = GetAlarmModeTable(0, lang);
								// The alarm tables use the same first argument for every card
								// model, so only lang changes their content.
								ScanAlarmOutTable = GetAlarmOutTable(0, lang);
								// The row count comes from Global.ScanSlot1TotalChannel[0], so the
								// grid must have at least that many rows. Otherwise Rows[i]
								// throws, the catch block reports it, and the rows already
								// processed keep their new settings.
								for (int i = 0; (i < Global.ScanSlot1TotalChannel[0]); i = (i + 1)) {
									// Column 3 holds the function choice, column 11 the alarm mode
									// and column 14 the alarm output. Each of these cells must be
									// a DataGridViewComboBoxCell, or the cast throws and the
									// update stops at this row.
									System.Windows.Forms.DataGridViewComboBoxCell comboBox = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[3]));
									System.Windows.Forms.DataGridViewComboBoxCell comboBoxAlarmMode = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[11]));
									System.Windows.Forms.DataGridViewComboBoxCell comboBoxAlarmOut = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[14]));
									// Model 1 layout: rows 0 to 9 get the full function list, rows
									// 10 to 19 the list without 4-wire ohms, and every row from 20
									// up the current-only list. With 22 channels, rows 20 and 21
									// reach the else branch.
									if (((i >= 0) 
												&& (i < 20))) {
										if ((i < 10)) {
											comboBox.DataSource = ScanSlot1FunctionTable[0];
										}
										else {
											// Rows 10 to 19 still show their stored function
											// through FunctionString; only the choices offered are
											// narrower.
											comboBox.DataSource = ScanSlot1FunctionNoOHM4Table[0];
										}
										// The font is set on the cell style, so it affects only
										// these three cells in each row and not the whole grid.
										comboBox.Style.Font = ((System.Drawing.Font)(Global.myFontArialN_9_75));
										// NullValue is what the cell shows while it holds no
										// value, so the row displays the name of its stored
										// function. For example, a stored Function of 2 shows
										// FunctionString[2]. A stored value outside the array's
										// range throws and ends the update.
										comboBox.Style.NullValue = FunctionString[Global.ScanSlot1ChannelParameter[0, i].Function];
										// Every row gets the same alarm-mode and alarm-output
										// table objects, whatever function band it is in.
										comboBoxAlarmMode.DataSource = ScanAlarmModeTable;
										comboBoxAlarmMode.Style.Font = ((System.Drawing.Font)(Global.myFontArialN_9_75));
										// The alarm names are looked up the same way, from their
										// own string arrays indexed by the stored AlarmMode and
										// AlarmOut values.
										comboBoxAlarmMode.Style.NullValue = AlarmModeString[Global.ScanSlot1ChannelParameter[0, i].AlarmMode];
										comboBoxAlarmOut.DataSource = ScanAlarmOutTable;
										comboBoxAlarmOut.Style.Font = ((System.Drawing.Font)(Global.myFontArialN_9_75));
										comboBoxAlarmOut.Style.NullValue = AlarmOutString[Global.ScanSlot1ChannelParameter[0, i].AlarmOut];
									}
									else {// 其他channel為dc current mode
										// Rows from 20 up are offered only the current list, but
										// their displayed function name still comes from
										// FunctionString by the stored index.
										comboBox.DataSource = ScanSlot1Function_CurrentTable[0];
										comboBox.Style.Font = ((System.Drawing.Font)(Global.myFontArialN_9_75));
										comboBox.Style.NullValue = FunctionString[Global.ScanSlot1ChannelParameter[0, i].Function];
										comboBoxAlarmMode.DataSource = ScanAlarmModeTable;
										comboBoxAlarmMode.Style.Font = ((System.Drawing.Font)(Global.myFontArialN_9_75));
										comboBoxAlarmMode.Style.NullValue = AlarmModeString[Global.ScanSlot1ChannelParameter[0, i].AlarmMode];
										comboBoxAlarmOut.DataSource = ScanAlarmOutTable;
										comboBoxAlarmOut.Style.Font = ((System.Drawing.Font)(Global.myFontArialN_9_75));
										comboBoxAlarmOut.Style.NullValue = AlarmOutString[Global.ScanSlot1ChannelParameter[0, i].AlarmOut];
									}
								}
								break;
							// Model 3 layout: the test below repeats the loop condition, so every
							// row takes this branch. Rows 0 to 9 get the full list and all later
							// rows the list without 4-wire ohms; no row gets the current-only
							// list.
							case 3:
								ScanSlot1FunctionTable[0] = GetFunctionTable(3, 0, 1, lang);
								// OHM
								ScanSlot1FunctionNoOHM4Table[0] = GetFunctionTable(3, 0, 0, lang);
								// OHM 4W off
								ScanSlot1Function_CurrentTable[0] = GetFunctionTable(3, 1, 0, lang);
								// CURRENT
								ScanAlarmModeTable = GetAlarmModeTable(0, lang);
								ScanAlarmOutTable = GetAlarmOutTable(0, lang);
								// The count again comes from Global.ScanSlot1TotalChannel[0], so
								// the grid must hold at least that many rows.
								for (int i = 0; (i < Global.ScanSlot1TotalChannel[0]); i = (i + 1)) {
									System.Windows.Forms.DataGridViewComboBoxCell comboBox = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[3]));
									System.Windows.Forms.DataGridViewComboBoxCell comboBoxAlarmMode = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[11]));
									System.Windows.Forms.DataGridViewComboBoxCell comboBoxAlarmOut = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[14]));
									if (((i >= 0) 
												&& (i < Global.ScanSlot1TotalChannel[0]))) {
										// Boundary at 10. With 16 channels, rows 0 to 9 get the
										// full list and rows 10 to 15 the reduced one.
										if ((i < 10)) {
											comboBox.DataSource = ScanSlot1FunctionTable[0];
										}
										else {
											comboBox.DataSource = ScanSlot1FunctionNoOHM4Table[0];
										}
										comboBox.Style.Font = ((System.Drawing.Font)(Global.myFontArialN_9_75));
										comboBox.Style.NullValue = FunctionString[Global.ScanSlot1ChannelParameter[0, i].Function];
										comboBoxAlarmMode.DataSource = ScanAlarmModeTable;
										comboBoxAlarmMode.Style.Font = ((System.Drawing.Font)(Global.myFontArialN_9_75));
										comboBoxAlarmMode.Style.NullValue = AlarmModeString[Global.ScanSlot1ChannelParameter[0, i].AlarmMode];
										comboBoxAlarmOut.DataSource = ScanAlarmOutTable;
										comboBoxAlarmOut.Style.Font = ((System.Drawing.Font)(Global.myFontArialN_9_75));
										comboBoxAlarmOut.Style.NullValue = AlarmOutString[Global.ScanSlot1ChannelParameter[0, i].AlarmOut];
									}
								}
								break;
							// Model 5 layout: there is no split by row, and every channel gets the
							// full function list.
							case 5:
								ScanSlot1FunctionTable[0] = GetFunctionTable(5, 0, 1, lang);
								// OHM
								ScanSlot1FunctionNoOHM4Table[0] = GetFunctionTable(5, 0, 0, lang);
								// OHM 4W off
								ScanSlot1Function_CurrentTable[0] = GetFunctionTable(5, 1, 0, lang);
								// CURRENT
								ScanAlarmModeTable = GetAlarmModeTable(0, lang);
								ScanAlarmOutTable = GetAlarmOutTable(0, lang);
								// Loop bound and grid-size precondition are the same as for models
								// 1 and 3.
								for (int i = 0; (i < Global.ScanSlot1TotalChannel[0]); i = (i + 1)) {
									System.Windows.Forms.DataGridViewComboBoxCell comboBox = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[3]));
									System.Windows.Forms.DataGridViewComboBoxCell comboBoxAlarmMode = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[11]));
									System.Windows.Forms.DataGridViewComboBoxCell comboBoxAlarmOut = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[14]));
									if (((i >= 0) 
												&& (i < Global.ScanSlot1TotalChannel[0]))) {
										// The other two tables built for this model are not
										// attached to any cell in this case.
										comboBox.DataSource = ScanSlot1FunctionTable[0];
										comboBox.Style.Font = ((System.Drawing.Font)(Global.myFontArialN_9_75));
										comboBox.Style.NullValue = FunctionString[Global.ScanSlot1ChannelParameter[0, i].Function];
										comboBoxAlarmMode.DataSource = ScanAlarmModeTable;
										comboBoxAlarmMode.Style.Font = ((System.Drawing.Font)(Global.myFontArialN_9_75));
										comboBoxAlarmMode.Style.NullValue = AlarmModeString[Global.ScanSlot1ChannelParameter[0, i].AlarmMode];
										comboBoxAlarmOut.DataSource = ScanAlarmOutTable;
										comboBoxAlarmOut.Style.Font = ((System.Drawing.Font)(Global.myFontArialN_9_75));
										comboBoxAlarmOut.Style.NullValue = AlarmOutString[Global.ScanSlot1ChannelParameter[0, i].AlarmOut];
									}
								}
								break;
							// Model 6 layout: like model 3 but with the boundary at 8 instead of
							// 10.
							case 6:
								ScanSlot1FunctionTable[0] = GetFunctionTable(6, 0, 1, lang);
								// OHM
								ScanSlot1FunctionNoOHM4Table[0] = GetFunctionTable(6, 0, 0, lang);
								// OHM 4W off
								ScanSlot1Function_CurrentTable[0] = GetFunctionTable(6, 1, 0, lang);
								// CURRENT
								ScanAlarmModeTable = GetAlarmModeTable(0, lang);
								ScanAlarmOutTable = GetAlarmOutTable(0, lang);
								for (int i = 0; (i < Global.ScanSlot1TotalChannel[0]); i = (i + 1)) {
									System.Windows.Forms.DataGridViewComboBoxCell comboBox = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[3]));
									System.Windows.Forms.DataGridViewComboBoxCell comboBoxAlarmMode = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[11]));
									System.Windows.Forms.DataGridViewComboBoxCell comboBoxAlarmOut = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[14]));
									if (((i >= 0) 
												&& (i < Global.ScanSlot1TotalChannel[0]))) {
										// With 20 channels, rows 0 to 7 keep the 4-wire ohms
										// choice and rows 8 to 19 get the list without it.
										if ((i < 8)) {
											comboBox.DataSource = ScanSlot1FunctionTable[0];
										}
										else {
											comboBox.DataSource = ScanSlot1FunctionNoOHM4Table[0];
										}
										comboBox.Style.Font = ((System.Drawing.Font)(Global.myFontArialN_9_75));
										comboBox.Style.NullValue = FunctionString[Global.ScanSlot1ChannelParameter[0, i].Function];
										comboBoxAlarmMode.DataSource = ScanAlarmModeTable;
										comboBoxAlarmMode.Style.Font = ((System.Drawing.Font)(Global.myFontArialN_9_75));
										comboBoxAlarmMode.Style.NullValue = AlarmModeString[Global.ScanSlot1ChannelParameter[0, i].AlarmMode];
										comboBoxAlarmOut.DataSource = ScanAlarmOutTable;
										comboBoxAlarmOut.Style.Font = ((System.Drawing.Font)(Global.myFontArialN_9_75));
										comboBoxAlarmOut.Style.NullValue = AlarmOutString[Global.ScanSlot1ChannelParameter[0, i].AlarmOut];
									}
								}
								break;
							// Model 4 layout has three bands: rows 0 to 3 get the full list, rows
							// 4 to 7 the list without 4-wire ohms, and rows 8 and up the
							// current-only list. With 10 channels, rows 8 and 9 reach the else
							// branch.
							case 4:
								ScanSlot1FunctionTable[0] = GetFunctionTable(4, 0, 1, lang);
								// OHM
								ScanSlot1FunctionNoOHM4Table[0] = GetFunctionTable(4, 0, 0, lang);
								// OHM 4W off
								ScanSlot1Function_CurrentTable[0] = GetFunctionTable(4, 1, 0, lang);
								// CURRENT
								ScanAlarmModeTable = GetAlarmModeTable(0, lang);
								ScanAlarmOutTable = GetAlarmOutTable(0, lang);
								for (int i = 0; (i < Global.ScanSlot1TotalChannel[0]); i = (i + 1)) {
									System.Windows.Forms.DataGridViewComboBoxCell comboBox = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[3]));
									System.Windows.Forms.DataGridViewComboBoxCell comboBoxAlarmMode = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[11]));
									System.Windows.Forms.DataGridViewComboBoxCell comboBoxAlarmOut = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[14]));
									// This test uses a fixed 8 rather than the channel count, and
									// that is what sends the higher rows to the current-only
									// branch.
									if (((i >= 0) 
												&& (i < 8))) {
										if ((i < 4)) {
											comboBox.DataSource = ScanSlot1FunctionTable[0];
										}
										else {
											// Rows 4 to 7 lose only the 4-wire ohms entry; their
											// alarm cells are set up exactly like rows 0 to 3.
											comboBox.DataSource = ScanSlot1FunctionNoOHM4Table[0];
										}
										comboBox.Style.Font = ((System.Drawing.Font)(Global.myFontArialN_9_75));
										comboBox.Style.NullValue = FunctionString[Global.ScanSlot1ChannelParameter[0, i].Function];
										comboBoxAlarmMode.DataSource = ScanAlarmModeTable;
										comboBoxAlarmMode.Style.Font = ((System.Drawing.Font)(Global.myFontArialN_9_75));
										comboBoxAlarmMode.Style.NullValue = AlarmModeString[Global.ScanSlot1ChannelParameter[0, i].AlarmMode];
										comboBoxAlarmOut.DataSource = ScanAlarmOutTable;
										comboBoxAlarmOut.Style.Font = ((System.Drawing.Font)(Global.myFontArialN_9_75));
										comboBoxAlarmOut.Style.NullValue = AlarmOutString[Global.ScanSlot1ChannelParameter[0, i].AlarmOut];
									}
									else {
										// Current-only rows use the same alarm tables and string
										// arrays as the other bands; only the function DataSource
										// differs.
										comboBox.DataSource = ScanSlot1Function_CurrentTable[0];
										comboBox.Style.Font = ((System.Drawing.Font)(Global.myFontArialN_9_75));
										comboBox.Style.NullValue = FunctionString[Global.ScanSlot1ChannelParameter[0, i].Function];
										comboBoxAlarmMode.DataSource = ScanAlarmModeTable;
										comboBoxAlarmMode.Style.Font = ((System.Drawing.Font)(Global.myFontArialN_9_75));
										comboBoxAlarmMode.Style.NullValue = AlarmModeString[Global.ScanSlot1ChannelParameter[0, i].AlarmMode];
										comboBoxAlarmOut.DataSource = ScanAlarmOutTable;
										comboBoxAlarmOut.Style.Font = ((System.Drawing.Font)(Global.myFontArialN_9_75));
										comboBoxAlarmOut.Style.NullValue = AlarmOutString[Global.ScanSlot1ChannelParameter[0, i].AlarmOut];
									}
								}
								break;
							// Model 2 layout: the loop covers exactly 32 rows whatever
							// Global.ScanSlot1TotalChannel[0] holds, so the grid needs at least 32
							// rows. Every row gets the full list.
							case 2:
								ScanSlot1FunctionTable[0] = GetFunctionTable(2, 0, 1, lang);
								// OHM
								ScanSlot1FunctionNoOHM4Table[0] = GetFunctionTable(2, 0, 0, lang);
								// OHM 4W off
								ScanSlot1Function_CurrentTable[0] = GetFunctionTable(2, 1, 0, lang);
								// CURRENT
								ScanAlarmModeTable = GetAlarmModeTable(0, lang);
								ScanAlarmOutTable = GetAlarmOutTable(0, lang);
								for (int i = 0; (i < 32); i = (i + 1)) {
									System.Windows.Forms.DataGridViewComboBoxCell comboBox = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[3]));
									System.Windows.Forms.DataGridViewComboBoxCell comboBoxAlarmMode = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[11]));
									System.Windows.Forms.DataGridViewComboBoxCell comboBoxAlarmOut = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[14]));
									comboBox.DataSource = ScanSlot1FunctionTable[0];
									comboBox.Style.Font = ((System.Drawing.Font)(Global.myFontArialN_9_75));
									// This model shows its function names from
									// MatrixFunctionString instead of FunctionString, so the
									// stored Function index is read against a different list of
									// names.
									comboBox.Style.NullValue = MatrixFunctionString[Global.ScanSlot1ChannelParameter[0, i].Function];
									comboBoxAlarmMode.DataSource = ScanAlarmModeTable;
									comboBoxAlarmMode.Style.Font = ((System.Drawing.Font)(Global.myFontArialN_9_75));
									comboBoxAlarmMode.Style.NullValue = AlarmModeString[Global.ScanSlot1ChannelParameter[0, i].AlarmMode];
									comboBoxAlarmOut.DataSource = ScanAlarmOutTable;
									comboBoxAlarmOut.Style.Font = ((System.Drawing.Font)(Global.myFontArialN_9_75));
									comboBoxAlarmOut.Style.NullValue = AlarmOutString[Global.ScanSlot1ChannelParameter[0, i].AlarmOut];
								}
								break;
							// Model 7 layout: the same as model 2, but with a fixed 20 rows.
							case 7:
								ScanSlot1FunctionTable[0] = GetFunctionTable(7, 0, 1, lang);
								// OHM
								ScanSlot1FunctionNoOHM4Table[0] = GetFunctionTable(7, 0, 0, lang);
								// OHM 4W off
								ScanSlot1Function_CurrentTable[0] = GetFunctionTable(7, 1, 0, lang);
								// CURRENT
								ScanAlarmModeTable = GetAlarmModeTable(0, lang);
								ScanAlarmOutTable = GetAlarmOutTable(0, lang);
								for (int i = 0; (i < 20); i = (i + 1)) {
									System.Windows.Forms.DataGridViewComboBoxCell comboBox = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[3]));
									System.Windows.Forms.DataGridViewComboBoxCell comboBoxAlarmMode = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[11]));
									System.Windows.Forms.DataGridViewComboBoxCell comboBoxAlarmOut = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[14]));
									comboBox.DataSource = ScanSlot1FunctionTable[0];
									comboBox.Style.Font = ((System.Drawing.Font)(Global.myFontArialN_9_75));
									// MatrixFunctionString needs an entry for every Function value
									// stored in these 20 rows, or the lookup throws.
									comboBox.Style.NullValue = MatrixFunctionString[Global.ScanSlot1ChannelParameter[0, i].Function];
									comboBoxAlarmMode.DataSource = ScanAlarmModeTable;
									comboBoxAlarmMode.Style.Font = ((System.Drawing.Font)(Global.myFontArialN_9_75));
									comboBoxAlarmMode.Style.NullValue = AlarmModeString[Global.ScanSlot1ChannelParameter[0, i].AlarmMode];
									comboBoxAlarmOut.DataSource = ScanAlarmOutTable;
									comboBoxAlarmOut.Style.Font = ((System.Drawing.Font)(Global.myFontArialN_9_75));
									comboBoxAlarmOut.Style.NullValue = AlarmOutString[Global.ScanSlot1ChannelParameter[0, i].AlarmOut];
								}
								break;
						}
						break;
					// Traditional Chinese branch: the same per-model row layouts as the English
					// branch, but every cell uses myFontCHT_9_75 and the CHT string arrays. A
					// layout change in one language branch must be repeated in the other two to
					// keep the languages consistent.
					case 1:// 中文_繁體
						// Model values outside 1 to 7 again leave the grid unchanged.
						switch (Global.ScanSlot1CardModel[0]) {
							case 1:
								ScanSlot1FunctionTable[0] = GetFunctionTable(1, 0, 1, lang);
								// OHM
								ScanSlot1FunctionNoOHM4Table[0] = GetFunctionTable(1, 0, 0, lang);
								// OHM 4W off
								ScanSlot1Function_CurrentTable[0] = GetFunctionTable(1, 1, 0, lang);
								// CURRENT
								ScanAlarmModeTable = GetAlarmModeTable(0, lang);
								ScanAlarmOutTable = GetAlarmOutTable(0, lang);
								for (int i = 0; (i < Global.ScanSlot1TotalChannel[0]); i = (i + 1)) {
									System.Windows.Forms.DataGridViewComboBoxCell comboBox = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[3]));
									System.Windows.Forms.DataGridViewComboBoxCell comboBoxAlarmMode = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[11]));
									System.Windows.Forms.DataGridViewComboBoxCell comboBoxAlarmOut = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[14]));
									// Model 1 again: rows 0 to 19 are split at 10 between the full
									// and no-4-wire lists, and rows 20 and up get the current-only
									// list.
									if (((i >= 0) 
												&& (i < 20))) {
										if ((i < 10)) {
											comboBox.DataSource = ScanSlot1FunctionTable[0];
										}
										else {
											comboBox.DataSource = ScanSlot1FunctionNoOHM4Table[0];
										}
										// The CHT font is applied per cell style, so the Chinese
										// names render in just these three cells of each row.
										comboBox.Style.Font = ((System.Drawing.Font)(Global.myFontCHT_9_75));
										// Names come from FunctionCHTString, indexed by the stored
										// Function value just as FunctionString is in the English
										// branch. The array needs an entry for every value that
										// can be stored.
										comboBox.Style.NullValue = FunctionCHTString[Global.ScanSlot1ChannelParameter[0, i].Function];
										comboBoxAlarmMode.DataSource = ScanAlarmModeTable;
										comboBoxAlarmMode.Style.Font = ((System.Drawing.Font)(Global.myFontCHT_9_75));
										comboBoxAlarmMode.Style.NullValue = AlarmModeCHTString[Global.ScanSlot1ChannelParameter[0, i].AlarmMode];
										comboBoxAlarmOut.DataSource = ScanAlarmOutTable;
										comboBoxAlarmOut.Style.Font = ((System.Drawing.Font)(Global.myFontCHT_9_75));
										comboBoxAlarmOut.Style.NullValue = AlarmOutCHTString[Global.ScanSlot1ChannelParameter[0, i].AlarmOut];
									}
									else {// 其他channel為dc current mode
										// Current-only rows for model 1, with CHT names and font.
										comboBox.DataSource = ScanSlot1Function_CurrentTable[0];
										comboBox.Style.Font = ((System.Drawing.Font)(Global.myFontCHT_9_75));
										comboBox.Style.NullValue = FunctionCHTString[Global.ScanSlot1ChannelParameter[0, i].Function];
										comboBoxAlarmMode.DataSource = ScanAlarmModeTable;
										comboBoxAlarmMode.Style.Font = ((System.Drawing.Font)(Global.myFontCHT_9_75));
										comboBoxAlarmMode.Style.NullValue = AlarmModeCHTString[Global.ScanSlot1ChannelParameter[0, i].AlarmMode];
										comboBoxAlarmOut.DataSource = ScanAlarmOutTable;
										comboBoxAlarmOut.Style.Font = ((System.Drawing.Font)(Global.myFontCHT_9_75));
										comboBoxAlarmOut.Style.NullValue = AlarmOutCHTString[Global.ScanSlot1ChannelParameter[0, i].AlarmOut];
									}
								}
								break;
							case 3:
								ScanSlot1FunctionTable[0] = GetFunctionTable(3, 0, 1, lang);
								// OHM
								ScanSlot1FunctionNoOHM4Table[0] = GetFunctionTable(3, 0, 0, lang);
								// OHM 4W off
								ScanSlot1Function_CurrentTable[0] = GetFunctionTable(3, 1, 0, lang);
								// CURRENT
								ScanAlarmModeTable = GetAlarmModeTable(0, lang);
								ScanAlarmOutTable = GetAlarmOutTable(0, lang);
								for (int i = 0; (i < Global.ScanSlot1TotalChannel[0]); i = (i + 1)) {
									System.Windows.Forms.DataGridViewComboBoxCell comboBox = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[3]));
									System.Windows.Forms.DataGridViewComboBoxCell comboBoxAlarmMode = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[11]));
									System.Windows.Forms.DataGridViewComboBoxCell comboBoxAlarmOut = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[14]));
									// Model 3: this test is always true inside the loop. The
									// boundary at 10 splits the full list from the no-4-wire list.
									if (((i >= 0) 
												&& (i < Global.ScanSlot1TotalChannel[0]))) {
										if ((i < 10)) {
											comboBox.DataSource = ScanSlot1FunctionTable[0];
										}
										else {
											comboBox.DataSource = ScanSlot1FunctionNoOHM4Table[0];
										}
										comboBox.Style.Font = ((System.Drawing.Font)(Global.myFontCHT_9_75));
										comboBox.Style.NullValue = FunctionCHTString[Global.ScanSlot1ChannelParameter[0, i].Function];
										comboBoxAlarmMode.DataSource = ScanAlarmModeTable;
										comboBoxAlarmMode.Style.Font = ((System.Drawing.Font)(Global.myFontCHT_9_75));
										comboBoxAlarmMode.Style.NullValue = AlarmModeCHTString[Global.ScanSlot1ChannelParameter[0, i].AlarmMode];
										comboBoxAlarmOut.DataSource = ScanAlarmOutTable;
										comboBoxAlarmOut.Style.Font = ((System.Drawing.Font)(Global.myFontCHT_9_75));
										comboBoxAlarmOut.Style.NullValue = AlarmOutCHTString[Global.ScanSlot1ChannelParameter[0, i].AlarmOut];
									}
								}
								break;
							case 5:
								ScanSlot1FunctionTable[0] = GetFunctionTable(5, 0, 1, lang);
								// OHM
								ScanSlot1FunctionNoOHM4Table[0] = GetFunctionTable(5, 0, 0, lang);
								// OHM 4W off
								ScanSlot1Function_CurrentTable[0] = GetFunctionTable(5, 1, 0, lang);
								// CURRENT
								ScanAlarmModeTable = GetAlarmModeTable(0, lang);
								ScanAlarmOutTable = GetAlarmOutTable(0, lang);
								for (int i = 0; (i < Global.ScanSlot1TotalChannel[0]); i = (i + 1)) {
									System.Windows.Forms.DataGridViewComboBoxCell comboBox = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[3]));
									System.Windows.Forms.DataGridViewComboBoxCell comboBoxAlarmMode = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[11]));
									System.Windows.Forms.DataGridViewComboBoxCell comboBoxAlarmOut = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[14]));
									// Model 5: every row gets the full list, shown with CHT names.
									if (((i >= 0) 
												&& (i < Global.ScanSlot1TotalChannel[0]))) {
										comboBox.DataSource = ScanSlot1FunctionTable[0];
										comboBox.Style.Font = ((System.Drawing.Font)(Global.myFontCHT_9_75));
										comboBox.Style.NullValue = FunctionCHTString[Global.ScanSlot1ChannelParameter[0, i].Function];
										comboBoxAlarmMode.DataSource = ScanAlarmModeTable;
										comboBoxAlarmMode.Style.Font = ((System.Drawing.Font)(Global.myFontCHT_9_75));
										comboBoxAlarmMode.Style.NullValue = AlarmModeCHTString[Global.ScanSlot1ChannelParameter[0, i].AlarmMode];
										comboBoxAlarmOut.DataSource = ScanAlarmOutTable;
										comboBoxAlarmOut.Style.Font = ((System.Drawing.Font)(Global.myFontCHT_9_75));
										comboBoxAlarmOut.Style.NullValue = AlarmOutCHTString[Global.ScanSlot1ChannelParameter[0, i].AlarmOut];
									}
								}
								break;
							case 6:
								ScanSlot1FunctionTable[0] = GetFunctionTable(6, 0, 1, lang);
								// OHM
								ScanSlot1FunctionNoOHM4Table[0] = GetFunctionTable(6, 0, 0, lang);
								// OHM 4W off
								ScanSlot1Function_CurrentTable[0] = GetFunctionTable(6, 1, 0, lang);
								// CURRENT
								ScanAlarmModeTable = GetAlarmModeTable(0, lang);
								ScanAlarmOutTable = GetAlarmOutTable(0, lang);
								for (int i = 0; (i < Global.ScanSlot1TotalChannel[0]); i = (i + 1)) {
									System.Windows.Forms.DataGridViewComboBoxCell comboBox = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[3]));
									System.Windows.Forms.DataGridViewComboBoxCell comboBoxAlarmMode = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[11]));
									System.Windows.Forms.DataGridViewComboBoxCell comboBoxAlarmOut = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[14]));
									if (((i >= 0) 
												&& (i < Global.ScanSlot1TotalChannel[0]))) {
										// Model 6 splits at row 8: rows 0 to 7 get the full list
										// and later rows the list without 4-wire ohms.
										if ((i < 8)) {
											comboBox.DataSource = ScanSlot1FunctionTable[0];
										}
										else {
											comboBox.DataSource = ScanSlot1FunctionNoOHM4Table[0];
										}
										comboBox.Style.Font = ((System.Drawing.Font)(Global.myFontCHT_9_75));
										comboBox.Style.NullValue = FunctionCHTString[Global.ScanSlot1ChannelParameter[0, i].Function];
										comboBoxAlarmMode.DataSource = ScanAlarmModeTable;
										comboBoxAlarmMode.Style.Font = ((System.Drawing.Font)(Global.myFontCHT_9_75));
										comboBoxAlarmMode.Style.NullValue = AlarmModeCHTString[Global.ScanSlot1ChannelParameter[0, i].AlarmMode];
										comboBoxAlarmOut.DataSource = ScanAlarmOutTable;
										comboBoxAlarmOut.Style.Font = ((System.Drawing.Font)(Global.myFontCHT_9_75));
										comboBoxAlarmOut.Style.NullValue = AlarmOutCHTString[Global.ScanSlot1ChannelParameter[0, i].AlarmOut];
									}
								}
								break;
							case 4:
								ScanSlot1FunctionTable[0] = GetFunctionTable(4, 0, 1, lang);
								// OHM
								ScanSlot1FunctionNoOHM4Table[0] = GetFunctionTable(4, 0, 0, lang);
								// OHM 4W off
								ScanSlot1Function_CurrentTable[0] = GetFunctionTable(4, 1, 0, lang);
								// CURRENT
								ScanAlarmModeTable = GetAlarmModeTable(0, lang);
								ScanAlarmOutTable = GetAlarmOutTable(0, lang);
								for (int i = 0; (i < Global.ScanSlot1TotalChannel[0]); i = (i + 1)) {
									System.Windows.Forms.DataGridViewComboBoxCell comboBox = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[3]));
									System.Windows.Forms.DataGridViewComboBoxCell comboBoxAlarmMode = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[11]));
									System.Windows.Forms.DataGridViewComboBoxCell comboBoxAlarmOut = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[14]));
									// Model 4: the fixed bound 8 separates the two lower bands
									// from the current-only rows. Rows 0 to 3 get the full list
									// and rows 4 to 7 the no-4-wire list.
									if (((i >= 0) 
												&& (i < 8))) {
										if ((i < 4)) {
											comboBox.DataSource = ScanSlot1FunctionTable[0];
										}
										else {
											comboBox.DataSource = ScanSlot1FunctionNoOHM4Table[0];
										}
										comboBox.Style.Font = ((System.Drawing.Font)(Global.myFontCHT_9_75));
										comboBox.Style.NullValue = FunctionCHTString[Global.ScanSlot1ChannelParameter[0, i].Function];
										comboBoxAlarmMode.DataSource = ScanAlarmModeTable;
										comboBoxAlarmMode.Style.Font = ((System.Drawing.Font)(Global.myFontCHT_9_75));
										comboBoxAlarmMode.Style.NullValue = AlarmModeCHTString[Global.ScanSlot1ChannelParameter[0, i].AlarmMode];
										comboBoxAlarmOut.DataSource = ScanAlarmOutTable;
										comboBoxAlarmOut.Style.Font = ((System.Drawing.Font)(Global.myFontCHT_9_75));
										comboBoxAlarmOut.Style.NullValue = AlarmOutCHTString[Global.ScanSlot1ChannelParameter[0, i].AlarmOut];
									}
									else {
										// Rows 8 and up for model 4 take the current-only list.
										comboBox.DataSource = ScanSlot1Function_CurrentTable[0];
										comboBox.Style.Font = ((System.Drawing.Font)(Global.myFontCHT_9_75));
										comboBox.Style.NullValue = FunctionCHTString[Global.ScanSlot1ChannelParameter[0, i].Function];
										comboBoxAlarmMode.DataSource = ScanAlarmModeTable;
										comboBoxAlarmMode.Style.Font = ((System.Drawing.Font)(Global.myFontCHT_9_75));
										comboBoxAlarmMode.Style.NullValue = AlarmModeCHTString[Global.ScanSlot1ChannelParameter[0, i].AlarmMode];
										comboBoxAlarmOut.DataSource = ScanAlarmOutTable;
										comboBoxAlarmOut.Style.Font = ((System.Drawing.Font)(Global.myFontCHT_9_75));
										comboBoxAlarmOut.Style.NullValue = AlarmOutCHTString[Global.ScanSlot1ChannelParameter[0, i].AlarmOut];
									}
								}
								break;
							case 2:
								ScanSlot1FunctionTable[0] = GetFunctionTable(2, 0, 1, lang);
								// OHM
								ScanSlot1FunctionNoOHM4Table[0] = GetFunctionTable(2, 0, 0, lang);
								// OHM 4W off
								ScanSlot1Function_CurrentTable[0] = GetFunctionTable(2, 1, 0, lang);
								// CURRENT
								ScanAlarmModeTable = GetAlarmModeTable(0, lang);
								ScanAlarmOutTable = GetAlarmOutTable(0, lang);
								// Model 2: a fixed 32 rows, regardless of the stored channel
								// count.
								for (int i = 0; (i < 32); i = (i + 1)) {
									System.Windows.Forms.DataGridViewComboBoxCell comboBox = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[3]));
									System.Windows.Forms.DataGridViewComboBoxCell comboBoxAlarmMode = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[11]));
									System.Windows.Forms.DataGridViewComboBoxCell comboBoxAlarmOut = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[14]));
									comboBox.DataSource = ScanSlot1FunctionTable[0];
									comboBox.Style.Font = ((System.Drawing.Font)(Global.myFontCHT_9_75));
									// Matrix function names in the CHT set come from
									// MatrixFunctionCHTString.
									comboBox.Style.NullValue = MatrixFunctionCHTString[Global.ScanSlot1ChannelParameter[0, i].Function];
									comboBoxAlarmMode.DataSource = ScanAlarmModeTable;
									comboBoxAlarmMode.Style.Font = ((System.Drawing.Font)(Global.myFontCHT_9_75));
									comboBoxAlarmMode.Style.NullValue = AlarmModeCHTString[Global.ScanSlot1ChannelParameter[0, i].AlarmMode];
									comboBoxAlarmOut.DataSource = ScanAlarmOutTable;
									comboBoxAlarmOut.Style.Font = ((System.Drawing.Font)(Global.myFontCHT_9_75));
									comboBoxAlarmOut.Style.NullValue = AlarmOutCHTString[Global.ScanSlot1ChannelParameter[0, i].AlarmOut];
								}
								break;
							case 7:
								ScanSlot1FunctionTable[0] = GetFunctionTable(7, 0, 1, lang);
								// OHM
								ScanSlot1FunctionNoOHM4Table[0] = GetFunctionTable(7, 0, 0, lang);
								// OHM 4W off
								ScanSlot1Function_CurrentTable[0] = GetFunctionTable(7, 1, 0, lang);
								// CURRENT
								ScanAlarmModeTable = GetAlarmModeTable(0, lang);
								ScanAlarmOutTable = GetAlarmOutTable(0, lang);
								// Model 7: a fixed 20 rows, with CHT matrix names.
								for (int i = 0; (i < 20); i = (i + 1)) {
									System.Windows.Forms.DataGridViewComboBoxCell comboBox = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[3]));
									System.Windows.Forms.DataGridViewComboBoxCell comboBoxAlarmMode = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[11]));
									System.Windows.Forms.DataGridViewComboBoxCell comboBoxAlarmOut = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[14]));
									comboBox.DataSource = ScanSlot1FunctionTable[0];
									comboBox.Style.Font = ((System.Drawing.Font)(Global.myFontCHT_9_75));
									comboBox.Style.NullValue = MatrixFunctionCHTString[Global.ScanSlot1ChannelParameter[0, i].Function];
									comboBoxAlarmMode.DataSource = ScanAlarmModeTable;
									comboBoxAlarmMode.Style.Font = ((System.Drawing.Font)(Global.myFontCHT_9_75));
									comboBoxAlarmMode.Style.NullValue = AlarmModeCHTString[Global.ScanSlot1ChannelParameter[0, i].AlarmMode];
									comboBoxAlarmOut.DataSource = ScanAlarmOutTable;
									comboBoxAlarmOut.Style.Font = ((System.Drawing.Font)(Global.myFontCHT_9_75));
									comboBoxAlarmOut.Style.NullValue = AlarmOutCHTString[Global.ScanSlot1ChannelParameter[0, i].AlarmOut];
								}
								break;
						}
						break;
					// Simplified Chinese branch: the same layouts again, using myFontCHS_9_75 and
					// the CHS string arrays.
					case 2:// 中文_簡體
						
						// As in the other branches, a model value not listed skips all table
						// building and cell updates.
						switch (Global.ScanSlot1CardModel[0]) {
							case 1:
								ScanSlot1FunctionTable[0] = GetFunctionTable(1, 0, 1, lang);
								// OHM
								ScanSlot1FunctionNoOHM4Table[0] = GetFunctionTable(1, 0, 0, lang);
								// OHM 4W off
								ScanSlot1Function_CurrentTable[0] = GetFunctionTable(1, 1, 0, lang);
								// CURRENT
								ScanAlarmModeTable = GetAlarmModeTable(0, lang);
								ScanAlarmOutTable = GetAlarmOutTable(0, lang);
								for (int i = 0; (i < Global.ScanSlot1TotalChannel[0]); i = (i + 1)) {
									System.Windows.Forms.DataGridViewComboBoxCell comboBox = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[3]));
									System.Windows.Forms.DataGridViewComboBoxCell comboBoxAlarmMode = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[11]));
									System.Windows.Forms.DataGridViewComboBoxCell comboBoxAlarmOut = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[14]));
									// Model 1: rows 0 to 9 get the full list, rows 10 to 19 the
									// no-4-wire list, and rows 20 and up the current-only list.
									if (((i >= 0) 
												&& (i < 20))) {
										if ((i < 10)) {
											comboBox.DataSource = ScanSlot1FunctionTable[0];
										}
										else {
											comboBox.DataSource = ScanSlot1FunctionNoOHM4Table[0];
										}
										comboBox.Style.Font = ((System.Drawing.Font)(Global.myFontCHS_9_75));
										// Names come from FunctionCHSString, indexed by the stored
										// Function value.
										comboBox.Style.NullValue = FunctionCHSString[Global.ScanSlot1ChannelParameter[0, i].Function];
										comboBoxAlarmMode.DataSource = ScanAlarmModeTable;
										comboBoxAlarmMode.Style.Font = ((System.Drawing.Font)(Global.myFontCHS_9_75));
										comboBoxAlarmMode.Style.NullValue = AlarmModeCHSString[Global.ScanSlot1ChannelParameter[0, i].AlarmMode];
										comboBoxAlarmOut.DataSource = ScanAlarmOutTable;
										comboBoxAlarmOut.Style.Font = ((System.Drawing.Font)(Global.myFontCHS_9_75));
										comboBoxAlarmOut.Style.NullValue = AlarmOutCHSString[Global.ScanSlot1ChannelParameter[0, i].AlarmOut];
									}
									else {// 其他channel為dc current mode
										// Current-only rows for model 1, with CHS names.
										comboBox.DataSource = ScanSlot1Function_CurrentTable[0];
										comboBox.Style.Font = ((System.Drawing.Font)(Global.myFontCHS_9_75));
										comboBox.Style.NullValue = FunctionCHSString[Global.ScanSlot1ChannelParameter[0, i].Function];
										comboBoxAlarmMode.DataSource = ScanAlarmModeTable;
										comboBoxAlarmMode.Style.Font = ((System.Drawing.Font)(Global.myFontCHS_9_75));
										comboBoxAlarmMode.Style.NullValue = AlarmModeCHSString[Global.ScanSlot1ChannelParameter[0, i].AlarmMode];
										comboBoxAlarmOut.DataSource = ScanAlarmOutTable;
										comboBoxAlarmOut.Style.Font = ((System.Drawing.Font)(Global.myFontCHS_9_75));
										comboBoxAlarmOut.Style.NullValue = AlarmOutCHSString[Global.ScanSlot1ChannelParameter[0, i].AlarmOut];
									}
								}
								break;
							case 3:
								ScanSlot1FunctionTable[0] = GetFunctionTable(3, 0, 1, lang);
								// OHM
								ScanSlot1FunctionNoOHM4Table[0] = GetFunctionTable(3, 0, 0, lang);
								// OHM 4W off
								ScanSlot1Function_CurrentTable[0] = GetFunctionTable(3, 1, 0, lang);
								// CURRENT
								ScanAlarmModeTable = GetAlarmModeTable(0, lang);
								ScanAlarmOutTable = GetAlarmOutTable(0, lang);
								for (int i = 0; (i < Global.ScanSlot1TotalChannel[0]); i = (i + 1)) {
									System.Windows.Forms.DataGridViewComboBoxCell comboBox = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[3]));
									System.Windows.Forms.DataGridViewComboBoxCell comboBoxAlarmMode = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[11]));
									System.Windows.Forms.DataGridViewComboBoxCell comboBoxAlarmOut = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[14]));
									// Model 3: every row passes this test, and the boundary at 10
									// splits the full list from the no-4-wire list.
									if (((i >= 0) 
												&& (i < Global.ScanSlot1TotalChannel[0]))) {
										if ((i < 10)) {
											comboBox.DataSource = ScanSlot1FunctionTable[0];
										}
										else {
											comboBox.DataSource = ScanSlot1FunctionNoOHM4Table[0];
										}
										comboBox.Style.Font = ((System.Drawing.Font)(Global.myFontCHS_9_75));
										comboBox.Style.NullValue = FunctionCHSString[Global.ScanSlot1ChannelParameter[0, i].Function];
										comboBoxAlarmMode.DataSource = ScanAlarmModeTable;
										comboBoxAlarmMode.Style.Font = ((System.Drawing.Font)(Global.myFontCHS_9_75));
										comboBoxAlarmMode.Style.NullValue = AlarmModeCHSString[Global.ScanSlot1ChannelParameter[0, i].AlarmMode];
										comboBoxAlarmOut.DataSource = ScanAlarmOutTable;
										comboBoxAlarmOut.Style.Font = ((System.Drawing.Font)(Global.myFontCHS_9_75));
										comboBoxAlarmOut.Style.NullValue = AlarmOutCHSString[Global.ScanSlot1ChannelParameter[0, i].AlarmOut];
									}
								}
								break;
							case 5:
								ScanSlot1FunctionTable[0] = GetFunctionTable(5, 0, 1, lang);
								// OHM
								ScanSlot1FunctionNoOHM4Table[0] = GetFunctionTable(5, 0, 0, lang);
								// OHM 4W off
								ScanSlot1Function_CurrentTable[0] = GetFunctionTable(5, 1, 0, lang);
								// CURRENT
								ScanAlarmModeTable = GetAlarmModeTable(0, lang);
								ScanAlarmOutTable = GetAlarmOutTable(0, lang);
								for (int i = 0; (i < Global.ScanSlot1TotalChannel[0]); i = (i + 1)) {
									System.Windows.Forms.DataGridViewComboBoxCell comboBox = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[3]));
									System.Windows.Forms.DataGridViewComboBoxCell comboBoxAlarmMode = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[11]));
									System.Windows.Forms.DataGridViewComboBoxCell comboBoxAlarmOut = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[14]));
									// Model 5: the full list on every row.
									if (((i >= 0) 
												&& (i < Global.ScanSlot1TotalChannel[0]))) {
										comboBox.DataSource = ScanSlot1FunctionTable[0];
										comboBox.Style.Font = ((System.Drawing.Font)(Global.myFontCHS_9_75));
										comboBox.Style.NullValue = FunctionCHSString[Global.ScanSlot1ChannelParameter[0, i].Function];
										comboBoxAlarmMode.DataSource = ScanAlarmModeTable;
										comboBoxAlarmMode.Style.Font = ((System.Drawing.Font)(Global.myFontCHS_9_75));
										comboBoxAlarmMode.Style.NullValue = AlarmModeCHSString[Global.ScanSlot1ChannelParameter[0, i].AlarmMode];
										comboBoxAlarmOut.DataSource = ScanAlarmOutTable;
										comboBoxAlarmOut.Style.Font = ((System.Drawing.Font)(Global.myFontCHS_9_75));
										comboBoxAlarmOut.Style.NullValue = AlarmOutCHSString[Global.ScanSlot1ChannelParameter[0, i].AlarmOut];
									}
								}
								break;
							case 6:
								ScanSlot1FunctionTable[0] = GetFunctionTable(6, 0, 1, lang);
								// OHM
								ScanSlot1FunctionNoOHM4Table[0] = GetFunctionTable(6, 0, 0, lang);
								// OHM 4W off
								ScanSlot1Function_CurrentTable[0] = GetFunctionTable(6, 1, 0, lang);
								// CURRENT
								ScanAlarmModeTable = GetAlarmModeTable(0, lang);
								ScanAlarmOutTable = GetAlarmOutTable(0, lang);
								for (int i = 0; (i < Global.ScanSlot1TotalChannel[0]); i = (i + 1)) {
									System.Windows.Forms.DataGridViewComboBoxCell comboBox = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[3]));
									System.Windows.Forms.DataGridViewComboBoxCell comboBoxAlarmMode = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[11]));
									System.Windows.Forms.DataGridViewComboBoxCell comboBoxAlarmOut = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[14]));
									if (((i >= 0) 
												&& (i < Global.ScanSlot1TotalChannel[0]))) {
										// Model 6: the boundary is at row 8.
										if ((i < 8)) {
											comboBox.DataSource = ScanSlot1FunctionTable[0];
										}
										else {
											comboBox.DataSource = ScanSlot1FunctionNoOHM4Table[0];
										}
										comboBox.Style.Font = ((System.Drawing.Font)(Global.myFontCHS_9_75));
										comboBox.Style.NullValue = FunctionCHSString[Global.ScanSlot1ChannelParameter[0, i].Function];
										comboBoxAlarmMode.DataSource = ScanAlarmModeTable;
										comboBoxAlarmMode.Style.Font = ((System.Drawing.Font)(Global.myFontCHS_9_75));
										comboBoxAlarmMode.Style.NullValue = AlarmModeCHSString[Global.ScanSlot1ChannelParameter[0, i].AlarmMode];
										comboBoxAlarmOut.DataSource = ScanAlarmOutTable;
										comboBoxAlarmOut.Style.Font = ((System.Drawing.Font)(Global.myFontCHS_9_75));
										comboBoxAlarmOut.Style.NullValue = AlarmOutCHSString[Global.ScanSlot1ChannelParameter[0, i].AlarmOut];
									}
								}
								break;
							case 4:
								ScanSlot1FunctionTable[0] = GetFunctionTable(4, 0, 1, lang);
								// OHM
								ScanSlot1FunctionNoOHM4Table[0] = GetFunctionTable(4, 0, 0, lang);
								// OHM 4W off
								ScanSlot1Function_CurrentTable[0] = GetFunctionTable(4, 1, 0, lang);
								// CURRENT
								ScanAlarmModeTable = GetAlarmModeTable(0, lang);
								ScanAlarmOutTable = GetAlarmOutTable(0, lang);
								for (int i = 0; (i < Global.ScanSlot1TotalChannel[0]); i = (i + 1)) {
									System.Windows.Forms.DataGridViewComboBoxCell comboBox = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[3]));
									System.Windows.Forms.DataGridViewComboBoxCell comboBoxAlarmMode = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[11]));
									System.Windows.Forms.DataGridViewComboBoxCell comboBoxAlarmOut = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[14]));
									// Model 4: the fixed bound 8 sends rows past it to the
									// current-only branch.
									if (((i >= 0) 
												&& (i < 8))) {
										// Rows 0 to 3 keep the full list and rows 4 to 7 get the
										// no-4-wire list.
										if ((i < 4)) {
											comboBox.DataSource = ScanSlot1FunctionTable[0];
										}
										else {
											comboBox.DataSource = ScanSlot1FunctionNoOHM4Table[0];
										}
										comboBox.Style.Font = ((System.Drawing.Font)(Global.myFontCHS_9_75));
										comboBox.Style.NullValue = FunctionCHSString[Global.ScanSlot1ChannelParameter[0, i].Function];
										comboBoxAlarmMode.DataSource = ScanAlarmModeTable;
										comboBoxAlarmMode.Style.Font = ((System.Drawing.Font)(Global.myFontCHS_9_75));
										comboBoxAlarmMode.Style.NullValue = AlarmModeCHSString[Global.ScanSlot1ChannelParameter[0, i].AlarmMode];
										comboBoxAlarmOut.DataSource = ScanAlarmOutTable;
										comboBoxAlarmOut.Style.Font = ((System.Drawing.Font)(Global.myFontCHS_9_75));
										comboBoxAlarmOut.Style.NullValue = AlarmOutCHSString[Global.ScanSlot1ChannelParameter[0, i].AlarmOut];
									}
									else {
										comboBox.DataSource = ScanSlot1Function_CurrentTable[0];
										comboBox.Style.Font = ((System.Drawing.Font)(Global.myFontCHS_9_75));
										comboBox.Style.NullValue = FunctionCHSString[Global.ScanSlot1ChannelParameter[0, i].Function];
										comboBoxAlarmMode.DataSource = ScanAlarmModeTable;
										comboBoxAlarmMode.Style.Font = ((System.Drawing.Font)(Global.myFontCHS_9_75));
										comboBoxAlarmMode.Style.NullValue = AlarmModeCHSString[Global.ScanSlot1ChannelParameter[0, i].AlarmMode];
										comboBoxAlarmOut.DataSource = ScanAlarmOutTable;
										comboBoxAlarmOut.Style.Font = ((System.Drawing.Font)(Global.myFontCHS_9_75));
										comboBoxAlarmOut.Style.NullValue = AlarmOutCHSString[Global.ScanSlot1ChannelParameter[0, i].AlarmOut];
									}
								}
								break;
							case 2:
								ScanSlot1FunctionTable[0] = GetFunctionTable(2, 0, 1, lang);
								// OHM
								ScanSlot1FunctionNoOHM4Table[0] = GetFunctionTable(2, 0, 0, lang);
								// OHM 4W off
								ScanSlot1Function_CurrentTable[0] = GetFunctionTable(2, 1, 0, lang);
								// CURRENT
								ScanAlarmModeTable = GetAlarmModeTable(0, lang);
								ScanAlarmOutTable = GetAlarmOutTable(0, lang);
								// Model 2: a fixed 32 rows with MatrixFunctionCHSString names, so
								// the grid must have at least 32 rows.
								for (int i = 0; (i < 32); i = (i + 1)) {
									System.Windows.Forms.DataGridViewComboBoxCell comboBox = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[3]));
									System.Windows.Forms.DataGridViewComboBoxCell comboBoxAlarmMode = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[11]));
									System.Windows.Forms.DataGridViewComboBoxCell comboBoxAlarmOut = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[14]));
									comboBox.DataSource = ScanSlot1FunctionTable[0];
									comboBox.Style.Font = ((System.Drawing.Font)(Global.myFontCHS_9_75));
									comboBox.Style.NullValue = MatrixFunctionCHSString[Global.ScanSlot1ChannelParameter[0, i].Function];
									comboBoxAlarmMode.DataSource = ScanAlarmModeTable;
									comboBoxAlarmMode.Style.Font = ((System.Drawing.Font)(Global.myFontCHS_9_75));
									comboBoxAlarmMode.Style.NullValue = AlarmModeCHSString[Global.ScanSlot1ChannelParameter[0, i].AlarmMode];
									comboBoxAlarmOut.DataSource = ScanAlarmOutTable;
									comboBoxAlarmOut.Style.Font = ((System.Drawing.Font)(Global.myFontCHS_9_75));
									comboBoxAlarmOut.Style.NullValue = AlarmOutCHSString[Global.ScanSlot1ChannelParameter[0, i].AlarmOut];
								}
								break;
							case 7:
								ScanSlot1FunctionTable[0] = GetFunctionTable(7, 0, 1, lang);
								// OHM
								ScanSlot1FunctionNoOHM4Table[0] = GetFunctionTable(7, 0, 0, lang);
								// OHM 4W off
								ScanSlot1Function_CurrentTable[0] = GetFunctionTable(7, 1, 0, lang);
								// CURRENT
								ScanAlarmModeTable = GetAlarmModeTable(0, lang);
								ScanAlarmOutTable = GetAlarmOutTable(0, lang);
								// Model 7: a fixed 20 rows with CHS matrix names.
								for (int i = 0; (i < 20); i = (i + 1)) {
									System.Windows.Forms.DataGridViewComboBoxCell comboBox = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[3]));
									System.Windows.Forms.DataGridViewComboBoxCell comboBoxAlarmMode = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[11]));
									System.Windows.Forms.DataGridViewComboBoxCell comboBoxAlarmOut = ((System.Windows.Forms.DataGridViewComboBoxCell)(this.Slot1dataGridView1.Rows[i].Cells[14]));
									comboBox.DataSource = ScanSlot1FunctionTable[0];
									comboBox.Style.Font = ((System.Drawing.Font)(Global.myFontCHS_9_75));
									comboBox.Style.NullValue = MatrixFunctionCHSString[Global.ScanSlot1ChannelParameter[0, i].Function];
									comboBoxAlarmMode.DataSource = ScanAlarmModeTable;
									comboBoxAlarmMode.Style.Font = ((System.Drawing.Font)(Global.myFontCHS_9_75));
									comboBoxAlarmMode.Style.NullValue = AlarmModeCHSString[Global.ScanSlot1ChannelParameter[0, i].AlarmMode];
									comboBoxAlarmOut.DataSource = ScanAlarmOutTable;
									comboBoxAlarmOut.Style.Font = ((System.Drawing.Font)(Global.myFontCHS_9_75));
									comboBoxAlarmOut.Style.NullValue = AlarmOutCHSString[Global.ScanSlot1ChannelParameter[0, i].AlarmOut];
								}
								break;
						}
						break;
				}
			}
			catch (System.Exception errMsg) {
				// The dialog title follows Global.Languare rather than the lang argument, so it
				// can be in a different language from the one just applied to the grid. Values 1
				// and 2 pick the Chinese titles, and any other value picks the English one.
				switch (Global.Languare) {
					case 1:
						System.Windows.Forms.MessageBox.Show(errMsg.Message, "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
						break;
					case 2:
						System.Windows.Forms.MessageBox.Show(errMsg.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
						break;
					default:
						System.Windows.Forms.MessageBox.Show(errMsg.Message, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
						break;
				}
				// FormTopMost is called twice through Invoke, first with true and then with false.
				// Invoke waits for each call to finish on the form's thread, so the two always run
				// in that order.
				this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] {
							true});
				this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] {
							false});
			}
			// The saved indices are restored after success and after a handled exception alike,
			// returning the user to the tab and slot that were open before the call.
			this.InstrumentTabControl.SelectedIndex = SaveInstrumentIndex;
			this.SlotConfigure1.SelectedIndex = SaveSlotIndex;
		}
	}
}
