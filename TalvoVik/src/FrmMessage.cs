/*
 * Shows a titled message that its timer closes after the given number of seconds.
 */
using System;
using System.Windows.Forms;

namespace TalvoVik
{
    public partial class FrmMessage : Form
    {
        public FrmMessage(string Header, string Message, int Seconds)
        {
            InitializeComponent();
            // For example, 3 seconds gives 3000 ms; a product too large throws OverflowException.
            timDisplay.Interval = checked(Seconds * 1000);
            Text = Header;
            label1.Text = Message;
        }

        private void timDisplay_Tick(object sender, EventArgs e)
        {
            Close();
        }
    }	
}
