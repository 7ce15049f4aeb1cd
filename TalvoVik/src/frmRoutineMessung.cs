using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TalvoVik
{
    /// <summary>
    /// Standard start: shows the stored standard settings (Reg Std*) and the client of the last
    /// mission, and fills a FrmMainMed.Chip for a mission starting now. The caller reads Messung
    /// and DialogResult: OK programs the logger, Yes and Abort switch to the wizard or the quick
    /// start (cboSelectMssg), Cancel ends. OK stores the values shown as the new standards.
    /// </summary>
    public partial class frmRoutineMessung : Form
    {
        private FrmMainMed.Chip chpMessung;
        private bool bValidateting;

        public frmRoutineMessung(FrmMainMed.Chip cMessung)
        {
            try
            {
                chpMessung = cMessung;
                InitializeComponent();
                this.cboSelectMssg.Items.Clear();
                this.cboSelectMssg.Items.AddRange(new object[] { RM.Msg("SAMPLESETTING_WIZZARD"), RM.Msg("SAMPLESETTING_FAST") });
                this.cboSelectMssg.Text = RM.Msg("SAMPLESETTING_ROUTINE");
                txtClientName.Text = chpMessung.sClientName;
                txtClientNo.Text = chpMessung.sClientNo;
                txtTitle.Text = chpMessung.sTitle;
                txtInterval.Text = Reg.GetValue("StdIntervall", 120).ToString();
                txtStartTemp.Text = Reg.GetValue("StdStartTemp", "").ToString();
                txtStartTempCold.Text = Reg.GetValue("StdStartTempCold", "").ToString();
                chkPrint.Checked = Reg.GetValue("StdPrintProtokoll", "true").ToString() == "true";
                // The cold-start trigger shows only when AppType is not "Med", as in the wizard.
                txtStartTempCold.Visible = AppType.Type != "Med";
                lblStartTempCold.Visible = AppType.Type != "Med";
            }
            catch (Exception ex)
            {
                MessageBox.Show(RM.Msg("Error", DebugHandler.Write(ex)), " TalvoVik Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public FrmMainMed.Chip Messung
        {
            get { return chpMessung; }
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                chpMessung.bSynch = true;
                chpMessung.datStart = DateTime.Now;
                chpMessung.intInterval = int.Parse(txtInterval.Text);
                chpMessung.bCyclic = ((string)Reg.GetValue("Cyclic", "false") == "true");
                chpMessung.sStartTemp = txtStartTemp.Text;
                chpMessung.sStartTempCold = (AppType.Type != "Med") ? txtStartTempCold.Text : "";
                chpMessung.sClientName = txtClientName.Text;
                chpMessung.sClientNo = txtClientNo.Text;
                chpMessung.sTitle = txtTitle.Text;
                chpMessung.bPrint = chkPrint.Checked;
                // Declining leaves the dialog open.
                if (MessageBox.Show(RM.Msg("ProgramingOverwrite"), "TalvoVik: Confirmation", MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                {
                    Reg.SetValue("StdIntervall", chpMessung.intInterval);
                    Reg.SetValue("StdStartTemp", chpMessung.sStartTemp);
                    Reg.SetValue("StdStartTempCold", chpMessung.sStartTempCold);
                    Reg.SetValue("StdPrintProtokoll", chkPrint.Checked.ToString().ToLower());
                    DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(RM.Msg("Error", DebugHandler.Write(ex)), " TalvoVik Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cboSelectMssg_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Yes tells the caller to open the wizard and Abort the quick start.
                switch (this.cboSelectMssg.SelectedIndex)
                {
                    case 0:
                        Reg.SetValue("StartMessung", "SAMPLESETTING_WIZZARD");
                        DialogResult = DialogResult.Yes;
                        break;
                    case 1:
                        Reg.SetValue("StartMessung", "SAMPLESETTING_FAST");
                        DialogResult = DialogResult.Abort;
                        break;
                }
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(RM.Msg("Error", DebugHandler.Write(ex)), " TalvoVik Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtInterval_Validating(object sender, CancelEventArgs e)
        {
            // As in the wizard: text that is no number is reported, and anything below 120 s
            // becomes 120.
            if (bValidateting) { return; } else { bValidateting = true; }
            int i;
            if (!int.TryParse(txtInterval.Text, out i)) { MessageBox.Show(RM.Msg("InputFormatError"), " TalvoVik Error-Intervall", MessageBoxButtons.OK); }
            if (i < 120) { txtInterval.Text = "120"; }
            bValidateting = false;
        }
    }
}
