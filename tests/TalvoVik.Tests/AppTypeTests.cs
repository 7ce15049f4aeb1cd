/*
 * Checks that the options dialog's tab handler writes the application type chosen in its combo box
 * back to the static AppType, and sets AppType.Changed only when the type really differs.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace TalvoVik.Tests
{
    public class AppTypeTests : WindowTests
    {
        [Fact]
        public void OptionsDialogTakesTheTypeBackFromTheCaption()
        {
            AppType.Type = "Frigo";
            _ = AppType.TypeAndReset;                           // clears Changed, which earlier type switches set
            var f = new frmOpt("", new FrmMainMed.Chip());      // cboApplType = AppType.HeaderText
            Call(f, "tabAll_SelectedIndexChanged", f, EventArgs.Empty);
            Assert.Equal("Frigo", AppType.Type);
            Assert.False(AppType.Changed);                      // the same type is no change

            // Index 2 is read back below as Basal; nothing is written to AppType until the tab
            // handler runs again.
            Get<ComboBox>(f, "cboApplType").SelectedIndex = 2;
            Call(f, "tabAll_SelectedIndexChanged", f, EventArgs.Empty);
            Assert.Equal("Basal", AppType.Type);
            Assert.True(AppType.Changed);
            f.Dispose();
        }
    }
}
