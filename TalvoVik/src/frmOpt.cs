/*
 * Options dialog for a measurement chip. It shows registry settings and chip data on several tab
 * pages and writes them back when OK is pressed. The constructor takes the mail recipient and the
 * chip. Load then fills the controls from Reg and from the chip's fields, and cmdOk_Click copies
 * them to the chip, saves them with Reg.SetValue and Reg.Flush, and sets DialogResult according to
 * the tab. The sample interval text box, the scroll bar and the start and stop pickers stay
 * consistent through the shared timInterval and intInterval fields and countInterval, while
 * bPickerRunning stops their handlers from re-entering each other when one handler sets another
 * control. After the form is hidden, the caller reads the outcome from DialogResult, Messung and
 * EMailTo.
 */
using	System;
using	System.Reflection;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;//20140129 17.87 added
using System.Management;//20140129 17.87 added

// 17.465: screen design tool, use form-designer to edit this form.

namespace TalvoVik
{
	/// <summary>
	/// Modal dialog whose result tells the caller what happened. OK means the chip is to be
	/// programmed, Ignore means only settings were saved, and Cancel means nothing was written. Yes
	/// and Retry come from the start-mode combo.
	/// </summary>
	public class frmOpt :System.Windows.Forms.Form
	{
		//input mode
		internal const int MESSUNG_NEU =0;
		/// <summary>
		/// Tab indexes in the order InitializeComponent adds the pages to tabAll. The switch
		/// statements compare SelectedIndex with these values. tabAlarm is added last, so removing
		/// it for Med and Basal leaves the other indexes unchanged.
		/// </summary>
		internal const int EMAIL=1;
		internal const int DIAGRAM=2;		
		internal const int OPTIONS=3;
		internal const int LIFETIME=4;
		internal const int ALARM=5;
	
		//associated with the new mesurement
		internal double dblSpline;
		[System.Runtime.InteropServices.DllImport("User32.dll")]
		private static extern bool MessageBeep(UInt32 Typ);
		const UInt32 MB_BEEP = 0xFFFFFFFF; 
		const UInt32 MB_ICONASTERISK = 0x00000040;
		const UInt32 MB_ICONEXCLAMATION = 0x00000030;
		const UInt32 MB_ICONHAND = 0x00000010;
		const UInt32 MB_ICONQUESTION = 0x00000020;
		const UInt32 MB_OK = 0x00000000; //Button Ok 
		private FrmMainMed.Chip chpMessung;

		/// <summary>
		/// Null when the caller gives no recipient, and the mail boxes then come from the registry.
		/// The caller reads this value back through EMailTo.
		/// </summary>
		private string msEmailTo; //20100929
		/// <summary>
		/// Seconds per sample as chosen by the user. It starts from the registry in Load and is
		/// recomputed by countInterval whenever the stop date, the scroll bar or the text box
		/// changes.
		/// </summary>
		private int intInterval;
		internal TimeSpan DATESWITCH = new TimeSpan(0,23,0,0,0);
		internal TimeSpan DAY = new TimeSpan(1,0,0,0,0);
		/// <summary>
		/// Run length from start to stop. The interval handlers set it first, and countInterval
		/// derives intInterval and the duration label from it, so it must be current before that
		/// call.
		/// </summary>
		private TimeSpan timInterval;
		/// <summary>
		/// Re-entry guard for the interval handlers. Setting dateStopPicker.Value raises its
		/// ValueChanged event, which would otherwise recompute the interval and write the picker
		/// again.
		/// </summary>
		private bool bPickerRunning = false;
		private int iSelectedTab;
		//20110128 because of Error when validating in supercombobox
		private bool bValidateting = false;//to avoid deadlocks

		/// <summary>
		/// Container for designer components. Dispose releases it only when it is set.
		/// </summary>
		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.TabControl tabAll;
		internal System.Windows.Forms.TabPage tabNewMesurement;
		internal System.Windows.Forms.TabPage tabEmail;
		private System.Windows.Forms.Label lblMessungStarten;
		internal System.Windows.Forms.TabPage tabDiagram;
		internal System.Windows.Forms.TabPage tabSave;
		internal System.Windows.Forms.TabPage tabLifeTime;
		private System.Windows.Forms.Panel panMessabstand;
		private System.Windows.Forms.ComboBox cboSelectMssg;
		/// <summary>
		/// Start and stop of the run. Each picker's ValueChanged handler moves the other one, under
		/// the bPickerRunning guard.
		/// </summary>
		private DateTimeControl.Picker dateStartPicker;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.Label lblSec;
		/// <summary>
		/// Seconds per sample. Leave recomputes the stop date from it, and Validating raises any
		/// entry below 120 to 120.
		/// </summary>
		private System.Windows.Forms.TextBox txtInterval;
		private System.Windows.Forms.Label lblMessabstand;
		private DateTimeControl.Picker dateStopPicker;
		private System.Windows.Forms.Label lblEndeMessung;
		private System.Windows.Forms.Label lblDurationMeasurement;
		/// <summary>
		/// Its range of 120 to 3000 comes from InitializeComponent. A larger interval leaves the
		/// bar at its maximum.
		/// </summary>
		private System.Windows.Forms.HScrollBar hScrMessabstand;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblStartTemp;
		private System.Windows.Forms.Label lblStartKleiner;
		/// <summary>
		/// OK copies it to the chip and to the registry key StartTemp. FormatDoubleValidating
		/// checks it when focus leaves.
		/// </summary>
		internal System.Windows.Forms.TextBox txtStartTemp;
		private System.Windows.Forms.Label lblLeereEingabe;
		private System.Windows.Forms.Label lblCcold;
		/// <summary>
		/// Hidden while the application type is Med, both in Load and on every tab change.
		/// </summary>
		internal System.Windows.Forms.TextBox txtStartTempCold;
		private System.Windows.Forms.Label lblC;
		private System.Windows.Forms.Panel panZeitunterschied;
		private System.Windows.Forms.Label lblTimeSpanText;
		/// <summary>
		/// Copied to the chip on OK. It also chooses which duration message countInterval shows.
		/// </summary>
		internal System.Windows.Forms.CheckBox chkCyclic;
		/// <summary>
		/// Checked by default in the designer. Load forces it on and hides it when no time
		/// difference is known.
		/// </summary>
		internal System.Windows.Forms.CheckBox chkSynch;
		private System.Windows.Forms.Label lblDeltaTNow;
		private System.Windows.Forms.Panel panName;
		internal System.Windows.Forms.CheckBox chkPrint;
		internal System.Windows.Forms.TextBox txtClientNo;
		private System.Windows.Forms.Label lblNr;
		internal System.Windows.Forms.TextBox txtClientName;
		private System.Windows.Forms.Label lblClientName;
		private System.Windows.Forms.Button cmdOk;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Button cmdHilfe;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label lblEmailEmpf;
		internal System.Windows.Forms.TextBox txtTo;
		private System.Windows.Forms.Label lblSender;
		internal System.Windows.Forms.TextBox txtFrom;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label lblTempMax;
		private System.Windows.Forms.Label lblMiniMax;
		private System.Windows.Forms.CheckBox chkOneDay;
		private System.Windows.Forms.Label lblJustiert;
		/// <summary>
		/// Diagram axis limits. Each box is disabled while its matching auto box is checked.
		/// </summary>
		internal System.Windows.Forms.TextBox txtTempMin;
		private System.Windows.Forms.Label lblTempMin;
		internal System.Windows.Forms.TextBox txtTempMax;
		/// <summary>
		/// Positions 0 to 60 map to spline factors through iProgress and dProgress.
		/// </summary>
		private System.Windows.Forms.TrackBar trackBar1;
		private System.Windows.Forms.Label lblGlättung;
		private System.Windows.Forms.CheckBox chkSpline;
		private System.Windows.Forms.Label lblMax;
		private System.Windows.Forms.Label lblNo;
		private System.Windows.Forms.CheckBox chkAppendEndDate;
		private System.Windows.Forms.Label lblMessbereich;
		private System.Windows.Forms.Panel pnlLifeTime;
		private System.Windows.Forms.Label lblLebensDauer;
		private System.Windows.Forms.Label lblTotalSamples;
		private System.Windows.Forms.TextBox textBox2;
		/// <summary>
		/// Load sets its width to show how far the chip's sample count has come toward 150000.
		/// </summary>
		private System.Windows.Forms.Panel pnlBar;
		internal System.Windows.Forms.CheckBox chkAutoMin;
		internal System.Windows.Forms.CheckBox chkAutoMax;
		/// <summary>
		/// Holds the help file name that cmdHilfe_Click opens.
		/// </summary>
		private System.Windows.Forms.HelpProvider hlpOpt;
		private System.Windows.Forms.Label lblJustification;
		private System.Windows.Forms.CheckBox chkFileNameTime;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label lblToolbarLook;
		private System.Windows.Forms.ComboBox cboToolBoxImgList;
		private System.Windows.Forms.Label lblDiagramLook;
		/// <summary>
		/// Its BackColor is the chosen line color, which OK stores under ChartPalette.
		/// </summary>
		private System.Windows.Forms.PictureBox picLineColor;
		private System.Windows.Forms.Button cmdChangeColor;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.PictureBox picBlue;
		private System.Windows.Forms.CheckBox chkHelpShow;
		/// <summary>
		/// These MKT limits and txtMKTActEnergie are read from and written to the chip, not the
		/// registry.
		/// </summary>
		internal System.Windows.Forms.TextBox txtMKTlowAlarm;
		private System.Windows.Forms.Label label4;
		internal System.Windows.Forms.TextBox txtMKThighAlarm;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label3;
		internal System.Windows.Forms.TabPage tabAlarm;
		private System.Windows.Forms.Label label2;
		internal System.Windows.Forms.TextBox txtMKTActEnergie;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.LinkLabel lnkWikiMKT;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		/// <summary>
		/// Its text must have nine characters before the type name, because the tab handler and OK
		/// both take Substring(9).
		/// </summary>
		private System.Windows.Forms.ComboBox cboApplType;
		internal System.Windows.Forms.TextBox txtTitle;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.CheckBox chkNameFirst;
		private System.Windows.Forms.CheckBox chkMaximum;
		private System.Windows.Forms.CheckBox chkMinimum;
		private System.Windows.Forms.CheckBox chkJustificationOff;
		private System.Windows.Forms.CheckBox chkSaveOnPrint;
		private System.Windows.Forms.Label lablExcelSavePath;
		/// <summary>
		/// An empty box on OK stores ask mode for that path instead of a fixed folder.
		/// </summary>
		private System.Windows.Forms.TextBox txtExcelSavePath;
		private System.Windows.Forms.Label lblSavePath;
		private System.Windows.Forms.TextBox txtSavePath;
		private System.Windows.Forms.Button cmdGetDirXLS;
		private System.Windows.Forms.Button cmdGetDir;
		/// <summary>
		/// Both folder buttons share this dialog. GetFolder sets its description for each button.
		/// </summary>
		private System.Windows.Forms.FolderBrowserDialog dlgFolder;

		#region Konstruktor und code gemerdet
		//19.238 20100929 -à  add  eMailTo string in constructor from Email Routine, have to send the mail and give a message if no mail has been entered.
		public frmOpt(string sEmailTo, FrmMainMed.Chip cMessung)
		{
			// An exception here only shows a message. The form is still constructed, so later
			// steps such as the combo fill or the mail boxes may be skipped.
			try
			{
				// chpMessung is used without a null check in Load and OK.
				chpMessung =cMessung;
				msEmailTo = sEmailTo;
				// InitializeComponent must run before any control is touched. The two assignments
				// above only set fields.
				InitializeComponent();
				cboApplType.Text = AppType.HeaderText; 
				// Replaces the designer's resource items with texts from RM.Msg, in the same
				// order. Index 0 is the wizard and index 1 is the routine, as
				// cboSelectMssg_SelectedIndexChanged expects.
				this.cboSelectMssg.Items.Clear();
				this.cboSelectMssg.Items.AddRange(new object[] 
					{
																 RM.Msg("SAMPLESETTING_WIZZARD"), 
																 RM.Msg("SAMPLESETTING_ROUTINE")});
				// This preset text is not one of the two list items, so no entry is selected when
				// the dialog opens.
				this.cboSelectMssg.Text =RM.Msg("SAMPLESETTING_FAST"); 
				// Without a recipient, both addresses come from the registry. With one, only txtTo
				// is set. Load later fills both boxes again.
				if(msEmailTo==null)
				{
					txtTo.Text =(string) Reg.GetValue("EmailTO");	
					txtFrom.Text =(string) Reg.GetValue("EMailFrom");
				}
				else
				{
					txtTo.Text =msEmailTo;//19.238	
				}
			}
			catch (Exception ex)
			{
				// The return value of DebugHandler.Write goes into the localized error text. The
				// other catch blocks here follow the same pattern.
				MessageBox.Show (RM.Msg("Error",DebugHandler.Write(ex))," TalvoVik Error", MessageBoxButtons.OK, MessageBoxIcon.Error); // 17.465
			}
		}
		
		//19.240
		public FrmMainMed.Chip Messung
		{
			// Returns chpMessung, whose fields OK updates before the dialog hides.
			get{return chpMessung;}			
		}

		#endregion

		public string EMailTo
		{
			get{return msEmailTo;}
		}

		/// <summary>19.239: changed $ to ' '</summary>
		private void frmOpt_Load(object sender, System.EventArgs e)
		{
			// An exception ends the filling at that point. The catch only logs and releases the
			// guard, so the controls not yet filled keep their designer values.
			try
			{
				//19.233 kill toolbar btns for med applications.
				string sType=	AppType.Type;	//19.239
				// Med and Basal installations lose the sync option and the alarm tab.
				if (sType=="Med" || sType== "Basal") //19.239
				{
					// Hiding chkSynch leaves its checked state as it is, and OK still copies that
					// state to the chip.
					this.chkSynch.Visible=false;
					this.tabAll.TabPages.Remove(this.tabAlarm);
				}
				iSelectedTab =this.tabAll.SelectedIndex;
				//-------------------
				if (tabAll.SelectedIndex ==0)
				{
					// While the new-measurement page is shown, the OK button has its own caption.
					// tabAll_SelectedIndexChanged switches it later.
					this.cmdOk.Text =RM.Msg("MessungOk");
				}
				// Keeps the picker and scroll handlers inert while Load fills the controls. The
				// flag is cleared again at the end of the try block or in the catch.
				bPickerRunning =true;
				//(20.06.06) set initial visible state of low temperature
				this.txtStartTempCold.Visible=	AppType.Type!="Med";
				// The two labels follow the text box, so the cold field and its captions appear
				// and disappear together.
				this.lblCcold.Visible=this.txtStartTempCold.Visible;
				this.lblStartKleiner.Visible=this.txtStartTempCold.Visible;
				//-----------------------
				this.picLineColor.BackColor = TalvoVik.ColorRGB.GetRegColor; //19.231 new
				// The second argument is the value to use when the key is absent, as in the other
				// two-argument reads below.
				this.cboToolBoxImgList.Text = (String) Reg.GetValue("ToolBarImageList","TalvoVik blue");
				// Boolean settings are stored as the lowercase strings "true" and "false". Any
				// other stored text reads as false.
				this.chkJustificationOff.Checked = Reg.GetValue("JustificationOff","false").ToString().ToLower()=="true";
				//now: txtFrom ist eine reserve, da ich annahm, dass notHome Programmierer, die Absender eintragen wollte.
				//ich setze hier wieder Standard.
				this.txtFrom.Text =(string) Reg.GetValue("EMailFrom","eigenername@meinprovider.com");
				// The recipient passed to the constructor stays on screen; only without one does the
				// stored recipient show.
				this.txtTo.Text =msEmailTo ?? (string) Reg.GetValue("EmailTO","none");
				this.chkPrint.Checked =Reg.GetValue("PrintProtokoll","true").ToString().ToLower()=="true";
				this.chkAppendEndDate.Checked =Reg.GetValue("AppendEndDate","true").ToString().ToLower()=="true";
				this.chkFileNameTime.Checked =Reg.GetValue("FileNameTime","true").ToString().ToLower()=="true";
				// The Splinefactor message below replaces this raw text.
				this.lblGlättung.Text =(string) Reg.GetValue("Spline","1.0");
				// A stored factor that does not parse makes iProgress show an error and return 10.
				// The double.Parse on the next line then throws, and the rest of Load is skipped.
				this.trackBar1.Value =iProgress((string) Reg.GetValue("Spline","1"));
				// dblSpline keeps the exact stored factor. It only changes to a slider-derived
				// value when trackBar1 is scrolled.
				this.dblSpline= double.Parse((string)Reg.GetValue("Spline","1"));
				// The "#" format prints nothing for zero, so at slider position 0 the message
				// shows an empty number.
				lblGlättung.Text =RM.Msg("Splinefactor")+this.trackBar1.Value.ToString("#");
				//---
				this.chkSpline.Checked= Reg.GetValue("bSpline","false").ToString().ToLower()=="true";
				this.chkMaximum.Checked= Reg.GetValue("MaxTemp","false").ToString().ToLower()=="true";
				this.chkMinimum.Checked= Reg.GetValue("MinTemp","false").ToString().ToLower()=="true";
				this.chkNameFirst.Checked= Reg.GetValue("FileNameName","false").ToString().ToLower()=="true";
				this.chkSaveOnPrint.Checked= Reg.GetValue("SaveOnPrint","false").ToString().ToLower()=="true";
				this.chkHelpShow.Checked= Reg.GetValue("ShowHelp","true").ToString().ToLower()=="true";
				//****justifxierung
				if (!this.chpMessung.bJustification)
				{
					// Yellow on dark red marks a chip without a valid adjustment.
					lblJustification.BackColor=System.Drawing.Color.Yellow;
					lblJustification.ForeColor=System.Drawing.Color.DarkRed;
					// Only calibration dates in the years 2000 to 2999 are shown. Any other year,
					// such as the default year 1, shows the "no adjustment" text instead.
					if (chpMessung.datJustification.Year.ToString().Substring(0,1)=="2")
					{	// 20060713: sonst wird mach jedem Update ein "not Adjusted" gemeldet
						this.lblJustification.Text = RM.Msg("NotAdjustedSince",chpMessung.datJustification.ToShortDateString());
					}
					else
					{	
						this.lblJustification.Text = RM.Msg("NoJustify");
					}
				}
				else
				{
					// An adjusted chip gets normal colors and shows its adjustment range and end
					// date.
					lblJustification.BackColor=System.Drawing.Color.Transparent;
					lblJustification.ForeColor=System.Drawing.Color.Black;
					// The shown end of validity is the calibration date plus 365 days.
					this.lblJustification.Text = RM.Msg("Justify",chpMessung.fJustificationStartTemp.ToString(),
						chpMessung.fJustificationStopTemp.ToString(),chpMessung.datJustification.AddDays(365).ToShortDateString());
				}
				//----------------- 22/02/2010 mkt alarm
				if(double.IsNaN(chpMessung.dMKTAlarmHigh))
					this.txtMKThighAlarm.Text ="";
				else
					this.txtMKThighAlarm.Text = chpMessung.dMKTAlarmHigh.ToString();
				// On the chip, NaN means "no alarm value" and is shown as an empty box. OK maps an
				// empty box back to NaN.
				if(double.IsNaN(chpMessung.dMKTAlarmLow))
					this.txtMKTlowAlarm.Text ="";
				else
					this.txtMKTlowAlarm.Text = chpMessung.dMKTAlarmLow.ToString();

				if(double.IsNaN(chpMessung.dMKTActEnergie))
					this.txtMKTActEnergie.Text ="";
				else
					this.txtMKTActEnergie.Text = chpMessung.dMKTActEnergie.ToString();
				//----------------- 22/02/2010 mkt alarm end
				//Max Tempreatur handbox
				//---------------------
				string sText =	(string) 	Reg.GetValue("DiagramMax","");
				// An empty value or "NaN" in the registry means the axis limit is automatic. OK
				// writes "NaN" for the automatic case.
				if (sText=="NaN") sText=""; //Reg set?
				// Each auto box is set before its text box. Its CheckedChanged handler enables or
				// disables the text box, and the Enabled lines below repeat that.
				chkAutoMax.Checked =( sText=="");
				// With auto on, the text box keeps its designer text and is disabled.
				if(!chkAutoMax.Checked)	this.txtTempMax.Text =sText;
				//Min
				sText =	(string) 	Reg.GetValue("DiagramMin","");//20100930
				if (sText=="NaN") sText=""; //Reg set?
				chkAutoMin.Checked =( sText=="");
				if(!chkAutoMin.Checked)	this.txtTempMin.Text =sText;
				//---------------------
				int iTimeSpan = (int) Reg.GetValue("Intervall", 120);//stored as REG_DWORD, default 120
				// The value is clamped only to at least 1. The scroll bar below needs 120 to 3000,
				// while txtInterval and intInterval keep any larger value.
				iTimeSpan =iTimeSpan<1?1:iTimeSpan;
				this.dateStartPicker.Value = DateTime.Now;
				// The start can never be set earlier than the moment the dialog loaded.
				this.dateStartPicker.MinDate=this.dateStartPicker.Value;
				// The stop date can never be earlier than start + 4096 s, which is one interval
				// unit (1 h 8 min 16 s).
				this.dateStopPicker.MinDate=this.dateStartPicker.Value.AddSeconds(FrmMainMed.MAXSAMPLE);
				// The run length is the interval times 4096 seconds. With the default of 120 that
				// is 491520 s, or 5 d 16 h 32 min.
				this.dateStopPicker.Value = dateStartPicker.Value.AddSeconds(FrmMainMed.MAXSAMPLE*iTimeSpan);//intintervall^^
				// Customer fields and the title start from the chip, so a new run keeps the last
				// entries.
				this.txtClientName.Text = chpMessung.sClientName;
				this.txtClientNo.Text		= chpMessung.sClientNo;
				this.txtTitle.Text			= chpMessung.sTitle;//17.465 20110223
				lblJustiert.Visible = chpMessung.bJustification;
				txtTempMin.Enabled=!chkAutoMin.Checked;
				txtTempMax.Enabled=!chkAutoMax.Checked;
				//17.465 20110223 fix, hides when no Timespan present, eg not synchron
				if (FrmMainMed.spnDeltaTNow.TotalDays==100)
				{
					// A TotalDays value of exactly 100 is treated as "no time difference known".
					// The sync controls are then hidden and sync is forced on.
					this.lblDeltaTNow.Visible =false;
					this.chkSynch.Visible=false; //19.237 OR Caption!
					lblTimeSpanText.Visible=false;
					this.chkSynch.Checked=true;
				}
				else
					lblDeltaTNow.Text =(int) FrmMainMed.spnDeltaTNow.TotalSeconds+" s";
				//nun die Frage woher kommt die Eingangstemperatur???:
				//aus GUI oder persistenter Wert $ 17.470
				this.txtStartTemp.Text = Reg.GetValue("StartTemp","").ToString();//19.233			
				this.txtStartTempCold.Text = Reg.GetValue("StartTempCold","").ToString();			
				
				this.chkOneDay.Checked			= Reg.GetValue("OneDay","false").ToString().ToLower()=="true";
				
				//intInterval auf Maximalbereich runden, do not overwrite in registry //19.233, wrong rounding fix
				if (iTimeSpan > hScrMessabstand.Maximum) 
					this.hScrMessabstand.Value = hScrMessabstand.Maximum;
				else
					this.hScrMessabstand.Value = iTimeSpan;
				//-----------particular diplay exhausted: Messwerte in Lebenszeitanzeige
				this.lblTotalSamples.Text =RM.Msg("TotalSamples",chpMessung.iTotalSample.ToString());
				// The bar's length is its width scaled by the sample count over 150000. Example:
				// 300 px and 75000 samples give 150 px. At 150000 samples or more it is clamped to
				// the full width below.
				int iTemp=(int) Math.Floor(((double)pnlBar.ClientRectangle.Width * chpMessung.iTotalSample)/150000.0);	//17.07 int to (int)
				// iTemp is negative only for a negative sample count. The bar then keeps its
				// designer width.
				if (iTemp>=0)
				{
					// The clamp keeps a count above 150000 at the full width.
					if(iTemp>this.pnlBar.ClientRectangle.Width) iTemp=this.pnlBar.ClientRectangle.Width;
					// Narrowing the panel narrows its client area. The repaint rectangle built
					// next uses that area's position and height with the new width.
					this.pnlBar.Width=iTemp;
					Rectangle r = new Rectangle(pnlBar.ClientRectangle.X,pnlBar.ClientRectangle.Y,iTemp,pnlBar.ClientRectangle.Height);
					pnlBar.Invalidate(r);
				}
				//(17.07) fix readability label "-40 - 85 °C" was on scale "50 - 85 °C"
				switch (chpMessung.dsTyp)
				{
					// Each known sensor type shows its measuring range. Any other type leaves the
					// label as designed.
					case iButton.Container41.DSType.DS1922L:
						lblMessbereich.Text=RM.Msg("TempRange",-40,85);
						break;
					case iButton.Container41.DSType.DS1922T:
						lblMessbereich.Text=RM.Msg("TempRange",0,125);
						break;
					case iButton.Container41.DSType.DS1922E:
						lblMessbereich.Text=RM.Msg("TempRange",15,140);
						break;
				}
				//----------------------
				this.txtInterval.Text = iTimeSpan.ToString();
				// intInterval is what OK writes to the chip and to the registry key "Intervall".
				// It is not limited to the scroll bar maximum.
				this.intInterval = iTimeSpan;
				//Save Path: (20.06.06)    
				//acc to saved setting // not to be overwritten!
				if ((string) 	Reg.GetValue("AskSavePath","true")=="false")
					this.txtSavePath.Text =(string) Reg.GetValue("InitSavePath","");		
				//20.26 the same with excel PAth
				if ((string) 	Reg.GetValue("AskExcelSavePath","true")=="false")
					this.txtExcelSavePath.Text =(string) Reg.GetValue("InitSaveExcelPath","");						
				//--------------
				bPickerRunning =false;
			}
			catch (Exception ex)
			{
				// The log line names DatePicker for any failure in Load.
				DebugHandler.Write (DateTime.Now.ToString()+"\t"+ "frmOpt.DatePicker: "+ex.Message,ex);
				// Releasing the guard here keeps the interval handlers working after a failed
				// Load.
				bPickerRunning =false;
			}
		}

		#region alles besser mit registry? registry has Keys 

		/// <summary>
		/// Acts according to the selected tab. On the new-measurement page it fills the chip and
		/// asks for confirmation. On any other page it hides the dialog with Ignore. In both cases
		/// it then writes every tab's settings to the registry and sets the chip's correction mode
		/// and MKT values. The form is hidden, not closed, so the caller can still read its fields.
		/// </summary>
		private void cmdOk_Click(object sender, System.EventArgs e)
		{
			// A single try covers every step, so an exception stops the remaining registry writes
			// and chip updates. Steps already done stay done.
			try
			{
				//19.233
				switch (this.tabAll.SelectedIndex)
				{
					//only for New Mesurement
					case frmOpt.MESSUNG_NEU:
						// The chip fields are written before the confirmation. They stay changed
						// even when the user declines, and in that case the dialog stays open.
						chpMessung.bSynch			= chkSynch.Checked;
						// Only the start time and the interval go to the chip. The stop date is
						// not copied.
						chpMessung.datStart			= dateStartPicker.Value;
						chpMessung.intInterval		= intInterval; //already period per datenpunkt; it has to be setted by user with Intervall textbox
						chpMessung.bCyclic			= chkCyclic.Checked;//cyclic mode wird beim Starten vom übergeben
						chpMessung.sStartTemp		= txtStartTemp.Text;	
						chpMessung.sStartTempCold	= txtStartTempCold.Text;	
						chpMessung.sClientName		= txtClientName.Text;
						chpMessung.sClientNo		= txtClientNo.Text;
						chpMessung.sTitle			= txtTitle.Text;//17.465
						chpMessung.bPrint			= chkPrint.Checked;
						//jetzt fragen ob das Schreiben ins Gerät zugelässig ist:
						if (MessageBox.Show(RM.Msg("ProgramingOverwrite"),"TalvoVik: Acknowlege",
							MessageBoxButtons.OKCancel,
							MessageBoxIcon.Question,MessageBoxDefaultButton.Button2) ==DialogResult.OK)
						{
							// OK tells the caller to program the logger. The other tabs return
							// Ignore, which means settings only.
							DialogResult = DialogResult.OK;
							// Setting DialogResult on a modal form already ends ShowDialog. Hide
							// also covers the case where the form is not shown modally.
							this.Hide();
						}
						// The registry writes below run even when the confirmation was declined.
						break;
					case frmOpt.EMAIL:
						DialogResult = DialogResult.Ignore;
						// Only the e-mail tab updates EMailTo. On the other tabs the property
						// keeps the value given to the constructor.
						msEmailTo	= txtTo.Text;
						this.Hide();
						break;
						//no action needed: gleich aktualisiert
					case frmOpt.OPTIONS	:
					// The diagram, lifetime and alarm tabs end up here, as well as the options
					// tab.
					default: 
						DialogResult = DialogResult.Ignore;
						this.Hide();
						break;
				}
				// 20.26 if no specific folder has to be used, then leave it free for default setting when reopened
				if (txtExcelSavePath.Text =="") 
					Reg.SetValue("AskExcelSavePath","true");
				else
				{
					// An empty path stores "ask" mode. Load fills the box from InitSaveExcelPath
					// only when that mode is off.
					Reg.SetValue("AskExcelSavePath","false");
					Reg.SetValue("InitSaveExcelPath",this.txtExcelSavePath.Text);
				}
				// 17.20 if no specific folder has to be used, then leave it free for default setting when reopened 
				if (txtSavePath.Text =="") 
					Reg.SetValue("AskSavePath","true");
				else
				{
					Reg.SetValue("AskSavePath","false");
					Reg.SetValue("InitSavePath",this.txtSavePath.Text);
				}
				//17.01
				Reg.SetValue("FileNameTime",chkFileNameTime.Checked.ToString().ToLower());
				// Boolean options are written as lowercase "true" or "false", the text Load
				// compares against.
				Reg.SetValue("AppendEndDate",chkAppendEndDate.Checked.ToString().ToLower());
				// Written on every tab, so the recipient is saved even when EMailTo stays
				// unchanged.
				Reg.SetValue("EmailTO",	txtTo.Text);
				Reg.SetValue("EMailFrom",	txtFrom.Text);
				// These two values are overwritten further down with "NaN" when the automatic box
				// is checked. The later write wins.
				Reg.SetValue("DiagramMax",	txtTempMax.Text);
				Reg.SetValue("DiagramMin",	txtTempMin.Text);
				Reg.SetValue("PrintProtokoll",	(this.chkPrint.Checked).ToString().ToLower());
				Reg.SetValue("StartTemp",this.txtStartTemp.Text);//17.470 fix: is not saved before
				Reg.SetValue("StartTempCold",this.txtStartTempCold.Text);//17.470 fix: is not saved before
				// Stored as an int, the type Load reads back with its (int) cast.
				Reg.SetValue("Intervall",this.intInterval);//17.470 fix: is not saved before
				// Formatted with the current culture, the same culture double.Parse uses when Load
				// reads the value back.
				Reg.SetValue("Spline",this.dblSpline.ToString("g"));//17.533
				Reg.SetValue("bSpline",this.chkSpline.Checked.ToString().ToLower());//17.533
				Reg.SetValue("MaxTemp",this.chkMaximum.Checked.ToString().ToLower());//17.533
				Reg.SetValue("MinTemp",this.chkMinimum.Checked.ToString().ToLower());//17.533
				Reg.SetValue("FileNameName",this.chkNameFirst.Checked.ToString().ToLower());//17.533
				Reg.SetValue("bSpline",this.chkSpline.Checked.ToString().ToLower());//17.533
				Reg.SetValue("OneDay",this.chkOneDay.Checked.ToString().ToLower());//17.533
				Reg.SetValue("ShowHelp",this.chkHelpShow.Checked.ToString().ToLower());//19.236 6 um hinweise einblenden zuzulassen
				Reg.SetValue("ToolBarImageList", this.cboToolBoxImgList.Text);//19.231
				// The line color is stored as a signed ARGB value widened to long.
				Reg.SetValue("ChartPalette",(long) this.picLineColor.BackColor.ToArgb());//19.231
				Reg.SetValue("SaveOnPrint", this.chkSaveOnPrint.Checked.ToString().ToLower());//20.26

				//say software to translate or not 17.27								 
				if(chkJustificationOff.Checked)
				{					
					// Correction mode 1 applies when justification is switched off or the chip is
					// not justified. Mode 2 applies only to a justified chip with justification
					// left on.
					chpMessung.SetSoftwareCorrection=1; //19.242
				}
				else if (chpMessung.bJustification)
				{
					chpMessung.SetSoftwareCorrection=2; //19.242		
				}
				else
				{
					//18.290 supports no DS1921 again
					chpMessung.SetSoftwareCorrection=1; //19.242											
				}
				// Written after the correction mode is chosen. That choice uses the check box
				// directly, not this key.
				Reg.SetValue("JustificationOff", chkJustificationOff.Checked.ToString().ToLower());//17.27
				//max min
				if (chkAutoMax.Checked ==true)	//will be handled automatic
					Reg.SetValue("DiagramMax", "NaN");	//20/07
				else
					Reg.SetValue("DiagramMax", txtTempMax.Text);	
				if (chkAutoMin.Checked ==true)	//will be handled automatic					
					Reg.SetValue("DiagramMin", "NaN");
				else
					Reg.SetValue("DiagramMin", txtTempMin.Text);								
				// The type is everything after the first nine characters of the combo text. A
				// shorter text throws, and then the flush and the MKT values below are skipped.
				AppType.Type=this.cboApplType.Text.Substring(9);//19.239 substring only after next update cbo has more items				
				// Everything written with Reg.SetValue above is only persisted at this point.
				Reg.Flush();					// pushed by hand
				//------------------ 22/02/2010 mkt alarm
				if(this.txtMKThighAlarm.Text =="") 
					chpMessung.dMKTAlarmHigh = double.NaN;
				else 
					chpMessung.dMKTAlarmHigh = double.Parse(this.txtMKThighAlarm.Text);
				// double.Parse uses the current culture, the same as the TryParse in
				// FormatDoubleValidating. Text that fails to parse here throws, and the remaining
				// MKT values are skipped.
				if(this.txtMKTlowAlarm.Text =="") 
					chpMessung.dMKTAlarmLow = double.NaN;
				else 
					chpMessung.dMKTAlarmLow = double.Parse(this.txtMKTlowAlarm.Text);

				if(this.txtMKTActEnergie.Text =="") 
					chpMessung.dMKTActEnergie = double.NaN;
				else 
					chpMessung.dMKTActEnergie = double.Parse(this.txtMKTActEnergie.Text);
				//------------------ 22/02/2010 mkt alarm end
			}
			catch (Exception ex)
			{
				MessageBox.Show (RM.Msg("Error",DebugHandler.Write(ex))," TalvoVik Error", MessageBoxButtons.OK, MessageBoxIcon.Error); // 17.465
			}
		}
							   
		#endregion

		/// <summary>
		/// Resets the OK caption and closes the form. Cancel itself writes nothing to the chip or
		/// the registry.
		/// </summary>
		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			this.cmdOk.Text ="Ok";
			Close();
		}

		#region Help
		/// <summary>
		/// Opens the help file at a topic page for the first three tabs and at its start page for
		/// the others. A failure whose message mentions URL is reported as missing help.
		/// </summary>
		private void cmdHilfe_Click(object sender, System.EventArgs e)
		{
			try
			{
				switch (tabAll.SelectedIndex)
				{
					case frmOpt.MESSUNG_NEU:
						Help.ShowHelp(this,hlpOpt.HelpNamespace,
							"Programmierung_einer_neuen_Messung.htm");
						break;
					case frmOpt.DIAGRAM:
						Help.ShowHelp(this,hlpOpt.HelpNamespace,
							"Diagramm_Einstellungen.htm");
						break;
					case frmOpt.EMAIL:
						Help.ShowHelp(this,hlpOpt.HelpNamespace,
							"Email_Einstellungen.htm");
						break;
					case frmOpt.ALARM:				
						Help.ShowHelp(this,hlpOpt.HelpNamespace);
						break;
					case frmOpt.OPTIONS:
						Help.ShowHelp(this,hlpOpt.HelpNamespace);
						break;
					case frmOpt.LIFETIME:
						Help.ShowHelp(this, hlpOpt.HelpNamespace);
						break;
				}
			}
			catch (Exception ex)
			{
				//no help
				if (ex.Message.Contains("URL"))
				{
					MessageBox.Show(RM.Msg("NoHelp"),"TalvoVik Missing Help",MessageBoxButtons.OK,MessageBoxIcon.Warning);// 17.465
				}
				else
				{
					MessageBox.Show (RM.Msg("Error",DebugHandler.Write(ex)),"TalvoVik Help Error", MessageBoxButtons.OK, MessageBoxIcon.Error); // 17.465
				}
			}
		}
		#endregion
		#region handbox effects
		/// <summary>
		/// Only switches the text box. OK decides later whether the typed value or "NaN" is stored.
		/// </summary>
		private void chkAutoMin_CheckedChanged(object sender, System.EventArgs e)
		{
			//Keine ruecksicht auf Handwert s.minmax
			this.txtTempMin.Enabled=!this.chkAutoMin.Checked;
		}

		/// <summary>
		/// The same rule for the upper axis limit.
		/// </summary>
		private void chkAutoMax_CheckedChanged(object sender, System.EventArgs e)
		{
			this.txtTempMax.Enabled=!this.chkAutoMax.Checked;
		}
		#endregion
		#region application type	
		/// <summary>
		/// The application type is taken from the combo on every tab change. The cold start field
		/// then follows the current choice before OK is pressed.
		/// </summary>
		private void tabAll_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// A combo text shorter than nine characters throws here. The message is shown, and the
			// OK caption and the cold field stay as they were.
			try
			{
				//19.239 
				AppType.Type= this.cboApplType.Text.Substring(9);				
				this.txtStartTempCold.Visible =AppType.Type!="Med";
				this.lblStartKleiner.Visible=this.txtStartTempCold.Visible;
				this.lblCcold.Visible=this.txtStartTempCold.Visible;
				if (this.tabAll.SelectedIndex ==frmOpt.MESSUNG_NEU)
				{
					this.cmdOk.Text =RM.Msg("MessungOk");
				}
				else
				{
					// Other pages use the plain caption, the same one cmdCancel_Click restores.
					this.cmdOk.Text ="Ok";
				}
				iSelectedTab =this.tabAll.SelectedIndex;
			}
			catch (Exception ex)
			{
				MessageBox.Show (RM.Msg("Error",DebugHandler.Write(ex))," TalvoVik Error", MessageBoxButtons.OK, MessageBoxIcon.Error); // 17.465
			}
		}
		#endregion
		#region Diagram Handbox
		/// <summary>
		/// This check only warns. The text stays, and focus moves on. FormatDoubleValidating checks
		/// the box again afterwards.
		/// </summary>
		private void txtMax_Leave(object sender, System.EventArgs e)
		{
			if (!chkAutoMax.Checked) //wenn auto haben wir es mit nan zutun
			{
				try
				{
					// The parsed value is discarded. Only a parse failure matters here.
					double.Parse(this.txtTempMax.Text);
				}
				catch
				{
					//(17.07.05) show ten instead of 10 celcius on display
						
						MessageBox.Show(RM.Msg("ProgramingInputTempError",this.txtTempMax.Text),
						"TalvoVik DiagrammMax Eingabefehler"//17.465
											);
				}	
			}
		}

		/// <summary>
		/// The same check as txtMax_Leave, applied to the lower axis limit.
		/// </summary>
		private void txtTempMin_Leave(object sender, System.EventArgs e)
		{
			//25.07.08: das gleiche mit min
			if (!chkAutoMin.Checked)//wenns automatisch wird, dann steht nan drin 
			{								  //20100930
				try
				{
					double.Parse(this.txtTempMin.Text);
				}
				catch
				{
					MessageBox.Show(RM.Msg("ProgramingMinTempError",this.txtTempMin.Text),
						"TalvoVik DiagrammMin InputError"//17.465
						);
				}	
			}
		}
		#endregion
		#region splines
		//a%log10 scale
		private void trackBar1_Scroll(object sender, System.EventArgs e)
		{
			// From this point dblSpline holds the slider-derived factor. For example, position 12
			// gives 10^(12/2-5) = 10.
			try
			{
				//spline anzeige umrechnen
				this.dblSpline = this.dProgress(this.trackBar1.Value);
				// This handler uses the DisplaySpline message, while Load uses Splinefactor for
				// the same label.
				this.lblGlättung.Text =RM.Msg("DisplaySpline",this.trackBar1.Value.ToString("#"));
			}
			catch (Exception ex)
			{
				MessageBox.Show (RM.Msg("Error",DebugHandler.Write(ex)),//17.465
					" TalvoVik Error", MessageBoxButtons.OK, MessageBoxIcon.Error); 
			}
		}

		/// <summary>
		/// Factors from 0.00001 to 1e25 map to slider positions 0 to 60. The text is parsed with
		/// the current culture.
		/// </summary>
		private int iProgress(string Spline)
		{
			try
			{
				double dblspline = double.Parse(Spline);
				// Log10(0) is negative infinity, so zero is treated as the smallest factor, which
				// maps to slider position 0.
				if (dblspline==0)
					dblspline=0.00001;
				// Maps a spline factor to the slider on a log10 scale, with two steps per decade:
				// factor 1.0 gives 10, and 0.00001 gives 0. The int cast truncates, so 0.5 gives
				// 9.398, which becomes 9.
				return (int) ((Math.Log10(dblspline)+5)*2);
			}
			catch (Exception ex)
			{
				// A parse failure shows the error and falls back to the position for the factor
				// 1.0.
				MessageBox.Show (RM.Msg("Error",DebugHandler.Write(ex)),//17.465
					" TalvoVik Error", MessageBoxButtons.OK, MessageBoxIcon.Error); 
				// 10 is the slider position for the factor 1.0.
				return 10;
			}
		}

		private double dProgress(int iSpline)
		{
			try
			{
				// This is the inverse of iProgress: position 10 gives 1.0, and the slider maximum
				// of 60 gives 1e25. Because iProgress truncates, a stored 0.5 comes back as 0.316
				// once the slider is moved.
				return Math.Pow(10,((double) iSpline/2-5));
			}
			catch (Exception ex)
			{
				MessageBox.Show (RM.Msg("Error",DebugHandler.Write(ex)),//17.465
					" TalvoVik Error", MessageBoxButtons.OK, MessageBoxIcon.Error); 
				return 10;
			}
		}

		/// <summary>
		/// The slider and its labels are enabled only while smoothing is on. The stored factor is
		/// kept either way.
		/// </summary>
		private void chkSpline_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				this.lblGlättung.Enabled =this.chkSpline.Checked;
				trackBar1.Enabled =this.chkSpline.Checked;
				lblNo.Enabled=this.chkSpline.Checked;
				lblMax.Enabled=this.chkSpline.Checked;
			}
			catch (Exception ex)
			{
				MessageBox.Show (RM.Msg("Error",DebugHandler.Write(ex)),//17.465
					" TalvoVik Error", MessageBoxButtons.OK, MessageBoxIcon.Error); 
			}
		}
		#endregion
		#region Gimme kind of time.
		//enthält Logik für wer weiss welche Zeitformate
		#region new measurement ini
		//start off command
		private void cboSelectMssg_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The translated text written first is replaced by a fixed key for both list
				// entries. Yes selects the wizard and Retry the routine, and the dialog closes on
				// any selection.
				Reg.SetValue("StartMessung",this.cboSelectMssg.Text);//curiosum translation done
				//Sprache uebermitteln
				switch (this.cboSelectMssg.SelectedIndex)
				{
					//gerätbezogen
					case 0:
						//19.238 copy to FrmtPro										
						Reg.SetValue("StartMessung","SAMPLESETTING_WIZZARD");
						DialogResult = DialogResult.Yes;
						break;
					//allgemeiner Modus
					case 1: 
						//19.238 copy to FrmtPro										
						Reg.SetValue("StartMessung","SAMPLESETTING_ROUTINE");
						DialogResult = DialogResult.Retry;
						break;
				}
				this.Close();
			}
			catch (Exception ex)
			{					
				MessageBox.Show (RM.Msg("Error",DebugHandler.Write(ex)),//17.465
					" TalvoVik Error", MessageBoxButtons.OK, MessageBoxIcon.Error); 
			}
		}

		/// <summary>
		/// Recomputes the stop date from the typed interval, then derives intInterval again from
		/// that date through countInterval.
		/// </summary>
		private void txtInterval_Leave(object sender, System.EventArgs e)
		{
			try
			{
				//eintrapping entfernen
				if (bPickerRunning) {return;}
				bPickerRunning =true;
				try //wegen typeOF 
				{//19.233 wegen recalc input tb to 72x512<=5min
					// Inputs below 120 count as 120 for the duration. Example: 300 gives 300 *
					// 4096 = 1228800 s, which is 14 d 5 h 20 min.
					int ssetlim=Math.Max(120,int.Parse(txtInterval.Text));
					timInterval  =new TimeSpan(0,0,0,ssetlim*FrmMainMed.MAXSAMPLE);
				}
				catch (Exception ex)
				{
					// Text that does not parse leaves the stop date and intInterval unchanged.
					MessageBox.Show(RM.Msg("PrograminIntervalError"),
						"TalvoVik Input Error"//17.465
						);
					DebugHandler.Write(DateTime.Now.ToString()+"\ttxtInterval_Leave: "+ex.Message,ex);
					bPickerRunning =false;
					return;
				}
				//20100926
				//stop time wird beim intervallwechsel neu berechnet
				this.dateStopPicker.Value =this.dateStartPicker.Value.Add(timInterval);
				//interval neu berechnen
				this.countInterval();
				return;

			}
			catch (Exception ex)
			{
				MessageBox.Show (RM.Msg("Error",DebugHandler.Write(ex)),//17.465
					" TalvoVik Error", MessageBoxButtons.OK, MessageBoxIcon.Error); 
				return;
			}
			finally
			{
				bPickerRunning=false;
			}
		}
		
		/// <summary>
		/// Keeps the run length fixed while the start moves. The stop date follows the start by
		/// intInterval times MAXSAMPLE seconds. countInterval is not called, because the interval
		/// does not change.
		/// </summary>
		private void dateStartPicker_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				//eintrapping entfernen
				if (bPickerRunning) {return;}
				bPickerRunning =true;
				//stop ist logischerweise start+interval 
				dateStopPicker.Value=this.dateStartPicker.Value.AddSeconds(intInterval*FrmMainMed.MAXSAMPLE);
				return;
			}
			catch (Exception ex)
			{
				MessageBox.Show (RM.Msg("Error",DebugHandler.Write(ex)),//17.465
					" TalvoVik Error", MessageBoxButtons.OK, MessageBoxIcon.Error); 
				return;
			}
			finally
			{
				//entsperrt wieder
				bPickerRunning=false;//20101002
			}
			
		}

		/// <summary>
		/// Sets the run length from the new scroll position. countInterval then writes that value
		/// back as intInterval and into txtInterval.
		/// </summary>
		private	void hScrMessabstand_Scroll(object sender, ScrollEventArgs e)
		{
			try
			{
				//im einsprung sperren
				if (bPickerRunning) {return;}
				bPickerRunning =true;
				// e.NewValue is already limited to the scroll range 120 to 3000. The largest run
				// is 3000 * 4096 = 12288000 s, about 142 days.
				timInterval= new TimeSpan(0,0,0,e.NewValue*FrmMainMed.MAXSAMPLE);
				// Setting the stop picker raises its ValueChanged event, which returns at once
				// because the guard is held.
				dateStopPicker.Value =	this.dateStartPicker.Value.Add(timInterval);
				//20100926
				this.countInterval();
				return;
			
			}
			catch (Exception ex)
			{
				MessageBox.Show (RM.Msg("Error",DebugHandler.Write(ex)),//17.465
					" TalvoVik Error", MessageBoxButtons.OK, MessageBoxIcon.Error); 
				return;
			}
			finally
			{
				//bei Exit freigeben
				bPickerRunning =false;
			}
		}

		#endregion
		#region validations
		//benutzersicht stopTime ist outcome aus Interval
		private void dateStopPicker_ValueChanged(object sender, EventArgs e)
		{
			// When the user picks a stop date, that date defines the run length, and countInterval
			// derives the interval from it.
			try
			{
				//im einsprung sperren
				if (bPickerRunning) {return;}
				//eintrapping entfernen
				bPickerRunning =true;
				// For example, a stop 10 days after the start gives 864000 s. That is above the
				// minimum, so countInterval makes intInterval 864000 / 4096 = 210.
				timInterval =this.dateStopPicker.Value.Subtract(this.dateStartPicker.Value);
				//nur die Validierung
				if (timInterval.TotalSeconds <120*FrmMainMed.MAXSAMPLE)
				{
					// Enforces the minimum run length of 120 * 4096 = 491520 s. A stop date closer
					// to the start is moved out to that length.
					timInterval = new TimeSpan(0,0,0,120*FrmMainMed.MAXSAMPLE);
					// This assignment raises ValueChanged again, and that nested call returns
					// because the guard is still held.
					dateStopPicker.Value=dateStartPicker.Value.Add(timInterval);
				}
				//19.238
				this.countInterval();
				bPickerRunning =false;
			}
			catch (Exception ex)
			{
				MessageBox.Show (RM.Msg("Error",DebugHandler.Write(ex)),//17.465
					"TalvoVik Error", MessageBoxButtons.OK, MessageBoxIcon.Error); 
			}
		}
		#endregion
		#region neuberechnungen
		//Recalc interval display //19.238 hier wird das Interval festgesetzt, alles wird bei Sekunden abgeschnitten.
		private void countInterval()
		{
			// Reads timInterval, so every caller must set it first. The results go to intInterval,
			// txtInterval, the duration label and the scroll bar.
			try
			{
				// The cast applies to TotalSeconds before the division, so both the fractional
				// seconds and the remainder are dropped. Example: 600000 s / 4096 = 146.48, which
				// becomes an interval of 146.
				intInterval=(int) timInterval.TotalSeconds/FrmMainMed.MAXSAMPLE;                                               
				//19.238 untere Grenze des Intervalls
				intInterval=Math.Max(intInterval,120);
				// Setting the text does not raise Leave, so there is no loop here. The duration
				// label below uses the unrounded timInterval. For example, 600000 s shows 6 d 22 h
				// 40 min while the interval becomes 146.
				this.txtInterval.Text=intInterval.ToString();
				//Anzeige in Tagen Stunden Minuten //17.09
				if (chkCyclic.Checked)
					lblDurationMeasurement.Text=RM.Msg("MessungOverwrite",
						this.timInterval.Days.ToString(),
						this.timInterval.Hours.ToString(),
						this.timInterval.Minutes.ToString());
				else
					lblDurationMeasurement.Text=RM.Msg("MessungDuration",
						this.timInterval.Days.ToString(),
						this.timInterval.Hours.ToString(),
						this.timInterval.Minutes.ToString());
				// wert kann ausserhalb der Scrollbar liegen, dann Maximum
				try
				{
					// The scroll bar only accepts 120 to 3000. A larger interval throws here, and
					// the bar is then set to its maximum while txtInterval keeps the real value.
					this.hScrMessabstand.Value =intInterval;
				}
				catch 
				{
					this.hScrMessabstand.Value= hScrMessabstand.Maximum;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show (RM.Msg("Error",DebugHandler.Write(ex)),//17.465
					" TalvoVik Error", MessageBoxButtons.OK, MessageBoxIcon.Error); 
			}
		}
		#endregion
		#endregion
	
		#region diese methoden sind hier falsch: Message erzeugen
		/// <summary>
		/// Werte in registry wird an anderer Stelle verwaltet local configuration settings  
		/// 19.231: colors
		/// </summary>
		private void cmdChangeColor_Click(object sender, System.EventArgs e)
		{
			// Cancelling the dialog keeps the current color. OK stores the choice.
			if (this.colorDialog1.ShowDialog()==DialogResult.OK)
				this.picLineColor.BackColor=this.colorDialog1.Color;
		}		   
		#endregion
		
		#region datetime events
		/// <summary>
		/// Shared Validating handler for the start temperatures, the diagram limits and the MKT
		/// boxes. It tells them apart by control name.
		/// </summary>
		private void FormatDoubleValidating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			TextBox t;
			// The cast requires that the handler is attached only to text boxes, as
			// InitializeComponent does.
			t =(TextBox) sender;
			try
			{
				if (t.Text=="") 
				{
					return;
				}				
				//Convert a string containing a number in a specific style and
				//culture-specific format to its double-precision floating-point number equivalent.
				double dblTest;
				if (!double.TryParse(t.Text,out dblTest))
				{
					MessageBox.Show(RM.Msg("ProgramingInputTempError",t.Text),"TalvoVik Input Temperature",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					e.Cancel =true;
				}
				else
				{
					// Empty text is accepted. Every box except the MKT energy and the diagram
					// limits is rewritten in normalized form and must lie between -40 and 128.
					// Setting Cancel keeps the focus in the box.
					if (t.Name!= "txtMKTActEnergie" && t.Name!="txtTempMax" && t.Name!="txtTempMin") //Text name
					{
						// The text is rewritten before the range check. For example, "05" becomes
						// "5", so any warning shows the normalized text.
						t.Text=dblTest.ToString(); 
						//temp absolut
						if (dblTest>128 || dblTest<-40) //grenzen der Logger!!
						{
							MessageBox.Show(RM.Msg("ProgramingInputTempOutOfRange",t.Text),"TalvoVik Input Error Temperature",MessageBoxButtons.OK,MessageBoxIcon.Warning);										
							e.Cancel =true;
						}
					}					
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(RM.Msg("PrograminIntervalError"),
					"TalvoVik Input Error"//17.465
					);
				DebugHandler.Write(t.Name+"\tFormtDoubleValidation: "+ex.Message,ex);
			}
		}

		/// <summary>
		/// Marks the link as visited and passes a fixed address to clsMain.Open.
		/// </summary>
		private void lnkWikiMKT_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				this.lnkWikiMKT.LinkVisited=true;
				clsMain.Open("http://en.wikipedia.org/wiki/Mean_kinetic_temperature");
			}
			catch (Exception ex)
			{
				MessageBox.Show (RM.Msg("Error",DebugHandler.Write(ex)),//17.465
					" TalvoVik Error", MessageBoxButtons.OK, MessageBoxIcon.Error); 
			}
		}
		#endregion

		/// <summary>
		/// Leave runs before Validating, so txtInterval_Leave sees the raw text first. A text that
		/// does not parse leaves iResult at 0, so it is replaced by "120" below and applied again.
		/// </summary>
		private void txtInterval_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{			
			// The flag makes any nested call return at once while the message box or
			// txtInterval_Leave below is running.
			if (bValidateting) return;
			bValidateting = true;
			int iResult;
			if(!Int32.TryParse(txtInterval.Text ,out iResult))
			{
				MessageBox.Show(RM.Msg("InputFormatError"), " TalvoVik Error-Intervall", MessageBoxButtons.OK);//20.06
			}
			// After the text is raised to 120, calling the Leave handler makes the stop date and
			// intInterval follow the corrected value. e.Cancel is never set, so focus can always
			// leave the box.
			if(iResult<120) { txtInterval.Text ="120"; txtInterval_Leave(sender, e); }
			bValidateting = false;
		}
		#region folder pickers
		/// <summary>
		/// The button passed in decides the folder dialog's description.
		/// </summary>
		private void cmdGetDir_Click(object sender, EventArgs e)
		{
			// Added 20.26
			this.txtSavePath.Text = GetFolder((Button) sender) ?? this.txtSavePath.Text;
		}

		private void cmdGetDirXLS_Click(object sender, EventArgs e)
		{
			this.txtExcelSavePath.Text = GetFolder((Button) sender) ?? this.txtExcelSavePath.Text;
		}

		/// <summary>
		/// Only the two folder buttons set a description. Any other name leaves it empty.
		/// </summary>
		private string GetFolder(Button sender)
		{
			string sText ="";
			switch (sender.Name)
			{
				case "cmdGetDir":
					sText=RM.Msg("GetFolder");
					break;
				case "cmdGetDirXLS":
					sText=RM.Msg("GetFolderXLS");
					break;
			}
			// Cancel returns null, so the callers keep the path already in the box.
			this.dlgFolder.Description=sText;
			if (dlgFolder.ShowDialog() == DialogResult.OK) 
				return dlgFolder.SelectedPath;
			else	
				return null;
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Releases the designer components when disposing, then lets the base class dispose the
		/// form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer-generated code. The texts and layout come from the resource file, so edit this
		/// method with the form designer.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOpt));
			this.tabAll = new System.Windows.Forms.TabControl();
			this.tabNewMesurement = new System.Windows.Forms.TabPage();
			this.panName = new System.Windows.Forms.Panel();
			this.txtTitle = new System.Windows.Forms.TextBox();
			this.lblTitle = new System.Windows.Forms.Label();
			this.chkPrint = new System.Windows.Forms.CheckBox();
			this.txtClientNo = new System.Windows.Forms.TextBox();
			this.lblNr = new System.Windows.Forms.Label();
			this.txtClientName = new System.Windows.Forms.TextBox();
			this.lblClientName = new System.Windows.Forms.Label();
			this.panZeitunterschied = new System.Windows.Forms.Panel();
			this.chkCyclic = new System.Windows.Forms.CheckBox();
			this.chkSynch = new System.Windows.Forms.CheckBox();
			this.lblDeltaTNow = new System.Windows.Forms.Label();
			this.lblTimeSpanText = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblCcold = new System.Windows.Forms.Label();
			this.txtStartTempCold = new System.Windows.Forms.TextBox();
			this.lblC = new System.Windows.Forms.Label();
			this.lblLeereEingabe = new System.Windows.Forms.Label();
			this.txtStartTemp = new System.Windows.Forms.TextBox();
			this.lblStartKleiner = new System.Windows.Forms.Label();
			this.lblStartTemp = new System.Windows.Forms.Label();
			this.panMessabstand = new System.Windows.Forms.Panel();
			this.hScrMessabstand = new System.Windows.Forms.HScrollBar();
			this.lblDurationMeasurement = new System.Windows.Forms.Label();
			this.lblSec = new System.Windows.Forms.Label();
			this.txtInterval = new System.Windows.Forms.TextBox();
			this.lblMessabstand = new System.Windows.Forms.Label();
			this.dateStopPicker = new DateTimeControl.Picker();
			this.lblEndeMessung = new System.Windows.Forms.Label();
			this.dateStartPicker = new DateTimeControl.Picker();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.cboSelectMssg = new System.Windows.Forms.ComboBox();
			this.lblMessungStarten = new System.Windows.Forms.Label();
			this.tabEmail = new System.Windows.Forms.TabPage();
			this.panel2 = new System.Windows.Forms.Panel();
			this.lblEmailEmpf = new System.Windows.Forms.Label();
			this.txtTo = new System.Windows.Forms.TextBox();
			this.lblSender = new System.Windows.Forms.Label();
			this.txtFrom = new System.Windows.Forms.TextBox();
			this.tabDiagram = new System.Windows.Forms.TabPage();
			this.panel3 = new System.Windows.Forms.Panel();
			this.chkMinimum = new System.Windows.Forms.CheckBox();
			this.chkMaximum = new System.Windows.Forms.CheckBox();
			this.lblMax = new System.Windows.Forms.Label();
			this.lblNo = new System.Windows.Forms.Label();
			this.trackBar1 = new System.Windows.Forms.TrackBar();
			this.lblGlättung = new System.Windows.Forms.Label();
			this.chkSpline = new System.Windows.Forms.CheckBox();
			this.chkOneDay = new System.Windows.Forms.CheckBox();
			this.lblJustiert = new System.Windows.Forms.Label();
			this.chkAutoMin = new System.Windows.Forms.CheckBox();
			this.txtTempMin = new System.Windows.Forms.TextBox();
			this.lblTempMin = new System.Windows.Forms.Label();
			this.chkAutoMax = new System.Windows.Forms.CheckBox();
			this.txtTempMax = new System.Windows.Forms.TextBox();
			this.lblTempMax = new System.Windows.Forms.Label();
			this.lblMiniMax = new System.Windows.Forms.Label();
			this.tabSave = new System.Windows.Forms.TabPage();
			this.cmdGetDirXLS = new System.Windows.Forms.Button();
			this.cmdGetDir = new System.Windows.Forms.Button();
			this.lablExcelSavePath = new System.Windows.Forms.Label();
			this.txtExcelSavePath = new System.Windows.Forms.TextBox();
			this.lblSavePath = new System.Windows.Forms.Label();
			this.txtSavePath = new System.Windows.Forms.TextBox();
			this.chkSaveOnPrint = new System.Windows.Forms.CheckBox();
			this.chkJustificationOff = new System.Windows.Forms.CheckBox();
			this.chkNameFirst = new System.Windows.Forms.CheckBox();
			this.label8 = new System.Windows.Forms.Label();
			this.cboApplType = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.chkHelpShow = new System.Windows.Forms.CheckBox();
			this.picLineColor = new System.Windows.Forms.PictureBox();
			this.cmdChangeColor = new System.Windows.Forms.Button();
			this.lblDiagramLook = new System.Windows.Forms.Label();
			this.lblToolbarLook = new System.Windows.Forms.Label();
			this.cboToolBoxImgList = new System.Windows.Forms.ComboBox();
			this.chkFileNameTime = new System.Windows.Forms.CheckBox();
			this.chkAppendEndDate = new System.Windows.Forms.CheckBox();
			this.picBlue = new System.Windows.Forms.PictureBox();
			this.tabLifeTime = new System.Windows.Forms.TabPage();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lblJustification = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.lblLebensDauer = new System.Windows.Forms.Label();
			this.lblTotalSamples = new System.Windows.Forms.Label();
			this.lblMessbereich = new System.Windows.Forms.Label();
			this.pnlLifeTime = new System.Windows.Forms.Panel();
			this.pnlBar = new System.Windows.Forms.Panel();
			this.tabAlarm = new System.Windows.Forms.TabPage();
			this.lnkWikiMKT = new System.Windows.Forms.LinkLabel();
			this.txtMKTActEnergie = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtMKTlowAlarm = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtMKThighAlarm = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.cmdOk = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdHilfe = new System.Windows.Forms.Button();
			this.hlpOpt = new System.Windows.Forms.HelpProvider();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.dlgFolder = new System.Windows.Forms.FolderBrowserDialog();
			this.tabAll.SuspendLayout();
			this.tabNewMesurement.SuspendLayout();
			this.panName.SuspendLayout();
			this.panZeitunterschied.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panMessabstand.SuspendLayout();
			this.tabEmail.SuspendLayout();
			this.panel2.SuspendLayout();
			this.tabDiagram.SuspendLayout();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
			this.tabSave.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picLineColor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picBlue)).BeginInit();
			this.tabLifeTime.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.pnlLifeTime.SuspendLayout();
			this.tabAlarm.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabAll
			// 
			resources.ApplyResources(this.tabAll, "tabAll");
			this.tabAll.Controls.Add(this.tabNewMesurement);
			this.tabAll.Controls.Add(this.tabEmail);
			this.tabAll.Controls.Add(this.tabDiagram);
			this.tabAll.Controls.Add(this.tabSave);
			this.tabAll.Controls.Add(this.tabLifeTime);
			this.tabAll.Controls.Add(this.tabAlarm);
			this.hlpOpt.SetHelpNavigator(this.tabAll, ((HelpNavigator)(resources.GetObject("tabAll.HelpNavigator"))));
			this.tabAll.HotTrack = true;
			this.tabAll.Multiline = true;
			this.tabAll.Name = "tabAll";
			this.tabAll.SelectedIndex = 0;
			this.hlpOpt.SetShowHelp(this.tabAll, ((bool)(resources.GetObject("tabAll.ShowHelp"))));
			this.tabAll.SelectedIndexChanged += new System.EventHandler(this.tabAll_SelectedIndexChanged);
			// 
			// tabNewMesurement
			// 
			resources.ApplyResources(this.tabNewMesurement, "tabNewMesurement");
			this.tabNewMesurement.BackColor = System.Drawing.SystemColors.Control;
			this.tabNewMesurement.Controls.Add(this.panName);
			this.tabNewMesurement.Controls.Add(this.panZeitunterschied);
			this.tabNewMesurement.Controls.Add(this.panel1);
			this.tabNewMesurement.Controls.Add(this.panMessabstand);
			this.tabNewMesurement.Controls.Add(this.cboSelectMssg);
			this.tabNewMesurement.Controls.Add(this.lblMessungStarten);
			this.hlpOpt.SetHelpNavigator(this.tabNewMesurement, ((HelpNavigator)(resources.GetObject("tabNewMesurement.HelpNavigator"))));
			this.tabNewMesurement.Name = "tabNewMesurement";
			this.hlpOpt.SetShowHelp(this.tabNewMesurement, ((bool)(resources.GetObject("tabNewMesurement.ShowHelp"))));
			// 
			// panName
			// 
			resources.ApplyResources(this.panName, "panName");
			this.panName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panName.Controls.Add(this.txtTitle);
			this.panName.Controls.Add(this.lblTitle);
			this.panName.Controls.Add(this.chkPrint);
			this.panName.Controls.Add(this.txtClientNo);
			this.panName.Controls.Add(this.lblNr);
			this.panName.Controls.Add(this.txtClientName);
			this.panName.Controls.Add(this.lblClientName);
			this.hlpOpt.SetHelpNavigator(this.panName, ((HelpNavigator)(resources.GetObject("panName.HelpNavigator"))));
			this.panName.Name = "panName";
			this.hlpOpt.SetShowHelp(this.panName, ((bool)(resources.GetObject("panName.ShowHelp"))));
			// 
			// txtTitle
			// 
			resources.ApplyResources(this.txtTitle, "txtTitle");
			this.hlpOpt.SetHelpNavigator(this.txtTitle, ((HelpNavigator)(resources.GetObject("txtTitle.HelpNavigator"))));
			this.txtTitle.Name = "txtTitle";
			this.hlpOpt.SetShowHelp(this.txtTitle, ((bool)(resources.GetObject("txtTitle.ShowHelp"))));
			// 
			// lblTitle
			// 
			resources.ApplyResources(this.lblTitle, "lblTitle");
			this.hlpOpt.SetHelpNavigator(this.lblTitle, ((HelpNavigator)(resources.GetObject("lblTitle.HelpNavigator"))));
			this.lblTitle.Name = "lblTitle";
			this.hlpOpt.SetShowHelp(this.lblTitle, ((bool)(resources.GetObject("lblTitle.ShowHelp"))));
			// 
			// chkPrint
			// 
			resources.ApplyResources(this.chkPrint, "chkPrint");
			this.hlpOpt.SetHelpNavigator(this.chkPrint, ((HelpNavigator)(resources.GetObject("chkPrint.HelpNavigator"))));
			this.chkPrint.Name = "chkPrint";
			this.hlpOpt.SetShowHelp(this.chkPrint, ((bool)(resources.GetObject("chkPrint.ShowHelp"))));
			this.chkPrint.UseVisualStyleBackColor = true;
			// 
			// txtClientNo
			// 
			resources.ApplyResources(this.txtClientNo, "txtClientNo");
			this.hlpOpt.SetHelpNavigator(this.txtClientNo, ((HelpNavigator)(resources.GetObject("txtClientNo.HelpNavigator"))));
			this.txtClientNo.Name = "txtClientNo";
			this.hlpOpt.SetShowHelp(this.txtClientNo, ((bool)(resources.GetObject("txtClientNo.ShowHelp"))));
			// 
			// lblNr
			// 
			resources.ApplyResources(this.lblNr, "lblNr");
			this.hlpOpt.SetHelpNavigator(this.lblNr, ((HelpNavigator)(resources.GetObject("lblNr.HelpNavigator"))));
			this.lblNr.Name = "lblNr";
			this.hlpOpt.SetShowHelp(this.lblNr, ((bool)(resources.GetObject("lblNr.ShowHelp"))));
			// 
			// txtClientName
			// 
			resources.ApplyResources(this.txtClientName, "txtClientName");
			this.hlpOpt.SetHelpNavigator(this.txtClientName, ((HelpNavigator)(resources.GetObject("txtClientName.HelpNavigator"))));
			this.txtClientName.Name = "txtClientName";
			this.hlpOpt.SetShowHelp(this.txtClientName, ((bool)(resources.GetObject("txtClientName.ShowHelp"))));
			// 
			// lblClientName
			// 
			resources.ApplyResources(this.lblClientName, "lblClientName");
			this.hlpOpt.SetHelpNavigator(this.lblClientName, ((HelpNavigator)(resources.GetObject("lblClientName.HelpNavigator"))));
			this.lblClientName.Name = "lblClientName";
			this.hlpOpt.SetShowHelp(this.lblClientName, ((bool)(resources.GetObject("lblClientName.ShowHelp"))));
			// 
			// panZeitunterschied
			// 
			resources.ApplyResources(this.panZeitunterschied, "panZeitunterschied");
			this.panZeitunterschied.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panZeitunterschied.Controls.Add(this.chkCyclic);
			this.panZeitunterschied.Controls.Add(this.chkSynch);
			this.panZeitunterschied.Controls.Add(this.lblDeltaTNow);
			this.panZeitunterschied.Controls.Add(this.lblTimeSpanText);
			this.hlpOpt.SetHelpNavigator(this.panZeitunterschied, ((HelpNavigator)(resources.GetObject("panZeitunterschied.HelpNavigator"))));
			this.panZeitunterschied.Name = "panZeitunterschied";
			this.hlpOpt.SetShowHelp(this.panZeitunterschied, ((bool)(resources.GetObject("panZeitunterschied.ShowHelp"))));
			// 
			// chkCyclic
			// 
			resources.ApplyResources(this.chkCyclic, "chkCyclic");
			this.hlpOpt.SetHelpNavigator(this.chkCyclic, ((HelpNavigator)(resources.GetObject("chkCyclic.HelpNavigator"))));
			this.chkCyclic.Name = "chkCyclic";
			this.hlpOpt.SetShowHelp(this.chkCyclic, ((bool)(resources.GetObject("chkCyclic.ShowHelp"))));
			this.chkCyclic.UseVisualStyleBackColor = true;
			// 
			// chkSynch
			// 
			resources.ApplyResources(this.chkSynch, "chkSynch");
			this.chkSynch.Checked = true;
			this.chkSynch.CheckState = System.Windows.Forms.CheckState.Checked;
			this.hlpOpt.SetHelpNavigator(this.chkSynch, ((HelpNavigator)(resources.GetObject("chkSynch.HelpNavigator"))));
			this.chkSynch.Name = "chkSynch";
			this.hlpOpt.SetShowHelp(this.chkSynch, ((bool)(resources.GetObject("chkSynch.ShowHelp"))));
			this.chkSynch.UseVisualStyleBackColor = true;
			// 
			// lblDeltaTNow
			// 
			resources.ApplyResources(this.lblDeltaTNow, "lblDeltaTNow");
			this.hlpOpt.SetHelpNavigator(this.lblDeltaTNow, ((HelpNavigator)(resources.GetObject("lblDeltaTNow.HelpNavigator"))));
			this.lblDeltaTNow.Name = "lblDeltaTNow";
			this.hlpOpt.SetShowHelp(this.lblDeltaTNow, ((bool)(resources.GetObject("lblDeltaTNow.ShowHelp"))));
			// 
			// lblTimeSpanText
			// 
			resources.ApplyResources(this.lblTimeSpanText, "lblTimeSpanText");
			this.hlpOpt.SetHelpNavigator(this.lblTimeSpanText, ((HelpNavigator)(resources.GetObject("lblTimeSpanText.HelpNavigator"))));
			this.lblTimeSpanText.Name = "lblTimeSpanText";
			this.hlpOpt.SetShowHelp(this.lblTimeSpanText, ((bool)(resources.GetObject("lblTimeSpanText.ShowHelp"))));
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.lblCcold);
			this.panel1.Controls.Add(this.txtStartTempCold);
			this.panel1.Controls.Add(this.lblC);
			this.panel1.Controls.Add(this.lblLeereEingabe);
			this.panel1.Controls.Add(this.txtStartTemp);
			this.panel1.Controls.Add(this.lblStartKleiner);
			this.panel1.Controls.Add(this.lblStartTemp);
			this.hlpOpt.SetHelpNavigator(this.panel1, ((HelpNavigator)(resources.GetObject("panel1.HelpNavigator"))));
			this.panel1.Name = "panel1";
			this.hlpOpt.SetShowHelp(this.panel1, ((bool)(resources.GetObject("panel1.ShowHelp"))));
			// 
			// lblCcold
			// 
			resources.ApplyResources(this.lblCcold, "lblCcold");
			this.hlpOpt.SetHelpNavigator(this.lblCcold, ((HelpNavigator)(resources.GetObject("lblCcold.HelpNavigator"))));
			this.lblCcold.Name = "lblCcold";
			this.hlpOpt.SetShowHelp(this.lblCcold, ((bool)(resources.GetObject("lblCcold.ShowHelp"))));
			// 
			// txtStartTempCold
			// 
			resources.ApplyResources(this.txtStartTempCold, "txtStartTempCold");
			this.txtStartTempCold.BackColor = System.Drawing.Color.Azure;
			this.txtStartTempCold.ForeColor = System.Drawing.SystemColors.Desktop;
			this.hlpOpt.SetHelpNavigator(this.txtStartTempCold, ((HelpNavigator)(resources.GetObject("txtStartTempCold.HelpNavigator"))));
			this.txtStartTempCold.Name = "txtStartTempCold";
			this.hlpOpt.SetShowHelp(this.txtStartTempCold, ((bool)(resources.GetObject("txtStartTempCold.ShowHelp"))));
			this.txtStartTempCold.Validating += new System.ComponentModel.CancelEventHandler(this.FormatDoubleValidating);
			// 
			// lblC
			// 
			resources.ApplyResources(this.lblC, "lblC");
			this.hlpOpt.SetHelpNavigator(this.lblC, ((HelpNavigator)(resources.GetObject("lblC.HelpNavigator"))));
			this.lblC.Name = "lblC";
			this.hlpOpt.SetShowHelp(this.lblC, ((bool)(resources.GetObject("lblC.ShowHelp"))));
			// 
			// lblLeereEingabe
			// 
			resources.ApplyResources(this.lblLeereEingabe, "lblLeereEingabe");
			this.hlpOpt.SetHelpNavigator(this.lblLeereEingabe, ((HelpNavigator)(resources.GetObject("lblLeereEingabe.HelpNavigator"))));
			this.lblLeereEingabe.Name = "lblLeereEingabe";
			this.hlpOpt.SetShowHelp(this.lblLeereEingabe, ((bool)(resources.GetObject("lblLeereEingabe.ShowHelp"))));
			// 
			// txtStartTemp
			// 
			resources.ApplyResources(this.txtStartTemp, "txtStartTemp");
			this.txtStartTemp.BackColor = System.Drawing.Color.LemonChiffon;
			this.txtStartTemp.ForeColor = System.Drawing.Color.Firebrick;
			this.hlpOpt.SetHelpNavigator(this.txtStartTemp, ((HelpNavigator)(resources.GetObject("txtStartTemp.HelpNavigator"))));
			this.txtStartTemp.Name = "txtStartTemp";
			this.hlpOpt.SetShowHelp(this.txtStartTemp, ((bool)(resources.GetObject("txtStartTemp.ShowHelp"))));
			this.txtStartTemp.Validating += new System.ComponentModel.CancelEventHandler(this.FormatDoubleValidating);
			// 
			// lblStartKleiner
			// 
			resources.ApplyResources(this.lblStartKleiner, "lblStartKleiner");
			this.hlpOpt.SetHelpNavigator(this.lblStartKleiner, ((HelpNavigator)(resources.GetObject("lblStartKleiner.HelpNavigator"))));
			this.lblStartKleiner.Name = "lblStartKleiner";
			this.hlpOpt.SetShowHelp(this.lblStartKleiner, ((bool)(resources.GetObject("lblStartKleiner.ShowHelp"))));
			// 
			// lblStartTemp
			// 
			resources.ApplyResources(this.lblStartTemp, "lblStartTemp");
			this.hlpOpt.SetHelpNavigator(this.lblStartTemp, ((HelpNavigator)(resources.GetObject("lblStartTemp.HelpNavigator"))));
			this.lblStartTemp.Name = "lblStartTemp";
			this.hlpOpt.SetShowHelp(this.lblStartTemp, ((bool)(resources.GetObject("lblStartTemp.ShowHelp"))));
			// 
			// panMessabstand
			// 
			resources.ApplyResources(this.panMessabstand, "panMessabstand");
			this.panMessabstand.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panMessabstand.Controls.Add(this.hScrMessabstand);
			this.panMessabstand.Controls.Add(this.lblDurationMeasurement);
			this.panMessabstand.Controls.Add(this.lblSec);
			this.panMessabstand.Controls.Add(this.txtInterval);
			this.panMessabstand.Controls.Add(this.lblMessabstand);
			this.panMessabstand.Controls.Add(this.dateStopPicker);
			this.panMessabstand.Controls.Add(this.lblEndeMessung);
			this.panMessabstand.Controls.Add(this.dateStartPicker);
			this.panMessabstand.Controls.Add(this.lblStartDate);
			this.hlpOpt.SetHelpNavigator(this.panMessabstand, ((HelpNavigator)(resources.GetObject("panMessabstand.HelpNavigator"))));
			this.panMessabstand.Name = "panMessabstand";
			this.hlpOpt.SetShowHelp(this.panMessabstand, ((bool)(resources.GetObject("panMessabstand.ShowHelp"))));
			// 
			// hScrMessabstand
			// 
			resources.ApplyResources(this.hScrMessabstand, "hScrMessabstand");
			this.hlpOpt.SetHelpNavigator(this.hScrMessabstand, ((HelpNavigator)(resources.GetObject("hScrMessabstand.HelpNavigator"))));
			this.hScrMessabstand.Maximum = 3000;
			this.hScrMessabstand.Minimum = 120;
			this.hScrMessabstand.Name = "hScrMessabstand";
			this.hlpOpt.SetShowHelp(this.hScrMessabstand, ((bool)(resources.GetObject("hScrMessabstand.ShowHelp"))));
			this.hScrMessabstand.Value = 120;
			this.hScrMessabstand.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrMessabstand_Scroll);
			// 
			// lblDurationMeasurement
			// 
			resources.ApplyResources(this.lblDurationMeasurement, "lblDurationMeasurement");
			this.hlpOpt.SetHelpNavigator(this.lblDurationMeasurement, ((HelpNavigator)(resources.GetObject("lblDurationMeasurement.HelpNavigator"))));
			this.lblDurationMeasurement.Name = "lblDurationMeasurement";
			this.hlpOpt.SetShowHelp(this.lblDurationMeasurement, ((bool)(resources.GetObject("lblDurationMeasurement.ShowHelp"))));
			// 
			// lblSec
			// 
			resources.ApplyResources(this.lblSec, "lblSec");
			this.hlpOpt.SetHelpNavigator(this.lblSec, ((HelpNavigator)(resources.GetObject("lblSec.HelpNavigator"))));
			this.lblSec.Name = "lblSec";
			this.hlpOpt.SetShowHelp(this.lblSec, ((bool)(resources.GetObject("lblSec.ShowHelp"))));
			// 
			// txtInterval
			// 
			resources.ApplyResources(this.txtInterval, "txtInterval");
			this.hlpOpt.SetHelpNavigator(this.txtInterval, ((HelpNavigator)(resources.GetObject("txtInterval.HelpNavigator"))));
			this.txtInterval.Name = "txtInterval";
			this.hlpOpt.SetShowHelp(this.txtInterval, ((bool)(resources.GetObject("txtInterval.ShowHelp"))));
			this.txtInterval.Leave += new System.EventHandler(this.txtInterval_Leave);
			this.txtInterval.Validating += new System.ComponentModel.CancelEventHandler(this.txtInterval_Validating);
			// 
			// lblMessabstand
			// 
			resources.ApplyResources(this.lblMessabstand, "lblMessabstand");
			this.hlpOpt.SetHelpNavigator(this.lblMessabstand, ((HelpNavigator)(resources.GetObject("lblMessabstand.HelpNavigator"))));
			this.lblMessabstand.Name = "lblMessabstand";
			this.hlpOpt.SetShowHelp(this.lblMessabstand, ((bool)(resources.GetObject("lblMessabstand.ShowHelp"))));
			// 
			// dateStopPicker
			// 
			resources.ApplyResources(this.dateStopPicker, "dateStopPicker");
			this.hlpOpt.SetHelpNavigator(this.dateStopPicker, ((HelpNavigator)(resources.GetObject("dateStopPicker.HelpNavigator"))));
			this.dateStopPicker.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
			this.dateStopPicker.MinDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.dateStopPicker.Name = "dateStopPicker";
			this.hlpOpt.SetShowHelp(this.dateStopPicker, ((bool)(resources.GetObject("dateStopPicker.ShowHelp"))));
			this.dateStopPicker.Value = new System.DateTime(2007, 8, 13, 14, 40, 0, 0);
			this.dateStopPicker.ValueChanged += new DateTimeControl.Picker.ValueEventHandler(this.dateStopPicker_ValueChanged);
			// 
			// lblEndeMessung
			// 
			resources.ApplyResources(this.lblEndeMessung, "lblEndeMessung");
			this.hlpOpt.SetHelpNavigator(this.lblEndeMessung, ((HelpNavigator)(resources.GetObject("lblEndeMessung.HelpNavigator"))));
			this.lblEndeMessung.Name = "lblEndeMessung";
			this.hlpOpt.SetShowHelp(this.lblEndeMessung, ((bool)(resources.GetObject("lblEndeMessung.ShowHelp"))));
			// 
			// dateStartPicker
			// 
			resources.ApplyResources(this.dateStartPicker, "dateStartPicker");
			this.hlpOpt.SetHelpNavigator(this.dateStartPicker, ((HelpNavigator)(resources.GetObject("dateStartPicker.HelpNavigator"))));
			this.dateStartPicker.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
			this.dateStartPicker.MinDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.dateStartPicker.Name = "dateStartPicker";
			this.hlpOpt.SetShowHelp(this.dateStartPicker, ((bool)(resources.GetObject("dateStartPicker.ShowHelp"))));
			this.dateStartPicker.Value = new System.DateTime(2007, 8, 13, 14, 40, 0, 0);
			this.dateStartPicker.ValueChanged += new DateTimeControl.Picker.ValueEventHandler(this.dateStartPicker_ValueChanged);
			// 
			// lblStartDate
			// 
			resources.ApplyResources(this.lblStartDate, "lblStartDate");
			this.hlpOpt.SetHelpNavigator(this.lblStartDate, ((HelpNavigator)(resources.GetObject("lblStartDate.HelpNavigator"))));
			this.lblStartDate.Name = "lblStartDate";
			this.hlpOpt.SetShowHelp(this.lblStartDate, ((bool)(resources.GetObject("lblStartDate.ShowHelp"))));
			// 
			// cboSelectMssg
			// 
			resources.ApplyResources(this.cboSelectMssg, "cboSelectMssg");
			this.cboSelectMssg.FormattingEnabled = true;
			this.hlpOpt.SetHelpNavigator(this.cboSelectMssg, ((HelpNavigator)(resources.GetObject("cboSelectMssg.HelpNavigator"))));
			this.cboSelectMssg.Items.AddRange(new object[] {
				resources.GetString("cboSelectMssg.Items"),
				resources.GetString("cboSelectMssg.Items1")});
			this.cboSelectMssg.Name = "cboSelectMssg";
			this.hlpOpt.SetShowHelp(this.cboSelectMssg, ((bool)(resources.GetObject("cboSelectMssg.ShowHelp"))));
			this.cboSelectMssg.SelectedIndexChanged += new System.EventHandler(this.cboSelectMssg_SelectedIndexChanged);
			// 
			// lblMessungStarten
			// 
			resources.ApplyResources(this.lblMessungStarten, "lblMessungStarten");
			this.hlpOpt.SetHelpNavigator(this.lblMessungStarten, ((HelpNavigator)(resources.GetObject("lblMessungStarten.HelpNavigator"))));
			this.lblMessungStarten.Name = "lblMessungStarten";
			this.hlpOpt.SetShowHelp(this.lblMessungStarten, ((bool)(resources.GetObject("lblMessungStarten.ShowHelp"))));
			// 
			// tabEmail
			// 
			resources.ApplyResources(this.tabEmail, "tabEmail");
			this.tabEmail.BackColor = System.Drawing.SystemColors.Control;
			this.tabEmail.Controls.Add(this.panel2);
			this.hlpOpt.SetHelpNavigator(this.tabEmail, ((HelpNavigator)(resources.GetObject("tabEmail.HelpNavigator"))));
			this.tabEmail.Name = "tabEmail";
			this.hlpOpt.SetShowHelp(this.tabEmail, ((bool)(resources.GetObject("tabEmail.ShowHelp"))));
			// 
			// panel2
			// 
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Controls.Add(this.lblEmailEmpf);
			this.panel2.Controls.Add(this.txtTo);
			this.panel2.Controls.Add(this.lblSender);
			this.panel2.Controls.Add(this.txtFrom);
			this.hlpOpt.SetHelpNavigator(this.panel2, ((HelpNavigator)(resources.GetObject("panel2.HelpNavigator"))));
			this.panel2.Name = "panel2";
			this.hlpOpt.SetShowHelp(this.panel2, ((bool)(resources.GetObject("panel2.ShowHelp"))));
			// 
			// lblEmailEmpf
			// 
			resources.ApplyResources(this.lblEmailEmpf, "lblEmailEmpf");
			this.hlpOpt.SetHelpNavigator(this.lblEmailEmpf, ((HelpNavigator)(resources.GetObject("lblEmailEmpf.HelpNavigator"))));
			this.lblEmailEmpf.Name = "lblEmailEmpf";
			this.hlpOpt.SetShowHelp(this.lblEmailEmpf, ((bool)(resources.GetObject("lblEmailEmpf.ShowHelp"))));
			// 
			// txtTo
			// 
			resources.ApplyResources(this.txtTo, "txtTo");
			this.hlpOpt.SetHelpNavigator(this.txtTo, ((HelpNavigator)(resources.GetObject("txtTo.HelpNavigator"))));
			this.txtTo.Name = "txtTo";
			this.hlpOpt.SetShowHelp(this.txtTo, ((bool)(resources.GetObject("txtTo.ShowHelp"))));
			// 
			// lblSender
			// 
			resources.ApplyResources(this.lblSender, "lblSender");
			this.hlpOpt.SetHelpNavigator(this.lblSender, ((HelpNavigator)(resources.GetObject("lblSender.HelpNavigator"))));
			this.lblSender.Name = "lblSender";
			this.hlpOpt.SetShowHelp(this.lblSender, ((bool)(resources.GetObject("lblSender.ShowHelp"))));
			// 
			// txtFrom
			// 
			resources.ApplyResources(this.txtFrom, "txtFrom");
			this.hlpOpt.SetHelpNavigator(this.txtFrom, ((HelpNavigator)(resources.GetObject("txtFrom.HelpNavigator"))));
			this.txtFrom.Name = "txtFrom";
			this.hlpOpt.SetShowHelp(this.txtFrom, ((bool)(resources.GetObject("txtFrom.ShowHelp"))));
			// 
			// tabDiagram
			// 
			resources.ApplyResources(this.tabDiagram, "tabDiagram");
			this.tabDiagram.BackColor = System.Drawing.SystemColors.Control;
			this.tabDiagram.Controls.Add(this.panel3);
			this.hlpOpt.SetHelpNavigator(this.tabDiagram, ((HelpNavigator)(resources.GetObject("tabDiagram.HelpNavigator"))));
			this.tabDiagram.Name = "tabDiagram";
			this.hlpOpt.SetShowHelp(this.tabDiagram, ((bool)(resources.GetObject("tabDiagram.ShowHelp"))));
			// 
			// panel3
			// 
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel3.Controls.Add(this.chkMinimum);
			this.panel3.Controls.Add(this.chkMaximum);
			this.panel3.Controls.Add(this.lblMax);
			this.panel3.Controls.Add(this.lblNo);
			this.panel3.Controls.Add(this.trackBar1);
			this.panel3.Controls.Add(this.lblGlättung);
			this.panel3.Controls.Add(this.chkSpline);
			this.panel3.Controls.Add(this.chkOneDay);
			this.panel3.Controls.Add(this.lblJustiert);
			this.panel3.Controls.Add(this.chkAutoMin);
			this.panel3.Controls.Add(this.txtTempMin);
			this.panel3.Controls.Add(this.lblTempMin);
			this.panel3.Controls.Add(this.chkAutoMax);
			this.panel3.Controls.Add(this.txtTempMax);
			this.panel3.Controls.Add(this.lblTempMax);
			this.panel3.Controls.Add(this.lblMiniMax);
			this.hlpOpt.SetHelpNavigator(this.panel3, ((HelpNavigator)(resources.GetObject("panel3.HelpNavigator"))));
			this.panel3.Name = "panel3";
			this.hlpOpt.SetShowHelp(this.panel3, ((bool)(resources.GetObject("panel3.ShowHelp"))));
			// 
			// chkMinimum
			// 
			resources.ApplyResources(this.chkMinimum, "chkMinimum");
			this.hlpOpt.SetHelpNavigator(this.chkMinimum, ((HelpNavigator)(resources.GetObject("chkMinimum.HelpNavigator"))));
			this.chkMinimum.Name = "chkMinimum";
			this.hlpOpt.SetShowHelp(this.chkMinimum, ((bool)(resources.GetObject("chkMinimum.ShowHelp"))));
			this.chkMinimum.UseVisualStyleBackColor = true;
			// 
			// chkMaximum
			// 
			resources.ApplyResources(this.chkMaximum, "chkMaximum");
			this.hlpOpt.SetHelpNavigator(this.chkMaximum, ((HelpNavigator)(resources.GetObject("chkMaximum.HelpNavigator"))));
			this.chkMaximum.Name = "chkMaximum";
			this.hlpOpt.SetShowHelp(this.chkMaximum, ((bool)(resources.GetObject("chkMaximum.ShowHelp"))));
			this.chkMaximum.UseVisualStyleBackColor = true;
			// 
			// lblMax
			// 
			resources.ApplyResources(this.lblMax, "lblMax");
			this.hlpOpt.SetHelpNavigator(this.lblMax, ((HelpNavigator)(resources.GetObject("lblMax.HelpNavigator"))));
			this.lblMax.Name = "lblMax";
			this.hlpOpt.SetShowHelp(this.lblMax, ((bool)(resources.GetObject("lblMax.ShowHelp"))));
			// 
			// lblNo
			// 
			resources.ApplyResources(this.lblNo, "lblNo");
			this.hlpOpt.SetHelpNavigator(this.lblNo, ((HelpNavigator)(resources.GetObject("lblNo.HelpNavigator"))));
			this.lblNo.Name = "lblNo";
			this.hlpOpt.SetShowHelp(this.lblNo, ((bool)(resources.GetObject("lblNo.ShowHelp"))));
			// 
			// trackBar1
			// 
			resources.ApplyResources(this.trackBar1, "trackBar1");
			this.hlpOpt.SetHelpNavigator(this.trackBar1, ((HelpNavigator)(resources.GetObject("trackBar1.HelpNavigator"))));
			this.trackBar1.Maximum = 60;
			this.trackBar1.Name = "trackBar1";
			this.hlpOpt.SetShowHelp(this.trackBar1, ((bool)(resources.GetObject("trackBar1.ShowHelp"))));
			this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
			// 
			// lblGlättung
			// 
			resources.ApplyResources(this.lblGlättung, "lblGlättung");
			this.hlpOpt.SetHelpNavigator(this.lblGlättung, ((HelpNavigator)(resources.GetObject("lblGlättung.HelpNavigator"))));
			this.lblGlättung.Name = "lblGlättung";
			this.hlpOpt.SetShowHelp(this.lblGlättung, ((bool)(resources.GetObject("lblGlättung.ShowHelp"))));
			// 
			// chkSpline
			// 
			resources.ApplyResources(this.chkSpline, "chkSpline");
			this.hlpOpt.SetHelpNavigator(this.chkSpline, ((HelpNavigator)(resources.GetObject("chkSpline.HelpNavigator"))));
			this.chkSpline.Name = "chkSpline";
			this.hlpOpt.SetShowHelp(this.chkSpline, ((bool)(resources.GetObject("chkSpline.ShowHelp"))));
			this.chkSpline.UseVisualStyleBackColor = true;
			this.chkSpline.CheckedChanged += new System.EventHandler(this.chkSpline_CheckedChanged);
			// 
			// chkOneDay
			// 
			resources.ApplyResources(this.chkOneDay, "chkOneDay");
			this.hlpOpt.SetHelpNavigator(this.chkOneDay, ((HelpNavigator)(resources.GetObject("chkOneDay.HelpNavigator"))));
			this.chkOneDay.Name = "chkOneDay";
			this.hlpOpt.SetShowHelp(this.chkOneDay, ((bool)(resources.GetObject("chkOneDay.ShowHelp"))));
			this.chkOneDay.UseVisualStyleBackColor = true;
			// 
			// lblJustiert
			// 
			resources.ApplyResources(this.lblJustiert, "lblJustiert");
			this.hlpOpt.SetHelpNavigator(this.lblJustiert, ((HelpNavigator)(resources.GetObject("lblJustiert.HelpNavigator"))));
			this.lblJustiert.Name = "lblJustiert";
			this.hlpOpt.SetShowHelp(this.lblJustiert, ((bool)(resources.GetObject("lblJustiert.ShowHelp"))));
			// 
			// chkAutoMin
			// 
			resources.ApplyResources(this.chkAutoMin, "chkAutoMin");
			this.hlpOpt.SetHelpNavigator(this.chkAutoMin, ((HelpNavigator)(resources.GetObject("chkAutoMin.HelpNavigator"))));
			this.chkAutoMin.Name = "chkAutoMin";
			this.hlpOpt.SetShowHelp(this.chkAutoMin, ((bool)(resources.GetObject("chkAutoMin.ShowHelp"))));
			this.chkAutoMin.UseVisualStyleBackColor = true;
			this.chkAutoMin.CheckedChanged += new System.EventHandler(this.chkAutoMin_CheckedChanged);
			// 
			// txtTempMin
			// 
			resources.ApplyResources(this.txtTempMin, "txtTempMin");
			this.txtTempMin.BackColor = System.Drawing.Color.Azure;
			this.txtTempMin.ForeColor = System.Drawing.SystemColors.Desktop;
			this.hlpOpt.SetHelpNavigator(this.txtTempMin, ((HelpNavigator)(resources.GetObject("txtTempMin.HelpNavigator"))));
			this.txtTempMin.Name = "txtTempMin";
			this.hlpOpt.SetShowHelp(this.txtTempMin, ((bool)(resources.GetObject("txtTempMin.ShowHelp"))));
			this.txtTempMin.Leave += new System.EventHandler(this.txtTempMin_Leave);
			this.txtTempMin.Validating += new System.ComponentModel.CancelEventHandler(this.FormatDoubleValidating);
			// 
			// lblTempMin
			// 
			resources.ApplyResources(this.lblTempMin, "lblTempMin");
			this.hlpOpt.SetHelpNavigator(this.lblTempMin, ((HelpNavigator)(resources.GetObject("lblTempMin.HelpNavigator"))));
			this.lblTempMin.Name = "lblTempMin";
			this.hlpOpt.SetShowHelp(this.lblTempMin, ((bool)(resources.GetObject("lblTempMin.ShowHelp"))));
			// 
			// chkAutoMax
			// 
			resources.ApplyResources(this.chkAutoMax, "chkAutoMax");
			this.hlpOpt.SetHelpNavigator(this.chkAutoMax, ((HelpNavigator)(resources.GetObject("chkAutoMax.HelpNavigator"))));
			this.chkAutoMax.Name = "chkAutoMax";
			this.hlpOpt.SetShowHelp(this.chkAutoMax, ((bool)(resources.GetObject("chkAutoMax.ShowHelp"))));
			this.chkAutoMax.UseVisualStyleBackColor = true;
			this.chkAutoMax.CheckedChanged += new System.EventHandler(this.chkAutoMax_CheckedChanged);
			// 
			// txtTempMax
			// 
			resources.ApplyResources(this.txtTempMax, "txtTempMax");
			this.txtTempMax.BackColor = System.Drawing.Color.LemonChiffon;
			this.txtTempMax.ForeColor = System.Drawing.Color.Firebrick;
			this.hlpOpt.SetHelpNavigator(this.txtTempMax, ((HelpNavigator)(resources.GetObject("txtTempMax.HelpNavigator"))));
			this.txtTempMax.Name = "txtTempMax";
			this.hlpOpt.SetShowHelp(this.txtTempMax, ((bool)(resources.GetObject("txtTempMax.ShowHelp"))));
			this.txtTempMax.Leave += new System.EventHandler(this.txtMax_Leave);
			this.txtTempMax.Validating += new System.ComponentModel.CancelEventHandler(this.FormatDoubleValidating);
			// 
			// lblTempMax
			// 
			resources.ApplyResources(this.lblTempMax, "lblTempMax");
			this.hlpOpt.SetHelpNavigator(this.lblTempMax, ((HelpNavigator)(resources.GetObject("lblTempMax.HelpNavigator"))));
			this.lblTempMax.Name = "lblTempMax";
			this.hlpOpt.SetShowHelp(this.lblTempMax, ((bool)(resources.GetObject("lblTempMax.ShowHelp"))));
			// 
			// lblMiniMax
			// 
			resources.ApplyResources(this.lblMiniMax, "lblMiniMax");
			this.hlpOpt.SetHelpNavigator(this.lblMiniMax, ((HelpNavigator)(resources.GetObject("lblMiniMax.HelpNavigator"))));
			this.lblMiniMax.Name = "lblMiniMax";
			this.hlpOpt.SetShowHelp(this.lblMiniMax, ((bool)(resources.GetObject("lblMiniMax.ShowHelp"))));
			// 
			// tabSave
			// 
			resources.ApplyResources(this.tabSave, "tabSave");
			this.tabSave.BackColor = System.Drawing.SystemColors.Control;
			this.tabSave.Controls.Add(this.cmdGetDirXLS);
			this.tabSave.Controls.Add(this.cmdGetDir);
			this.tabSave.Controls.Add(this.lablExcelSavePath);
			this.tabSave.Controls.Add(this.txtExcelSavePath);
			this.tabSave.Controls.Add(this.lblSavePath);
			this.tabSave.Controls.Add(this.txtSavePath);
			this.tabSave.Controls.Add(this.chkSaveOnPrint);
			this.tabSave.Controls.Add(this.chkJustificationOff);
			this.tabSave.Controls.Add(this.chkNameFirst);
			this.tabSave.Controls.Add(this.label8);
			this.tabSave.Controls.Add(this.cboApplType);
			this.tabSave.Controls.Add(this.label7);
			this.tabSave.Controls.Add(this.chkHelpShow);
			this.tabSave.Controls.Add(this.picLineColor);
			this.tabSave.Controls.Add(this.cmdChangeColor);
			this.tabSave.Controls.Add(this.lblDiagramLook);
			this.tabSave.Controls.Add(this.lblToolbarLook);
			this.tabSave.Controls.Add(this.cboToolBoxImgList);
			this.tabSave.Controls.Add(this.chkFileNameTime);
			this.tabSave.Controls.Add(this.chkAppendEndDate);
			this.tabSave.Controls.Add(this.picBlue);
			this.hlpOpt.SetHelpNavigator(this.tabSave, ((HelpNavigator)(resources.GetObject("tabSave.HelpNavigator"))));
			this.tabSave.Name = "tabSave";
			this.hlpOpt.SetShowHelp(this.tabSave, ((bool)(resources.GetObject("tabSave.ShowHelp"))));
			// 
			// cmdGetDirXLS
			// 
			resources.ApplyResources(this.cmdGetDirXLS, "cmdGetDirXLS");
			this.hlpOpt.SetHelpNavigator(this.cmdGetDirXLS, ((HelpNavigator)(resources.GetObject("cmdGetDirXLS.HelpNavigator"))));
			this.cmdGetDirXLS.Name = "cmdGetDirXLS";
			this.hlpOpt.SetShowHelp(this.cmdGetDirXLS, ((bool)(resources.GetObject("cmdGetDirXLS.ShowHelp"))));
			this.cmdGetDirXLS.UseVisualStyleBackColor = true;
			this.cmdGetDirXLS.Click += new System.EventHandler(this.cmdGetDirXLS_Click);
			// 
			// cmdGetDir
			// 
			resources.ApplyResources(this.cmdGetDir, "cmdGetDir");
			this.hlpOpt.SetHelpNavigator(this.cmdGetDir, ((HelpNavigator)(resources.GetObject("cmdGetDir.HelpNavigator"))));
			this.cmdGetDir.Name = "cmdGetDir";
			this.cmdGetDir.UseVisualStyleBackColor = true;
			this.cmdGetDir.Click += new System.EventHandler(this.cmdGetDir_Click);
			// 
			// lablExcelSavePath
			// 
			resources.ApplyResources(this.lablExcelSavePath, "lablExcelSavePath");
			this.hlpOpt.SetHelpNavigator(this.lablExcelSavePath, ((HelpNavigator)(resources.GetObject("lablExcelSavePath.HelpNavigator"))));
			this.lablExcelSavePath.Name = "lablExcelSavePath";
			this.hlpOpt.SetShowHelp(this.lablExcelSavePath, ((bool)(resources.GetObject("lablExcelSavePath.ShowHelp"))));
			this.lablExcelSavePath.Tag = "";
			// 
			// txtExcelSavePath
			// 
			resources.ApplyResources(this.txtExcelSavePath, "txtExcelSavePath");
			this.hlpOpt.SetHelpNavigator(this.txtExcelSavePath, ((HelpNavigator)(resources.GetObject("txtExcelSavePath.HelpNavigator"))));
			this.txtExcelSavePath.Name = "txtExcelSavePath";
			this.hlpOpt.SetShowHelp(this.txtExcelSavePath, ((bool)(resources.GetObject("txtExcelSavePath.ShowHelp"))));
			// 
			// lblSavePath
			// 
			resources.ApplyResources(this.lblSavePath, "lblSavePath");
			this.hlpOpt.SetHelpNavigator(this.lblSavePath, ((HelpNavigator)(resources.GetObject("lblSavePath.HelpNavigator"))));
			this.lblSavePath.Name = "lblSavePath";
			this.hlpOpt.SetShowHelp(this.lblSavePath, ((bool)(resources.GetObject("lblSavePath.ShowHelp"))));
			this.lblSavePath.Tag = "";
			// 
			// txtSavePath
			// 
			resources.ApplyResources(this.txtSavePath, "txtSavePath");
			this.hlpOpt.SetHelpNavigator(this.txtSavePath, ((HelpNavigator)(resources.GetObject("txtSavePath.HelpNavigator"))));
			this.txtSavePath.Name = "txtSavePath";
			this.hlpOpt.SetShowHelp(this.txtSavePath, ((bool)(resources.GetObject("txtSavePath.ShowHelp"))));
			// 
			// chkSaveOnPrint
			// 
			resources.ApplyResources(this.chkSaveOnPrint, "chkSaveOnPrint");
			this.hlpOpt.SetHelpNavigator(this.chkSaveOnPrint, ((HelpNavigator)(resources.GetObject("chkSaveOnPrint.HelpNavigator"))));
			this.chkSaveOnPrint.Name = "chkSaveOnPrint";
			this.hlpOpt.SetShowHelp(this.chkSaveOnPrint, ((bool)(resources.GetObject("chkSaveOnPrint.ShowHelp"))));
			this.chkSaveOnPrint.UseVisualStyleBackColor = true;
			// 
			// chkJustificationOff
			// 
			resources.ApplyResources(this.chkJustificationOff, "chkJustificationOff");
			this.hlpOpt.SetHelpNavigator(this.chkJustificationOff, ((HelpNavigator)(resources.GetObject("chkJustificationOff.HelpNavigator"))));
			this.chkJustificationOff.Name = "chkJustificationOff";
			this.hlpOpt.SetShowHelp(this.chkJustificationOff, ((bool)(resources.GetObject("chkJustificationOff.ShowHelp"))));
			this.chkJustificationOff.UseVisualStyleBackColor = true;
			// 
			// chkNameFirst
			// 
			resources.ApplyResources(this.chkNameFirst, "chkNameFirst");
			this.hlpOpt.SetHelpNavigator(this.chkNameFirst, ((HelpNavigator)(resources.GetObject("chkNameFirst.HelpNavigator"))));
			this.chkNameFirst.Name = "chkNameFirst";
			this.hlpOpt.SetShowHelp(this.chkNameFirst, ((bool)(resources.GetObject("chkNameFirst.ShowHelp"))));
			this.chkNameFirst.UseVisualStyleBackColor = true;
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.hlpOpt.SetHelpNavigator(this.label8, ((HelpNavigator)(resources.GetObject("label8.HelpNavigator"))));
			this.label8.Name = "label8";
			this.hlpOpt.SetShowHelp(this.label8, ((bool)(resources.GetObject("label8.ShowHelp"))));
			// 
			// cboApplType
			// 
			resources.ApplyResources(this.cboApplType, "cboApplType");
			this.cboApplType.FormattingEnabled = true;
			this.hlpOpt.SetHelpNavigator(this.cboApplType, ((HelpNavigator)(resources.GetObject("cboApplType.HelpNavigator"))));
			this.cboApplType.Items.AddRange(new object[] {
				resources.GetString("cboApplType.Items"),
				resources.GetString("cboApplType.Items1"),
				resources.GetString("cboApplType.Items2")});
			this.cboApplType.Name = "cboApplType";
			this.hlpOpt.SetShowHelp(this.cboApplType, ((bool)(resources.GetObject("cboApplType.ShowHelp"))));
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.hlpOpt.SetHelpNavigator(this.label7, ((HelpNavigator)(resources.GetObject("label7.HelpNavigator"))));
			this.label7.Name = "label7";
			this.hlpOpt.SetShowHelp(this.label7, ((bool)(resources.GetObject("label7.ShowHelp"))));
			// 
			// chkHelpShow
			// 
			resources.ApplyResources(this.chkHelpShow, "chkHelpShow");
			this.hlpOpt.SetHelpNavigator(this.chkHelpShow, ((HelpNavigator)(resources.GetObject("chkHelpShow.HelpNavigator"))));
			this.chkHelpShow.Name = "chkHelpShow";
			this.hlpOpt.SetShowHelp(this.chkHelpShow, ((bool)(resources.GetObject("chkHelpShow.ShowHelp"))));
			this.chkHelpShow.UseVisualStyleBackColor = true;
			// 
			// picLineColor
			// 
			resources.ApplyResources(this.picLineColor, "picLineColor");
			this.picLineColor.BackColor = System.Drawing.Color.Maroon;
			this.hlpOpt.SetHelpNavigator(this.picLineColor, ((HelpNavigator)(resources.GetObject("picLineColor.HelpNavigator"))));
			this.picLineColor.Name = "picLineColor";
			this.hlpOpt.SetShowHelp(this.picLineColor, ((bool)(resources.GetObject("picLineColor.ShowHelp"))));
			this.picLineColor.TabStop = false;
			// 
			// cmdChangeColor
			// 
			resources.ApplyResources(this.cmdChangeColor, "cmdChangeColor");
			this.hlpOpt.SetHelpNavigator(this.cmdChangeColor, ((HelpNavigator)(resources.GetObject("cmdChangeColor.HelpNavigator"))));
			this.cmdChangeColor.Name = "cmdChangeColor";
			this.hlpOpt.SetShowHelp(this.cmdChangeColor, ((bool)(resources.GetObject("cmdChangeColor.ShowHelp"))));
			this.cmdChangeColor.UseVisualStyleBackColor = true;
			this.cmdChangeColor.Click += new System.EventHandler(this.cmdChangeColor_Click);
			// 
			// lblDiagramLook
			// 
			resources.ApplyResources(this.lblDiagramLook, "lblDiagramLook");
			this.hlpOpt.SetHelpNavigator(this.lblDiagramLook, ((HelpNavigator)(resources.GetObject("lblDiagramLook.HelpNavigator"))));
			this.lblDiagramLook.Name = "lblDiagramLook";
			this.hlpOpt.SetShowHelp(this.lblDiagramLook, ((bool)(resources.GetObject("lblDiagramLook.ShowHelp"))));
			// 
			// lblToolbarLook
			// 
			resources.ApplyResources(this.lblToolbarLook, "lblToolbarLook");
			this.hlpOpt.SetHelpNavigator(this.lblToolbarLook, ((HelpNavigator)(resources.GetObject("lblToolbarLook.HelpNavigator"))));
			this.lblToolbarLook.Name = "lblToolbarLook";
			this.hlpOpt.SetShowHelp(this.lblToolbarLook, ((bool)(resources.GetObject("lblToolbarLook.ShowHelp"))));
			// 
			// cboToolBoxImgList
			// 
			resources.ApplyResources(this.cboToolBoxImgList, "cboToolBoxImgList");
			this.cboToolBoxImgList.FormattingEnabled = true;
			this.hlpOpt.SetHelpNavigator(this.cboToolBoxImgList, ((HelpNavigator)(resources.GetObject("cboToolBoxImgList.HelpNavigator"))));
			this.cboToolBoxImgList.Items.AddRange(new object[] {
				resources.GetString("cboToolBoxImgList.Items"),
				resources.GetString("cboToolBoxImgList.Items1"),
				resources.GetString("cboToolBoxImgList.Items2")});
			this.cboToolBoxImgList.Name = "cboToolBoxImgList";
			this.hlpOpt.SetShowHelp(this.cboToolBoxImgList, ((bool)(resources.GetObject("cboToolBoxImgList.ShowHelp"))));
			// 
			// chkFileNameTime
			// 
			resources.ApplyResources(this.chkFileNameTime, "chkFileNameTime");
			this.hlpOpt.SetHelpNavigator(this.chkFileNameTime, ((HelpNavigator)(resources.GetObject("chkFileNameTime.HelpNavigator"))));
			this.chkFileNameTime.Name = "chkFileNameTime";
			this.hlpOpt.SetShowHelp(this.chkFileNameTime, ((bool)(resources.GetObject("chkFileNameTime.ShowHelp"))));
			this.chkFileNameTime.UseVisualStyleBackColor = true;
			// 
			// chkAppendEndDate
			// 
			resources.ApplyResources(this.chkAppendEndDate, "chkAppendEndDate");
			this.hlpOpt.SetHelpNavigator(this.chkAppendEndDate, ((HelpNavigator)(resources.GetObject("chkAppendEndDate.HelpNavigator"))));
			this.chkAppendEndDate.Name = "chkAppendEndDate";
			this.hlpOpt.SetShowHelp(this.chkAppendEndDate, ((bool)(resources.GetObject("chkAppendEndDate.ShowHelp"))));
			this.chkAppendEndDate.UseVisualStyleBackColor = true;
			// 
			// picBlue
			// 
			resources.ApplyResources(this.picBlue, "picBlue");
			this.picBlue.BackColor = System.Drawing.Color.LightCyan;
			this.picBlue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.hlpOpt.SetHelpNavigator(this.picBlue, ((HelpNavigator)(resources.GetObject("picBlue.HelpNavigator"))));
			this.picBlue.Name = "picBlue";
			this.hlpOpt.SetShowHelp(this.picBlue, ((bool)(resources.GetObject("picBlue.ShowHelp"))));
			this.picBlue.TabStop = false;
			// 
			// tabLifeTime
			// 
			resources.ApplyResources(this.tabLifeTime, "tabLifeTime");
			this.tabLifeTime.BackColor = System.Drawing.SystemColors.Control;
			this.tabLifeTime.Controls.Add(this.pictureBox1);
			this.tabLifeTime.Controls.Add(this.lblJustification);
			this.tabLifeTime.Controls.Add(this.textBox2);
			this.tabLifeTime.Controls.Add(this.lblLebensDauer);
			this.tabLifeTime.Controls.Add(this.lblTotalSamples);
			this.tabLifeTime.Controls.Add(this.lblMessbereich);
			this.tabLifeTime.Controls.Add(this.pnlLifeTime);
			this.hlpOpt.SetHelpNavigator(this.tabLifeTime, ((HelpNavigator)(resources.GetObject("tabLifeTime.HelpNavigator"))));
			this.tabLifeTime.Name = "tabLifeTime";
			this.hlpOpt.SetShowHelp(this.tabLifeTime, ((bool)(resources.GetObject("tabLifeTime.ShowHelp"))));
			// 
			// pictureBox1
			// 
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.hlpOpt.SetHelpNavigator(this.pictureBox1, ((HelpNavigator)(resources.GetObject("pictureBox1.HelpNavigator"))));
			this.pictureBox1.Image = TalvoVik.Properties.Resources.Stop;
			this.pictureBox1.Name = "pictureBox1";
			this.hlpOpt.SetShowHelp(this.pictureBox1, ((bool)(resources.GetObject("pictureBox1.ShowHelp"))));
			this.pictureBox1.TabStop = false;
			// 
			// lblJustification
			// 
			resources.ApplyResources(this.lblJustification, "lblJustification");
			this.hlpOpt.SetHelpNavigator(this.lblJustification, ((HelpNavigator)(resources.GetObject("lblJustification.HelpNavigator"))));
			this.lblJustification.Name = "lblJustification";
			this.hlpOpt.SetShowHelp(this.lblJustification, ((bool)(resources.GetObject("lblJustification.ShowHelp"))));
			// 
			// textBox2
			// 
			resources.ApplyResources(this.textBox2, "textBox2");
			this.textBox2.BackColor = System.Drawing.SystemColors.Control;
			this.hlpOpt.SetHelpNavigator(this.textBox2, ((HelpNavigator)(resources.GetObject("textBox2.HelpNavigator"))));
			this.textBox2.Name = "textBox2";
			this.hlpOpt.SetShowHelp(this.textBox2, ((bool)(resources.GetObject("textBox2.ShowHelp"))));
			// 
			// lblLebensDauer
			// 
			resources.ApplyResources(this.lblLebensDauer, "lblLebensDauer");
			this.hlpOpt.SetHelpNavigator(this.lblLebensDauer, ((HelpNavigator)(resources.GetObject("lblLebensDauer.HelpNavigator"))));
			this.lblLebensDauer.Name = "lblLebensDauer";
			this.hlpOpt.SetShowHelp(this.lblLebensDauer, ((bool)(resources.GetObject("lblLebensDauer.ShowHelp"))));
			// 
			// lblTotalSamples
			// 
			resources.ApplyResources(this.lblTotalSamples, "lblTotalSamples");
			this.hlpOpt.SetHelpNavigator(this.lblTotalSamples, ((HelpNavigator)(resources.GetObject("lblTotalSamples.HelpNavigator"))));
			this.lblTotalSamples.Name = "lblTotalSamples";
			this.hlpOpt.SetShowHelp(this.lblTotalSamples, ((bool)(resources.GetObject("lblTotalSamples.ShowHelp"))));
			// 
			// lblMessbereich
			// 
			resources.ApplyResources(this.lblMessbereich, "lblMessbereich");
			this.hlpOpt.SetHelpNavigator(this.lblMessbereich, ((HelpNavigator)(resources.GetObject("lblMessbereich.HelpNavigator"))));
			this.lblMessbereich.Name = "lblMessbereich";
			this.hlpOpt.SetShowHelp(this.lblMessbereich, ((bool)(resources.GetObject("lblMessbereich.ShowHelp"))));
			// 
			// pnlLifeTime
			// 
			resources.ApplyResources(this.pnlLifeTime, "pnlLifeTime");
			this.pnlLifeTime.Controls.Add(this.pnlBar);
			this.hlpOpt.SetHelpNavigator(this.pnlLifeTime, ((HelpNavigator)(resources.GetObject("pnlLifeTime.HelpNavigator"))));
			this.pnlLifeTime.Name = "pnlLifeTime";
			this.hlpOpt.SetShowHelp(this.pnlLifeTime, ((bool)(resources.GetObject("pnlLifeTime.ShowHelp"))));
			// 
			// pnlBar
			// 
			resources.ApplyResources(this.pnlBar, "pnlBar");
			this.pnlBar.BackColor = System.Drawing.SystemColors.Desktop;
			this.pnlBar.ForeColor = System.Drawing.SystemColors.Desktop;
			this.hlpOpt.SetHelpNavigator(this.pnlBar, ((HelpNavigator)(resources.GetObject("pnlBar.HelpNavigator"))));
			this.pnlBar.Name = "pnlBar";
			this.hlpOpt.SetShowHelp(this.pnlBar, ((bool)(resources.GetObject("pnlBar.ShowHelp"))));
			// 
			// tabAlarm
			// 
			resources.ApplyResources(this.tabAlarm, "tabAlarm");
			this.tabAlarm.BackColor = System.Drawing.SystemColors.Control;
			this.tabAlarm.Controls.Add(this.lnkWikiMKT);
			this.tabAlarm.Controls.Add(this.txtMKTActEnergie);
			this.tabAlarm.Controls.Add(this.label6);
			this.tabAlarm.Controls.Add(this.label2);
			this.tabAlarm.Controls.Add(this.txtMKTlowAlarm);
			this.tabAlarm.Controls.Add(this.label4);
			this.tabAlarm.Controls.Add(this.txtMKThighAlarm);
			this.tabAlarm.Controls.Add(this.label5);
			this.tabAlarm.Controls.Add(this.label3);
			this.hlpOpt.SetHelpNavigator(this.tabAlarm, ((HelpNavigator)(resources.GetObject("tabAlarm.HelpNavigator"))));
			this.tabAlarm.Name = "tabAlarm";
			this.hlpOpt.SetShowHelp(this.tabAlarm, ((bool)(resources.GetObject("tabAlarm.ShowHelp"))));
			// 
			// lnkWikiMKT
			// 
			resources.ApplyResources(this.lnkWikiMKT, "lnkWikiMKT");
			this.hlpOpt.SetHelpNavigator(this.lnkWikiMKT, ((HelpNavigator)(resources.GetObject("lnkWikiMKT.HelpNavigator"))));
			this.lnkWikiMKT.Name = "lnkWikiMKT";
			this.hlpOpt.SetShowHelp(this.lnkWikiMKT, ((bool)(resources.GetObject("lnkWikiMKT.ShowHelp"))));
			this.lnkWikiMKT.TabStop = true;
			this.lnkWikiMKT.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkWikiMKT_LinkClicked);
			// 
			// txtMKTActEnergie
			// 
			resources.ApplyResources(this.txtMKTActEnergie, "txtMKTActEnergie");
			this.txtMKTActEnergie.BackColor = System.Drawing.Color.White;
			this.txtMKTActEnergie.ForeColor = System.Drawing.Color.Black;
			this.hlpOpt.SetHelpNavigator(this.txtMKTActEnergie, ((HelpNavigator)(resources.GetObject("txtMKTActEnergie.HelpNavigator"))));
			this.txtMKTActEnergie.Name = "txtMKTActEnergie";
			this.hlpOpt.SetShowHelp(this.txtMKTActEnergie, ((bool)(resources.GetObject("txtMKTActEnergie.ShowHelp"))));
			this.txtMKTActEnergie.Validating += new System.ComponentModel.CancelEventHandler(this.FormatDoubleValidating);
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.hlpOpt.SetHelpNavigator(this.label6, ((HelpNavigator)(resources.GetObject("label6.HelpNavigator"))));
			this.label6.Name = "label6";
			this.hlpOpt.SetShowHelp(this.label6, ((bool)(resources.GetObject("label6.ShowHelp"))));
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.hlpOpt.SetHelpNavigator(this.label2, ((HelpNavigator)(resources.GetObject("label2.HelpNavigator"))));
			this.label2.Name = "label2";
			this.hlpOpt.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
			// 
			// txtMKTlowAlarm
			// 
			resources.ApplyResources(this.txtMKTlowAlarm, "txtMKTlowAlarm");
			this.txtMKTlowAlarm.BackColor = System.Drawing.Color.Azure;
			this.txtMKTlowAlarm.ForeColor = System.Drawing.SystemColors.Desktop;
			this.hlpOpt.SetHelpNavigator(this.txtMKTlowAlarm, ((HelpNavigator)(resources.GetObject("txtMKTlowAlarm.HelpNavigator"))));
			this.txtMKTlowAlarm.Name = "txtMKTlowAlarm";
			this.hlpOpt.SetShowHelp(this.txtMKTlowAlarm, ((bool)(resources.GetObject("txtMKTlowAlarm.ShowHelp"))));
			this.txtMKTlowAlarm.Validating += new System.ComponentModel.CancelEventHandler(this.FormatDoubleValidating);
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.hlpOpt.SetHelpNavigator(this.label4, ((HelpNavigator)(resources.GetObject("label4.HelpNavigator"))));
			this.label4.Name = "label4";
			this.hlpOpt.SetShowHelp(this.label4, ((bool)(resources.GetObject("label4.ShowHelp"))));
			// 
			// txtMKThighAlarm
			// 
			resources.ApplyResources(this.txtMKThighAlarm, "txtMKThighAlarm");
			this.txtMKThighAlarm.BackColor = System.Drawing.Color.LemonChiffon;
			this.txtMKThighAlarm.ForeColor = System.Drawing.Color.Firebrick;
			this.hlpOpt.SetHelpNavigator(this.txtMKThighAlarm, ((HelpNavigator)(resources.GetObject("txtMKThighAlarm.HelpNavigator"))));
			this.txtMKThighAlarm.Name = "txtMKThighAlarm";
			this.hlpOpt.SetShowHelp(this.txtMKThighAlarm, ((bool)(resources.GetObject("txtMKThighAlarm.ShowHelp"))));
			this.txtMKThighAlarm.Validating += new System.ComponentModel.CancelEventHandler(this.FormatDoubleValidating);
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.hlpOpt.SetHelpNavigator(this.label5, ((HelpNavigator)(resources.GetObject("label5.HelpNavigator"))));
			this.label5.Name = "label5";
			this.hlpOpt.SetShowHelp(this.label5, ((bool)(resources.GetObject("label5.ShowHelp"))));
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.hlpOpt.SetHelpNavigator(this.label3, ((HelpNavigator)(resources.GetObject("label3.HelpNavigator"))));
			this.label3.Name = "label3";
			this.hlpOpt.SetShowHelp(this.label3, ((bool)(resources.GetObject("label3.ShowHelp"))));
			// 
			// cmdOk
			// 
			resources.ApplyResources(this.cmdOk, "cmdOk");
			this.hlpOpt.SetHelpNavigator(this.cmdOk, ((HelpNavigator)(resources.GetObject("cmdOk.HelpNavigator"))));
			this.cmdOk.Name = "cmdOk";
			this.hlpOpt.SetShowHelp(this.cmdOk, ((bool)(resources.GetObject("cmdOk.ShowHelp"))));
			this.cmdOk.UseVisualStyleBackColor = true;
			this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
			// 
			// cmdCancel
			// 
			resources.ApplyResources(this.cmdCancel, "cmdCancel");
			this.hlpOpt.SetHelpNavigator(this.cmdCancel, ((HelpNavigator)(resources.GetObject("cmdCancel.HelpNavigator"))));
			this.cmdCancel.Name = "cmdCancel";
			this.hlpOpt.SetShowHelp(this.cmdCancel, ((bool)(resources.GetObject("cmdCancel.ShowHelp"))));
			this.cmdCancel.UseVisualStyleBackColor = true;
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// cmdHilfe
			// 
			resources.ApplyResources(this.cmdHilfe, "cmdHilfe");
			this.hlpOpt.SetHelpNavigator(this.cmdHilfe, ((HelpNavigator)(resources.GetObject("cmdHilfe.HelpNavigator"))));
			this.cmdHilfe.Name = "cmdHilfe";
			this.hlpOpt.SetShowHelp(this.cmdHilfe, ((bool)(resources.GetObject("cmdHilfe.ShowHelp"))));
			this.cmdHilfe.UseVisualStyleBackColor = true;
			this.cmdHilfe.Click += new System.EventHandler(this.cmdHilfe_Click);
			// 
			// hlpOpt
			// 
			this.hlpOpt.HelpNamespace = "TalvoVik.chm";
			// 
			// dlgFolder
			// 
			resources.ApplyResources(this.dlgFolder, "dlgFolder");
			// 
			// frmOpt
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cmdHilfe);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOk);
			this.Controls.Add(this.tabAll);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.HelpButton = true;
			this.hlpOpt.SetHelpNavigator(this, ((HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmOpt";
			this.hlpOpt.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.frmOpt_Load);
			this.tabAll.ResumeLayout(false);
			this.tabNewMesurement.ResumeLayout(false);
			this.tabNewMesurement.PerformLayout();
			this.panName.ResumeLayout(false);
			this.panName.PerformLayout();
			this.panZeitunterschied.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panMessabstand.ResumeLayout(false);
			this.panMessabstand.PerformLayout();
			this.tabEmail.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.tabDiagram.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
			this.tabSave.ResumeLayout(false);
			this.tabSave.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picLineColor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picBlue)).EndInit();
			this.tabLifeTime.ResumeLayout(false);
			this.tabLifeTime.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.pnlLifeTime.ResumeLayout(false);
			this.tabAlarm.ResumeLayout(false);
			this.tabAlarm.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}//end of instance
}//end of NS
