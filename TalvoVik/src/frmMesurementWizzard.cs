/*
 * Collects the settings for one new recording in a four-page wizard and writes them into the chip
 * object handed to the constructor. Load fills the controls from registry values and from that
 * chip. The interval box, the scroll bar and the two date pickers then stay in step through
 * handlers that share the timInterval and intInterval fields, the bPickerRunning guard and
 * countInterval, which turns a duration into seconds per sample. Prev, Next and tab clicks all go
 * through WizzardIndex to show the right buttons. The OK handler copies the controls into the
 * chip, lets a confirmation box decide DialogResult and stores defaults in the registry, while
 * picking a preset in the combo box closes the form at once.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

#endregion

namespace TalvoVik
{
    /// <summary>
    /// Wizard dialog that fills a FrmMainMed.Chip with the settings for a new recording. The caller
    /// reads the result through Messung and DialogResult. Retry and Abort mean the user picked a
    /// preset in cboSelectMssg instead of finishing the wizard.
    /// </summary>
    public class frmMesurementWizzard : Form
    {
        /// <summary>
        /// Number of samples in one recording. Every conversion between interval and duration
        /// multiplies or divides by this.
        /// </summary>
        private int intMaxSampl = FrmMainMed.MAXSAMPLE;
        /// <summary>
        /// Recording duration shared by the interval, scroll and stop-picker handlers.
        /// countInterval reads it to derive intInterval and the duration label.
        /// dateStartPicker_ValueChanged does not update it.
        /// </summary>
        private TimeSpan timInterval;
        private DateTime datEndMin = DateTime.Now.AddSeconds(4095);
        /// <summary>
        /// Seconds between samples. Load sets it from the registry, countInterval recomputes it
        /// from timInterval, and it is the value cmdOk writes to the chip and to the Intervall
        /// registry key.
        /// </summary>
        private int intInterval;
        /// <summary>
        /// True while code is changing picker, scroll or interval values. Each handler that honours
        /// it returns at once when it is set, and clears it after its own update.
        /// </summary>
        private bool bPickerRunning;
        /// <summary>
        /// Sound types for the MessageBeep import below. The values match the Win32 MB_ constants
        /// of the same names.
        /// </summary>
        private const uint MB_BEEP = 0xFFFFFFFF;
        private const uint MB_ICONASTERISK = 0x00000040;
        private const uint MB_ICONEXCLAMATION = 0x00000030;
        private const uint MB_ICONHAND = 0x00000010;
        private const uint MB_ICONQUESTION = 0x00000020;
        private const uint MB_OK = 0x00000000;
        /// <summary>
        /// The chip passed to the constructor. Load reads its client, title and print fields, cmdOk
        /// writes every setting into it, and Messung hands it back to the caller.
        /// </summary>
        private FrmMainMed.Chip chpMessung;
        private HelpProvider hlpOpt;
        private TabPage tabDuration;
        private TabPage tabTrigger;
        private TabPage tabSynch;
        private TabPage tabName;
        private HScrollBar hScrMessabstand;
        private Label lblSec;
        private Label lblStartDate;
        private TextBox txtInterval;
        private Label lblMessabstand;
        private Label lblDurationMesurement;
        private Button cmdCancel;
        private Button cmdPrev;
        private Button cmdNext;
        private Label lblEndeMsg;
        private TabControl tabWizzard;
        internal TextBox txtClientNo;
        private Label lblClientNo;
        internal TextBox txtClientName;
        private Label lblClientName;
        internal CheckBox chkPrint;
        private Label lblDeltaTNow;
        internal CheckBox chkCyclic;
        private Label lblTimeSpanText;
        internal CheckBox chkSynch;
        private Label lblGradC1;
        internal TextBox txtStartTemp;
        private Label lblStartTemp;

        private Container components;
        private Button cmdOk;
        private Button cmdHilfe;

        /// <summary>
        /// Builds the four tabs (name, duration, sync, trigger) and the button row, takes texts,
        /// positions and help settings from the form's resources, and wires the handlers. The
        /// picker values set here are replaced in the constructor and again in Load. The scroll
        /// bar's range of 120 to 3000 is the bound that countInterval relies on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMesurementWizzard));
            this.tabWizzard = new System.Windows.Forms.TabControl();
            this.tabName = new System.Windows.Forms.TabPage();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.cboSelectMssg = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtClientNo = new System.Windows.Forms.TextBox();
            this.lblClientNo = new System.Windows.Forms.Label();
            this.txtClientName = new System.Windows.Forms.TextBox();
            this.lblClientName = new System.Windows.Forms.Label();
            this.richName = new System.Windows.Forms.RichTextBox();
            this.chkPrint = new System.Windows.Forms.CheckBox();
            this.richProtokoll = new System.Windows.Forms.RichTextBox();
            this.tabDuration = new System.Windows.Forms.TabPage();
            this.dateStopPicker = new DateTimeControl.Picker();
            this.dateStartPicker = new DateTimeControl.Picker();
            this.hScrMessabstand = new System.Windows.Forms.HScrollBar();
            this.lblSec = new System.Windows.Forms.Label();
            this.lblEndeMsg = new System.Windows.Forms.Label();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.txtInterval = new System.Windows.Forms.TextBox();
            this.lblMessabstand = new System.Windows.Forms.Label();
            this.lblDurationMesurement = new System.Windows.Forms.Label();
            this.richDauer = new System.Windows.Forms.RichTextBox();
            this.richDauerBar = new System.Windows.Forms.RichTextBox();
            this.tabSynch = new System.Windows.Forms.TabPage();
            this.richZyklisch = new System.Windows.Forms.RichTextBox();
            this.lblDeltaTNow = new System.Windows.Forms.Label();
            this.chkCyclic = new System.Windows.Forms.CheckBox();
            this.lblTimeSpanText = new System.Windows.Forms.Label();
            this.chkSynch = new System.Windows.Forms.CheckBox();
            this.richSynch = new System.Windows.Forms.RichTextBox();
            this.tabTrigger = new System.Windows.Forms.TabPage();
            this.txtStartTempCold = new System.Windows.Forms.TextBox();
            this.lblGradC2 = new System.Windows.Forms.Label();
            this.lblStartKleiner = new System.Windows.Forms.Label();
            this.richStartTempCold = new System.Windows.Forms.RichTextBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.lblGradC1 = new System.Windows.Forms.Label();
            this.txtStartTemp = new System.Windows.Forms.TextBox();
            this.lblStartTemp = new System.Windows.Forms.Label();
            this.richStartTEmp = new System.Windows.Forms.RichTextBox();
            this.hlpOpt = new System.Windows.Forms.HelpProvider();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdPrev = new System.Windows.Forms.Button();
            this.cmdNext = new System.Windows.Forms.Button();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdHilfe = new System.Windows.Forms.Button();
            this.tabWizzard.SuspendLayout();
            this.tabName.SuspendLayout();
            this.tabDuration.SuspendLayout();
            this.tabSynch.SuspendLayout();
            this.tabTrigger.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabWizzard
            // 
            this.tabWizzard.AccessibleDescription = null;
            this.tabWizzard.AccessibleName = null;
            resources.ApplyResources(this.tabWizzard, "tabWizzard");
            this.tabWizzard.BackgroundImage = null;
            this.tabWizzard.Controls.Add(this.tabName);
            this.tabWizzard.Controls.Add(this.tabDuration);
            this.tabWizzard.Controls.Add(this.tabSynch);
            this.tabWizzard.Controls.Add(this.tabTrigger);
            this.tabWizzard.Font = null;
            this.hlpOpt.SetHelpKeyword(this.tabWizzard, null);
            this.hlpOpt.SetHelpNavigator(this.tabWizzard, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tabWizzard.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.tabWizzard, null);
            this.tabWizzard.HotTrack = true;
            this.tabWizzard.Name = "tabWizzard";
            this.tabWizzard.SelectedIndex = 0;
            this.hlpOpt.SetShowHelp(this.tabWizzard, ((bool)(resources.GetObject("tabWizzard.ShowHelp"))));
            this.tabWizzard.SelectedIndexChanged += new System.EventHandler(tabWizzard_SelectedIndexChanged);
            // 
            // tabName
            // 
            this.tabName.AccessibleDescription = null;
            this.tabName.AccessibleName = null;
            resources.ApplyResources(this.tabName, "tabName");
            this.tabName.BackColor = System.Drawing.SystemColors.Control;
            this.tabName.BackgroundImage = null;
            this.tabName.Controls.Add(this.txtTitle);
            this.tabName.Controls.Add(this.lblTitle);
            this.tabName.Controls.Add(this.cboSelectMssg);
            this.tabName.Controls.Add(this.label1);
            this.tabName.Controls.Add(this.txtClientNo);
            this.tabName.Controls.Add(this.lblClientNo);
            this.tabName.Controls.Add(this.txtClientName);
            this.tabName.Controls.Add(this.lblClientName);
            this.tabName.Controls.Add(this.richName);
            this.tabName.Controls.Add(this.chkPrint);
            this.tabName.Controls.Add(this.richProtokoll);
            this.tabName.Font = null;
            this.hlpOpt.SetHelpKeyword(this.tabName, null);
            this.hlpOpt.SetHelpNavigator(this.tabName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tabName.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.tabName, null);
            this.tabName.Name = "tabName";
            this.hlpOpt.SetShowHelp(this.tabName, ((bool)(resources.GetObject("tabName.ShowHelp"))));
            // 
            // txtTitle
            // 
            this.txtTitle.AccessibleDescription = null;
            this.txtTitle.AccessibleName = null;
            resources.ApplyResources(this.txtTitle, "txtTitle");
            this.txtTitle.BackgroundImage = null;
            this.txtTitle.Font = null;
            this.hlpOpt.SetHelpKeyword(this.txtTitle, null);
            this.hlpOpt.SetHelpNavigator(this.txtTitle, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtTitle.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.txtTitle, null);
            this.txtTitle.Name = "txtTitle";
            this.hlpOpt.SetShowHelp(this.txtTitle, ((bool)(resources.GetObject("txtTitle.ShowHelp"))));
            // 
            // lblTitle
            // 
            this.lblTitle.AccessibleDescription = null;
            this.lblTitle.AccessibleName = null;
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.BackColor = System.Drawing.SystemColors.Control;
            this.lblTitle.Font = null;
            this.hlpOpt.SetHelpKeyword(this.lblTitle, null);
            this.hlpOpt.SetHelpNavigator(this.lblTitle, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblTitle.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.lblTitle, null);
            this.lblTitle.Name = "lblTitle";
            this.hlpOpt.SetShowHelp(this.lblTitle, ((bool)(resources.GetObject("lblTitle.ShowHelp"))));
            // 
            // cboSelectMssg
            // 
            this.cboSelectMssg.AccessibleDescription = null;
            this.cboSelectMssg.AccessibleName = null;
            resources.ApplyResources(this.cboSelectMssg, "cboSelectMssg");
            this.cboSelectMssg.BackgroundImage = null;
            this.cboSelectMssg.Font = null;
            this.hlpOpt.SetHelpKeyword(this.cboSelectMssg, null);
            this.hlpOpt.SetHelpNavigator(this.cboSelectMssg, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cboSelectMssg.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.cboSelectMssg, null);
            this.cboSelectMssg.Items.AddRange(new object[] {
            resources.GetString("cboSelectMssg.Items"),
            resources.GetString("cboSelectMssg.Items1")});
            this.cboSelectMssg.Name = "cboSelectMssg";
            this.hlpOpt.SetShowHelp(this.cboSelectMssg, ((bool)(resources.GetObject("cboSelectMssg.ShowHelp"))));
            this.cboSelectMssg.SelectedIndexChanged += new System.EventHandler(cboSelectMsg_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.hlpOpt.SetHelpKeyword(this.label1, null);
            this.hlpOpt.SetHelpNavigator(this.label1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label1.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.label1, null);
            this.label1.Name = "label1";
            this.hlpOpt.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            // 
            // txtClientNo
            // 
            this.txtClientNo.AccessibleDescription = null;
            this.txtClientNo.AccessibleName = null;
            resources.ApplyResources(this.txtClientNo, "txtClientNo");
            this.txtClientNo.BackgroundImage = null;
            this.txtClientNo.Font = null;
            this.hlpOpt.SetHelpKeyword(this.txtClientNo, null);
            this.hlpOpt.SetHelpNavigator(this.txtClientNo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtClientNo.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.txtClientNo, null);
            this.txtClientNo.Name = "txtClientNo";
            this.hlpOpt.SetShowHelp(this.txtClientNo, ((bool)(resources.GetObject("txtClientNo.ShowHelp"))));
            // 
            // lblClientNo
            // 
            this.lblClientNo.AccessibleDescription = null;
            this.lblClientNo.AccessibleName = null;
            resources.ApplyResources(this.lblClientNo, "lblClientNo");
            this.lblClientNo.BackColor = System.Drawing.SystemColors.Control;
            this.lblClientNo.Font = null;
            this.hlpOpt.SetHelpKeyword(this.lblClientNo, null);
            this.hlpOpt.SetHelpNavigator(this.lblClientNo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblClientNo.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.lblClientNo, null);
            this.lblClientNo.Name = "lblClientNo";
            this.hlpOpt.SetShowHelp(this.lblClientNo, ((bool)(resources.GetObject("lblClientNo.ShowHelp"))));
            // 
            // txtClientName
            // 
            this.txtClientName.AccessibleDescription = null;
            this.txtClientName.AccessibleName = null;
            resources.ApplyResources(this.txtClientName, "txtClientName");
            this.txtClientName.BackgroundImage = null;
            this.txtClientName.Font = null;
            this.hlpOpt.SetHelpKeyword(this.txtClientName, null);
            this.hlpOpt.SetHelpNavigator(this.txtClientName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtClientName.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.txtClientName, null);
            this.txtClientName.Name = "txtClientName";
            this.hlpOpt.SetShowHelp(this.txtClientName, ((bool)(resources.GetObject("txtClientName.ShowHelp"))));
            // 
            // lblClientName
            // 
            this.lblClientName.AccessibleDescription = null;
            this.lblClientName.AccessibleName = null;
            resources.ApplyResources(this.lblClientName, "lblClientName");
            this.lblClientName.BackColor = System.Drawing.SystemColors.Control;
            this.lblClientName.Font = null;
            this.hlpOpt.SetHelpKeyword(this.lblClientName, null);
            this.hlpOpt.SetHelpNavigator(this.lblClientName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblClientName.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.lblClientName, null);
            this.lblClientName.Name = "lblClientName";
            this.hlpOpt.SetShowHelp(this.lblClientName, ((bool)(resources.GetObject("lblClientName.ShowHelp"))));
            // 
            // richName
            // 
            this.richName.AccessibleDescription = null;
            this.richName.AccessibleName = null;
            resources.ApplyResources(this.richName, "richName");
            this.richName.BackColor = System.Drawing.SystemColors.Control;
            this.richName.BackgroundImage = null;
            this.richName.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.richName.Font = null;
            this.hlpOpt.SetHelpKeyword(this.richName, null);
            this.hlpOpt.SetHelpNavigator(this.richName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("richName.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.richName, null);
            this.richName.Name = "richName";
            this.richName.ReadOnly = true;
            this.hlpOpt.SetShowHelp(this.richName, ((bool)(resources.GetObject("richName.ShowHelp"))));
            // 
            // chkPrint
            // 
            this.chkPrint.AccessibleDescription = null;
            this.chkPrint.AccessibleName = null;
            resources.ApplyResources(this.chkPrint, "chkPrint");
            this.chkPrint.BackColor = System.Drawing.Color.Transparent;
            this.chkPrint.BackgroundImage = null;
            this.chkPrint.Font = null;
            this.hlpOpt.SetHelpKeyword(this.chkPrint, null);
            this.hlpOpt.SetHelpNavigator(this.chkPrint, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkPrint.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.chkPrint, null);
            this.chkPrint.Name = "chkPrint";
            this.hlpOpt.SetShowHelp(this.chkPrint, ((bool)(resources.GetObject("chkPrint.ShowHelp"))));
            this.chkPrint.UseVisualStyleBackColor = false;
            // 
            // richProtokoll
            // 
            this.richProtokoll.AccessibleDescription = null;
            this.richProtokoll.AccessibleName = null;
            resources.ApplyResources(this.richProtokoll, "richProtokoll");
            this.richProtokoll.BackColor = System.Drawing.SystemColors.Control;
            this.richProtokoll.BackgroundImage = null;
            this.richProtokoll.Font = null;
            this.hlpOpt.SetHelpKeyword(this.richProtokoll, null);
            this.hlpOpt.SetHelpNavigator(this.richProtokoll, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("richProtokoll.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.richProtokoll, null);
            this.richProtokoll.Name = "richProtokoll";
            this.hlpOpt.SetShowHelp(this.richProtokoll, ((bool)(resources.GetObject("richProtokoll.ShowHelp"))));
            // 
            // tabDuration
            // 
            this.tabDuration.AccessibleDescription = null;
            this.tabDuration.AccessibleName = null;
            resources.ApplyResources(this.tabDuration, "tabDuration");
            this.tabDuration.BackColor = System.Drawing.SystemColors.Control;
            this.tabDuration.BackgroundImage = null;
            this.tabDuration.Controls.Add(this.dateStopPicker);
            this.tabDuration.Controls.Add(this.dateStartPicker);
            this.tabDuration.Controls.Add(this.hScrMessabstand);
            this.tabDuration.Controls.Add(this.lblSec);
            this.tabDuration.Controls.Add(this.lblEndeMsg);
            this.tabDuration.Controls.Add(this.lblStartDate);
            this.tabDuration.Controls.Add(this.txtInterval);
            this.tabDuration.Controls.Add(this.lblMessabstand);
            this.tabDuration.Controls.Add(this.lblDurationMesurement);
            this.tabDuration.Controls.Add(this.richDauer);
            this.tabDuration.Controls.Add(this.richDauerBar);
            this.tabDuration.Font = null;
            this.hlpOpt.SetHelpKeyword(this.tabDuration, null);
            this.hlpOpt.SetHelpNavigator(this.tabDuration, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tabDuration.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.tabDuration, null);
            this.tabDuration.Name = "tabDuration";
            this.hlpOpt.SetShowHelp(this.tabDuration, ((bool)(resources.GetObject("tabDuration.ShowHelp"))));
            // 
            // dateStopPicker
            // 
            this.dateStopPicker.AccessibleDescription = null;
            this.dateStopPicker.AccessibleName = null;
            resources.ApplyResources(this.dateStopPicker, "dateStopPicker");
            this.dateStopPicker.BackColor = System.Drawing.SystemColors.Control;
            this.dateStopPicker.BackgroundImage = null;
            this.dateStopPicker.Font = null;
            this.hlpOpt.SetHelpKeyword(this.dateStopPicker, null);
            this.hlpOpt.SetHelpNavigator(this.dateStopPicker, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("dateStopPicker.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.dateStopPicker, null);
            this.dateStopPicker.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.dateStopPicker.MinDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dateStopPicker.Name = "dateStopPicker";
            this.hlpOpt.SetShowHelp(this.dateStopPicker, ((bool)(resources.GetObject("dateStopPicker.ShowHelp"))));
            this.dateStopPicker.Value = new System.DateTime(1753, 1, 1, 10, 38, 0, 0);
            this.dateStopPicker.ValueChanged += new DateTimeControl.Picker.ValueEventHandler(dateStopPicker_ValueChanged);
            // 
            // dateStartPicker
            // 
            this.dateStartPicker.AccessibleDescription = null;
            this.dateStartPicker.AccessibleName = null;
            resources.ApplyResources(this.dateStartPicker, "dateStartPicker");
            this.dateStartPicker.BackColor = System.Drawing.SystemColors.Control;
            this.dateStartPicker.BackgroundImage = null;
            this.dateStartPicker.Font = null;
            this.hlpOpt.SetHelpKeyword(this.dateStartPicker, null);
            this.hlpOpt.SetHelpNavigator(this.dateStartPicker, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("dateStartPicker.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.dateStartPicker, null);
            this.dateStartPicker.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.dateStartPicker.MinDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dateStartPicker.Name = "dateStartPicker";
            this.hlpOpt.SetShowHelp(this.dateStartPicker, ((bool)(resources.GetObject("dateStartPicker.ShowHelp"))));
            this.dateStartPicker.Value = new System.DateTime(1753, 1, 1, 10, 38, 0, 0);
            this.dateStartPicker.ValueChanged += new DateTimeControl.Picker.ValueEventHandler(dateStartPicker_ValueChanged);
            // 
            // hScrMessabstand
            // 
            this.hScrMessabstand.AccessibleDescription = null;
            this.hScrMessabstand.AccessibleName = null;
            resources.ApplyResources(this.hScrMessabstand, "hScrMessabstand");
            this.hScrMessabstand.BackgroundImage = null;
            this.hScrMessabstand.Font = null;
            this.hlpOpt.SetHelpKeyword(this.hScrMessabstand, null);
            this.hlpOpt.SetHelpNavigator(this.hScrMessabstand, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("hScrMessabstand.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.hScrMessabstand, null);
            this.hScrMessabstand.Maximum = 3000;
            this.hScrMessabstand.Minimum = 120;
            this.hScrMessabstand.Name = "hScrMessabstand";
            this.hlpOpt.SetShowHelp(this.hScrMessabstand, ((bool)(resources.GetObject("hScrMessabstand.ShowHelp"))));
            this.hScrMessabstand.Value = 120;
            this.hScrMessabstand.Scroll += new System.Windows.Forms.ScrollEventHandler(hScrollBar1_Scroll);
            // 
            // lblSec
            // 
            this.lblSec.AccessibleDescription = null;
            this.lblSec.AccessibleName = null;
            resources.ApplyResources(this.lblSec, "lblSec");
            this.lblSec.BackColor = System.Drawing.SystemColors.Control;
            this.lblSec.Font = null;
            this.hlpOpt.SetHelpKeyword(this.lblSec, null);
            this.hlpOpt.SetHelpNavigator(this.lblSec, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblSec.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.lblSec, null);
            this.lblSec.Name = "lblSec";
            this.hlpOpt.SetShowHelp(this.lblSec, ((bool)(resources.GetObject("lblSec.ShowHelp"))));
            // 
            // lblEndeMsg
            // 
            this.lblEndeMsg.AccessibleDescription = null;
            this.lblEndeMsg.AccessibleName = null;
            resources.ApplyResources(this.lblEndeMsg, "lblEndeMsg");
            this.lblEndeMsg.BackColor = System.Drawing.SystemColors.Control;
            this.lblEndeMsg.Font = null;
            this.hlpOpt.SetHelpKeyword(this.lblEndeMsg, null);
            this.hlpOpt.SetHelpNavigator(this.lblEndeMsg, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEndeMsg.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.lblEndeMsg, null);
            this.lblEndeMsg.Name = "lblEndeMsg";
            this.hlpOpt.SetShowHelp(this.lblEndeMsg, ((bool)(resources.GetObject("lblEndeMsg.ShowHelp"))));
            // 
            // lblStartDate
            // 
            this.lblStartDate.AccessibleDescription = null;
            this.lblStartDate.AccessibleName = null;
            resources.ApplyResources(this.lblStartDate, "lblStartDate");
            this.lblStartDate.BackColor = System.Drawing.SystemColors.Control;
            this.lblStartDate.Font = null;
            this.hlpOpt.SetHelpKeyword(this.lblStartDate, null);
            this.hlpOpt.SetHelpNavigator(this.lblStartDate, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblStartDate.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.lblStartDate, null);
            this.lblStartDate.Name = "lblStartDate";
            this.hlpOpt.SetShowHelp(this.lblStartDate, ((bool)(resources.GetObject("lblStartDate.ShowHelp"))));
            // 
            // txtInterval
            // 
            this.txtInterval.AccessibleDescription = null;
            this.txtInterval.AccessibleName = null;
            resources.ApplyResources(this.txtInterval, "txtInterval");
            this.txtInterval.BackgroundImage = null;
            this.txtInterval.Font = null;
            this.hlpOpt.SetHelpKeyword(this.txtInterval, null);
            this.hlpOpt.SetHelpNavigator(this.txtInterval, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtInterval.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.txtInterval, null);
            this.txtInterval.Name = "txtInterval";
            this.hlpOpt.SetShowHelp(this.txtInterval, ((bool)(resources.GetObject("txtInterval.ShowHelp"))));
            this.txtInterval.Leave += new System.EventHandler(txtInterval_Leave);
            this.txtInterval.Enter += new System.EventHandler(this.txtInterval_Leave);
            this.txtInterval.Validating += new System.ComponentModel.CancelEventHandler(this.txtInterval_Validating);
            // 
            // lblMessabstand
            // 
            this.lblMessabstand.AccessibleDescription = null;
            this.lblMessabstand.AccessibleName = null;
            resources.ApplyResources(this.lblMessabstand, "lblMessabstand");
            this.lblMessabstand.BackColor = System.Drawing.SystemColors.Control;
            this.lblMessabstand.Font = null;
            this.hlpOpt.SetHelpKeyword(this.lblMessabstand, null);
            this.hlpOpt.SetHelpNavigator(this.lblMessabstand, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblMessabstand.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.lblMessabstand, null);
            this.lblMessabstand.Name = "lblMessabstand";
            this.hlpOpt.SetShowHelp(this.lblMessabstand, ((bool)(resources.GetObject("lblMessabstand.ShowHelp"))));
            // 
            // lblDurationMesurement
            // 
            this.lblDurationMesurement.AccessibleDescription = null;
            this.lblDurationMesurement.AccessibleName = null;
            resources.ApplyResources(this.lblDurationMesurement, "lblDurationMesurement");
            this.lblDurationMesurement.BackColor = System.Drawing.SystemColors.Control;
            this.lblDurationMesurement.Font = null;
            this.hlpOpt.SetHelpKeyword(this.lblDurationMesurement, null);
            this.hlpOpt.SetHelpNavigator(this.lblDurationMesurement, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblDurationMesurement.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.lblDurationMesurement, null);
            this.lblDurationMesurement.Name = "lblDurationMesurement";
            this.hlpOpt.SetShowHelp(this.lblDurationMesurement, ((bool)(resources.GetObject("lblDurationMesurement.ShowHelp"))));
            // 
            // richDauer
            // 
            this.richDauer.AccessibleDescription = null;
            this.richDauer.AccessibleName = null;
            resources.ApplyResources(this.richDauer, "richDauer");
            this.richDauer.BackColor = System.Drawing.SystemColors.Control;
            this.richDauer.BackgroundImage = null;
            this.richDauer.Font = null;
            this.hlpOpt.SetHelpKeyword(this.richDauer, null);
            this.hlpOpt.SetHelpNavigator(this.richDauer, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("richDauer.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.richDauer, null);
            this.richDauer.Name = "richDauer";
            this.hlpOpt.SetShowHelp(this.richDauer, ((bool)(resources.GetObject("richDauer.ShowHelp"))));
            // 
            // richDauerBar
            // 
            this.richDauerBar.AccessibleDescription = null;
            this.richDauerBar.AccessibleName = null;
            resources.ApplyResources(this.richDauerBar, "richDauerBar");
            this.richDauerBar.BackColor = System.Drawing.SystemColors.Control;
            this.richDauerBar.BackgroundImage = null;
            this.richDauerBar.Font = null;
            this.hlpOpt.SetHelpKeyword(this.richDauerBar, null);
            this.hlpOpt.SetHelpNavigator(this.richDauerBar, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("richDauerBar.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.richDauerBar, null);
            this.richDauerBar.Name = "richDauerBar";
            this.hlpOpt.SetShowHelp(this.richDauerBar, ((bool)(resources.GetObject("richDauerBar.ShowHelp"))));
            // 
            // tabSynch
            // 
            this.tabSynch.AccessibleDescription = null;
            this.tabSynch.AccessibleName = null;
            resources.ApplyResources(this.tabSynch, "tabSynch");
            this.tabSynch.BackColor = System.Drawing.SystemColors.Control;
            this.tabSynch.BackgroundImage = null;
            this.tabSynch.Controls.Add(this.richZyklisch);
            this.tabSynch.Controls.Add(this.lblDeltaTNow);
            this.tabSynch.Controls.Add(this.chkCyclic);
            this.tabSynch.Controls.Add(this.lblTimeSpanText);
            this.tabSynch.Controls.Add(this.chkSynch);
            this.tabSynch.Controls.Add(this.richSynch);
            this.tabSynch.Font = null;
            this.hlpOpt.SetHelpKeyword(this.tabSynch, null);
            this.hlpOpt.SetHelpNavigator(this.tabSynch, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tabSynch.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.tabSynch, null);
            this.tabSynch.Name = "tabSynch";
            this.hlpOpt.SetShowHelp(this.tabSynch, ((bool)(resources.GetObject("tabSynch.ShowHelp"))));
            // 
            // richZyklisch
            // 
            this.richZyklisch.AccessibleDescription = null;
            this.richZyklisch.AccessibleName = null;
            resources.ApplyResources(this.richZyklisch, "richZyklisch");
            this.richZyklisch.BackColor = System.Drawing.SystemColors.Control;
            this.richZyklisch.BackgroundImage = null;
            this.richZyklisch.Font = null;
            this.hlpOpt.SetHelpKeyword(this.richZyklisch, null);
            this.hlpOpt.SetHelpNavigator(this.richZyklisch, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("richZyklisch.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.richZyklisch, null);
            this.richZyklisch.Name = "richZyklisch";
            this.richZyklisch.ReadOnly = true;
            this.hlpOpt.SetShowHelp(this.richZyklisch, ((bool)(resources.GetObject("richZyklisch.ShowHelp"))));
            // 
            // lblDeltaTNow
            // 
            this.lblDeltaTNow.AccessibleDescription = null;
            this.lblDeltaTNow.AccessibleName = null;
            resources.ApplyResources(this.lblDeltaTNow, "lblDeltaTNow");
            this.lblDeltaTNow.Font = null;
            this.hlpOpt.SetHelpKeyword(this.lblDeltaTNow, null);
            this.hlpOpt.SetHelpNavigator(this.lblDeltaTNow, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblDeltaTNow.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.lblDeltaTNow, null);
            this.lblDeltaTNow.Name = "lblDeltaTNow";
            this.hlpOpt.SetShowHelp(this.lblDeltaTNow, ((bool)(resources.GetObject("lblDeltaTNow.ShowHelp"))));
            // 
            // chkCyclic
            // 
            this.chkCyclic.AccessibleDescription = null;
            this.chkCyclic.AccessibleName = null;
            resources.ApplyResources(this.chkCyclic, "chkCyclic");
            this.chkCyclic.BackgroundImage = null;
            this.chkCyclic.Font = null;
            this.hlpOpt.SetHelpKeyword(this.chkCyclic, null);
            this.hlpOpt.SetHelpNavigator(this.chkCyclic, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkCyclic.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.chkCyclic, null);
            this.chkCyclic.Name = "chkCyclic";
            this.hlpOpt.SetShowHelp(this.chkCyclic, ((bool)(resources.GetObject("chkCyclic.ShowHelp"))));
            // 
            // lblTimeSpanText
            // 
            this.lblTimeSpanText.AccessibleDescription = null;
            this.lblTimeSpanText.AccessibleName = null;
            resources.ApplyResources(this.lblTimeSpanText, "lblTimeSpanText");
            this.lblTimeSpanText.Font = null;
            this.hlpOpt.SetHelpKeyword(this.lblTimeSpanText, null);
            this.hlpOpt.SetHelpNavigator(this.lblTimeSpanText, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblTimeSpanText.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.lblTimeSpanText, null);
            this.lblTimeSpanText.Name = "lblTimeSpanText";
            this.hlpOpt.SetShowHelp(this.lblTimeSpanText, ((bool)(resources.GetObject("lblTimeSpanText.ShowHelp"))));
            // 
            // chkSynch
            // 
            this.chkSynch.AccessibleDescription = null;
            this.chkSynch.AccessibleName = null;
            resources.ApplyResources(this.chkSynch, "chkSynch");
            this.chkSynch.BackgroundImage = null;
            this.chkSynch.Checked = true;
            this.chkSynch.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSynch.Font = null;
            this.hlpOpt.SetHelpKeyword(this.chkSynch, null);
            this.hlpOpt.SetHelpNavigator(this.chkSynch, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkSynch.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.chkSynch, null);
            this.chkSynch.Name = "chkSynch";
            this.hlpOpt.SetShowHelp(this.chkSynch, ((bool)(resources.GetObject("chkSynch.ShowHelp"))));
            // 
            // richSynch
            // 
            this.richSynch.AccessibleDescription = null;
            this.richSynch.AccessibleName = null;
            resources.ApplyResources(this.richSynch, "richSynch");
            this.richSynch.BackColor = System.Drawing.SystemColors.Control;
            this.richSynch.BackgroundImage = null;
            this.richSynch.Font = null;
            this.hlpOpt.SetHelpKeyword(this.richSynch, null);
            this.hlpOpt.SetHelpNavigator(this.richSynch, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("richSynch.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.richSynch, null);
            this.richSynch.Name = "richSynch";
            this.richSynch.ReadOnly = true;
            this.hlpOpt.SetShowHelp(this.richSynch, ((bool)(resources.GetObject("richSynch.ShowHelp"))));
            // 
            // tabTrigger
            // 
            this.tabTrigger.AccessibleDescription = null;
            this.tabTrigger.AccessibleName = null;
            resources.ApplyResources(this.tabTrigger, "tabTrigger");
            this.tabTrigger.BackColor = System.Drawing.SystemColors.Control;
            this.tabTrigger.BackgroundImage = null;
            this.tabTrigger.Controls.Add(this.txtStartTempCold);
            this.tabTrigger.Controls.Add(this.lblGradC2);
            this.tabTrigger.Controls.Add(this.lblStartKleiner);
            this.tabTrigger.Controls.Add(this.richStartTempCold);
            this.tabTrigger.Controls.Add(this.richTextBox1);
            this.tabTrigger.Controls.Add(this.lblGradC1);
            this.tabTrigger.Controls.Add(this.txtStartTemp);
            this.tabTrigger.Controls.Add(this.lblStartTemp);
            this.tabTrigger.Controls.Add(this.richStartTEmp);
            this.tabTrigger.Font = null;
            this.hlpOpt.SetHelpKeyword(this.tabTrigger, null);
            this.hlpOpt.SetHelpNavigator(this.tabTrigger, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tabTrigger.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.tabTrigger, null);
            this.tabTrigger.Name = "tabTrigger";
            this.hlpOpt.SetShowHelp(this.tabTrigger, ((bool)(resources.GetObject("tabTrigger.ShowHelp"))));
            // 
            // txtStartTempCold
            // 
            this.txtStartTempCold.AccessibleDescription = null;
            this.txtStartTempCold.AccessibleName = null;
            resources.ApplyResources(this.txtStartTempCold, "txtStartTempCold");
            this.txtStartTempCold.BackColor = System.Drawing.Color.Azure;
            this.txtStartTempCold.BackgroundImage = null;
            this.txtStartTempCold.Font = null;
            this.txtStartTempCold.ForeColor = System.Drawing.SystemColors.Desktop;
            this.hlpOpt.SetHelpKeyword(this.txtStartTempCold, null);
            this.hlpOpt.SetHelpNavigator(this.txtStartTempCold, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtStartTempCold.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.txtStartTempCold, null);
            this.txtStartTempCold.Name = "txtStartTempCold";
            this.hlpOpt.SetShowHelp(this.txtStartTempCold, ((bool)(resources.GetObject("txtStartTempCold.ShowHelp"))));
            // 
            // lblGradC2
            // 
            this.lblGradC2.AccessibleDescription = null;
            this.lblGradC2.AccessibleName = null;
            resources.ApplyResources(this.lblGradC2, "lblGradC2");
            this.lblGradC2.Font = null;
            this.hlpOpt.SetHelpKeyword(this.lblGradC2, null);
            this.hlpOpt.SetHelpNavigator(this.lblGradC2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblGradC2.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.lblGradC2, null);
            this.lblGradC2.Name = "lblGradC2";
            this.hlpOpt.SetShowHelp(this.lblGradC2, ((bool)(resources.GetObject("lblGradC2.ShowHelp"))));
            // 
            // lblStartKleiner
            // 
            this.lblStartKleiner.AccessibleDescription = null;
            this.lblStartKleiner.AccessibleName = null;
            resources.ApplyResources(this.lblStartKleiner, "lblStartKleiner");
            this.lblStartKleiner.Font = null;
            this.hlpOpt.SetHelpKeyword(this.lblStartKleiner, null);
            this.hlpOpt.SetHelpNavigator(this.lblStartKleiner, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblStartKleiner.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.lblStartKleiner, null);
            this.lblStartKleiner.Name = "lblStartKleiner";
            this.hlpOpt.SetShowHelp(this.lblStartKleiner, ((bool)(resources.GetObject("lblStartKleiner.ShowHelp"))));
            // 
            // richStartTempCold
            // 
            this.richStartTempCold.AccessibleDescription = null;
            this.richStartTempCold.AccessibleName = null;
            resources.ApplyResources(this.richStartTempCold, "richStartTempCold");
            this.richStartTempCold.BackColor = System.Drawing.SystemColors.Control;
            this.richStartTempCold.BackgroundImage = null;
            this.richStartTempCold.Font = null;
            this.hlpOpt.SetHelpKeyword(this.richStartTempCold, null);
            this.hlpOpt.SetHelpNavigator(this.richStartTempCold, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("richStartTempCold.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.richStartTempCold, null);
            this.richStartTempCold.Name = "richStartTempCold";
            this.hlpOpt.SetShowHelp(this.richStartTempCold, ((bool)(resources.GetObject("richStartTempCold.ShowHelp"))));
            // 
            // richTextBox1
            // 
            this.richTextBox1.AccessibleDescription = null;
            this.richTextBox1.AccessibleName = null;
            resources.ApplyResources(this.richTextBox1, "richTextBox1");
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox1.BackgroundImage = null;
            this.richTextBox1.Font = null;
            this.hlpOpt.SetHelpKeyword(this.richTextBox1, null);
            this.hlpOpt.SetHelpNavigator(this.richTextBox1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("richTextBox1.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.richTextBox1, null);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.hlpOpt.SetShowHelp(this.richTextBox1, ((bool)(resources.GetObject("richTextBox1.ShowHelp"))));
            // 
            // lblGradC1
            // 
            this.lblGradC1.AccessibleDescription = null;
            this.lblGradC1.AccessibleName = null;
            resources.ApplyResources(this.lblGradC1, "lblGradC1");
            this.lblGradC1.Font = null;
            this.hlpOpt.SetHelpKeyword(this.lblGradC1, null);
            this.hlpOpt.SetHelpNavigator(this.lblGradC1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblGradC1.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.lblGradC1, null);
            this.lblGradC1.Name = "lblGradC1";
            this.hlpOpt.SetShowHelp(this.lblGradC1, ((bool)(resources.GetObject("lblGradC1.ShowHelp"))));
            // 
            // txtStartTemp
            // 
            this.txtStartTemp.AccessibleDescription = null;
            this.txtStartTemp.AccessibleName = null;
            resources.ApplyResources(this.txtStartTemp, "txtStartTemp");
            this.txtStartTemp.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtStartTemp.BackgroundImage = null;
            this.txtStartTemp.Font = null;
            this.txtStartTemp.ForeColor = System.Drawing.Color.Firebrick;
            this.hlpOpt.SetHelpKeyword(this.txtStartTemp, null);
            this.hlpOpt.SetHelpNavigator(this.txtStartTemp, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtStartTemp.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.txtStartTemp, null);
            this.txtStartTemp.Name = "txtStartTemp";
            this.hlpOpt.SetShowHelp(this.txtStartTemp, ((bool)(resources.GetObject("txtStartTemp.ShowHelp"))));
            this.txtStartTemp.Validated += new System.EventHandler(txtStartTemp_Validated);
            // 
            // lblStartTemp
            // 
            this.lblStartTemp.AccessibleDescription = null;
            this.lblStartTemp.AccessibleName = null;
            resources.ApplyResources(this.lblStartTemp, "lblStartTemp");
            this.lblStartTemp.Font = null;
            this.hlpOpt.SetHelpKeyword(this.lblStartTemp, null);
            this.hlpOpt.SetHelpNavigator(this.lblStartTemp, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblStartTemp.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.lblStartTemp, null);
            this.lblStartTemp.Name = "lblStartTemp";
            this.hlpOpt.SetShowHelp(this.lblStartTemp, ((bool)(resources.GetObject("lblStartTemp.ShowHelp"))));
            // 
            // richStartTEmp
            // 
            this.richStartTEmp.AccessibleDescription = null;
            this.richStartTEmp.AccessibleName = null;
            resources.ApplyResources(this.richStartTEmp, "richStartTEmp");
            this.richStartTEmp.BackColor = System.Drawing.SystemColors.Control;
            this.richStartTEmp.BackgroundImage = null;
            this.richStartTEmp.Font = null;
            this.hlpOpt.SetHelpKeyword(this.richStartTEmp, null);
            this.hlpOpt.SetHelpNavigator(this.richStartTEmp, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("richStartTEmp.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.richStartTEmp, null);
            this.richStartTEmp.Name = "richStartTEmp";
            this.hlpOpt.SetShowHelp(this.richStartTEmp, ((bool)(resources.GetObject("richStartTEmp.ShowHelp"))));
            // 
            // hlpOpt
            // 
            this.hlpOpt.HelpNamespace = "TalvoVik.chm";
            // 
            // cmdCancel
            // 
            this.cmdCancel.AccessibleDescription = null;
            this.cmdCancel.AccessibleName = null;
            resources.ApplyResources(this.cmdCancel, "cmdCancel");
            this.cmdCancel.BackgroundImage = null;
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.hlpOpt.SetHelpKeyword(this.cmdCancel, null);
            this.hlpOpt.SetHelpNavigator(this.cmdCancel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmdCancel.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.cmdCancel, null);
            this.cmdCancel.Name = "cmdCancel";
            this.hlpOpt.SetShowHelp(this.cmdCancel, ((bool)(resources.GetObject("cmdCancel.ShowHelp"))));
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdPrev
            // 
            this.cmdPrev.AccessibleDescription = null;
            this.cmdPrev.AccessibleName = null;
            resources.ApplyResources(this.cmdPrev, "cmdPrev");
            this.cmdPrev.BackgroundImage = null;
            this.hlpOpt.SetHelpKeyword(this.cmdPrev, null);
            this.hlpOpt.SetHelpNavigator(this.cmdPrev, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmdPrev.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.cmdPrev, null);
            this.cmdPrev.Name = "cmdPrev";
            this.hlpOpt.SetShowHelp(this.cmdPrev, ((bool)(resources.GetObject("cmdPrev.ShowHelp"))));
            this.cmdPrev.Click += new System.EventHandler(this.cmdPrev_Click);
            // 
            // cmdNext
            // 
            this.cmdNext.AccessibleDescription = null;
            this.cmdNext.AccessibleName = null;
            resources.ApplyResources(this.cmdNext, "cmdNext");
            this.cmdNext.BackgroundImage = null;
            this.hlpOpt.SetHelpKeyword(this.cmdNext, null);
            this.hlpOpt.SetHelpNavigator(this.cmdNext, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmdNext.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.cmdNext, null);
            this.cmdNext.Name = "cmdNext";
            this.hlpOpt.SetShowHelp(this.cmdNext, ((bool)(resources.GetObject("cmdNext.ShowHelp"))));
            this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
            // 
            // cmdOk
            // 
            this.cmdOk.AccessibleDescription = null;
            this.cmdOk.AccessibleName = null;
            resources.ApplyResources(this.cmdOk, "cmdOk");
            this.cmdOk.BackgroundImage = null;
            this.hlpOpt.SetHelpKeyword(this.cmdOk, null);
            this.hlpOpt.SetHelpNavigator(this.cmdOk, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmdOk.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.cmdOk, null);
            this.cmdOk.Name = "cmdOk";
            this.hlpOpt.SetShowHelp(this.cmdOk, ((bool)(resources.GetObject("cmdOk.ShowHelp"))));
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdHilfe
            // 
            this.cmdHilfe.AccessibleDescription = null;
            this.cmdHilfe.AccessibleName = null;
            resources.ApplyResources(this.cmdHilfe, "cmdHilfe");
            this.cmdHilfe.BackgroundImage = null;
            this.cmdHilfe.Font = null;
            this.hlpOpt.SetHelpKeyword(this.cmdHilfe, null);
            this.hlpOpt.SetHelpNavigator(this.cmdHilfe, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmdHilfe.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this.cmdHilfe, null);
            this.cmdHilfe.Name = "cmdHilfe";
            this.hlpOpt.SetShowHelp(this.cmdHilfe, ((bool)(resources.GetObject("cmdHilfe.ShowHelp"))));
            this.cmdHilfe.Click += new System.EventHandler(this.cmdHilfe_Click);
            // 
            // frmMesurementWizzard
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = null;
            this.CancelButton = this.cmdCancel;
            this.ControlBox = false;
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.cmdNext);
            this.Controls.Add(this.cmdPrev);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdHilfe);
            this.Controls.Add(this.tabWizzard);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.HelpButton = true;
            this.hlpOpt.SetHelpKeyword(this, null);
            this.hlpOpt.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.hlpOpt.SetHelpString(this, null);
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMesurementWizzard";
            this.hlpOpt.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmMesurementWizzard_Load);
            this.tabWizzard.ResumeLayout(false);
            this.tabName.ResumeLayout(false);
            this.tabName.PerformLayout();
            this.tabDuration.ResumeLayout(false);
            this.tabDuration.PerformLayout();
            this.tabSynch.ResumeLayout(false);
            this.tabTrigger.ResumeLayout(false);
            this.tabTrigger.PerformLayout();
            this.ResumeLayout(false);

        }

        private RichTextBox richProtokoll;
        private RichTextBox richName;
        private RichTextBox richDauer;
        private RichTextBox richDauerBar;
        private RichTextBox richSynch;
        private RichTextBox richZyklisch;
        private RichTextBox richTextBox1;
        private RichTextBox richStartTEmp;
        /// <summary>
        /// Preset selector on the first tab. Choosing any entry closes the wizard through
        /// cboSelectMsg_SelectedIndexChanged.
        /// </summary>
        private ComboBox cboSelectMssg;
        private DateTimeControl.Picker dateStartPicker;
        private DateTimeControl.Picker dateStopPicker;
        internal TextBox txtStartTempCold;
        private Label lblGradC2;
        private Label lblStartKleiner;
        private RichTextBox richStartTempCold;
        internal TextBox txtTitle;
        private Label lblTitle;
        private Label label1;

        /// <summary>
        /// Win32 MessageBeep plays the system sound for the given type and returns false if it
        /// cannot.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern bool MessageBeep(uint Typ);

        public frmMesurementWizzard(FrmMainMed.Chip chpMessungen)
        {
            try
            {
                InitializeComponent();
                chpMessung = chpMessungen;
                // Load sets both pickers again while the guard is held, so these values are only a
                // starting point.
                dateStartPicker.Value = DateTime.Now;
                dateStopPicker.Value = DateTime.Now;
                this.cboSelectMssg.Items.Clear();
                // The designer's resource items are replaced by localized names for the two
                // presets. Index 0 and 1 here are what the selection handler maps to Retry and
                // Abort.
                this.cboSelectMssg.Items.AddRange(new object[] { RM.Msg("SAMPLESETTING_ROUTINE"), RM.Msg("SAMPLESETTING_FAST") });

                // As long as this prompt differs from both item texts, no entry becomes selected,
                // so the close-on-select handler does not run while the form is being built.
                this.cboSelectMssg.Text = RM.Msg("SAMPLESETTING_WIZZARD");

                // Cold-start trigger fields show only when AppType is not "Med". Load sets them
                // again from the AppTyp registry value.
                txtStartTempCold.Visible = (AppType.Type != "Med") ? true : false;
                lblGradC2.Visible = txtStartTempCold.Visible;
                lblStartKleiner.Visible = txtStartTempCold.Visible;
            }
            catch (Exception ex)
            {
                // The exception goes to DebugHandler.Write, and its result is the argument of the
                // localized error text. Construction stops at the failing step without rethrowing,
                // so the form can still open partly set up.
                MessageBox.Show(RM.Msg("Error", DebugHandler.Write(ex)), " TalvoVik Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Bereinigung der verwendeten Ressourcen.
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

        private void frmMesurementWizzard_Load(object sender, EventArgs e)
        {
            try
            {
                // The stored text is compared in lower case, so "True" and "true" both check the
                // box. A missing key defaults to checked.
                chkPrint.Checked = (Reg.GetValue(@"PrintProtokoll", "true").ToString().ToLower() == "true") ? true : false;

                // The unboxing cast works only if the stored value is an int. Any other stored
                // type throws, and the rest of Load is skipped through the catch below.
                int intTmp = (int)Reg.GetValue(@"Intervall", 120);
                // A stored interval below 1 is raised to 1 for the text box. The scroll bar below
                // still uses at least 120.
                intTmp = (intTmp < 1) ? 1 : intTmp;
                txtInterval.Text = intTmp.ToString();
                intInterval = intTmp;
                // Hold the guard while the pickers are set up, so their ValueChanged handlers do
                // not recompute the interval from half-set dates.
                bPickerRunning = true;
                dateStartPicker.Value = DateTime.Now;
                // The start cannot be moved before the moment the wizard loaded.
                dateStartPicker.MinDate = dateStartPicker.Value;
                // Stop = start + 4096 samples * interval. With the default 120 s that is 491520 s
                // ahead.
                dateStopPicker.Value = DateTime.Now.AddSeconds(intMaxSampl * intTmp);
                // Earliest selectable stop is 4096 s ahead, one second per sample.
                dateStopPicker.MinDate = DateTime.Now.AddSeconds(intMaxSampl);
                bPickerRunning = false;

                txtClientName.Text = chpMessung.sClientName;
                txtClientNo.Text = chpMessung.sClientNo;
                txtTitle.Text = chpMessung.sTitle;

                // A missing AppTyp key counts as "Med", which hides the cold-start trigger fields
                // set visible or hidden in the constructor.
                bool bMed = ((Reg.GetValue(@"AppTyp", "Med").ToString() == "Med") ? true : false);
                richStartTempCold.Visible = !bMed;
                lblStartKleiner.Visible = !bMed;
                txtStartTempCold.Visible = !bMed;

                // A span of exactly 100 days, or Med mode, hides the clock-sync controls and
                // forces sync on.
                if (FrmMainMed.spnDeltaTNow.TotalDays == 100 | bMed == true) // reguläre MMT, kein Auslesen des Logs
                {
                    richSynch.Visible = false;
                    lblDeltaTNow.Visible = false;
                    chkSynch.Visible = false;
                    lblTimeSpanText.Visible = false;
                    chkSynch.Checked = true;
                }
                else
                {
                    // Shows the whole seconds of the span. The fractional part is cut off by the
                    // int cast.
                    lblDeltaTNow.Text = ((int)FrmMainMed.spnDeltaTNow.TotalSeconds).ToString() + " s";
                }

                // Missing keys give empty text, which txtStartTemp_Validated accepts unchanged.
                txtStartTemp.Text = Reg.GetValue(@"StartTemp", "").ToString();
                txtStartTempCold.Text = Reg.GetValue(@"StartTempCold", "").ToString();

                // Intervall setzen
                if (intTmp > hScrMessabstand.Maximum)
                {
                    hScrMessabstand.Value = hScrMessabstand.Maximum;
                }
                else
                {
                    // Stored intervals from 1 to 119 still show in the text box as typed, while
                    // the scroll bar sits at its minimum of 120. Example: a stored 60 shows "60"
                    // and scroll value 120.
                    hScrMessabstand.Value = Math.Max(120, intTmp);
                }
                txtClientName.Text = chpMessung.sClientName;
                txtClientNo.Text = chpMessung.sClientNo;
                // The chip's bPrint overrides the PrintProtokoll registry value read at the start
                // of Load.
                chkPrint.Checked = chpMessung.bPrint;
                // The string cast needs the value stored as text. Only the exact lower-case
                // "true", which cmdOk writes, checks the box.
                chkCyclic.Checked = ((string)Reg.GetValue(@"Cyclic", "false") == "true");
            }
            catch (Exception ex)
            {
                MessageBox.Show(RM.Msg("Error", DebugHandler.Write(ex)), " TalvoVik Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        private void cmdNext_Click(object sender, EventArgs e)
        {
            WizzardIndex(1);
        }

        private void cmdPrev_Click(object sender, EventArgs e)
        {
            WizzardIndex(-1);
        }

        /// <summary>
        /// inc is +1 for Next, -1 for Prev and 0 for a refresh after a tab click. The switch shows
        /// Prev and Next according to the tab index reached.
        /// </summary>
        private void WizzardIndex(int inc)
        {
            try
            {
                // SelectedIndexChanged fires on this assignment and calls WizzardIndex(0) again.
                // That call only refreshes the buttons for the same index.
                tabWizzard.SelectedIndex = tabWizzard.SelectedIndex + inc;

                switch (tabWizzard.SelectedIndex)
                {
                    // The first tab has no page before it, so Prev is hidden.
                    case 0:
                        cmdPrev.Visible = false;
                        cmdNext.Visible = true;
                        break;
                    // Index 3 is the last of the four tabs. Hiding Next there keeps the index from
                    // moving past the end.
                    case 3:
                        cmdNext.Visible = false;
                        cmdPrev.Visible = true;
                        break;
                    default:
                        cmdNext.Visible = true;
                        cmdPrev.Visible = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(RM.Msg("Error", DebugHandler.Write(ex)), " TalvoVik Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The caller reads this after the dialog closes. Its fields carry the wizard's values only
        /// when cmdOk ran, so DialogResult decides whether they are meant to be used.
        /// </summary>
        public FrmMainMed.Chip Messung
        {
            get { return chpMessung; }
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            try
            {
                chpMessung.bSynch = chkSynch.Checked;
                // Only the start and the interval go to the chip. The stop date is not stored,
                // since the duration follows from 4096 samples times the interval.
                chpMessung.datStart = dateStartPicker.Value;
                // When focus moves from the interval box to this button, the box's Leave handler
                // runs first and updates intInterval through countInterval.
                chpMessung.intInterval = intInterval;
                chpMessung.bCyclic = chkCyclic.Checked;
                chpMessung.sStartTemp = txtStartTemp.Text;
                chpMessung.sStartTempCold = txtStartTempCold.Text;
                chpMessung.sClientName = txtClientName.Text;
                chpMessung.sClientNo = txtClientNo.Text;
                chpMessung.bPrint = chkPrint.Checked;
                chpMessung.sTitle = txtTitle.Text;

                // Closing the modal form follows from setting DialogResult. OK or Cancel here
                // becomes the dialog's answer. The chip fields above are already written either
                // way, so the caller must check DialogResult.
                DialogResult = MessageBox.Show(RM.Msg("ProgramingOverwrite"), "TalvoVik: Confirmation",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);


                // Registry values are stored whichever button the user picks.
                Reg.SetValue(@"PrintProtokoll", chkPrint.Checked.ToString().ToLower());
                Reg.SetValue(@"StartTemp", txtStartTemp.Text);
                Reg.SetValue(@"StartTempCold", txtStartTempCold.Text);
                Reg.SetValue(@"Intervall", intInterval);
                // Marks the wizard as the last start path, while the preset handler writes the
                // preset names into the same key.
                Reg.SetValue(@"StartMessung", "Wizzard");
                Reg.SetValue(@"Cyclic", chkCyclic.Checked.ToString().ToLower());

            }
            catch (Exception ex)
            {
                MessageBox.Show(RM.Msg("Error", DebugHandler.Write(ex)), " TalvoVik Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // The button's DialogResult is already Cancel from the designer, and it is also the
            // form's CancelButton, so Escape ends up here too.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void cboSelectMsg_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                switch (this.cboSelectMssg.SelectedIndex)
                {
                    case 0:
                        // The preset choice is stored before the form closes, whichever dialog the
                        // caller opens next.
                        Reg.SetValue(@"StartMessung", "SAMPLESETTING_ROUTINE");
                        // Retry and Abort tell the caller which preset dialog to open instead. Any
                        // other index still closes the form without changing DialogResult.
                        DialogResult = DialogResult.Retry;
                        break;
                    case 1:
                        Reg.SetValue(@"StartMessung", "SAMPLESETTING_FAST");
                        DialogResult = DialogResult.Abort;
                        break;
                }
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(RM.Msg("Error", DebugHandler.Write(ex)), " TalvoVik Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        private void cmdHilfe_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the named topic inside the help file set as hlpOpt.HelpNamespace.
                Help.ShowHelp(this, hlpOpt.HelpNamespace,
                    "Programmierung_einer_neuen_Messung.htm");
            }
            catch (Exception ex)
            {
                MessageBox.Show(RM.Msg("Error", DebugHandler.Write(ex)), " TalvoVik Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Static and taking its box from sender, so it works for any TextBox it is attached to. In
        /// this form it is wired to txtStartTemp's Validated event.
        /// </summary>
        internal static void txtStartTemp_Validated(object sender, EventArgs e)
        {
            TextBox o = (TextBox)sender;
            try
            {
                // Empty text is accepted unchanged.
                if (o.Text == "")
                {
                    return;
                }
                // Parsing and writing back normalises the text to the current culture's number
                // format.
                double val = double.Parse(o.Text);
                // Example: where the culture uses a point as decimal separator, "20.50" is written
                // back as "20.5".
                o.Text = val.ToString();
                // Trigger temperature must lie between -40 and 85 °C. Out-of-range or unparsable
                // text shows a warning and returns focus, but the text is kept.
                if (val > 85 | val < -40)
                {
                    MessageBox.Show(RM.Msg("ProgramingInputTempOutOfRange", o.Text), "TalvoVik Eingabe-Fehler Auslöse-Temperatur", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    o.Focus();
                }
            }
            catch
            {
                MessageBox.Show(RM.Msg("ProgramingInputTempError", o.Text), "TalvoVik Eingabe-Fehler Auslöse-Temperatur", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                o.Focus();
            }
        }

        private void tabWizzard_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps Prev/Next visibility in step when the user clicks a tab header directly.
            WizzardIndex(0);
        }

        /// <summary>
        /// Also wired to Enter, so the stop date is recomputed both on entering and on leaving the
        /// box.
        /// </summary>
        private void txtInterval_Leave(object sender, EventArgs e)
        {
            // Guard shared by the picker, scroll and interval handlers. Setting
            // dateStopPicker.Value raises dateStopPicker_ValueChanged, which would otherwise
            // recompute and set it again in a loop.
            if (bPickerRunning) { return; } else { bPickerRunning = true; }
            try
            {
                // Duration = 4096 * interval in seconds. Text that does not parse shows a message
                // and leaves the stop date unchanged.
                timInterval = new TimeSpan(0, 0, 0, (intMaxSampl * int.Parse(txtInterval.Text)));
            }
            catch (Exception ex)
            {
                MessageBox.Show(RM.Msg("PrograminIntervalError"), "TalvoVik Input Error");
                DebugHandler.Write(DateTime.Now.ToString() + "\ttxtInterval_Leave: " + ex.Message, ex);
                bPickerRunning = false;
                return;
            }
            // The stop date becomes start plus duration. The stop picker's ValueChanged returns at
            // the guard, so its 120-seconds-per-sample floor is not applied here. countInterval
            // then derives intInterval from timInterval and raises anything below 120.
            dateStopPicker.Value = dateStartPicker.Value.Add(timInterval);
            countInterval();
            bPickerRunning = false;
        }

        private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                if (bPickerRunning) { return; }
                else { bPickerRunning = true; }
                // e.NewValue is the interval in seconds. Example: 300 gives 4096 * 300 = 1228800
                // s, which is 14 days 5 h 20 min, and countInterval gets back exactly 300 for the
                // text box.
                timInterval = new TimeSpan(0, 0, 0, (intMaxSampl * e.NewValue));
                dateStopPicker.Value = dateStartPicker.Value.Add(timInterval);
                countInterval();
                bPickerRunning = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(RM.Msg("Error", DebugHandler.Write(ex)), " TalvoVik Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        private void dateStartPicker_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (bPickerRunning) { return; }
                else { bPickerRunning = true; }
                // Moving the start keeps the current interval and shifts the stop date by the same
                // amount.
                dateStopPicker.Value = dateStartPicker.Value.AddSeconds(intInterval * intMaxSampl);
                bPickerRunning = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(RM.Msg("Error", DebugHandler.Write(ex)), " TalvoVik Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        private void dateStopPicker_ValueChanged(object sender, EventArgs e)
        {
            if (bPickerRunning) { return; } else { bPickerRunning = true; }
            // A stop date before the start gives a negative span, which the floor below raises to
            // the minimum duration.
            timInterval = dateStopPicker.Value.Subtract(dateStartPicker.Value);
            int alteLaenge = (int)timInterval.TotalSeconds;
            // Duration never falls below 120 s per sample. That is 120 * 4096 = 491520 s, about 5
            // days 16 h 32 min, so an earlier stop date snaps forward.
            alteLaenge = Math.Max(alteLaenge, (120 * intMaxSampl));
            timInterval = new TimeSpan(0, 0, 0, alteLaenge);
            dateStopPicker.Value = dateStartPicker.Value.Add(timInterval);
            countInterval();
            bPickerRunning = false;
        }

        private void countInterval()
        {
            try
            {
                // Integer division truncates, then the result is held at 120 s or more. Example: a
                // 10-day span is 864000 s, and 864000 / 4096 = 210 s.
                intInterval = ((int)timInterval.TotalSeconds) / intMaxSampl;
                intInterval = Math.Max(intInterval, 120);
                txtInterval.Text = intInterval.ToString();

                // chkCyclic is read when this runs, so the label wording only changes on the next
                // interval or date change.
                if (chkCyclic.Checked)
                {
                    lblDurationMesurement.Text = "Messung wird überschrieben nach " +
                                                 timInterval.Days + " Tag(en) " + timInterval.Hours + " Std. " +
                                                 timInterval.Minutes +
                                                 " Min.";
                }
                else
                {
                    lblDurationMesurement.Text = "Messdauer " +
                                                 timInterval.Days + " Tag(e) " + timInterval.Hours + " Std. " +
                                                 timInterval.Minutes +
                                                 " Min.";
                }
                try
                {
                    // ScrollBar.Value throws when outside Minimum..Maximum (120..3000). An
                    // interval above 3000 s is caught below and pinned to the maximum. Setting
                    // Value from code does not raise Scroll.
                    hScrMessabstand.Value = intInterval;
                }
                catch
                {
                    hScrMessabstand.Value = hScrMessabstand.Maximum;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(RM.Msg("Error", DebugHandler.Write(ex)), " TalvoVik Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        private bool bValidateting;

        private void txtInterval_Validating(object sender, CancelEventArgs e)
        {
            // Guards against re-entry while this handler shows its message box or changes the
            // text.
            if (bValidateting) { return; } else { bValidateting = true; }
            int i;
            if (!int.TryParse(txtInterval.Text, out i)) { MessageBox.Show(RM.Msg("InputFormatError"), " TalvoVik Error-Intervall", MessageBoxButtons.OK); }
            // TryParse leaves i at 0 on failure, so non-numeric text also ends up as "120", which
            // Leave then applies to the interval and stop date. e.Cancel is never set, so focus can
            // always leave the box.
            if (i < 120) { txtInterval.Text = "120"; txtInterval_Leave(sender, e); }
            bValidateting = false;
        }
    }
}
