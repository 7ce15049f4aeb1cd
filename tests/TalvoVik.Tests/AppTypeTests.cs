using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TalvoVik.Tests
{
    public class AppTypeTests : WindowTests
    {
        [Fact]
        public void OptionsDialogTakesTheTypeBackFromTheCaption()
        {
            const BindingFlags own = BindingFlags.NonPublic | BindingFlags.Instance;
            AppType.Type = "Frigo";
            string reset = AppType.TypeAndReset;
            var f = new frmOpt("", new FrmMainMed.Chip());      // cboApplType = AppType.HeaderText
            var tabChanged = typeof(frmOpt).GetMethod("tabAll_SelectedIndexChanged", own);
            tabChanged.Invoke(f, new object[] { f, EventArgs.Empty });
            Assert.Equal("Frigo", AppType.Type);
            Assert.False(AppType.Changed);                      // the same type is no change

            ((ComboBox)typeof(frmOpt).GetField("cboApplType", own).GetValue(f)).SelectedIndex = 2;
            tabChanged.Invoke(f, new object[] { f, EventArgs.Empty });
            Assert.Equal("Basal", AppType.Type);
            Assert.True(AppType.Changed);
            f.Dispose();
        }
    }
}
