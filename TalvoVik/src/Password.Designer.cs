namespace TalvoVik
{
    partial class Password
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Password));
            this.lblAdapter = new System.Windows.Forms.Label();
            this.lblAdressID = new System.Windows.Forms.Label();
            this.lblKey = new System.Windows.Forms.Label();
            this.txtPW1 = new System.Windows.Forms.TextBox();
            this.txtPW2 = new System.Windows.Forms.TextBox();
            this.txtPW3 = new System.Windows.Forms.TextBox();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblAdapter
            // 
            resources.ApplyResources(this.lblAdapter, "lblAdapter");
            this.lblAdapter.Name = "lblAdapter";
            // 
            // lblAdressID
            // 
            resources.ApplyResources(this.lblAdressID, "lblAdressID");
            this.lblAdressID.Name = "lblAdressID";
            // 
            // lblKey
            // 
            resources.ApplyResources(this.lblKey, "lblKey");
            this.lblKey.Name = "lblKey";
            // 
            // txtPW1
            // 
            resources.ApplyResources(this.txtPW1, "txtPW1");
            this.txtPW1.Name = "txtPW1";
            // 
            // txtPW2
            // 
            resources.ApplyResources(this.txtPW2, "txtPW2");
            this.txtPW2.Name = "txtPW2";
            // 
            // txtPW3
            // 
            resources.ApplyResources(this.txtPW3, "txtPW3");
            this.txtPW3.Name = "txtPW3";
            // 
            // cmdOk
            // 
            this.cmdOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.cmdOk, "cmdOk");
            this.cmdOk.Name = "cmdOk";
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.cmdCancel, "cmdCancel");
            this.cmdCancel.Name = "cmdCancel";
            // 
            // Password
            // 
            this.AcceptButton = this.cmdOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.Controls.Add(this.lblAdapter);
            this.Controls.Add(this.lblAdressID);
            this.Controls.Add(this.lblKey);
            this.Controls.Add(this.txtPW1);
            this.Controls.Add(this.txtPW2);
            this.Controls.Add(this.txtPW3);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Password";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblAdapter;
        private System.Windows.Forms.Label lblAdressID;
        private System.Windows.Forms.Label lblKey;
        internal System.Windows.Forms.TextBox txtPW1;
        internal System.Windows.Forms.TextBox txtPW2;
        internal System.Windows.Forms.TextBox txtPW3;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Button cmdCancel;
    }
}
