using System;
using System.Collections.Generic;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace TalvoVik.Tests
{
    /// <summary>Answers the modal windows a call opens, as a user would, and records their texts.</summary>
    internal static class Dialogs
    {
        public static List<string> Run(Action action, params DialogResult[] answers)
        {
            var seen = new List<string>();
            var known = new HashSet<Form>();
            foreach (Form f in Application.OpenForms) known.Add(f);
            int next = 0;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (known.Contains(f) || !f.Visible || !f.Modal) continue;
                    known.Add(f);
                    string text = f.Text;
                    foreach (Control c in f.Controls) text += "|" + c.Text;
                    seen.Add(text);
                    f.DialogResult = next < answers.Length ? answers[next++] : DialogResult.Cancel;
                    break;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }
    }

    /// <summary>Finalizes the windows a test left behind while the display and the debug log
    /// still exist; finalized at the process's exit they crash it.</summary>
    public abstract class WindowTests : IDisposable
    {
        public virtual void Dispose() { FrmMainMed.bDirty = false; clsMain.frmMainMed = null; GC.Collect(); GC.WaitForPendingFinalizers(); }
    }
}
