using System;
using System.Reflection;
using System.Windows.Forms;

namespace DAQ_Data_Logger.Tests
{
    /// <summary>
    /// Test helper: starts the main window the way Program.Main does, reaches its private members,
    /// and answers the message boxes the program raises (they would otherwise wait for a person).
    /// </summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static Form1 Start()
        {
            var form = new Form1();
            form.Show();
            Pump();
            return form;
        }

        public static void Pump(int times = 5)
        {
            for (int i = 0; i < times; i++) Application.DoEvents();
        }

        public static T Get<T>(object target, string name)
        {
            Type t = target as Type ?? target.GetType();
            object o = target is Type ? null : target;
            FieldInfo f = t.GetField(name, Any);
            if (f != null) return (T)f.GetValue(o);
            return (T)t.GetProperty(name, Any).GetValue(o, null);
        }

        public static object Call(object target, string name, params object[] args)
        {
            Type t = target as Type ?? target.GetType();
            try
            {
                return t.GetMethod(name, Any).Invoke(target is Type ? null : target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>Clicks a handler the way the menu or button does.</summary>
        public static void Click(Form1 form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
            Pump();
        }

        /// <summary>
        /// Answers every message box shown while <paramref name="action"/> runs with
        /// <paramref name="answer"/>, and returns their texts.
        /// </summary>
        public static string Answer(DialogResult answer, Action action)
        {
            var seen = new System.Text.StringBuilder();
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Modal && !(f is Form1) && f.GetType().FullName.Contains("MessageBox"))
                    {
                        foreach (Control c in f.Controls) seen.Append(c.Text).Append('\n');
                        seen.Append(Get<string>(f, "msgbox_text")).Append('\n');
                        f.DialogResult = answer;
                        break;
                    }
                }
            };
            timer.Start();
            try { action(); } finally { timer.Stop(); timer.Dispose(); }
            return seen.ToString();
        }
    }
}
