/*
 * Builds a fixed-size dialog in code on each call to Show, runs it modally and returns the entered
 * line in an InputBoxResult. The two-argument overload forwards to the three-argument one with an
 * empty default.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TalvoVik
{
    public class InputBoxResult
    {
        public string Text;
    }

    /// <summary>
    /// Modal one-line prompt with OK and Cancel. Cancel returns the default text, so a caller that
    /// passes the current value keeps it; Text is never null.
    /// </summary>
    public static class InputBox
    {
        public static InputBoxResult Show(string prompt, string title)
        {
            return Show(prompt, title, "");
        }

        public static InputBoxResult Show(string prompt, string title, string defaultText)
        {
            // The using block disposes the form and its controls after the result has been read,
            // because a form shown with ShowDialog is not disposed when it closes.
            using (Form frmInput = new Form())
            {
                Label lblPrompt = new Label();
                TextBox txtInput = new TextBox();
                Button cmdOk = new Button();
                Button cmdCancel = new Button();
                lblPrompt.Text = prompt;
                lblPrompt.SetBounds(9, 9, 375, 15);
                txtInput.Text = defaultText;
                txtInput.SetBounds(12, 28, 372, 20);
                cmdOk.Text = "OK";
                cmdOk.DialogResult = DialogResult.OK;
                cmdOk.SetBounds(228, 58, 75, 23);
                cmdCancel.Text = "Cancel";
                cmdCancel.DialogResult = DialogResult.Cancel;
                cmdCancel.SetBounds(309, 58, 75, 23);
                frmInput.Text = title;
                frmInput.ClientSize = new Size(396, 91);
                frmInput.Controls.AddRange(new Control[] { lblPrompt, txtInput, cmdOk, cmdCancel });
                frmInput.FormBorderStyle = FormBorderStyle.FixedDialog;
                frmInput.StartPosition = FormStartPosition.CenterParent;
                frmInput.MinimizeBox = false;
                frmInput.MaximizeBox = false;
                // Enter triggers OK and Esc triggers Cancel, so the keyboard closes the dialog
                // with the matching DialogResult.
                frmInput.AcceptButton = cmdOk;
                frmInput.CancelButton = cmdCancel;
                InputBoxResult result = new InputBoxResult();
                // Closing with the title bar button also counts as Cancel and returns the default.
                // For example, a default of "5" edited to "7" and then dismissed with Esc gives
                // "5".
                result.Text = frmInput.ShowDialog() == DialogResult.OK ? txtInput.Text : (defaultText ?? "");
                return result;
            }
        }
    }
}
