/*
 * Loads the stored templates into a list, lets the user add, change or delete one, and rewrites
 * the whole set through Store after every edit. Import and Export exchange the set through Reg.
 * Templates rebuilds the stored order from the list, so a template's list position plus one is its
 * stored index.
 */
using System;
using System.Windows.Forms;

namespace TalvoVik
{
    /// <summary>
    /// Editor of the event templates of the chart's context menu (registry key MouseMenu, names
    /// "index¨text"). Entry 0 is always FrmMainMed.OTHER and is not listed. Every change is
    /// written at once and closes the dialog with Yes, so the caller rebuilds the menu and shows
    /// the dialog again; Close ends with Cancel.
    /// </summary>
    public partial class frmEventTemplate : Form
    {
        public frmEventTemplate()
        {
            try
            {
                // If loading fails, the error is shown in a message box and the form still opens,
                // possibly with an empty or partial list.
                InitializeComponent();
                FillList();
                cmdImport.Enabled = Reg.ImportPossible;
            }
            catch (Exception ex)
            {
                MessageBox.Show(RM.Msg("Error", DebugHandler.Write(ex)), " TalvoVik Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void FillList()
        {
            lstTemplates.Items.Clear();
            string[] saTemplates = Reg.MouseMenuKeyList();
            // The loop starts at 1 because the list never shows entry 0. An array of one entry or
            // none leaves the list empty.
            for (int ix = 1; ix < saTemplates.Length; ix++)
            {
                lstTemplates.Items.Add(saTemplates[ix]);
            }
        }

        /// <summary>
        /// The templates as the registry and Kategorien.txt hold them: entry 0 first.
        /// </summary>
        private string[] Templates
        {
            get
            {
                // The array has one slot more than the list so that the fixed entry sits at index
                // 0. For example, two listed templates give {OTHER, first, second}.
                string[] saRet = new string[lstTemplates.Items.Count + 1];
                saRet[0] = FrmMainMed.OTHER;
                lstTemplates.Items.CopyTo(saRet, 1);
                return saRet;
            }
        }

        private void Store()
        {
            // Clearing first keeps a deleted template from surviving under its old index. Each
            // entry is then rewritten with its position as its index, for example "2¨second".
            Reg.MouseMenuClear(false);
            string[] saTemplates = Templates;
            for (int ix = 0; ix < saTemplates.Length; ix++)
            {
                Reg.MouseMenuSetValue(ix.ToString() + "¨" + saTemplates[ix]);
            }
            DialogResult = DialogResult.Yes;
        }

        private void lstTemplates_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the selection leaves the text box as it was, so its text can still be used
            // for Add.
            if (lstTemplates.SelectedIndex >= 0) txtTemplate.Text = lstTemplates.SelectedItem.ToString();
        }

        private void cmdAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Empty text is ignored. Duplicates are not checked and are stored as separate
                // entries.
                if (txtTemplate.Text == "") return;
                lstTemplates.Items.Add(txtTemplate.Text);
                Store();
            }
            catch (Exception ex)
            {
                MessageBox.Show(RM.Msg("Error", DebugHandler.Write(ex)), " TalvoVik Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmdChange_Click(object sender, EventArgs e)
        {
            try
            {
                // Change needs both text and a selection. The item is replaced in place, so its
                // index stays the same.
                if (txtTemplate.Text == "" || lstTemplates.SelectedIndex < 0) return;
                lstTemplates.Items[lstTemplates.SelectedIndex] = txtTemplate.Text;
                Store();
            }
            catch (Exception ex)
            {
                MessageBox.Show(RM.Msg("Error", DebugHandler.Write(ex)), " TalvoVik Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstTemplates.SelectedIndex < 0) return;
                lstTemplates.Items.RemoveAt(lstTemplates.SelectedIndex);
                // The text box is emptied so that a following Add is ignored instead of restoring
                // the deleted text.
                txtTemplate.Text = "";
                Store();
            }
            catch (Exception ex)
            {
                MessageBox.Show(RM.Msg("Error", DebugHandler.Write(ex)), " TalvoVik Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmdImport_Click(object sender, EventArgs e)
        {
            try
            {
                // ImportSettings asks before it replaces the templates and reports the result.
                Reg.ImportSettings();
                FillList();
                // Yes is set even when the user declines the import, so the caller rebuilds the
                // menu in either case.
                DialogResult = DialogResult.Yes;
            }
            catch (Exception ex)
            {
                MessageBox.Show(RM.Msg("Error", DebugHandler.Write(ex)), " TalvoVik Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmdExport_Click(object sender, EventArgs e)
        {
            try
            {
                Reg.ExportSettings(Templates);
                // Import availability is read again after exporting, because the export can change
                // what ImportPossible reports.
                cmdImport.Enabled = Reg.ImportPossible;
            }
            catch (Exception ex)
            {
                MessageBox.Show(RM.Msg("Error", DebugHandler.Write(ex)), " TalvoVik Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
