/*
 * Sends the stored scan configuration for one instrument, chosen by index, to its VISA
 * message-based session as a series of SCPI commands, taking every setting from the shared Global
 * arrays. Write first sets the session timeout and reads the operation status registers. When bit
 * 11 of the event register is set, it holds the slot 1–3 channel tables in save arrays, resets the
 * instrument with *rst, then writes the tables back and re-sends labels and route closes. It then
 * sets clock, reading format and auto-gain, configures each enabled channel of slots 1–4, and ends
 * by reading the error queue and status registers.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using NationalInstruments.VisaNS;
using System.IO.Ports;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace DAQ_Data_Logger
{
	public partial class Form1 : Form
	{
        public partial class ReadWriteScanParameter
		{
			/// <summary>
			/// Builds and sends the configuration for instrument index and returns n. n is set to 0
			/// and never changed, so outcomes are reported through other channels:
			/// Global.SCPIChannelSetupErrorFlag, Global.StatusToolStripTextChange, the refreshed
			/// status values and message boxes. mbSession, WriteString, str, QueryString and the
			/// save arrays are shared members reused across the whole call, so two calls running at
			/// once would overwrite each other's scratch strings.
			/// </summary>
			public int Write(int index)
			{
				int n = 0;
				// A null resource name means no instrument is bound at this index. The whole
				// command sequence is then skipped, but the timeout assignment after this block
				// still runs.
				if (Global.ResourceName[index] != null)
				{
					// Everything below runs as one unit. The first VISA or parse exception jumps
					// to the catch and abandons all commands not yet sent, which can leave the
					// instrument partly configured. SCPIChannelSetupErrorFlag is not changed on
					// that path.
					try
					{
						// With the clear flag set, a device clear is sent before the first query.
						// This empties the session's pending input and output, so the status
						// replies read next are not mixed with leftovers from earlier traffic.
						if (Global.VisaDeviceClearFlag == true)
						{
							mbSession[index].Clear();
						}
						
						// Timeouts above 3000 ms add their excess onto the setup timeout. For
						// example, VisaSetupTimeOut 10000 and VisaTimeOut 5000 give 10000 + 2000 =
						// 12000 ms. A VisaTimeOut of 2500 gives just 10000. The long setup timeout
						// stays in force until the end of the method restores VisaTimeOut.
						if (Global.VisaTimeOut >= 3000)
						{
							mbSession[index].Timeout = Global.VisaSetupTimeOut + (Global.VisaTimeOut - 3000);
						}
						else
						{
							mbSession[index].Timeout = Global.VisaSetupTimeOut;
						}
						// Both operation registers are read first, the condition register before
						// the event register. A SCPI event register clears when it is read, so the
						// event value seen here covers only events since the last such query.
						Global.StatusOperCondString[index] = mbSession[index].Query(":stat:oper:cond?\n");
						Global.StatusOperEvenString[index] = mbSession[index].Query(":stat:oper?\n");

						// int.Parse accepts the reply's trailing newline because its default style
						// allows trailing white space. A reply that is not an integer throws
						// FormatException, which lands in the catch before any configuration is
						// sent.
						Global.StatusOperCondValue[index] = int.Parse(Global.StatusOperCondString[index]);
						Global.StatusOperEvenValue[index] = int.Parse(Global.StatusOperEvenString[index]);

						// Only bit 11 (value 2048) of the event register decides whether the save,
						// reset and restore sequence runs. When the bit is clear, no *rst is sent
						// and execution goes straight to stage 3 with the instrument's current
						// state.
						if ((Global.StatusOperEvenValue[index] & 2048) != 0)
						{
							// Card model 0x02 saves 32 channel entries and model 0x07 saves 20.
							// Any other model value saves nothing for slot 1, and the matching
							// restore branch after the reset is skipped for the same values.
							if (Global.ScanSlot1CardModel[index] == 0x02)
							{
								for (int i = 0; i < 32; i++)
								{
									// Each entry of this instrument's slot 1 row is placed into
									// ScanSlot1ChParaSave at the same channel position. The
									// restore loop after *rst reads them back from these
									// positions.
									ScanSlot1ChParaSave[i] = Global.ScanSlot1ChannelParameter[
										index,
										i
									];
								}
							}
							else if (Global.ScanSlot1CardModel[index] == 0x07)
							{
								for (int i = 0; i < 20; i++)
								{
									ScanSlot1ChParaSave[i] = Global.ScanSlot1ChannelParameter[
										index,
										i
									];
								}
							}
							// Slot 2 uses the same model-to-count mapping as slot 1: 0x02 gives 32
							// entries and 0x07 gives 20. It has its own save array, so the three
							// slots never overwrite each other's saved entries.
							if (Global.ScanSlot2CardModel[index] == 0x02)
							{
								for (int i = 0; i < 32; i++)
								{
									ScanSlot2ChParaSave[i] = Global.ScanSlot2ChannelParameter[
										index,
										i
									];
								}
							}
							else if (Global.ScanSlot2CardModel[index] == 0x07)
							{
								for (int i = 0; i < 20; i++)
								{
									ScanSlot2ChParaSave[i] = Global.ScanSlot2ChannelParameter[
										index,
										i
									];
								}
							}
							// Slot 3 follows the same rule. A slot whose model is neither 0x02 nor
							// 0x07 is left out of both the save and the restore, and still gets
							// its full per-channel setup later if its TotalChannel is above zero.
							if (Global.ScanSlot3CardModel[index] == 0x02)
							{
								for (int i = 0; i < 32; i++)
								{
									ScanSlot3ChParaSave[i] = Global.ScanSlot3ChannelParameter[
										index,
										i
									];
								}
							}
							else if (Global.ScanSlot3CardModel[index] == 0x07)
							{
								for (int i = 0; i < 20; i++)
								{
									ScanSlot3ChParaSave[i] = Global.ScanSlot3ChannelParameter[
										index,
										i
									];
								}
							}
							// The progress value becomes 1 before the reset, 2 once the reset
							// pause is over, and 3 when general setup begins. It is stored per
							// instrument in Global while this method is still running.
							Global.StatusToolStripTextChange[index] = 1;
							// *rst returns the instrument to its reset defaults. The fixed 500 ms
							// pause (0x1F4) runs before any further command is sent. The restore
							// loops that follow re-send labels and route closes only for Function
							// 1 channels, and the rest of the setup comes from the channel loops
							// further down.
							mbSession[index].Write("*rst\n");
							Thread.Sleep(0x1F4);
							Global.StatusToolStripTextChange[index] = 2;

							// For each saved position, the Global entry is written back from
							// ScanSlot1ChParaSave, overwriting whatever the Global table held at
							// that moment. Only entries with Function 1 cause commands to be sent:
							// a label, then a route close on their CardNumberStr.
							if (Global.ScanSlot1CardModel[index] == 0x02)
							{
								for (int i = 0; i < 32; i++)
								{
									Global.ScanSlot1ChannelParameter[
										index,
										i
									] = ScanSlot1ChParaSave[i];
									if (Global.ScanSlot1ChannelParameter[
										index,
										i
									].Function == 1)
									{
										// Example: Label "Oven" and CardNumberStr "101" produce
										// :rout:chan:lab "Oven",(@101) ending in a carriage
										// return. The route close that follows ends in a line feed
										// instead.
										WriteString = ":rout:chan:lab \"" + Global.ScanSlot1ChannelParameter[
											index,
											i
										].Label + "\",(@" + Global.ScanSlot1ChannelParameter[
											index,
											i
										].CardNumberStr + ")\r";
										mbSession[index].Write(WriteString);
										// :rout:clos closes the relay for that single channel.
										// With several Function 1 channels, each one is closed by
										// its own command, one after another, in channel order.
										mbSession[index].Write(":rout:clos (@" + Global.ScanSlot1ChannelParameter[
												index,
												i
											].CardNumberStr + ")\n");
										// 10 ms pause (0xA) after each route close, so a slot with
										// 32 Function 1 channels adds at least 320 ms of sleeping
										// to the restore.
										Thread.Sleep(0xA);
									}
								}
							}
							else if (Global.ScanSlot1CardModel[index] == 0x07)
							{
								// Restore for a 0x07 card in slot 1 covers positions 0 to 19. It
								// mirrors the 20-entry save above, so the two loops must keep the
								// same count.
								for (int i = 0; i < 20; i++)
								{
									Global.ScanSlot1ChannelParameter[
										index,
										i
									] = ScanSlot1ChParaSave[i];
									if (Global.ScanSlot1ChannelParameter[
										index,
										i
									].Function == 1)
									{
										WriteString = ":rout:chan:lab \"" + Global.ScanSlot1ChannelParameter[
											index,
											i
										].Label + "\",(@" + Global.ScanSlot1ChannelParameter[
											index,
											i
										].CardNumberStr + ")\r";
										mbSession[index].Write(WriteString);
										mbSession[index].Write(":rout:clos (@" + Global.ScanSlot1ChannelParameter[
												index,
												i
											].CardNumberStr + ")\n");
										Thread.Sleep(0xA);
									}
								}
							}
							// Slot 2 restore writes ScanSlot2ChParaSave back into the Global table
							// and re-sends commands for Function 1 channels. The card model is
							// read again here, so it must not change between the save and the
							// restore for the counts to line up.
							if (Global.ScanSlot2CardModel[index] == 0x02)
							{
								for (int i = 0; i < 32; i++)
								{
									Global.ScanSlot2ChannelParameter[
										index,
										i
									] = ScanSlot2ChParaSave[i];
									if (Global.ScanSlot2ChannelParameter[
										index,
										i
									].Function == 1)
									{
										WriteString = ":rout:chan:lab \"" + Global.ScanSlot2ChannelParameter[
											index,
											i
										].Label + "\",(@" + Global.ScanSlot2ChannelParameter[
											index,
											i
										].CardNumberStr + ")\r";
										mbSession[index].Write(WriteString);
										mbSession[index].Write(":rout:clos (@" + Global.ScanSlot2ChannelParameter[
												index,
												i
											].CardNumberStr + ")\n");
										Thread.Sleep(0xA);
									}
								}
							}
							else if (Global.ScanSlot2CardModel[index] == 0x07)
							{
								// 20-entry restore for a 0x07 card in slot 2. It uses the same
								// label then route-close pair with a 10 ms gap per Function 1
								// channel.
								for (int i = 0; i < 20; i++)
								{
									Global.ScanSlot2ChannelParameter[
										index,
										i
									] = ScanSlot2ChParaSave[i];
									if (Global.ScanSlot2ChannelParameter[
										index,
										i
									].Function == 1)
									{
										WriteString = ":rout:chan:lab \"" + Global.ScanSlot2ChannelParameter[
											index,
											i
										].Label + "\",(@" + Global.ScanSlot2ChannelParameter[
											index,
											i
										].CardNumberStr + ")\r";
										mbSession[index].Write(WriteString);
										mbSession[index].Write(":rout:clos (@" + Global.ScanSlot2ChannelParameter[
												index,
												i
											].CardNumberStr + ")\n");
										Thread.Sleep(0xA);
									}
								}
							}
							// Slot 3 restore, the last of the three. After it, progress moves on
							// to stage 3 whether or not the reset ran.
							if (Global.ScanSlot3CardModel[index] == 0x02)
							{
								for (int i = 0; i < 32; i++)
								{
									Global.ScanSlot3ChannelParameter[
										index,
										i
									] = ScanSlot3ChParaSave[i];
									if (Global.ScanSlot3ChannelParameter[
										index,
										i
									].Function == 1)
									{
										WriteString = ":rout:chan:lab \"" + Global.ScanSlot3ChannelParameter[
											index,
											i
										].Label + "\",(@" + Global.ScanSlot3ChannelParameter[
											index,
											i
										].CardNumberStr + ")\r";
										mbSession[index].Write(WriteString);
										mbSession[index].Write(":rout:clos (@" + Global.ScanSlot3ChannelParameter[
												index,
												i
											].CardNumberStr + ")\n");
										Thread.Sleep(0xA);
									}
								}
							}
							else if (Global.ScanSlot3CardModel[index] == 0x07)
							{
								// Slot 3 restore for a 0x07 card. Each position is reinstated
								// before its Function is tested, so the test sees the saved value.
								for (int i = 0; i < 20; i++)
								{
									Global.ScanSlot3ChannelParameter[
										index,
										i
									] = ScanSlot3ChParaSave[i];
									if (Global.ScanSlot3ChannelParameter[
										index,
										i
									].Function == 1)
									{
										WriteString = ":rout:chan:lab \"" + Global.ScanSlot3ChannelParameter[
											index,
											i
										].Label + "\",(@" + Global.ScanSlot3ChannelParameter[
											index,
											i
										].CardNumberStr + ")\r";
										mbSession[index].Write(WriteString);
										mbSession[index].Write(":rout:clos (@" + Global.ScanSlot3ChannelParameter[
												index,
												i
											].CardNumberStr + ")\n");
										Thread.Sleep(0xA);
									}
								}
							}
						}
						// Stage 3 is reached on both paths, with or without *rst. From here on the
						// same general setup is sent on every call that gets this far.
						Global.StatusToolStripTextChange[index] = 3;
						// The current instant is stored once and both the time and date commands
						// read from it. This keeps the two commands consistent even if the clock
						// passes midnight between them.
						Global.CurrentTime[index] = DateTime.Now;
						// Fields are written as plain integers without zero padding. For example,
						// 9:05:07 and 250 ms produce :syst:time 9,5,7.250.
						str = ":syst:time " + Global.CurrentTime[
							index
						].Hour.ToString() + "," + Global.CurrentTime[index].Minute.ToString() + "," + Global.CurrentTime[index].Second.ToString() + "." + Global.CurrentTime[index].Millisecond.ToString() + "\n";
						mbSession[index].Write(str);
						// The date command takes year, month and day, comma-separated, from the
						// same stored instant.
						str = ":syst:date " + Global.CurrentTime[
							index
						].Year.ToString() + "," + Global.CurrentTime[index].Month.ToString() + "," + Global.CurrentTime[index].Day.ToString() + "\n";
						mbSession[index].Write(str);
						// A 10 ms pause after setting the clock, before the reading-format
						// commands.
						Thread.Sleep(0xA);
						// These turn on the alarm, channel and time fields in each returned
						// reading, and the unit field a few commands later. Code that parses
						// readings from this instrument depends on that field layout.
						mbSession[index].Write(":form:read:alar on\n");
						mbSession[index].Write(":form:read:chan on\n");
						mbSession[index].Write(":form:read:time on\n");
						// SCPITimeFormatMode false selects relative time stamps, and true selects
						// absolute ones.
						if (!Global.SCPITimeFormatMode[index])
						{
							mbSession[index].Write(":form:read:time:type rel\n");
						}
						else
						{
							mbSession[index].Write(":form:read:time:type abs\n");
						}
						mbSession[index].Write(":form:read:unit on\n");
						// The alarm output is set to latched mode with negative slope. This is
						// sent unconditionally, before any per-channel alarm settings.
						mbSession[index].Write(":outp:alar:mode latc\n");
						mbSession[index].Write(":outp:alar:slop neg\n");
						// The setup error flag is cleared here and set again only by the
						// error-queue check near the end. An exception after this point leaves it
						// false.
						Global.SCPIChannelSetupErrorFlag[index] = false;
						// Auto-gain disabled sends 0. Otherwise AutoGainUseSpeed picks a fixed
						// value from the table below.
						if (!Global.AutoGainEnable[index])
						{
							mbSession[index].Write(":rout:loop:gain:auto 0\n");
						}
						else
						{
							// The mapping is 0→5, 1→20, 2→60, 3→100 and 4→400. Any other value,
							// such as 7 or −1, falls to the default and sends 60, the same as
							// speed 2.
							switch (Global.AutoGainUseSpeed[index])
							{
								case 0:
								{
									mbSession[index].Write(":rout:loop:gain:auto 5\n");
									break;
								}
								case 1:
								{
									mbSession[index].Write(":rout:loop:gain:auto 20\n");
									break;
								}
								case 2:
								{
									mbSession[index].Write(":rout:loop:gain:auto 60\n");
									break;
								}
								case 3:
								{
									mbSession[index].Write(":rout:loop:gain:auto 100\n");
									break;
								}
								case 4:
								{
									mbSession[index].Write(":rout:loop:gain:auto 400\n");
									break;
								}
								default:
								{
									mbSession[index].Write(":rout:loop:gain:auto 60\n");
									break;
								}
							}
						}
						// The channel-enable list is built by a helper for this instrument. A null
						// result means nothing is sent; it does not stop the rest of the setup.
						WriteString = ReturnSCPICHEnableString(index);
						if (WriteString != null)
						{
							mbSession[index].Write(WriteString);
						}

						// Slot 1 channels are walked from position 0 to ScanSlot1TotalChannel − 1.
						// Each position sleeps 1 ms even when the channel is off, so 32 positions
						// add at least 32 ms.
						if (Global.ScanSlot1TotalChannel[index] > 0)
						{
							for (int ch = 0; ch < Global.ScanSlot1TotalChannel[index]; ch++)
							{
								Thread.Sleep(1);
								// Channels with CH_On false get no commands at all, not even a
								// disable. They keep whatever state the instrument already holds
								// for them.
								if (Global.ScanSlot1ChannelParameter[index, ch].CH_On == true)
								{
									// This label command uses CardNumber, while the restore path
									// and every helper below use CardNumberStr. Both must address
									// the same channel for the label to land on the configured
									// channel.
									WriteString = ":rout:chan:lab \"" + Global.ScanSlot1ChannelParameter[
										index,
										ch
									].Label + "\",(@" + Global.ScanSlot1ChannelParameter[
										index,
										ch
									].CardNumber + ")\r";
									mbSession[index].Write(WriteString);
									// The function command's extra arguments depend on Function.
									// Function 10 passes TempType, Function 12 passes the three
									// strain sense settings, and every other function passes
									// zeros.
									if (Global.ScanSlot1ChannelParameter[
										index,
										ch
									].Function == 10)
									{
										WriteString = ReturnSCPIFunctionString(Global.ScanSlot1ChannelParameter[
											index,
											ch
										].Function, Global.ScanSlot1ChannelParameter[
											index,
											ch
										].TempType, 0, 0, Global.ScanSlot1ChannelParameter[
											index,
											ch
										].CardNumberStr, false);
									}
									else if (Global.ScanSlot1ChannelParameter[
										index,
										ch
									].Function == 12)
									{
										WriteString = ReturnSCPIFunctionString(Global.ScanSlot1ChannelParameter[
											index,
											ch
										].Function, Global.ScanSlot1ChannelParameter[
											index,
											ch
										].StrainSenseMethod, Global.ScanSlot1ChannelParameter[
											index,
											ch
										].StrainSenseConfig, Global.ScanSlot1ChannelParameter[
											index,
											ch
										].StrainSenseType, Global.ScanSlot1ChannelParameter[
											index,
											ch
										].CardNumberStr, false);
									}
									else
									{
										WriteString = ReturnSCPIFunctionString(Global.ScanSlot1ChannelParameter[
											index,
											ch
										].Function, 0, 0, 0, Global.ScanSlot1ChannelParameter[
											index,
											ch
										].CardNumberStr, false);
									}
									// Every helper below follows one rule: a null return means
									// "nothing to send" and is skipped, so a helper can suppress a
									// command that does not apply to the channel's function.
									if (WriteString != null)
									{
										mbSession[index].Write(WriteString);
									}
									// The function command is sent first, then range, speed,
									// auto-zero, input resistance and trigger delay. Range, speed,
									// auto-zero and input resistance receive Function, so each
									// helper can tailor or suppress its command for that function.
									WriteString = ReturnSCPIRangeString(Global.ScanSlot1ChannelParameter[
										index,
										ch
									].Function, Global.ScanSlot1ChannelParameter[
										index,
										ch
									].Range, Global.ScanSlot1ChannelParameter[
										index,
										ch
									].CardNumberStr, false);
									if (WriteString != null)
									{
										mbSession[index].Write(WriteString);
									}
									WriteString = ReturnSCPISpeedString(Global.ScanSlot1ChannelParameter[
										index,
										ch
									].Function, Global.ScanSlot1ChannelParameter[
										index,
										ch
									].Speed, Global.ScanSlot1ChannelParameter[
										index,
										ch
									].CardNumberStr, false);
									if (WriteString != null)
									{
										mbSession[index].Write(WriteString);
									}
									WriteString = ReturnSCPIAutoZeroString(Global.ScanSlot1ChannelParameter[
										index,
										ch
									].Function, Global.ScanSlot1ChannelParameter[
										index,
										ch
									].AutoZeroEnable, Global.ScanSlot1ChannelParameter[
										index,
										ch
									].CardNumberStr, false);
									if (WriteString != null)
									{
										mbSession[index].Write(WriteString);
									}
									WriteString = ReturnSCPIInputRString(Global.ScanSlot1ChannelParameter[
										index,
										ch
									].Function, Global.ScanSlot1ChannelParameter[
										index,
										ch
									].InputR, Global.ScanSlot1ChannelParameter[
										index,
										ch
									].CardNumberStr, false);
									if (WriteString != null)
									{
										mbSession[index].Write(WriteString);
									}
									// Trigger delay is the one setting in this group built from
									// TrigDelayAuto and TrigDelay rather than Function. It is
									// therefore sent for every enabled channel whenever the helper
									// returns non-null.
									WriteString = ReturnSCPITrigDelayString(Global.ScanSlot1ChannelParameter[
										index,
										ch
									].TrigDelayAuto, Global.ScanSlot1ChannelParameter[
										index,
										ch
									].TrigDelay, Global.ScanSlot1ChannelParameter[
										index,
										ch
									].CardNumberStr, false);
									if (WriteString != null)
									{
										mbSession[index].Write(WriteString);
									}
									// With averaging enabled, count, method and window are sent
									// before the enable. With it disabled, no averaging command is
									// sent, so the instrument's existing averaging state for that
									// channel stays.
									if (Global.ScanSlot1ChannelParameter[
										index,
										ch
									].AverageEnable == true)
									{
										WriteString = ReturnSCPIAverageCountString(Global.ScanSlot1ChannelParameter[
											index,
											ch
										].AverageCount, Global.ScanSlot1ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										WriteString = ReturnSCPIAverageMethodString(Global.ScanSlot1ChannelParameter[
											index,
											ch
										].AverageMethod, Global.ScanSlot1ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										WriteString = ReturnSCPIAverageWindowString(Global.ScanSlot1ChannelParameter[
											index,
											ch
										].AverageWindow, Global.ScanSlot1ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										WriteString = ReturnSCPIAverageEnableString(Global.ScanSlot1ChannelParameter[
											index,
											ch
										].AverageEnable, Global.ScanSlot1ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
									}

									// Only Function 10 channels get the temperature unit and
									// sensor commands. Only Function 12 channels get the strain
									// commands. Other functions skip both blocks.
									if (Global.ScanSlot1ChannelParameter[
										index,
										ch
									].Function == 10)
									{
										WriteString = ReturnSCPITempUnitString(Global.ScanSlot1ChannelParameter[
											index,
											ch
										].TempUnit, Global.ScanSlot1ChannelParameter[
											index,
											ch
										].CardNumberStr);

										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										// TempType selects the sensor branch. 0 uses sensor type
										// and simulation, 1 and 2 are the RTD branch with first
										// argument 0 or 1, and 3 and 4 are the thermistor branch
										// with 0 or 1. Any other value sends only the unit.
										switch (Global.ScanSlot1ChannelParameter[index, ch].TempType)
										{
											case 0:
											{
												WriteString = ReturnSCPISensorTypeString(Global.ScanSlot1ChannelParameter[
													index,
													ch
												].SensorType, Global.ScanSlot1ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												// With the debug flag set, SimMethod is forced to 1
												// in the Global table itself. The change persists
												// after this call and is seen by any later reader of
												// the entry.
												if (Global.ReadSlotTemperatureDebugFlag[index] == true)
												{
													Global.ScanSlot1ChannelParameter[index, ch].SimMethod = 1;
												}
												WriteString = ReturnSCPITCOSimulatedString(Global.ScanSlot1ChannelParameter[
													index,
													ch
												].SimMethod, Global.ScanSlot1ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												// The fixed simulated value is sent only when
												// SimMethod is 1. In debug mode that value is first
												// overwritten with 0.0 in the Global table.
												if (Global.ScanSlot1ChannelParameter[index, ch].SimMethod == 1)
												{
													if (Global.ReadSlotTemperatureDebugFlag[index] == true)
													{
														Global.ScanSlot1ChannelParameter[
															index,
															ch
														].SimValue = 0.0;
													}
													WriteString = ReturnSCPITCOSimulatedFixString(Global.ScanSlot1ChannelParameter[index, ch].SimValue, Global.ScanSlot1ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
												}
												break;
											}
											case 1:
											{
												WriteString = ReturnSCPIRTDTypeString(0, Global.ScanSlot1ChannelParameter[
													index,
													ch
												].RTDType, Global.ScanSlot1ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												// RTDType 5 is the only type that also sends four
												// user coefficients, in the order R0, alpha, beta,
												// delta. Other RTD types send just the type command.
												if (Global.ScanSlot1ChannelParameter[index, ch].RTDType == 5)
												{
													WriteString = ReturnSCPIRTDUserR0ValueString(0, Global.ScanSlot1ChannelParameter[
														index,
														ch
													].RTDR0Value, Global.ScanSlot1ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
													WriteString = ReturnSCPIRTDUserAlphaValueString(0, Global.ScanSlot1ChannelParameter[
														index,
														ch
													].UserRTDAlpha, Global.ScanSlot1ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
													WriteString = ReturnSCPIRTDUserBetaValueString(0, Global.ScanSlot1ChannelParameter[
														index,
														ch
													].UserRTDBeta, Global.ScanSlot1ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
													WriteString = ReturnSCPIRTDUserDeltaValueString(0, Global.ScanSlot1ChannelParameter[
														index,
														ch
													].UserRTDDelta, Global.ScanSlot1ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
												}
												break;
											}
											case 2:
											{
												// Same RTD sequence as TempType 1, but every helper
												// receives 1 instead of 0 as its first argument, so
												// each command is built for the other variant.
												WriteString = ReturnSCPIRTDTypeString(1, Global.ScanSlot1ChannelParameter[
													index,
													ch
												].RTDType, Global.ScanSlot1ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												if (Global.ScanSlot1ChannelParameter[index, ch].RTDType == 5)
												{
													WriteString = ReturnSCPIRTDUserR0ValueString(1, Global.ScanSlot1ChannelParameter[
														index,
														ch
													].RTDR0Value, Global.ScanSlot1ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
													WriteString = ReturnSCPIRTDUserAlphaValueString(1, Global.ScanSlot1ChannelParameter[
														index,
														ch
													].UserRTDAlpha, Global.ScanSlot1ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
													WriteString = ReturnSCPIRTDUserBetaValueString(1, Global.ScanSlot1ChannelParameter[
														index,
														ch
													].UserRTDBeta, Global.ScanSlot1ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
													WriteString = ReturnSCPIRTDUserDeltaValueString(1, Global.ScanSlot1ChannelParameter[
														index,
														ch
													].UserRTDDelta, Global.ScanSlot1ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
												}
												break;
											}
											case 3:
											{
												WriteString = ReturnSCPITHEMTypeString(0, Global.ScanSlot1ChannelParameter[
													index,
													ch
												].ThermType, Global.ScanSlot1ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												// ThermType 3 is the only thermistor type that also
												// sends user coefficients A, B and C, in that order.
												if (Global.ScanSlot1ChannelParameter[index, ch].ThermType == 3)
												{
													WriteString = ReturnSCPITHEMUserAValueString(0, Global.ScanSlot1ChannelParameter[
														index,
														ch
													].ThermUserA, Global.ScanSlot1ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
													WriteString = ReturnSCPITHEMUserBValueString(0, Global.ScanSlot1ChannelParameter[
														index,
														ch
													].ThermUserB, Global.ScanSlot1ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
													WriteString = ReturnSCPITHEMUserCValueString(0, Global.ScanSlot1ChannelParameter[
														index,
														ch
													].ThermUserC, Global.ScanSlot1ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
												}
												break;
											}
											case 4:
											{
												// Thermistor branch for TempType 4: identical to
												// TempType 3, with 1 passed as the first argument to
												// each helper.
												WriteString = ReturnSCPITHEMTypeString(1, Global.ScanSlot1ChannelParameter[
													index,
													ch
												].ThermType, Global.ScanSlot1ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												if (Global.ScanSlot1ChannelParameter[index, ch].ThermType == 3)
												{
													WriteString = ReturnSCPITHEMUserAValueString(1, Global.ScanSlot1ChannelParameter[
														index,
														ch
													].ThermUserA, Global.ScanSlot1ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
													WriteString = ReturnSCPITHEMUserBValueString(1, Global.ScanSlot1ChannelParameter[
														index,
														ch
													].ThermUserB, Global.ScanSlot1ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
													WriteString = ReturnSCPITHEMUserCValueString(1, Global.ScanSlot1ChannelParameter[
														index,
														ch
													].ThermUserC, Global.ScanSlot1ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
												}
												break;
											}
										}
									}
									else if (Global.ScanSlot1ChannelParameter[
										index,
										ch
									].Function == 12)
									{
										// The gage factor is sent for every Function 12 channel.
										// StrainSenseMethod then adds either the excitation
										// settings (method 0) or the gage resistance (method 1).
										// Other method values send nothing further.
										WriteString = ReturnSCPIStrainGageFactorString(Global.ScanSlot1ChannelParameter[
											index,
											ch
										].StrainGageFactor, Global.ScanSlot1ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										switch (Global.ScanSlot1ChannelParameter[index, ch].StrainSenseMethod)
										{
											case 0:
											{
												// Method 0 sends excitation type, then excitation
												// voltage. The Poisson ratio follows only when
												// StrainSenseType is above 0, so type 0 never sends
												// it.
												WriteString = ReturnSCPIStrainExciTypeString(Global.ScanSlot1ChannelParameter[
													index,
													ch
												].StrainBridgeRefVoltageMethod, Global.ScanSlot1ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												
												WriteString = ReturnSCPIStrainExciVoltString(Global.ScanSlot1ChannelParameter[
													index,
													ch
												].StrainBridgeRefVoltage, Global.ScanSlot1ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												if (Global.ScanSlot1ChannelParameter[index, ch].StrainSenseType > 0)
												{
													WriteString = ReturnSCPIStrainPoissonString(Global.ScanSlot1ChannelParameter[
														index,
														ch
													].StrainPoissonRatio, Global.ScanSlot1ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
												}
												break;
											}
											case 1:
											{
												// Method 1 sends only the gage resistance, with no
												// excitation or Poisson commands.
												WriteString = ReturnSCPIStrainGageOhmsString(Global.ScanSlot1ChannelParameter[
													index,
													ch
												].StrainGageOhms, Global.ScanSlot1ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												break;
											}
										}
									}

									// Scaling, when enabled, sends function 0, gain M, offset B,
									// the enable, unit status on, then the unit string. Gain and
									// offset go out before the enable, and the unit after it.
									if (Global.ScanSlot1ChannelParameter[
										index,
										ch
									].ScaleEnable == true)
									{
										// The scale function argument is the constant 0 for every
										// channel and every slot in this method.
										WriteString = ReturnSCPIScaleFuncString(0, Global.ScanSlot1ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										WriteString = ReturnSCPIScaleGainString(Global.ScanSlot1ChannelParameter[
											index,
											ch
										].MathMValue, Global.ScanSlot1ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										WriteString = ReturnSCPIScaleOffsetString(Global.ScanSlot1ChannelParameter[
											index,
											ch
										].MathBValue, Global.ScanSlot1ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										WriteString = ReturnSCPIScaleEnableString(Global.ScanSlot1ChannelParameter[
											index,
											ch
										].ScaleEnable, Global.ScanSlot1ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										WriteString = ReturnSCPIScaleUnitStatusString(true, Global.ScanSlot1ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										WriteString = ReturnSCPIScaleUnitString(Global.ScanSlot1ChannelParameter[
											index,
											ch
										].MathUnit, Global.ScanSlot1ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
									}

									// AlarmMode above 0 first sends the output line and both limit
									// values. It then enables the limits by mode: 1 enables low
									// and high, 2 high only, 3 low only, and anything higher
									// disables both.
									if (Global.ScanSlot1ChannelParameter[
										index,
										ch
									].AlarmMode > 0)
									{
										WriteString = ReturnSCPIAlarmOutString(Global.ScanSlot1ChannelParameter[
											index,
											ch
										].AlarmOut, Global.ScanSlot1ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										WriteString = ReturnSCPIAlarmLowValueString(Global.ScanSlot1ChannelParameter[
											index,
											ch
										].AlarmLowValue, Global.ScanSlot1ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										WriteString = ReturnSCPIAlarmHighValueString(Global.ScanSlot1ChannelParameter[
											index,
											ch
										].AlarmHighValue, Global.ScanSlot1ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										// Example: AlarmMode 3 sends the low enable with true and
										// the high enable with false, so only the low limit is
										// active. Both limit values were still sent above.
										switch (Global.ScanSlot1ChannelParameter[index, ch].AlarmMode)
										{
											case 1:
											{
												WriteString = ReturnSCPIAlarmLowEnableString(true, Global.ScanSlot1ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												WriteString = ReturnSCPIAlarmHighEnableString(true, Global.ScanSlot1ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												break;
											}
											case 2:
											{
												WriteString = ReturnSCPIAlarmLowEnableString(false, Global.ScanSlot1ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												WriteString = ReturnSCPIAlarmHighEnableString(true, Global.ScanSlot1ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												break;
											}
											case 3:
											{
												WriteString = ReturnSCPIAlarmLowEnableString(true, Global.ScanSlot1ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												WriteString = ReturnSCPIAlarmHighEnableString(false, Global.ScanSlot1ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												break;
											}
											default:
											{
												WriteString = ReturnSCPIAlarmLowEnableString(false, Global.ScanSlot1ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												WriteString = ReturnSCPIAlarmHighEnableString(false, Global.ScanSlot1ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												break;
											}
										}
									}
									else
									{
										// AlarmMode 0 or below disables both limits without
										// sending any limit values or output selection. A channel
										// switched from alarm to no alarm therefore keeps its old
										// limit values on the instrument.
										WriteString = ReturnSCPIAlarmLowEnableString(false, Global.ScanSlot1ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										WriteString = ReturnSCPIAlarmHighEnableString(false, Global.ScanSlot1ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
									}
								}
							}
						}

						// Slot 2 repeats the slot 1 channel sequence step for step against
						// ScanSlot2ChannelParameter. Changing the command order in one slot loop
						// requires the same change in the others to keep the slots configured
						// alike.
						if (Global.ScanSlot2TotalChannel[index] > 0)
						{
							for (int ch = 0; ch < Global.ScanSlot2TotalChannel[index]; ch++)
							{
								Thread.Sleep(1);
								// As in slot 1, a disabled channel is passed over silently after
								// its 1 ms sleep.
								if (Global.ScanSlot2ChannelParameter[index, ch].CH_On == true)
								{
									WriteString = ":rout:chan:lab \"" + Global.ScanSlot2ChannelParameter[
										index,
										ch
									].Label + "\",(@" + Global.ScanSlot2ChannelParameter[
										index,
										ch
									].CardNumber + ")\r";
									mbSession[index].Write(WriteString);
									if (Global.ScanSlot2ChannelParameter[
										index,
										ch
									].Function == 10)
									{
										// A Function 10 slot 2 channel passes TempType as the
										// second argument. The third and fourth arguments are zero
										// because they are used only for strain.
										WriteString = ReturnSCPIFunctionString(Global.ScanSlot2ChannelParameter[
											index,
											ch
										].Function, Global.ScanSlot2ChannelParameter[
											index,
											ch
										].TempType, 0, 0, Global.ScanSlot2ChannelParameter[
											index,
											ch
										].CardNumberStr, false);
									}
									else if (Global.ScanSlot2ChannelParameter[
										index,
										ch
									].Function == 12)
									{
										// For Function 12, method, configuration and type are
										// passed in that order as the three extra arguments.
										WriteString = ReturnSCPIFunctionString(Global.ScanSlot2ChannelParameter[
											index,
											ch
										].Function, Global.ScanSlot2ChannelParameter[
											index,
											ch
										].StrainSenseMethod, Global.ScanSlot2ChannelParameter[
											index,
											ch
										].StrainSenseConfig, Global.ScanSlot2ChannelParameter[
											index,
											ch
										].StrainSenseType, Global.ScanSlot2ChannelParameter[
											index,
											ch
										].CardNumberStr, false);
									}
									else
									{
										WriteString = ReturnSCPIFunctionString(Global.ScanSlot2ChannelParameter[
											index,
											ch
										].Function, 0, 0, 0, Global.ScanSlot2ChannelParameter[
											index,
											ch
										].CardNumberStr, false);
									}
									if (WriteString != null)
									{
										mbSession[index].Write(WriteString);
									}
									WriteString = ReturnSCPIRangeString(Global.ScanSlot2ChannelParameter[
										index,
										ch
									].Function, Global.ScanSlot2ChannelParameter[
										index,
										ch
									].Range, Global.ScanSlot2ChannelParameter[
										index,
										ch
									].CardNumberStr, false);
									if (WriteString != null)
									{
										mbSession[index].Write(WriteString);
									}
									WriteString = ReturnSCPISpeedString(Global.ScanSlot2ChannelParameter[
										index,
										ch
									].Function, Global.ScanSlot2ChannelParameter[
										index,
										ch
									].Speed, Global.ScanSlot2ChannelParameter[
										index,
										ch
									].CardNumberStr, false);
									if (WriteString != null)
									{
										mbSession[index].Write(WriteString);
									}
									WriteString = ReturnSCPIAutoZeroString(Global.ScanSlot2ChannelParameter[
										index,
										ch
									].Function, Global.ScanSlot2ChannelParameter[
										index,
										ch
									].AutoZeroEnable, Global.ScanSlot2ChannelParameter[
										index,
										ch
									].CardNumberStr, false);
									if (WriteString != null)
									{
										mbSession[index].Write(WriteString);
									}
									WriteString = ReturnSCPIInputRString(Global.ScanSlot2ChannelParameter[
										index,
										ch
									].Function, Global.ScanSlot2ChannelParameter[
										index,
										ch
									].InputR, Global.ScanSlot2ChannelParameter[
										index,
										ch
									].CardNumberStr, false);
									if (WriteString != null)
									{
										mbSession[index].Write(WriteString);
									}
									WriteString = ReturnSCPITrigDelayString(Global.ScanSlot2ChannelParameter[
										index,
										ch
									].TrigDelayAuto, Global.ScanSlot2ChannelParameter[
										index,
										ch
									].TrigDelay, Global.ScanSlot2ChannelParameter[
										index,
										ch
									].CardNumberStr, false);
									if (WriteString != null)
									{
										mbSession[index].Write(WriteString);
									}
									// Averaging for slot 2 sends count, method, window, then
									// enable, the same four-step order as slot 1.
									if (Global.ScanSlot2ChannelParameter[
										index,
										ch
									].AverageEnable == true)
									{
										WriteString = ReturnSCPIAverageCountString(Global.ScanSlot2ChannelParameter[
											index,
											ch
										].AverageCount, Global.ScanSlot2ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										WriteString = ReturnSCPIAverageMethodString(Global.ScanSlot2ChannelParameter[
											index,
											ch
										].AverageMethod, Global.ScanSlot2ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										WriteString = ReturnSCPIAverageWindowString(Global.ScanSlot2ChannelParameter[
											index,
											ch
										].AverageWindow, Global.ScanSlot2ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										WriteString = ReturnSCPIAverageEnableString(Global.ScanSlot2ChannelParameter[
											index,
											ch
										].AverageEnable, Global.ScanSlot2ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
									}

									// Temperature settings for slot 2. The unit goes out before
									// the sensor-specific commands.
									if (Global.ScanSlot2ChannelParameter[
										index,
										ch
									].Function == 10)
									{
										WriteString = ReturnSCPITempUnitString(Global.ScanSlot2ChannelParameter[
											index,
											ch
										].TempUnit, Global.ScanSlot2ChannelParameter[
											index,
											ch
										].CardNumberStr);

										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										switch (Global.ScanSlot2ChannelParameter[index, ch].TempType)
										{
											case 0:
											{
												WriteString = ReturnSCPISensorTypeString(Global.ScanSlot2ChannelParameter[
													index,
													ch
												].SensorType, Global.ScanSlot2ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												// The debug flag rewrites the slot 2 entry's
												// SimMethod just as it does for slot 1, so the flag
												// affects simulated readings on every slot it
												// reaches.
												if (Global.ReadSlotTemperatureDebugFlag[index] == true)
												{
													Global.ScanSlot2ChannelParameter[index, ch].SimMethod = 1;
												}
												WriteString = ReturnSCPITCOSimulatedString(Global.ScanSlot2ChannelParameter[
													index,
													ch
												].SimMethod, Global.ScanSlot2ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												if (Global.ScanSlot2ChannelParameter[index, ch].SimMethod == 1)
												{
													if (Global.ReadSlotTemperatureDebugFlag[index] == true)
													{
														Global.ScanSlot2ChannelParameter[
															index,
															ch
														].SimValue = 0.0;
													}
													WriteString = ReturnSCPITCOSimulatedFixString(Global.ScanSlot2ChannelParameter[index, ch].SimValue, Global.ScanSlot2ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
												}
												break;
											}
											case 1:
											{
												WriteString = ReturnSCPIRTDTypeString(0, Global.ScanSlot2ChannelParameter[
													index,
													ch
												].RTDType, Global.ScanSlot2ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												// A user-defined RTD in slot 2 (type 5) sends R0 and
												// the three coefficients after the type.
												if (Global.ScanSlot2ChannelParameter[index, ch].RTDType == 5)
												{
													WriteString = ReturnSCPIRTDUserR0ValueString(0, Global.ScanSlot2ChannelParameter[
														index,
														ch
													].RTDR0Value, Global.ScanSlot2ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
													WriteString = ReturnSCPIRTDUserAlphaValueString(0, Global.ScanSlot2ChannelParameter[
														index,
														ch
													].UserRTDAlpha, Global.ScanSlot2ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
													WriteString = ReturnSCPIRTDUserBetaValueString(0, Global.ScanSlot2ChannelParameter[
														index,
														ch
													].UserRTDBeta, Global.ScanSlot2ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
													WriteString = ReturnSCPIRTDUserDeltaValueString(0, Global.ScanSlot2ChannelParameter[
														index,
														ch
													].UserRTDDelta, Global.ScanSlot2ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
												}
												break;
											}
											case 2:
											{
												WriteString = ReturnSCPIRTDTypeString(1, Global.ScanSlot2ChannelParameter[
													index,
													ch
												].RTDType, Global.ScanSlot2ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												if (Global.ScanSlot2ChannelParameter[index, ch].RTDType == 5)
												{
													WriteString = ReturnSCPIRTDUserR0ValueString(1, Global.ScanSlot2ChannelParameter[
														index,
														ch
													].RTDR0Value, Global.ScanSlot2ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
													WriteString = ReturnSCPIRTDUserAlphaValueString(1, Global.ScanSlot2ChannelParameter[
														index,
														ch
													].UserRTDAlpha, Global.ScanSlot2ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
													WriteString = ReturnSCPIRTDUserBetaValueString(1, Global.ScanSlot2ChannelParameter[
														index,
														ch
													].UserRTDBeta, Global.ScanSlot2ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
													WriteString = ReturnSCPIRTDUserDeltaValueString(1, Global.ScanSlot2ChannelParameter[
														index,
														ch
													].UserRTDDelta, Global.ScanSlot2ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
												}
												break;
											}
											case 3:
											{
												WriteString = ReturnSCPITHEMTypeString(0, Global.ScanSlot2ChannelParameter[
													index,
													ch
												].ThermType, Global.ScanSlot2ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												// A user thermistor in slot 2 (type 3) sends A, B
												// and C after the type.
												if (Global.ScanSlot2ChannelParameter[index, ch].ThermType == 3)
												{
													WriteString = ReturnSCPITHEMUserAValueString(0, Global.ScanSlot2ChannelParameter[
														index,
														ch
													].ThermUserA, Global.ScanSlot2ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
													WriteString = ReturnSCPITHEMUserBValueString(0, Global.ScanSlot2ChannelParameter[
														index,
														ch
													].ThermUserB, Global.ScanSlot2ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
													WriteString = ReturnSCPITHEMUserCValueString(0, Global.ScanSlot2ChannelParameter[
														index,
														ch
													].ThermUserC, Global.ScanSlot2ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
												}
												break;
											}
											case 4:
											{
												WriteString = ReturnSCPITHEMTypeString(1, Global.ScanSlot2ChannelParameter[
													index,
													ch
												].ThermType, Global.ScanSlot2ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												if (Global.ScanSlot2ChannelParameter[index, ch].ThermType == 3)
												{
													WriteString = ReturnSCPITHEMUserAValueString(1, Global.ScanSlot2ChannelParameter[
														index,
														ch
													].ThermUserA, Global.ScanSlot2ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
													WriteString = ReturnSCPITHEMUserBValueString(1, Global.ScanSlot2ChannelParameter[
														index,
														ch
													].ThermUserB, Global.ScanSlot2ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
													WriteString = ReturnSCPITHEMUserCValueString(1, Global.ScanSlot2ChannelParameter[
														index,
														ch
													].ThermUserC, Global.ScanSlot2ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
												}
												break;
											}
										}
									}
									else if (Global.ScanSlot2ChannelParameter[
										index,
										ch
									].Function == 12)
									{
										WriteString = ReturnSCPIStrainGageFactorString(Global.ScanSlot2ChannelParameter[
											index,
											ch
										].StrainGageFactor, Global.ScanSlot2ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										switch (Global.ScanSlot2ChannelParameter[index, ch].StrainSenseMethod)
										{
											case 0:
											{
												WriteString = ReturnSCPIStrainExciTypeString(Global.ScanSlot2ChannelParameter[
													index,
													ch
												].StrainBridgeRefVoltageMethod, Global.ScanSlot2ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												WriteString = ReturnSCPIStrainExciVoltString(Global.ScanSlot2ChannelParameter[
													index,
													ch
												].StrainBridgeRefVoltage, Global.ScanSlot2ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												// Slot 2 strain with method 0 sends the Poisson
												// ratio only for sense types above 0.
												if (Global.ScanSlot2ChannelParameter[index, ch].StrainSenseType > 0)
												{
													WriteString = ReturnSCPIStrainPoissonString(Global.ScanSlot2ChannelParameter[
														index,
														ch
													].StrainPoissonRatio, Global.ScanSlot2ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
												}
												break;
											}
											case 1:
											{
												WriteString = ReturnSCPIStrainGageOhmsString(Global.ScanSlot2ChannelParameter[
													index,
													ch
												].StrainGageOhms, Global.ScanSlot2ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												break;
											}
										}
									}

									// Slot 2 scaling follows the same six-command order, with the
									// enable after gain and offset.
									if (Global.ScanSlot2ChannelParameter[
										index,
										ch
									].ScaleEnable == true)
									{
										WriteString = ReturnSCPIScaleFuncString(0, Global.ScanSlot2ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										WriteString = ReturnSCPIScaleGainString(Global.ScanSlot2ChannelParameter[
											index,
											ch
										].MathMValue, Global.ScanSlot2ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										WriteString = ReturnSCPIScaleOffsetString(Global.ScanSlot2ChannelParameter[
											index,
											ch
										].MathBValue, Global.ScanSlot2ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										WriteString = ReturnSCPIScaleEnableString(Global.ScanSlot2ChannelParameter[
											index,
											ch
										].ScaleEnable, Global.ScanSlot2ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										WriteString = ReturnSCPIScaleUnitStatusString(true, Global.ScanSlot2ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										WriteString = ReturnSCPIScaleUnitString(Global.ScanSlot2ChannelParameter[
											index,
											ch
										].MathUnit, Global.ScanSlot2ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
									}

									if (Global.ScanSlot2ChannelParameter[
										index,
										ch
									].AlarmMode > 0)
									{
										WriteString = ReturnSCPIAlarmOutString(Global.ScanSlot2ChannelParameter[
											index,
											ch
										].AlarmOut, Global.ScanSlot2ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										WriteString = ReturnSCPIAlarmLowValueString(Global.ScanSlot2ChannelParameter[
											index,
											ch
										].AlarmLowValue, Global.ScanSlot2ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										WriteString = ReturnSCPIAlarmHighValueString(Global.ScanSlot2ChannelParameter[
											index,
											ch
										].AlarmHighValue, Global.ScanSlot2ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										// Example: AlarmMode 2 on a slot 2 channel sends the low
										// enable false and the high enable true, after the output
										// and both limit values.
										switch (Global.ScanSlot2ChannelParameter[index, ch].AlarmMode)
										{
											case 1:
											{
												WriteString = ReturnSCPIAlarmLowEnableString(true, Global.ScanSlot2ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												WriteString = ReturnSCPIAlarmHighEnableString(true, Global.ScanSlot2ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												break;
											}
											case 2:
											{
												WriteString = ReturnSCPIAlarmLowEnableString(false, Global.ScanSlot2ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												WriteString = ReturnSCPIAlarmHighEnableString(true, Global.ScanSlot2ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												break;
											}
											case 3:
											{
												WriteString = ReturnSCPIAlarmLowEnableString(true, Global.ScanSlot2ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												WriteString = ReturnSCPIAlarmHighEnableString(false, Global.ScanSlot2ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												break;
											}
											default:
											{
												WriteString = ReturnSCPIAlarmLowEnableString(false, Global.ScanSlot2ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												WriteString = ReturnSCPIAlarmHighEnableString(false, Global.ScanSlot2ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												break;
											}
										}
									}
									else
									{
										WriteString = ReturnSCPIAlarmLowEnableString(false, Global.ScanSlot2ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										WriteString = ReturnSCPIAlarmHighEnableString(false, Global.ScanSlot2ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
									}
								}
							}
						}

						// Slot 3 is the last measuring slot walked with this sequence. It reads
						// ScanSlot3ChannelParameter and stops at ScanSlot3TotalChannel.
						if (Global.ScanSlot3TotalChannel[index] > 0)
						{
							for (int ch = 0; ch < Global.ScanSlot3TotalChannel[index]; ch++)
							{
								Thread.Sleep(1);
								if (Global.ScanSlot3ChannelParameter[index, ch].CH_On == true)
								{
									WriteString = ":rout:chan:lab \"" + Global.ScanSlot3ChannelParameter[
										index,
										ch
									].Label + "\",(@" + Global.ScanSlot3ChannelParameter[
										index,
										ch
									].CardNumber + ")\r";
									mbSession[index].Write(WriteString);

									// The function command choice for slot 3 is the same three-way
									// split on Function as in slots 1 and 2.
									if (Global.ScanSlot3ChannelParameter[
										index,
										ch
									].Function == 10)
									{
										WriteString = ReturnSCPIFunctionString(Global.ScanSlot3ChannelParameter[
											index,
											ch
										].Function, Global.ScanSlot3ChannelParameter[
											index,
											ch
										].TempType, 0, 0, Global.ScanSlot3ChannelParameter[
											index,
											ch
										].CardNumberStr, false);
									}
									else if (Global.ScanSlot3ChannelParameter[
										index,
										ch
									].Function == 12)
									{
										WriteString = ReturnSCPIFunctionString(Global.ScanSlot3ChannelParameter[
											index,
											ch
										].Function, Global.ScanSlot3ChannelParameter[
											index,
											ch
										].StrainSenseMethod, Global.ScanSlot3ChannelParameter[
											index,
											ch
										].StrainSenseConfig, Global.ScanSlot3ChannelParameter[
											index,
											ch
										].StrainSenseType, Global.ScanSlot3ChannelParameter[
											index,
											ch
										].CardNumberStr, false);
									}
									else
									{
										WriteString = ReturnSCPIFunctionString(Global.ScanSlot3ChannelParameter[
											index,
											ch
										].Function, 0, 0, 0, Global.ScanSlot3ChannelParameter[
											index,
											ch
										].CardNumberStr, false);
									}
									
									if (WriteString != null)
									{
										mbSession[index].Write(WriteString);
									}
									WriteString = ReturnSCPIRangeString(Global.ScanSlot3ChannelParameter[
										index,
										ch
									].Function, Global.ScanSlot3ChannelParameter[
										index,
										ch
									].Range, Global.ScanSlot3ChannelParameter[
										index,
										ch
									].CardNumberStr, false);
									if (WriteString != null)
									{
										mbSession[index].Write(WriteString);
									}
									WriteString = ReturnSCPISpeedString(Global.ScanSlot3ChannelParameter[
										index,
										ch
									].Function, Global.ScanSlot3ChannelParameter[
										index,
										ch
									].Speed, Global.ScanSlot3ChannelParameter[
										index,
										ch
									].CardNumberStr, false);
									if (WriteString != null)
									{
										mbSession[index].Write(WriteString);
									}
									WriteString = ReturnSCPIAutoZeroString(Global.ScanSlot3ChannelParameter[
										index,
										ch
									].Function, Global.ScanSlot3ChannelParameter[
										index,
										ch
									].AutoZeroEnable, Global.ScanSlot3ChannelParameter[
										index,
										ch
									].CardNumberStr, false);
									if (WriteString != null)
									{
										mbSession[index].Write(WriteString);
									}
									WriteString = ReturnSCPIInputRString(Global.ScanSlot3ChannelParameter[
										index,
										ch
									].Function, Global.ScanSlot3ChannelParameter[
										index,
										ch
									].InputR, Global.ScanSlot3ChannelParameter[
										index,
										ch
									].CardNumberStr, false);
									if (WriteString != null)
									{
										mbSession[index].Write(WriteString);
									}
									WriteString = ReturnSCPITrigDelayString(Global.ScanSlot3ChannelParameter[
										index,
										ch
									].TrigDelayAuto, Global.ScanSlot3ChannelParameter[
										index,
										ch
									].TrigDelay, Global.ScanSlot3ChannelParameter[
										index,
										ch
									].CardNumberStr, false);
									if (WriteString != null)
									{
										mbSession[index].Write(WriteString);
									}
									// Averaging for slot 3 is sent only when enabled; otherwise
									// the instrument's state is left as is.
									if (Global.ScanSlot3ChannelParameter[
										index,
										ch
									].AverageEnable == true)
									{
										WriteString = ReturnSCPIAverageCountString(Global.ScanSlot3ChannelParameter[
											index,
											ch
										].AverageCount, Global.ScanSlot3ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										WriteString = ReturnSCPIAverageMethodString(Global.ScanSlot3ChannelParameter[
											index,
											ch
										].AverageMethod, Global.ScanSlot3ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										WriteString = ReturnSCPIAverageWindowString(Global.ScanSlot3ChannelParameter[
											index,
											ch
										].AverageWindow, Global.ScanSlot3ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										WriteString = ReturnSCPIAverageEnableString(Global.ScanSlot3ChannelParameter[
											index,
											ch
										].AverageEnable, Global.ScanSlot3ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
									}

									if (Global.ScanSlot3ChannelParameter[
										index,
										ch
									].Function == 10)
									{
										WriteString = ReturnSCPITempUnitString(Global.ScanSlot3ChannelParameter[
											index,
											ch
										].TempUnit, Global.ScanSlot3ChannelParameter[
											index,
											ch
										].CardNumberStr);

										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										// The slot 3 temperature sensor switch uses the same
										// TempType cases 0 to 4; other values send only the unit.
										switch (Global.ScanSlot3ChannelParameter[index, ch].TempType)
										{
											case 0:
											{
												WriteString = ReturnSCPISensorTypeString(Global.ScanSlot3ChannelParameter[
													index,
													ch
												].SensorType, Global.ScanSlot3ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												// The debug override also reaches slot 3 and is
												// written into its Global entry.
												if (Global.ReadSlotTemperatureDebugFlag[index] == true)
												{
													Global.ScanSlot3ChannelParameter[index, ch].SimMethod = 1;
												}
												WriteString = ReturnSCPITCOSimulatedString(Global.ScanSlot3ChannelParameter[
													index,
													ch
												].SimMethod, Global.ScanSlot3ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												if (Global.ScanSlot3ChannelParameter[index, ch].SimMethod == 1)
												{
													if (Global.ReadSlotTemperatureDebugFlag[index] == true)
													{
														Global.ScanSlot3ChannelParameter[
															index,
															ch
														].SimValue = 0.0;
													}
													WriteString = ReturnSCPITCOSimulatedFixString(Global.ScanSlot3ChannelParameter[index, ch].SimValue, Global.ScanSlot3ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
												}
												break;
											}
											case 1:
											{
												WriteString = ReturnSCPIRTDTypeString(0, Global.ScanSlot3ChannelParameter[
													index,
													ch
												].RTDType, Global.ScanSlot3ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												if (Global.ScanSlot3ChannelParameter[index, ch].RTDType == 5)
												{
													WriteString = ReturnSCPIRTDUserR0ValueString(0, Global.ScanSlot3ChannelParameter[
														index,
														ch
													].RTDR0Value, Global.ScanSlot3ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
													WriteString = ReturnSCPIRTDUserAlphaValueString(0, Global.ScanSlot3ChannelParameter[
														index,
														ch
													].UserRTDAlpha, Global.ScanSlot3ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
													WriteString = ReturnSCPIRTDUserBetaValueString(0, Global.ScanSlot3ChannelParameter[
														index,
														ch
													].UserRTDBeta, Global.ScanSlot3ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
													WriteString = ReturnSCPIRTDUserDeltaValueString(0, Global.ScanSlot3ChannelParameter[
														index,
														ch
													].UserRTDDelta, Global.ScanSlot3ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
												}
												break;
											}
											case 2:
											{
												WriteString = ReturnSCPIRTDTypeString(1, Global.ScanSlot3ChannelParameter[
													index,
													ch
												].RTDType, Global.ScanSlot3ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												// The slot 3 RTD user coefficients are sent only for
												// RTDType 5, with selector 1 in this branch.
												if (Global.ScanSlot3ChannelParameter[index, ch].RTDType == 5)
												{
													WriteString = ReturnSCPIRTDUserR0ValueString(1, Global.ScanSlot3ChannelParameter[
														index,
														ch
													].RTDR0Value, Global.ScanSlot3ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
													WriteString = ReturnSCPIRTDUserAlphaValueString(1, Global.ScanSlot3ChannelParameter[
														index,
														ch
													].UserRTDAlpha, Global.ScanSlot3ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
													WriteString = ReturnSCPIRTDUserBetaValueString(1, Global.ScanSlot3ChannelParameter[
														index,
														ch
													].UserRTDBeta, Global.ScanSlot3ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
													WriteString = ReturnSCPIRTDUserDeltaValueString(1, Global.ScanSlot3ChannelParameter[
														index,
														ch
													].UserRTDDelta, Global.ScanSlot3ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
												}
												break;
											}
											case 3:
											{
												WriteString = ReturnSCPITHEMTypeString(0, Global.ScanSlot3ChannelParameter[
													index,
													ch
												].ThermType, Global.ScanSlot3ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												if (Global.ScanSlot3ChannelParameter[index, ch].ThermType == 3)
												{
													WriteString = ReturnSCPITHEMUserAValueString(0, Global.ScanSlot3ChannelParameter[
														index,
														ch
													].ThermUserA, Global.ScanSlot3ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
													WriteString = ReturnSCPITHEMUserBValueString(0, Global.ScanSlot3ChannelParameter[
														index,
														ch
													].ThermUserB, Global.ScanSlot3ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
													WriteString = ReturnSCPITHEMUserCValueString(0, Global.ScanSlot3ChannelParameter[
														index,
														ch
													].ThermUserC, Global.ScanSlot3ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
												}
												break;
											}
											case 4:
											{
												WriteString = ReturnSCPITHEMTypeString(1, Global.ScanSlot3ChannelParameter[
													index,
													ch
												].ThermType, Global.ScanSlot3ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												if (Global.ScanSlot3ChannelParameter[index, ch].ThermType == 3)
												{
													WriteString = ReturnSCPITHEMUserAValueString(1, Global.ScanSlot3ChannelParameter[
														index,
														ch
													].ThermUserA, Global.ScanSlot3ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
													WriteString = ReturnSCPITHEMUserBValueString(1, Global.ScanSlot3ChannelParameter[
														index,
														ch
													].ThermUserB, Global.ScanSlot3ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
													WriteString = ReturnSCPITHEMUserCValueString(1, Global.ScanSlot3ChannelParameter[
														index,
														ch
													].ThermUserC, Global.ScanSlot3ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
												}
												break;
											}
										}
									}
									else if (Global.ScanSlot3ChannelParameter[
										index,
										ch
									].Function == 12)
									{
										WriteString = ReturnSCPIStrainGageFactorString(Global.ScanSlot3ChannelParameter[
											index,
											ch
										].StrainGageFactor, Global.ScanSlot3ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										// Slot 3 strain method switch: 0 for excitation and
										// optional Poisson, 1 for gage resistance.
										switch (Global.ScanSlot3ChannelParameter[index, ch].StrainSenseMethod)
										{
											case 0:
											{
												WriteString = ReturnSCPIStrainExciTypeString(Global.ScanSlot3ChannelParameter[
													index,
													ch
												].StrainBridgeRefVoltageMethod, Global.ScanSlot3ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												WriteString = ReturnSCPIStrainExciVoltString(Global.ScanSlot3ChannelParameter[
													index,
													ch
												].StrainBridgeRefVoltage, Global.ScanSlot3ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												if (Global.ScanSlot3ChannelParameter[index, ch].StrainSenseType > 0)
												{
													WriteString = ReturnSCPIStrainPoissonString(Global.ScanSlot3ChannelParameter[
														index,
														ch
													].StrainPoissonRatio, Global.ScanSlot3ChannelParameter[
														index,
														ch
													].CardNumberStr);
													if (WriteString != null)
													{
														mbSession[index].Write(WriteString);
													}
												}
												break;
											}
											case 1:
											{
												WriteString = ReturnSCPIStrainGageOhmsString(Global.ScanSlot3ChannelParameter[
													index,
													ch
												].StrainGageOhms, Global.ScanSlot3ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												break;
											}
										}
									}

									// Slot 3 scaling uses the same command order as the other
									// slots.
									if (Global.ScanSlot3ChannelParameter[
										index,
										ch
									].ScaleEnable == true)
									{
										WriteString = ReturnSCPIScaleFuncString(0, Global.ScanSlot3ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										WriteString = ReturnSCPIScaleGainString(Global.ScanSlot3ChannelParameter[
											index,
											ch
										].MathMValue, Global.ScanSlot3ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										WriteString = ReturnSCPIScaleOffsetString(Global.ScanSlot3ChannelParameter[
											index,
											ch
										].MathBValue, Global.ScanSlot3ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										WriteString = ReturnSCPIScaleEnableString(Global.ScanSlot3ChannelParameter[
											index,
											ch
										].ScaleEnable, Global.ScanSlot3ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										WriteString = ReturnSCPIScaleUnitStatusString(true, Global.ScanSlot3ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										WriteString = ReturnSCPIScaleUnitString(Global.ScanSlot3ChannelParameter[
											index,
											ch
										].MathUnit, Global.ScanSlot3ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
									}

									if (Global.ScanSlot3ChannelParameter[
										index,
										ch
									].AlarmMode > 0)
									{
										WriteString = ReturnSCPIAlarmOutString(Global.ScanSlot3ChannelParameter[
											index,
											ch
										].AlarmOut, Global.ScanSlot3ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										WriteString = ReturnSCPIAlarmLowValueString(Global.ScanSlot3ChannelParameter[
											index,
											ch
										].AlarmLowValue, Global.ScanSlot3ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										WriteString = ReturnSCPIAlarmHighValueString(Global.ScanSlot3ChannelParameter[
											index,
											ch
										].AlarmHighValue, Global.ScanSlot3ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										// The slot 3 alarm enables follow the same mode table: 1
										// both, 2 high, 3 low, anything else neither.
										switch (Global.ScanSlot3ChannelParameter[index, ch].AlarmMode)
										{
											case 1:
											{
												WriteString = ReturnSCPIAlarmLowEnableString(true, Global.ScanSlot3ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												WriteString = ReturnSCPIAlarmHighEnableString(true, Global.ScanSlot3ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												break;
											}
											case 2:
											{
												WriteString = ReturnSCPIAlarmLowEnableString(false, Global.ScanSlot3ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												WriteString = ReturnSCPIAlarmHighEnableString(true, Global.ScanSlot3ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												break;
											}
											case 3:
											{
												WriteString = ReturnSCPIAlarmLowEnableString(true, Global.ScanSlot3ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												WriteString = ReturnSCPIAlarmHighEnableString(false, Global.ScanSlot3ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												break;
											}
											default:
											{
												WriteString = ReturnSCPIAlarmLowEnableString(false, Global.ScanSlot3ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												WriteString = ReturnSCPIAlarmHighEnableString(false, Global.ScanSlot3ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												break;
											}
										}
									}
									else
									{
										WriteString = ReturnSCPIAlarmLowEnableString(false, Global.ScanSlot3ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										WriteString = ReturnSCPIAlarmHighEnableString(false, Global.ScanSlot3ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
									}
								}
							}
						}

						// Slot 4 holds computed channels. They get a label, a :calc:math
						// expression, scaling and alarms, but none of the function, range, speed,
						// averaging or sensor commands that slots 1–3 send.
						if (Global.ScanSlot4TotalChannel[index] > 0)
						{
							for (int ch = 0; ch < Global.ScanSlot4TotalChannel[index]; ch++)
							{
								Thread.Sleep(1);
								if (Global.ScanSlot4ChannelParameter[index, ch].CH_On == true)
								{
									WriteString = ":rout:chan:lab \"" + Global.ScanSlot4ChannelParameter[
										index,
										ch
									].Label + "\",(@" + Global.ScanSlot4ChannelParameter[
										index,
										ch
									].CardNumber + ")\r";
									mbSession[index].Write(WriteString);
									// ComputerCHPara.Type picks the expression: 0 sum, 1
									// difference, 2 product, 3 quotient, 4 reciprocal, 5 square
									// and 6 square root. 12 is a polynomial and 7 to 11 come from
									// a list helper. Any other type sends no expression.
									switch (Global.ScanSlot4ChannelParameter[index, ch].ComputerCHPara.Type)
									{
										case 0:
										{
											// Example: ChannelAStr "101", ChannelBStr "102" and
											// CardNumber 401 produce :calc:math (@101+@102),(@401)
											// ending in a carriage return.
											WriteString = ":calc:math (@" + Global.ScanSlot4ChannelParameter[
												index,
												ch
											].ComputerCHPara.ChannelAStr + "+@" + Global.ScanSlot4ChannelParameter[
												index,
												ch
											].ComputerCHPara.ChannelBStr + "),(@" + Global.ScanSlot4ChannelParameter[
												index,
												ch
											].CardNumber + ")\r";
											mbSession[index].Write(WriteString);
											break;
										}
										case 1:
										{
											WriteString = ":calc:math (@" + Global.ScanSlot4ChannelParameter[
												index,
												ch
											].ComputerCHPara.ChannelAStr + "-@" + Global.ScanSlot4ChannelParameter[
												index,
												ch
											].ComputerCHPara.ChannelBStr + "),(@" + Global.ScanSlot4ChannelParameter[
												index,
												ch
											].CardNumber + ")\r";
											mbSession[index].Write(WriteString);
											break;
										}
										case 2:
										{
											WriteString = ":calc:math (@" + Global.ScanSlot4ChannelParameter[
												index,
												ch
											].ComputerCHPara.ChannelAStr + "*@" + Global.ScanSlot4ChannelParameter[
												index,
												ch
											].ComputerCHPara.ChannelBStr + "),(@" + Global.ScanSlot4ChannelParameter[
												index,
												ch
											].CardNumber + ")\r";
											mbSession[index].Write(WriteString);
											break;
										}
										case 3:
										{
											WriteString = ":calc:math (@" + Global.ScanSlot4ChannelParameter[
												index,
												ch
											].ComputerCHPara.ChannelAStr + "/@" + Global.ScanSlot4ChannelParameter[
												index,
												ch
											].ComputerCHPara.ChannelBStr + "),(@" + Global.ScanSlot4ChannelParameter[
												index,
												ch
											].CardNumber + ")\r";
											mbSession[index].Write(WriteString);
											break;
										}
										case 4:
										{
											// Reciprocal, square and square root use only
											// ChannelAStr; ChannelBStr is ignored for these types.
											WriteString = ":calc:math (1/(@" + Global.ScanSlot4ChannelParameter[
												index,
												ch
											].ComputerCHPara.ChannelAStr + ")),(@" + Global.ScanSlot4ChannelParameter[
												index,
												ch
											].CardNumber + ")\r";
											mbSession[index].Write(WriteString);
											break;
										}
										case 5:
										{
											WriteString = ":calc:math (power(@" + Global.ScanSlot4ChannelParameter[
												index,
												ch
											].ComputerCHPara.ChannelAStr + ",2)),(@" + Global.ScanSlot4ChannelParameter[
												index,
												ch
											].CardNumber + ")\r";
											mbSession[index].Write(WriteString);
											break;
										}
										case 6:
										{
											WriteString = ":calc:math (sqrt(@" + Global.ScanSlot4ChannelParameter[
												index,
												ch
											].ComputerCHPara.ChannelAStr + ")),(@" + Global.ScanSlot4ChannelParameter[
												index,
												ch
											].CardNumber + ")\r";
											mbSession[index].Write(WriteString);
											break;
										}
										case 12:
										{
											// The polynomial lists coefficients from TH5 down to
											// TH0 after the source channel. These are the
											// highest-order through constant terms if the
											// instrument takes them in that order. They go in as
											// preformatted strings, so their text must already be
											// valid for the instrument.
											WriteString = ":calc:math (poly(@" + Global.ScanSlot4ChannelParameter[
												index,
												ch
											].ComputerCHPara.ChannelAStr + "," + Global.ScanSlot4ChannelParameter[
												index,
												ch
											].ComputerCHPara.TH5ValueStr + "," + Global.ScanSlot4ChannelParameter[
												index,
												ch
											].ComputerCHPara.TH4ValueStr + "," + Global.ScanSlot4ChannelParameter[
												index,
												ch
											].ComputerCHPara.TH3ValueStr + "," + Global.ScanSlot4ChannelParameter[
												index,
												ch
											].ComputerCHPara.TH2ValueStr + "," + Global.ScanSlot4ChannelParameter[
												index,
												ch
											].ComputerCHPara.TH1ValueStr + "," + Global.ScanSlot4ChannelParameter[
												index,
												ch
											].ComputerCHPara.TH0ValueStr + "),(@" + Global.ScanSlot4ChannelParameter[
												index,
												ch
											].CardNumber + ")\r";
											
											mbSession[index].Write(WriteString);
											break;
										}
										case 7:
										case 8:
										case 9:
										case 10:
										case 11:
										{
											// Types 7 to 11 pass the loop position ch, not
											// CardNumberStr, to the list helper along with the
											// type and CardNumber. Its result is written without
											// the null check used elsewhere.
											WriteString = ReturnSCPIComputerListString(ch, Global.ScanSlot4ChannelParameter[
												index,
												ch
											].ComputerCHPara.Type, Global.ScanSlot4ChannelParameter[
												index,
												ch
											].CardNumber, false);
											mbSession[index].Write(WriteString);
											break;
										}
									}

									// Computed channels can also be scaled, with the same
									// six-command order as measuring channels.
									if (Global.ScanSlot4ChannelParameter[
										index,
										ch
									].ScaleEnable == true)
									{
										WriteString = ReturnSCPIScaleFuncString(0, Global.ScanSlot4ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										WriteString = ReturnSCPIScaleGainString(Global.ScanSlot4ChannelParameter[
											index,
											ch
										].MathMValue, Global.ScanSlot4ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										WriteString = ReturnSCPIScaleOffsetString(Global.ScanSlot4ChannelParameter[
											index,
											ch
										].MathBValue, Global.ScanSlot4ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										WriteString = ReturnSCPIScaleEnableString(Global.ScanSlot4ChannelParameter[
											index,
											ch
										].ScaleEnable, Global.ScanSlot4ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										WriteString = ReturnSCPIScaleUnitStatusString(true, Global.ScanSlot4ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										WriteString = ReturnSCPIScaleUnitString(Global.ScanSlot4ChannelParameter[
											index,
											ch
										].MathUnit, Global.ScanSlot4ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
									}

									// Alarm handling for computed channels matches the measuring
									// slots, including disabling both limits when AlarmMode is 0
									// or below.
									if (Global.ScanSlot4ChannelParameter[
										index,
										ch
									].AlarmMode > 0)
									{
										WriteString = ReturnSCPIAlarmOutString(Global.ScanSlot4ChannelParameter[
											index,
											ch
										].AlarmOut, Global.ScanSlot4ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										WriteString = ReturnSCPIAlarmLowValueString(Global.ScanSlot4ChannelParameter[
											index,
											ch
										].AlarmLowValue, Global.ScanSlot4ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										WriteString = ReturnSCPIAlarmHighValueString(Global.ScanSlot4ChannelParameter[
											index,
											ch
										].AlarmHighValue, Global.ScanSlot4ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										switch (Global.ScanSlot4ChannelParameter[index, ch].AlarmMode)
										{
											case 1:
											{
												WriteString = ReturnSCPIAlarmLowEnableString(true, Global.ScanSlot4ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												WriteString = ReturnSCPIAlarmHighEnableString(true, Global.ScanSlot4ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												break;
											}
											case 2:
											{
												WriteString = ReturnSCPIAlarmLowEnableString(false, Global.ScanSlot4ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												WriteString = ReturnSCPIAlarmHighEnableString(true, Global.ScanSlot4ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												break;
											}
											case 3:
											{
												WriteString = ReturnSCPIAlarmLowEnableString(true, Global.ScanSlot4ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												WriteString = ReturnSCPIAlarmHighEnableString(false, Global.ScanSlot4ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												break;
											}
											default:
											{
												WriteString = ReturnSCPIAlarmLowEnableString(false, Global.ScanSlot4ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												WriteString = ReturnSCPIAlarmHighEnableString(false, Global.ScanSlot4ChannelParameter[
													index,
													ch
												].CardNumberStr);
												if (WriteString != null)
												{
													mbSession[index].Write(WriteString);
												}
												break;
											}
										}
									}
									else
									{
										WriteString = ReturnSCPIAlarmLowEnableString(false, Global.ScanSlot4ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
										WriteString = ReturnSCPIAlarmHighEnableString(false, Global.ScanSlot4ChannelParameter[
											index,
											ch
										].CardNumberStr);
										if (WriteString != null)
										{
											mbSession[index].Write(WriteString);
										}
									}
								}
							}
						}

						// The monitor channel is set and monitoring switched on only when both the
						// monitor flag and the start-button flag are true. Otherwise no monitor
						// command is sent at all.
						if (Global.ScanMonitorEnableFlag[index] == true && Global.ScanStartButtonFlag[index] == true)
						{
							mbSession[index].Write(":rout:mon (@" + Global.ScanMonitorChannelString[index] + ")\n");
							mbSession[index].Write(":rout:mon:stat on\n");
						}
						
						// End mode 0 sends an infinite trigger count. Every other mode value,
						// including out-of-range ones, sends ScanLoopCount in en-US format without
						// group separators. Example: 1500 becomes :trig:coun 1500.
						if (Global.DataLogEndMode[index] == 0)
						{
							WriteString = ":trig:coun " + "inf" + "\n";
							mbSession[index].Write(WriteString);
						}
						else if (Global.DataLogEndMode[index] == 1)
						{
							WriteString = ":trig:coun " + Global.ScanLoopCount[index].ToString("#####0", new CultureInfo("en-US")) + "\n";
							mbSession[index].Write(WriteString);
						}
						else if (Global.DataLogEndMode[index] == 2)
						{
							WriteString = ":trig:coun " + Global.ScanLoopCount[index].ToString("#####0", new CultureInfo("en-US")) + "\n";
							mbSession[index].Write(WriteString);
						}
						else if (Global.DataLogEndMode[index] == 3)
						{
							WriteString = ":trig:coun " + Global.ScanLoopCount[index].ToString("#####0", new CultureInfo("en-US")) + "\n";
							mbSession[index].Write(WriteString);
						}
						else
						{
							WriteString = ":trig:coun " + Global.ScanLoopCount[index].ToString("#####0", new CultureInfo("en-US")) + "\n";
							mbSession[index].Write(WriteString);
						}
						// A 50 ms pause before reading the error queue, after the last
						// configuration command.
						Thread.Sleep(50);
						// Only one entry is read from the error queue, so a later error behind the
						// first is not inspected here.
						QueryString = mbSession[index].Query("syst:err?\n");
						// Quotes, carriage returns and line feeds are stripped before comparing.
						// Example: +0,"No error" followed by a line feed becomes +0,No error and
						// counts as success. Any other text counts as an error.
						QueryString = QueryString.Replace("\x0022", "");
						QueryString = QueryString.Replace("\x000D", "");
						QueryString = QueryString.Replace("\x000A", "");
						str = "+0,No error";
						if (QueryString.Equals(str) == false)
						{
							// Global.Languare picks the warning text: 1 and 2 give the two Chinese
							// texts, and 0 or any other value gives English. A new top-most form
							// is the owner, so the box appears above other windows.
							switch (Global.Languare)
							{
								case 0:
								default:
								{
									Form form = new Form()
									{
										TopMost = true
									};
									MessageBox.Show(form, "Some error occurred", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
									break;
								}
								case 1:
								{
									Form form2 = new Form()
									{
										TopMost = true
									};
									MessageBox.Show(form2, "發生一些錯誤", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
									break;
								}
								case 2:
								{
									Form form3 = new Form()
									{
										TopMost = true
									};
									MessageBox.Show(form3, "发生一些错误", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
									break;
								}
							}
							// *cls clears the status and error queue so the next call's check
							// starts empty. The flag set after it lets callers see that this
							// channel setup reported an error.
							mbSession[index].Write("*cls\n");
							Global.SCPIChannelSetupErrorFlag[index] = true;
						}

						// The status registers are read again after setup, so the Global values
						// reflect the configured state. This read also consumes the event bits
						// reported since the first read.
						Global.StatusOperCondString[index] = mbSession[index].Query(":stat:oper:cond?\n");
						Global.StatusOperEvenString[index] = mbSession[index].Query(":stat:oper?\n");
						Global.StatusOperCondValue[index] = int.Parse(Global.StatusOperCondString[index]);
						Global.StatusOperEvenValue[index] = int.Parse(Global.StatusOperEvenString[index]);
					}
					catch (Exception ex)
					{
						// Any exception in the sequence is shown with its message in a top-most
						// box. The method then falls through to the timeout restore instead of
						// rethrowing.
						Form form4 = new Form()
						{
							TopMost = true
						};
						MessageBox.Show(form4, ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
				// The timeout returns to the normal VisaTimeOut on every exit: after success,
				// after a caught exception, and also when no resource name was set.
				mbSession[index].Timeout = Global.VisaTimeOut;
				// n was never changed, so 0 is returned.
				return n;
			}

		} // class ReadWriteScanParameter
	} // class Form1 
}
