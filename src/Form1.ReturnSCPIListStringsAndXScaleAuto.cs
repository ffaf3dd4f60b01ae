/*
 * Builds SCPI command text from channel settings held in Global, and handles the X-axis auto-scale
 * checkboxes of four waveform graphs. The two list builders read channel numbers slot by slot and
 * compress each run of consecutive numbers into a "first:last" range. They then join the slots
 * with a separator, so the numbers 101,102,103,105 become "101:103,105".
 * ReturnSCPIComputerListString wraps such a list in a :calc:math aggregate for one target channel,
 * and ReturnSCPICHEnableString wraps it in :rout:scan. The two alarm helpers place a
 * caller-supplied list in a fixed command, and each checkbox handler writes per-graph flags in
 * Global before setting its graph's axis mode.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

using System.Net.Sockets;
using System.Net.NetworkInformation;

using System.Data.OleDb;


using NationalInstruments.VisaNS;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

using System.Globalization;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.POIFS.FileSystem;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;

using NationalInstruments.Analysis.Math;

namespace DAQ_Data_Logger
{
	public partial class Form1 : Form
	{


		public static string ReturnSCPIComputerListString(int chindex, int type, int setch, bool onlylist)
		{
			string FuncStr = null;
			string str1 = null;
			string str2 = null;
			string str3 = null;
			// Each buffer receives one slot's selected channel numbers in their stored order;
			// unused entries keep the zero they were allocated with.
			int[] TempArray1 = new int[40];
			int[] TempArray2 = new int[40];
			int[] TempArray3 = new int[40];
			int Str1Count = 0, Str2Count = 0, Str3Count = 0;
			int Index1 = 0, Index2 = 0, Index3 = 0;
			// Slot11, Slot12 and Slot13 hold the current, next and next-but-one number. testflag3
			// is 1 while inside a run whose ':' has already been written. testflag2 is 1 when the
			// next number lies inside a run and must not be written. firstindex marks a slot's
			// first number.
			int Slot11 = 0, Slot12 = 0, Slot13 = 0;
			int testflag2 = 0, testflag3 = 0;
			int firstindex = 1;

			// The selection is copied as stored. A run is only recognised between neighbours that
			// differ by exactly one, so an unordered selection such as 3,2,1 is written as
			// "3,2,1".
			for(int si = 0; si < Global.ScanSlot4ChannelParameter[0, chindex].ComputerCHPara.Slot1ChannelSelectCount; si++)
			{
				TempArray1[Index1 ++] = Global.ScanSlot4ChannelParameter[0, chindex].ComputerCHPara.Slot1ChannelSelect[si];
				Str1Count ++;
			}

			if(Str1Count > 0)
			{
				for(int i1 = 0; i1 < Str1Count; i1++)
				{
					Slot11 = TempArray1[i1];
					// Past the end of the selection, the look-ahead values are set to 0, which
					// ends any open run and suppresses the trailing separator.
					if(i1 < Global.ScanSlot4ChannelParameter[0, chindex].ComputerCHPara.Slot1ChannelSelectCount-1)
					{
						Slot12 = TempArray1[i1+1];
					}
					else
					{
						Slot12 = 0;
					}
					if(i1 < Global.ScanSlot4ChannelParameter[0, chindex].ComputerCHPara.Slot1ChannelSelectCount-2)
					{
						Slot13 = TempArray1[i1+2];
					}
					else
					{
						Slot13 = 0;
					}
					// A slot's first number is always written. Every later number is written
					// unless testflag2 says it sits inside a run already opened with ':'.
					if(firstindex == 1)
					{
						firstindex = 0;
						str1 += TempArray1[i1].ToString();
					}
					else
					{
						if(testflag2 == 1)
						{
							testflag2 = 0;
						}
						else
						{
							str1 += TempArray1[i1].ToString();
						}
					}
					// The next number continues a run. For 1,2,3,4: step one writes "1:" and sets
					// testflag2 because 3 follows 2. Steps two and three are skipped, and 4 is
					// written as the run's end, giving "1:4". For 1,2 the result is "1:2".
					if(Slot11 + 1 == Slot12)
					{
						// Only the first pair of a run appends ':'. Later pairs just decide
						// through testflag2 whether the following number is skipped or written as
						// the run's end.
						if(testflag3 == 0)
						{
							testflag3 = 1;
							str1 += ":";
							if(Slot12 + 1 == Slot13)
							{
								testflag2 = 1;
							}
							else
							{
								testflag2 = 0;
							}
						}
						else
						{
							if(Slot12 + 1 == Slot13)
							{
								testflag2 = 1;
							}
							else
							{
								testflag2 = 0;
							}
						}
					}
					else
					{
						// The run is broken, or this is the last number. The run flags are reset,
						// and a separator is added unless Slot12 is 0 (no further entry): ';' for
						// a bare list and ',' inside the SCPI command.
						testflag3 = 0;
						testflag2 = 0;
					 
						if(Slot12 != 0)
						{
							if(onlylist)
							{
								str1 += ";";
							}
							else
							{
								str1 += ",";
							}
						}
					}
				}
			}

			// Slot 2 repeats the slot 1 procedure with its own buffer and output string.
			for(int si = 0; si < Global.ScanSlot4ChannelParameter[0, chindex].ComputerCHPara.Slot2ChannelSelectCount; si++)
			{
				TempArray2[Index2 ++] = Global.ScanSlot4ChannelParameter[0, chindex].ComputerCHPara.Slot2ChannelSelect[si];
				Str2Count ++;
			 
			}
			// The look-ahead and run state are reset so that slot 2 starts fresh and its first
			// number is always written.
			Slot11 = 0;
			Slot12 = 0;
			Slot13 = 0;
			testflag3 = 0;
			testflag2 = 0;
			firstindex = 1;
			if(Str2Count > 0)
			{
				// A leading separator is needed only when slot 1 produced text; otherwise slot 2's
				// list starts the result.
				if(Str1Count > 0)
				{
					if(onlylist)
					{
						str2 = ";";
					}
					else
					{
						str2 = ",";
					}
				}

				for(int i1 = 0; i1 < Str2Count; i1++)
				{
					Slot11 = TempArray2[i1];
					if(i1 < Global.ScanSlot4ChannelParameter[0, chindex].ComputerCHPara.Slot2ChannelSelectCount-1)
					{
						Slot12 = TempArray2[i1+1];
					}
					else
					{
						Slot12 = 0;
					}
					if(i1 < Global.ScanSlot4ChannelParameter[0, chindex].ComputerCHPara.Slot2ChannelSelectCount-2)
					{
						Slot13 = TempArray2[i1+2];
					}
					else
					{
						Slot13 = 0;
					}
					if(firstindex == 1)
					{
						firstindex = 0;
						str2 += TempArray2[i1].ToString();
					}
					else
					{
						if(testflag2 == 1)
						{
							testflag2 = 0;
						}
						else
						{
							str2 += TempArray2[i1].ToString();
						}
					}
					if(Slot11 + 1 == Slot12)
					{
						if(testflag3 == 0)
						{
							testflag3 = 1;
							str2 += ":";
							if(Slot12 + 1 == Slot13)
							{
								testflag2 = 1;
							}
							else
							{
								testflag2 = 0;
							}
						}
						else
						{
							if(Slot12 + 1 == Slot13)
							{
								testflag2 = 1;
							}
							else
							{
								testflag2 = 0;
							}
						}
					}
					else
					{
						testflag3 = 0;
						testflag2 = 0;
					 
						if(Slot12 != 0)
						{
							if(onlylist)
							{
								str2 += ";";
							}
							else
							{
								str2 += ",";
							}
						}
					}
				}
			}



			// Slot 3 is processed the same way as slots 1 and 2.
			for(int si = 0; si < Global.ScanSlot4ChannelParameter[0, chindex].ComputerCHPara.Slot3ChannelSelectCount; si++)
			{
				TempArray3[Index3 ++] = Global.ScanSlot4ChannelParameter[0, chindex].ComputerCHPara.Slot3ChannelSelect[si];
				Str3Count ++;
		 
			}
			// The state is reset again so that no run or skip flag carries over from slot 2.
			Slot11 = 0;
			Slot12 = 0;
			Slot13 = 0;
			testflag3 = 0;
			testflag2 = 0;
			firstindex = 1;
			if(Str3Count > 0)
			{
				// Slot 3 gets a leading separator when either earlier slot produced text.
				if((Str1Count > 0) || (Str2Count > 0))
				{
					if(onlylist)
					{
						str3 = ";";
					}
					else
					{
						str3 = ",";
					}
				}

				for(int i1 = 0; i1 < Str3Count; i1++)
				{
					Slot11 = TempArray3[i1];
					if(i1 < Global.ScanSlot4ChannelParameter[0, chindex].ComputerCHPara.Slot3ChannelSelectCount-1)
					{
						Slot12 = TempArray3[i1+1];
					}
					else
					{
						Slot12 = 0;
					}
					if(i1 < Global.ScanSlot4ChannelParameter[0, chindex].ComputerCHPara.Slot3ChannelSelectCount-2)
					{
						Slot13 = TempArray3[i1+2];
					}
					else
					{
						Slot13 = 0;
					}
					if(firstindex == 1)
					{
						firstindex = 0;
						str3 += TempArray3[i1].ToString();
					}
					else
					{
						if(testflag2 == 1)
						{
							testflag2 = 0;
						}
						else
						{
							str3 += TempArray3[i1].ToString();
						}
					}
					if(Slot11 + 1 == Slot12)
					{
						if(testflag3 == 0)
						{
							testflag3 = 1;
							str3 += ":";
							if(Slot12 + 1 == Slot13)
							{
								testflag2 = 1;
							}
							else
							{
								testflag2 = 0;
							}
						}
						else
						{
							if(Slot12 + 1 == Slot13)
							{
								testflag2 = 1;
							}
							else
							{
								testflag2 = 0;
							}
						}
					}
					else
					{
						testflag3 = 0;
						testflag2 = 0;
					 
						if(Slot12 != 0)
						{
							if(onlylist)
							{
								str3 += ";";
							}
							else
							{
								str3 += ",";
							}
						}
					}
				}
			}
			// str1 to str3 start as null and only become non-null when their slot has a selection,
			// so this test tells whether anything was selected at all.
			if(!onlylist)
			{
				if(((str1 != null) || (str2 != null)) || (str3 != null))
				{
					// type chooses the aggregate function, and a value outside 7 to 11 leaves
					// FuncStr null. setch is formatted with the en-US culture.
					switch(type)
					{
						case 7:
							// With slot 1 holding 101,102,103 and setch 201, this gives
							// ":calc:math (avg(@101:103)),(@201)\n".
							FuncStr = ":calc:math " + "(avg(@" + str1 + str2 + str3 + ")" + "),(@" + setch.ToString("", new System.Globalization.CultureInfo("en-US")) + ")\n";
							break;
						case 8:
							FuncStr = ":calc:math " + "(min(@" + str1 + str2 + str3 + ")" + "),(@" + setch.ToString("", new System.Globalization.CultureInfo("en-US")) + ")\n";
							break;
						case 9:
							FuncStr = ":calc:math " + "(max(@" + str1 + str2 + str3 + ")" + "),(@" + setch.ToString("", new System.Globalization.CultureInfo("en-US")) + ")\n";
							break;
						case 10:
							FuncStr = ":calc:math " + "(sum(@" + str1 + str2 + str3 + ")" + "),(@" + setch.ToString("", new System.Globalization.CultureInfo("en-US")) + ")\n";
							break;
						case 11:
							FuncStr = ":calc:math " + "(sdev(@" + str1 + str2 + str3 + ")" + "),(@" + setch.ToString("", new System.Globalization.CultureInfo("en-US")) + ")\n";
							break;
					}
				}
		 
			}
			else
			{
				// Bare list for callers that place it in their own command. Null parts concatenate
				// as empty, so no selection yields "".
				FuncStr = str1 + str2 + str3;
			}

	 
			return FuncStr;
		}

	 
		
		
		public static string ReturnSCPIAlarmOutString(int alarm, string chstr)
		{
			string funcstr = null;

			switch(alarm)
			{
				case 0:
					funcstr = ":outp:alarm1:sour " + "(@" + chstr + ")" + "\n";
					break;
				case 1:
					funcstr = ":outp:alarm2:sour " + "(@" + chstr + ")" + "\n";
					break;
				case 2:
					funcstr = ":outp:alarm3:sour " + "(@" + chstr + ")" + "\n";
					break;
				case 3:
					funcstr = ":outp:alarm4:sour " + "(@" + chstr + ")" + "\n";
					break;
		 
			}

			return funcstr;

		}

		/// <summary>
		/// Switches the upper-limit check on or off for the channels in chstr. chstr is inserted
		/// unchanged between "(@" and ")", so it must already be written as a channel list.
		/// </summary>
		public static string ReturnSCPIAlarmHighEnableString(bool en, string chstr)
		{
			string funcstr = null;

			if(en)
			{
				funcstr = ":calc:lim:upp:stat on,(@" + chstr + ")" + "\n";
			}
			else
			{
				funcstr = ":calc:lim:upp:stat off,(@" + chstr + ")" + "\n";

			}

			return funcstr;

		}

		public static string ReturnSCPICHEnableString(int index)
		{
			string FuncStr = null;
			string str1 = null;
			string str2 = null;
			string str3 = null;
			string str4 = null;
			int[] TempArray1 = new int[40];
			int[] TempArray2 = new int[40];
			int[] TempArray3 = new int[40];
			int[] TempArray4 = new int[40];
			int Str1Count = 0, Str2Count = 0, Str3Count = 0, Str4Count = 0;
			int Index1 = 0, Index2 = 0, Index3 = 0, Index4 = 0;
			int Slot11 = 0, Slot12 = 0, Slot13 = 0;
			int testflag2 = 0, testflag3 = 0;
			int firstindex = 1;
			// Only switched-on channels are copied, so the buffer can hold fewer entries than the
			// slot's total channel count.
			for(int si = 0; si < Global.ScanSlot1TotalChannel[index]; si++)
			{
				if(Global.ScanSlot1ChannelParameter[index, si].CH_On)
				{
					TempArray1[Index1 ++] = Global.ScanSlot1ChannelParameter[index, si].CardNumber;
					Str1Count ++;
				}
			}
			if(Str1Count > 0)
			{
				for(int i1 = 0; i1 < Str1Count; i1++)
				{
					Slot11 = TempArray1[i1];
					// The look-ahead limits use the slot's total channel count rather than
					// Str1Count. Entries after the last copied channel are still zero from
					// allocation, so Slot12 and Slot13 read 0 there and close the run as at the
					// end of the list.
					if(i1 < Global.ScanSlot1TotalChannel[index]-1)
					{
						Slot12 = TempArray1[i1+1];
					}
					else
					{
						Slot12 = 0;
					}
					if(i1 < Global.ScanSlot1TotalChannel[index]-2)
					{
						Slot13 = TempArray1[i1+2];
					}
					else
					{
						Slot13 = 0;
					}
					if(firstindex == 1)
					{
						firstindex = 0;
						str1 += TempArray1[i1].ToString();
					}
					else
					{
						if(testflag2 == 1)
						{
							testflag2 = 0;
						}
						else
						{
							str1 += TempArray1[i1].ToString();
						}
					}
					// For on channels 101,102,104: 101 writes "101:" and 102 is written as the
					// run's end, followed by ','. 104 is written last with no separator, giving
					// "101:102,104".
					if(Slot11 + 1 == Slot12)
					{
						if(testflag3 == 0)
						{
							testflag3 = 1;
							str1 += ":";
							if(Slot12 + 1 == Slot13)
							{
								testflag2 = 1;
							}
							else
							{
								testflag2 = 0;
							}
						}
						else
						{
							if(Slot12 + 1 == Slot13)
							{
								testflag2 = 1;
							}
							else
							{
								testflag2 = 0;
							}
						}
					}
					else
					{
						testflag3 = 0;
						testflag2 = 0;
					 
						// The separator is skipped when the following entry is 0, which marks the
						// end of the copied channels.
						if(Slot12 != 0)
						{
							str1 += ",";
	 
						}
					}
				}
			}

			// Slot 2 collects its switched-on card numbers and compresses them the same way.
			for(int si = 0; si < Global.ScanSlot2TotalChannel[index]; si++)
			{
				if(Global.ScanSlot2ChannelParameter[index, si].CH_On)
				{
					TempArray2[Index2 ++] = Global.ScanSlot2ChannelParameter[index, si].CardNumber;
					Str2Count ++;
				
				}
			}
			// All run state is reset so that slot 2's first number is written and no skip flag
			// carries over.
			Slot11 = 0;
			Slot12 = 0;
			Slot13 = 0;
			testflag3 = 0;
			testflag2 = 0;
			firstindex = 1;
			if(Str2Count > 0)
			{
				// A comma is placed before slot 2's list only if slot 1 had an on channel.
				if(Str1Count > 0)
				{
					str2 = ",";
				}

				for(int i1 = 0; i1 < Str2Count; i1++)
				{
					Slot11 = TempArray2[i1];
					if(i1 < Global.ScanSlot2TotalChannel[index]-1)
					{
						Slot12 = TempArray2[i1+1];
					}
					else
					{
						Slot12 = 0;
					}
					if(i1 < Global.ScanSlot2TotalChannel[index]-2)
					{
						Slot13 = TempArray2[i1+2];
					}
					else
					{
						Slot13 = 0;
					}
					if(firstindex == 1)
					{
						firstindex = 0;
						str2 += TempArray2[i1].ToString();
					}
					else
					{
						if(testflag2 == 1)
						{
							testflag2 = 0;
						}
						else
						{
							str2 += TempArray2[i1].ToString();
						}
					}
					if(Slot11 + 1 == Slot12)
					{
						if(testflag3 == 0)
						{
							testflag3 = 1;
							str2 += ":";
							if(Slot12 + 1 == Slot13)
							{
								testflag2 = 1;
							}
							else
							{
								testflag2 = 0;
							}
						}
						else
						{
							if(Slot12 + 1 == Slot13)
							{
								testflag2 = 1;
							}
							else
							{
								testflag2 = 0;
							}
						}
					}
					else
					{
						testflag3 = 0;
						testflag2 = 0;
					 
						if(Slot12 != 0)
						{
							str2 += ",";
	 
						}
					}
				}
			}

			// Slot 3 follows the same procedure.
			for(int si = 0; si < Global.ScanSlot3TotalChannel[index]; si++)
			{
				if(Global.ScanSlot3ChannelParameter[index, si].CH_On)
				{
					TempArray3[Index3 ++] = Global.ScanSlot3ChannelParameter[index, si].CardNumber;
					Str3Count ++;
				 
				}
			}
			Slot11 = 0;
			Slot12 = 0;
			Slot13 = 0;
			testflag3 = 0;
			testflag2 = 0;
			firstindex = 1;
			if(Str3Count > 0)
			{
				// Slot 3 gets a leading comma when slot 1 or slot 2 contributed channels.
				if((Str1Count > 0) || (Str2Count > 0))
				{
					str3 = ",";
				}

				for(int i1 = 0; i1 < Str3Count; i1++)
				{
					Slot11 = TempArray3[i1];
					if(i1 < Global.ScanSlot3TotalChannel[index]-1)
					{
						Slot12 = TempArray3[i1+1];
					}
					else
					{
						Slot12 = 0;
					}
					if(i1 < Global.ScanSlot3TotalChannel[index]-2)
					{
						Slot13 = TempArray3[i1+2];
					}
					else
					{
						Slot13 = 0;
					}
					if(firstindex == 1)
					{
						firstindex = 0;
						str3 += TempArray3[i1].ToString();
					}
					else
					{
						if(testflag2 == 1)
						{
							testflag2 = 0;
						}
						else
						{
							str3 += TempArray3[i1].ToString();
						}
					}
					if(Slot11 + 1 == Slot12)
					{
						if(testflag3 == 0)
						{
							testflag3 = 1;
							str3 += ":";
							if(Slot12 + 1 == Slot13)
							{
								testflag2 = 1;
							}
							else
							{
								testflag2 = 0;
							}
						}
						else
						{
							if(Slot12 + 1 == Slot13)
							{
								testflag2 = 1;
							}
							else
							{
								testflag2 = 0;
							}
						}
					}
					else
					{
						testflag3 = 0;
						testflag2 = 0;
					 
						if(Slot12 != 0)
						{
							str3 += ",";
						}
					}
				}
			}

			// Slot 4 follows the same procedure, again bounded by its own total channel count.
			for(int si = 0; si < Global.ScanSlot4TotalChannel[index]; si++)
			{
				if(Global.ScanSlot4ChannelParameter[index, si].CH_On)
				{
					TempArray4[Index4 ++] = Global.ScanSlot4ChannelParameter[index, si].CardNumber;
					Str4Count ++;
				 
				}
			}
			Slot11 = 0;
			Slot12 = 0;
			Slot13 = 0;
			testflag3 = 0;
			testflag2 = 0;
			firstindex = 1;
			if(Str4Count > 0)
			{
				// Slot 4 gets a leading comma when any of the three earlier slots contributed
				// channels.
				if((Str1Count > 0) || (Str2Count > 0) || (Str3Count > 0))
				{
					str4 = ",";
				}
				for(int i1 = 0; i1 < Str4Count; i1++)
				{
					Slot11 = TempArray4[i1];
					if(i1 < Global.ScanSlot4TotalChannel[index]-1)
					{
						Slot12 = TempArray4[i1+1];
					}
					else
					{
						Slot12 = 0;
					}
					if(i1 < Global.ScanSlot4TotalChannel[index]-2)
					{
						Slot13 = TempArray4[i1+2];
					}
					else
					{
						Slot13 = 0;
					}
					if(firstindex == 1)
					{
						firstindex = 0;
						str4 += TempArray4[i1].ToString();
					}
					else
					{
						if(testflag2 == 1)
						{
							testflag2 = 0;
						}
						else
						{
							str4 += TempArray4[i1].ToString();
						}
					}
					if(Slot11 + 1 == Slot12)
					{
						if(testflag3 == 0)
						{
							testflag3 = 1;
							str4 += ":";
							if(Slot12 + 1 == Slot13)
							{
								testflag2 = 1;
							}
							else
							{
								testflag2 = 0;
							}
						}
						else
						{
							if(Slot12 + 1 == Slot13)
							{
								testflag2 = 1;
							}
							else
							{
								testflag2 = 0;
							}
						}
					}
					else
					{
						testflag3 = 0;
						testflag2 = 0;
					 
						if(Slot12 != 0)
						{
							str4 += ",";
						}
					}
				}
			}

			// If all four parts are null, no channel is on anywhere, and the method returns null
			// instead of an empty scan list.
			if((str1 != null) || (str2 != null) || (str3 != null) || (str4 != null))
			{
				FuncStr = ":rout:scan " + "(@" + str1 + str2 + str3 + str4 + ")" + "\n";
			}

			return FuncStr;

		}

		/// <summary>
		/// When checked, it marks graph 1 as auto-scaled and due for refresh and sets the axis
		/// mode. It uses AutoScaleExact when DataLogViewDisplayFlag[0] is set and AutoScaleLoose
		/// otherwise, disables the manual range boxes and calls UpdateTrendChartXRange1(true). When
		/// unchecked, it clears the auto flag and switches the axis to Fixed. The low and high
		/// boxes end up disabled in both branches.
		/// </summary>
		private void GraphPriXScaleAuto1CheckBox_CheckedChanged(object sender, EventArgs e)
	 
		{
		 
			if(GraphPriXScaleAuto1CheckBox.Checked)
			{
		 
				// Index 0 of the Global flag arrays belongs to graph 1; the other three handlers
				// use indexes 1, 2 and 3.
				Global.GraphXScaleAutoFlag[0] = true;
				Global.GraphXScaleAutoRefreshFlag[0] = true;
				if(!Global.DataLogViewDisplayFlag[0])
				{			
					waveformGraph1.XAxes[0].Mode = AxisMode.AutoScaleLoose;
				}
				else
				{
					waveformGraph1.XAxes[0].Mode = AxisMode.AutoScaleExact;
				}
				GraphXScaleLowScale1TextBox.Enabled = false;
				GraphXScaleHighScale1TextBox.Enabled = false;
		 
				UpdateTrendChartXRange1(true);
         
			}
			else
			{
				Global.GraphXScaleAutoFlag[0] = false;
				// If switching to Fixed throws, the handler falls back to auto-scale. It shows a
				// message in the language chosen by Global.Languare: 1 and 2 pick the two Chinese
				// texts, and any other value shows English.
				try
				{
					waveformGraph1.XAxes[0].Mode = AxisMode.Fixed;
					GraphXScaleLowScale1TextBox.Enabled = false;
					GraphXScaleHighScale1TextBox.Enabled = false;
				}
				catch(FormatException)
				{
					switch(Global.Languare)
					{
						case 1:
							MessageBox.Show("無法轉換","錯誤",MessageBoxButtons.OK,MessageBoxIcon.Hand);
							break;
						case 2:
							MessageBox.Show("无法转换","错误",MessageBoxButtons.OK,MessageBoxIcon.Hand);
							break;
						default:
							MessageBox.Show("Unable to convert","ERROR",MessageBoxButtons.OK,MessageBoxIcon.Hand);
							break;
					}

				 
			 
					// Invoke runs FormTopMost synchronously on the form's thread, first with true
					// and then with false.
					this.Invoke(new FormTopMostHandler(FormTopMost), new Object[]{true});
					this.Invoke(new FormTopMostHandler(FormTopMost), new Object[]{false});
					// Setting Checked back to true raises CheckedChanged again, so the checked
					// branch runs before the next statement. That branch sets both flags and calls
					// UpdateTrendChartXRange1(true).
					GraphPriXScaleAuto1CheckBox.Checked = true;
					// After that re-entry, the axis is forced to AutoScaleLoose, even when the
					// checked branch chose AutoScaleExact because of the data-log view flag.
					waveformGraph1.XAxes[0].Mode = AxisMode.AutoScaleLoose;
					GraphXScaleLowScale1TextBox.Enabled = false;
					GraphXScaleHighScale1TextBox.Enabled = false;
				}
				catch(Exception err)
				{
					// Any other exception takes the same recovery path, but shows the exception's
					// own message instead of the fixed conversion text.
					switch(Global.Languare)
					{
						case 1:
							MessageBox.Show(err.Message,"錯誤",MessageBoxButtons.OK,MessageBoxIcon.Hand);
							break;
						case 2:
							MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Hand);
							break;
						default:
							MessageBox.Show(err.Message,"ERROR",MessageBoxButtons.OK,MessageBoxIcon.Hand);
							break;
					}
				 
			 
					this.Invoke(new FormTopMostHandler(FormTopMost), new Object[]{true});
					this.Invoke(new FormTopMostHandler(FormTopMost), new Object[]{false});
					GraphPriXScaleAuto1CheckBox.Checked = true;
					waveformGraph1.XAxes[0].Mode = AxisMode.AutoScaleLoose;
					GraphXScaleLowScale1TextBox.Enabled = false;
					GraphXScaleHighScale1TextBox.Enabled = false;
				}
		 
			 
			 
			 
			}
		}


		/// <summary>
		/// Same behaviour as the graph 1 handler, applied to waveformGraph2, its two range boxes,
		/// UpdateTrendChartXRange2 and index 1 of the Global flag arrays.
		/// </summary>
		private void GraphPriXScaleAuto2CheckBox_CheckedChanged(object sender, EventArgs e)
	 
		{
		 
			if(GraphPriXScaleAuto2CheckBox.Checked)
			{
		 
				Global.GraphXScaleAutoFlag[1] = true;
				Global.GraphXScaleAutoRefreshFlag[1] = true;
				// The data-log view flag for graph 2 chooses exact rather than loose auto-scaling.
				if(!Global.DataLogViewDisplayFlag[1])
				{			
					waveformGraph2.XAxes[0].Mode = AxisMode.AutoScaleLoose;
				}
				else
				{
					waveformGraph2.XAxes[0].Mode = AxisMode.AutoScaleExact;
				}
				GraphXScaleLowScale2TextBox.Enabled = false;
				GraphXScaleHighScale2TextBox.Enabled = false;
		 
				UpdateTrendChartXRange2(true);
         
			}
			else
			{
				// The auto flag is cleared before the try, so it stays false if the fallback below
				// fails before re-checking the box.
				Global.GraphXScaleAutoFlag[1] = false;
				try
				{
					waveformGraph2.XAxes[0].Mode = AxisMode.Fixed;
					GraphXScaleLowScale2TextBox.Enabled = false;
					GraphXScaleHighScale2TextBox.Enabled = false;
				}
				catch(FormatException)
				{
					switch(Global.Languare)
					{
						case 1:
							MessageBox.Show("無法轉換","錯誤",MessageBoxButtons.OK,MessageBoxIcon.Hand);
							break;
						case 2:
							MessageBox.Show("无法转换","错误",MessageBoxButtons.OK,MessageBoxIcon.Hand);
							break;
						default:
							MessageBox.Show("Unable to convert","ERROR",MessageBoxButtons.OK,MessageBoxIcon.Hand);
							break;
					}

						 
			 
					this.Invoke(new FormTopMostHandler(FormTopMost), new Object[]{true});
					this.Invoke(new FormTopMostHandler(FormTopMost), new Object[]{false});
					// Re-checking re-enters this handler's checked branch, which sets the flags
					// for index 1 and refreshes graph 2's X range.
					GraphPriXScaleAuto2CheckBox.Checked = true;
					waveformGraph2.XAxes[0].Mode = AxisMode.AutoScaleLoose;
					GraphXScaleLowScale2TextBox.Enabled = false;
					GraphXScaleHighScale2TextBox.Enabled = false;
				}
				catch(Exception err)
				{
					switch(Global.Languare)
					{
						case 1:
							MessageBox.Show(err.Message,"錯誤",MessageBoxButtons.OK,MessageBoxIcon.Hand);
							break;
						case 2:
							MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Hand);
							break;
						default:
							MessageBox.Show(err.Message,"ERROR",MessageBoxButtons.OK,MessageBoxIcon.Hand);
							break;
					}

						 
			 
					this.Invoke(new FormTopMostHandler(FormTopMost), new Object[]{true});
					this.Invoke(new FormTopMostHandler(FormTopMost), new Object[]{false});
					// The same recovery runs for any other exception, ending in AutoScaleLoose
					// with the range boxes disabled.
					GraphPriXScaleAuto2CheckBox.Checked = true;
					waveformGraph2.XAxes[0].Mode = AxisMode.AutoScaleLoose;
					GraphXScaleLowScale2TextBox.Enabled = false;
					GraphXScaleHighScale2TextBox.Enabled = false;
				}
		 
		 
	 
			 
			} 
		}
		
		
		/// <summary>
		/// Same behaviour as the graph 1 handler, applied to waveformGraph3, its range boxes,
		/// UpdateTrendChartXRange3 and index 2 of the Global flag arrays.
		/// </summary>
		private void GraphPriXScaleAuto3CheckBox_CheckedChanged(object sender, EventArgs e)
	 
		{
		 
			if(GraphPriXScaleAuto3CheckBox.Checked)
			{
		 
				Global.GraphXScaleAutoFlag[2] = true;
				Global.GraphXScaleAutoRefreshFlag[2] = true;
				// The data-log view flag for graph 3 chooses exact rather than loose auto-scaling.
				if(!Global.DataLogViewDisplayFlag[2])
				{			
					waveformGraph3.XAxes[0].Mode = AxisMode.AutoScaleLoose;
				}
				else
				{
					waveformGraph3.XAxes[0].Mode = AxisMode.AutoScaleExact;
				}
				GraphXScaleLowScale3TextBox.Enabled = false;
				GraphXScaleHighScale3TextBox.Enabled = false;
		 
				UpdateTrendChartXRange3(true);
			}
			else
			{
				Global.GraphXScaleAutoFlag[2] = false;
				try
				{
					waveformGraph3.XAxes[0].Mode = AxisMode.Fixed;
					GraphXScaleLowScale3TextBox.Enabled = false;
					GraphXScaleHighScale3TextBox.Enabled = false;
				}
				catch(FormatException)
				{
					switch(Global.Languare)
					{
						case 1:
							MessageBox.Show("無法轉換","錯誤",MessageBoxButtons.OK,MessageBoxIcon.Hand);
							break;
						case 2:
							MessageBox.Show("无法转换","错误",MessageBoxButtons.OK,MessageBoxIcon.Hand);
							break;
						default:
							MessageBox.Show("Unable to convert","ERROR",MessageBoxButtons.OK,MessageBoxIcon.Hand);
							break;
					}
				 
			 
			 
					this.Invoke(new FormTopMostHandler(FormTopMost), new Object[]{true});
					this.Invoke(new FormTopMostHandler(FormTopMost), new Object[]{false});
					// Re-checking re-enters this handler, so the checked branch sets index 2's
					// flags before the mode is forced to AutoScaleLoose.
					GraphPriXScaleAuto3CheckBox.Checked = true;
					waveformGraph3.XAxes[0].Mode = AxisMode.AutoScaleLoose;
					GraphXScaleLowScale3TextBox.Enabled = false;
					GraphXScaleHighScale3TextBox.Enabled = false;
				}
				catch(Exception err)
				{
					switch(Global.Languare)
					{
						case 1:
							MessageBox.Show(err.Message,"錯誤",MessageBoxButtons.OK,MessageBoxIcon.Hand);
							break;
						case 2:
							MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Hand);
							break;
						default:
							MessageBox.Show(err.Message,"ERROR",MessageBoxButtons.OK,MessageBoxIcon.Hand);
							break;
					}
				 
			 
					this.Invoke(new FormTopMostHandler(FormTopMost), new Object[]{true});
					this.Invoke(new FormTopMostHandler(FormTopMost), new Object[]{false});
					GraphPriXScaleAuto3CheckBox.Checked = true;
					waveformGraph3.XAxes[0].Mode = AxisMode.AutoScaleLoose;
					GraphXScaleLowScale3TextBox.Enabled = false;
					GraphXScaleHighScale3TextBox.Enabled = false;
				}
		 
		 
		 
			 
			}
		}
		
		
		/// <summary>
		/// Same behaviour as the graph 1 handler, applied to waveformGraph4, its range boxes,
		/// UpdateTrendChartXRange4 and index 3 of the Global flag arrays.
		/// </summary>
		private void GraphPriXScaleAuto4CheckBox_CheckedChanged(object sender, EventArgs e)
	 
		{
		 
			if(GraphPriXScaleAuto4CheckBox.Checked)
			{
		 
				Global.GraphXScaleAutoFlag[3] = true;
				Global.GraphXScaleAutoRefreshFlag[3] = true;
				// The data-log view flag for graph 4 chooses exact rather than loose auto-scaling.
				if(!Global.DataLogViewDisplayFlag[3])
				{			
					waveformGraph4.XAxes[0].Mode = AxisMode.AutoScaleLoose;
				}
				else
				{
					waveformGraph4.XAxes[0].Mode = AxisMode.AutoScaleExact;
				}
				GraphXScaleLowScale4TextBox.Enabled = false;
				GraphXScaleHighScale4TextBox.Enabled = false;
		 
				UpdateTrendChartXRange4(true);
			}
			else
			{
				Global.GraphXScaleAutoFlag[3] = false;
				try
				{
					waveformGraph4.XAxes[0].Mode = AxisMode.Fixed;
					GraphXScaleLowScale4TextBox.Enabled = false;
					GraphXScaleHighScale4TextBox.Enabled = false;
				}
				catch(FormatException)
				{
					switch(Global.Languare)
					{
						case 1:
							MessageBox.Show("無法轉換","錯誤",MessageBoxButtons.OK,MessageBoxIcon.Hand);
							break;
						case 2:
							MessageBox.Show("无法转换","错误",MessageBoxButtons.OK,MessageBoxIcon.Hand);
							break;
						default:
							MessageBox.Show("Unable to convert","ERROR",MessageBoxButtons.OK,MessageBoxIcon.Hand);
							break;
					}

						 
			 
					this.Invoke(new FormTopMostHandler(FormTopMost), new Object[]{true});
					this.Invoke(new FormTopMostHandler(FormTopMost), new Object[]{false});
					// Re-checking re-enters this handler, so the checked branch sets index 3's
					// flags and refreshes graph 4's X range before the fallback settings below.
					GraphPriXScaleAuto4CheckBox.Checked = true;
					waveformGraph4.XAxes[0].Mode = AxisMode.AutoScaleLoose;
					GraphXScaleLowScale4TextBox.Enabled = false;
					GraphXScaleHighScale4TextBox.Enabled = false;
				}
				catch(Exception err)
				{
					switch(Global.Languare)
					{
						case 1:
							MessageBox.Show(err.Message,"錯誤",MessageBoxButtons.OK,MessageBoxIcon.Hand);
							break;
						case 2:
							MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Hand);
							break;
						default:
							MessageBox.Show(err.Message,"ERROR",MessageBoxButtons.OK,MessageBoxIcon.Hand);
							break;
					}
				 
			 
					this.Invoke(new FormTopMostHandler(FormTopMost), new Object[]{true});
					this.Invoke(new FormTopMostHandler(FormTopMost), new Object[]{false});
					// Other exceptions end in the same state: box checked, loose auto-scaling and
					// both range boxes disabled.
					GraphPriXScaleAuto4CheckBox.Checked = true;
					waveformGraph4.XAxes[0].Mode = AxisMode.AutoScaleLoose;
					GraphXScaleLowScale4TextBox.Enabled = false;
					GraphXScaleHighScale4TextBox.Enabled = false;
				}
		 
		 
		 
			 
			}
		}


	}
}
