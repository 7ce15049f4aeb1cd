/*
 * Drives the main window's logger menu jobs against a simulated one-wire logger whose state lives
 * in a per-run temp folder. The constructor points the adapter at that folder and builds a fresh
 * main window as the program would. Logger opens the first device of the family for direct
 * inspection, and SecondsMission starts a one-second mission. Click presses a menu item and
 * answers every dialog it raises as a user would. Most tests program or read the logger through
 * the window, then reopen it with Logger to compare what the window shows against what the logger
 * holds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DalSemi.OneWire;
using DalSemi.OneWire.Adapter;
using Dundas.Charting.WinControl;
using Xunit;

namespace TalvoVik.Tests
{
    /// <summary>Logger jobs from the main window's menu on the simulated logger of a temp folder.</summary>
    public class LoggerJobTests : WindowTests
    {
        /// <summary>
        /// Static, so every test in the class shares one simulated logger, and a new process gets a
        /// new folder through the GUID.
        /// </summary>
        static readonly string state = Path.Combine(Path.GetTempPath(), "ow-" + Guid.NewGuid().ToString("N"));
        readonly FrmMainMed main;

        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own main window and
        /// progress window.
        /// </summary>
        public LoggerJobTests()
        {
            Environment.SetEnvironmentVariable("TALVOVIK_ONEWIRE_STATE", state);   // before the first adapter use
            GC.Collect();                       // old windows' TalvoVikHandling free the static adapter when finalized
            GC.WaitForPendingFinalizers();
            AppType.Type = "Med";
            FrmMainMed.chpMessung = new FrmMainMed.Chip();
            clsMain.frmMainMed = main = new FrmMainMed();                          // as Main creates it
            main.frmProgressBar = new FrmProgressBar(true, false);
        }

        /// <summary>
        /// Clears the static dirty flag so the next test's window does not start with a save
        /// question.
        /// </summary>
        public override void Dispose() { FrmMainMed.bDirty = false; main.Dispose(); base.Dispose(); }

        /// <summary>The logger opened behind the registration check (Container41 directly).</summary>
        static iButton.Container41 Logger(iButton.Container41 ib = null)
        {
            // Each call fetches the adapter anew and opens the logger, so the container reads the
            // device's current registers and log rather than a cached copy.
            PortAdapter a = AccessProvider.GetAdapter("{DS9490}", "USB1");
            byte[] rom = new byte[8];
            a.TargetFamily(0x41);
            a.GetFirstDevice(rom, 0);
            // A caller may pass its own container, such as a TalvoVikHandling, to have that object
            // opened against the logger.
            ib = ib ?? new iButton.Container41();
            ib.SetDebug = DebugHandler.swDebug;
            ib.OpenDevice(a, rom, new byte[8], new byte[8], "{DS9490}", "USB1");
            return ib;
        }

        /// <summary>A running mission with 1 s samples for client K-7 Meier, two or more samples logged.</summary>
        static void SecondsMission()
        {
            var ib = Logger();
            // Stopped first, because the number and name are written while no mission runs.
            ib.StopMission();
            ib.SampleNumber = "K-7";
            ib.SampleName = "Meier";
            ib.ApplyChanges();
            ib.EHSS = true;
            ib.StartMission(0, 1, false);
            // Sleeping 2.5 s at one sample per second leaves at least two samples, which the read
            // test needs to measure the interval.
            Thread.Sleep(2500);
        }

        /// <summary>Clicks a menu item and answers as a user: the trial password in the registration
        /// dialog, `fill` and OK in a start or options dialog, OK to every box. Returns the boxes' texts.</summary>
        List<string> Click(string item, Action<Form> fill = null)
        {
            var seen = new List<string>();
            // Dialogs.Answer runs the click and hands each window it opens to this callback, which
            // must set a DialogResult to close it.
            Dialogs.Answer(Get<MenuItem>(main, item).PerformClick, f =>
            {
                if (f is Password) { ((Password)f).txtPW1.Text = "TRIAL_PASSWORD"; f.DialogResult = DialogResult.OK; }
                else if (fill != null && (f is frmOpt || f is frmRoutineMessung)) { fill(f); Dialogs.Ok(f); }
                else
                {
                    // Message boxes keep their text in this private field. Other windows lack it
                    // and are recorded by title alone.
                    FieldInfo text = f.GetType().GetField("msgbox_text", own);
                    // Entries take the form "title|text", so the tests match a title with
                    // StartsWith and add the text's start where it matters.
                    seen.Add(f.Text + "|" + (text == null ? "" : text.GetValue(f)));
                    f.DialogResult = DialogResult.OK;
                }
            });
            return seen;
        }

        [Fact]
        public void ReadShowsTheLoggedSamplesInChartStatusBarAndSummary()
        {
            SecondsMission();
            var seen = Click("mnuMissionRead");
            var ib = Get<iButton.TalvoVikHandling>(main, "iButton");
            // A fresh open decodes the whole log as it stands now. The mission keeps running, so
            // it can hold more samples than the window read.
            double[] logged = Logger().DecodeTemperature();

            Assert.Contains(seen, s => s.StartsWith("TalvoVik Chip-Status|" + ib.yval.Length + " samples"));
            // The window's count lies between the two samples made certain by SecondsMission and
            // the later count on the logger.
            Assert.InRange(ib.yval.Length, 2, logged.Length);
            Assert.Equal(TimeSpan.FromSeconds(1), ib.xval[1] - ib.xval[0]);
            Series line = Get<Chart>(main, "Chart1").Series[0];
            Assert.Equal(ib.yval.Length, line.Points.Count);
            for (int i = 0; i < ib.yval.Length; i++)
            {
                Assert.Equal(logged[i], ib.yval[i]);
                // The chart's X values are OLE automation dates, so each time is compared through
                // ToOADate.
                Assert.Equal(ib.xval[i].ToOADate(), line.Points[i].XValue);
            }
            StatusBarPanel no = main.sbClientNo, name = main.sbClientName;
            Assert.Equal(new[] { "K-7", "Meier", ib.yval.Length + " à 1 s" }, new[] { no.Text, name.Text, Get<StatusBarPanel>(main, "sbSamples").Text });
            // Both panels must be wider than 30 pixels, which would fail if they stayed at an
            // empty default width.
            Assert.True(no.Width > 30 && name.Width > 30);                      // sized to the texts by setStatusBar
        }

        [Fact]
        public void SamplesLoggedAfterTheLogReadStayOutOfTheDecodedMission()
        {
            SecondsMission();
            var ib = Logger();
            // Another second and a half at one sample per second adds about one more sample after
            // this open.
            Thread.Sleep(1500);
            Assert.True(ib.MissionInProgress);      // rereads the registers and so the sample counter
            double[] read = ib.DecodeTemperature(), logged = Logger().DecodeTemperature();

            // The decode stays limited to the samples in the log this open read, even though the
            // counter has grown. It must equal the start of the newer log and be shorter.
            Assert.Equal(new ArraySegment<double>(logged, 0, read.Length), read);
            Assert.True(read.Length < logged.Length);
        }

        [Fact]
        public void FullAndRolledOverLogsDecodeOldestSampleFirst()
        {
            // 4096 fills the log exactly once, and 5000 wraps it by 904 samples.
            foreach (int msc in new[] { 4096, 5000 })
            {
                var ib = new iButton.Container41 { SetDebug = DebugHandler.swDebug, miLogSampleCounter = msc };
                byte[] mem = Get<byte[]>(ib, "mabytMemoryMap");
                Set(ib, "mbytTypDS1922", (byte)0x40);                               // DS1922L
                Set(ib, "mSWCorrection", 0);
                BitConverter.GetBytes(msc).CopyTo(mem, 0x220);                      // mission sample counter
                // For 5000 this writes samples 904 to 4999. Sample 4096 lands in slot 0, and 4999
                // lands in slot 903.
                for (int n = msc - 4096; n < msc; n++)
                    mem[0x1000 + 2 * (n % 4096)] = (byte)(n % 250);                 // sample n in slot n mod 4096
                double[] t = ib.DecodeTemperature();

                Assert.Equal(4096, t.Length);
                // The expected values are the byte halved, less 41. For 4096 they run from 0 to
                // 95, giving -41 and 6.5. For 5000 they run from 154 to 249, giving 36 and 83.5,
                // so the decode must start at the oldest slot and not at slot 0.
                Assert.Equal(new[] { (msc - 4096) % 250 / 2d - 41, (msc - 1) % 250 / 2d - 41 }, new[] { t[0], t[4095] });
            }
        }

        [Fact]
        public void ReadAgainFindsTheLoggerWhenTheLastReadsHandlingIsFinalized()
        {
            SecondsMission();
            Click("mnuMissionRead");
            FrmMainMed.bDirty = false;                                  // saved
            // Finalization is forced in the middle of the second read, just after the adapter is
            // found, so the first read's handling is freed while the new one is using the adapter.
            // The read must still reach the status box.
            main.frmProgressBar.chkReading.ItemCheck += (s, e) => { GC.Collect(); GC.WaitForPendingFinalizers(); };   // adapter found
            var seen = Click("mnuMissionRead");

            Assert.Contains(seen, s => s.StartsWith("TalvoVik Chip-Status|"));
        }

        [Fact]
        public void ReadOfATenMinuteMissionDatesItsOnlySampleAndShowsTheHighAlarm()
        {
            var ib = Logger();
            ib.StopMission();
            ib.EHSS = false;                                                        // rate in minutes
            // A zero rate must throw before anything is written to the logger, which the next line
            // checks on a fresh open.
            Assert.Throws<ArgumentOutOfRangeException>(() => ib.StartMission(0, 0, false));
            Assert.NotEqual(0, Logger().SampleRate);                                // the zero rate never reached the logger
            ib.ETHA = true;
            // A high alarm at -40 is exceeded by any realistic reading, so the single sample must
            // raise THF.
            ib.TempHighAlrm = -40;
            ib.StartMission(0, 600, false);
            Click("mnuMissionRead");
            var h = Get<iButton.TalvoVikHandling>(main, "iButton");

            Assert.Equal(600, h.SampleRate);
            // With a ten-minute rate only one sample exists right after the start. Its time must
            // lie within a minute of now.
            Assert.InRange(h.xval.Single(), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
            Assert.True(h.THF);
        }

        [Fact]
        public void ReadAndStartCancelledAtTheSaveQuestionKeepTheNotesAndFreeTheWindow()
        {
            // A handling with one sample is put in place as if a read had happened, so both
            // commands reach the save question.
            Set(main, "iButton", new iButton.TalvoVikHandling(main.sbOneWireStatus, DebugHandler.swDebug) { xval = new[] { DateTime.Now }, yval = new[] { 20d } });
            FrmMainMed.asEvents = new[] { "Tür offen" };
            FrmMainMed.bDirty = true;                                               // unsaved
            // Dialogs.Run records each window's title and text and closes it with the given
            // answer.
            var seen = Dialogs.Run(Get<MenuItem>(main, "mnuMissionRead").PerformClick);
            seen.AddRange(Dialogs.Run(Get<MenuItem>(main, "mnuMissionStartStandard").PerformClick, DialogResult.OK));

            // The save question appears once for each command, and neither command goes on.
            Assert.Equal(2, seen.Count(s => s.StartsWith("TalvoVik Save")));       // each cancelled
            Assert.Equal(new[] { "Tür offen" }, FrmMainMed.asEvents);
            Assert.False(main.frmProgressBar.Visible);
            // Exactly one handler must be attached again. Zero would leave the chart deaf to the
            // mouse, and two would handle each move twice.
            Assert.Equal(1, Get<int>(main, "MouseEventHandlerCount"));              // chart follows the mouse again
        }

        [Fact]
        public void TitleWrittenAfterTheClockWasSetLeavesTheClockRunning()
        {
            var ib = Logger();
            ib.StopMission();
            ib.OscEnable = true;
            ib.RTC = DateTime.UtcNow;
            // After 2.5 s a clock that was stopped or reset by the later write would lag by more
            // than the 2 s allowed below.
            Thread.Sleep(2500);
            ib.SampleTitle = "Nacht";
            ib.ApplyChanges();

            Assert.True(ib.ClockDifference < TimeSpan.FromSeconds(2));
        }

        [Fact]
        public void StopEndsTheRunningMission()
        {
            SecondsMission();
            // A read comes first, since the Stop item is only checked as enabled once a running
            // mission has been read.
            Click("mnuMissionRead");
            Assert.True(Get<MenuItem>(main, "mnuMissionStop").Enabled);
            var seen = Click("mnuMissionStop");

            Assert.Contains(seen, s => s.StartsWith("TalvoVik: Stop Mesurement|"));
            Assert.False(Logger().MissionInProgress);
            Assert.False(Get<MenuItem>(main, "mnuMissionStop").Enabled);
        }

        [Fact]
        public void StandardStartProgramsTheFieldMission()
        {
            bool? bar = null;                                   // the read bar as the status window first shows
            // Only the first change is kept: once bar holds a value, ?? leaves it alone, so later
            // show and hide events cannot overwrite it.
            main.frmProgressBar.VisibleChanged += (s, e) => bar = bar ?? main.frmProgressBar.pnlChipRead.Visible;
            // The fill sets client number, name and a 300 s interval, and turns printing off so no
            // print job runs.
            var seen = Click("mnuMissionStartStandard", f =>
            {
                f.Controls.Find("txtClientNo", true)[0].Text = "K-9";
                f.Controls.Find("txtClientName", true)[0].Text = "Huber";
                f.Controls.Find("txtInterval", true)[0].Text = "300";
                ((CheckBox)f.Controls.Find("chkPrint", true)[0]).Checked = false;
            });

            Assert.Contains(seen, s => s.StartsWith("TalvoVik: Sampling started|"));
            var ib = Logger();
            Assert.True(ib.MissionInProgress);
            Assert.Equal(300, ib.SampleRate);
            Assert.False(bar);                                  // programming starts without the read bar
            Assert.Equal(new[] { "K-9", "Huber" }, new[] { ib.SampleNumber, ib.SampleName });
        }

        [Fact]
        public void EmailTabWritesTheAddressToTheLogger()
        {
            // The handling is built with the window's status panel, so it behaves as one made by a
            // read.
            var ib = new iButton.TalvoVikHandling(main.sbOneWireStatus, DebugHandler.swDebug);
            Set(main, "iButton", Logger(ib));                                       // as after a read
            ib.Animation += (s, e) => Call(main, "AnimationEvent", s, e);          // as the read wires it
            // The address typed in the options dialog must reach the logger's memory, not only the
            // window.
            Click("mnuViewEmail", f => ((frmOpt)f).txtTo.Text = "lab@example.org");

            Assert.Equal("lab@example.org", Logger().Email);
            Assert.False(main.frmProgressBar.Visible);                              // no status window left
        }
    }
}
