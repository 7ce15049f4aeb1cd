/*
 * Checks that switching the interface language through the menu while there are unsaved changes
 * stores the new language and asks for a restart. It then checks that the next main window shows
 * German menus and starts clean. The finally block puts back the stored language, both thread
 * cultures and the static flags, so later tests run unchanged.
 */
using System;
using System.Globalization;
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
            // Read before anything changes, so the finally block can write back exactly what was
            // stored.
            object lang = Reg.GetValue("RegLanguage", clsMain.sCUdefault);
            CultureInfo ui = Thread.CurrentThread.CurrentUICulture, cu = Thread.CurrentThread.CurrentCulture;
            try
            {
                var old = new FrmMainMed();
                FrmMainMed.bDirty = true;                               // unsaved changes when the user switches
                Call(old, "mnuSettingsLanguage_Click", Get<object>(old, "mnuLanguage_de_CH"), EventArgs.Empty);
                Assert.True(clsMain.bRestart);
                Assert.Equal("de-CH", Reg.GetValue("RegLanguage"));

                var fresh = new FrmMainMed();                           // the window clsMain.Main builds next
                Assert.Equal("&Datei", Get<MenuItem>(fresh, "mnuFile").Text);
                // A fresh window must not take over the dirty flag set on the old one, or open,
                // save, read and send would first stop at a save question.
                Assert.False((bool)Call(fresh, "IsDirty"));   // open, save, read and send go on
                fresh.Dispose(); old.Dispose();
            }
            finally
            {
                // Both flags are static, so they would otherwise carry into every later test.
                clsMain.bRestart = FrmMainMed.bDirty = false;
                Reg.SetValue("RegLanguage", lang);
                Thread.CurrentThread.CurrentUICulture = ui;
                Thread.CurrentThread.CurrentCulture = cu;
            }
        }
    }
}
