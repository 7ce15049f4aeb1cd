using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace TalvoVik.Tests
{
    /// <summary>Answers the modal windows a call opens, as a user would.</summary>
    internal static class Dialogs
    {
        /// <summary>Answers with `answers`, then Cancel, and returns the windows' texts.</summary>
        public static List<string> Run(Action action, params DialogResult[] answers)
        {
            var seen = new List<string>();
            int next = 0;
            Answer(action, f =>
            {
                string text = f.Text;
                foreach (Control c in f.Controls) text += "|" + c.Text;
                seen.Add(text);
                f.DialogResult = next < answers.Length ? answers[next++] : DialogResult.Cancel;
            });
            return seen;
        }

        /// <summary>Hands each modal window the call opens to `answer`, each time it is shown.</summary>
        public static void Answer(Action action, Action<Form> answer)
        {
            var known = new HashSet<Form>();
            foreach (Form f in Application.OpenForms) known.Add(f);
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                known.RemoveWhere(f => !f.Visible);                 // a window shown again comes again
                foreach (Form f in Application.OpenForms)
                {
                    if (known.Contains(f) || !f.Visible || !f.Modal) continue;
                    known.Add(f);
                    answer(f);
                    break;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        /// <summary>Presses the window's cmdOk, posted to its message loop.</summary>
        public static void Ok(Form f) { f.BeginInvoke((MethodInvoker)(() => ((Button)f.Controls.Find("cmdOk", true)[0]).PerformClick())); }
    }

    /// <summary>Finalizes the windows a test left behind while the display and the debug log
    /// still exist; finalized at the process's exit they crash it.</summary>
    public abstract class WindowTests : IDisposable
    {
        public virtual void Dispose() { FrmMainMed.bDirty = false; clsMain.frmMainMed = null; GC.Collect(); GC.WaitForPendingFinalizers(); }

        // The private fields and methods the tests reach.
        protected const BindingFlags own = BindingFlags.NonPublic | BindingFlags.Instance;
        protected static T Get<T>(object o, string field) { return (T)o.GetType().GetField(field, own).GetValue(o); }
        protected static void Set(object o, string field, object v) { o.GetType().GetField(field, own).SetValue(o, v); }
        protected static object Call(object o, string method, params object[] args) { return o.GetType().GetMethod(method, own).Invoke(o, args); }

        /// <summary>A main window with the samples and events of a mission, as after a read.</summary>
        protected static FrmMainMed MainWindow(DateTime[] x, double[] y, string[] events, FrmMainMed.Chip chip)
        {
            var main = new FrmMainMed();
            var ib = new iButton.TalvoVikHandling(null, null);
            ib.xval = x;
            ib.yval = y;
            FrmMainMed.asEvents = events;
            FrmMainMed.chpMessung = chip;
            Set(main, "iButton", ib);
            return main;
        }
    }
}
