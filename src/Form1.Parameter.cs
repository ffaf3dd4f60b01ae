using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        #region Parameter file (.sav)
        // A parameter file is text. Its first line names it; then, for each connected instrument
        // and each of its slots, a "Slot" line gives the instrument index, slot number, card model
        // and channel count, followed by one line per value of every channel:
        //   Slot,<instrument 0-3>,<slot 1-4>,<card model>,<channels>
        //   <instrument>,<slot>,<channel>,<member path>=<value>
        // The member path names the ScanChannelParameter member (e.g. "Function",
        // "ComputerCHPara.ChannelSelectList[3].Channel"); the value is in the invariant culture and
        // escaped with Uri.EscapeDataString.
        private const string ParameterFileHeader = "DAQ-Data Logger Parameter,1";

        /// <summary>
        /// Writes the channel setup of every slot of every connected instrument to the file.
        /// </summary>
        private void SaveParameter(string fileName)
        {
            Array[] slotParameter = { Global.ScanSlot1ChannelParameter, Global.ScanSlot2ChannelParameter, Global.ScanSlot3ChannelParameter, Global.ScanSlot4ChannelParameter };
            int[][] slotCardModel = { Global.ScanSlot1CardModel, Global.ScanSlot2CardModel, Global.ScanSlot3CardModel, Global.ScanSlot4CardModel };
            int[][] slotTotalChannel = { Global.ScanSlot1TotalChannel, Global.ScanSlot2TotalChannel, Global.ScanSlot3TotalChannel, Global.ScanSlot4TotalChannel };

            using (StreamWriter file = new StreamWriter(fileName, false))
            {
                file.WriteLine(ParameterFileHeader);
                for (int index = 0; index < 4; index++)
                {
                    if (!Global.ConnectFlag[index])
                    {
                        continue;
                    }
                    for (int slot = 0; slot < 4; slot++)
                    {
                        int channels = Math.Min(slotTotalChannel[slot][index], slotParameter[slot].GetLength(1));
                        file.WriteLine("Slot," + index + "," + (slot + 1) + "," + slotCardModel[slot][index] + "," + channels);
                        for (int ch = 0; ch < channels; ch++)
                        {
                            WriteParameterMembers(file, index + "," + (slot + 1) + "," + ch + ",", slotParameter[slot].GetValue(index, ch));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads a file written by SaveParameter into the channel setup of the connected
        /// instruments and redraws their slot tables. A slot is loaded only when the instrument
        /// holds the same card model in it as the file. Returns false when all went in, true when
        /// some slot was left out (after telling the user).
        /// </summary>
        private bool LoadParameter(string fileName)
        {
            Array[] slotParameter = { Global.ScanSlot1ChannelParameter, Global.ScanSlot2ChannelParameter, Global.ScanSlot3ChannelParameter, Global.ScanSlot4ChannelParameter };
            int[][] slotCardModel = { Global.ScanSlot1CardModel, Global.ScanSlot2CardModel, Global.ScanSlot3CardModel, Global.ScanSlot4CardModel };
            bool[,] slotLoad = new bool[4, 4];
            bool[] instrumentLoad = new bool[4];
            bool skipped = false;
            string line;

            using (StreamReader file = new StreamReader(fileName))
            {
                if (file.ReadLine() != ParameterFileHeader)
                {
                    throw new InvalidDataException(Path.GetFileName(fileName) + ": not a parameter file");
                }
                while ((line = file.ReadLine()) != null)
                {
                    string[] part = line.Split(new char[] { ',' }, 4);
                    if (part.Length < 4)
                    {
                        continue;
                    }
                    if (part[0] == "Slot")
                    {
                        string[] slotPart = line.Split(',');
                        int index = int.Parse(slotPart[1], CultureInfo.InvariantCulture);
                        int slot = int.Parse(slotPart[2], CultureInfo.InvariantCulture) - 1;
                        int model = int.Parse(slotPart[3], CultureInfo.InvariantCulture);
                        if (Global.ConnectFlag[index] && (slotCardModel[slot][index] == model))
                        {
                            slotLoad[index, slot] = true;
                            instrumentLoad[index] = true;
                            // Array entries left at their default are not in the file.
                            for (int ch = 0; ch < slotParameter[slot].GetLength(1); ch++)
                            {
                                slotParameter[slot].SetValue(ClearParameterArrays(slotParameter[slot].GetValue(index, ch)), index, ch);
                            }
                        }
                        else
                        {
                            skipped = true;
                        }
                        continue;
                    }
                    int i = int.Parse(part[0], CultureInfo.InvariantCulture);
                    int s = int.Parse(part[1], CultureInfo.InvariantCulture) - 1;
                    int c = int.Parse(part[2], CultureInfo.InvariantCulture);
                    if (!slotLoad[i, s] || (c >= slotParameter[s].GetLength(1)))
                    {
                        continue;
                    }
                    int equal = part[3].IndexOf('=');
                    slotParameter[s].SetValue(SetParameterMember(slotParameter[s].GetValue(i, c), part[3].Substring(0, equal), Uri.UnescapeDataString(part[3].Substring(equal + 1))), i, c);
                }
            }

            // An edit still open in a slot table (a ticked box not yet left) would keep its own
            // value over the loaded one, so it is ended first.
            foreach (DataGridView grid in new DataGridView[] { Slot1dataGridView1, Slot2dataGridView1, Slot3dataGridView1, Slot4dataGridView1, Slot1dataGridView2, Slot2dataGridView2, Slot3dataGridView2, Slot4dataGridView2, Slot1dataGridView3, Slot2dataGridView3, Slot3dataGridView3, Slot4dataGridView3, Slot1dataGridView4, Slot2dataGridView4, Slot3dataGridView4, Slot4dataGridView4 })
            {
                grid.EndEdit();
            }

            // The slot tables of each loaded instrument show the loaded setup.
            if (instrumentLoad[0])
            {
                this.Invoke(new ScanSlot1ChannelParameterRecoveryHandler(ScanSlot1ChannelParameterRecovery1), new object[] { true });
                this.Invoke(new ScanSlot2ChannelParameterRecoveryHandler(ScanSlot2ChannelParameterRecovery1), new object[] { true });
                this.Invoke(new ScanSlot3ChannelParameterRecoveryHandler(ScanSlot3ChannelParameterRecovery1), new object[] { true });
                this.Invoke(new ScanSlot4ChannelParameterRecoveryHandler(ScanSlot4ChannelParameterRecovery1), new object[] { true });
            }
            if (instrumentLoad[1])
            {
                this.Invoke(new ScanSlot1ChannelParameterRecoveryHandler(ScanSlot1ChannelParameterRecovery2), new object[] { true });
                this.Invoke(new ScanSlot2ChannelParameterRecoveryHandler(ScanSlot2ChannelParameterRecovery2), new object[] { true });
                this.Invoke(new ScanSlot3ChannelParameterRecoveryHandler(ScanSlot3ChannelParameterRecovery2), new object[] { true });
                this.Invoke(new ScanSlot4ChannelParameterRecoveryHandler(ScanSlot4ChannelParameterRecovery2), new object[] { true });
            }
            if (instrumentLoad[2])
            {
                this.Invoke(new ScanSlot1ChannelParameterRecoveryHandler(ScanSlot1ChannelParameterRecovery3), new object[] { true });
                this.Invoke(new ScanSlot2ChannelParameterRecoveryHandler(ScanSlot2ChannelParameterRecovery3), new object[] { true });
                this.Invoke(new ScanSlot3ChannelParameterRecoveryHandler(ScanSlot3ChannelParameterRecovery3), new object[] { true });
                this.Invoke(new ScanSlot4ChannelParameterRecoveryHandler(ScanSlot4ChannelParameterRecovery3), new object[] { true });
            }
            if (instrumentLoad[3])
            {
                this.Invoke(new ScanSlot1ChannelParameterRecoveryHandler(ScanSlot1ChannelParameterRecovery4), new object[] { true });
                this.Invoke(new ScanSlot2ChannelParameterRecoveryHandler(ScanSlot2ChannelParameterRecovery4), new object[] { true });
                this.Invoke(new ScanSlot3ChannelParameterRecoveryHandler(ScanSlot3ChannelParameterRecovery4), new object[] { true });
                this.Invoke(new ScanSlot4ChannelParameterRecoveryHandler(ScanSlot4ChannelParameterRecovery4), new object[] { true });
            }

            if (skipped)
            {
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show("參數檔的卡片與儀器不符，不符的插槽未載入", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case 2:
                        MessageBox.Show("参数档的卡片与仪器不符，不符的插槽未载入", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    default:
                        MessageBox.Show("The cards in the parameter file do not match the instrument; the slots that differ were not loaded", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                }
            }
            return skipped;
        }

        /// <summary>
        /// Loads the parameter file that the program saved when it last closed
        /// (LastParameter.sav in the same folder as Form1_FormClosing writes it). Runs once per
        /// start of timer8.
        /// </summary>
        private void timer8_Tick(object sender, EventArgs e)
        {
            string fileName;

            timer8.Enabled = false;
            if (Global.VendorName[0] == null)
            {
                fileName = Global.PersonalFilePath[0] + "\\PelneTra\\DAQ-Data Logger\\Parameter\\LastParameter.sav";
            }
            else
            {
                fileName = Global.PersonalFilePath[0] + "\\" + Global.VendorName[0] + "\\DAQ-Data Logger\\Parameter\\LastParameter.sav";
            }
            if (!File.Exists(fileName))
            {
                return;
            }
            try
            {
                Global.LoadParameterFlag = true;
                if (LoadParameter(fileName) == false)
                {
                    if (Global.ConnectFlag[0])
                    {
                        this.Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString1), new object[] { true });
                    }
                    if (Global.ConnectFlag[1])
                    {
                        this.Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString2), new object[] { true });
                    }
                    if (Global.ConnectFlag[2])
                    {
                        this.Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString3), new object[] { true });
                    }
                    if (Global.ConnectFlag[3])
                    {
                        this.Invoke(new ScanChannelEnableListStringHandler(ScanChannelEnableListString4), new object[] { true });
                    }
                    Global.LanguareRefreshOnceFlag = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Global.LoadParameterFlag = false;
        }

        private static bool IsParameterValueType(Type type)
        {
            return type.IsPrimitive || type.IsEnum || (type == typeof(string)) || (type == typeof(decimal));
        }

        /// <summary>
        /// Writes every public field (and settable property) of a channel parameter value, going
        /// into the program's own structures and arrays.
        /// </summary>
        private static void WriteParameterMembers(TextWriter file, string prefix, object value)
        {
            if (value == null)
            {
                return;
            }
            Type type = value.GetType();
            if (IsParameterValueType(type))
            {
                file.WriteLine(prefix + "=" + Uri.EscapeDataString(Convert.ToString(type.IsEnum ? (object)value.ToString() : value, CultureInfo.InvariantCulture)));
                return;
            }
            if (type.IsArray)
            {
                Array array = (Array)value;
                for (int i = 0; i < array.Length; i++)
                {
                    object element = array.GetValue(i);
                    // Entries at their default are left out; LoadParameter clears the arrays first.
                    if ((element != null) && !(element.GetType().IsValueType && element.Equals(Activator.CreateInstance(element.GetType()))))
                    {
                        WriteParameterMembers(file, prefix + "[" + i + "]", element);
                    }
                }
                return;
            }
            if (type.Assembly != typeof(Form1).Assembly)
            {
                return;
            }
            string dot = prefix.EndsWith(",") ? "" : ".";
            foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!field.IsInitOnly && !field.IsLiteral)
                {
                    WriteParameterMembers(file, prefix + dot + field.Name, field.GetValue(value));
                }
            }
            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.CanRead && property.CanWrite && (property.GetIndexParameters().Length == 0) && IsParameterValueType(property.PropertyType))
                {
                    WriteParameterMembers(file, prefix + dot + property.Name, property.GetValue(value, null));
                }
            }
        }

        /// <summary>
        /// Sets the member named by path (as WriteParameterMembers writes it) in target to the
        /// text value and returns target (a structure comes back as the changed copy).
        /// </summary>
        private static object SetParameterMember(object target, string path, string text)
        {
            if (path.Length == 0)
            {
                return text;
            }
            string name;
            string rest;
            int index = -1;
            if (path[0] == '[')
            {
                int close = path.IndexOf(']');
                index = int.Parse(path.Substring(1, close - 1), CultureInfo.InvariantCulture);
                name = null;
                rest = path.Substring(close + 1);
            }
            else
            {
                int end = path.IndexOfAny(new char[] { '.', '[' }, 0);
                name = (end < 0) ? path : path.Substring(0, end);
                rest = (end < 0) ? "" : path.Substring(end);
            }
            if (rest.StartsWith("."))
            {
                rest = rest.Substring(1);
            }

            if (name == null)
            {
                Array array = (Array)target;
                if ((array == null) || (index >= array.Length))
                {
                    return target;
                }
                Type elementType = array.GetType().GetElementType();
                array.SetValue(ParameterMemberValue(array.GetValue(index), elementType, rest, text), index);
                return target;
            }

            if (target == null)
            {
                return null;
            }
            FieldInfo field = target.GetType().GetField(name, BindingFlags.Public | BindingFlags.Instance);
            if (field != null)
            {
                field.SetValue(target, ParameterMemberValue(field.GetValue(target), field.FieldType, rest, text));
                return target;
            }
            PropertyInfo property = target.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
            if ((property != null) && property.CanWrite)
            {
                property.SetValue(target, ParameterMemberValue(property.GetValue(target, null), property.PropertyType, rest, text), null);
            }
            return target;
        }

        /// <summary>
        /// Sets every entry of the arrays inside a channel parameter value to its default and
        /// returns the value (a structure comes back as the changed copy).
        /// </summary>
        private static object ClearParameterArrays(object value)
        {
            if ((value == null) || (value.GetType().Assembly != typeof(Form1).Assembly) || value.GetType().IsEnum)
            {
                return value;
            }
            foreach (FieldInfo field in value.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                object member = field.GetValue(value);
                if (member is Array)
                {
                    Array.Clear((Array)member, 0, ((Array)member).Length);
                }
                else if ((member != null) && !field.IsInitOnly && (member.GetType().Assembly == typeof(Form1).Assembly) && !member.GetType().IsEnum)
                {
                    field.SetValue(value, ClearParameterArrays(member));
                }
            }
            return value;
        }

        private static object ParameterMemberValue(object current, Type type, string rest, string text)
        {
            if (rest.Length == 0)
            {
                if (type.IsEnum)
                {
                    return Enum.Parse(type, text);
                }
                return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
            }
            if ((current == null) && type.IsArray)
            {
                return null;
            }
            if ((current == null) && !type.IsValueType)
            {
                current = Activator.CreateInstance(type);
            }
            return SetParameterMember(current, rest, text);
        }
        #endregion
    }
}
