/*
 * Checks the two mission start dialogs. The routine start fills its Chip from the stored standard
 * values on OK, and the wizard turns a non-numeric interval into the shown 120 and stores that
 * value.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Xunit;

namespace TalvoVik.Tests
{
    public class RoutineStartTests : WindowTests
    {
        [Fact]
        public void OkFillsChipFromStoredStandards()
        {
            Reg.SetValue("StdIntervall", 600);
            Reg.SetValue("StdStartTemp", "30");
            Reg.SetValue("StdPrintProtokoll", "false");
            var f = new frmRoutineMessung(new FrmMainMed.Chip { sClientName = "Meier", sClientNo = "7", sTitle = "Nacht" });
            // OK answers the one question asked before programming goes on.
            var seen = Dialogs.Run(() => Call(f, "cmdOk_Click", f, EventArgs.Empty), DialogResult.OK);

            Assert.Single(seen);                                // the ProgramingOverwrite question
            Assert.Equal(DialogResult.OK, f.DialogResult);
            FrmMainMed.Chip m = f.Messung;
            Assert.Equal(600, m.intInterval);
            Assert.Equal("30", m.sStartTemp);
            Assert.False(m.bPrint);
            // A routine start always sets bSynch, although nothing set in this test asks for it.
            Assert.True(m.bSynch);
            Assert.Equal(new[] { "Meier", "7", "Nacht" }, new[] { m.sClientName, m.sClientNo, m.sTitle });
            // The start must fall within the last minute, before the assertion runs.
            Assert.InRange(m.datStart, DateTime.Now.AddMinutes(-1), DateTime.Now);
        }

        [Fact]
        public void WizardIntervalThatIsNoNumberStoresTheShown120()
        {
            Reg.SetValue("Intervall", 600);
            var f = new frmMesurementWizzard(new FrmMainMed.Chip());
            // Showing the form runs Load, which reads the interval of 600 from the registry into
            // the box.
            f.Show();                                           // Load: interval 600
            var txt = Get<TextBox>(f, "txtInterval");
            txt.Text = "zwei";
            // Leaving and validating the box with text that is not a number puts 120 into it. OK
            // must then store that shown value and not the 600 loaded before.
            Dialogs.Run(() => { Call(txt, "OnLeave", EventArgs.Empty); Call(txt, "OnValidating", new CancelEventArgs()); });
            Dialogs.Run(() => Call(f, "cmdOk_Click", f, EventArgs.Empty), DialogResult.OK);
            Assert.Equal("120", txt.Text);
            Assert.Equal(120, f.Messung.intInterval);
            f.Dispose();
        }
    }
}
