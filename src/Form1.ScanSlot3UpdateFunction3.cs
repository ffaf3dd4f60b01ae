/*
 * Rebuilds the drop-down choices and displayed labels in three combo-box columns of the slot 3
 * grid. Each rebuild is driven by the card model stored in element 2 of the slot 3 global arrays
 * and by a language code. The method first brings the third instrument tab and the third slot page
 * to the front, and puts back the tab and page the user had selected when it finishes. For each
 * card model it builds three function tables and fetches the shared alarm-mode and alarm-output
 * tables. It then walks the grid rows, binding each row's function, alarm-mode and alarm-output
 * cells to those tables. Each cell's null-display text is set from the channel's stored
 * parameters. Any exception along the way ends the rebuild early and is shown in a message box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NationalInstruments.Analysis.Math;

namespace DAQ_Data_Logger
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// The lang value picks the font and label arrays. 1 uses the CHT font and the CHT string
		/// arrays, 2 uses the CHS ones, and any other value, including 0 or a negative number, uses
		/// the ArialN font and the plain string arrays. The same value is also passed to every
		/// GetFunctionTable, GetAlarmModeTable and GetAlarmOutTable call, so the tables and labels
		/// come from the same language set.
		/// </summary>
		private void ScanSlot3UpdateFunction3(int lang)
		{
			// Both selections are saved before anything is changed so they can be put back at the
			// end. The restore sits after the try/catch, so it runs whether the rebuild finishes
			// or throws.
			int selectedIndex = this.InstrumentTabControl.SelectedIndex;
			// This is the page index of the slot selector, saved separately from the instrument
			// tab index above because both controls are switched below.
			int selectedIndex2 = this.SlotConfigure3.SelectedIndex;
			// Everything that can fail is inside this block: the casts to
			// DataGridViewComboBoxCell, the Rows and Cells indexing, and the label-array lookups
			// by enum value. A failure at any row stops the remaining rows, and rows already
			// handled keep their new settings.
			try
			{
				// A tab page with no Parent is not in the tab control, so it cannot be selected.
				// Setting Parent puts it back into InstrumentTabControl. Nothing later in the
				// method takes it out again, so the page stays attached after the method returns.
				if (this.Instrument3TabPage.Parent == null)
				{
					this.Instrument3TabPage.Parent = this.InstrumentTabControl;
				}
				// Tab index 2 is assumed to be the third instrument page, so the grid being
				// rebuilt belongs to the visible page while its cells are changed.
				this.InstrumentTabControl.SelectedIndex = 2;
				// Assigning a ComboBox or TabControl the index it already has is not a change in
				// WinForms. Stepping to 0 first makes the next assignment a real change from 0 to
				// 2, so whatever reacts to that change runs every time, even if page 2 was already
				// showing.
				if (this.SlotConfigure3.SelectedIndex == 2)
				{
					this.SlotConfigure3.SelectedIndex = 0;
				}
				// After this line the third slot page is selected no matter where the user was.
				this.SlotConfigure3.SelectedIndex = 2;
				// The language code is copied once and the three branches below test the copy.
				// Only the font and the label arrays differ between the branches; the card-model
				// cases and row ranges match.
				int num = lang;
				if (num == 1)
				{
					// The cases are listed in the order 1, 3, 5, 6, 4, 2, 7. A model value outside
					// 1 to 7 matches no case: no tables are rebuilt and no cells are touched, but
					// the tab and page switching still happens.
					switch (Global.ScanSlot3CardModel[2])
					{
					case 1:
					{
						// The second and third arguments choose a variant of the function list for
						// model 1. (0, 1) fills the full table, (0, 0) the table stored as NoOHM4,
						// and (1, 0) the table stored as the current table. Each call replaces
						// whatever table was in element 2 of the array.
						this.ScanSlot3FunctionTable[2] = this.GetFunctionTable(1, 0, 1, lang);
						this.ScanSlot3FunctionNoOHM4Table[2] = this.GetFunctionTable(1, 0, 0, lang);
						this.ScanSlot3Function_CurrentTable[2] = this.GetFunctionTable(1, 1, 0, lang);
						// These two tables are single shared fields, not per-slot arrays. Every
						// call overwrites them, and any other grid still bound to the earlier
						// instances keeps its old copies.
						this.ScanAlarmModeTable = this.GetAlarmModeTable(0, lang);
						this.ScanAlarmOutTable = this.GetAlarmOutTable(0, lang);
						// The loop bound is the channel count stored for this card. The grid must
						// already have at least that many rows, or Rows[i] throws and the catch
						// shows the error.
						for (int i = 0; i < Global.ScanSlot3TotalChannel[2]; i++)
						{
							// The function choice is in column 3 of each row.
							DataGridViewComboBoxCell dataGridViewComboBoxCell = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[i].Cells[3];
							// The alarm mode is in column 11 and the alarm output in column 14.
							// All three cells are cast directly, so a column that is not a
							// combo-box column makes the cast throw.
							DataGridViewComboBoxCell dataGridViewComboBoxCell2 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[i].Cells[11];
							DataGridViewComboBoxCell dataGridViewComboBoxCell3 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[i].Cells[14];
							// For model 1, rows 0 to 19 split into two blocks and every row from
							// 20 up gets the current table. For example, with 24 channels, rows 0
							// to 9 get the full table, rows 10 to 19 the NoOHM4 table, and rows 20
							// to 23 the current table.
							if (i >= 0 && i < 20)
							{
								if (i < 10)
								{
									// Rows 0 to 9 are the only model 1 rows bound to the full
									// function table built with third argument 1.
									dataGridViewComboBoxCell.DataSource = this.ScanSlot3FunctionTable[2];
								}
								else
								{
									// Rows 10 to 19 are bound to the table built with third
									// argument 0 instead.
									dataGridViewComboBoxCell.DataSource = this.ScanSlot3FunctionNoOHM4Table[2];
								}
								// The font is set per cell so the Chinese labels in the drop-down
								// and in the null display use the CHT face.
								dataGridViewComboBoxCell.Style.Font = Global.myFontCHT_9_75;
								// NullValue is the text a WinForms cell shows while its Value is
								// null. Here it is the label for the channel's stored Function,
								// found by using the enum as an index into FunctionCHTString. This
								// shows the saved setting without writing Value. An enum value
								// past the end of the array throws.
								dataGridViewComboBoxCell.Style.NullValue = this.FunctionCHTString[(int)Global.ScanSlot3ChannelParameter[2, i].Function];
								dataGridViewComboBoxCell2.DataSource = this.ScanAlarmModeTable;
								dataGridViewComboBoxCell2.Style.Font = Global.myFontCHT_9_75;
								// The alarm-mode label is looked up the same way, using the
								// channel's AlarmMode as the array index.
								dataGridViewComboBoxCell2.Style.NullValue = this.AlarmModeCHTString[(int)Global.ScanSlot3ChannelParameter[2, i].AlarmMode];
								dataGridViewComboBoxCell3.DataSource = this.ScanAlarmOutTable;
								dataGridViewComboBoxCell3.Style.Font = Global.myFontCHT_9_75;
								// The alarm-output label comes from the channel's AlarmOut, used
								// as an index into AlarmOutCHTString.
								dataGridViewComboBoxCell3.Style.NullValue = this.AlarmOutCHTString[(int)Global.ScanSlot3ChannelParameter[2, i].AlarmOut];
							}
							else
							{
								// Rows from 20 up on a model 1 card only ever see the current
								// function table. Their alarm cells get the same shared tables and
								// labels as the lower rows.
								dataGridViewComboBoxCell.DataSource = this.ScanSlot3Function_CurrentTable[2];
								dataGridViewComboBoxCell.Style.Font = Global.myFontCHT_9_75;
								dataGridViewComboBoxCell.Style.NullValue = this.FunctionCHTString[(int)Global.ScanSlot3ChannelParameter[2, i].Function];
								dataGridViewComboBoxCell2.DataSource = this.ScanAlarmModeTable;
								dataGridViewComboBoxCell2.Style.Font = Global.myFontCHT_9_75;
								dataGridViewComboBoxCell2.Style.NullValue = this.AlarmModeCHTString[(int)Global.ScanSlot3ChannelParameter[2, i].AlarmMode];
								dataGridViewComboBoxCell3.DataSource = this.ScanAlarmOutTable;
								dataGridViewComboBoxCell3.Style.Font = Global.myFontCHT_9_75;
								dataGridViewComboBoxCell3.Style.NullValue = this.AlarmOutCHTString[(int)Global.ScanSlot3ChannelParameter[2, i].AlarmOut];
							}
						}
						break;
					}
					case 3:
					{
						// Model 3 builds the same three table variants as model 1, passing 3 as
						// the model number.
						this.ScanSlot3FunctionTable[2] = this.GetFunctionTable(3, 0, 1, lang);
						this.ScanSlot3FunctionNoOHM4Table[2] = this.GetFunctionTable(3, 0, 0, lang);
						this.ScanSlot3Function_CurrentTable[2] = this.GetFunctionTable(3, 1, 0, lang);
						this.ScanAlarmModeTable = this.GetAlarmModeTable(0, lang);
						this.ScanAlarmOutTable = this.GetAlarmOutTable(0, lang);
						// The bound is again the stored channel count, so every row the loop
						// reaches passes the range test below.
						for (int j = 0; j < Global.ScanSlot3TotalChannel[2]; j++)
						{
							DataGridViewComboBoxCell dataGridViewComboBoxCell4 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[j].Cells[3];
							DataGridViewComboBoxCell dataGridViewComboBoxCell5 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[j].Cells[11];
							DataGridViewComboBoxCell dataGridViewComboBoxCell6 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[j].Cells[14];
							// Inside this loop j is always between 0 and the channel count, so
							// this test is always true and the else-free block runs for every row.
							if (j >= 0 && j < Global.ScanSlot3TotalChannel[2])
							{
								// Model 3 has no current-table rows: rows 0 to 9 get the full
								// table and every later row gets the NoOHM4 table. For example,
								// with 16 channels, rows 10 to 15 get NoOHM4.
								if (j < 10)
								{
									dataGridViewComboBoxCell4.DataSource = this.ScanSlot3FunctionTable[2];
								}
								else
								{
									dataGridViewComboBoxCell4.DataSource = this.ScanSlot3FunctionNoOHM4Table[2];
								}
								dataGridViewComboBoxCell4.Style.Font = Global.myFontCHT_9_75;
								dataGridViewComboBoxCell4.Style.NullValue = this.FunctionCHTString[(int)Global.ScanSlot3ChannelParameter[2, j].Function];
								dataGridViewComboBoxCell5.DataSource = this.ScanAlarmModeTable;
								dataGridViewComboBoxCell5.Style.Font = Global.myFontCHT_9_75;
								dataGridViewComboBoxCell5.Style.NullValue = this.AlarmModeCHTString[(int)Global.ScanSlot3ChannelParameter[2, j].AlarmMode];
								dataGridViewComboBoxCell6.DataSource = this.ScanAlarmOutTable;
								dataGridViewComboBoxCell6.Style.Font = Global.myFontCHT_9_75;
								dataGridViewComboBoxCell6.Style.NullValue = this.AlarmOutCHTString[(int)Global.ScanSlot3ChannelParameter[2, j].AlarmOut];
							}
						}
						break;
					}
					case 5:
					{
						// For model 5 the NoOHM4 and current tables are still built and stored,
						// but the loop below binds only the full table.
						this.ScanSlot3FunctionTable[2] = this.GetFunctionTable(5, 0, 1, lang);
						this.ScanSlot3FunctionNoOHM4Table[2] = this.GetFunctionTable(5, 0, 0, lang);
						this.ScanSlot3Function_CurrentTable[2] = this.GetFunctionTable(5, 1, 0, lang);
						this.ScanAlarmModeTable = this.GetAlarmModeTable(0, lang);
						this.ScanAlarmOutTable = this.GetAlarmOutTable(0, lang);
						for (int k = 0; k < Global.ScanSlot3TotalChannel[2]; k++)
						{
							DataGridViewComboBoxCell dataGridViewComboBoxCell7 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[k].Cells[3];
							DataGridViewComboBoxCell dataGridViewComboBoxCell8 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[k].Cells[11];
							DataGridViewComboBoxCell dataGridViewComboBoxCell9 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[k].Cells[14];
							// This range test is always true inside the loop, so every model 5 row
							// is treated the same.
							if (k >= 0 && k < Global.ScanSlot3TotalChannel[2])
							{
								// Every model 5 row, from the first to the last channel, offers
								// the full function list.
								dataGridViewComboBoxCell7.DataSource = this.ScanSlot3FunctionTable[2];
								dataGridViewComboBoxCell7.Style.Font = Global.myFontCHT_9_75;
								dataGridViewComboBoxCell7.Style.NullValue = this.FunctionCHTString[(int)Global.ScanSlot3ChannelParameter[2, k].Function];
								dataGridViewComboBoxCell8.DataSource = this.ScanAlarmModeTable;
								dataGridViewComboBoxCell8.Style.Font = Global.myFontCHT_9_75;
								dataGridViewComboBoxCell8.Style.NullValue = this.AlarmModeCHTString[(int)Global.ScanSlot3ChannelParameter[2, k].AlarmMode];
								dataGridViewComboBoxCell9.DataSource = this.ScanAlarmOutTable;
								dataGridViewComboBoxCell9.Style.Font = Global.myFontCHT_9_75;
								dataGridViewComboBoxCell9.Style.NullValue = this.AlarmOutCHTString[(int)Global.ScanSlot3ChannelParameter[2, k].AlarmOut];
							}
						}
						break;
					}
					case 6:
					{
						// Model 6 builds the usual three variants with model number 6. The current
						// table is stored but not bound to any row below.
						this.ScanSlot3FunctionTable[2] = this.GetFunctionTable(6, 0, 1, lang);
						this.ScanSlot3FunctionNoOHM4Table[2] = this.GetFunctionTable(6, 0, 0, lang);
						this.ScanSlot3Function_CurrentTable[2] = this.GetFunctionTable(6, 1, 0, lang);
						this.ScanAlarmModeTable = this.GetAlarmModeTable(0, lang);
						this.ScanAlarmOutTable = this.GetAlarmOutTable(0, lang);
						for (int l = 0; l < Global.ScanSlot3TotalChannel[2]; l++)
						{
							DataGridViewComboBoxCell dataGridViewComboBoxCell10 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[l].Cells[3];
							DataGridViewComboBoxCell dataGridViewComboBoxCell11 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[l].Cells[11];
							DataGridViewComboBoxCell dataGridViewComboBoxCell12 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[l].Cells[14];
							if (l >= 0 && l < Global.ScanSlot3TotalChannel[2])
							{
								// The split point for model 6 is 8 rather than 10. For example,
								// with 16 channels, rows 0 to 7 get the full table and rows 8 to
								// 15 get NoOHM4.
								if (l < 8)
								{
									dataGridViewComboBoxCell10.DataSource = this.ScanSlot3FunctionTable[2];
								}
								else
								{
									dataGridViewComboBoxCell10.DataSource = this.ScanSlot3FunctionNoOHM4Table[2];
								}
								dataGridViewComboBoxCell10.Style.Font = Global.myFontCHT_9_75;
								dataGridViewComboBoxCell10.Style.NullValue = this.FunctionCHTString[(int)Global.ScanSlot3ChannelParameter[2, l].Function];
								dataGridViewComboBoxCell11.DataSource = this.ScanAlarmModeTable;
								dataGridViewComboBoxCell11.Style.Font = Global.myFontCHT_9_75;
								dataGridViewComboBoxCell11.Style.NullValue = this.AlarmModeCHTString[(int)Global.ScanSlot3ChannelParameter[2, l].AlarmMode];
								dataGridViewComboBoxCell12.DataSource = this.ScanAlarmOutTable;
								dataGridViewComboBoxCell12.Style.Font = Global.myFontCHT_9_75;
								dataGridViewComboBoxCell12.Style.NullValue = this.AlarmOutCHTString[(int)Global.ScanSlot3ChannelParameter[2, l].AlarmOut];
							}
						}
						break;
					}
					case 4:
					{
						// Model 4 uses all three tables. Its split points are lower than those of
						// model 1.
						this.ScanSlot3FunctionTable[2] = this.GetFunctionTable(4, 0, 1, lang);
						this.ScanSlot3FunctionNoOHM4Table[2] = this.GetFunctionTable(4, 0, 0, lang);
						this.ScanSlot3Function_CurrentTable[2] = this.GetFunctionTable(4, 1, 0, lang);
						this.ScanAlarmModeTable = this.GetAlarmModeTable(0, lang);
						this.ScanAlarmOutTable = this.GetAlarmOutTable(0, lang);
						for (int m = 0; m < Global.ScanSlot3TotalChannel[2]; m++)
						{
							DataGridViewComboBoxCell dataGridViewComboBoxCell13 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[m].Cells[3];
							DataGridViewComboBoxCell dataGridViewComboBoxCell14 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[m].Cells[11];
							DataGridViewComboBoxCell dataGridViewComboBoxCell15 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[m].Cells[14];
							// Rows 0 to 7 take the first branch and every row from 8 up takes the
							// current table. For example, with 12 channels, rows 0 to 3 get the
							// full table, rows 4 to 7 NoOHM4, and rows 8 to 11 the current table.
							if (m >= 0 && m < 8)
							{
								// Only rows 0 to 3 on a model 4 card get the full list built with
								// third argument 1.
								if (m < 4)
								{
									dataGridViewComboBoxCell13.DataSource = this.ScanSlot3FunctionTable[2];
								}
								else
								{
									dataGridViewComboBoxCell13.DataSource = this.ScanSlot3FunctionNoOHM4Table[2];
								}
								dataGridViewComboBoxCell13.Style.Font = Global.myFontCHT_9_75;
								dataGridViewComboBoxCell13.Style.NullValue = this.FunctionCHTString[(int)Global.ScanSlot3ChannelParameter[2, m].Function];
								dataGridViewComboBoxCell14.DataSource = this.ScanAlarmModeTable;
								dataGridViewComboBoxCell14.Style.Font = Global.myFontCHT_9_75;
								dataGridViewComboBoxCell14.Style.NullValue = this.AlarmModeCHTString[(int)Global.ScanSlot3ChannelParameter[2, m].AlarmMode];
								dataGridViewComboBoxCell15.DataSource = this.ScanAlarmOutTable;
								dataGridViewComboBoxCell15.Style.Font = Global.myFontCHT_9_75;
								dataGridViewComboBoxCell15.Style.NullValue = this.AlarmOutCHTString[(int)Global.ScanSlot3ChannelParameter[2, m].AlarmOut];
							}
							else
							{
								// Rows from 8 up on a model 4 card are bound to the current table,
								// like rows from 20 up on model 1.
								dataGridViewComboBoxCell13.DataSource = this.ScanSlot3Function_CurrentTable[2];
								dataGridViewComboBoxCell13.Style.Font = Global.myFontCHT_9_75;
								dataGridViewComboBoxCell13.Style.NullValue = this.FunctionCHTString[(int)Global.ScanSlot3ChannelParameter[2, m].Function];
								dataGridViewComboBoxCell14.DataSource = this.ScanAlarmModeTable;
								dataGridViewComboBoxCell14.Style.Font = Global.myFontCHT_9_75;
								dataGridViewComboBoxCell14.Style.NullValue = this.AlarmModeCHTString[(int)Global.ScanSlot3ChannelParameter[2, m].AlarmMode];
								dataGridViewComboBoxCell15.DataSource = this.ScanAlarmOutTable;
								dataGridViewComboBoxCell15.Style.Font = Global.myFontCHT_9_75;
								dataGridViewComboBoxCell15.Style.NullValue = this.AlarmOutCHTString[(int)Global.ScanSlot3ChannelParameter[2, m].AlarmOut];
							}
						}
						break;
					}
					case 2:
					{
						// Model 2 passes 0 as the third argument for both of the first two tables.
						// The full and NoOHM4 slots therefore get tables built with identical
						// arguments, and only the first is bound below.
						this.ScanSlot3FunctionTable[2] = this.GetFunctionTable(2, 0, 0, lang);
						this.ScanSlot3FunctionNoOHM4Table[2] = this.GetFunctionTable(2, 0, 0, lang);
						this.ScanSlot3Function_CurrentTable[2] = this.GetFunctionTable(2, 1, 0, lang);
						this.ScanAlarmModeTable = this.GetAlarmModeTable(0, lang);
						this.ScanAlarmOutTable = this.GetAlarmOutTable(0, lang);
						// The row count is fixed at 32 instead of coming from
						// ScanSlot3TotalChannel. If the grid has fewer than 32 rows, Rows[n]
						// throws partway through and the catch reports it. Rows past 32 are left
						// as they were.
						for (int n = 0; n < 32; n++)
						{
							DataGridViewComboBoxCell dataGridViewComboBoxCell16 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[n].Cells[3];
							DataGridViewComboBoxCell dataGridViewComboBoxCell17 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[n].Cells[11];
							DataGridViewComboBoxCell dataGridViewComboBoxCell18 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[n].Cells[14];
							dataGridViewComboBoxCell16.DataSource = this.ScanSlot3FunctionTable[2];
							dataGridViewComboBoxCell16.Style.Font = Global.myFontCHT_9_75;
							// Model 2 rows take their function label from MatrixFunctionCHTString
							// instead of FunctionCHTString. The stored Function enum indexes a
							// different label set here than for the other models.
							dataGridViewComboBoxCell16.Style.NullValue = this.MatrixFunctionCHTString[(int)Global.ScanSlot3ChannelParameter[2, n].Function];
							dataGridViewComboBoxCell17.DataSource = this.ScanAlarmModeTable;
							dataGridViewComboBoxCell17.Style.Font = Global.myFontCHT_9_75;
							dataGridViewComboBoxCell17.Style.NullValue = this.AlarmModeCHTString[(int)Global.ScanSlot3ChannelParameter[2, n].AlarmMode];
							dataGridViewComboBoxCell18.DataSource = this.ScanAlarmOutTable;
							dataGridViewComboBoxCell18.Style.Font = Global.myFontCHT_9_75;
							dataGridViewComboBoxCell18.Style.NullValue = this.AlarmOutCHTString[(int)Global.ScanSlot3ChannelParameter[2, n].AlarmOut];
						}
						break;
					}
					case 7:
					{
						// Model 7 builds its tables with the same argument pattern as model 2, but
						// with model number 7.
						this.ScanSlot3FunctionTable[2] = this.GetFunctionTable(7, 0, 0, lang);
						this.ScanSlot3FunctionNoOHM4Table[2] = this.GetFunctionTable(7, 0, 0, lang);
						this.ScanSlot3Function_CurrentTable[2] = this.GetFunctionTable(7, 1, 0, lang);
						this.ScanAlarmModeTable = this.GetAlarmModeTable(0, lang);
						this.ScanAlarmOutTable = this.GetAlarmOutTable(0, lang);
						// Model 7 always walks exactly 20 rows, again without reading the stored
						// channel count. A grid shorter than 20 rows throws into the catch.
						for (int num2 = 0; num2 < 20; num2++)
						{
							DataGridViewComboBoxCell dataGridViewComboBoxCell19 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[num2].Cells[3];
							DataGridViewComboBoxCell dataGridViewComboBoxCell20 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[num2].Cells[11];
							DataGridViewComboBoxCell dataGridViewComboBoxCell21 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[num2].Cells[14];
							dataGridViewComboBoxCell19.DataSource = this.ScanSlot3FunctionTable[2];
							dataGridViewComboBoxCell19.Style.Font = Global.myFontCHT_9_75;
							// Like model 2, model 7 uses the Matrix label array for the function
							// cell. The alarm cells use the same arrays as every other model.
							dataGridViewComboBoxCell19.Style.NullValue = this.MatrixFunctionCHTString[(int)Global.ScanSlot3ChannelParameter[2, num2].Function];
							dataGridViewComboBoxCell20.DataSource = this.ScanAlarmModeTable;
							dataGridViewComboBoxCell20.Style.Font = Global.myFontCHT_9_75;
							dataGridViewComboBoxCell20.Style.NullValue = this.AlarmModeCHTString[(int)Global.ScanSlot3ChannelParameter[2, num2].AlarmMode];
							dataGridViewComboBoxCell21.DataSource = this.ScanAlarmOutTable;
							dataGridViewComboBoxCell21.Style.Font = Global.myFontCHT_9_75;
							dataGridViewComboBoxCell21.Style.NullValue = this.AlarmOutCHTString[(int)Global.ScanSlot3ChannelParameter[2, num2].AlarmOut];
						}
						break;
					}
					}
				}
				else if (num == 2)
				{
					// The lang 2 branch repeats the lang 1 structure case for case, with the same
					// tables, row ranges and split points. Only the CHS font and the CHS label
					// arrays differ.
					switch (Global.ScanSlot3CardModel[2])
					{
					case 1:
					{
						// Model 1 under lang 2: the tables are built with lang still 2, so the
						// drop-down items match the CHS labels set below.
						this.ScanSlot3FunctionTable[2] = this.GetFunctionTable(1, 0, 1, lang);
						this.ScanSlot3FunctionNoOHM4Table[2] = this.GetFunctionTable(1, 0, 0, lang);
						this.ScanSlot3Function_CurrentTable[2] = this.GetFunctionTable(1, 1, 0, lang);
						this.ScanAlarmModeTable = this.GetAlarmModeTable(0, lang);
						this.ScanAlarmOutTable = this.GetAlarmOutTable(0, lang);
						for (int num3 = 0; num3 < Global.ScanSlot3TotalChannel[2]; num3++)
						{
							DataGridViewComboBoxCell dataGridViewComboBoxCell22 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[num3].Cells[3];
							DataGridViewComboBoxCell dataGridViewComboBoxCell23 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[num3].Cells[11];
							DataGridViewComboBoxCell dataGridViewComboBoxCell24 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[num3].Cells[14];
							// As in the lang 1 branch, rows 0 to 9 get the full table, rows 10 to
							// 19 NoOHM4, and rows from 20 up the current table.
							if (num3 >= 0 && num3 < 20)
							{
								if (num3 < 10)
								{
									dataGridViewComboBoxCell22.DataSource = this.ScanSlot3FunctionTable[2];
								}
								else
								{
									dataGridViewComboBoxCell22.DataSource = this.ScanSlot3FunctionNoOHM4Table[2];
								}
								// The CHS font replaces the CHT font on all three cells of each
								// row in this branch.
								dataGridViewComboBoxCell22.Style.Font = Global.myFontCHS_9_75;
								// The null-display text is looked up by the same enum index, but
								// in FunctionCHSString. The CHS arrays must have at least as many
								// entries as the largest stored enum value.
								dataGridViewComboBoxCell22.Style.NullValue = this.FunctionCHSString[(int)Global.ScanSlot3ChannelParameter[2, num3].Function];
								dataGridViewComboBoxCell23.DataSource = this.ScanAlarmModeTable;
								dataGridViewComboBoxCell23.Style.Font = Global.myFontCHS_9_75;
								dataGridViewComboBoxCell23.Style.NullValue = this.AlarmModeCHSString[(int)Global.ScanSlot3ChannelParameter[2, num3].AlarmMode];
								dataGridViewComboBoxCell24.DataSource = this.ScanAlarmOutTable;
								dataGridViewComboBoxCell24.Style.Font = Global.myFontCHS_9_75;
								dataGridViewComboBoxCell24.Style.NullValue = this.AlarmOutCHSString[(int)Global.ScanSlot3ChannelParameter[2, num3].AlarmOut];
							}
							else
							{
								// Current-table rows for model 1 under lang 2; labels come from
								// the CHS arrays.
								dataGridViewComboBoxCell22.DataSource = this.ScanSlot3Function_CurrentTable[2];
								dataGridViewComboBoxCell22.Style.Font = Global.myFontCHS_9_75;
								dataGridViewComboBoxCell22.Style.NullValue = this.FunctionCHSString[(int)Global.ScanSlot3ChannelParameter[2, num3].Function];
								dataGridViewComboBoxCell23.DataSource = this.ScanAlarmModeTable;
								dataGridViewComboBoxCell23.Style.Font = Global.myFontCHS_9_75;
								dataGridViewComboBoxCell23.Style.NullValue = this.AlarmModeCHSString[(int)Global.ScanSlot3ChannelParameter[2, num3].AlarmMode];
								dataGridViewComboBoxCell24.DataSource = this.ScanAlarmOutTable;
								dataGridViewComboBoxCell24.Style.Font = Global.myFontCHS_9_75;
								dataGridViewComboBoxCell24.Style.NullValue = this.AlarmOutCHSString[(int)Global.ScanSlot3ChannelParameter[2, num3].AlarmOut];
							}
						}
						break;
					}
					case 3:
					{
						// Model 3 under lang 2. The split at row 10 and the always-true range test
						// are the same as in the lang 1 case.
						this.ScanSlot3FunctionTable[2] = this.GetFunctionTable(3, 0, 1, lang);
						this.ScanSlot3FunctionNoOHM4Table[2] = this.GetFunctionTable(3, 0, 0, lang);
						this.ScanSlot3Function_CurrentTable[2] = this.GetFunctionTable(3, 1, 0, lang);
						this.ScanAlarmModeTable = this.GetAlarmModeTable(0, lang);
						this.ScanAlarmOutTable = this.GetAlarmOutTable(0, lang);
						for (int num4 = 0; num4 < Global.ScanSlot3TotalChannel[2]; num4++)
						{
							DataGridViewComboBoxCell dataGridViewComboBoxCell25 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[num4].Cells[3];
							DataGridViewComboBoxCell dataGridViewComboBoxCell26 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[num4].Cells[11];
							DataGridViewComboBoxCell dataGridViewComboBoxCell27 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[num4].Cells[14];
							if (num4 >= 0 && num4 < Global.ScanSlot3TotalChannel[2])
							{
								if (num4 < 10)
								{
									dataGridViewComboBoxCell25.DataSource = this.ScanSlot3FunctionTable[2];
								}
								else
								{
									dataGridViewComboBoxCell25.DataSource = this.ScanSlot3FunctionNoOHM4Table[2];
								}
								dataGridViewComboBoxCell25.Style.Font = Global.myFontCHS_9_75;
								dataGridViewComboBoxCell25.Style.NullValue = this.FunctionCHSString[(int)Global.ScanSlot3ChannelParameter[2, num4].Function];
								dataGridViewComboBoxCell26.DataSource = this.ScanAlarmModeTable;
								dataGridViewComboBoxCell26.Style.Font = Global.myFontCHS_9_75;
								dataGridViewComboBoxCell26.Style.NullValue = this.AlarmModeCHSString[(int)Global.ScanSlot3ChannelParameter[2, num4].AlarmMode];
								dataGridViewComboBoxCell27.DataSource = this.ScanAlarmOutTable;
								dataGridViewComboBoxCell27.Style.Font = Global.myFontCHS_9_75;
								dataGridViewComboBoxCell27.Style.NullValue = this.AlarmOutCHSString[(int)Global.ScanSlot3ChannelParameter[2, num4].AlarmOut];
							}
						}
						break;
					}
					case 5:
					{
						// Model 5 under lang 2: every row is bound to the full table, and the
						// other two tables are only stored.
						this.ScanSlot3FunctionTable[2] = this.GetFunctionTable(5, 0, 1, lang);
						this.ScanSlot3FunctionNoOHM4Table[2] = this.GetFunctionTable(5, 0, 0, lang);
						this.ScanSlot3Function_CurrentTable[2] = this.GetFunctionTable(5, 1, 0, lang);
						this.ScanAlarmModeTable = this.GetAlarmModeTable(0, lang);
						this.ScanAlarmOutTable = this.GetAlarmOutTable(0, lang);
						for (int num5 = 0; num5 < Global.ScanSlot3TotalChannel[2]; num5++)
						{
							DataGridViewComboBoxCell dataGridViewComboBoxCell28 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[num5].Cells[3];
							DataGridViewComboBoxCell dataGridViewComboBoxCell29 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[num5].Cells[11];
							DataGridViewComboBoxCell dataGridViewComboBoxCell30 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[num5].Cells[14];
							if (num5 >= 0 && num5 < Global.ScanSlot3TotalChannel[2])
							{
								dataGridViewComboBoxCell28.DataSource = this.ScanSlot3FunctionTable[2];
								dataGridViewComboBoxCell28.Style.Font = Global.myFontCHS_9_75;
								dataGridViewComboBoxCell28.Style.NullValue = this.FunctionCHSString[(int)Global.ScanSlot3ChannelParameter[2, num5].Function];
								dataGridViewComboBoxCell29.DataSource = this.ScanAlarmModeTable;
								dataGridViewComboBoxCell29.Style.Font = Global.myFontCHS_9_75;
								dataGridViewComboBoxCell29.Style.NullValue = this.AlarmModeCHSString[(int)Global.ScanSlot3ChannelParameter[2, num5].AlarmMode];
								dataGridViewComboBoxCell30.DataSource = this.ScanAlarmOutTable;
								dataGridViewComboBoxCell30.Style.Font = Global.myFontCHS_9_75;
								dataGridViewComboBoxCell30.Style.NullValue = this.AlarmOutCHSString[(int)Global.ScanSlot3ChannelParameter[2, num5].AlarmOut];
							}
						}
						break;
					}
					case 6:
					{
						// Model 6 under lang 2 splits at row 8 between the full and NoOHM4 tables.
						this.ScanSlot3FunctionTable[2] = this.GetFunctionTable(6, 0, 1, lang);
						this.ScanSlot3FunctionNoOHM4Table[2] = this.GetFunctionTable(6, 0, 0, lang);
						this.ScanSlot3Function_CurrentTable[2] = this.GetFunctionTable(6, 1, 0, lang);
						this.ScanAlarmModeTable = this.GetAlarmModeTable(0, lang);
						this.ScanAlarmOutTable = this.GetAlarmOutTable(0, lang);
						for (int num6 = 0; num6 < Global.ScanSlot3TotalChannel[2]; num6++)
						{
							DataGridViewComboBoxCell dataGridViewComboBoxCell31 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[num6].Cells[3];
							DataGridViewComboBoxCell dataGridViewComboBoxCell32 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[num6].Cells[11];
							DataGridViewComboBoxCell dataGridViewComboBoxCell33 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[num6].Cells[14];
							if (num6 >= 0 && num6 < Global.ScanSlot3TotalChannel[2])
							{
								if (num6 < 8)
								{
									dataGridViewComboBoxCell31.DataSource = this.ScanSlot3FunctionTable[2];
								}
								else
								{
									dataGridViewComboBoxCell31.DataSource = this.ScanSlot3FunctionNoOHM4Table[2];
								}
								dataGridViewComboBoxCell31.Style.Font = Global.myFontCHS_9_75;
								dataGridViewComboBoxCell31.Style.NullValue = this.FunctionCHSString[(int)Global.ScanSlot3ChannelParameter[2, num6].Function];
								dataGridViewComboBoxCell32.DataSource = this.ScanAlarmModeTable;
								dataGridViewComboBoxCell32.Style.Font = Global.myFontCHS_9_75;
								dataGridViewComboBoxCell32.Style.NullValue = this.AlarmModeCHSString[(int)Global.ScanSlot3ChannelParameter[2, num6].AlarmMode];
								dataGridViewComboBoxCell33.DataSource = this.ScanAlarmOutTable;
								dataGridViewComboBoxCell33.Style.Font = Global.myFontCHS_9_75;
								dataGridViewComboBoxCell33.Style.NullValue = this.AlarmOutCHSString[(int)Global.ScanSlot3ChannelParameter[2, num6].AlarmOut];
							}
						}
						break;
					}
					case 4:
					{
						// Model 4 under lang 2 keeps the three-way split: rows 0 to 3 full, rows 4
						// to 7 NoOHM4, and rows from 8 up current.
						this.ScanSlot3FunctionTable[2] = this.GetFunctionTable(4, 0, 1, lang);
						this.ScanSlot3FunctionNoOHM4Table[2] = this.GetFunctionTable(4, 0, 0, lang);
						this.ScanSlot3Function_CurrentTable[2] = this.GetFunctionTable(4, 1, 0, lang);
						this.ScanAlarmModeTable = this.GetAlarmModeTable(0, lang);
						this.ScanAlarmOutTable = this.GetAlarmOutTable(0, lang);
						for (int num7 = 0; num7 < Global.ScanSlot3TotalChannel[2]; num7++)
						{
							DataGridViewComboBoxCell dataGridViewComboBoxCell34 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[num7].Cells[3];
							DataGridViewComboBoxCell dataGridViewComboBoxCell35 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[num7].Cells[11];
							DataGridViewComboBoxCell dataGridViewComboBoxCell36 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[num7].Cells[14];
							if (num7 >= 0 && num7 < 8)
							{
								if (num7 < 4)
								{
									dataGridViewComboBoxCell34.DataSource = this.ScanSlot3FunctionTable[2];
								}
								else
								{
									dataGridViewComboBoxCell34.DataSource = this.ScanSlot3FunctionNoOHM4Table[2];
								}
								dataGridViewComboBoxCell34.Style.Font = Global.myFontCHS_9_75;
								dataGridViewComboBoxCell34.Style.NullValue = this.FunctionCHSString[(int)Global.ScanSlot3ChannelParameter[2, num7].Function];
								dataGridViewComboBoxCell35.DataSource = this.ScanAlarmModeTable;
								dataGridViewComboBoxCell35.Style.Font = Global.myFontCHS_9_75;
								dataGridViewComboBoxCell35.Style.NullValue = this.AlarmModeCHSString[(int)Global.ScanSlot3ChannelParameter[2, num7].AlarmMode];
								dataGridViewComboBoxCell36.DataSource = this.ScanAlarmOutTable;
								dataGridViewComboBoxCell36.Style.Font = Global.myFontCHS_9_75;
								dataGridViewComboBoxCell36.Style.NullValue = this.AlarmOutCHSString[(int)Global.ScanSlot3ChannelParameter[2, num7].AlarmOut];
							}
							else
							{
								// Rows from 8 up for model 4 in this branch are bound to the
								// current table with CHS labels.
								dataGridViewComboBoxCell34.DataSource = this.ScanSlot3Function_CurrentTable[2];
								dataGridViewComboBoxCell34.Style.Font = Global.myFontCHS_9_75;
								dataGridViewComboBoxCell34.Style.NullValue = this.FunctionCHSString[(int)Global.ScanSlot3ChannelParameter[2, num7].Function];
								dataGridViewComboBoxCell35.DataSource = this.ScanAlarmModeTable;
								dataGridViewComboBoxCell35.Style.Font = Global.myFontCHS_9_75;
								dataGridViewComboBoxCell35.Style.NullValue = this.AlarmModeCHSString[(int)Global.ScanSlot3ChannelParameter[2, num7].AlarmMode];
								dataGridViewComboBoxCell36.DataSource = this.ScanAlarmOutTable;
								dataGridViewComboBoxCell36.Style.Font = Global.myFontCHS_9_75;
								dataGridViewComboBoxCell36.Style.NullValue = this.AlarmOutCHSString[(int)Global.ScanSlot3ChannelParameter[2, num7].AlarmOut];
							}
						}
						break;
					}
					case 2:
					{
						// Model 2 under lang 2 again builds the first two tables with identical
						// arguments.
						this.ScanSlot3FunctionTable[2] = this.GetFunctionTable(2, 0, 0, lang);
						this.ScanSlot3FunctionNoOHM4Table[2] = this.GetFunctionTable(2, 0, 0, lang);
						this.ScanSlot3Function_CurrentTable[2] = this.GetFunctionTable(2, 1, 0, lang);
						this.ScanAlarmModeTable = this.GetAlarmModeTable(0, lang);
						this.ScanAlarmOutTable = this.GetAlarmOutTable(0, lang);
						// The fixed count of 32 rows applies in this branch as well.
						for (int num8 = 0; num8 < 32; num8++)
						{
							DataGridViewComboBoxCell dataGridViewComboBoxCell37 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[num8].Cells[3];
							DataGridViewComboBoxCell dataGridViewComboBoxCell38 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[num8].Cells[11];
							DataGridViewComboBoxCell dataGridViewComboBoxCell39 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[num8].Cells[14];
							dataGridViewComboBoxCell37.DataSource = this.ScanSlot3FunctionTable[2];
							dataGridViewComboBoxCell37.Style.Font = Global.myFontCHS_9_75;
							// The Matrix label set is used for the function cell here too, in its
							// CHS form.
							dataGridViewComboBoxCell37.Style.NullValue = this.MatrixFunctionCHSString[(int)Global.ScanSlot3ChannelParameter[2, num8].Function];
							dataGridViewComboBoxCell38.DataSource = this.ScanAlarmModeTable;
							dataGridViewComboBoxCell38.Style.Font = Global.myFontCHS_9_75;
							dataGridViewComboBoxCell38.Style.NullValue = this.AlarmModeCHSString[(int)Global.ScanSlot3ChannelParameter[2, num8].AlarmMode];
							dataGridViewComboBoxCell39.DataSource = this.ScanAlarmOutTable;
							dataGridViewComboBoxCell39.Style.Font = Global.myFontCHS_9_75;
							dataGridViewComboBoxCell39.Style.NullValue = this.AlarmOutCHSString[(int)Global.ScanSlot3ChannelParameter[2, num8].AlarmOut];
						}
						break;
					}
					case 7:
					{
						// Model 7 under lang 2 follows the model 2 pattern with model number 7.
						this.ScanSlot3FunctionTable[2] = this.GetFunctionTable(7, 0, 0, lang);
						this.ScanSlot3FunctionNoOHM4Table[2] = this.GetFunctionTable(7, 0, 0, lang);
						this.ScanSlot3Function_CurrentTable[2] = this.GetFunctionTable(7, 1, 0, lang);
						this.ScanAlarmModeTable = this.GetAlarmModeTable(0, lang);
						this.ScanAlarmOutTable = this.GetAlarmOutTable(0, lang);
						// The fixed count of 20 rows applies here as well.
						for (int num9 = 0; num9 < 20; num9++)
						{
							DataGridViewComboBoxCell dataGridViewComboBoxCell40 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[num9].Cells[3];
							DataGridViewComboBoxCell dataGridViewComboBoxCell41 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[num9].Cells[11];
							DataGridViewComboBoxCell dataGridViewComboBoxCell42 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[num9].Cells[14];
							dataGridViewComboBoxCell40.DataSource = this.ScanSlot3FunctionTable[2];
							dataGridViewComboBoxCell40.Style.Font = Global.myFontCHS_9_75;
							dataGridViewComboBoxCell40.Style.NullValue = this.MatrixFunctionCHSString[(int)Global.ScanSlot3ChannelParameter[2, num9].Function];
							dataGridViewComboBoxCell41.DataSource = this.ScanAlarmModeTable;
							dataGridViewComboBoxCell41.Style.Font = Global.myFontCHS_9_75;
							dataGridViewComboBoxCell41.Style.NullValue = this.AlarmModeCHSString[(int)Global.ScanSlot3ChannelParameter[2, num9].AlarmMode];
							dataGridViewComboBoxCell42.DataSource = this.ScanAlarmOutTable;
							dataGridViewComboBoxCell42.Style.Font = Global.myFontCHS_9_75;
							dataGridViewComboBoxCell42.Style.NullValue = this.AlarmOutCHSString[(int)Global.ScanSlot3ChannelParameter[2, num9].AlarmOut];
						}
						break;
					}
					}
				}
				else
				{
					// Any lang value other than 1 or 2 ends up here. The structure matches the
					// other two branches, and the cells use the ArialN font with the plain
					// FunctionString, AlarmModeString and AlarmOutString arrays.
					switch (Global.ScanSlot3CardModel[2])
					{
					case 1:
					{
						// Model 1 in the default branch. The lang value passed to the table
						// builders is whatever the caller supplied, not a fixed code.
						this.ScanSlot3FunctionTable[2] = this.GetFunctionTable(1, 0, 1, lang);
						this.ScanSlot3FunctionNoOHM4Table[2] = this.GetFunctionTable(1, 0, 0, lang);
						this.ScanSlot3Function_CurrentTable[2] = this.GetFunctionTable(1, 1, 0, lang);
						this.ScanAlarmModeTable = this.GetAlarmModeTable(0, lang);
						this.ScanAlarmOutTable = this.GetAlarmOutTable(0, lang);
						for (int num10 = 0; num10 < Global.ScanSlot3TotalChannel[2]; num10++)
						{
							DataGridViewComboBoxCell dataGridViewComboBoxCell43 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[num10].Cells[3];
							DataGridViewComboBoxCell dataGridViewComboBoxCell44 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[num10].Cells[11];
							DataGridViewComboBoxCell dataGridViewComboBoxCell45 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[num10].Cells[14];
							// The row ranges are the same as in the two Chinese branches: 0 to 9
							// full, 10 to 19 NoOHM4, and 20 up current.
							if (num10 >= 0 && num10 < 20)
							{
								if (num10 < 10)
								{
									dataGridViewComboBoxCell43.DataSource = this.ScanSlot3FunctionTable[2];
								}
								else
								{
									dataGridViewComboBoxCell43.DataSource = this.ScanSlot3FunctionNoOHM4Table[2];
								}
								// The ArialN font is applied to each of the three cells in every
								// row of this branch.
								dataGridViewComboBoxCell43.Style.Font = Global.myFontArialN_9_75;
								// The label for the stored Function enum is read from
								// FunctionString. That array must cover every enum value used by a
								// channel.
								dataGridViewComboBoxCell43.Style.NullValue = this.FunctionString[(int)Global.ScanSlot3ChannelParameter[2, num10].Function];
								dataGridViewComboBoxCell44.DataSource = this.ScanAlarmModeTable;
								dataGridViewComboBoxCell44.Style.Font = Global.myFontArialN_9_75;
								dataGridViewComboBoxCell44.Style.NullValue = this.AlarmModeString[(int)Global.ScanSlot3ChannelParameter[2, num10].AlarmMode];
								dataGridViewComboBoxCell45.DataSource = this.ScanAlarmOutTable;
								dataGridViewComboBoxCell45.Style.Font = Global.myFontArialN_9_75;
								dataGridViewComboBoxCell45.Style.NullValue = this.AlarmOutString[(int)Global.ScanSlot3ChannelParameter[2, num10].AlarmOut];
							}
							else
							{
								// Model 1 rows from 20 up in the default branch get the current
								// table.
								dataGridViewComboBoxCell43.DataSource = this.ScanSlot3Function_CurrentTable[2];
								dataGridViewComboBoxCell43.Style.Font = Global.myFontArialN_9_75;
								dataGridViewComboBoxCell43.Style.NullValue = this.FunctionString[(int)Global.ScanSlot3ChannelParameter[2, num10].Function];
								dataGridViewComboBoxCell44.DataSource = this.ScanAlarmModeTable;
								dataGridViewComboBoxCell44.Style.Font = Global.myFontArialN_9_75;
								dataGridViewComboBoxCell44.Style.NullValue = this.AlarmModeString[(int)Global.ScanSlot3ChannelParameter[2, num10].AlarmMode];
								dataGridViewComboBoxCell45.DataSource = this.ScanAlarmOutTable;
								dataGridViewComboBoxCell45.Style.Font = Global.myFontArialN_9_75;
								dataGridViewComboBoxCell45.Style.NullValue = this.AlarmOutString[(int)Global.ScanSlot3ChannelParameter[2, num10].AlarmOut];
							}
						}
						break;
					}
					case 3:
					{
						// Model 3 in the default branch splits at row 10 and has no current-table
						// rows.
						this.ScanSlot3FunctionTable[2] = this.GetFunctionTable(3, 0, 1, lang);
						this.ScanSlot3FunctionNoOHM4Table[2] = this.GetFunctionTable(3, 0, 0, lang);
						this.ScanSlot3Function_CurrentTable[2] = this.GetFunctionTable(3, 1, 0, lang);
						this.ScanAlarmModeTable = this.GetAlarmModeTable(0, lang);
						this.ScanAlarmOutTable = this.GetAlarmOutTable(0, lang);
						for (int num11 = 0; num11 < Global.ScanSlot3TotalChannel[2]; num11++)
						{
							DataGridViewComboBoxCell dataGridViewComboBoxCell46 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[num11].Cells[3];
							DataGridViewComboBoxCell dataGridViewComboBoxCell47 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[num11].Cells[11];
							DataGridViewComboBoxCell dataGridViewComboBoxCell48 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[num11].Cells[14];
							if (num11 >= 0 && num11 < Global.ScanSlot3TotalChannel[2])
							{
								if (num11 < 10)
								{
									dataGridViewComboBoxCell46.DataSource = this.ScanSlot3FunctionTable[2];
								}
								else
								{
									dataGridViewComboBoxCell46.DataSource = this.ScanSlot3FunctionNoOHM4Table[2];
								}
								dataGridViewComboBoxCell46.Style.Font = Global.myFontArialN_9_75;
								dataGridViewComboBoxCell46.Style.NullValue = this.FunctionString[(int)Global.ScanSlot3ChannelParameter[2, num11].Function];
								dataGridViewComboBoxCell47.DataSource = this.ScanAlarmModeTable;
								dataGridViewComboBoxCell47.Style.Font = Global.myFontArialN_9_75;
								dataGridViewComboBoxCell47.Style.NullValue = this.AlarmModeString[(int)Global.ScanSlot3ChannelParameter[2, num11].AlarmMode];
								dataGridViewComboBoxCell48.DataSource = this.ScanAlarmOutTable;
								dataGridViewComboBoxCell48.Style.Font = Global.myFontArialN_9_75;
								dataGridViewComboBoxCell48.Style.NullValue = this.AlarmOutString[(int)Global.ScanSlot3ChannelParameter[2, num11].AlarmOut];
							}
						}
						break;
					}
					case 5:
					{
						// Model 5 in the default branch binds only the full table, for every
						// channel row.
						this.ScanSlot3FunctionTable[2] = this.GetFunctionTable(5, 0, 1, lang);
						this.ScanSlot3FunctionNoOHM4Table[2] = this.GetFunctionTable(5, 0, 0, lang);
						this.ScanSlot3Function_CurrentTable[2] = this.GetFunctionTable(5, 1, 0, lang);
						this.ScanAlarmModeTable = this.GetAlarmModeTable(0, lang);
						this.ScanAlarmOutTable = this.GetAlarmOutTable(0, lang);
						for (int num12 = 0; num12 < Global.ScanSlot3TotalChannel[2]; num12++)
						{
							DataGridViewComboBoxCell dataGridViewComboBoxCell49 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[num12].Cells[3];
							DataGridViewComboBoxCell dataGridViewComboBoxCell50 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[num12].Cells[11];
							DataGridViewComboBoxCell dataGridViewComboBoxCell51 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[num12].Cells[14];
							if (num12 >= 0 && num12 < Global.ScanSlot3TotalChannel[2])
							{
								dataGridViewComboBoxCell49.DataSource = this.ScanSlot3FunctionTable[2];
								dataGridViewComboBoxCell49.Style.Font = Global.myFontArialN_9_75;
								dataGridViewComboBoxCell49.Style.NullValue = this.FunctionString[(int)Global.ScanSlot3ChannelParameter[2, num12].Function];
								dataGridViewComboBoxCell50.DataSource = this.ScanAlarmModeTable;
								dataGridViewComboBoxCell50.Style.Font = Global.myFontArialN_9_75;
								dataGridViewComboBoxCell50.Style.NullValue = this.AlarmModeString[(int)Global.ScanSlot3ChannelParameter[2, num12].AlarmMode];
								dataGridViewComboBoxCell51.DataSource = this.ScanAlarmOutTable;
								dataGridViewComboBoxCell51.Style.Font = Global.myFontArialN_9_75;
								dataGridViewComboBoxCell51.Style.NullValue = this.AlarmOutString[(int)Global.ScanSlot3ChannelParameter[2, num12].AlarmOut];
							}
						}
						break;
					}
					case 6:
					{
						// Model 6 in the default branch splits at row 8.
						this.ScanSlot3FunctionTable[2] = this.GetFunctionTable(6, 0, 1, lang);
						this.ScanSlot3FunctionNoOHM4Table[2] = this.GetFunctionTable(6, 0, 0, lang);
						this.ScanSlot3Function_CurrentTable[2] = this.GetFunctionTable(6, 1, 0, lang);
						this.ScanAlarmModeTable = this.GetAlarmModeTable(0, lang);
						this.ScanAlarmOutTable = this.GetAlarmOutTable(0, lang);
						for (int num13 = 0; num13 < Global.ScanSlot3TotalChannel[2]; num13++)
						{
							DataGridViewComboBoxCell dataGridViewComboBoxCell52 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[num13].Cells[3];
							DataGridViewComboBoxCell dataGridViewComboBoxCell53 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[num13].Cells[11];
							DataGridViewComboBoxCell dataGridViewComboBoxCell54 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[num13].Cells[14];
							if (num13 >= 0 && num13 < Global.ScanSlot3TotalChannel[2])
							{
								if (num13 < 8)
								{
									dataGridViewComboBoxCell52.DataSource = this.ScanSlot3FunctionTable[2];
								}
								else
								{
									dataGridViewComboBoxCell52.DataSource = this.ScanSlot3FunctionNoOHM4Table[2];
								}
								dataGridViewComboBoxCell52.Style.Font = Global.myFontArialN_9_75;
								dataGridViewComboBoxCell52.Style.NullValue = this.FunctionString[(int)Global.ScanSlot3ChannelParameter[2, num13].Function];
								dataGridViewComboBoxCell53.DataSource = this.ScanAlarmModeTable;
								dataGridViewComboBoxCell53.Style.Font = Global.myFontArialN_9_75;
								dataGridViewComboBoxCell53.Style.NullValue = this.AlarmModeString[(int)Global.ScanSlot3ChannelParameter[2, num13].AlarmMode];
								dataGridViewComboBoxCell54.DataSource = this.ScanAlarmOutTable;
								dataGridViewComboBoxCell54.Style.Font = Global.myFontArialN_9_75;
								dataGridViewComboBoxCell54.Style.NullValue = this.AlarmOutString[(int)Global.ScanSlot3ChannelParameter[2, num13].AlarmOut];
							}
						}
						break;
					}
					case 4:
					{
						// Model 4 in the default branch keeps the splits at rows 4 and 8.
						this.ScanSlot3FunctionTable[2] = this.GetFunctionTable(4, 0, 1, lang);
						this.ScanSlot3FunctionNoOHM4Table[2] = this.GetFunctionTable(4, 0, 0, lang);
						this.ScanSlot3Function_CurrentTable[2] = this.GetFunctionTable(4, 1, 0, lang);
						this.ScanAlarmModeTable = this.GetAlarmModeTable(0, lang);
						this.ScanAlarmOutTable = this.GetAlarmOutTable(0, lang);
						for (int num14 = 0; num14 < Global.ScanSlot3TotalChannel[2]; num14++)
						{
							DataGridViewComboBoxCell dataGridViewComboBoxCell55 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[num14].Cells[3];
							DataGridViewComboBoxCell dataGridViewComboBoxCell56 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[num14].Cells[11];
							DataGridViewComboBoxCell dataGridViewComboBoxCell57 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[num14].Cells[14];
							// With 10 channels, for example, rows 0 to 3 take the full table, rows
							// 4 to 7 NoOHM4, and rows 8 and 9 the current table in the else
							// branch.
							if (num14 >= 0 && num14 < 8)
							{
								if (num14 < 4)
								{
									dataGridViewComboBoxCell55.DataSource = this.ScanSlot3FunctionTable[2];
								}
								else
								{
									dataGridViewComboBoxCell55.DataSource = this.ScanSlot3FunctionNoOHM4Table[2];
								}
								dataGridViewComboBoxCell55.Style.Font = Global.myFontArialN_9_75;
								dataGridViewComboBoxCell55.Style.NullValue = this.FunctionString[(int)Global.ScanSlot3ChannelParameter[2, num14].Function];
								dataGridViewComboBoxCell56.DataSource = this.ScanAlarmModeTable;
								dataGridViewComboBoxCell56.Style.Font = Global.myFontArialN_9_75;
								dataGridViewComboBoxCell56.Style.NullValue = this.AlarmModeString[(int)Global.ScanSlot3ChannelParameter[2, num14].AlarmMode];
								dataGridViewComboBoxCell57.DataSource = this.ScanAlarmOutTable;
								dataGridViewComboBoxCell57.Style.Font = Global.myFontArialN_9_75;
								dataGridViewComboBoxCell57.Style.NullValue = this.AlarmOutString[(int)Global.ScanSlot3ChannelParameter[2, num14].AlarmOut];
							}
							else
							{
								// The current table goes to model 4 rows from 8 up, with the plain
								// label arrays.
								dataGridViewComboBoxCell55.DataSource = this.ScanSlot3Function_CurrentTable[2];
								dataGridViewComboBoxCell55.Style.Font = Global.myFontArialN_9_75;
								dataGridViewComboBoxCell55.Style.NullValue = this.FunctionString[(int)Global.ScanSlot3ChannelParameter[2, num14].Function];
								dataGridViewComboBoxCell56.DataSource = this.ScanAlarmModeTable;
								dataGridViewComboBoxCell56.Style.Font = Global.myFontArialN_9_75;
								dataGridViewComboBoxCell56.Style.NullValue = this.AlarmModeString[(int)Global.ScanSlot3ChannelParameter[2, num14].AlarmMode];
								dataGridViewComboBoxCell57.DataSource = this.ScanAlarmOutTable;
								dataGridViewComboBoxCell57.Style.Font = Global.myFontArialN_9_75;
								dataGridViewComboBoxCell57.Style.NullValue = this.AlarmOutString[(int)Global.ScanSlot3ChannelParameter[2, num14].AlarmOut];
							}
						}
						break;
					}
					case 2:
					{
						// Model 2 in the default branch builds the full and NoOHM4 tables with
						// identical arguments, as in the other branches.
						this.ScanSlot3FunctionTable[2] = this.GetFunctionTable(2, 0, 0, lang);
						this.ScanSlot3FunctionNoOHM4Table[2] = this.GetFunctionTable(2, 0, 0, lang);
						this.ScanSlot3Function_CurrentTable[2] = this.GetFunctionTable(2, 1, 0, lang);
						this.ScanAlarmModeTable = this.GetAlarmModeTable(0, lang);
						this.ScanAlarmOutTable = this.GetAlarmOutTable(0, lang);
						// Thirty-two rows are walked no matter how many channels are stored for
						// the card.
						for (int num15 = 0; num15 < 32; num15++)
						{
							DataGridViewComboBoxCell dataGridViewComboBoxCell58 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[num15].Cells[3];
							DataGridViewComboBoxCell dataGridViewComboBoxCell59 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[num15].Cells[11];
							DataGridViewComboBoxCell dataGridViewComboBoxCell60 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[num15].Cells[14];
							dataGridViewComboBoxCell58.DataSource = this.ScanSlot3FunctionTable[2];
							dataGridViewComboBoxCell58.Style.Font = Global.myFontArialN_9_75;
							// MatrixFunctionString provides the function label for model 2 in this
							// branch.
							dataGridViewComboBoxCell58.Style.NullValue = this.MatrixFunctionString[(int)Global.ScanSlot3ChannelParameter[2, num15].Function];
							dataGridViewComboBoxCell59.DataSource = this.ScanAlarmModeTable;
							dataGridViewComboBoxCell59.Style.Font = Global.myFontArialN_9_75;
							dataGridViewComboBoxCell59.Style.NullValue = this.AlarmModeString[(int)Global.ScanSlot3ChannelParameter[2, num15].AlarmMode];
							dataGridViewComboBoxCell60.DataSource = this.ScanAlarmOutTable;
							dataGridViewComboBoxCell60.Style.Font = Global.myFontArialN_9_75;
							dataGridViewComboBoxCell60.Style.NullValue = this.AlarmOutString[(int)Global.ScanSlot3ChannelParameter[2, num15].AlarmOut];
						}
						break;
					}
					case 7:
					{
						// Model 7 in the default branch mirrors model 2 with model number 7.
						this.ScanSlot3FunctionTable[2] = this.GetFunctionTable(7, 0, 0, lang);
						this.ScanSlot3FunctionNoOHM4Table[2] = this.GetFunctionTable(7, 0, 0, lang);
						this.ScanSlot3Function_CurrentTable[2] = this.GetFunctionTable(7, 1, 0, lang);
						this.ScanAlarmModeTable = this.GetAlarmModeTable(0, lang);
						this.ScanAlarmOutTable = this.GetAlarmOutTable(0, lang);
						// Twenty rows are walked no matter what the stored channel count is.
						for (int num16 = 0; num16 < 20; num16++)
						{
							DataGridViewComboBoxCell dataGridViewComboBoxCell61 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[num16].Cells[3];
							DataGridViewComboBoxCell dataGridViewComboBoxCell62 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[num16].Cells[11];
							DataGridViewComboBoxCell dataGridViewComboBoxCell63 = (DataGridViewComboBoxCell)this.Slot3dataGridView3.Rows[num16].Cells[14];
							dataGridViewComboBoxCell61.DataSource = this.ScanSlot3FunctionTable[2];
							dataGridViewComboBoxCell61.Style.Font = Global.myFontArialN_9_75;
							// Model 7 also reads its function label from MatrixFunctionString.
							dataGridViewComboBoxCell61.Style.NullValue = this.MatrixFunctionString[(int)Global.ScanSlot3ChannelParameter[2, num16].Function];
							dataGridViewComboBoxCell62.DataSource = this.ScanAlarmModeTable;
							dataGridViewComboBoxCell62.Style.Font = Global.myFontArialN_9_75;
							dataGridViewComboBoxCell62.Style.NullValue = this.AlarmModeString[(int)Global.ScanSlot3ChannelParameter[2, num16].AlarmMode];
							dataGridViewComboBoxCell63.DataSource = this.ScanAlarmOutTable;
							dataGridViewComboBoxCell63.Style.Font = Global.myFontArialN_9_75;
							dataGridViewComboBoxCell63.Style.NullValue = this.AlarmOutString[(int)Global.ScanSlot3ChannelParameter[2, num16].AlarmOut];
						}
						break;
					}
					}
				}
			}
			catch (Exception ex)
			{
				// The caption language comes from Global.Languare, not from the lang parameter. A
				// rebuild in one language can therefore report its error with a caption in
				// another.
				int num17 = Global.Languare;
				if (num17 == 2)
				{
					// Languare value 2 picks the simplified-character caption, and value 1 in the
					// next branch picks the traditional one.
					MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else if (num17 == 1)
				{
					MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					// Any other Languare value gets the plain ERROR caption. The message text is
					// always the exception's own Message.
					MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				// FormTopMost is called through Invoke with true and then with false, in that
				// order. Invoke runs each call on the form's UI thread and waits for it before
				// going on.
				this.Invoke(new Form1.FormTopMostHandler(this.FormTopMost), new object[]
				{
					true
				});
				// This is the second of the pair: the same handler is invoked with false after the
				// true call has finished.
				this.Invoke(new Form1.FormTopMostHandler(this.FormTopMost), new object[]
				{
					false
				});
			}
			// The saved instrument tab index is put back after the try/catch. The user sees the
			// tab they had before, even when the rebuild failed.
			this.InstrumentTabControl.SelectedIndex = selectedIndex;
			// Putting the slot page back comes last. Its change may trigger handlers again, and by
			// this point the grid cells are already rebuilt.
			this.SlotConfigure3.SelectedIndex = selectedIndex2;
		}
	}
}
