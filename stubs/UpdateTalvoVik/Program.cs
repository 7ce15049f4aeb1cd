// Stand-in for the vendor's updater UpdateTalvoVik.exe, which Help > Update starts with the build
// number: it shows what it was started with and exits. It does no update.
using System;
using System.Windows.Forms;

namespace UpdateTalvoVik
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            MessageBox.Show("Stand-in for the TalvoVik updater: no update is done." + Environment.NewLine
                + "Arguments: " + string.Join(" ", args), "UpdateTalvoVik");
        }
    }
}
