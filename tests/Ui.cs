using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TowersOfSeldenia;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TowersOfSeldenia.Tests
{
    /// <summary>
    /// Drives the forms as a player does: a tap raises MouseUp then Click on a control, and modal
    /// forms and message boxes are answered from a timer while the call that opened them blocks.
    /// </summary>
    static class Ui
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static string Dir = Path.GetDirectoryName(typeof(frmStart).Assembly.Location);

        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, All).GetValue(o);
        }

        public static void Set(object o, string field, object value)
        {
            o.GetType().GetField(field, All).SetValue(o, value);
        }

        public static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, All).Invoke(o, args);
        }

        public static void Tap(Control c)
        {
            Call(c, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
            if (!c.IsDisposed)
                Call(c, "OnClick", EventArgs.Empty);
        }

        public static void Tap(object form, string field)
        {
            Tap(Get<Control>(form, field));
        }

        /// <summary>
        /// Runs action; each modal form or message box it opens is handed to answer (closed when
        /// answer is null). Returns the text of each message box and the type name of each dialog.
        /// </summary>
        public static List<string> Answer(Action action, Action<Form> answer = null)
        {
            var seen = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal || !f.Visible || f.Tag != null) continue;
                    f.Tag = "answered";
                    var text = f.GetType().GetField("msgbox_text", All);
                    seen.Add(text != null ? (string)text.GetValue(f) : f.GetType().Name);
                    // The answer runs under its own timer: this one does not tick again until it returns.
                    if (answer != null && text == null) seen.AddRange(Answer(() => answer(f))); else f.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return seen;
        }

        public static Form Open(string typeName)
        {
            return Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == typeName);
        }

        public static void CloseAll()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
        }

        public static void Clean()
        {
            CloseAll();
            foreach (var f in new[] { "mydata.scr", "savegame.bin", "highscores.scr" })
                File.Delete(Path.Combine(Dir, f));
        }
    }
}
