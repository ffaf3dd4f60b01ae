/*
 * Builds SCPI command strings for an instrument. Each static method covers one setting and returns
 * a single line that ends in a newline. A setting command takes the channel list as ",(@" + chstr
 * + ")", and a query takes it as " (@" + chstr + ")". Integer arguments are indexes into fixed
 * tables held in the switch statements. The function codes 1 to 12 named in the case comments mean
 * the same thing in the range, speed and auto-zero builders. An index outside a table, or a
 * function that lacks the setting, gives null instead of a command. The methods share no state and
 * only format text, so they can be called in any order. Doubles are written with the en-US
 * culture, and string arguments are inserted exactly as given.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Globalization;
using NationalInstruments.Analysis.Math;
using NPOI.HSSF.UserModel;
namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        #region SCPI命令字符串
        public static string ReturnSCPIRangeString(Int32 func,Int32 range,string chstr,bool query)
        {
            string thiscmd = null;
            // Codes 9, 10 and 12 have no range command and give null even for a query. Codes not
            // listed here also give null.
            switch (func)
            {
                case 1: //DCV
                    // A query needs no range value, so the range argument is never examined on
                    // this branch and any value yields the same query text.
                    if (query == true)
                    {
                        thiscmd = ":volt:dc:rang? (@" + chstr + ")\n";
                    }
                    else
                    {
                        // Trace: range 1 gives ":volt:dc:rang 0.1,(@" + chstr + ")\n", and range 5
                        // gives the top DC voltage range of 600.
                        switch (range)
                        {
                            // Index 0 means autorange, not a fixed value, so fixed ranges start at
                            // index 1 in every table of this method.
                            case 0:
                                thiscmd = ":volt:dc:rang:auto on,(@" + chstr + ")\n";
                                break;
                            case 1:
                                thiscmd = ":volt:dc:rang 0.1,(@" + chstr + ")\n";
                                break;
                            case 2:
                                thiscmd = ":volt:dc:rang 1,(@" + chstr + ")\n";
                                break;
                            case 3:
                                thiscmd = ":volt:dc:rang 10,(@" + chstr + ")\n";
                                break;
                            case 4:
                                thiscmd = ":volt:dc:rang 100,(@" + chstr + ")\n";
                                break;
                            case 5:
                                // The top DC voltage entry is 600. ACV, FRQ and PERD stop at 400
                                // at the same index, so these tables are kept separate.
                                thiscmd = ":volt:dc:rang 600,(@" + chstr + ")\n";
                                break;
                            // Indexes outside the table, such as 6 or -1, give null rather than a
                            // partial command.
                            default:
                                thiscmd = null;
                                break;
                        }
                    }
                    break;
                case 2: //ACV
                    if (query == true)
                    {
                        thiscmd = ":volt:ac:rang? (@" + chstr + ")\n";
                    }
                    else
                    {
                        // The ACV table matches DCV except for the last entry: index 5 gives 400
                        // instead of 600.
                        switch (range)
                        {
                            case 0:
                                thiscmd = ":volt:ac:rang:auto on,(@" + chstr + ")\n";
                                break;
                            case 1:
                                thiscmd = ":volt:ac:rang 0.1,(@" + chstr + ")\n";
                                break;
                            case 2:
                                thiscmd = ":volt:ac:rang 1,(@" + chstr + ")\n";
                                break;
                            case 3:
                                thiscmd = ":volt:ac:rang 10,(@" + chstr + ")\n";
                                break;
                            case 4:
                                thiscmd = ":volt:ac:rang 100,(@" + chstr + ")\n";
                                break;
                            case 5:
                                thiscmd = ":volt:ac:rang 400,(@" + chstr + ")\n";
                                break;
                            default:
                                thiscmd = null;
                                break;
                        }
                    }
                    break;
                // Codes 5 and 6 use the same table of powers of ten, from 100 at index 1 to
                // 1000000000 at index 8. They differ only in the res or fres prefix.
                case 5://OC2W
                    if (query == true)
                    {
                        thiscmd = ":res:rang? (@" + chstr + ")\n";
                    }
                    else
                    {
                        // For example, range 4 gives ":res:rang 100000,(@" + chstr + ")\n". Index
                        // 9 or higher gives null.
                        switch (range)
                        {
                            case 0:
                                thiscmd = ":res:rang:auto on,(@" + chstr + ")\n";
                                break;
                            case 1:
                                thiscmd = ":res:rang 100,(@" + chstr + ")\n";
                                break;
                            case 2:
                                thiscmd = ":res:rang 1000,(@" + chstr + ")\n";
                                break;
                            case 3:
                                thiscmd = ":res:rang 10000,(@" + chstr + ")\n";
                                break;
                            case 4:
                                thiscmd = ":res:rang 100000,(@" + chstr + ")\n";
                                break;
                            case 5:
                                thiscmd = ":res:rang 1000000,(@" + chstr + ")\n";
                                break;
                            case 6:
                                thiscmd = ":res:rang 10000000,(@" + chstr + ")\n";
                                break;
                            case 7:
                                thiscmd = ":res:rang 100000000,(@" + chstr + ")\n";
                                break;
                            case 8:
                                thiscmd = ":res:rang 1000000000,(@" + chstr + ")\n";
                                break;
                            default:
                                thiscmd = null;
                                break;
                        }
                    }
                    break;
                case 6: //OC4W
                    if (query == true)
                    {
                        thiscmd = ":fres:rang? (@" + chstr + ")\n";
                    }
                    else
                    {
                        // This is the fres counterpart of the case 5 table. The same index always
                        // gives the same numeric range here as there.
                        switch (range)
                        {
                            case 0:
                                thiscmd = ":fres:rang:auto on,(@" + chstr + ")\n";
                                break;
                            case 1:
                                thiscmd = ":fres:rang 100,(@" + chstr + ")\n";
                                break;
                            case 2:
                                thiscmd = ":fres:rang 1000,(@" + chstr + ")\n";
                                break;
                            case 3:
                                thiscmd = ":fres:rang 10000,(@" + chstr + ")\n";
                                break;
                            case 4:
                                thiscmd = ":fres:rang 100000,(@" + chstr + ")\n";
                                break;
                            case 5:
                                thiscmd = ":fres:rang 1000000,(@" + chstr + ")\n";
                                break;
                            case 6:
                                thiscmd = ":fres:rang 10000000,(@" + chstr + ")\n";
                                break;
                            case 7:
                                thiscmd = ":fres:rang 100000000,(@" + chstr + ")\n";
                                break;
                            case 8:
                                thiscmd = ":fres:rang 1000000000,(@" + chstr + ")\n";
                                break;
                            default:
                                thiscmd = null;
                                break;
                        }
                    }
                    break;
                // DCI ranges step by factors of ten from 0.000001 at index 1 to 0.1 at index 6,
                // then jump to 2 at index 7.
                case 3: //DCI
                    if (query == true)
                    {
                        thiscmd = ":curr:dc:rang? (@" + chstr + ")\n";
                    }
                    else
                    {
                        switch (range)
                        {
                            case 0:
                                thiscmd = ":curr:dc:rang:auto on,(@" + chstr + ")\n";
                                break;
                            case 1:
                                thiscmd = ":curr:dc:rang 0.000001,(@" + chstr + ")\n";
                                break;
                            case 2:
                                thiscmd = ":curr:dc:rang 0.00001,(@" + chstr + ")\n";
                                break;
                            case 3:
                                thiscmd = ":curr:dc:rang 0.0001,(@" + chstr + ")\n";
                                break;
                            case 4:
                                thiscmd = ":curr:dc:rang 0.001,(@" + chstr + ")\n";
                                break;
                            case 5:
                                thiscmd = ":curr:dc:rang 0.01,(@" + chstr + ")\n";
                                break;
                            case 6:
                                thiscmd = ":curr:dc:rang 0.1,(@" + chstr + ")\n";
                                break;
                            case 7:
                                thiscmd = ":curr:dc:rang 2,(@" + chstr + ")\n";
                                break;
                            default:
                                thiscmd = null;
                                break;
                        }
                    }
                    break;
                // The ACI table starts at 0.0001, so one index means different ranges for DC and
                // AC current: index 1 is 0.000001 for DCI but 0.0001 here, and 2 is index 7 for
                // DCI but index 5 here.
                case 4://ACI
                    if (query == true)
                    {
                        thiscmd = ":curr:ac:rang? (@" + chstr + ")\n";
                    }
                    else
                    {
                        switch (range)
                        {
                            case 0:
                                thiscmd = ":curr:ac:rang:auto on,(@" + chstr + ")\n";
                                break;
                            case 1:
                                thiscmd = ":curr:ac:rang 0.0001,(@" + chstr + ")\n";
                                break;
                            case 2:
                                thiscmd = ":curr:ac:rang 0.001,(@" + chstr + ")\n";
                                break;
                            case 3:
                                thiscmd = ":curr:ac:rang 0.01,(@" + chstr + ")\n";
                                break;
                            case 4:
                                thiscmd = ":curr:ac:rang 0.1,(@" + chstr + ")\n";
                                break;
                            case 5:
                                thiscmd = ":curr:ac:rang 2,(@" + chstr + ")\n";
                                break;
                            default:
                                thiscmd = null;
                                break;
                        }
                    }
                    break;
                // Frequency and period set the range of their voltage input through the freq:volt
                // and per:volt prefixes. Both use the same 0.1 to 400 table as ACV.
                case 7: //FRQ
                    if (query == true)
                    {
                        thiscmd = ":freq:volt:rang? (@" + chstr + ")\n";
                    }
                    else
                    {
                        switch (range)
                        {
                            case 0:
                                thiscmd = ":freq:volt:rang:auto on,(@" + chstr + ")\n";
                                break;
                            case 1:
                                thiscmd = ":freq:volt:rang 0.1,(@" + chstr + ")\n";
                                break;
                            case 2:
                                thiscmd = ":freq:volt:rang 1,(@" + chstr + ")\n";
                                break;
                            case 3:
                                thiscmd = ":freq:volt:rang 10,(@" + chstr + ")\n";
                                break;
                            case 4:
                                thiscmd = ":freq:volt:rang 100,(@" + chstr + ")\n";
                                break;
                            case 5:
                                thiscmd = ":freq:volt:rang 400,(@" + chstr + ")\n";
                                break;
                            default:
                                thiscmd = null;
                                break;
                        }
                    }
                    break;
                // PERD repeats the FRQ table with the per prefix, so index 3 gives ":per:volt:rang
                // 10,(@" + chstr + ")\n".
                case 8://PERD
                    if (query == true)
                    {
                        thiscmd = ":per:volt:rang? (@" + chstr + ")\n";
                    }
                    else
                    {
                        switch (range)
                        {
                            case 0:
                                thiscmd = ":per:volt:rang:auto on,(@" + chstr + ")\n";
                                break;
                            case 1:
                                thiscmd = ":per:volt:rang 0.1,(@" + chstr + ")\n";
                                break;
                            case 2:
                                thiscmd = ":per:volt:rang 1,(@" + chstr + ")\n";
                                break;
                            case 3:
                                thiscmd = ":per:volt:rang 10,(@" + chstr + ")\n";
                                break;
                            case 4:
                                thiscmd = ":per:volt:rang 100,(@" + chstr + ")\n";
                                break;
                            case 5:
                                thiscmd = ":per:volt:rang 400,(@" + chstr + ")\n";
                                break;
                            default:
                                thiscmd = null;
                                break;
                        }
                    }
                    break;
                // DIODE and TEMP have no range command, so null is returned whether query is true
                // or false.
                case 9://DIODE
                    thiscmd = null;
                    break;
                case 10://TEMP
                    thiscmd = null;
                    break;
                // CAP ranges rise by factors of ten from 0.000000001 at index 1 to 0.0001 at index
                // 6. They are written as plain decimal literals in the command text.
                case 11://CAP
                    if (query == true)
                    {
                        thiscmd = ":cap:rang? (@" + chstr + ")\n";
                    }
                    else
                    {
                        switch (range)
                        {
                            case 0:
                                thiscmd = ":cap:rang:auto on,(@" + chstr + ")\n";
                                break;
                            case 1:
                                thiscmd = ":cap:rang 0.000000001,(@" + chstr + ")\n";
                                break;
                            case 2:
                                thiscmd = ":cap:rang 0.00000001,(@" + chstr + ")\n";
                                break;
                            case 3:
                                thiscmd = ":cap:rang 0.0000001,(@" + chstr + ")\n";
                                break;
                            case 4:
                                thiscmd = ":cap:rang 0.000001,(@" + chstr + ")\n";
                                break;
                            case 5:
                                thiscmd = ":cap:rang 0.00001,(@" + chstr + ")\n";
                                break;
                            case 6:
                                thiscmd = ":cap:rang 0.0001,(@" + chstr + ")\n";
                                break;
                            default:
                                thiscmd = null;
                                break;
                        }
                    }
                    break;
                // STR, like unknown codes, gives null for both commands and queries.
                case 12://STR
                    thiscmd = null;
                    break;
                default:
                    thiscmd = null;
                    break;
            }
            // A null result means that this function, index and query combination has no command.
            return thiscmd;
        }

        public static string ReturnSCPISpeedString(Int32 func, Int32 speed, string chstr, bool query)
        {
            string thiscmd = null;
            // Set to 1 only on the non-query branch of the cases whose value comes from the shared
            // table. It stays 0 for queries and for cases that build their whole string, so those
            // strings are returned unchanged.
            Int32 flag = 0;
            switch (func)
            {
                // Each setting branch below leaves the text ending in a space, ready for the value
                // that the shared switch appends.
                case 1://DCV
                    if (query == true)
                    {
                        thiscmd = ":volt:nplc? (@" + chstr + ")\n";
                    }
                    else
                    {
                        // Without flag set to 1, this incomplete text would be returned as it
                        // stands, because the suffix step checks flag.
                        thiscmd = ":volt:nplc ";
                        flag = 1;
                    }
                    break;
                case 3://DCI
                    if (query == true)
                    {
                        thiscmd = ":curr:nplc? (@" + chstr + ")\n";
                    }
                    else
                    {
                        thiscmd = ":curr:nplc ";
                        flag = 1;
                    }
                    break;
                case 5://OC2W
                    if (query == true)
                    {
                        thiscmd = ":res:nplc? (@" + chstr + ")\n";
                    }
                    else
                    {
                        thiscmd = ":res:nplc ";
                        flag = 1;
                    }
                    break;
                case 6://OC4W
                    if (query == true)
                    {
                        thiscmd = ":fres:nplc? (@" + chstr + ")\n";
                    }
                    else
                    {
                        thiscmd = ":fres:nplc ";
                        flag = 1;
                    }
                    break;
                case 10://TEMP
                        // TEMP uses the same twelve-entry cycle table as the DC and resistance
                        // codes, reached through flag 1.
                        if (query == true)
                        {
                            thiscmd = ":temp:nplc? (@" + chstr + ")\n";
                        }
                        else
                        {
                            thiscmd = ":temp:nplc ";
                            flag = 1;
                        }
                        break;
                // STR also takes its value from the shared table, so speed 0 gives ":str:nplc
                // 12,(@" + chstr + ")\n".
                case 12://STR
                    if (query == true)
                    {
                        thiscmd = ":str:nplc? (@" + chstr + ")\n";
                    }
                    else
                    {
                        thiscmd = ":str:nplc ";
                        flag = 1;
                    }
                    break;
                case 9://DIODE
                    if (query == true)
                    {
                        thiscmd = ":diod:nplc? (@" + chstr + ")\n";
                    }
                    else
                    {
                        // DIODE accepts only speed 0 to 2, mapped to 1, 0.6 and 0.15 cycles, and
                        // its command is completed here with the channel list and trailing
                        // newline; flag stays 0, so the shared suffix step below does not
                        // apply to it.
                        thiscmd = ":diod:nplc ";
                        switch (speed)
                        {
                            case 0:
                                thiscmd += "1,(@" + chstr + ")\n";
                                break;
                            case 1:
                                thiscmd += "0.6,(@" + chstr + ")\n";
                                break;
                            case 2:
                                thiscmd += "0.15,(@" + chstr + ")\n";
                                break;
                            default:
                                thiscmd = null;
                                break;
                        }
                    }
                    break;
                // ACV and ACI set a bandwidth rather than a cycle count. Speeds 0, 1 and 2 give 3,
                // 20 and 200, any other speed gives null, and flag stays 0.
                case 2://ACV
                    if (query == true)
                    {
                        thiscmd = ":volt:ac:band? (@" + chstr + ")\n";
                    }
                    else
                    {
                        switch (speed)
                        {
                            case 0:
                                thiscmd = ":volt:ac:band 3,(@" + chstr + ")\n";
                                break;
                            case 1:
                                thiscmd = ":volt:ac:band 20,(@" + chstr + ")\n";
                                break;
                            case 2:
                                thiscmd = ":volt:ac:band 200,(@" + chstr + ")\n";
                                break;
                            default:
                                thiscmd = null;
                                break;
                        }
                    }
                    break;
                // This is the same three-entry bandwidth table with the curr:ac prefix. For
                // example, speed 1 gives ":curr:ac:band 20,(@" + chstr + ")\n".
                case 4://ACI
                    if (query == true)
                    {
                        thiscmd = ":curr:ac:band? (@" + chstr + ")\n";
                    }
                    else
                    {
                        switch (speed)
                        {
                            case 0:
                                thiscmd = ":curr:ac:band 3,(@" + chstr + ")\n";
                                break;
                            case 1:
                                thiscmd = ":curr:ac:band 20,(@" + chstr + ")\n";
                                break;
                            case 2:
                                thiscmd = ":curr:ac:band 200,(@" + chstr + ")\n";
                                break;
                            default:
                                thiscmd = null;
                                break;
                        }
                    }
                    break;
                // Speeds 0 to 3 set an aperture of 1, 0.1, 0.01 and 0.001, a factor of ten per
                // step. Speed 4 or above gives null.
                case 7://FRQ
                    if (query == true)
                    {
                        thiscmd = ":freq:aper? (@" + chstr + ")\n";
                    }
                    else
                    {
                        switch (speed)
                        {
                            case 0:
                                thiscmd = "freq:aper 1,(@" + chstr + ")\n";
                                break;
                            case 1:
                                thiscmd = "freq:aper 0.1,(@" + chstr + ")\n";
                                break;
                            case 2:
                                thiscmd = "freq:aper 0.01,(@" + chstr + ")\n";
                                break;
                            case 3:
                                thiscmd = "freq:aper 0.001,(@" + chstr + ")\n";
                                break;
                            default:
                                thiscmd = null;
                                break;
                        }
                    }
                    break;
                // PERD uses the FRQ aperture table with the per prefix, so speed 2 gives an
                // aperture of 0.01.
                case 8://PERD
                    if (query == true)
                    {
                        thiscmd = ":per:aper? (@" + chstr + ")\n";
                    }
                    else
                    {
                        switch (speed)
                        {
                            case 0:
                                thiscmd = "per:aper 1,(@" + chstr + ")\n";
                                break;
                            case 1:
                                thiscmd = "per:aper 0.1,(@" + chstr + ")\n";
                                break;
                            case 2:
                                thiscmd = "per:aper 0.01,(@" + chstr + ")\n";
                                break;
                            case 3:
                                thiscmd = "per:aper 0.001,(@" + chstr + ")\n";
                                break;
                            default:
                                thiscmd = null;
                                break;
                        }
                    }
                    break;
                     // CAP (11) and unknown codes have no case, so they fall here and return null
                     // with flag still 0.
                     default:
                    thiscmd = null;
                    break;
            }
            // Flag becomes 1 only on a non-query branch, so query is false whenever flag is 1.
            // Queries, which are already complete, never get a value appended.
            if (flag == 1 && query == false)
            {
                // Speed indexes run from 12 cycles at 0 down to 0.0016 at 11. For example, speed 4
                // on func 1 gives ":volt:nplc 0.15,(@" + chstr + ")\n".
                switch (speed)
                {
                    case 0:
                        thiscmd = thiscmd + "12,(@" + chstr + ")\n";
                        break;
                    case 1:
                        thiscmd = thiscmd + "3,(@" + chstr + ")\n";
                        break;
                    case 2:
                        thiscmd = thiscmd + "1,(@" + chstr + ")\n";
                        break;
                    case 3:
                        thiscmd = thiscmd + "0.6,(@" + chstr + ")\n";
                        break;
                    case 4:
                        thiscmd = thiscmd + "0.15,(@" + chstr + ")\n";
                        break;
                    case 5:
                        thiscmd = thiscmd + "0.05,(@" + chstr + ")\n";
                        break;
                    case 6:
                        thiscmd = thiscmd + "0.025,(@" + chstr + ")\n";
                        break;
                    case 7:
                        thiscmd = thiscmd + "0.0125,(@" + chstr + ")\n";
                        break;
                    case 8:
                        thiscmd = thiscmd + "0.0083,(@" + chstr + ")\n";
                        break;
                    case 9:
                        thiscmd = thiscmd + "0.0042,(@" + chstr + ")\n";
                        break;
                    case 10:
                        thiscmd = thiscmd + "0.0032,(@" + chstr + ")\n";
                        break;
                    case 11:
                        thiscmd = thiscmd + "0.0016,(@" + chstr + ")\n";
                        break;
                    // A speed outside 0 to 11 discards the prefix built above and returns null
                    // instead of a command that ends at the space.
                    default:
                        thiscmd = null;
                        break;
                }
            }

            return thiscmd;

        }

        /// <summary>
        /// Builds an auto-zero on or off command, or its query, for codes 1, 3, 5, 6, 9, 10 and 12.
        /// CAP has an explicit null case. ACV, ACI, FRQ, PERD and unknown codes fall to default and
        /// also give null. The autozero flag is read only when query is false.
        /// </summary>
        public static string ReturnSCPIAutoZeroString(Int32 func, bool autozero, string chstr, bool query)
        {
            string thiscmd = null;
            switch (func)
            {
                case 1://DCV
                    if (query == true)
                    {
                        thiscmd = ":volt:dc:zero:auto? (@" + chstr + ")\n";
                    }
                    else
                    {
                        // True writes on and false writes off. For example, func 1 with autozero
                        // false gives ":volt:dc:zero:auto off,(@" + chstr + ")\n".
                        if (autozero == true)
                        {
                            thiscmd = ":volt:dc:zero:auto on,(@" + chstr + ")\n";
                        }
                        else
                        {
                            thiscmd = ":volt:dc:zero:auto off,(@" + chstr + ")\n";
                        }
                    }
                    break;
                case 5://OC2W
                    if (query == true)
                    {
                        thiscmd = ":res:zero:auto? (@" + chstr + ")\n";
                    }
                    else
                    {
                        if (autozero == true)
                        {
                            thiscmd = ":res:zero:auto on,(@" + chstr + ")\n";
                        }
                        else
                        {
                            thiscmd = ":res:zero:auto off,(@" + chstr + ")\n";
                        }
                    }
                    break;
                case 6://OC4W
                    if (query == true)
                    {
                        thiscmd = ":fres:zero:auto? (@" + chstr + ")\n";
                    }
                    else
                    {
                        if (autozero == true)
                        {
                            thiscmd = ":fres:zero:auto on,(@" + chstr + ")\n";
                        }
                        else
                        {
                            thiscmd = ":fres:zero:auto off,(@" + chstr + ")\n";
                        }
                    }
                    break;
                case 3://DCI
                    if (query == true)
                    {
                        thiscmd = ":curr:dc:zero:auto? (@" + chstr + ")\n";
                    }
                    else
                    {
                        if (autozero == true)
                        {
                            thiscmd = ":curr:dc:zero:auto on,(@" + chstr + ")\n";
                        }
                        else
                        {
                            thiscmd = ":curr:dc:zero:auto off,(@" + chstr + ")\n";
                        }
                    }
                    break;
                // DIODE has its own diod prefix here, unlike the range builder, where DIODE gives
                // null.
                case 9://DIODE
                    if (query == true)
                    {
                        thiscmd = ":diod:zero:auto? (@" + chstr + ")\n";
                    }
                    else
                    {
                        if (autozero == true)
                        {
                            thiscmd = ":diod:zero:auto on,(@" + chstr + ")\n";
                        }
                        else
                        {
                            thiscmd = ":diod:zero:auto off,(@" + chstr + ")\n";
                        }
                    }
                    break;
                case 10://TEMP
                        if (query == true)
                        {
                            thiscmd = ":temp:zero:auto? (@" + chstr + ")\n";
                        }
                        else
                        {
                            if (autozero == true)
                            {
                                thiscmd = ":temp:zero:auto on,(@" + chstr + ")\n";
                            }
                            else
                            {
                                thiscmd = ":temp:zero:auto off,(@" + chstr + ")\n";
                            }
                        }
                        break;
                // CAP gives null for both the command and the query, just as unknown codes do.
                case 11://CAP
                    thiscmd = null;
                    break;
                case 12://STR
                    if (query == true)
                    {
                        thiscmd = ":str:zero:auto? (@" + chstr + ")\n";
                    }
                    else
                    {
                        if (autozero == true)
                        {
                            thiscmd = ":str:zero:auto on,(@" + chstr + ")\n";
                        }
                        else
                        {
                            thiscmd = ":str:zero:auto off,(@" + chstr + ")\n";
                        }
                    }
                    break;
                default:
                    thiscmd = null;
                    break;
            }
            return thiscmd;
        }

        /// <summary>
        /// Only DCV, code 1, has an input-impedance setting. Inputr true sends imp:auto on and
        /// false sends off, and every other code gives null for both commands and queries.
        /// </summary>
        public static string ReturnSCPIInputRString(Int32 func, bool inputr, string chstr, bool query)
        {
            string thiscmd = null;
            switch (func)
            {
                case 1://DCV
                    if (query == true)
                    {
                        thiscmd = ":volt:dc:imp:auto? (@" + chstr + ")\n";
                    }
                    else
                    {
                        if (inputr == true)
                        {
                            thiscmd = ":volt:dc:imp:auto on,(@" + chstr + ")\n";
                        }
                        else
                        {
                            thiscmd = ":volt:dc:imp:auto off,(@" + chstr + ")\n";
                        }
                    }
                    break;
                default:
                    thiscmd = null;
                    break;
            }
            return thiscmd;
        }

        /// <summary>
        /// Builds the channel delay command. With auto true, the delay value is ignored and
        /// automatic delay is turned on; otherwise the delay number is written out. A query ignores
        /// both auto and delay. This method never returns null.
        /// </summary>
        public static string ReturnSCPITrigDelayString(bool auto,double delay,string chstr,bool query)
        {
            string thiscmd = null;
            if (query == true)
            {
                thiscmd = ":rout:chan:del? (@" + chstr + ")\n";
            }
            else
            {
                if (auto == true)
                {
                    thiscmd = ":rout:chan:del:auto on,(@" + chstr + ")\n";
                }
                else
                {
                    // Formatting with en-US keeps 0.5 as "0.5" rather than "0,5" under a culture
                    // with a decimal comma, so the only comma stays the one before the channel
                    // list. Very small values use exponent form, so 0.00001 becomes "1E-05".
                    thiscmd = ":rout:chan:del " + delay.ToString(new CultureInfo("en-US")) + ",(@" + chstr + ")\n";
                }
            }
            return thiscmd;
        }

        /// <summary>
        /// Unit index 0, 1 and 2 gives c, f and k, and any other value gives null. There is no
        /// query form.
        /// </summary>
        public static string ReturnSCPITempUnitString(Int32 unit, string chstr)
        {
            string thiscmd = null;
            switch (unit)
            {
                case 0://C
                    thiscmd = ":unit:temp c,(@" + chstr + ")\n";
                    break;
                case 1://F
                    thiscmd = ":unit:temp f,(@" + chstr + ")\n";
                    break;
                case 2://K
                    thiscmd = ":unit:temp k,(@" + chstr + ")\n";
                    break;
                default:
                    thiscmd = null;
                    break;
            }
            return thiscmd;
        }

        /// <summary>
        /// Picks the temperature transducer from index 0 to 4, and other indexes give null. Indexes
        /// 1 and 2 give rtd and frtd, and 3 and 4 give ther and fth, the same pairs that the w2_4
        /// argument chooses between in the builders below.
        /// </summary>
        public static string ReturnSCPITempTypeString(Int32 type,string chstr)
        {
            string thiscmd = null;
            switch (type)
            {
                case 0://TC
                    thiscmd = ":temp:tran:type tc,(@" + chstr + ")\n";
                    break;
                case 1://2W_RTD
                    thiscmd = ":temp:tran:type rtd,(@" + chstr + ")\n";
                    break;
                case 2://4W_RTD
                    thiscmd = ":temp:tran:type frtd,(@" + chstr + ")\n";
                    break;
                case 3://THER1
                    thiscmd = ":temp:tran:type ther,(@" + chstr + ")\n";
                    break;
                case 4://THER2
                    thiscmd = ":temp:tran:type fth,(@" + chstr + ")\n";
                    break;
                default:
                    thiscmd = null;
                    break;
            }
            return thiscmd;
        }

        /// <summary>
        /// Maps index 0 to 7 to a thermocouple letter, from 0 up: j, k, n, r, s, t, b, e. The cases
        /// are listed from 7 down, but only the numbers matter, and any other index gives null.
        /// </summary>
        public static string ReturnSCPISensorTypeString(Int32 type, string chstr)
        {
            string thiscmd = null;
            switch (type)
            {
                case 7://TYPE E
                    thiscmd = ":temp:tran:tco:type e,(@" + chstr + ")\n";
                    break;
                case 6://TYPE B
                    thiscmd = ":temp:tran:tco:type b,(@" + chstr + ")\n";
                    break;
                case 5://TYPE T
                    thiscmd = ":temp:tran:tco:type t,(@" + chstr + ")\n";
                    break;
                case 4://TYPE S
                    thiscmd = ":temp:tran:tco:type s,(@" + chstr + ")\n";
                    break;
                case 3://TYPE R
                    thiscmd = ":temp:tran:tco:type r,(@" + chstr + ")\n";
                    break;
                case 2://TYPE N
                    thiscmd = ":temp:tran:tco:type n,(@" + chstr + ")\n";
                    break;
                case 1://TYPE K
                    thiscmd = ":temp:tran:tco:type k,(@" + chstr + ")\n";
                    break;
                case 0://TYPE J
                    thiscmd = ":temp:tran:tco:type j,(@" + chstr + ")\n";
                    break;
                default:
                    thiscmd = null;
                    break;
            }
            return thiscmd;
        }

        /// <summary>
        /// Picks the reference junction type: 0 gives int, 1 gives fix, 2 gives ext, and anything
        /// else gives null. The companion rjun value command under the same prefix is built by
        /// ReturnSCPITCOSimulatedFixString.
        /// </summary>
        public static string ReturnSCPITCOSimulatedString(Int32 flag, string chstr)
        {
            string thiscmd = null;
            switch (flag)
            {
                case 0://INT
                    thiscmd = ":temp:tran:tco:rjun:type int,(@" + chstr + ")\n";
                    break;
                case 1://FIX
                    thiscmd = ":temp:tran:tco:rjun:type fix,(@" + chstr + ")\n";
                    break;
                case 2://EXT
                    thiscmd = ":temp:tran:tco:rjun:type ext,(@" + chstr + ")\n";
                    break;
                default:
                    thiscmd = null;
                    break;
            }
            return thiscmd;
        }

        /// <summary>
        /// Always returns a command, with the value in en-US form. For example, 23.5 gives
        /// ":temp:tran:tco:rjun 23.5,(@" + chstr + ")\n".
        /// </summary>
        public static string ReturnSCPITCOSimulatedFixString(double value, string chstr)
        {
            string thiscmd = null;
            thiscmd = ":temp:tran:tco:rjun " + value.ToString(new CultureInfo("en-US")) + ",(@" + chstr + ")\n";
            return thiscmd;
        }

        /// <summary>
        /// A w2_4 of 0 picks the rtd prefix, and any other value, whether 1, 2 or -1, picks frtd.
        /// Type index 0 to 5 picks the curve name, and other indexes give null whatever w2_4 is.
        /// </summary>
        public static string ReturnSCPIRTDTypeString(Int32 w2_4,Int32 type, string chstr)
        {
            string thiscmd = null;
            switch (type)
            {
                case 0://PT100
                    if (w2_4 == 0)
                    {
                        thiscmd = ":temp:tran:rtd:type pt100,(@" + chstr + ")\n";
                    }
                    else
                    {
                        thiscmd = ":temp:tran:frtd:type pt100,(@" + chstr + ")\n";
                    }
                    break;
                case 1://D100
                    if (w2_4 == 0)
                    {
                        thiscmd = ":temp:tran:rtd:type d100,(@" + chstr + ")\n";
                    }
                    else
                    {
                        thiscmd = ":temp:tran:frtd:type d100,(@" + chstr + ")\n";
                    }
                    break;
                case 2://F100
                    if (w2_4 == 0)
                    {
                        thiscmd = ":temp:tran:rtd:type f100,(@" + chstr + ")\n";
                    }
                    else
                    {
                        thiscmd = ":temp:tran:frtd:type f100,(@" + chstr + ")\n";
                    }
                    break;
                case 3://PT385
                    if (w2_4 == 0)
                    {
                        thiscmd = ":temp:tran:rtd:type pt385,(@" + chstr + ")\n";
                    }
                    else
                    {
                        thiscmd = ":temp:tran:frtd:type pt385,(@" + chstr + ")\n";
                    }
                    break;
                case 4://PT3916
                    if (w2_4 == 0)
                    {
                        thiscmd = ":temp:tran:rtd:type pt3916,(@" + chstr + ")\n";
                    }
                    else
                    {
                        thiscmd = ":temp:tran:frtd:type pt3916,(@" + chstr + ")\n";
                    }
                    break;
                case 5://USER
                    if (w2_4 == 0)
                    {
                        thiscmd = ":temp:tran:rtd:type user,(@" + chstr + ")\n";
                    }
                    else
                    {
                        thiscmd = ":temp:tran:frtd:type user,(@" + chstr + ")\n";
                    }
                    break;
                default:
                    thiscmd = null;
                    break;
            }
            return thiscmd;
        }

        /// <summary>
        /// Uses the same w2_4 rule as ReturnSCPIRTDTypeString: 0 gives rtd and anything else gives
        /// frtd. The value is written in en-US form, so 100 gives ":temp:tran:rtd:res 100,(@" +
        /// chstr + ")\n". This method never returns null.
        /// </summary>
        public static string ReturnSCPIRTDUserR0ValueString(Int32 w2_4,double value, string chstr)
        {
            string thiscmd = null;
            if (w2_4 == 0)
            {
                thiscmd = ":temp:tran:rtd:res " + value.ToString(new CultureInfo("en-US")) + ",(@" + chstr + ")\n";
            }
            else
            {
                thiscmd = ":temp:tran:frtd:res " + value.ToString(new CultureInfo("en-US")) + ",(@" + chstr + ")\n";
            }
            return thiscmd;
        }

        /// <summary>
        /// Writes the user alpha coefficient under the user node, which the R0 command above does
        /// not use. A coefficient such as 0.00385 is written as "0.00385" in en-US form.
        /// </summary>
        public static string ReturnSCPIRTDUserAlphaValueString(Int32 w2_4, double value, string chstr)
        {
            string thiscmd = null;
            if (w2_4 == 0)
            {
                thiscmd = ":temp:tran:rtd:user:alph " + value.ToString(new CultureInfo("en-US")) + ",(@" + chstr + ")\n";
            }
            else
            {
                thiscmd = ":temp:tran:frtd:user:alph " + value.ToString(new CultureInfo("en-US")) + ",(@" + chstr + ")\n";
            }
            return thiscmd;
        }

        /// <summary>
        /// Follows the same prefix rule and formatting as the alpha builder and changes only the
        /// last node. Very small values fall into exponent form, so 0.0000005 is passed on as
        /// "5E-07".
        /// </summary>
        public static string ReturnSCPIRTDUserBetaValueString(Int32 w2_4, double value, string chstr)
        {
            string thiscmd = null;
            if (w2_4 == 0)
            {
                thiscmd = ":temp:tran:rtd:user:beta " + value.ToString(new CultureInfo("en-US")) + ",(@" + chstr + ")\n";
            }
            else
            {
                thiscmd = ":temp:tran:frtd:user:beta " + value.ToString(new CultureInfo("en-US")) + ",(@" + chstr + ")\n";
            }
            return thiscmd;
        }

        /// <summary>
        /// This is the delta counterpart of the alpha and beta builders. A w2_4 of 0 gives rtd and
        /// any other value gives frtd, and a command is always returned.
        /// </summary>
        public static string ReturnSCPIRTDUserDeltaValueString(Int32 w2_4, double value, string chstr)
        {
            string thiscmd = null;
            if (w2_4 == 0)
            {
                thiscmd = ":temp:tran:rtd:user:delt " + value.ToString(new CultureInfo("en-US")) + ",(@" + chstr + ")\n";
            }
            else
            {
                thiscmd = ":temp:tran:frtd:user:delt " + value.ToString(new CultureInfo("en-US")) + ",(@" + chstr + ")\n";
            }
            return thiscmd;
        }

        /// <summary>
        /// Index 0 to 2 picks the numbered thermistor types 2200, 5000 and 10000, and index 3 picks
        /// user. A w2_4 of 0 uses ther and any other value uses fth, and an index outside 0 to 3
        /// gives null.
        /// </summary>
        public static string ReturnSCPITHEMTypeString(Int32 w2_4,Int32 type, string chstr)
        {
            string thiscmd = null;
            switch (type)
            {
                case 0://2200
                    if (w2_4 == 0)
                    {
                        thiscmd = ":temp:tran:ther:type 2200,(@" + chstr + ")\n";
                    }
                    else
                    {
                        thiscmd = ":temp:tran:fth:type 2200,(@" + chstr + ")\n";
                    }
                    break;
                case 1://5000
                    if (w2_4 == 0)
                    {
                        thiscmd = ":temp:tran:ther:type 5000,(@" + chstr + ")\n";
                    }
                    else
                    {
                        thiscmd = ":temp:tran:fth:type 5000,(@" + chstr + ")\n";
                    }
                    break;
                case 2://10000
                    if (w2_4 == 0)
                    {
                        thiscmd = ":temp:tran:ther:type 10000,(@" + chstr + ")\n";
                    }
                    else
                    {
                        thiscmd = ":temp:tran:fth:type 10000,(@" + chstr + ")\n";
                    }
                    break;
                case 3://USER
                    if (w2_4 == 0)
                    {
                        thiscmd = ":temp:tran:ther:type user,(@" + chstr + ")\n";
                    }
                    else
                    {
                        thiscmd = ":temp:tran:fth:type user,(@" + chstr + ")\n";
                    }
                    break;
                default:
                    thiscmd = null;
                    break;
            }
            return thiscmd;
        }

        /// <summary>
        /// Writes the user A coefficient under ther when w2_4 is 0 and under fth otherwise, using
        /// en-US formatting. This method never returns null.
        /// </summary>
        public static string ReturnSCPITHEMUserAValueString(Int32 w2_4, double value, string chstr)
        {
            string thiscmd = null;
            if (w2_4 == 0)
            {
                thiscmd = ":temp:tran:ther:user:aval " + value.ToString(new CultureInfo("en-US")) + ",(@" + chstr + ")\n";
            }
            else
            {
                thiscmd = ":temp:tran:fth:user:aval " + value.ToString(new CultureInfo("en-US")) + ",(@" + chstr + ")\n";
            }
            return thiscmd;
        }

        /// <summary>
        /// Writes the user B coefficient with the same prefix rule and formatting as the A and C
        /// builders; only the bval node differs.
        /// </summary>
        public static string ReturnSCPITHEMUserBValueString(Int32 w2_4, double value, string chstr)
        {
            string thiscmd = null;
            if (w2_4 == 0)
            {
                thiscmd = ":temp:tran:ther:user:bval " + value.ToString(new CultureInfo("en-US")) + ",(@" + chstr + ")\n";
            }
            else
            {
                thiscmd = ":temp:tran:fth:user:bval " + value.ToString(new CultureInfo("en-US")) + ",(@" + chstr + ")\n";
            }
            return thiscmd;
        }

        /// <summary>
        /// Writes the user C coefficient. For example, w2_4 1 with a value of 2 gives
        /// ":temp:tran:fth:user:cval 2,(@" + chstr + ")\n".
        /// </summary>
        public static string ReturnSCPITHEMUserCValueString(Int32 w2_4, double value, string chstr)
        {
            string thiscmd = null;
            if (w2_4 == 0)
            {
                thiscmd = ":temp:tran:ther:user:cval " + value.ToString(new CultureInfo("en-US")) + ",(@" + chstr + ")\n";
            }
            else
            {
                thiscmd = ":temp:tran:fth:user:cval " + value.ToString(new CultureInfo("en-US")) + ",(@" + chstr + ")\n";
            }
            return thiscmd;
        }

        /// <summary>
        /// True sends on and false sends off, and a command is always returned.
        /// </summary>
        public static string ReturnSCPIAverageEnableString(bool flag, string chstr)
        {
            string thiscmd = null;
            if (flag == true)
            {
                thiscmd =  ":aver:stat on,(@" + chstr + ")\n";
            }
            else
            {
                thiscmd = ":aver:stat off,(@" + chstr + ")\n";
            }
            return thiscmd;
        }

        /// <summary>
        /// Every Int32 count is accepted and written as a whole number.
        /// </summary>
        public static string ReturnSCPIAverageCountString(Int32 count, string chstr)
        {
            string thiscmd = null;
            // The "##0" format writes at least one digit and no group separators, so 0 gives "0",
            // 1000 gives "1000" and -5 gives "-5".
            thiscmd = ":aver:coun " + count.ToString("##0",new CultureInfo("en-US")) + ",(@" + chstr + ")\n";
            return thiscmd;
        }

        /// <summary>
        /// Only 0 selects measure. Every other value, not just 1, selects range.
        /// </summary>
        public static string ReturnSCPIAverageMethodString(Int32 flag, string chstr)
        {
            string thiscmd = null;
            if (flag == 0)
            {
                thiscmd = ":aver:wind:meth measure,(@" + chstr + ")\n";
            }
            else
            {
                thiscmd = ":aver:wind:meth range,(@" + chstr + ")\n";
            }
            return thiscmd;
        }

        /// <summary>
        /// Window index 0 to 3 gives 0.01, 0.1, 1 and 10, index 4 gives none, and other indexes
        /// give null.
        /// </summary>
        public static string ReturnSCPIAverageWindowString(Int32 flag, string chstr)
        {
            string thiscmd = null;
            switch (flag)
            {
                case 0://0.01%
                    thiscmd = ":aver:wind 0.01,(@" + chstr + ")\n";
                    break;
                case 1://0.1%
                    thiscmd = ":aver:wind 0.1,(@" + chstr + ")\n";
                    break;
                case 2://1%
                    thiscmd = ":aver:wind 1,(@" + chstr + ")\n";
                    break;
                case 3://10%
                    thiscmd = ":aver:wind 10,(@" + chstr + ")\n";
                    break;
                case 4://None
                    thiscmd = ":aver:wind none,(@" + chstr + ")\n";
                    break;
                default:
                    thiscmd = null;
                    break;
            }
            return thiscmd;
        }

        /// <summary>
        /// Writes the gage factor in en-US form, so 2.1 gives ":str:gfac 2.1,(@" + chstr + ")\n".
        /// This method never returns null.
        /// </summary>
        public static string ReturnSCPIStrainGageFactorString(double value, string chstr)
        {
            string thiscmd = null;
            thiscmd = ":str:gfac " + value.ToString(new CultureInfo("en-US")) + ",(@" + chstr + ")\n";
            return thiscmd;
        }

        /// <summary>
        /// Writes the gage resistance under the str:res node with the same en-US formatting as the
        /// other strain values.
        /// </summary>
        public static string ReturnSCPIStrainGageOhmsString(double value, string chstr)
        {
            string thiscmd = null;
            thiscmd = ":str:res " + value.ToString(new CultureInfo("en-US")) + ",(@" + chstr + ")\n";
            return thiscmd;
        }

        /// <summary>
        /// Writes the Poisson value. A value such as 0.3 stays "0.3" whatever the machine culture
        /// is.
        /// </summary>
        public static string ReturnSCPIStrainPoissonString(double value, string chstr)
        {
            string thiscmd = null;
            thiscmd = ":str:pois " + value.ToString(new CultureInfo("en-US")) + ",(@" + chstr + ")\n";
            return thiscmd;
        }

        /// <summary>
        /// Type 0 gives fix and 1 gives ext, and any other value gives null.
        /// </summary>
        public static string ReturnSCPIStrainExciTypeString(Int32 type, string chstr)
        {
            string thiscmd = null;
            switch (type)
            {
                case 0://FIX
                    thiscmd = ":str:exc:type fix,(@" + chstr + ")\n";
                    break;
                case 1://EXT
                    thiscmd = ":str:exc:type ext,(@" + chstr + ")\n";
                    break;
                default:
                    thiscmd = null;
                    break;
            }
            return thiscmd;
        }

        /// <summary>
        /// Writes the excitation value in en-US form, for example 5 gives ":str:exc 5,(@" + chstr +
        /// ")\n", and always returns a command.
        /// </summary>
        public static string ReturnSCPIStrainExciVoltString(double value, string chstr)
        {
            string thiscmd = null;
            thiscmd = ":str:exc " + value.ToString(new CultureInfo("en-US")) + ",(@" + chstr + ")\n";
            return thiscmd;
        }

        /// <summary>
        /// True sends calc:scal:stat on and false sends off.
        /// </summary>
        public static string ReturnSCPIScaleEnableString(bool en, string chstr)
        {
            string thiscmd = null;
            if (en == true)
            {
                thiscmd = ":calc:scal:stat on,(@" + chstr + ")\n";

            }
            else
            {
                thiscmd = ":calc:scal:stat off,(@" + chstr + ")\n";
            }
            return thiscmd;
        }

        /// <summary>
        /// Selects the scal calculation function for the channels in chstr and always returns a
        /// command.
        /// </summary>
        public static string ReturnSCPIScaleFuncString(Int32 flag, string chstr)
        {
            string thiscmd = null;
            thiscmd = ":calc:scal:func scal,(@" + chstr + ")\n";
            return thiscmd;
        }

        /// <summary>
        /// Gain is a string inserted exactly as given, so its number format is whatever the caller
        /// supplies, and no culture conversion happens here. For example, "1.5" gives
        /// ":calc:scal:gain 1.5,(@" + chstr + ")\n".
        /// </summary>
        public static string ReturnSCPIScaleGainString(string gain, string chstr)
        {
            string thiscmd = null;
            thiscmd = ":calc:scal:gain " + gain + ",(@" + chstr + ")\n";
            return thiscmd;
        }

        /// <summary>
        /// Offset is inserted as given, like gain. For example, "-0.2" gives ":calc:scal:offs
        /// -0.2,(@" + chstr + ")\n".
        /// </summary>
        public static string ReturnSCPIScaleOffsetString(string offset, string chstr)
        {
            string thiscmd = null;
            thiscmd = ":calc:scal:offs " + offset + ",(@" + chstr + ")\n";
            return thiscmd;
        }

        /// <summary>
        /// Switches use of the scale unit text on or off. True gives on, false gives off, and a
        /// command is always returned.
        /// </summary>
        public static string ReturnSCPIScaleUnitStatusString(bool en, string chstr)
        {
            string thiscmd = null;
            if (en == true)
            {
                thiscmd = ":calc:scal:unit:stat on,(@" + chstr + ")\n";

            }
            else
            {
                thiscmd = ":calc:scal:unit:stat off,(@" + chstr + ")\n";
            }
            return thiscmd;
        }

        /// <summary>
        /// The unit text is placed between double quotes as given, so "mm" gives ":calc:scal:unit
        /// \"mm\",(@" + chstr + ")\n" with the quotes included.
        /// </summary>
        public static string ReturnSCPIScaleUnitString(string unitstr, string chstr)
        {
            string thiscmd = null;
            thiscmd = ":calc:scal:unit \"" + unitstr + "\",(@" + chstr + ")\n";
            return thiscmd;
        }

        /// <summary>
        /// The low limit is a string written verbatim after calc:lim:low, so the caller chooses its
        /// number format.
        /// </summary>
        public static string ReturnSCPIAlarmLowValueString(string value, string chstr)
        {
            string thiscmd = null;
            thiscmd = ":calc:lim:low " + value + ",(@" + chstr + ")\n";
            return thiscmd;
        }

        /// <summary>
        /// The high limit uses the upp node, and the value string is written verbatim, just as for
        /// the low limit.
        /// </summary>
        public static string ReturnSCPIAlarmHighValueString(string value, string chstr)
        {
            string thiscmd = null;
            thiscmd = ":calc:lim:upp " + value + ",(@" + chstr + ")\n";
            return thiscmd;
        }

        /// <summary>
        /// True sends calc:lim:low:stat on and false sends off, so the low limit can be turned on
        /// or off on its own.
        /// </summary>
        public static string ReturnSCPIAlarmLowEnableString(bool en, string chstr)
        {
            string thiscmd = null;
            if (en == true)
            {
                thiscmd = ":calc:lim:low:stat on,(@" + chstr + ")\n";

            }
            else
            {
                thiscmd = ":calc:lim:low:stat off,(@" + chstr + ")\n";
            }
            return thiscmd;
        }


        #endregion
    }
}
