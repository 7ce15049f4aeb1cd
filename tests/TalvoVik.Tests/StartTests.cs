using System.Windows.Forms;
using Xunit;

namespace TalvoVik.Tests
{
    public class StartTests : WindowTests
    {
        [Fact]
        public void FirstStartWritesDefaultsAndCaptionFollowsTheTypeSwitch()
        {
            Reg.RemoveAll(); Reg.MouseMenuClear(false);            // a first start: nothing stored yet
            Dialogs.Answer(() =>
            {
                foreach (string type in new[] { "Frigo", "Basal", "Med" })   // what /f, /b and /m set before Application.Run
                {
                    AppType.Type = type;
                    var main = clsMain.frmMainMed = new FrmMainMed();
                    main.Show();                                    // Load: install dialog on the first start only
                    Assert.Equal("TalvoVik " + type, main.Text);
                    main.Dispose();
                }
            }, f =>
            {
                if (f is FrmInstall) Get<Button>(f, "cmdOk").PerformClick();    // the user presses OK in the install dialog
                else f.DialogResult = DialogResult.Yes;            // overwrite the template file
            });
            Assert.Equal("Frigo", Reg.GetValue("AppTyp", ""));     // the defaults the first start wrote
            Assert.Equal("None", Reg.GetValue("Adapter", ""));
            Assert.Equal("SAMPLESETTING_WIZZARD", Reg.GetValue("StartMessung", ""));
            Assert.True(Reg.MouseMenuKeyList().Length > 1);        // the event templates
        }

        [Fact]
        public void StartTakesTheOldRegistryTreeAndAnEmptyLanguageTag()
        {
            using (var old = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\TalvoVik"))
            {
                old.CreateSubKey("MouseMenu").SetValue("0¨Kaffee", 0);
                old.CreateSubKey("AdapterKeys").SetValue("Old adapter", 0);
            }
            Microsoft.Win32.Registry.CurrentUser.CreateSubKey(Reg.REGISTRY_PATH).DeleteSubKeyTree("MouseMenu", false);
            typeof(Reg).GetField("RegKeyUser", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);   // the next start
            Assert.Equal(new[] { "Kaffee" }, Reg.MouseMenuKeyList());
            Assert.Contains("Old adapter", Reg.GetKeys());

            object lang = Reg.GetValue("RegLanguage", "");
            Reg.SetValue("RegLanguage", ""); Reg.Flush();          // what a first start under LANG=C stores
            try
            {
                using (var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono", "\"" + System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "TalvoVik.exe") + "\"") { UseShellExecute = false }))
                    if (p.WaitForExit(10000)) Assert.Equal(0, p.ExitCode);   // 0: another instance was found
                    else { p.Kill(); p.WaitForExit(); }                    // still running: the window is up
            }
            finally { Reg.SetValue("RegLanguage", lang); }
        }
    }
}
