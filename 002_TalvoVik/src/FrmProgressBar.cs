using System.Windows.Forms;

namespace TalvoVik
{
    public partial class FrmProgressBar : Form
    {
        public FrmProgressBar(bool bchkReadVisible, bool bReadBarVisible)
        {
            InitializeComponent();
            // Read list and panel show together; chkChipSet only otherwise.
            chkReading.Visible = bchkReadVisible;
            chkChipSet.Visible = !bchkReadVisible;
            pnlChipRead.Visible = bchkReadVisible;
        }
    }
}
