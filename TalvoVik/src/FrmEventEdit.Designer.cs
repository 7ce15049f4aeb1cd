namespace TalvoVik
{
    partial class FrmEventEdit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEventEdit));
            this.lstNotiz = new System.Windows.Forms.DataGridView();
            this.Index = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Event = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dlgOpenImport = new System.Windows.Forms.OpenFileDialog();
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileImport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileExit = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.lstNotiz)).BeginInit();
            this.mnuMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstNotiz
            // 
            this.lstNotiz.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.lstNotiz.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Index,
            this.Date,
            this.Event});
            resources.ApplyResources(this.lstNotiz, "lstNotiz");
            this.lstNotiz.Name = "lstNotiz";
            this.lstNotiz.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.lstNotiz_UserDeletingRow);
            this.lstNotiz.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.lstNotiz_CellValidated);
            this.lstNotiz.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.lstNotiz_RowValidated);
            this.lstNotiz.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.lstNotiz_RowsRemoved);
            // 
            // Index
            // 
            this.Index.Frozen = true;
            resources.ApplyResources(this.Index, "Index");
            this.Index.Name = "Index";
            this.Index.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Date
            // 
            this.Date.Frozen = true;
            resources.ApplyResources(this.Date, "Date");
            this.Date.Name = "Date";
            this.Date.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Event
            // 
            this.Event.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Event, "Event");
            this.Event.Name = "Event";
            // 
            // dlgOpenImport
            // 
            this.dlgOpenImport.FileName = "openFileDialog1";
            // 
            // mnuMain
            // 
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile});
            resources.ApplyResources(this.mnuMain, "mnuMain");
            this.mnuMain.Name = "mnuMain";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFileImport,
            this.mnuFileExit});
            this.mnuFile.Name = "mnuFile";
            resources.ApplyResources(this.mnuFile, "mnuFile");
            // 
            // mnuFileImport
            // 
            this.mnuFileImport.Name = "mnuFileImport";
            resources.ApplyResources(this.mnuFileImport, "mnuFileImport");
            this.mnuFileImport.Click += new System.EventHandler(this.mnuImport_Click);
            // 
            // mnuFileExit
            // 
            this.mnuFileExit.Name = "mnuFileExit";
            resources.ApplyResources(this.mnuFileExit, "mnuFileExit");
            this.mnuFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
            // 
            // FrmEventEdit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstNotiz);
            this.Controls.Add(this.mnuMain);
            this.MainMenuStrip = this.mnuMain;
            this.Name = "FrmEventEdit";
            this.Load += new System.EventHandler(this.FrmEventEdit_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmEventEdit_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.lstNotiz)).EndInit();
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView lstNotiz;
        private System.Windows.Forms.OpenFileDialog dlgOpenImport;
        private System.Windows.Forms.MenuStrip mnuMain;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuFileImport;
        private System.Windows.Forms.ToolStripMenuItem mnuFileExit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Index;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn Event;
    }
}
