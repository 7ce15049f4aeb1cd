namespace TalvoVik
{
    partial class FrmProgressBar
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmProgressBar));
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblTest = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.prgBarRead = new System.Windows.Forms.ProgressBar();
            this.lblChipRead = new System.Windows.Forms.Label();
            this.pnlChipRead = new System.Windows.Forms.Panel();
            this.chkReading = new System.Windows.Forms.CheckedListBox();
            this.chkChipSet = new System.Windows.Forms.CheckedListBox();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.pnlChipRead.SuspendLayout();
            this.SuspendLayout();
            // 
            // picIcon
            // 
            this.picIcon.AccessibleDescription = null;
            this.picIcon.AccessibleName = null;
            resources.ApplyResources(this.picIcon, "picIcon");
            this.picIcon.BackgroundImage = null;
            this.picIcon.Font = null;
            this.picIcon.Image = global::TalvoVik.Properties.Resources.Stop;
            this.picIcon.ImageLocation = null;
            this.picIcon.Name = "picIcon";
            this.picIcon.TabStop = false;
            this.picIcon.UseWaitCursor = true;
            // 
            // lblTest
            // 
            this.lblTest.AccessibleDescription = null;
            this.lblTest.AccessibleName = null;
            resources.ApplyResources(this.lblTest, "lblTest");
            this.lblTest.Name = "lblTest";
            this.lblTest.UseWaitCursor = true;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.UseWaitCursor = true;
            // 
            // prgBarRead
            // 
            this.prgBarRead.AccessibleDescription = null;
            this.prgBarRead.AccessibleName = null;
            resources.ApplyResources(this.prgBarRead, "prgBarRead");
            this.prgBarRead.BackgroundImage = null;
            this.prgBarRead.Font = null;
            this.prgBarRead.Name = "prgBarRead";
            this.prgBarRead.UseWaitCursor = true;
            // 
            // lblChipRead
            // 
            this.lblChipRead.AccessibleDescription = null;
            this.lblChipRead.AccessibleName = null;
            resources.ApplyResources(this.lblChipRead, "lblChipRead");
            this.lblChipRead.Name = "lblChipRead";
            this.lblChipRead.UseWaitCursor = true;
            // 
            // pnlChipRead
            // 
            this.pnlChipRead.AccessibleDescription = null;
            this.pnlChipRead.AccessibleName = null;
            resources.ApplyResources(this.pnlChipRead, "pnlChipRead");
            this.pnlChipRead.BackgroundImage = null;
            this.pnlChipRead.Controls.Add(this.lblChipRead);
            this.pnlChipRead.Controls.Add(this.prgBarRead);
            this.pnlChipRead.Font = null;
            this.pnlChipRead.Name = "pnlChipRead";
            this.pnlChipRead.UseWaitCursor = true;
            // 
            // chkReading
            // 
            this.chkReading.AccessibleDescription = null;
            this.chkReading.AccessibleName = null;
            resources.ApplyResources(this.chkReading, "chkReading");
            this.chkReading.BackColor = System.Drawing.SystemColors.Control;
            this.chkReading.BackgroundImage = null;
            this.chkReading.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chkReading.Font = null;
            this.chkReading.FormattingEnabled = true;
            this.chkReading.Items.AddRange(new object[] {
            resources.GetString("chkReading.Items"),
            resources.GetString("chkReading.Items1")});
            this.chkReading.Name = "chkReading";
            this.chkReading.UseWaitCursor = true;
            // 
            // chkChipSet
            // 
            this.chkChipSet.AccessibleDescription = null;
            this.chkChipSet.AccessibleName = null;
            resources.ApplyResources(this.chkChipSet, "chkChipSet");
            this.chkChipSet.BackColor = System.Drawing.SystemColors.Control;
            this.chkChipSet.BackgroundImage = null;
            this.chkChipSet.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chkChipSet.Font = null;
            this.chkChipSet.FormattingEnabled = true;
            this.chkChipSet.Items.AddRange(new object[] {
            resources.GetString("chkChipSet.Items"),
            resources.GetString("chkChipSet.Items1"),
            resources.GetString("chkChipSet.Items2"),
            resources.GetString("chkChipSet.Items3"),
            resources.GetString("chkChipSet.Items4")});
            this.chkChipSet.Name = "chkChipSet";
            this.chkChipSet.UseWaitCursor = true;
            // 
            // FrmProgressBar
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.chkChipSet);
            this.Controls.Add(this.chkReading);
            this.Controls.Add(this.pnlChipRead);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblTest);
            this.Controls.Add(this.picIcon);
            this.Font = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmProgressBar";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.UseWaitCursor = true;
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.pnlChipRead.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Label lblTest;
        public System.Windows.Forms.PictureBox picIcon;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ProgressBar prgBarRead;
        public System.Windows.Forms.Label lblChipRead;
        internal System.Windows.Forms.Panel pnlChipRead;
        internal System.Windows.Forms.CheckedListBox chkReading;
        internal System.Windows.Forms.CheckedListBox chkChipSet;
    }
}
