namespace TalvoVik
{
    partial class frmRoutineMessung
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRoutineMessung));
            this.cboSelectMssg = new System.Windows.Forms.ComboBox();
            this.lblClientName = new System.Windows.Forms.Label();
            this.txtClientName = new System.Windows.Forms.TextBox();
            this.lblClientNo = new System.Windows.Forms.Label();
            this.txtClientNo = new System.Windows.Forms.TextBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.lblInterval = new System.Windows.Forms.Label();
            this.txtInterval = new System.Windows.Forms.TextBox();
            this.lblStartTemp = new System.Windows.Forms.Label();
            this.txtStartTemp = new System.Windows.Forms.TextBox();
            this.lblStartTempCold = new System.Windows.Forms.Label();
            this.txtStartTempCold = new System.Windows.Forms.TextBox();
            this.chkPrint = new System.Windows.Forms.CheckBox();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cboSelectMssg
            // 
            resources.ApplyResources(this.cboSelectMssg, "cboSelectMssg");
            this.cboSelectMssg.Name = "cboSelectMssg";
            this.cboSelectMssg.SelectedIndexChanged += new System.EventHandler(this.cboSelectMssg_SelectedIndexChanged);
            // 
            // lblClientName
            // 
            resources.ApplyResources(this.lblClientName, "lblClientName");
            this.lblClientName.Name = "lblClientName";
            // 
            // txtClientName
            // 
            resources.ApplyResources(this.txtClientName, "txtClientName");
            this.txtClientName.Name = "txtClientName";
            // 
            // lblClientNo
            // 
            resources.ApplyResources(this.lblClientNo, "lblClientNo");
            this.lblClientNo.Name = "lblClientNo";
            // 
            // txtClientNo
            // 
            resources.ApplyResources(this.txtClientNo, "txtClientNo");
            this.txtClientNo.Name = "txtClientNo";
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            // 
            // txtTitle
            // 
            resources.ApplyResources(this.txtTitle, "txtTitle");
            this.txtTitle.Name = "txtTitle";
            // 
            // lblInterval
            // 
            resources.ApplyResources(this.lblInterval, "lblInterval");
            this.lblInterval.Name = "lblInterval";
            // 
            // txtInterval
            // 
            resources.ApplyResources(this.txtInterval, "txtInterval");
            this.txtInterval.Name = "txtInterval";
            this.txtInterval.Validating += new System.ComponentModel.CancelEventHandler(this.txtInterval_Validating);
            // 
            // lblStartTemp
            // 
            resources.ApplyResources(this.lblStartTemp, "lblStartTemp");
            this.lblStartTemp.Name = "lblStartTemp";
            // 
            // txtStartTemp
            // 
            resources.ApplyResources(this.txtStartTemp, "txtStartTemp");
            this.txtStartTemp.Name = "txtStartTemp";
            this.txtStartTemp.Validated += new System.EventHandler(frmMesurementWizzard.txtStartTemp_Validated);
            // 
            // lblStartTempCold
            // 
            resources.ApplyResources(this.lblStartTempCold, "lblStartTempCold");
            this.lblStartTempCold.Name = "lblStartTempCold";
            // 
            // txtStartTempCold
            // 
            resources.ApplyResources(this.txtStartTempCold, "txtStartTempCold");
            this.txtStartTempCold.Name = "txtStartTempCold";
            this.txtStartTempCold.Validated += new System.EventHandler(frmMesurementWizzard.txtStartTemp_Validated);
            // 
            // chkPrint
            // 
            resources.ApplyResources(this.chkPrint, "chkPrint");
            this.chkPrint.Name = "chkPrint";
            // 
            // cmdOk
            // 
            resources.ApplyResources(this.cmdOk, "cmdOk");
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.cmdCancel, "cmdCancel");
            this.cmdCancel.Name = "cmdCancel";
            // 
            // frmRoutineMessung
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.Controls.Add(this.cboSelectMssg);
            this.Controls.Add(this.lblClientName);
            this.Controls.Add(this.txtClientName);
            this.Controls.Add(this.lblClientNo);
            this.Controls.Add(this.txtClientNo);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.lblInterval);
            this.Controls.Add(this.txtInterval);
            this.Controls.Add(this.lblStartTemp);
            this.Controls.Add(this.txtStartTemp);
            this.Controls.Add(this.lblStartTempCold);
            this.Controls.Add(this.txtStartTempCold);
            this.Controls.Add(this.chkPrint);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRoutineMessung";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ComboBox cboSelectMssg;
        private System.Windows.Forms.Label lblClientName;
        internal System.Windows.Forms.TextBox txtClientName;
        private System.Windows.Forms.Label lblClientNo;
        internal System.Windows.Forms.TextBox txtClientNo;
        private System.Windows.Forms.Label lblTitle;
        internal System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.Label lblInterval;
        internal System.Windows.Forms.TextBox txtInterval;
        private System.Windows.Forms.Label lblStartTemp;
        internal System.Windows.Forms.TextBox txtStartTemp;
        private System.Windows.Forms.Label lblStartTempCold;
        internal System.Windows.Forms.TextBox txtStartTempCold;
        internal System.Windows.Forms.CheckBox chkPrint;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Button cmdCancel;
    }
}
