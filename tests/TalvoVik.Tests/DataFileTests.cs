/*
 * Runs a six-sample mission through the main window's file handling: text save and reopen,
 * appending two saved halves, event import, the xlsx export read back from its package parts, and
 * the save question on dispose. Main builds every window from the same readings, events and
 * header, and records it in made. The overridden Dispose then clears bDirty and closes them all
 * after each test. Open sets a file dialog's FileName and calls its _FileOk handler, which is how
 * every file here is read or written without showing a dialog.
 */
using System;
using System.Globalization;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace TalvoVik.Tests
{
    public class DataFileTests : WindowTests
    {
        /// <summary>
        /// Static, so that the Dispose override run after each test reaches every window made
        /// through Main.
        /// </summary>
        static readonly System.Collections.Generic.List<FrmMainMed> made = new System.Collections.Generic.List<FrmMainMed>();
        /// <summary>
        /// bDirty is cleared first so that closing the windows asks no save question.
        /// </summary>
        public override void Dispose() { FrmMainMed.bDirty = false; made.ForEach(f => f.Dispose()); made.Clear(); base.Dispose(); }

        static readonly DateTime t0 = new DateTime(2024, 3, 5, 14, 7, 0);
        /// <summary>
        /// Created once and shared by all tests here; each test writes its own file names into it.
        /// </summary>
        static readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "TalvoVikData")).FullName;
        /// <summary>
        /// Negative and fractional readings such as -4.0625 must come back exactly equal after a
        /// text round trip.
        /// </summary>
        static readonly double[] temps = { 36.5, -4.0625, 37.125, 0, 12.75, 8 };
        static readonly string[] events = { null, "door open", null, null, "Kaffee ä", null };

        static iButton.TalvoVikHandling Data(FrmMainMed f) { return Get<iButton.TalvoVikHandling>(f, "iButton"); }

        /// <summary>The main window with six samples 10 minutes apart, two events, all selected, as after a read.</summary>
        static FrmMainMed Main()
        {
            var f = MainWindow(temps.Select((_, i) => t0.AddMinutes(10 * i)).ToArray(), (double[])temps.Clone(), (string[])events.Clone(), new FrmMainMed.Chip { sTitle = "Night" });
            made.Add(f);
            f.sbClientNo.Text = "7";
            f.sbClientName.Text = "Meier";
            // With intSelVon left at 0 and intSelBis at 5, all six samples are selected, and
            // SetChartData then charts them.
            Set(f, "intSelBis", 5);
            Call(f, "SetChartData");
            return f;
        }

        static void Open(FrmMainMed f, string dlg, string file)
        {
            // The handler reads the dialog's FileName, so setting it and calling the handler opens
            // or saves without showing the dialog.
            Get<FileDialog>(f, dlg).FileName = file;
            Call(f, dlg + "_FileOk", f, null);
        }

        [Fact]
        public void DirectSaveAsksBeforeOverwriteAndTheTxtOpensBack()
        {
            // With AskSavePath off, mnuSave writes straight into InitSavePath under the window's
            // FileName.
            Reg.SetValue("AskSavePath", "false");
            Reg.SetValue("InitSavePath", dir);
            var f = Main();
            string file = Path.Combine(dir, f.FileName + ".txt");
            // Deleted first, so the first save finds no file and shows nothing.
            File.Delete(file);
            Assert.Empty(Dialogs.Run(() => Call(f, "mnuSave_Click", f, null)));
            // The second save finds the file it just wrote and asks before overwriting; OK answers
            // the question.
            Assert.StartsWith("File Exists", Dialogs.Run(() => Call(f, "mnuSave_Click", f, null), DialogResult.OK).Single());

            var g = new FrmMainMed(); made.Add(g);
            Open(g, "dlgOpen", file);
            // Opening a file stores its directory, with a trailing separator, as the next open
            // path.
            Assert.Equal(dir + Path.DirectorySeparatorChar, Reg.GetValue("RegINITOpenPath"));
            Assert.Equal(Data(f).xval, Data(g).xval);
            Assert.Equal(temps, Data(g).yval);
            Assert.Equal(events, FrmMainMed.asEvents);
            // Client number, name and title come back from the file's header.
            Assert.Equal(new[] { "7", "Meier", "Night" }, new[] { g.sbClientNo.Text, g.sbClientName.Text, FrmMainMed.chpMessung.sTitle });

            // A UTF-16 line with no tab cannot be split into time and value, so reopening reports
            // a format error.
            File.AppendAllText(file, "no tab here\r\n", System.Text.Encoding.Unicode);
            Assert.StartsWith("TalvoVik Read Format Error", Dialogs.Run(() => Open(g, "dlgOpen", file)).Single());
            File.AppendAllText(file, "");                           // the failed open let go of the file
            Reg.SetValue("AskSavePath", "true");
        }

        [Fact]
        public void AppendJoinsTwoSavedFiles()
        {
            var f = Main();
            foreach (int von in new[] { 0, 3 })
            {
                // Two halves, samples 0..2 and 3..5, each saved to a file named after its first
                // sample.
                Set(f, "intSelVon", von);
                Set(f, "intSelBis", von + 2);
                Open(f, "dlgSave", Path.Combine(dir, von + ".txt"));
            }
            var g = new FrmMainMed(); made.Add(g);
            Open(g, "dlgOpen", Path.Combine(dir, "3.txt"));     // the later half first
            Open(g, "dlgAppendData", Path.Combine(dir, "0.txt"));
            // Appending the earlier half after the later one still yields the original time order,
            // values and events.
            Assert.Equal(Data(f).xval, Data(g).xval);
            Assert.Equal(temps, Data(g).yval);
            Assert.Equal(events, FrmMainMed.asEvents);
        }

        [Fact]
        public void ImportPutsEventsOnTheirSamplesAndRefusesTimesOutside()
        {
            var f = Main();
            string file = Path.Combine(dir, "events.txt");
            // Dates use the current culture's format: one line has no tab, one is at 25 minutes
            // with text, one is a day before the mission.
            File.WriteAllLines(file, new[] { t0.AddMinutes(45).ToString(), t0.AddMinutes(25) + "\tfed", t0.AddDays(-1) + "\ttoo early" });
            // Two message boxes, each answered OK: first the out-of-range line, then the finished
            // import.
            var seen = Dialogs.Run(() => Open(f, "dlgOpenImport", file), DialogResult.OK, DialogResult.OK);
            Assert.StartsWith("Import Error: Out of Range", seen[0]);
            Assert.StartsWith("TalvoVik: Import OK", seen[1]);
            Assert.Equal("fed", FrmMainMed.asEvents[3]);   // the sample after 14:32
            Assert.Equal("", FrmMainMed.asEvents[5]);      // a date without a tab: no text
        }

        [Fact]
        public void XlsxSheetAndChartTakeTheRows()
        {
            var f = Main();
            // An event with an apostrophe, stored in the shared-string table.
            FrmMainMed.asEvents[1] = "Ann's door";
            string file = Path.Combine(dir, "mission.xlsx"), template = Path.Combine(Application.StartupPath, "TalvoVik.xlsx");
            // The export reads its template from the startup path, so the copy next to the test
            // build is placed there first and deleted in finally.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TalvoVik.xlsx"), template, true);   // next to the test host's exe
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");     // decimal comma
            try { Assert.Empty(Dialogs.Run(() => Open(f, "dlgSave", file))); }
            finally { File.Delete(template); Thread.CurrentThread.CurrentCulture = culture; }
            using (var p = Package.Open(file, FileMode.Open, FileAccess.Read))
            {
                Func<string, XmlDocument> part = uri => { var d = new XmlDocument(); d.Load(p.GetPart(new Uri(uri, UriKind.Relative)).GetStream()); return d; };
                XmlDocument sheet = part("/xl/worksheets/sheet1.xml"), strings = part("/xl/sharedStrings.xml"), chart = part("/xl/charts/chart1.xml");
                var ns = new XmlNamespaceManager(sheet.NameTable);
                ns.AddNamespace("d", sheet.DocumentElement.NamespaceURI);
                ns.AddNamespace("c", chart.DocumentElement.NamespaceURI);
                // v gives a cell's stored value; s uses that value as an index into the
                // shared-string table.
                Func<string, string> v = r => sheet.SelectSingleNode("//d:c[@r='" + r + "']/d:v", ns).InnerText;
                Func<string, string> s = r => strings.DocumentElement.ChildNodes[int.Parse(v(r))].InnerText;
                Assert.Equal(new[] { "7", "Meier" }, new[] { s("A1"), s("B1") });
                for (int i = 0; i < 6; i++)
                {
                    // Times are stored as OLE date numbers, and values are written with a decimal
                    // point even under the German culture, as the invariant parse shows.
                    Assert.Equal(t0.AddMinutes(10 * i), DateTime.FromOADate(double.Parse(v("A" + (i + 2)), CultureInfo.InvariantCulture)), TimeSpan.FromSeconds(1));
                    Assert.Equal(temps[i], double.Parse(v("B" + (i + 2)), CultureInfo.InvariantCulture));
                    Assert.Equal(FrmMainMed.asEvents[i] ?? "", s("C" + (i + 2)));
                }
                Assert.Equal(12, strings.DocumentElement.ChildNodes.Count);     // the template's 8, then 7, Meier and the two events once
                // Data labels sit on points 1 and 4, the two samples that have an event.
                Assert.Equal(new[] { "1", "4" }, chart.SelectNodes("//c:dLbl/c:idx/@val", ns).Cast<XmlNode>().Select(n => n.Value));
            }
        }

        [Fact]
        public void DisposeAfterCancelOnUnsavedDataReleasesTheWindow()
        {
            var f = Main();
            FrmMainMed.bDirty = true;
            Assert.StartsWith("TalvoVik Save", Dialogs.Run(() => f.Dispose()).Single());   // Cancel
            // The window ends up disposed even after Cancel on the save question.
            Assert.True(f.IsDisposed);
        }
    }
}
