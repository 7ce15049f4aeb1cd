/*
 * Covers program-level jobs: the About box's version line, the resource check that every message
 * id has text, the options dialog's help topic, and what the options dialog stores on OK after an
 * invalid interval. The help test swaps in a shell script as help viewer that writes its argument
 * to a temp file, and then waits for that file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Xunit;

namespace TalvoVik.Tests
{
    public class ProgramJobTests : WindowTests
    {
        [Fact]
        public void AboutShowsVersionAndBuild()
        {
            var f = new frmAbout();
            // Showing the form runs Load, which fills txtVersion. Until then the box is empty.
            f.Show();                                               // Load splits the product version
            Assert.Equal("Version 3.15.3  Build: 192", f.txtVersion.Text);
            f.Dispose();
        }

        [Fact]
        public void ConstantTestFindsATextForEveryMessageId()
        {
            RM.ConstantTest();                                      // what /c runs
            // The private static ResourceManager is read by reflection, so the ids are checked
            // against the very texts the program loads.
            var rm = (ResourceManager)typeof(RM).GetField("rm", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // Every public constant string of RM counts as a message id.
            var ids = typeof(RM).GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.IsLiteral).Select(f => (string)f.GetValue(null));
            foreach (string culture in new[] { "", "de-DE" })
                Assert.Equal(new string[0], ids.Where(id => rm.GetString(id, new CultureInfo(culture)) == null).ToArray());
        }

        [Fact]
        public void OptionsHelpOpensTheTopicOfTheTab()
        {
            string log = Path.GetTempFileName(), viewer = log + ".sh";
            // The script writes its first argument to the log, so the test sees exactly which
            // topic the help call asked for.
            File.WriteAllText(viewer, "#!/bin/sh\necho \"$1\" > " + log + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + viewer).WaitForExit();
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
            var f = new frmOpt("", new FrmMainMed.Chip());
            f.tabAll.SelectedIndex = frmOpt.DIAGRAM;
            Call(f, "cmdHilfe_Click", f, EventArgs.Empty);
            // Waits up to 50 × 100 ms, that is 5 s, for the viewer, which runs as a separate
            // process.
            for (int i = 0; i < 50 && new FileInfo(log).Length == 0; i++) System.Threading.Thread.Sleep(100);
            Assert.Equal("TalvoVik.chm::/Diagramm_Einstellungen.htm", File.ReadAllText(log).Trim());
            f.Dispose();
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", null);
        }

        [Fact]
        public void OptionsOkKeepsWhatTheUserLeftAndStoresTheShownInterval()
        {
            Reg.SetValue("ShowHelp", "true");
            Reg.SetValue("Intervall", 600);
            Reg.SetValue("AskSavePath", "false");
            Reg.SetValue("InitSavePath", "/data");
            var f = new frmOpt("chip@clinic.com", new FrmMainMed.Chip());     // the address read from the logger
            f.tabAll.SelectedIndex = frmOpt.EMAIL;
            f.Show();
            Color line = Get<PictureBox>(f, "picLineColor").BackColor;
            var txt = Get<TextBox>(f, "txtInterval");
            // The interval is not a number. Leaving and validating the box replaces it with the
            // shown value, 120.
            txt.Text = "zwei";
            // With every dialog cancelled, the folder and colour pickers change nothing, so only
            // the interval differs from the stored values.
            Dialogs.Run(() =>                                       // every window answered with Cancel
            {
                Call(txt, "OnLeave", EventArgs.Empty); Call(txt, "OnValidating", new CancelEventArgs());
                Call(f, "cmdGetDir_Click", Get<Button>(f, "cmdGetDir"), EventArgs.Empty);
                Call(f, "cmdChangeColor_Click", f, EventArgs.Empty);
                Call(f, "cmdOk_Click", f, EventArgs.Empty);
            });
            Assert.Equal("chip@clinic.com", f.EMailTo);
            // The line colour is stored as its ARGB value widened to long. InitSavePath is set up
            // front but is not compared.
            Assert.Equal(new object[] { "true", 120, "false", (long)line.ToArgb() },
                new[] { "ShowHelp", "Intervall", "AskSavePath", "ChartPalette" }.Select(k => Reg.GetValue(k)).ToArray());
            f.Dispose();
        }
    }
}
