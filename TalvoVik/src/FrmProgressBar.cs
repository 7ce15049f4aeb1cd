using System.Windows.Forms;

namespace TalvoVik
{
    public partial class FrmProgressBar : Form
    {
        public FrmProgressBar(bool bchkReadVisible, bool bReadBarVisible)
        {
            InitializeComponent();
            // Read list shows instead of chkChipSet; the read bar panel follows its own flag.
            chkReading.Visible = bchkReadVisible;
            chkChipSet.Visible = !bchkReadVisible;
            pnlChipRead.Visible = bReadBarVisible;
        }
    }
}
