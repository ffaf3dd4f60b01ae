/*
 * When en is true, copies the stored slot 1 channel parameters from
 * Global.ScanSlot1ChannelParameter into the rows of Slot1dataGridView1. For each row it also sets
 * which cells the user may edit. The card model in Global.ScanSlot1CardModel[0] picks one of three
 * branches. The general branch covers every model except 0, 2 and 7, and also assigns each row's
 * range and speed dropdown sources from its function code. Models 2 and 7 fill a fixed 32 or 20
 * rows; when no scan is running and demo mode is off, each function-1 channel is handed to
 * ThreadWorker1 through Global fields and SetupFlag, and the method blocks until that handshake
 * ends. Any exception is reported in a message box titled in the selected language.
 */
using System;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {

        #region SCAN_CARD_FUNCTION
		/// <summary>
		/// Does nothing when en is false. The grid must already hold at least as many rows as the
		/// chosen branch visits; an index past the last row throws and lands in the catch below.
		/// </summary>
		private void ScanSlot1ChannelParameterRecovery1(bool en)
		{
			// A failure partway through the loops stops at that row: rows already written keep
			// their new values, and later rows are left as they were.
			try
			{
				if (en)
				{
					// Model 0, and any model reporting zero channels, writes nothing here. For
					// example, model 3 with 16 channels fills rows 0 to 15 from parameter entries
					// [0, 0] to [0, 15].
					if ((Global.ScanSlot1CardModel[0] != 0) && (Global.ScanSlot1CardModel[0] != 2) && (Global.ScanSlot1CardModel[0] != 7) && Global.ScanSlot1TotalChannel[0] > 0)
					{
						for (int i = 0; i < Global.ScanSlot1TotalChannel[0]; i++)
						{
							// NullValue is what the grid shows while a cell's Value is null. Cells
							// 1, 3, 4, 5, 11 and 14 get only NullValue, so their shown text comes
							// from it. Columns 6 and 15 are never written.
							Slot1dataGridView1.Rows[i].Cells[0].Style.NullValue = Global.ScanSlot1ChannelParameter[0, i].CH_On;
							Slot1dataGridView1.Rows[i].Cells[0].Value = Global.ScanSlot1ChannelParameter[0, i].CH_On;
							Slot1dataGridView1.Rows[i].Cells[1].Style.NullValue = Global.ScanSlot1ChannelParameter[0, i].CardNumberStr;

							Slot1dataGridView1.Rows[i].Cells[2].Style.NullValue = Global.ScanSlot1ChannelParameter[0, i].Label;
							Slot1dataGridView1.Rows[i].Cells[2].Value = Global.ScanSlot1ChannelParameter[0, i].Label;
							Slot1dataGridView1.Rows[i].Cells[3].Style.NullValue = Global.ScanSlot1ChannelParameter[0, i].FunctionStr;

							Slot1dataGridView1.Rows[i].Cells[4].Style.NullValue = Global.ScanSlot1ChannelParameter[0, i].RangeStr;

							Slot1dataGridView1.Rows[i].Cells[5].Style.NullValue = Global.ScanSlot1ChannelParameter[0, i].SpeedStr;

							Slot1dataGridView1.Rows[i].Cells[7].Style.NullValue = Global.ScanSlot1ChannelParameter[0, i].ScaleEnable;
							Slot1dataGridView1.Rows[i].Cells[7].Value = Global.ScanSlot1ChannelParameter[0, i].ScaleEnable;

							Slot1dataGridView1.Rows[i].Cells[8].Style.NullValue = Global.ScanSlot1ChannelParameter[0, i].MathMValue;
							Slot1dataGridView1.Rows[i].Cells[8].Value = Global.ScanSlot1ChannelParameter[0, i].MathMValue;

							Slot1dataGridView1.Rows[i].Cells[9].Style.NullValue = Global.ScanSlot1ChannelParameter[0, i].MathBValue;
							Slot1dataGridView1.Rows[i].Cells[9].Value = Global.ScanSlot1ChannelParameter[0, i].MathBValue;

							Slot1dataGridView1.Rows[i].Cells[10].Style.NullValue = Global.ScanSlot1ChannelParameter[0, i].MathUnit;
							Slot1dataGridView1.Rows[i].Cells[10].Value = Global.ScanSlot1ChannelParameter[0, i].MathUnit;

							Slot1dataGridView1.Rows[i].Cells[11].Style.NullValue = Global.ScanSlot1ChannelParameter[0, i].AlarmModeStr;

							Slot1dataGridView1.Rows[i].Cells[12].Style.NullValue = Global.ScanSlot1ChannelParameter[0, i].AlarmLowValue;
							Slot1dataGridView1.Rows[i].Cells[12].Value = Global.ScanSlot1ChannelParameter[0, i].AlarmLowValue;

							Slot1dataGridView1.Rows[i].Cells[13].Style.NullValue = Global.ScanSlot1ChannelParameter[0, i].AlarmHighValue;
							Slot1dataGridView1.Rows[i].Cells[13].Value = Global.ScanSlot1ChannelParameter[0, i].AlarmHighValue;

							Slot1dataGridView1.Rows[i].Cells[14].Style.NullValue = Global.ScanSlot1ChannelParameter[0, i].AlarmOutStr;

							// The casts require columns 4 and 5 to be combo box columns; any other
							// cell type throws InvalidCastException into the catch.
							DataGridViewComboBoxCell cell1 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[4];
							DataGridViewComboBoxCell cell2 = (DataGridViewComboBoxCell)Slot1dataGridView1.Rows[i].Cells[5];
							// The function code picks the item lists for the range cell (cell1)
							// and the speed cell (cell2). Codes not listed fall to the NONE range
							// and speed tables.
							switch (Global.ScanSlot1ChannelParameter[0, i].Function)
							{
								case 1:
									cell1.DataSource = ScanDCVRangeTable;
									cell2.DataSource = ScanDCSpeedTable;
									break;

								case 2:
									cell1.DataSource = ScanACVRangeTable;
									cell2.DataSource = ScanACSpeedTable;
									break;

								// Codes 5 and 6 share the same ohm range table and the DC speed
								// table.
								case 5:
								case 6:
									cell1.DataSource = ScanOHMRangeTable;
									cell2.DataSource = ScanDCSpeedTable;
									break;

								case 3:
									cell1.DataSource = ScanDCIRangeTable;
									cell2.DataSource = ScanDCSpeedTable;
									break;

								case 4:
									cell1.DataSource = ScanACIRangeTable;
									cell2.DataSource = ScanACSpeedTable;
									break;

								// Codes 7 and 8 get the same pair, the AC voltage range table with
								// the FREQ speed table.
								case 7:
									cell1.DataSource = ScanACVRangeTable;
									cell2.DataSource = ScanFREQSpeedTable;
									break;

								case 8:
									cell1.DataSource = ScanACVRangeTable;
									cell2.DataSource = ScanFREQSpeedTable;
									break;

								// Code 10 pairs the NONE range table with a real speed list, the
								// DC one, while code 9 uses NONE for both.
								case 10:
									cell1.DataSource = ScanNONERangeTable;
									cell2.DataSource = ScanDCSpeedTable;
									break;

								case 9:
									cell1.DataSource = ScanNONERangeTable;
									cell2.DataSource = ScanNONESpeedTable;
									break;

								// Only a StrainSenseMethod of exactly 0 selects the DC voltage
								// tables; every other value selects the ohm range table. Both
								// cases use DC speed.
								case 12://Strain
									if (Global.ScanSlot1ChannelParameter[0, i].StrainSenseMethod == 0)
									{
										cell1.DataSource = ScanDCVRangeTable;
										cell2.DataSource = ScanDCSpeedTable;
									}
									else
									{
										cell1.DataSource = ScanOHMRangeTable;
										cell2.DataSource = ScanDCSpeedTable;
									}
									break;

								// Code 11 has the ScanCAPRangeTable for range but the NONE table
								// for speed.
								case 11:
									cell1.DataSource = ScanCAPRangeTable;
									cell2.DataSource = ScanNONESpeedTable;
									break;

								default:
									cell1.DataSource = ScanNONERangeTable;
									cell2.DataSource = ScanNONESpeedTable;
									break;
							}

							// Cells 8 to 10 hold MathMValue, MathBValue and MathUnit. They are
							// editable only while scaling is enabled for the channel, so their
							// lock state always follows ScaleEnable as loaded.
							if (Global.ScanSlot1ChannelParameter[0, i].ScaleEnable == true)
							{
								Slot1dataGridView1.Rows[i].Cells[8].ReadOnly = false;
								Slot1dataGridView1.Rows[i].Cells[9].ReadOnly = false;
								Slot1dataGridView1.Rows[i].Cells[10].ReadOnly = false;

							}
							else
							{
								Slot1dataGridView1.Rows[i].Cells[8].ReadOnly = true;
								Slot1dataGridView1.Rows[i].Cells[9].ReadOnly = true;
								Slot1dataGridView1.Rows[i].Cells[10].ReadOnly = true;
							}

							// The alarm mode decides which of cells 12 to 15 stay editable. Modes
							// 0 and any unknown value lock all four, and mode 1 unlocks all four.
							// Mode 2 locks only cell 12, the low value, while mode 3 locks only
							// cell 13, the high value.
							switch (Global.ScanSlot1ChannelParameter[0, i].AlarmMode)
							{
								case 0: //NONE
									Slot1dataGridView1.Rows[i].Cells[12].ReadOnly = true;
									Slot1dataGridView1.Rows[i].Cells[13].ReadOnly = true;
									Slot1dataGridView1.Rows[i].Cells[14].ReadOnly = true;
									Slot1dataGridView1.Rows[i].Cells[15].ReadOnly = true;
									break;
								case 1: //INSIDE
									Slot1dataGridView1.Rows[i].Cells[12].ReadOnly = false;
									Slot1dataGridView1.Rows[i].Cells[13].ReadOnly = false;
									Slot1dataGridView1.Rows[i].Cells[14].ReadOnly = false;
									Slot1dataGridView1.Rows[i].Cells[15].ReadOnly = false;
									break;
								case 2: //OUTSIDE
									Slot1dataGridView1.Rows[i].Cells[12].ReadOnly = true;
									Slot1dataGridView1.Rows[i].Cells[13].ReadOnly = false;
									Slot1dataGridView1.Rows[i].Cells[14].ReadOnly = false;
									Slot1dataGridView1.Rows[i].Cells[15].ReadOnly = false;
									break;
								case 3://BOTH
									Slot1dataGridView1.Rows[i].Cells[12].ReadOnly = false;
									Slot1dataGridView1.Rows[i].Cells[13].ReadOnly = true;
									Slot1dataGridView1.Rows[i].Cells[14].ReadOnly = false;
									Slot1dataGridView1.Rows[i].Cells[15].ReadOnly = false;
									break;

								default:
									Slot1dataGridView1.Rows[i].Cells[12].ReadOnly = true;
									Slot1dataGridView1.Rows[i].Cells[13].ReadOnly = true;
									Slot1dataGridView1.Rows[i].Cells[14].ReadOnly = true;
									Slot1dataGridView1.Rows[i].Cells[15].ReadOnly = true;
									break;
							}

							// Written after the read-only settings, so the note cell is filled
							// whatever the scale and alarm state.
							Slot1dataGridView1.Rows[i].Cells[16].Style.NullValue = Global.ScanSlot1ChannelParameter[0, i].Note;
							Slot1dataGridView1.Rows[i].Cells[16].Value = Global.ScanSlot1ChannelParameter[0, i].Note;
						}
					}
					else if (Global.ScanSlot1CardModel[0] == 2)
					{
						// Model 2 always walks 32 rows, whatever ScanSlot1TotalChannel holds. This
						// branch assigns no DataSource to the range and speed cells, so their item
						// lists stay as they were. Cell 2 gets only NullValue here, unlike in the
						// general branch.
						for (int i = 0; i < 32; i++)
						{
							Slot1dataGridView1.Rows[i].Cells[0].Style.NullValue = Global.ScanSlot1ChannelParameter[0, i].CH_On;
							Slot1dataGridView1.Rows[i].Cells[0].Value = Global.ScanSlot1ChannelParameter[0, i].CH_On;
							Slot1dataGridView1.Rows[i].Cells[1].Style.NullValue = Global.ScanSlot1ChannelParameter[0, i].CardNumberStr;
							Slot1dataGridView1.Rows[i].Cells[2].Style.NullValue = Global.ScanSlot1ChannelParameter[0, i].Label;
							Slot1dataGridView1.Rows[i].Cells[3].Style.NullValue = Global.ScanSlot1ChannelParameter[0, i].FunctionStr;
							Slot1dataGridView1.Rows[i].Cells[4].Style.NullValue = Global.ScanSlot1ChannelParameter[0, i].RangeStr;
							Slot1dataGridView1.Rows[i].Cells[5].Style.NullValue = Global.ScanSlot1ChannelParameter[0, i].SpeedStr;
							Slot1dataGridView1.Rows[i].Cells[7].Style.NullValue = Global.ScanSlot1ChannelParameter[0, i].ScaleEnable;
							Slot1dataGridView1.Rows[i].Cells[7].Value = Global.ScanSlot1ChannelParameter[0, i].ScaleEnable;
							Slot1dataGridView1.Rows[i].Cells[8].Style.NullValue = Global.ScanSlot1ChannelParameter[0, i].MathMValue;
							Slot1dataGridView1.Rows[i].Cells[8].Value = Global.ScanSlot1ChannelParameter[0, i].MathMValue;
							Slot1dataGridView1.Rows[i].Cells[9].Style.NullValue = Global.ScanSlot1ChannelParameter[0, i].MathBValue;
							Slot1dataGridView1.Rows[i].Cells[9].Value = Global.ScanSlot1ChannelParameter[0, i].MathBValue;
							Slot1dataGridView1.Rows[i].Cells[10].Style.NullValue = Global.ScanSlot1ChannelParameter[0, i].MathUnit;
							Slot1dataGridView1.Rows[i].Cells[10].Value = Global.ScanSlot1ChannelParameter[0, i].MathUnit;
							Slot1dataGridView1.Rows[i].Cells[11].Style.NullValue = Global.ScanSlot1ChannelParameter[0, i].AlarmModeStr;
							Slot1dataGridView1.Rows[i].Cells[12].Style.NullValue = Global.ScanSlot1ChannelParameter[0, i].AlarmLowValue;
							Slot1dataGridView1.Rows[i].Cells[12].Value = Global.ScanSlot1ChannelParameter[0, i].AlarmLowValue;
							Slot1dataGridView1.Rows[i].Cells[13].Style.NullValue = Global.ScanSlot1ChannelParameter[0, i].AlarmHighValue;
							Slot1dataGridView1.Rows[i].Cells[13].Value = Global.ScanSlot1ChannelParameter[0, i].AlarmHighValue;
							Slot1dataGridView1.Rows[i].Cells[14].Style.NullValue = Global.ScanSlot1ChannelParameter[0, i].AlarmOutStr;

							// Same scale lock rule as the general branch: cells 8 to 10 open only
							// when ScaleEnable is true.
							if (Global.ScanSlot1ChannelParameter[0, i].ScaleEnable == true)
							{
								Slot1dataGridView1.Rows[i].Cells[8].ReadOnly = false;
								Slot1dataGridView1.Rows[i].Cells[9].ReadOnly = false;
								Slot1dataGridView1.Rows[i].Cells[10].ReadOnly = false;
							}
							else
							{
								Slot1dataGridView1.Rows[i].Cells[8].ReadOnly = true;
								Slot1dataGridView1.Rows[i].Cells[9].ReadOnly = true;
								Slot1dataGridView1.Rows[i].Cells[10].ReadOnly = true;
							}
							// Same alarm lock table as the general branch, applied to cells 12 to
							// 15.
							switch (Global.ScanSlot1ChannelParameter[0, i].AlarmMode)
							{
								case 0: //NONE
									Slot1dataGridView1.Rows[i].Cells[12].ReadOnly = true;
									Slot1dataGridView1.Rows[i].Cells[13].ReadOnly = true;
									Slot1dataGridView1.Rows[i].Cells[14].ReadOnly = true;
									Slot1dataGridView1.Rows[i].Cells[15].ReadOnly = true;
									break;
								case 1: //INSIDE
									Slot1dataGridView1.Rows[i].Cells[12].ReadOnly = false;
									Slot1dataGridView1.Rows[i].Cells[13].ReadOnly = false;
									Slot1dataGridView1.Rows[i].Cells[14].ReadOnly = false;
									Slot1dataGridView1.Rows[i].Cells[15].ReadOnly = false;
									break;
								case 2: //OUTSIDE
									Slot1dataGridView1.Rows[i].Cells[12].ReadOnly = true;
									Slot1dataGridView1.Rows[i].Cells[13].ReadOnly = false;
									Slot1dataGridView1.Rows[i].Cells[14].ReadOnly = false;
									Slot1dataGridView1.Rows[i].Cells[15].ReadOnly = false;
									break;
								case 3://BOTH
									Slot1dataGridView1.Rows[i].Cells[12].ReadOnly = false;
									Slot1dataGridView1.Rows[i].Cells[13].ReadOnly = true;
									Slot1dataGridView1.Rows[i].Cells[14].ReadOnly = false;
									Slot1dataGridView1.Rows[i].Cells[15].ReadOnly = false;
									break;

								default:
									Slot1dataGridView1.Rows[i].Cells[12].ReadOnly = true;
									Slot1dataGridView1.Rows[i].Cells[13].ReadOnly = true;
									Slot1dataGridView1.Rows[i].Cells[14].ReadOnly = true;
									Slot1dataGridView1.Rows[i].Cells[15].ReadOnly = true;
									break;
							}
							Slot1dataGridView1.Rows[i].Cells[16].Style.NullValue = Global.ScanSlot1ChannelParameter[0, i].Note;
							Slot1dataGridView1.Rows[i].Cells[16].Value = Global.ScanSlot1ChannelParameter[0, i].Note;

							// The handshake runs only while Global.ScanStartFlag[0] is false,
							// Global.DemoTest is false and the channel's Function equals 1. With
							// 32 rows this can mean up to 32 blocking handshakes, one per
							// qualifying channel, in row order.
							if (!Global.ScanStartFlag[0] && (!Global.DemoTest) && (Global.ScanSlot1ChannelParameter[0, i].Function == 1) && (Global.ScanSlot1ChannelParameter[0, i].Function == 1))
							{
								// These index-0 Global fields describe the channel being handed
								// over: switch on, label, card number text and card number. They
								// are filled before SetupFlag is set, so they are complete when
								// the flag is raised.
								Global.ScanSwitchOnOff[0] = true;
								Global.ScanSwitchChannelLabelString[0] = Global.ScanSlot1ChannelParameter[0, i].Label;
								Global.ScanSwitchChannelString[0] = Global.ScanSlot1ChannelParameter[0, i].CardNumberStr;
								Global.ScanSwitchChannel[0] = Global.ScanSlot1ChannelParameter[0, i].CardNumber;
								// A SetupFlag of 4 marks a pending request. If the worker is
								// paused, Global.wk1.Resume() is called so the flag can be acted
								// on.
								ThreadWorker1.SetupFlag = 4;
								if (ThreadWorker1.PauseFlag)
									Global.wk1.Resume();
								// Busy-waits on the UI thread while pumping messages, so the form
								// still repaints and handles input. The loop ends only when
								// something else changes SetupFlag from 4; if that never happens
								// the method never returns. Because DoEvents runs other event
								// handlers, they may execute in the middle of this method.
								while (ThreadWorker1.SetupFlag == 4)
								{
									Application.DoEvents();
								}
								// Waits 10 via delay before moving on to the next row.
								delay(10);
							}
						}
					}
					else if (Global.ScanSlot1CardModel[0] == 7)
					{
						// Model 7 always walks 20 rows, with the same cell writing, lock rules and
						// handshake as the model 2 branch. It also sets no range or speed
						// DataSource.
						for (int i = 0; i < 20; i++)
						{
							Slot1dataGridView1.Rows[i].Cells[0].Style.NullValue = Global.ScanSlot1ChannelParameter[0, i].CH_On;
							Slot1dataGridView1.Rows[i].Cells[0].Value = Global.ScanSlot1ChannelParameter[0, i].CH_On;
							Slot1dataGridView1.Rows[i].Cells[1].Style.NullValue = Global.ScanSlot1ChannelParameter[0, i].CardNumberStr;
							Slot1dataGridView1.Rows[i].Cells[2].Style.NullValue = Global.ScanSlot1ChannelParameter[0, i].Label;
							Slot1dataGridView1.Rows[i].Cells[3].Style.NullValue = Global.ScanSlot1ChannelParameter[0, i].FunctionStr;
							Slot1dataGridView1.Rows[i].Cells[4].Style.NullValue = Global.ScanSlot1ChannelParameter[0, i].RangeStr;
							Slot1dataGridView1.Rows[i].Cells[5].Style.NullValue = Global.ScanSlot1ChannelParameter[0, i].SpeedStr;
							Slot1dataGridView1.Rows[i].Cells[7].Style.NullValue = Global.ScanSlot1ChannelParameter[0, i].ScaleEnable;
							Slot1dataGridView1.Rows[i].Cells[7].Value = Global.ScanSlot1ChannelParameter[0, i].ScaleEnable;
							Slot1dataGridView1.Rows[i].Cells[8].Style.NullValue = Global.ScanSlot1ChannelParameter[0, i].MathMValue;
							Slot1dataGridView1.Rows[i].Cells[8].Value = Global.ScanSlot1ChannelParameter[0, i].MathMValue;
							Slot1dataGridView1.Rows[i].Cells[9].Style.NullValue = Global.ScanSlot1ChannelParameter[0, i].MathBValue;
							Slot1dataGridView1.Rows[i].Cells[9].Value = Global.ScanSlot1ChannelParameter[0, i].MathBValue;
							Slot1dataGridView1.Rows[i].Cells[10].Style.NullValue = Global.ScanSlot1ChannelParameter[0, i].MathUnit;
							Slot1dataGridView1.Rows[i].Cells[10].Value = Global.ScanSlot1ChannelParameter[0, i].MathUnit;
							Slot1dataGridView1.Rows[i].Cells[11].Style.NullValue = Global.ScanSlot1ChannelParameter[0, i].AlarmModeStr;
							Slot1dataGridView1.Rows[i].Cells[12].Style.NullValue = Global.ScanSlot1ChannelParameter[0, i].AlarmLowValue;
							Slot1dataGridView1.Rows[i].Cells[12].Value = Global.ScanSlot1ChannelParameter[0, i].AlarmLowValue;
							Slot1dataGridView1.Rows[i].Cells[13].Style.NullValue = Global.ScanSlot1ChannelParameter[0, i].AlarmHighValue;
							Slot1dataGridView1.Rows[i].Cells[13].Value = Global.ScanSlot1ChannelParameter[0, i].AlarmHighValue;
							Slot1dataGridView1.Rows[i].Cells[14].Style.NullValue = Global.ScanSlot1ChannelParameter[0, i].AlarmOutStr;

							if (Global.ScanSlot1ChannelParameter[0, i].ScaleEnable == true)
							{
								Slot1dataGridView1.Rows[i].Cells[8].ReadOnly = false;
								Slot1dataGridView1.Rows[i].Cells[9].ReadOnly = false;
								Slot1dataGridView1.Rows[i].Cells[10].ReadOnly = false;
							}
							else
							{
								Slot1dataGridView1.Rows[i].Cells[8].ReadOnly = true;
								Slot1dataGridView1.Rows[i].Cells[9].ReadOnly = true;
								Slot1dataGridView1.Rows[i].Cells[10].ReadOnly = true;
							}
							switch (Global.ScanSlot1ChannelParameter[0, i].AlarmMode)
							{
								case 0: //NONE
									Slot1dataGridView1.Rows[i].Cells[12].ReadOnly = true;
									Slot1dataGridView1.Rows[i].Cells[13].ReadOnly = true;
									Slot1dataGridView1.Rows[i].Cells[14].ReadOnly = true;
									Slot1dataGridView1.Rows[i].Cells[15].ReadOnly = true;
									break;
								case 1: //INSIDE
									Slot1dataGridView1.Rows[i].Cells[12].ReadOnly = false;
									Slot1dataGridView1.Rows[i].Cells[13].ReadOnly = false;
									Slot1dataGridView1.Rows[i].Cells[14].ReadOnly = false;
									Slot1dataGridView1.Rows[i].Cells[15].ReadOnly = false;
									break;
								case 2: //OUTSIDE
									Slot1dataGridView1.Rows[i].Cells[12].ReadOnly = true;
									Slot1dataGridView1.Rows[i].Cells[13].ReadOnly = false;
									Slot1dataGridView1.Rows[i].Cells[14].ReadOnly = false;
									Slot1dataGridView1.Rows[i].Cells[15].ReadOnly = false;
									break;
								case 3://BOTH
									Slot1dataGridView1.Rows[i].Cells[12].ReadOnly = false;
									Slot1dataGridView1.Rows[i].Cells[13].ReadOnly = true;
									Slot1dataGridView1.Rows[i].Cells[14].ReadOnly = false;
									Slot1dataGridView1.Rows[i].Cells[15].ReadOnly = false;
									break;

								default:
									Slot1dataGridView1.Rows[i].Cells[12].ReadOnly = true;
									Slot1dataGridView1.Rows[i].Cells[13].ReadOnly = true;
									Slot1dataGridView1.Rows[i].Cells[14].ReadOnly = true;
									Slot1dataGridView1.Rows[i].Cells[15].ReadOnly = true;
									break;
							}
							Slot1dataGridView1.Rows[i].Cells[16].Style.NullValue = Global.ScanSlot1ChannelParameter[0, i].Note;
							Slot1dataGridView1.Rows[i].Cells[16].Value = Global.ScanSlot1ChannelParameter[0, i].Note;
							// Same condition as in the model 2 branch: no running scan, no demo
							// mode and Function equal to 1. Each match waits for the worker before
							// the next row is processed.
							if (!Global.ScanStartFlag[0] && (!Global.DemoTest) && (Global.ScanSlot1ChannelParameter[0, i].Function == 1) && (Global.ScanSlot1ChannelParameter[0, i].Function == 1))
							{
								Global.ScanSwitchOnOff[0] = true;
								Global.ScanSwitchChannelLabelString[0] = Global.ScanSlot1ChannelParameter[0, i].Label;
								Global.ScanSwitchChannelString[0] = Global.ScanSlot1ChannelParameter[0, i].CardNumberStr;
								Global.ScanSwitchChannel[0] = Global.ScanSlot1ChannelParameter[0, i].CardNumber;
								ThreadWorker1.SetupFlag = 4;
								if (ThreadWorker1.PauseFlag)
									Global.wk1.Resume();
								while (ThreadWorker1.SetupFlag == 4)
								{
									Application.DoEvents();
								}
								delay(10);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Global.Languare selects the box title: 1 for the traditional Chinese title, 2
				// for the simplified one, and 0 or any other value for the English "ERROR".
				switch (Global.Languare)
				{
					case 1://繁體
						MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
						break;

					case 2://簡體
						MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
						break;

					case 0://英文
					default:
						MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
						break;
				}
				// After the message box closes, FormTopMost is invoked with true and then false.
				// This brings the form above other windows and then clears the top-most state, so
				// it does not stay pinned.
				Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
				Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
			}
		}
        #endregion

    }
}
