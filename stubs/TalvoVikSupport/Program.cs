// Stand-in for the vendor's remote-support program TalvoVikSupport.exe, which Help > Support >
// Online starts: it shows what it was started with and exits. It gives no remote support.
using System;
using System.Windows.Forms;

namespace TalvoVikSupport
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            MessageBox.Show("Stand-in for the TalvoVik online support: no remote support is given." + Environment.NewLine
                + "Arguments: " + string.Join(" ", args), "TalvoVikSupport");
        }
    }
}
