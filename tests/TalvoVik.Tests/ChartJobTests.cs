/*
 * Drives the main window's chart through its private handlers by reflection. Open builds a mission
 * of evenly spaced samples and charts it with SetChartData. Hover turns a sample's time into a
 * mouse position so that Chart1_MouseMove picks that sample, and Click fires a menu item that then
 * acts on the picked sample. The tests cover per-day series, event markers, selections,
 * straight-line bridges and their reset, notes, maximum notes, spline smoothing, the MKT view,
 * printing and the event editor. Statics on FrmMainMed such as asEvents and bDirty, and registry
 * flags, are shared, so each test clears bDirty before disposing and resets flags in finally.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dundas.Charting.WinControl;
using Xunit;

namespace TalvoVik.Tests
{
    public class ChartJobTests : WindowTests
    {
        /// <summary>
        /// Starts at midnight, so with hourly samples each chart day holds exactly 24 samples,
        /// which the per-day series counts below rely on.
        /// </summary>
        static readonly DateTime t0 = new DateTime(2024, 3, 5, 0, 0, 0);

        // A mission as dlgOpen_FileOk leaves it: samples every `minutes`, then SetChartData.
        static FrmMainMed Open(int n, int minutes, Func<int, double> temp)
        {
            // Sample i is taken at t0 plus minutes·i and reads temp(i), so n samples cover
            // n·minutes; the event array starts empty and the chip carries the justification range
            // -40..85.
            var main = MainWindow(Enumerable.Range(0, n).Select(i => t0.AddMinutes(minutes * i)).ToArray(), Enumerable.Range(0, n).Select(temp).ToArray(),
                new string[n], new FrmMainMed.Chip { sTitle = "", fJustificationStartTemp = -40, fJustificationStopTemp = 85 });
            Set(main, "dDiagramMax", double.NaN);                  // automatic, as Load reads them
            Set(main, "dDiagramMin", double.NaN);
            // Charting happens only here, so registry flags such as OneDay must already be set
            // when Open is called.
            Call(main, "SetChartData");
            return main;
        }
        /// <summary>
        /// Fires the item's Click handler without opening a menu; items act on whatever sample the
        /// last Hover picked.
        /// </summary>
        static void Click(FrmMainMed f, string item) { Get<MenuItem>(f, item).PerformClick(); }
        static void Hover(FrmMainMed f, int sample)
        {
            Chart c = Get<Chart>(f, "Chart1");
            // ValueToPosition gives the sample's time as a percentage of the chart's width, which
            // the next line turns into a pixel column.
            double pct = c.ChartAreas[0].AxisX.ValueToPosition(Get<iButton.TalvoVikHandling>(f, "iButton").xval[sample].ToOADate());
            // Example: 50 % of an 800-pixel chart is 400, minus 0.5 gives 399.5, cast down to
            // column 399; y stays at 20, inside the chart, and no button is pressed, so the move
            // only picks the sample.
            Call(f, "Chart1_MouseMove", c, new MouseEventArgs(MouseButtons.None, 0, (int)(pct * c.Width / 100 - 0.5), 20, 0));
        }

        [Fact]
        public void ChartDataFromMission()
        {
            // OneDay splits the chart into one series per day; Open reads it while charting, so it
            // is switched off again in finally even if an Open throws.
            Reg.SetValue("OneDay", "true");
            FrmMainMed main, odd;
            // 616 samples 7 minutes apart cover just under three days at a constant 20; the 84
            // hourly samples cycle through 26 values.
            try { odd = Open(616, 7, i => 20); main = Open(84, 60, i => 10 + i % 26); }   // 3.5 days, 10..35 °C
            finally { Reg.SetValue("OneDay", "false"); }
            Assert.Equal(616, Get<Chart>(odd, "Chart1").Series.Sum(s => s.Points.Count));   // 205.7 samples a day: all drawn
            FrmMainMed.bDirty = false; odd.Dispose();
            Chart c = Get<Chart>(main, "Chart1");
            Assert.Equal(5, c.ChartAreas[0].AxisY.Interval);       // span 10..36 of all samples, not of the first
            Assert.Equal(4, c.Series.Count);                       // one series per day
            // 84 hourly samples split as 24 + 24 + 24 + 12, the last day half full.
            Assert.Equal(new[] { 24, 24, 24, 12 }, c.Series.Select(s => s.Points.Count));
            Assert.Equal(t0.AddHours(5).ToOADate(), c.Series[2].Points[5].XValue);   // day 3 over day 1's hours

            FrmMainMed.asEvents[53] = "door open";                 // day 3, 05:00
            // Series 2 point 5 is sample 2·24 + 5 = 53, so the diamond lands there, while series 0
            // point 5, sample 5 at the same clock hour, stays unmarked.
            main.RefreshEvent(main, EventArgs.Empty);
            Assert.Equal(MarkerStyle.Diamond, c.Series[2].Points[5].MarkerStyle);
            Assert.Equal(MarkerStyle.None, c.Series[0].Points[5].MarkerStyle);
            FrmMainMed.bDirty = false; main.Dispose();          // no "save now?" question
        }

        [Fact]
        public void SelectionAndBridge()
        {
            // 24 hourly readings cycling 20, 21, 22: a single day, so everything stays in series
            // 0.
            FrmMainMed main = Open(24, 60, i => 20 + i % 3);
            FrmMainMed.asEvents[10] = "door open";
            // Menu clicks take the sample under the last Hover, so each Hover must come before its
            // click.
            Hover(main, 5); Click(main, "mnuSelVon");
            Hover(main, 15); Click(main, "mnuSelBis");            // both ends set: the selection applies
            Chart c = Get<Chart>(main, "Chart1");
            // Samples 5 through 15 inclusive: 15 − 5 + 1 = 11 points.
            Assert.Equal(11, c.Series[0].Points.Count);
            Hover(main, 10);
            // Sample 10 is point 5 of a selection starting at 5; hovering it puts its event text
            // into that point's label.
            Assert.Contains("door open", c.Series[0].Points[5].Label);

            // The array is held by reference: the bridge and its reset change these values in
            // place, and the clone keeps the originals for comparison.
            double[] y = Get<iButton.TalvoVikHandling>(main, "iButton").yval;
            double[] before = (double[])y.Clone();
            // The bridge's end is set before its start; the bridge is applied once both are set,
            // whatever the order.
            Hover(main, 12); Click(main, "mnuSelSkipBis");
            Hover(main, 8); Click(main, "mnuSelSkipVon");          // both ends set: the bridge applies
            // Straight line from sample 8 to 12: before[8] is 22 and before[12] is 20, so sample
            // 10 becomes 22 + (20 − 22)·2/4 = 21, compared to 9 decimals.
            for (int i = 8; i <= 12; i++) Assert.Equal(before[8] + (before[12] - before[8]) * (i - 8) / 4, y[i], 9);
            // Only 8..12 change; the neighbours on both sides keep their readings.
            Assert.Equal(before[7], y[7]);
            Assert.Equal(before[13], y[13]);
            Click(main, "mnuSelSkipReset");
            // After the reset every reading, the bridged ones included, matches the copy taken
            // before.
            Assert.Equal(before, y);
            // A fresh name for each run, so the test never reads back a file left from another
            // run.
            string file = Path.Combine(Path.GetTempPath(), "tvskip" + Guid.NewGuid().ToString("N") + ".txt");
            Get<SaveFileDialog>(main, "dlgSave").FileName = file;
            // The FileOk handler saves to the dialog's FileName without the dialog being shown.
            Call(main, "dlgSave_FileOk", main, null);
            string[] rows = File.ReadAllLines(file).Skip(1).ToArray();   // under the header line
            Assert.Equal(11, rows.Length);                               // the reset range is saved too
            // Row 5 is sample 10, which carries its event as a tab-separated last column.
            Assert.EndsWith("\tdoor open", rows[5]);
            File.Delete(file);
            FrmMainMed.bDirty = false; main.Dispose();          // no "save now?" question
        }

        [Fact]
        public void SkipResetBeforeABridgeAndABridgeOnOneSample()
        {
            FrmMainMed main = Open(24, 60, i => 20 + i % 3);
            double[] y = Get<iButton.TalvoVikHandling>(main, "iButton").yval;
            double[] before = (double[])y.Clone();
            // Only the bridge's start is set when the reset comes.
            Hover(main, 8); Click(main, "mnuSelSkipVon");
            Click(main, "mnuSelSkipReset");                        // no bridge yet
            // The reset with no bridge made leaves the chart whole: all 24 samples are still
            // drawn.
            Assert.Equal(24, Get<Chart>(main, "Chart1").Series[0].Points.Count);
            // Hover is still on sample 8, so both clicks set the same sample and the bridge spans
            // nothing.
            Click(main, "mnuSelSkipBis"); Click(main, "mnuSelSkipVon");   // both ends on sample 8
            Assert.Equal(before, y);
            FrmMainMed.bDirty = false; main.Dispose();          // no "save now?" question
        }

        [Fact]
        public void NoteAndSelectionInputWithOnlyTheStartSet()
        {
            FrmMainMed main = Open(24, 60, i => 20 + i % 3);
            // Only the selection's start is set; its end stays open.
            Hover(main, 5); Click(main, "mnuSelVon");
            Hover(main, 10);
            // The note dialog is filled in and confirmed; the note goes to the hovered sample 10,
            // not to the selection's start.
            Dialogs.Answer(() => Click(main, "mnuNoteMouse"), f => { ((FrmEventInput)f).txtEvent.Text = "door open"; f.DialogResult = DialogResult.OK; });
            Assert.Equal("door open", FrmMainMed.asEvents[10]);
            Assert.True(FrmMainMed.bDirty);                        // asked to be saved at close
            Form dlg = null;
            // Both Cancel and OK are tried, and each must leave the input dialog disposed.
            foreach (DialogResult answer in new[] { DialogResult.Cancel, DialogResult.OK })
            {
                Dialogs.Answer(() => Click(main, "mnuSelInput"), f => { dlg = f; f.DialogResult = answer; });
                Assert.True(dlg.IsDisposed);
            }
            Assert.Equal(19, Get<Chart>(main, "Chart1").Series[0].Points.Count);   // samples 5..23
            FrmMainMed.bDirty = false; main.Dispose();          // no "save now?" question
        }

        [Fact]
        public void MaxNoteOnTheSelectionsFirstSample()
        {
            FrmMainMed main = Open(24, 60, i => 30 - i);            // falling: each selection starts at its maximum
            // MaxTemp makes a selection write a note at its highest reading; it is switched off in
            // finally so later tests run without it.
            Reg.SetValue("MaxTemp", "true");
            try { Hover(main, 5); Click(main, "mnuSelVon"); Hover(main, 15); Click(main, "mnuSelBis"); }
            finally { Reg.SetValue("MaxTemp", "false"); }
            // Samples 5..15 read 25 down to 15, so the note sits on sample 5 with 30 − 5 = 25.
            Assert.StartsWith("MaxTemp = 25", FrmMainMed.asEvents[5]);
            // Sample 0 holds the mission's overall maximum, 30, but lies outside the selection and
            // gets no note.
            Assert.Null(FrmMainMed.asEvents[0]);
            FrmMainMed.bDirty = false; main.Dispose();          // no "save now?" question
        }

        [Fact]
        public void SplineHoldsTheSelectionsEnds()
        {
            DateTime[] x = Enumerable.Range(0, 10).Select(i => t0.AddMinutes(10 * i)).ToArray();
            double[] y = { 0, 3, 5, 1, 4, 0, 3, 2, 6, 1 };
            var s = new Spline(x, y, 0, 2, 7);                     // as SetChartData: intSelVon, intSelBis
            // At the selection's first and last samples the curve meets the readings to 6
            // decimals; one second inside each end it still rounds to the same value at 1 decimal.
            Assert.Equal(y[2], s.YSpline(x[2].ToOADate()), 6);
            Assert.Equal(y[2], s.YSpline(x[2].AddSeconds(1).ToOADate()), 1);
            Assert.Equal(y[7], s.YSpline(x[7].ToOADate()), 6);
            Assert.Equal(y[7], s.YSpline(x[7].AddSeconds(-1).ToOADate()), 1);
        }

        [Fact]
        public void SmoothedCurveMissesTheReadingsByTheFactor()
        {
            DateTime[] x = Enumerable.Range(0, 10).Select(i => t0.AddMinutes(10 * i)).ToArray();
            double[] y = { 0, 3, 5, 1, 4, 0, 3, 2, 6, 1 };
            // Sum of squared differences between the curve and the ten readings, each taken at its
            // own time.
            Func<Spline, double> squares = s => Enumerable.Range(0, 10).Sum(i => Math.Pow(s.YSpline(x[i].ToOADate()) - y[i], 2));
            // With factor 20 the squared misses add up to 20, to 3 decimals: the factor sets how
            // far the curve may stray in total.
            Assert.Equal(20, squares(new Spline(x, y, 20, 0, 9)), 3);

            // bSpline turns smoothing on, so Open builds the spline; with no Spline value stored,
            // a default factor has to be used.
            Reg.SetValue("bSpline", "true");
            Microsoft.Win32.Registry.CurrentUser.OpenSubKey(Reg.REGISTRY_PATH, true).DeleteValue("Spline", false);   // no stored factor
            CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");   // "1.0" reads as 10
            FrmMainMed main;
            var opt = new frmOpt("", new FrmMainMed.Chip());
            // Both the window and the options dialog read their settings while the German culture
            // is active; flag and culture are restored in finally.
            try { main = Open(10, 10, i => y[i]); Call(opt, "frmOpt_Load", opt, EventArgs.Empty); }
            finally { Reg.SetValue("bSpline", "false"); System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
            Assert.Equal(1, squares(Get<Spline>(main, "spline")), 3);   // the default factor 1, not 10
            Assert.Equal(1, opt.dblSpline);                        // what the options' OK stores
            opt.Dispose();
            FrmMainMed.bDirty = false; main.Dispose();          // no "save now?" question
        }

        [Fact]
        public void MktTabOnOpenedDataDrawsTheMktLineAndPanel()
        {
            AppType.Type = "Frigo";                                 // the MKT panel comes with the window
            // Readings cycle through 20..24, one per hour.
            FrmMainMed main = Open(24, 60, i => 20 + i % 5);
            var seen = new System.Collections.Generic.List<string>();
            try
            {
                // Every dialog the menu opens is recorded by its caption; the options dialog gets
                // high and low MKT alarms and an activation energy before OK, and any other dialog
                // is just confirmed.
                Dialogs.Answer(() => Click(main, "mnuViewDiagram"), d =>
                {
                    seen.Add(d.Text);
                    if (d is frmOpt)
                    {
                        foreach (var t in new[] { "txtMKThighAlarm|25", "txtMKTlowAlarm|2", "txtMKTActEnergie|83.14472" })
                            d.Controls.Find(t.Split('|')[0], true)[0].Text = t.Split('|')[1];
                        Dialogs.Ok(d);
                    }
                    else d.DialogResult = DialogResult.OK;
                });
            }
            finally { AppType.Type = "Med"; }

            Assert.Contains("TalvoVik MKT-Error", seen);          // no logger to write the values to
            // An MKT of readings between 20 and 24 lies in the twenties, so the status bar text
            // starts with MKT=2.
            Assert.StartsWith("MKT=2", main.sbMKT.Text);
            // The MKT line is a two-point series whose second point carries the MKT label.
            Assert.Contains(Get<Chart>(main, "Chart1").Series, l => l.Points.Count == 2 && l.Points[1].Label.StartsWith("MKT"));
            FrmMainMed.bDirty = false; main.Dispose();
        }

        [Fact]
        public void TemplateListInIndexOrder()
        {
            AppType.Type = "Med";
            // After the clear, the list and the category file, read as UTF-16, must both hold the
            // defaults in index order, with the new-entry placeholder first.
            Reg.MouseMenuClear(true);
            string[] list = Reg.MouseMenuKeyList();
            Assert.Equal(new[] { "______________(Neuer Eintrag)", "Beginn Infusion", "Ende Infusion",
                "Beginn Ruhe/Schlaf", "Ende Ruhe/Schlaf", "WC", "Mahlzeit" }, list);
            string file = Path.Combine(Application.StartupPath, "Registry", "Kategorien.txt");
            Assert.Equal(list, File.ReadAllLines(file, System.Text.Encoding.Unicode));
        }

        [Fact]
        public void EventEditorImportListsEachNoteOnceAndADeletedRowTakesItsNote()
        {
            DateTime[] x = Enumerable.Range(0, 6).Select(i => t0.AddMinutes(10 * i)).ToArray();
            string[] notes = new string[6];
            notes[1] = "old";
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "tvimport")).FullName;
            string file = Path.Combine(dir, "events.txt");         // alone: Mono's dialog can hang making thumbnails
            // 30 minutes is exactly sample 3's time, and 45 minutes falls between samples 4 and 5.
            File.WriteAllLines(file, new[] { t0.AddMinutes(30).ToString("yyyy-MM-dd HH:mm") + "\tnew", t0.AddMinutes(45).ToString("yyyy-MM-dd HH:mm") });   // no tab: no text
            var f = new FrmEventEdit(x, new double[6], notes);
            int ready = 0;
            f.Import_Ready += (s, e) => ready++;
            f.Show();
            Get<OpenFileDialog>(f, "dlgOpenImport").FileName = file;
            var accept = new Timer { Interval = 50 };              // Mono's file dialog takes only its own Open button, pressed until it closes
            // Each tick confirms the first visible modal form, through its accept button if it has
            // one, so the file dialogs and the messages after them close with no user.
            accept.Tick += (s, e) => { foreach (Form d in Application.OpenForms) if (d.Modal && d.Visible) { if (d.AcceptButton != null) d.AcceptButton.PerformClick(); else d.DialogResult = DialogResult.OK; break; } };
            accept.Start();
            Get<ToolStripMenuItem>(f, "mnuFileImport").PerformClick();
            var one = new FrmEventEdit(x.Take(1).ToArray(), new double[1], new string[1]);   // one point: no spacing, the import fails
            one.Import_Ready += delegate { };
            one.Show();
            Get<OpenFileDialog>(one, "dlgOpenImport").FileName = file;
            Get<ToolStripMenuItem>(one, "mnuFileImport").PerformClick();
            one.Dispose();
            accept.Dispose();
            File.AppendAllText(file, "");                           // both imports let go of the file
            // The 30-minute note lands on sample 4 at 40 minutes, the first sample after it; the
            // 45-minute date lands on sample 5 with empty text.
            Assert.Equal("new", notes[4]);
            Assert.Equal("", notes[5]);
            var grid = Get<DataGridView>(f, "lstNotiz");
            // Rows hold sample indexes, latest first, one row per note: the two imported notes and
            // the original one.
            Assert.Equal(new object[] { 5, 4, 1 }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[0].Value));
            Assert.True(ready > 0);
            grid.Rows[2].Selected = true;                           // "old", deleted with the Delete key
            // ProcessDeleteKey is the grid's own handling of the Delete key, which removes the
            // selected row.
            Call(grid, "ProcessDeleteKey", Keys.Delete);
            Get<ToolStripMenuItem>(f, "mnuFileExit").PerformClick();
            // After exit the deleted row's sample has no note, while the imported note stays.
            Assert.Null(notes[1]);
            Assert.Equal("new", notes[4]);
            f.Dispose();
            Directory.Delete(dir, true);
        }

        [Fact]
        public void EventEditorMovesAnEditedDateToTheSampleAfterIt()
        {
            string[] notes = { null, "old", null, null, "new", null };
            var f = new FrmEventEdit(Enumerable.Range(0, 6).Select(i => t0.AddMinutes(10 * i)).ToArray(), new double[6], notes);
            f.Import_Ready += delegate { };
            f.Show();
            var grid = Get<DataGridView>(f, "lstNotiz");
            // Row 1's date column is set to 25 minutes.
            grid.Rows[1].Cells[1].Value = t0.AddMinutes(25).ToString();   // "old" at 00:10, its date edited
            // Setting Value from code raises no CellValidated, so the handler is called directly
            // for column 1, row 1.
            Call(f, "lstNotiz_CellValidated", grid, new DataGridViewCellEventArgs(1, 1));
            Assert.Equal(new[] { null, null, null, "old", "new", null }, notes);   // the sample after 00:25, as on import
            f.Dispose();
        }

        [Fact]
        public void PrintAfterAPreviewDrawsTheChartOnAPageAndSavesFirst()
        {
            FrmMainMed main = Open(24, 60, i => 20 + i % 5);
            string dir = Path.Combine(Path.GetTempPath(), "tvprint" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Reg.SetValue("SaveOnPrint", "true");
            // SaveOnPrint saves the mission before printing, into InitSavePath, which points at
            // this test's own empty directory.
            Reg.SetValue("InitSavePath", dir);
            PrintDocument doc = Get<Chart>(main, "Chart1").Printing.PrintDocument;
            // PreviewPrintController collects the printed pages as images instead of sending them
            // to a printer.
            var pages = new PreviewPrintController();
            doc.PrintController = pages;
            Dialogs.Answer(() => Click(main, "mnuFilePrintPreview"), f =>
            {
                PrintPreviewControl preview = ((PrintPreviewDialog)f).PrintPreviewControl;
                preview.DrawToBitmap(new Bitmap(preview.Width, preview.Height), preview.ClientRectangle);   // painted, as on screen
                // BeginInvoke closes the preview only after it has finished showing, which ends
                // the modal call.
                f.BeginInvoke((MethodInvoker)f.Close);
            });
            try { Dialogs.Run(() => Click(main, "mnuFilePrint")); }   // after a preview it still prints
            finally { Reg.SetValue("SaveOnPrint", "false"); }

            // Saving on print leaves the stored save path unchanged.
            Assert.Equal(dir, Reg.GetValue("InitSavePath"));
            // Exactly one text file: the mission was saved once, for the print.
            Assert.Single(Directory.GetFiles(dir, "*.txt"));
            PreviewPageInfo page = pages.GetPreviewPageInfo().Single();
            Assert.True(doc.DefaultPageSettings.Landscape);          // Mono's preview page itself stays portrait
            var bmp = new Bitmap(page.Image);
            int dark = 0;
            // Every fourth pixel in both directions is sampled; more than 100 dark ones means the
            // chart was drawn on the page.
            for (int x = 0; x < bmp.Width; x += 4)
                for (int y = 0; y < bmp.Height; y += 4)
                    if (bmp.GetPixel(x, y).GetBrightness() < 0.5) dark++;
            Assert.True(dark > 100);
            FrmMainMed.bDirty = false; main.Dispose();          // no "save now?" question
            Directory.Delete(dir, true);
        }
    }
}
