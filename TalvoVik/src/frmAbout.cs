/*
 * About dialog showing the product name, the version and build from the application's product
 * version, and two links opened through clsMain.Open. The constructor fills the title label from
 * the registry and forces a repaint before the application has finished starting; the Load handler
 * then writes the version text. The constructor, the Load handler and both link handlers catch
 * their own exceptions and show them in a message box built with RM.Msg and DebugHandler.Write. OK
 * only hides the form, so the same instance can be shown again.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;

namespace TalvoVik
{/// <summary>
 /// Zusammenfassung für frmAbout.
 /// </summary>
 public class frmAbout : System.Windows.Forms.Form
 { private System.Windows.Forms.PictureBox pictureBox1;
   private System.Windows.Forms.Label lblTalvoVik;
   private System.Windows.Forms.Label label2;
   private System.Windows.Forms.Label label3;
   internal System.Windows.Forms.Label txtVersion;
   private System.Windows.Forms.Button cmdOK;
   private System.Windows.Forms.Label lblVerbesserung;
   private System.Windows.Forms.LinkLabel lblMail;
   private System.Windows.Forms.LinkLabel lblTalvoVikWebSite;
   /// <summary>
   /// Erforderliche Designervariable.
   /// </summary>
   private System.ComponentModel.Container components = null;

   public frmAbout()
    {// Erforderlich für die Windows Form-Designerunterstützung.
      // Any failure here is shown in a message box rather than thrown, so the form object is still
      // created even if setup stops partway.
      try 
       {InitializeComponent();
        // The label reads "TalvoVik " followed by the registry value for "AppTyp", with "Med" passed
        // along.
        lblTalvoVik.Text="TalvoVik "+(string)Reg.GetValue("AppTyp","Med");
        this.Refresh(); //damit der Text angezeigt wird obwohl die Application nicht fertig initalisiert ist
        Application.DoEvents(); //trotzdem aktualisieren (vor allem frmAbout_Load(object sender, EventArgs e) )
       } catch(Exception ex) {MessageBox.Show(RM.Msg("Error",DebugHandler.Write(ex)), " TalvoVik Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
    }//public frmAbout()

   /// <summary>
   /// Die verwendeten Ressourcen bereinigen.
   /// </summary>
   protected override void Dispose( bool disposing )
    {if( disposing )
      {if(components != null)
        {components.Dispose();}
      }
     base.Dispose( disposing );
    }//protected override void Dispose( bool disposing )

   #region Vom Windows Form-Designer generierter Code
   /// <summary>
   /// Erforderliche Methode für die Designerunterstützung.
   /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
   /// </summary>
   private void InitializeComponent()
    {System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbout));
     this.lblTalvoVik = new System.Windows.Forms.Label();
     this.label2 = new System.Windows.Forms.Label();
     this.label3 = new System.Windows.Forms.Label();
     this.txtVersion = new System.Windows.Forms.Label();
     this.cmdOK = new System.Windows.Forms.Button();
     this.lblVerbesserung = new System.Windows.Forms.Label();
     this.lblMail = new System.Windows.Forms.LinkLabel();
     this.lblTalvoVikWebSite = new System.Windows.Forms.LinkLabel();
     this.pictureBox1 = new System.Windows.Forms.PictureBox();
     ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
     this.SuspendLayout();
     // 
     // lblTalvoVik
     // 
     this.lblTalvoVik.AccessibleDescription = null;
     this.lblTalvoVik.AccessibleName = null;
     resources.ApplyResources(this.lblTalvoVik, "lblTalvoVik");
     this.lblTalvoVik.Name = "lblTalvoVik";
     // 
     // label2
     // 
     this.label2.AccessibleDescription = null;
     this.label2.AccessibleName = null;
     resources.ApplyResources(this.label2, "label2");
     this.label2.Font = null;
     this.label2.Name = "label2";
     // 
     // label3
     // 
     this.label3.AccessibleDescription = null;
     this.label3.AccessibleName = null;
     resources.ApplyResources(this.label3, "label3");
     this.label3.Font = null;
     this.label3.Name = "label3";
     // 
     // txtVersion
     // 
     this.txtVersion.AccessibleDescription = null;
     this.txtVersion.AccessibleName = null;
     resources.ApplyResources(this.txtVersion, "txtVersion");
     this.txtVersion.Font = null;
     this.txtVersion.Name = "txtVersion";
     // 
     // cmdOK
     // 
     this.cmdOK.AccessibleDescription = null;
     this.cmdOK.AccessibleName = null;
     resources.ApplyResources(this.cmdOK, "cmdOK");
     this.cmdOK.BackgroundImage = null;
     this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
     this.cmdOK.Font = null;
     this.cmdOK.Name = "cmdOK";
     this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
     // 
     // lblVerbesserung
     // 
     this.lblVerbesserung.AccessibleDescription = null;
     this.lblVerbesserung.AccessibleName = null;
     resources.ApplyResources(this.lblVerbesserung, "lblVerbesserung");
     this.lblVerbesserung.Font = null;
     this.lblVerbesserung.Name = "lblVerbesserung";
     // 
     // lblMail
     // 
     this.lblMail.AccessibleDescription = null;
     this.lblMail.AccessibleName = null;
     resources.ApplyResources(this.lblMail, "lblMail");
     this.lblMail.Font = null;
     this.lblMail.Name = "lblMail";
     this.lblMail.TabStop = true;
     this.lblMail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblMail_LinkClicked);
     // 
     // lblTalvoVikWebSite
     // 
     this.lblTalvoVikWebSite.AccessibleDescription = null;
     this.lblTalvoVikWebSite.AccessibleName = null;
     resources.ApplyResources(this.lblTalvoVikWebSite, "lblTalvoVikWebSite");
     this.lblTalvoVikWebSite.Font = null;
     this.lblTalvoVikWebSite.Name = "lblTalvoVikWebSite";
     this.lblTalvoVikWebSite.TabStop = true;
     this.lblTalvoVikWebSite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblTalvoVikWebSite_LinkClicked);
     // 
     // pictureBox1
     // 
     this.pictureBox1.AccessibleDescription = null;
     this.pictureBox1.AccessibleName = null;
     resources.ApplyResources(this.pictureBox1, "pictureBox1");
     this.pictureBox1.BackgroundImage = null;
     this.pictureBox1.Font = null;
     this.pictureBox1.Image = global::TalvoVik.Properties.Resources.iButtonTransparent;
     this.pictureBox1.ImageLocation = null;
     this.pictureBox1.Name = "pictureBox1";
     this.pictureBox1.TabStop = false;
     // 
     // frmAbout
     // 
     this.AccessibleDescription = null;
     this.AccessibleName = null;
     resources.ApplyResources(this, "$this");
     this.BackgroundImage = null;
     this.Controls.Add(this.lblTalvoVikWebSite);
     this.Controls.Add(this.lblMail);
     this.Controls.Add(this.lblVerbesserung);
     this.Controls.Add(this.cmdOK);
     this.Controls.Add(this.txtVersion);
     this.Controls.Add(this.label3);
     this.Controls.Add(this.label2);
     this.Controls.Add(this.lblTalvoVik);
     this.Controls.Add(this.pictureBox1);
     this.Font = null;
     this.Name = "frmAbout";
     this.Load += new System.EventHandler(this.frmAbout_Load);
     ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
     this.ResumeLayout(false);
     this.PerformLayout();
    }//private void InitializeComponent()
   #endregion
   #region Ereignisbehandlungsroutinen
   /// <summary>
   /// Hide keeps the form and its controls undisposed for reuse; the button's DialogResult of OK
   /// ends a ShowDialog call.
   /// </summary>
   private void cmdOK_Click(object sender, System.EventArgs e)
    { this.Hide();
    }//private void cmdOK_Click(object sender, System.EventArgs e)

   private void frmAbout_Load(object sender, System.EventArgs e)
    {try 
      {string[] sVersion;
       sVersion = Application.ProductVersion.Split('.');
       txtVersion.Text = "Version " + sVersion[0] + '.' + sVersion[1] + '.' + sVersion[2] + "  Build: " + sVersion[3];
      } catch(Exception ex) {MessageBox.Show(RM.Msg("Error",DebugHandler.Write(ex)), " TalvoVik Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
    }//private void frmAbout_Load(object sender, System.EventArgs e)

   /// <summary>
   /// Both link handlers pass a URI to clsMain.Open and only report a failure in a message box,
   /// with no retry.
   /// </summary>
   private void lblTalvoVikWebSite_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {try
      {clsMain.Open("http://www.vendor.example");}
       catch (System.Exception ex)
      {MessageBox.Show(RM.Msg("Error",DebugHandler.Write(ex)), " TalvoVik Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
    }//private void lblTalvoVikWebSite_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)

   private void lblMail_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {try
      {clsMain.Open("mailto:support@vendor.example");}
       catch (System.Exception ex)
      {MessageBox.Show(RM.Msg("Error",DebugHandler.Write(ex)), " TalvoVik Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
   }//private void lblMail_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
   #endregion
  }//public class frmAbout : System.Windows.Forms.Form
}//namespace TalvoVik
