using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TalvoVik.Tests
{
    public class StartTests : WindowTests
    {
        [Fact]
        public void FirstStartWritesDefaultsAndCaptionFollowsTheTypeSwitch()
        {
            FrmMainMed.bDirty = false;
            Reg.RemoveAll(); Reg.MouseMenuClear(false);            // a first start: nothing stored yet
            var ok = typeof(FrmInstall).GetField("cmdOk", BindingFlags.NonPublic | BindingFlags.Instance);
            var timer = new Timer { Interval = 50 };                // the user presses OK in the install dialog
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f is FrmInstall && f.Visible) { ((Button)ok.GetValue(f)).PerformClick(); break; }
                    else if (f.Modal && f.Visible) { f.DialogResult = DialogResult.Yes; break; }   // overwrite the template file
            };
            timer.Start();
            foreach (string type in new[] { "Frigo", "Basal", "Med" })   // what /f, /b and /m set before Application.Run
            {
                AppType.Type = type;
                var main = clsMain.frmMainMed = new FrmMainMed();
                main.Show();                                        // Load: install dialog on the first start only
                Assert.Equal("TalvoVik " + type, main.Text);
                main.Dispose();
            }
            timer.Stop();
            Assert.Equal("Frigo", Reg.GetValue("AppTyp", ""));     // the defaults the first start wrote
            Assert.Equal("None", Reg.GetValue("Adapter", ""));
            Assert.Equal("SAMPLESETTING_WIZZARD", Reg.GetValue("StartMessung", ""));
            Assert.True(Reg.MouseMenuKeyList().Length > 1);        // the event templates
        }
    }
}
