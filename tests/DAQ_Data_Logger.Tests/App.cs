using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DAQ_Data_Logger.Tests
{
    /// <summary>
    /// Test helper: starts the main window the way Program.Main does, on a fresh copy of the
    /// program's static state, with the stand-in instrument reading the values given; reaches the
    /// window's private members; answers the message boxes the program raises (on the thread that
    /// shows each one) and keeps their texts.
    /// </summary>
    sealed class App : IDisposable
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        static readonly Dictionary<FieldInfo, object> initial = Snapshot();

        public readonly Form1 Form;
        public readonly string Folder;
        /// <summary>Texts of the message boxes answered so far.</summary>
        public readonly List<string> Messages = new List<string>();
        /// <summary>How a message box is answered: by the first entry whose text it contains, else No.</summary>
        public readonly List<KeyValuePair<string, DialogResult>> Answers = new List<KeyValuePair<string, DialogResult>>();
        readonly System.Windows.Forms.Timer watcher = new System.Windows.Forms.Timer { Interval = 50 };
        readonly HashSet<Form> answered = new HashSet<Form>();
        /// <summary>Called on each tick of the watcher with any open dialog other than a message box.</summary>
        public Action<Form> OnDialog;

        App(string values)
        {
            Restore();
            Folder = Path.Combine(Path.GetTempPath(), "daq-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            string file = Path.Combine(Folder, "values.txt");
            File.WriteAllText(file, values ?? "");
            Environment.SetEnvironmentVariable("DAQ_INSTRUMENT_VALUES", values == null ? null : file);
            Type instrument = typeof(NationalInstruments.VisaNS.MessageBasedSession).Assembly.GetType("NationalInstruments.VisaNS.Instrument");
            instrument.GetField("instruments", Any).SetValue(null, null);

            watcher.Tick += delegate { Watch(); };
            watcher.Start();
            Form = new Form1();
            Form.Show();
            Pump(300);
        }

        /// <summary>Starts the program with the stand-in instrument(s) of this values file text.</summary>
        public static App Start(string values = null)
        {
            return new App(values);
        }

        /// <summary>
        /// One instrument with the given cards and channel lines. Its resource name is new each
        /// time unless given: the program reloads the last parameters for an instrument it
        /// connected to before (under the same name), which would carry one test's setup into the next.
        /// </summary>
        public static string Values(string cards, string channels, string resource = null, string serial = "SIM00001")
        {
            resource = resource ?? "USB0::SIM::" + Guid.NewGuid().ToString("N").Substring(0, 8) + "::INSTR";
            return "instrument " + resource + "\nidn TEST,DAQ-96SIM," + serial + ",1.00\n" + cards + "\n" + channels + "\n";
        }

        void Watch()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f == Form || answered.Contains(f) || !f.Visible) continue;
                if (f.GetType().FullName.Contains("MessageBox"))
                {
                    answered.Add(f);
                    string text = Text(f);
                    lock (Messages) Messages.Add(text);
                    DialogResult answer = Answers.Where(a => text.Contains(a.Key)).Select(a => a.Value).DefaultIfEmpty(DialogResult.No).First();
                    Form box = f;
                    box.BeginInvoke(new Action(() => box.DialogResult = answer));
                }
                else if (OnDialog != null)
                {
                    OnDialog(f);
                }
            }
        }

        static string Text(Form box)
        {
            var s = new StringBuilder(box.Text).Append('\n');
            foreach (FieldInfo fi in box.GetType().GetFields(Any))
                if (fi.FieldType == typeof(string)) s.Append(fi.GetValue(box)).Append('\n');
            return s.ToString();
        }

        /// <summary>Lets the window run for about this many milliseconds.</summary>
        public void Pump(int ms = 100)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            do { Application.DoEvents(); Thread.Sleep(10); } while (DateTime.Now < end);
        }

        /// <summary>Lets the window run until the condition holds; false after the time is up.</summary>
        public bool WaitFor(Func<bool> condition, double seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                if (condition()) return true;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return condition();
        }

        public T Get<T>(string name)
        {
            return Get<T>(Form, name);
        }

        public static T Get<T>(object target, string name)
        {
            Type t = target as Type ?? target.GetType();
            object o = target is Type ? null : target;
            for (; t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Any);
                if (f != null) return (T)f.GetValue(o);
                PropertyInfo p = t.GetProperty(name, Any);
                if (p != null) return (T)p.GetValue(o, null);
            }
            throw new MissingMemberException(name);
        }

        public object Call(string name, params object[] args)
        {
            return Call(Form, name, args);
        }

        public static object Call(object target, string name, params object[] args)
        {
            Type t = target as Type ?? target.GetType();
            MethodInfo m = t.GetMethods(Any).First(x => x.Name == name && x.GetParameters().Length == args.Length);
            try
            {
                return m.Invoke(target is Type ? null : target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>Runs a handler as its menu item or button does, then lets the window run.</summary>
        public void Click(string handler, object target = null)
        {
            Call(target ?? Form, handler, target ?? Form, EventArgs.Empty);
            Pump();
        }

        /// <summary>
        /// System > Connect: in the search dialog, Search, tick the listed instruments in order and
        /// add each as the next instrument, then Ok.
        /// </summary>
        public void Connect(int count = 1)
        {
            OnDialog = dialog =>
            {
                if (!(dialog is InterfaceAutoSearch) || answered.Contains(dialog)) return;
                answered.Add(dialog);
                // Posted, so that this tick ends and a message box the search raises gets answered.
                dialog.BeginInvoke(new Action(() => DriveSearch(dialog, count)));
            };
            Click("connectToolStripMenuItem_Click");
            OnDialog = null;
            WaitFor(() => Enumerable.Range(0, count).All(i => Global.InterfaceAutoResourceName[i] == null || (Global.ConnectFlag[i] && !Global.FirstConnectFlag[i])), 30);
            Pump(500);
        }

        static void DriveSearch(Form dialog, int count)
        {
            Call(dialog, "SerachButton_Click", dialog, EventArgs.Empty);
            var grid = Get<DataGridView>(dialog, "AutoSearchdataGridView");
            for (int i = 0; i < count && i < grid.RowCount; i++)
            {
                grid.Rows[i].Cells["Set"].Value = true;
                Call(dialog, "AutoSearchdataGridView_CellContentClick", grid, new DataGridViewCellEventArgs(grid.Columns["Set"].Index, i));
                Call(dialog, "AddInstrument" + (i + 1) + "Button_Click", dialog, EventArgs.Empty);
            }
            Call(dialog, "OkButton_Click", dialog, EventArgs.Empty);
        }

        /// <summary>Sets a cell of a grid as the user's edit would leave it.</summary>
        public static void SetCell(DataGridView grid, int row, int column, object value)
        {
            grid.Rows[row].Cells[column].Value = value;
        }

        public void Dispose()
        {
            Answers.Insert(0, new KeyValuePair<string, DialogResult>("close", DialogResult.Yes));
            Answers.Insert(0, new KeyValuePair<string, DialogResult>("關閉", DialogResult.Yes));
            Answers.Insert(0, new KeyValuePair<string, DialogResult>("关闭", DialogResult.Yes));
            if (!Form.IsDisposed)
            {
                Form.Close();
                Pump(200);
                if (!Form.IsDisposed) Form.Dispose();
            }
            watcher.Stop();
            watcher.Dispose();
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }

        static IEnumerable<FieldInfo> StaticFields()
        {
            var types = new List<Type> { typeof(Global), typeof(Form1), typeof(ThreadWorker1), typeof(ThreadWorker2), typeof(ThreadWorker3), typeof(ThreadWorker4) };
            return types.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                .Where(f => !f.IsLiteral && !f.IsInitOnly && !typeof(Delegate).IsAssignableFrom(f.FieldType) && f.Name != "wk1" && f.Name != "wk2" && f.Name != "wk3" && f.Name != "wk4");
        }

        static Dictionary<FieldInfo, object> Snapshot()
        {
            return StaticFields().ToDictionary(f => f, f => Copy(f.GetValue(null)));
        }

        static object Copy(object value)
        {
            Array array = value as Array;
            return array == null ? value : array.Clone();
        }

        /// <summary>Puts the program's static state back as it was before the first test.</summary>
        static void Restore()
        {
            foreach (var pair in initial) pair.Key.SetValue(null, Copy(pair.Value));
        }
    }
}
