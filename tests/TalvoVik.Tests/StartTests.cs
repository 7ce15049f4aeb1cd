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
    }
}
