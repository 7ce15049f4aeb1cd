/*
 * Lets the user pick the product variant, the language and the help option, then writes the
 * program's settings to the registry through Reg. The constructor preselects the language from the
 * stored RegLanguage value and the variant from AppType.Type. Changing the language sets the
 * thread cultures, stores the choice, raises clsMain.bRestart and closes the form. OK either wipes
 * the registry and writes defaults, or keeps the existing values, and then checks the numeric
 * values and records the install version. Cancel ends the application.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using Microsoft.Win32;

namespace TalvoVik
{
    public partial class FrmInstall : Form
    {
        public FrmInstall()
        {
            InitializeComponent();
            // The handler is detached so that setting Text here cannot switch cultures, set the
            // restart flag and close the form while it is still being built.
            cboLanguage.SelectedIndexChanged -= new EventHandler(this.cboLanguage_SelectedIndexChanged);
            // Only the first two letters of the stored tag, or of the current culture's tag when
            // none is stored, are compared: "de-DE" shows "Deutsch", while "en-US" or "fr-FR"
            // shows "English".
            cboLanguage.Text = Reg.GetValue("RegLanguage", Thread.CurrentThread.CurrentCulture.IetfLanguageTag).ToString().Substring(0, 2) == "de" ? "Deutsch" : "English";
            cboLanguage.SelectedIndexChanged += new EventHandler(this.cboLanguage_SelectedIndexChanged);
            // For example, AppType.Type "Med" gives the text "TalvoVik Med".
            cboApplType.Text = "TalvoVik " + AppType.Type;
        }

        private void FrmInstall_Load(object sender, EventArgs e)
        {
            // Shown only when MouseMenuKeyList returns entries; the label follows the checkbox.
            // Hidden on a first install, it is unchecked there so OK writes the defaults.
            chkReInstall.Visible = chkReInstall.Checked = (Reg.MouseMenuKeyList().Length > 0);
            lblReInstall.Visible = chkReInstall.Visible;
        }

        private void cboApplType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the exact text "TalvoVik Med" selects Med, and any other entry maps to Frigo.
            if (cboApplType.Text == "TalvoVik Med")
                AppType.Type = "Med";
            else
                AppType.Type = "Frigo";
        }

        private void cboLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The first space-separated word is taken as the culture tag, and a word starting
                // with "Engl" becomes "en-US", so "English (US)" gives "en-US".
                string sLang = cboLanguage.Text.Split(' ')[0];
                if (sLang.Substring(0, 4) == "Engl") sLang = "en-US";

                // A German tag is always kept; English is kept only when the default culture is
                // German; otherwise clsMain.sCUdefault applies.
                if (sLang.Substring(0, 2) == "de")
                {
                    // The UI culture gets only the two-letter neutral culture, while formatting
                    // uses the full tag, so "de-DE" gives UI "de" and CurrentCulture "de-DE".
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(sLang.Substring(0, 2));
                    Thread.CurrentThread.CurrentCulture = new CultureInfo(sLang);
                    Reg.SetValue("RegLanguage", sLang);
                }
                else if (clsMain.sCUdefault.Substring(0, 2) == "de")
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(sLang.Substring(0, 2));
                    Thread.CurrentThread.CurrentCulture = new CultureInfo(sLang);
                    Reg.SetValue("RegLanguage", sLang);
                }
                else
                {
                    // The fallback takes both cultures and the stored value from
                    // clsMain.sCUdefault instead of the chosen entry.
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(clsMain.sCUdefault.Substring(0, 2));
                    Thread.CurrentThread.CurrentCulture = new CultureInfo(clsMain.sCUdefault);
                    Reg.SetValue("RegLanguage", clsMain.sCUdefault);
                }
                // The form closes without OK's registry writes, and the restart wish is passed on
                // only through clsMain.bRestart.
                clsMain.bRestart = true;
                Close();
            }
            catch (System.Exception ex)
            {
                // Text shorter than the Substring lengths, or an unknown culture name, ends up
                // here, where it is only logged and the form stays open.
                DebugHandler.Write(ex);
            }
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            // When unchecked, every stored setting is removed and rebuilt from defaults, and the
            // mouse menu entries are cleared as well.
            if (!chkReInstall.Checked)
            {
                Reg.RemoveAll();
                Reg.SetValue("ShowHelp", chkHelp.Checked.ToString().ToLower());
                Reg.SetValue("Version", Application.ProductVersion);
                Reg.SetValue("Adapter", "None");
                Reg.SetValue("AppTyp", AppType.Type.ToString());
                Reg.SetValue("AppendEndDate", "false");
                Reg.SetValue("bSpline", "false");
                Reg.SetValue("ChartPalette", 4287090411L);
                Reg.SetValue("Cyclic", "false");
                Reg.SetValue("DiagramMax", "");
                Reg.SetValue("DiagramMin", "");
                Reg.SetValue("EMailFrom", "myName@myProvider.com");
                Reg.SetValue("EmailTO", "myMedican@myClinic.com");
                Reg.SetValue("FileNameTime", "false");
                Reg.SetValue("InitSaveExcelPath", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                Reg.SetValue("InitSavePath", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                Reg.SetValue("RegINITOpenPath", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                Reg.SetValue("Intervall", 120);
                Reg.SetValue("Notes", "true");
                Reg.SetValue("OneDay", "false");
                Reg.SetValue("Port", "None");
                Reg.SetValue("Printer", "Default");
                Reg.SetValue("PrintProtokoll", "true");
                Reg.SetValue("ShowHelp", "true");
                Reg.SetValue("Spline", "10");
                Reg.SetValue("StartTemp", "");
                Reg.SetValue("StartTempChecked", "false");
                Reg.SetValue("StartMessung", "SAMPLESETTING_WIZZARD");
                Reg.SetValue("StatusBar", "true");
                Reg.SetValue("StopMission", "true");
                Reg.SetValue("ToolBar", "true");
                Reg.SetValue("ToolBarImageList", "TalvoVik blue");
                Reg.SetValue("WinState", "Normal");
                Reg.SetValue("WinTop", 0);
                Reg.SetValue("WinLeft", 0);
                Reg.SetValue("WinHight", 480);
                Reg.SetValue("WinWidth", 616);
                Reg.MouseMenuClear(true);
            }
            // This runs on both paths, passing the expected registry kinds (QWord for the palette,
            // DWord for the rest) with the same defaults as those written above.
            Reg.Check("ChartPalette", RegistryValueKind.QWord, 4287090411L);
            Reg.Check("Intervall", RegistryValueKind.DWord, 120);
            Reg.Check("WinTop", RegistryValueKind.DWord, 0);
            Reg.Check("WinLeft", RegistryValueKind.DWord, 0);
            Reg.Check("WinHight", RegistryValueKind.DWord, 480);
            Reg.Check("WinWidth", RegistryValueKind.DWord, 616);
            Reg.SetValue("NewInstall", clsMain.sVersion);
            // Written last, so the checkbox choice replaces the "true" default stored above.
            Reg.SetValue("ShowHelp", chkHelp.Checked.ToString().ToLower());
            Close();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // This ends the whole application, not only this dialog.
            Application.Exit();
        }
    }
}
