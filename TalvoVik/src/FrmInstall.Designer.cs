namespace TalvoVik
{
    partial class FrmInstall
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInstall));
            this.lblStart = new System.Windows.Forms.Label();
            this.cboApplType = new System.Windows.Forms.ComboBox();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.cboLanguage = new System.Windows.Forms.ComboBox();
            this.chkReInstall = new System.Windows.Forms.CheckBox();
            this.chkHelp = new System.Windows.Forms.CheckBox();
            this.lblReInstall = new System.Windows.Forms.Label();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.hlpMain = new System.Windows.Forms.HelpProvider();
            this.richUSBAdapter = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // lblStart
            // 
            this.lblStart.AccessibleDescription = null;
            this.lblStart.AccessibleName = null;
            resources.ApplyResources(this.lblStart, "lblStart");
            this.lblStart.Font = null;
            this.hlpMain.SetHelpKeyword(this.lblStart, null);
            this.hlpMain.SetHelpNavigator(this.lblStart, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblStart.HelpNavigator"))));
            this.hlpMain.SetHelpString(this.lblStart, null);
            this.lblStart.Name = "lblStart";
            this.hlpMain.SetShowHelp(this.lblStart, ((bool)(resources.GetObject("lblStart.ShowHelp"))));
            // 
            // cboApplType
            // 
            this.cboApplType.AccessibleDescription = null;
            this.cboApplType.AccessibleName = null;
            resources.ApplyResources(this.cboApplType, "cboApplType");
            this.cboApplType.BackgroundImage = null;
            this.cboApplType.FormattingEnabled = true;
            this.hlpMain.SetHelpKeyword(this.cboApplType, null);
            this.hlpMain.SetHelpNavigator(this.cboApplType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cboApplType.HelpNavigator"))));
            this.hlpMain.SetHelpString(this.cboApplType, null);
            this.cboApplType.Items.AddRange(new object[] {
            resources.GetString("cboApplType.Items"),
            resources.GetString("cboApplType.Items1")});
            this.cboApplType.Name = "cboApplType";
            this.hlpMain.SetShowHelp(this.cboApplType, ((bool)(resources.GetObject("cboApplType.ShowHelp"))));
            this.cboApplType.SelectedIndexChanged += new System.EventHandler(this.cboApplType_SelectedIndexChanged);
            // 
            // lblLanguage
            // 
            this.lblLanguage.AccessibleDescription = null;
            this.lblLanguage.AccessibleName = null;
            resources.ApplyResources(this.lblLanguage, "lblLanguage");
            this.lblLanguage.Font = null;
            this.hlpMain.SetHelpKeyword(this.lblLanguage, null);
            this.hlpMain.SetHelpNavigator(this.lblLanguage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblLanguage.HelpNavigator"))));
            this.hlpMain.SetHelpString(this.lblLanguage, null);
            this.lblLanguage.Name = "lblLanguage";
            this.hlpMain.SetShowHelp(this.lblLanguage, ((bool)(resources.GetObject("lblLanguage.ShowHelp"))));
            // 
            // cboLanguage
            // 
            this.cboLanguage.AccessibleDescription = null;
            this.cboLanguage.AccessibleName = null;
            resources.ApplyResources(this.cboLanguage, "cboLanguage");
            this.cboLanguage.BackgroundImage = null;
            this.cboLanguage.FormattingEnabled = true;
            this.hlpMain.SetHelpKeyword(this.cboLanguage, null);
            this.hlpMain.SetHelpNavigator(this.cboLanguage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cboLanguage.HelpNavigator"))));
            this.hlpMain.SetHelpString(this.cboLanguage, null);
            this.cboLanguage.Items.AddRange(new object[] {
            resources.GetString("cboLanguage.Items"),
            resources.GetString("cboLanguage.Items1"),
            resources.GetString("cboLanguage.Items2"),
            resources.GetString("cboLanguage.Items3"),
            resources.GetString("cboLanguage.Items4")});
            this.cboLanguage.Name = "cboLanguage";
            this.hlpMain.SetShowHelp(this.cboLanguage, ((bool)(resources.GetObject("cboLanguage.ShowHelp"))));
            this.cboLanguage.SelectedIndexChanged += new System.EventHandler(this.cboLanguage_SelectedIndexChanged);
            // 
            // chkReInstall
            // 
            this.chkReInstall.AccessibleDescription = null;
            this.chkReInstall.AccessibleName = null;
            resources.ApplyResources(this.chkReInstall, "chkReInstall");
            this.chkReInstall.BackgroundImage = null;
            this.chkReInstall.Checked = true;
            this.chkReInstall.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkReInstall.Font = null;
            this.hlpMain.SetHelpKeyword(this.chkReInstall, null);
            this.hlpMain.SetHelpNavigator(this.chkReInstall, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkReInstall.HelpNavigator"))));
            this.hlpMain.SetHelpString(this.chkReInstall, null);
            this.chkReInstall.Name = "chkReInstall";
            this.hlpMain.SetShowHelp(this.chkReInstall, ((bool)(resources.GetObject("chkReInstall.ShowHelp"))));
            this.chkReInstall.UseVisualStyleBackColor = true;
            // 
            // chkHelp
            // 
            this.chkHelp.AccessibleDescription = null;
            this.chkHelp.AccessibleName = null;
            resources.ApplyResources(this.chkHelp, "chkHelp");
            this.chkHelp.BackgroundImage = null;
            this.chkHelp.Font = null;
            this.hlpMain.SetHelpKeyword(this.chkHelp, null);
            this.hlpMain.SetHelpNavigator(this.chkHelp, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkHelp.HelpNavigator"))));
            this.hlpMain.SetHelpString(this.chkHelp, null);
            this.chkHelp.Name = "chkHelp";
            this.hlpMain.SetShowHelp(this.chkHelp, ((bool)(resources.GetObject("chkHelp.ShowHelp"))));
            this.chkHelp.UseVisualStyleBackColor = true;
            // 
            // lblReInstall
            // 
            this.lblReInstall.AccessibleDescription = null;
            this.lblReInstall.AccessibleName = null;
            resources.ApplyResources(this.lblReInstall, "lblReInstall");
            this.lblReInstall.Font = null;
            this.hlpMain.SetHelpKeyword(this.lblReInstall, null);
            this.hlpMain.SetHelpNavigator(this.lblReInstall, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblReInstall.HelpNavigator"))));
            this.hlpMain.SetHelpString(this.lblReInstall, null);
            this.lblReInstall.Name = "lblReInstall";
            this.hlpMain.SetShowHelp(this.lblReInstall, ((bool)(resources.GetObject("lblReInstall.ShowHelp"))));
            // 
            // cmdOk
            // 
            this.cmdOk.AccessibleDescription = null;
            this.cmdOk.AccessibleName = null;
            resources.ApplyResources(this.cmdOk, "cmdOk");
            this.cmdOk.BackgroundImage = null;
            this.cmdOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOk.Font = null;
            this.hlpMain.SetHelpKeyword(this.cmdOk, null);
            this.hlpMain.SetHelpNavigator(this.cmdOk, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmdOk.HelpNavigator"))));
            this.hlpMain.SetHelpString(this.cmdOk, null);
            this.cmdOk.Name = "cmdOk";
            this.hlpMain.SetShowHelp(this.cmdOk, ((bool)(resources.GetObject("cmdOk.ShowHelp"))));
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.AccessibleDescription = null;
            this.cmdCancel.AccessibleName = null;
            resources.ApplyResources(this.cmdCancel, "cmdCancel");
            this.cmdCancel.BackgroundImage = null;
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Font = null;
            this.hlpMain.SetHelpKeyword(this.cmdCancel, null);
            this.hlpMain.SetHelpNavigator(this.cmdCancel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmdCancel.HelpNavigator"))));
            this.hlpMain.SetHelpString(this.cmdCancel, null);
            this.cmdCancel.Name = "cmdCancel";
            this.hlpMain.SetShowHelp(this.cmdCancel, ((bool)(resources.GetObject("cmdCancel.ShowHelp"))));
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.hlpMain.SetHelpKeyword(this.label1, null);
            this.hlpMain.SetHelpNavigator(this.label1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label1.HelpNavigator"))));
            this.hlpMain.SetHelpString(this.label1, null);
            this.label1.Name = "label1";
            this.hlpMain.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            // 
            // hlpMain
            // 
            resources.ApplyResources(this.hlpMain, "hlpMain");
            // 
            // richUSBAdapter
            // 
            this.richUSBAdapter.AccessibleDescription = null;
            this.richUSBAdapter.AccessibleName = null;
            resources.ApplyResources(this.richUSBAdapter, "richUSBAdapter");
            this.richUSBAdapter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.richUSBAdapter.BackgroundImage = null;
            this.richUSBAdapter.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.hlpMain.SetHelpKeyword(this.richUSBAdapter, null);
            this.hlpMain.SetHelpNavigator(this.richUSBAdapter, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("richUSBAdapter.HelpNavigator"))));
            this.hlpMain.SetHelpString(this.richUSBAdapter, null);
            this.richUSBAdapter.Name = "richUSBAdapter";
            this.hlpMain.SetShowHelp(this.richUSBAdapter, ((bool)(resources.GetObject("richUSBAdapter.ShowHelp"))));
            // 
            // FrmInstall
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.richUSBAdapter);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.lblReInstall);
            this.Controls.Add(this.chkHelp);
            this.Controls.Add(this.chkReInstall);
            this.Controls.Add(this.lblLanguage);
            this.Controls.Add(this.cboLanguage);
            this.Controls.Add(this.lblStart);
            this.Controls.Add(this.cboApplType);
            this.Font = null;
            this.hlpMain.SetHelpKeyword(this, null);
            this.hlpMain.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.hlpMain.SetHelpString(this, null);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmInstall";
            this.hlpMain.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Load += new System.EventHandler(this.FrmInstall_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblStart;
        private System.Windows.Forms.ComboBox cboApplType;
        private System.Windows.Forms.Label lblLanguage;
        private System.Windows.Forms.ComboBox cboLanguage;
        private System.Windows.Forms.Label lblReInstall;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.CheckBox chkReInstall;
        internal System.Windows.Forms.CheckBox chkHelp;
        private System.Windows.Forms.HelpProvider hlpMain;
        private System.Windows.Forms.RichTextBox richUSBAdapter;
    }
}
