// Stand-in for the vendor's remote-support program TalvoVikSupport.exe, which Help > Support >
// Online starts: it shows a notice and exits. It gives no remote support.
using System;
using System.Windows.Forms;

namespace TalvoVikSupport
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            MessageBox.Show("Stand-in for the TalvoVik online support: no remote support is given.", "TalvoVikSupport");
        }
    }
}
