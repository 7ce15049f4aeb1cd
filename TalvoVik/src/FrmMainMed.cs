/*
 * This is the main form of the TalvoVik program. It holds constants for sample limits, stop modes,
 * data-array column indices and sample-setting keys, plus the fields behind the chart, the
 * selection ranges, child forms, menus, toolbar and status bar. Dispose is the only method here.
 * It checks IsDirty first; if that does not cancel, it writes view, stop, notes, diagram-limit and
 * window settings through Reg before the components and base form are released. The bDispose flag
 * makes these writes happen at most once, even though Dispose can be called again, while
 * bNoDispose suppresses only the window geometry part.
 */
using System;
using Dundas.Charting.WinControl;
using System.Windows.Forms;

namespace TalvoVik
{
    public partial class FrmMainMed : System.Windows.Forms.Form
    {

        //*** start betwee ***
        //Dieser Bereich muss auf neue Messgrössen angepasst sein

        internal const string LinkHomePage = "http://www.devicevendor.example";

        internal const string LinkMail = "mailto:support@devicevendor.example";

 
        //Max wert array
        internal const int MAXSAMPLE = 4096;
        //**Achtung wird von Ereignisvorlage als Eigenschaft benutzt!
        internal const string OTHER = "______________(Neuer Eintrag)";
        internal const string TEMPLATEEDIT = "Ereignis-Vorlage bearbeiten";
        /// <summary>
        /// STOP_MISSION, STOP_MISSION_IF_SAMPLES and NO_STOP hold the distinct values 1, 2 and 3,
        /// so any one mode can be told apart from the others by equality.
        /// </summary>
        internal const int STOP_MISSION = 1;
        internal const int STOP_MISSION_IF_SAMPLES = 2;
        internal const int NO_STOP = 3;

        //die spalten konstanten des daten datenarrys für diese grösse anpassen, 
        //und änderung in sub GetTemp umsetzen
        private const int TIME = 0;
        private const int TEMP = 1;
        private const int EVENT = 2;

        //*** stop between ***


        //Versionsunabhängige Konstanten
        internal const string SAMPLESETTING_FAST = "SAMPLESETTING_FAST";
        internal const string SAMPLESETTING_ROUTINE = "SAMPLESETTING_ROUTINE";
        internal const string SAMPLESETTING_WIZZARD = "SAMPLESETTING_WIZZARD";
        internal bool bHideAnimation;
        //Kommt nicht in erstelltn Titel vor
        internal const string TITLESTOPCODE = "£$";


        /// <summary>
        /// Static, so one Chip reference is shared by every FrmMainMed instance and by any code
        /// that reaches it through the type rather than through a form.
        /// </summary>
        internal static Chip chpMessung;
        private iButton.Msg MsgBox;
        private iButton.TalvoVikHandling iButton;
        private frmOpt frmOptions;
        public FrmProgressBar frmProgressBar;


        private FrmMail frmEMail;
       


        //#Splinewerkzeug
        private Spline spline;



        // #Diagramdarstellung

        // TalvoVik chart.
        private Series Serie1;
        private Chart Chart1;
        // chart data.
        private int intSelVon = 0;
        private int intSelBis = 0;
        private int intSelSkipVon = 0;
        private int intSelSkipBis = 0;
        private double[] yvalOrig;

        private int iStart;

        private int intCalib = 0;

        private double dDiagramMax;
        private double dDiagramMin;
        private bool bPW;
        //Meldung inhalt
        internal static string[] asEvents;
        //Time distanz zu jetz
        internal static TimeSpan spnDeltaTNow;
        private bool bStartMessung = false;
        private bool bSpline = false;
        private bool bSel = false;

        // in SetChart wird kontrolliert ob Formularschliessung erfoglich war
        private bool bDispose;
        private string msEmailTo = "";
        private bool bShiftControlPressed;
        private System.Drawing.Printing.PrintPageEventArgs Ev;
        private string sKey;
        private FrmEventEdit frmEventEdit;
        private frmEventTemplate frmTemplateEdit;
        private System.Windows.Forms.StatusBarPanel pMKT;

        /// <summary>
        /// When true, Dispose still saves toolbar, status bar, stop, notes and diagram limits, but
        /// leaves the stored window position, size and state untouched.
        /// </summary>
        private bool bNoDispose;
        private int count = 0;

        private MainMenu mainMenu;
        private System.Windows.Forms.MenuItem mnuFile;
        private System.Windows.Forms.MenuItem mnuFileExit;
        private System.Windows.Forms.MenuItem mnuMission;
        private System.Windows.Forms.MenuItem mnuMissionRead;
        private System.Windows.Forms.MenuItem mnuMissionStartBasic;
        private System.Windows.Forms.MenuItem mnuHelp;

        private System.Windows.Forms.StatusBar sbBar;
        private System.Windows.Forms.MenuItem mnuViewToolbar;
        private System.Windows.Forms.MenuItem mnuViewStatusbar;
        private System.Windows.Forms.ContextMenu mnuMouse;
        private System.Windows.Forms.MenuItem mnuSelVon;
        private System.Windows.Forms.MenuItem mnuSelBis;
        private System.Windows.Forms.MenuItem mnuSel;
        private System.Windows.Forms.MenuItem mnuSelReset;
        private System.Windows.Forms.StatusBarPanel sbDate;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuItem mnuFileSave;
        private System.Windows.Forms.MenuItem menuItem10;
        private System.Windows.Forms.MenuItem mnuFileOpen;
        private System.Windows.Forms.SaveFileDialog dlgSave;
        private System.Windows.Forms.OpenFileDialog dlgOpen;
        public System.Windows.Forms.StatusBarPanel sbClientNo;
        internal System.Windows.Forms.StatusBarPanel sbClientName;
        private System.Windows.Forms.StatusBarPanel sbXPos;
        private System.Windows.Forms.StatusBarPanel sbYPos;
        internal System.Windows.Forms.StatusBarPanel sbOneWireStatus;
        private System.Windows.Forms.MenuItem mnuViewSelectHint;
        private System.Windows.Forms.MenuItem mnuFilePrintPreview;
        private System.Windows.Forms.MenuItem mnuFilePrint;
        private System.Windows.Forms.MenuItem mnuFilePrintSetup;
        private System.Windows.Forms.MenuItem mnuViewDiagram;
        private System.Windows.Forms.MenuItem menuItem9;
        private System.Windows.Forms.MenuItem mnuFileSend;

        private System.Windows.Forms.MenuItem mnuViewEmail;
        private System.Windows.Forms.ToolBarButton tbOpen;
        private System.Windows.Forms.ToolBarButton tbSend;
        private System.Windows.Forms.ToolBarButton tbSeparator;
        private System.Windows.Forms.ToolBar tbToolBarRibbon;
        private System.Windows.Forms.ToolBarButton tbPrint;
        private System.Windows.Forms.ToolBarButton tbSave;
        private System.Windows.Forms.ToolBarButton tbPreview;
        private System.Windows.Forms.ToolBarButton tbSeparator1;
        private System.Windows.Forms.ToolBarButton tbStartMesurement;
        private System.Windows.Forms.ToolBarButton tbReadMesurement;
        private System.Windows.Forms.ToolBarButton tbSeparator2;
        private System.Windows.Forms.MenuItem mnuViewResetSel;


        private System.Windows.Forms.MenuItem mnuNoteMouse;
        private System.Windows.Forms.MenuItem menuItem12;
        private System.Windows.Forms.MenuItem mnuNotizMouse;
        private System.Windows.Forms.MenuItem mnuView;

        private System.Windows.Forms.MenuItem mnuHelpAbout;
        internal System.Windows.Forms.ToolBarButton tbStopMission;
        internal System.Windows.Forms.StatusBarPanel sbSamples;
        internal System.Windows.Forms.MenuItem mnuMissionStop;

        private System.Windows.Forms.MenuItem mnuEventShow;
        private System.Windows.Forms.ToolBarButton tbDiagram;



        private System.Windows.Forms.MenuItem mnuHelpTalvoVik;
        private System.Windows.Forms.MenuItem mnuHelpUpdate;
        private System.Windows.Forms.ToolBarButton tbExcelExport;
        private System.Windows.Forms.MenuItem mnuFileExport;
        private System.Windows.Forms.MenuItem mnuFileExportExcel;
        private System.Windows.Forms.SaveFileDialog dlgSaveXLS;
        private System.Windows.Forms.OpenFileDialog dlgOpenImport;
        private System.Windows.Forms.MenuItem mnuNotiz1;
        private System.Windows.Forms.MenuItem mnuEvent;

        private System.Windows.Forms.MenuItem mnuEventEdit;
     
        private System.Windows.Forms.MenuItem mnuEventTemplate;
        private System.Windows.Forms.MenuItem mnuEventFrame;
        private System.Windows.Forms.MenuItem mnuMissionStopCheck;
        private System.Windows.Forms.ToolBarButton tbStopMissionAfterRead;
        private System.Windows.Forms.MenuItem menuItem5;
        private System.Windows.Forms.MenuItem mnuContextHelp;
        private System.Windows.Forms.MenuItem menuItem6;
        private System.Windows.Forms.MenuItem mnuFileAppend;
        private System.Windows.Forms.OpenFileDialog dlgAppendData;
        private System.Windows.Forms.MenuItem mnuMissionStartWizzard;
        private System.Windows.Forms.StatusBarPanel sbTotal;
        private System.Windows.Forms.MenuItem mnuViewLifeTime;
        private System.Windows.Forms.MenuItem mnuSelSkipVon;
        private System.Windows.Forms.MenuItem mnuSelSkipBis;
        private System.Windows.Forms.MenuItem mnuSelSkip;
        private System.Windows.Forms.MenuItem mnuSelSkipReset;
        private System.Windows.Forms.MenuItem mnuLine1;
        private System.Windows.Forms.MenuItem mnuLine2;
        private System.Windows.Forms.MenuItem mnuMissionStartStandard;
        private System.Windows.Forms.MenuItem mnuMissionStart;
        private System.Windows.Forms.ToolBarButton tblSeparator3;
        private System.Windows.Forms.ToolBarButton tblSeparator4;
        private System.Windows.Forms.ToolBarButton tblSeparator5;
        private System.Windows.Forms.NotifyIcon icoWarning;
        private System.Windows.Forms.NotifyIcon icoStop;
        private System.Windows.Forms.MenuItem mnuHelpSupport;
        private System.Windows.Forms.PrintDialog dlgPrint;
        private System.Windows.Forms.MenuItem mnuEventImport;
        private System.Windows.Forms.ImageList imgToolbarBlau;
        private System.Windows.Forms.ImageList imgToolbarTalvoVik;
        private System.Windows.Forms.ImageList imgToolbarWindows;
        private System.Windows.Forms.MenuItem mnuViewOptions;
        private System.Windows.Forms.MenuItem mnuLine;
        private System.Windows.Forms.MenuItem mnuLine3;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem mnuSettingsLanguage;
        private System.Windows.Forms.MenuItem mnuSettingsLanguageEnglish;
        private System.Windows.Forms.MenuItem mnuSettingsLanguageGerman;
        internal System.Windows.Forms.StatusBarPanel sbMKT;
        private System.Windows.Forms.MenuItem mnuLanguage_de_DE;
        private System.Windows.Forms.MenuItem mnuLanguage_de_CH;
        private System.Windows.Forms.MenuItem mnuLanguage_de_AT;
        private System.Windows.Forms.MenuItem mnuLanguage_de_LI;
        private System.Windows.Forms.MenuItem mnuLanguage_de_LU;
        private System.Windows.Forms.HelpProvider hlpMain;
        private System.Windows.Forms.MenuItem mnuMouseTitel;
        private System.Windows.Forms.Panel pnlNoMesurement;
        private System.Windows.Forms.Label lblNoMesurementHeader;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblReadMesurement;
        private System.Windows.Forms.PictureBox picOpen;
        private System.Windows.Forms.PictureBox picRead;
        private MenuItem mnuSuportDebug;
        public MenuItem mnuSupportOnline;
        private MenuItem mnuHelpLog;
        private Label lblSampleStart;
        private PictureBox picSampleStart;
        private MenuItem mnuSelInput;
        internal MenuItem mnuHelpRegister;



        /// <summary>
        /// Saves toolbar, status bar, stop, notes, diagram limit and window settings to Reg once,
        /// unless the user cancels the save question, then releases components. Any exception
        /// while saving is logged and swallowed, so the components and base form are still disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The try covers only the saving steps, so a failure in IsDirty, iButton.Free or any
            // Reg write cannot prevent components and base.Dispose from running below.
            try
            {
                // When IsDirty() reports true, no settings are written on this call and bDispose
                // stays unchanged, but components and base.Dispose are still reached.
                bool bCancel = IsDirty();

                // Saving needs both conditions: IsDirty must not have cancelled, and no earlier
                // Dispose call may have completed the saves.
                if (bCancel == false && bDispose == false)
                {
                    // Dispose can run before these fields were ever assigned, so each one is
                    // null-checked before use. iButton is freed only while it reports itself
                    // running.
                    if (iButton != null)
                    {
                        if (iButton.bRunning)
                        {
                            iButton.Free();
                        }
                    }

                    if (mnuViewToolbar != null)
                    {
                        // bool.ToString yields "True" or "False", and ToLower turns that into
                        // "true" or "false" before it is stored.
                        Reg.SetValue("ToolBar", mnuViewToolbar.Checked.ToString().ToLower());
                    }
                    if (mnuViewStatusbar != null)
                    {
                        Reg.SetValue("StatusBar", mnuViewStatusbar.Checked.ToString().ToLower());
                    }
                    if (mnuMissionStopCheck != null)
                    {
                        Reg.SetValue("StopMission", mnuMissionStopCheck.Checked.ToString().ToLower());
                    }
                    if (mnuEventShow != null)
                    {
                        Reg.SetValue("Notes", mnuEventShow.Checked.ToString().ToLower());
                    }
                    if (frmOptions != null)
                    {
                        // A checked auto box stores an empty string for that limit. An unchecked
                        // one stores the text box content exactly as typed, with no parsing or
                        // range check. For example, an unchecked chkAutoMax with txtTempMax "30"
                        // stores "30" under DiagramMax.
                        if (frmOptions.chkAutoMax.Checked == true)
                        {
                            Reg.SetValue("DiagramMax", "");
                        }
                        else
                        {

                            Reg.SetValue("DiagramMax", frmOptions.txtTempMax.Text);
                        }
                        // The minimum follows the same rule as the maximum above, using chkAutoMin
                        // and txtTempMin under DiagramMin.
                        if (frmOptions.chkAutoMin.Checked == true)
                        {
                            Reg.SetValue("DiagramMin", "");
                        }
                        else
                        {
                            Reg.SetValue("DiagramMin", frmOptions.txtTempMin.Text);
                        }
                    }
                    // The window position is pulled back into the primary screen before it is
                    // saved, so a form dragged off-screen reopens where it can be seen. For
                    // example, Top -20 becomes 0, and Top 1200 on a primary screen 1080 high
                    // becomes 980.
                    if (this.Top < 0)
                    {
                        this.Top = 0;
                    }
                    if (this.Top > Screen.PrimaryScreen.Bounds.Height)
                    {
                        this.Top = Screen.PrimaryScreen.Bounds.Height - 100;
                    }
                    if (this.Left < 0)
                    {
                        this.Left = 0;
                    }
                    // Only the primary screen's width is used as the bound. A window with Left
                    // 2500 on a second monitor to the right of a 1920-wide primary screen is
                    // therefore moved to Left 1820 on the primary.
                    if (this.Left > Screen.PrimaryScreen.Bounds.Width)
                    {
                        this.Left = Screen.PrimaryScreen.Bounds.Width - 100;
                    }
                    if (mnuViewToolbar != null)
                    {
                        Reg.SetValue("ToolBar", mnuViewToolbar.Checked.ToString().ToLower());
                    }
                    if (bNoDispose == false)
                    {
                        // Values are boxed as object so Reg stores them with their own types.
                        // WindowState is stored as its text, which Load compares with "Normal".
                        Reg.SetValue("WinTop", this.Top);
                        // Position and size are written only after the clamping above, so the
                        // stored WinTop and WinLeft are the clamped values.
                        Reg.SetValue("WinState", this.WindowState.ToString());
                        Reg.SetValue("WinLeft", this.Left);
                        Reg.SetValue("WinHight", this.Height);
                        Reg.SetValue("WinWidth", this.Width);
                    }
                }
                // bDispose is set whenever IsDirty did not cancel, including when the earlier
                // guard skipped the writes because bDispose was already true; in that case it
                // simply stays true.
                if (bCancel == false) bDispose = true;
            }
            catch (Exception c)
            {
                // The log line starts with the current time and a tab, followed by the method name
                // and the exception message. The exception itself is passed along as well.
                DebugHandler.Write(DateTime.Now.ToString() + "\tDispose: " + c.Message, c);
            }
            // Owned components are released only on an explicit Dispose (disposing true),
            // following the standard pattern. A finalizer path must not touch other managed
            // objects.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base form is always disposed, whether the settings were saved, cancelled by
            // IsDirty or interrupted by an exception.
            base.Dispose(disposing);
        }

    }
}
