// Stands in for the bench data-acquisition instrument at the far end of a VISA session: a
// mainframe with up to three scanner cards (channels 101.., 201.., 301..) and computed channels
// 401..420. It answers the SCPI commands the program sends, keeps the configuration it is given,
// and scans in real time: after "init" it takes a sweep of its scan list every trigger interval
// (":trig:tim"), up to the trigger count, and keeps the readings in its memory until "R? n" reads
// them. The model, its cards and every channel's readings come from a values file whose path the
// environment variable DAQ_INSTRUMENT_VALUES gives (format: see stubs/instrument-values.txt).
// Sweep k of a scan takes reading k (wrapping round) of each channel's list; gain and offset
// (":calc:scal"), alarm limits (":calc:lim") and computed channels (":calc:math") are applied as
// configured. Triggers: "tim" every interval; "imm" back to back (10 ms per channel); "bus" and
// "ext" one sweep per "*trg" (there is no trigger input here); "alarN" sweeps every interval and
// keeps readings from the first sweep in which a channel routed to alarm output N is in alarm.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace NationalInstruments.VisaNS
{
    internal class Instrument
    {
        public const string ValuesVariable = "DAQ_INSTRUMENT_VALUES";
        const double Overload = 9.9E37;
        const int MemorySize = 100000;
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static readonly object registryLock = new object();
        static List<Instrument> instruments;

        // From the values file.
        readonly string resourceName;
        string idn;
        readonly string[] cards = new string[4];
        readonly Dictionary<int, double[]> readings = new Dictionary<int, double[]>();
        double[] defaultReadings;

        // Kept configuration.
        readonly object sync = new object();
        readonly Queue<string> output = new Queue<string>();
        readonly Queue<string> errors = new Queue<string>();
        readonly Dictionary<string, string> settings = new Dictionary<string, string>();
        readonly Dictionary<int, string> function = new Dictionary<int, string>();
        readonly Dictionary<int, string> tempUnit = new Dictionary<int, string>();
        readonly Dictionary<int, double> gain = new Dictionary<int, double>();
        readonly Dictionary<int, double> offset = new Dictionary<int, double>();
        readonly HashSet<int> scaleOn = new HashSet<int>();
        readonly HashSet<int> scaleUnitOn = new HashSet<int>();
        readonly Dictionary<int, string> scaleUnit = new Dictionary<int, string>();
        readonly Dictionary<int, double> lowLimit = new Dictionary<int, double>();
        readonly Dictionary<int, double> highLimit = new Dictionary<int, double>();
        readonly HashSet<int> lowOn = new HashSet<int>();
        readonly HashSet<int> highOn = new HashSet<int>();
        readonly Dictionary<int, string> math = new Dictionary<int, string>();
        readonly Dictionary<int, int> alarmOutput = new Dictionary<int, int>();
        List<int> scanList = new List<int>();
        string triggerSource;
        double triggerTimer;
        long triggerCount;
        bool formatAlarm, formatChannel, formatTime, formatUnit, timeAbsolute;
        int monitorChannel;
        bool monitorOn;
        readonly Dictionary<int, long> monitorCount = new Dictionary<int, long>();
        TimeSpan clockOffset = TimeSpan.Zero;

        // Scan state.
        bool initiated, triggered;
        DateTime initTime, scanStart, lastScanStart;
        long sweepsTaken, sweepsKept;
        Dictionary<int, double> lastSweep = new Dictionary<int, double>();
        readonly Queue<string> memory = new Queue<string>();
        int eventRegister;

        Instrument(string resourceName)
        {
            this.resourceName = resourceName;
            Reset();
        }

        #region values file

        internal static IEnumerable<string> ResourceNames()
        {
            return Load().Select(i => i.resourceName);
        }

        internal static Instrument Find(string resourceName)
        {
            return Load().FirstOrDefault(i => string.Equals(i.resourceName, resourceName, StringComparison.OrdinalIgnoreCase));
        }

        static List<Instrument> Load()
        {
            lock (registryLock)
            {
                if (instruments != null) return instruments;
                List<Instrument> list = new List<Instrument>();
                string path = Environment.GetEnvironmentVariable(ValuesVariable);
                if (string.IsNullOrEmpty(path))
                {
                    instruments = list;
                    return list;
                }
                Instrument current = null;
                int number = 0;
                foreach (string raw in File.ReadAllLines(path))
                {
                    number++;
                    string line = raw;
                    int hash = line.IndexOf('#');
                    if (hash >= 0) line = line.Substring(0, hash);
                    line = line.Trim();
                    if (line.Length == 0) continue;
                    string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    string keyword = words[0].ToLowerInvariant();
                    try
                    {
                        if (keyword == "instrument" && words.Length == 2)
                        {
                            current = new Instrument(words[1]);
                            list.Add(current);
                            continue;
                        }
                        if (current == null || words.Length < 2)
                            throw new FormatException("expected 'instrument <resource name>' first");
                        string rest = line.Substring(words[0].Length).Trim();
                        switch (keyword)
                        {
                            case "idn":
                                current.idn = rest;
                                break;
                            case "card":
                                int slot = int.Parse(words[1], Inv);
                                if (slot < 1 || slot > 3) throw new FormatException("slot must be 1, 2 or 3");
                                current.cards[slot] = rest.Substring(words[1].Length).Trim();
                                break;
                            case "chan":
                                double[] values = words.Skip(2).Select(w => double.Parse(w, NumberStyles.Float, Inv)).ToArray();
                                if (values.Length == 0) throw new FormatException("no readings");
                                if (words[1].ToLowerInvariant() == "default") current.defaultReadings = values;
                                else current.readings[int.Parse(words[1], Inv)] = values;
                                break;
                            default:
                                throw new FormatException("unknown keyword '" + words[0] + "'");
                        }
                    }
                    catch (FormatException ex)
                    {
                        throw new VisaException("Values file " + path + " line " + number + ": " + ex.Message);
                    }
                }
                instruments = list;
                return list;
            }
        }

        #endregion

        #region session side

        internal void Write(string message)
        {
            lock (sync)
            {
                Advance();
                string command = message.Trim('\r', '\n', ' ', '\t');
                if (command.Length > 0) Execute(command);
            }
        }

        internal string Read()
        {
            lock (sync)
            {
                return output.Count > 0 ? output.Dequeue() : null;
            }
        }

        internal void Clear()
        {
            lock (sync)
            {
                output.Clear();
            }
        }

        #endregion

        #region commands

        void Execute(string command)
        {
            int space = command.IndexOfAny(new[] { ' ', '\t' });
            // Only the short header forms in the switch below are recognised, compared in lower
            // case and with no optional nodes. A SCPI instrument also accepts the long forms, such
            // as ROUTe:SCAN, and lets optional nodes be left out or written in. Here any other
            // spelling falls through: as a command it is kept as a setting, and as a query it
            // gives error -113.
            string header = (space < 0 ? command : command.Substring(0, space)).TrimStart(':').ToLowerInvariant();
            string args = space < 0 ? "" : command.Substring(space + 1).Trim();
            List<int> channels = null;
            int list = args.LastIndexOf("(@", StringComparison.Ordinal);
            if (list >= 0 && args.EndsWith(")"))
            {
                channels = Channels(args.Substring(list + 2, args.Length - list - 3));
                args = args.Substring(0, list).Trim().TrimEnd(',').Trim();
                if (channels == null) { Error("-102,\"Syntax error\""); return; }
            }
            string value = args.Trim('"');
            try
            {
                switch (header)
                {
                    case "*idn?": Reply(idn ?? ""); return;
                    case "*rst": Reset(); return;
                    case "*cls": errors.Clear(); eventRegister = 0; return;
                    case "*opc?": Reply("1"); return;
                    case "*trg":
                        if (initiated && (triggerSource == "bus" || triggerSource == "ext")) Sweep(Now());
                        return;
                    case "syst:ctyp?":
                        int slot = int.Parse(args, Inv);
                        if (slot >= 100) slot /= 100;
                        Reply(slot >= 1 && slot <= 3 && cards[slot] != null ? Vendor() + "," + cards[slot] : "0,0,0,0");
                        return;
                    case "syst:err?": Reply(errors.Count > 0 ? errors.Dequeue() : "+0,\"No error\""); return;
                    case "syst:time":
                        double[] t = Numbers(args);
                        DateTime now = Now();
                        clockOffset += new DateTime(now.Year, now.Month, now.Day).AddHours(t[0]).AddMinutes(t[1]).AddSeconds(t[2]) - now;
                        return;
                    case "syst:date":
                        double[] d = Numbers(args);
                        DateTime clock = Now();
                        clockOffset += new DateTime((int)d[0], (int)d[1], (int)d[2]).Add(clock.TimeOfDay) - clock;
                        return;
                    case "syst:time:scan?": Reply((initiated || sweepsKept > 0 ? scanStart : lastScanStart).ToString("yyyy,MM,dd,HH,mm,ss.fff", Inv)); return;
                    case "stat:oper:cond?": Reply(Condition().ToString(Inv)); return;
                    case "stat:oper?":
                    case "stat:oper:even?":
                        Reply(eventRegister.ToString(Inv));
                        eventRegister = 0;
                        return;
                    case "data:poin?": Reply(memory.Count.ToString(Inv)); return;
                    case "r?":
                        long n = args.Length > 0 ? long.Parse(args, Inv) : memory.Count;
                        List<string> taken = new List<string>();
                        while (n-- > 0 && memory.Count > 0) taken.Add(memory.Dequeue());
                        string data = string.Join(",", taken);
                        string length = data.Length.ToString(Inv);
                        Reply("#" + length.Length.ToString(Inv) + length + data);
                        return;
                    case "rout:scan":
                        foreach (int ch in channels)
                        {
                            if (ch / 100 != 4 && (ch / 100 < 1 || ch / 100 > 3 || cards[ch / 100] == null))
                            {
                                Error("-222,\"Data out of range\"");
                                return;
                            }
                        }
                        scanList = channels;
                        return;
                    case "rout:mon": monitorChannel = channels[0]; return;
                    case "rout:mon:stat": monitorOn = Bool(value); return;
                    case "rout:mon:data?":
                        if (monitorChannel == 0) break;
                        Reply(Number(MonitorReading(monitorChannel)));
                        return;
                    case "func":
                        foreach (int ch in channels) function[ch] = value.ToLowerInvariant();
                        return;
                    case "func?":
                        Reply(string.Join(",", channels.Select(ch => "\"" + Function(ch).ToUpperInvariant() + "\"")));
                        return;
                    case "unit:temp":
                        foreach (int ch in channels) tempUnit[ch] = value.ToUpperInvariant();
                        return;
                    case "calc:scal:stat": Flag(scaleOn, channels, Bool(value)); return;
                    case "calc:scal:gain": foreach (int ch in channels) gain[ch] = Double(value); return;
                    case "calc:scal:offs": foreach (int ch in channels) offset[ch] = Double(value); return;
                    case "calc:scal:unit:stat": Flag(scaleUnitOn, channels, Bool(value)); return;
                    case "calc:scal:unit": foreach (int ch in channels) scaleUnit[ch] = value; return;
                    case "calc:lim:low": foreach (int ch in channels) lowLimit[ch] = Double(value); return;
                    case "calc:lim:upp": foreach (int ch in channels) highLimit[ch] = Double(value); return;
                    case "calc:lim:low:stat": Flag(lowOn, channels, Bool(value)); return;
                    case "calc:lim:upp:stat": Flag(highOn, channels, Bool(value)); return;
                    case "calc:math": foreach (int ch in channels) math[ch] = args; return;
                    case "trig:sour": triggerSource = value.ToLowerInvariant().Replace("alarm", "alar"); return;
                    case "trig:tim": triggerTimer = Double(value); return;
                    case "trig:coun": triggerCount = value.ToLowerInvariant().StartsWith("inf") ? long.MaxValue : (long)Double(value); return;
                    case "form:read:alar": formatAlarm = Bool(value); return;
                    case "form:read:chan": formatChannel = Bool(value); return;
                    case "form:read:time": formatTime = Bool(value); return;
                    case "form:read:unit": formatUnit = Bool(value); return;
                    case "form:read:time:type": timeAbsolute = value.ToLowerInvariant().StartsWith("abs"); return;
                    case "init": Init(); return;
                    case "abor": initiated = false; return;
                }
                if (header.StartsWith("outp:alar") && header.EndsWith(":sour") && channels != null)
                {
                    int output = int.Parse(header.Substring(header.Length - 6, 1), Inv);
                    foreach (int ch in alarmOutput.Where(a => a.Value == output).Select(a => a.Key).ToList()) alarmOutput.Remove(ch);
                    foreach (int ch in channels) alarmOutput[ch] = output;
                    return;
                }
                // A SCPI instrument queues error -113 for a command header it does not know. Here
                // such a command raises no error, and a later query of the same header with the
                // same channels returns its text as written.
                if (!header.EndsWith("?"))
                {
                    // Any other setting is kept as given, per channel when it names channels.
                    if (channels == null) settings[header] = args;
                    else foreach (int ch in channels) settings[header + "@" + ch] = args;
                    return;
                }
                string key = header.TrimEnd('?');
                if (channels == null && settings.ContainsKey(key))
                {
                    Reply(settings[key]);
                    return;
                }
                if (channels != null && channels.All(ch => settings.ContainsKey(key + "@" + ch)))
                {
                    Reply(string.Join(",", channels.Select(ch => settings[key + "@" + ch])));
                    return;
                }
            }
            catch (FormatException)
            {
                Error("-104,\"Data type error\"");
                return;
            }
            catch (IndexOutOfRangeException)
            {
                Error("-109,\"Missing parameter\"");
                return;
            }
            catch (ArgumentOutOfRangeException)
            {
                Error("-222,\"Data out of range\"");
                return;
            }
            catch (NullReferenceException)
            {
                Error("-109,\"Missing parameter\"");
                return;
            }
            // A query it cannot answer: an error is queued and no reply comes (the read times out).
            Error("-113,\"Undefined header\"");
        }

        void Reset()
        {
            initiated = false;
            triggered = false;
            settings.Clear();
            function.Clear();
            tempUnit.Clear();
            gain.Clear();
            offset.Clear();
            scaleOn.Clear();
            scaleUnitOn.Clear();
            scaleUnit.Clear();
            lowLimit.Clear();
            highLimit.Clear();
            lowOn.Clear();
            highOn.Clear();
            math.Clear();
            alarmOutput.Clear();
            scanList = new List<int>();
            triggerSource = "imm";
            triggerTimer = 1.0;
            triggerCount = 1;
            formatAlarm = formatChannel = formatTime = formatUnit = timeAbsolute = false;
            monitorChannel = 0;
            monitorOn = false;
            memory.Clear();
        }

        #endregion

        #region scanning

        DateTime Now()
        {
            return DateTime.Now + clockOffset;
        }

        int Condition()
        {
            if (!initiated) return 0;
            return triggered ? 16 : 32;     // bit 4 measuring, bit 5 waiting for trigger
        }

        void Init()
        {
            initiated = true;
            triggered = triggerSource == "imm" || triggerSource == "tim";
            initTime = DateTime.Now;
            scanStart = initTime + clockOffset;
            sweepsTaken = 0;
            sweepsKept = 0;
            memory.Clear();
            lastSweep = new Dictionary<int, double>();
            eventRegister |= triggered ? 16 : 32;
            if (triggered) lastScanStart = scanStart;
        }

        /// <summary>Takes every sweep that has fallen due since the last command.</summary>
        void Advance()
        {
            if (!initiated) return;
            double interval;
            if (triggerSource == "imm") interval = 0.01 * Math.Max(1, scanList.Count);
            else if (triggerSource == "tim" || triggerSource.StartsWith("alar")) interval = Math.Max(0.001, triggerTimer);
            else return;
            long due = (long)Math.Floor((DateTime.Now - initTime).TotalSeconds / interval) + 1;
            if (due - sweepsTaken > MemorySize) sweepsTaken = due - MemorySize;
            while (initiated && sweepsTaken < due)
                Sweep(initTime.AddSeconds(sweepsTaken * interval) + clockOffset);
        }

        void Sweep(DateTime time)
        {
            long k = sweepsTaken++;
            Dictionary<int, double> values = new Dictionary<int, double>();
            List<int> alarms = new List<int>();
            foreach (int ch in scanList)
            {
                values[ch] = Measure(ch, k, values);
                if (Alarm(ch, values[ch]) != 0) alarms.Add(ch);
            }
            lastSweep = values;
            if (!triggered)
            {
                // Alarm start: readings are kept from the first sweep that raises the alarm output.
                int wanted = triggerSource.StartsWith("alar") ? (int)char.GetNumericValue(triggerSource[triggerSource.Length - 1]) : 0;
                if (wanted > 0 && !alarms.Any(ch => alarmOutput.ContainsKey(ch) && alarmOutput[ch] == wanted)) return;
                triggered = true;
                scanStart = time;
                lastScanStart = time;
                eventRegister |= 16;
            }
            if (alarms.Count > 0) eventRegister |= 2048;
            foreach (int ch in scanList)
            {
                List<string> fields = new List<string>();
                double value = values[ch];
                fields.Add(formatUnit ? Number(value) + " " + Unit(ch) : Number(value));
                if (formatTime)
                    fields.Add(timeAbsolute ? time.ToString("yyyy,MM,dd,HH,mm,ss.fff", Inv) : (time - scanStart).TotalSeconds.ToString("0.000", Inv));
                if (formatChannel) fields.Add(ch.ToString(Inv));
                if (formatAlarm) fields.Add(Alarm(ch, value).ToString(Inv));
                if (memory.Count >= MemorySize) memory.Dequeue();
                memory.Enqueue(string.Join(",", fields));
            }
            if (++sweepsKept >= triggerCount) initiated = false;
        }

        /// <summary>Reading k of a channel, with its computation and its gain and offset applied.</summary>
        double Measure(int ch, long k, Dictionary<int, double> sweep)
        {
            double value;
            if (ch / 100 == 4)
            {
                value = Overload;
                if (math.ContainsKey(ch))
                {
                    try { value = new Expression(math[ch], c => sweep.ContainsKey(c) ? sweep[c] : c / 100 == 4 ? Overload : Measure(c, k, sweep)).Evaluate(); }
                    catch (FormatException) { value = Overload; }
                }
            }
            else
            {
                double[] list = readings.ContainsKey(ch) ? readings[ch] : defaultReadings;
                value = list == null ? Overload : list[(int)(k % list.Length)];
            }
            if (scaleOn.Contains(ch))
                value = value * (gain.ContainsKey(ch) ? gain[ch] : 1.0) + (offset.ContainsKey(ch) ? offset[ch] : 0.0);
            if (double.IsNaN(value) || double.IsInfinity(value)) value = Overload;
            return value;
        }

        double MonitorReading(int ch)
        {
            if (initiated && lastSweep.ContainsKey(ch)) return lastSweep[ch];
            long k = monitorCount.ContainsKey(ch) ? monitorCount[ch] : 0;
            monitorCount[ch] = k + 1;
            return Measure(ch, k, new Dictionary<int, double>());
        }

        int Alarm(int ch, double value)
        {
            if (highOn.Contains(ch) && highLimit.ContainsKey(ch) && value > highLimit[ch]) return 2;
            if (lowOn.Contains(ch) && lowLimit.ContainsKey(ch) && value < lowLimit[ch]) return 1;
            return 0;
        }

        string Function(int ch)
        {
            return function.ContainsKey(ch) ? function[ch] : "volt";
        }

        string Unit(int ch)
        {
            if (scaleOn.Contains(ch) && scaleUnitOn.Contains(ch) && scaleUnit.ContainsKey(ch)) return scaleUnit[ch];
            if (ch / 100 == 4) return "MATH";
            string f = Function(ch);
            if (f.StartsWith("temp")) return tempUnit.ContainsKey(ch) ? tempUnit[ch] : "C";
            if (f.StartsWith("str")) return "STR";
            switch (f)
            {
                case "volt:ac": return "VAC";
                case "curr": case "curr:dc": return "ADC";
                case "curr:ac": return "AAC";
                case "res": case "fres": return "OHM";
                case "freq": return "HZ";
                case "per": return "SEC";
                case "cap": return "F";
                default: return "VDC";
            }
        }

        #endregion

        #region helpers

        string Vendor()
        {
            return (idn ?? "").Split(',')[0].Trim();
        }

        void Reply(string text)
        {
            output.Enqueue(text + "\n");
        }

        void Error(string text)
        {
            // Once 20 errors are queued, later ones are dropped without a trace. The SCPI standard
            // instead replaces the last entry in a full queue with -350 "Queue overflow".
            if (errors.Count < 20) errors.Enqueue(text);
        }

        static string Number(double value)
        {
            return value.ToString("+0.00000000E+00;-0.00000000E+00", Inv);
        }

        static double Double(string text)
        {
            return double.Parse(text, NumberStyles.Float, Inv);
        }

        static double[] Numbers(string text)
        {
            return text.Split(',').Select(s => Double(s.Trim())).ToArray();
        }

        static bool Bool(string text)
        {
            string t = text.Trim().ToLowerInvariant();
            if (t == "on" || t == "1") return true;
            if (t == "off" || t == "0") return false;
            throw new FormatException();
        }

        static void Flag(HashSet<int> set, List<int> channels, bool on)
        {
            foreach (int ch in channels)
            {
                if (on) set.Add(ch);
                else set.Remove(ch);
            }
        }

        /// <summary>A channel list such as "101:103,105" as channel numbers; null when malformed.</summary>
        static List<int> Channels(string text)
        {
            List<int> list = new List<int>();
            foreach (string item in text.Split(','))
            {
                string[] range = item.Trim().Split(':');
                int first, last;
                if (range.Length > 2 || !int.TryParse(range[0], NumberStyles.None, Inv, out first)) return null;
                last = first;
                if (range.Length == 2 && !int.TryParse(range[1], NumberStyles.None, Inv, out last)) return null;
                for (int ch = first; ch <= last; ch++) list.Add(ch);
            }
            return list;
        }

        /// <summary>
        /// A computed channel's expression: numbers, @channel, + - * /, parentheses and the
        /// functions avg, min, max, sum, sdev (over channel lists such as @101:103,105), power(x,n),
        /// sqrt(x) and poly(x,a5,a4,a3,a2,a1,a0). Inside a list, an item after a comma belongs to
        /// the list when it is a whole number from 100 to 999.
        /// </summary>
        class Expression
        {
            readonly string text;
            readonly Func<int, double> channel;
            int pos;

            public Expression(string text, Func<int, double> channel)
            {
                this.text = text.Replace(" ", "");
                this.channel = channel;
            }

            public double Evaluate()
            {
                pos = 0;
                double value = Sum();
                if (pos != text.Length) throw new FormatException();
                return value;
            }

            double Sum()
            {
                double value = Product();
                while (pos < text.Length && (text[pos] == '+' || text[pos] == '-'))
                    value = text[pos++] == '+' ? value + Product() : value - Product();
                return value;
            }

            double Product()
            {
                double value = Unary();
                while (pos < text.Length && (text[pos] == '*' || text[pos] == '/'))
                    value = text[pos++] == '*' ? value * Unary() : value / Unary();
                return value;
            }

            double Unary()
            {
                if (Take('-')) return -Unary();
                if (Take('+')) return Unary();
                return Primary();
            }

            double Primary()
            {
                if (Take('('))
                {
                    double value = Sum();
                    Expect(')');
                    return value;
                }
                if (pos < text.Length && text[pos] == '@') return List().First();
                if (pos < text.Length && char.IsLetter(text[pos]))
                {
                    int start = pos;
                    while (pos < text.Length && char.IsLetter(text[pos])) pos++;
                    string name = text.Substring(start, pos - start).ToLowerInvariant();
                    Expect('(');
                    List<double> args = new List<double>();
                    do
                    {
                        if (pos < text.Length && text[pos] == '@') args.AddRange(List());
                        else args.Add(Sum());
                    } while (Take(','));
                    Expect(')');
                    return Call(name, args);
                }
                int begin = pos;
                while (pos < text.Length && (char.IsDigit(text[pos]) || text[pos] == '.' || text[pos] == 'E' || text[pos] == 'e' ||
                       ((text[pos] == '+' || text[pos] == '-') && pos > begin && (text[pos - 1] == 'E' || text[pos - 1] == 'e'))))
                    pos++;
                return double.Parse(text.Substring(begin, pos - begin), NumberStyles.Float, Inv);
            }

            List<double> List()
            {
                Expect('@');
                List<double> values = new List<double>();
                do
                {
                    int first = Integer(), last = first;
                    if (Take(':')) last = Integer();
                    for (int ch = first; ch <= last; ch++) values.Add(channel(ch));
                } while (ListContinues() && Take(','));
                return values;
            }

            bool ListContinues()
            {
                int p = pos + 1;
                if (pos >= text.Length || text[pos] != ',') return false;
                int start = p;
                while (p < text.Length && char.IsDigit(text[p])) p++;
                if (p - start != 3) return false;
                return p == text.Length || text[p] == ',' || text[p] == ')' || text[p] == ':';
            }

            int Integer()
            {
                int start = pos;
                while (pos < text.Length && char.IsDigit(text[pos])) pos++;
                return int.Parse(text.Substring(start, pos - start), Inv);
            }

            static double Call(string name, List<double> args)
            {
                switch (name)
                {
                    case "avg": return args.Average();
                    case "min": return args.Min();
                    case "max": return args.Max();
                    case "sum": return args.Sum();
                    case "sdev":
                        if (args.Count < 2) return 0;
                        double mean = args.Average();
                        return Math.Sqrt(args.Sum(v => (v - mean) * (v - mean)) / (args.Count - 1));
                    case "power": return Math.Pow(args[0], args[1]);
                    case "sqrt": return Math.Sqrt(args[0]);
                    case "poly":
                        double value = 0;
                        for (int i = 1; i < args.Count; i++) value = value * args[0] + args[i];
                        return value;
                }
                throw new FormatException();
            }

            bool Take(char c)
            {
                if (pos < text.Length && text[pos] == c) { pos++; return true; }
                return false;
            }

            void Expect(char c)
            {
                if (!Take(c)) throw new FormatException();
            }
        }

        #endregion
    }
}
