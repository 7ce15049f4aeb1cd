using System;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace TalvoVik.Tests
{
    public class LanguageTests : WindowTests
    {
        [Fact]
        public void LanguageRestartKeepsOpenUsableInTheNewWindow()
        {
            const BindingFlags own = BindingFlags.NonPublic | BindingFlags.Instance;
            object lang = Reg.GetValue("RegLanguage", clsMain.sCUdefault);
            CultureInfo ui = Thread.CurrentThread.CurrentUICulture, cu = Thread.CurrentThread.CurrentCulture;
            try
            {
                var old = new FrmMainMed();
                FrmMainMed.bDirty = true;                               // unsaved changes when the user switches
                object item = typeof(FrmMainMed).GetField("mnuLanguage_de_CH", own).GetValue(old);
                typeof(FrmMainMed).GetMethod("mnuSettingsLanguage_Click", own).Invoke(old, new[] { item, EventArgs.Empty });
                Assert.True(clsMain.bRestart);
                Assert.Equal("de-CH", Reg.GetValue("RegLanguage"));

                var fresh = new FrmMainMed();                           // the window clsMain.Main builds next
                Assert.Equal("&Datei", ((MenuItem)typeof(FrmMainMed).GetField("mnuFile", own).GetValue(fresh)).Text);
                Assert.False((bool)typeof(FrmMainMed).GetMethod("IsDirty", own).Invoke(fresh, null));   // open, save, read and send go on
                fresh.Dispose(); old.Dispose();
            }
            finally
            {
                clsMain.bRestart = FrmMainMed.bDirty = false;
                Reg.SetValue("RegLanguage", lang);
                Thread.CurrentThread.CurrentUICulture = ui;
                Thread.CurrentThread.CurrentCulture = cu;
            }
        }
    }
}
