/*
 * Shows a borderless, topmost splash form on a separate background STA thread that runs its own
 * message loop, so the caller's thread keeps going while it is visible. ShowSplashScreen creates
 * that thread and gives it a UI culture, then ShowForm builds the form on it and stores it in the
 * static field that frmSplashForm returns. A 100 ms timer counts ticks in a static counter and
 * closes the form once the count passes 30. A double-click closes it early, and the two link
 * labels hand a target to clsMain.Open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.Resources;

namespace TalvoVik
{
	/// <summary>
	/// Summary description for SplashScreen.
	/// </summary>
	public class FrmSplashScreen : System.Windows.Forms.Form
	{
		/// <summary>
		/// Written by ShowForm on the splash thread, so frmSplashForm returns null until that
		/// thread has constructed the form.
		/// </summary>
		private static FrmSplashScreen ms_frmSplash = null;
		private static Thread ms_oThread = null;
		/// <summary>
		/// Static, so the tick count belongs to the class, not to one form instance.
		/// </summary>
		private static int     mi_Timer = 0;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.Label lblTimeRemaining;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Panel pnlStatus;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.RichTextBox richCopyRight;
		private System.Windows.Forms.Label lblVorschläge;
		private System.Windows.Forms.LinkLabel linkTalvoVik;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.PictureBox picIButton;
		private System.Windows.Forms.Label lblTalvoVik;
		private System.Windows.Forms.Label lblGmbH;
		private System.Windows.Forms.Label lblTemperaturen;
		private System.Windows.Forms.Label lblRot;
		private System.Windows.Forms.Panel pnlBorder;
		private System.ComponentModel.IContainer components;

		//**************************************************************************
		//Constructor
		// 
		// Parameter
		//   ---
		//**************************************************************************
		public FrmSplashScreen()
		{
			// This static setting switches off cross-thread access checks for every control in the
			// process, not just this form.
			Control.CheckForIllegalCrossThreadCalls = false;	
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Appends the assembly's product version to the caption text loaded from resources.
			lblVersion.Text = lblVersion.Text + " " + Application.ProductVersion.ToString();
			// Together with the limit of 30 in timer1_Tick, this closes the form on the 31st tick,
			// about 3.1 seconds after construction.
			timer1.Interval = 100;
			timer1.Start();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSplashScreen));
			this.lblStatus = new System.Windows.Forms.Label();
			this.pnlStatus = new System.Windows.Forms.Panel();
			this.lblTimeRemaining = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.richCopyRight = new System.Windows.Forms.RichTextBox();
			this.lblVorschläge = new System.Windows.Forms.Label();
			this.linkTalvoVik = new System.Windows.Forms.LinkLabel();
			this.lblVersion = new System.Windows.Forms.Label();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.picIButton = new System.Windows.Forms.PictureBox();
			this.lblTalvoVik = new System.Windows.Forms.Label();
			this.lblGmbH = new System.Windows.Forms.Label();
			this.lblTemperaturen = new System.Windows.Forms.Label();
			this.lblRot = new System.Windows.Forms.Label();
			this.pnlBorder = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.picIButton)).BeginInit();
			this.pnlBorder.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblStatus
			// 
			resources.ApplyResources(this.lblStatus, "lblStatus");
			this.lblStatus.Name = "lblStatus";
			// 
			// pnlStatus
			// 
			resources.ApplyResources(this.pnlStatus, "pnlStatus");
			this.pnlStatus.Name = "pnlStatus";
			// 
			// lblTimeRemaining
			// 
			resources.ApplyResources(this.lblTimeRemaining, "lblTimeRemaining");
			this.lblTimeRemaining.Name = "lblTimeRemaining";
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// linkLabel1
			// 
			this.linkLabel1.BackColor = System.Drawing.Color.AliceBlue;
			this.linkLabel1.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.linkLabel1, "linkLabel1");
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.TabStop = true;
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// richCopyRight
			// 
			this.richCopyRight.BackColor = System.Drawing.Color.AliceBlue;
			this.richCopyRight.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richCopyRight.ForeColor = System.Drawing.Color.SteelBlue;
			resources.ApplyResources(this.richCopyRight, "richCopyRight");
			this.richCopyRight.Name = "richCopyRight";
			this.richCopyRight.ShortcutsEnabled = false;
			// 
			// lblVorschläge
			// 
			this.lblVorschläge.BackColor = System.Drawing.Color.AliceBlue;
			resources.ApplyResources(this.lblVorschläge, "lblVorschläge");
			this.lblVorschläge.ForeColor = System.Drawing.Color.SteelBlue;
			this.lblVorschläge.Name = "lblVorschläge";
			// 
			// linkTalvoVik
			// 
			this.linkTalvoVik.BackColor = System.Drawing.Color.AliceBlue;
			this.linkTalvoVik.Cursor = System.Windows.Forms.Cursors.Hand;
			this.linkTalvoVik.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			resources.ApplyResources(this.linkTalvoVik, "linkTalvoVik");
			this.linkTalvoVik.Name = "linkTalvoVik";
			this.linkTalvoVik.TabStop = true;
			this.linkTalvoVik.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkTalvoVik_LinkClicked);
			// 
			// lblVersion
			// 
			this.lblVersion.BackColor = System.Drawing.Color.AliceBlue;
			resources.ApplyResources(this.lblVersion, "lblVersion");
			this.lblVersion.ForeColor = System.Drawing.Color.SteelBlue;
			this.lblVersion.Name = "lblVersion";
			// 
			// cmdCancel
			// 
			resources.ApplyResources(this.cmdCancel, "cmdCancel");
			this.cmdCancel.Name = "cmdCancel";
			// 
			// picIButton
			// 
			this.picIButton.BackColor = System.Drawing.Color.AliceBlue;
			this.picIButton.Image = global::TalvoVik.Properties.Resources.Logo;
			resources.ApplyResources(this.picIButton, "picIButton");
			this.picIButton.Name = "picIButton";
			this.picIButton.TabStop = false;
			// 
			// lblTalvoVik
			// 
			resources.ApplyResources(this.lblTalvoVik, "lblTalvoVik");
			this.lblTalvoVik.BackColor = System.Drawing.Color.AliceBlue;
			this.lblTalvoVik.ForeColor = System.Drawing.Color.SteelBlue;
			this.lblTalvoVik.Name = "lblTalvoVik";
			// 
			// lblGmbH
			// 
			resources.ApplyResources(this.lblGmbH, "lblGmbH");
			this.lblGmbH.BackColor = System.Drawing.Color.AliceBlue;
			this.lblGmbH.ForeColor = System.Drawing.Color.SteelBlue;
			this.lblGmbH.Name = "lblGmbH";
			// 
			// lblTemperaturen
			// 
			resources.ApplyResources(this.lblTemperaturen, "lblTemperaturen");
			this.lblTemperaturen.BackColor = System.Drawing.Color.AliceBlue;
			this.lblTemperaturen.ForeColor = System.Drawing.Color.SteelBlue;
			this.lblTemperaturen.Name = "lblTemperaturen";
			// 
			// lblRot
			// 
			this.lblRot.BackColor = System.Drawing.Color.DarkRed;
			resources.ApplyResources(this.lblRot, "lblRot");
			this.lblRot.Name = "lblRot";
			// 
			// pnlBorder
			// 
			this.pnlBorder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlBorder.Controls.Add(this.lblRot);
			this.pnlBorder.Controls.Add(this.lblTemperaturen);
			this.pnlBorder.Controls.Add(this.lblGmbH);
			this.pnlBorder.Controls.Add(this.lblTalvoVik);
			this.pnlBorder.Controls.Add(this.picIButton);
			this.pnlBorder.Controls.Add(this.linkLabel1);
			this.pnlBorder.Controls.Add(this.richCopyRight);
			this.pnlBorder.Controls.Add(this.lblVorschläge);
			this.pnlBorder.Controls.Add(this.linkTalvoVik);
			this.pnlBorder.Controls.Add(this.lblVersion);
			this.pnlBorder.Controls.Add(this.lblTimeRemaining);
			resources.ApplyResources(this.pnlBorder, "pnlBorder");
			this.pnlBorder.Name = "pnlBorder";
			// 
			// FrmSplashScreen
			// 
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.AliceBlue;
			this.Controls.Add(this.pnlBorder);
			this.Controls.Add(this.pnlStatus);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.cmdCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmSplashScreen";
			this.ShowInTaskbar = false;
			this.TopMost = true;
			this.DoubleClick += new System.EventHandler(this.SplashScreen_DoubleClick);
			((System.ComponentModel.ISupportInitialize)(this.picIButton)).EndInit();
			this.pnlBorder.ResumeLayout(false);
			this.pnlBorder.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		#region Singleton usage for static (Shared in VB) methods implementation

		//**************************************************************************
		//Show Splash Screen
		// 
		// Parameter
		//   ---
		//**************************************************************************
		public static void ShowSplashScreen()
		{			
			// Make sure it's only launched once.
			if (ms_frmSplash != null) return;
			// Used as the fallback when the registry holds no language value.
			string BaseCultureName = Thread.CurrentThread.CurrentUICulture.Name;
            ms_oThread = new Thread(new ThreadStart(ShowForm));
            ms_oThread.Name = "TalvoVikSplash";
			// A background thread does not keep the process alive once all foreground threads have
			// ended.
			ms_oThread.IsBackground = true;			
			// Windows Forms needs a single-threaded apartment, and the apartment state must be set
			// before Start.
			ms_oThread.SetApartmentState(ApartmentState.STA);
			// Only the first two characters of the stored or fallback culture name are used, so a
			// name like "de-AT" gives neutral "de". A value shorter than two characters makes
			// Substring throw.
			ms_oThread.CurrentUICulture = new System.Globalization.CultureInfo(Reg.GetValue("RegLanguage", BaseCultureName).ToString().Substring(0, 2)); 
			ms_oThread.Start(); 
		}

		//**************************************************************************
		//Splash Screen
		// 
		// Parameter
		//   ---
		//**************************************************************************
		public static FrmSplashScreen frmSplashForm
		{
			get{return ms_frmSplash;}
		}
		#endregion

		#region Splash Screen functioniality

		//**************************************************************************
		//Show Splash Screen
		// 
		// Parameter
		//   ---
		//**************************************************************************
		private static void ShowForm()
		{
			ms_frmSplash = new FrmSplashScreen();
			// Blocks the splash thread in its own message loop until the form closes.
			Application.Run(ms_frmSplash);
		}

		//**************************************************************************
		//Timer1_Tick
		// 
		// Parameter
		//   Parameter
		//**************************************************************************
		private void timer1_Tick(System.Object sender, System.EventArgs e)
		{
			// The counter is incremented before the comparison, so the first tick makes it 1.
			if ((mi_Timer += 1) > 30)
			{
				Close();
			}
		}

		//**************************************************************************
		//SplashScreen_DoubleClick
		// 
		// Parameter
		//   Parameter
		//**************************************************************************
		private void SplashScreen_DoubleClick(object sender, System.EventArgs e)
		{
			// Lets the user dismiss the splash before the timer does.
			Close();
		}

		//**************************************************************************
		//linkTalvoVik_LinkClicked
		// 
		// Parameter
		//   Parameter
		//**************************************************************************
		private void linkTalvoVik_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Hands the web address to clsMain.Open.
			clsMain.Open("http://www.sensorfirm.example");
		}

		//**************************************************************************
		//linkLabel1_LinkClicked
		// 
		// Parameter
		//   Parameter
		//**************************************************************************
		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Passes a mailto URI, so clsMain.Open receives a mail address rather than a web page.
			clsMain.Open("mailto:support@sensorfirm.example");
		}

		//**************************************************************************
		//FrmSplashScreen_Load
		// 
		// Parameter
		//   Parameter
		//**************************************************************************
		private void FrmSplashScreen_Load(object sender, System.EventArgs e)
		{
			linkTalvoVik.Text = "http://www.sensorfirm.example".Substring(7);
			linkLabel1.Text = "mailto://support@sensorfirm.example".Substring(9);
		}

		#endregion
	}
}
