using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using Xunit;

namespace TalvoVik.Tests
{
    public class ProgramJobTests : WindowTests
    {
        [Fact]
        public void AboutShowsVersionAndBuild()
        {
            var f = new frmAbout();
            f.Show();                                               // Load splits the product version
            Assert.Equal("Version 3.15.3  Build: 192", f.txtVersion.Text);
            f.Dispose();
        }

        [Fact]
        public void ConstantTestFindsATextForEveryMessageId()
        {
            RM.ConstantTest();                                      // what /c runs
            var rm = (ResourceManager)typeof(RM).GetField("rm", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var ids = typeof(RM).GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.IsLiteral).Select(f => (string)f.GetValue(null));
            foreach (string culture in new[] { "", "de-DE" })
                Assert.Equal(new string[0], ids.Where(id => rm.GetString(id, new CultureInfo(culture)) == null).ToArray());
        }

        [Fact]
        public void OptionsHelpOpensTheTopicOfTheTab()
        {
            string log = Path.GetTempFileName(), viewer = log + ".sh";
            File.WriteAllText(viewer, "#!/bin/sh\necho \"$1\" > " + log + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + viewer).WaitForExit();
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
            var f = new frmOpt("", new FrmMainMed.Chip());
            f.tabAll.SelectedIndex = frmOpt.DIAGRAM;
            Call(f, "cmdHilfe_Click", f, EventArgs.Empty);
            for (int i = 0; i < 50 && new FileInfo(log).Length == 0; i++) System.Threading.Thread.Sleep(100);
            Assert.Equal("TalvoVik.chm::/Diagramm_Einstellungen.htm", File.ReadAllText(log).Trim());
            f.Dispose();
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", null);
        }
    }
}
