using System.Windows.Forms;

namespace TalvoVik
{
    /// <summary>
    /// Text of the event at one sample. The caller fills lblDate and txtEvent and reads txtEvent
    /// and chkAddEvent after OK.
    /// </summary>
    public partial class FrmEventInput : Form
    {
        public FrmEventInput()
        {
            InitializeComponent();
        }
    }
}
