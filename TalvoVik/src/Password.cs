using System.Windows.Forms;

namespace TalvoVik
{
    /// <summary>
    /// Registration dialog for a USB adapter. The caller joins txtPW1 to txtPW3 and checks the key.
    /// </summary>
    public partial class Password : Form
    {
        public Password(string sAdressID)
        {
            InitializeComponent();
            lblAdressID.Text = sAdressID;
        }
    }
}
