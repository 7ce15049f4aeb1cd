/*
 * Loads the main form's saved settings from the registry and draws the temperature readings held
 * in iButton into Chart1. On load it restores window, menu and Y-range settings, probes for a
 * spreadsheet COM server to decide whether export stays visible, and applies the chart skin.
 * SetChartData rebuilds the chart area from scratch, has ChartArea set up the axes for the
 * selected time span, and then adds the readings from intSelVon to intSelBis as one series or as
 * one series per day. It also computes the Y interval, the mean kinetic temperature with its alarm
 * lines, and min/max notes in asEvents. ResizeChart and RefreshEvent run after every redraw and on
 * every resize.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dundas.Charting.WinControl;
using Microsoft.Win32;

namespace TalvoVik
{
    public partial class FrmMainMed : Form
    {

        /// <summary>
        /// Starts true and is replaced during load by whether the COM object could be created,
        /// which the assignment inside the if condition records.
        /// </summary>
        bool bExcel = true;
        /// <summary>
        /// A single empty argument instance that SetChartData reuses each time it calls
        /// RefreshEvent.
        /// </summary>
        System.EventArgs EventArgs = new System.EventArgs();
        /// <summary>
        /// Palette for the per-day series, indexed by day number modulo 5. Entry 0 is overwritten
        /// with the registry colour before series are built, so the array's contents change even
        /// though the field is readonly.
        /// </summary>
        private readonly Color[] Colors = new[] { Color.SkyBlue, Color.Pink, Color.Blue, Color.Green, Color.DarkRed };

        private int intX = -1;
        private bool bSelSkip = true;

        private int MouseEventHandlerCount = 1;
        string oldFileName = "none";
        private string oldFileNameXLS = "none";

       
        /// <summary>
        /// A failure inside InitializeComponent is logged rather than thrown, so the form can still
        /// be constructed with some controls missing.
        /// </summary>
        public FrmMainMed()
        {
            try
            {
                InitializeComponent();
                // Leaves bSelSkip false only when InitializeComponent completed. If it threw, the
                // flag keeps its initial true.
                bSelSkip = !bSelSkip;
            }
            catch (Exception Err)
            {
                DebugHandler.Write("frmMain: ", Err);
            }
        }

        /// <summary>
        /// Uses two separate try blocks, so a failure in the version or help step shows a message
        /// but the settings restore below still runs.
        /// </summary>
        private void frmMain_Load(object sender, System.EventArgs e)
        {
            try
            {
                //version check
                if (Reg.GetValue("NewInstall", "new").ToString() != clsMain.sVersion)
                {
                    // Cleared before the dialog opens, so only the install dialog itself can
                    // request the restart checked below.
                    clsMain.bRestart = false;
                    FrmInstall frm = new FrmInstall();
                    frm.ShowDialog();
                    if (clsMain.bRestart)
                    {
                        // Closes without disposing because a reinstall is about to restart the
                        // program. Posted: Mono fails on a form closed inside Load (menu set after it).
                        bNoDispose = true;
                        BeginInvoke(new MethodInvoker(Close));
                        return;
                    }
                }

                // Panel 7 of the status bar is cached in pMKT, and sbBarMKT is called right after
                // it is assigned.
                Text = AppType.HeaderText;
                pMKT = sbBar.Panels[7];
                sbBarMKT();
                // Boolean settings are stored as text. Only "true", in any letter case, counts as
                // true, and any other stored value counts as false.
                mnuHelpAbout.Checked = Reg.GetValue("ShowHelp", "true").ToString().ToLower() == "true";
#pragma warning disable 612,618
                // Opens the help file at startup whenever the ShowHelp setting is on.
                if (mnuHelpAbout.Checked) Help.ShowHelp(this, hlpMain.HelpNamespace);
#pragma warning restore 612,618
            }
            catch (Exception err)
            {
                // A failure in the version check or help step is shown to the user through a
                // resource message, not written to the debug log.
                MessageBox.Show(RM.Msg("HelpSetting", err.Message));
            }

            try
            {
                // The splash screen is shown first because the registry reads and the COM probe
                // below can take time.
                FrmSplashScreen.ShowSplashScreen();
                chpMessung.SetSoftwareCorrection = 1;

                //Init User Einstellungen
                msEmailTo = (string)Reg.GetValue("EmailTO", "noname@noname.com");

                // Status bar and toolbar default to visible when their values are missing. Their
                // visibility is applied further down, once the rest of the settings have been
                // read.
                mnuViewStatusbar.Checked = Reg.GetValue("StatusBar", "true").ToString().ToLower() == "true";
                mnuViewToolbar.Checked = Reg.GetValue("ToolBar", "true").ToString().ToLower() == "true";

                //Windows-Grösse
                WindowState = FormWindowState.Normal;
                // The default is the text of the state just set, "Normal", so a missing value
                // keeps the window normal. Any other stored text, including "Minimized", maximizes
                // it.
                if ((string)Reg.GetValue("WinState", WindowState.ToString()) != "Normal")
                    WindowState = FormWindowState.Maximized;
                // The stored values are cast straight to int. A value stored as a string throws
                // InvalidCastException, which jumps to the outer catch and skips the rest of the
                // settings restore.
                Top = (int)Reg.GetValue("WinTop", Top);
                Left = (int)Reg.GetValue("WinLeft", Left);
                Height = (int)Reg.GetValue("WinHight", Height);
                Width = (int)Reg.GetValue("WinWidth", Width);

                // An empty value or "NaN" leaves dDiagramMax as NaN, which SetChartData treats as
                // an automatic maximum. double.Parse uses the current culture, and text it cannot
                // parse also falls back to NaN.
                string sTemp = (string)Reg.GetValue("DiagramMax", "");
                if (sTemp == "")
                    dDiagramMax = double.NaN;
                else
                {
                    try
                    {
                        dDiagramMax = sTemp == "NaN" ? double.NaN : double.Parse(sTemp);
                    }
                    catch (FormatException)
                    {
                        dDiagramMax = double.NaN;
                    }
                }

                // Same rules as the maximum: empty, "NaN" or unparseable text gives NaN, which
                // means an automatic minimum.
                sTemp = (string)Reg.GetValue("DiagramMin", "");
                if (sTemp == "")
                    dDiagramMin = double.NaN;
                else
                {
                    try
                    {
                        dDiagramMin = sTemp == "NaN" ? double.NaN : double.Parse(sTemp);
                    }
                    catch (FormatException)
                    {
                        dDiagramMin = double.NaN;
                    }
                }

                // Note display and stop-after-read both default to on when their values are
                // missing.
                mnuEventShow.Checked = Reg.GetValue("Notes", "true").ToString().ToLower() == "true";
                mnuMissionStopCheck.Checked = Reg.GetValue("StopMission", "true").ToString().ToLower() == "true";
                // The toolbar button mirrors the menu item, so the two start out in the same
                // state.
                tbStopMissionAfterRead.Pushed = mnuMissionStopCheck.Checked;

                //Chart Kontext-Menu
                AddMouseMenuItems();

                // Applied only after the menu check states have been read from the registry.
                sbBar.Visible = mnuViewStatusbar.Checked;
                tbToolBarRibbon.Visible = mnuViewToolbar.Checked;

                // The form is shown and painted before the COM probe, so the window appears under
                // a wait cursor while the probe runs.
                Cursor = Cursors.WaitCursor;
                Show();
                Refresh();

                try
                {
                    // Wenn Excel nicht da, nicht installiert oder die Excel spezifischen Registry Einträge fehlen,
                    // kann die Type auch nicht gefunden werden und der Menu-Eintrag wird ausgeblendet
                    object xlsApp = Activator.CreateInstance(Type.GetTypeFromProgID("Excel.Application"));
                    // Type.GetTypeFromProgID returns null for an unregistered ProgID, and
                    // Activator.CreateInstance then throws. That case lands in the catch below and
                    // hides the export entries. When an instance is created, the reference is
                    // dropped and EXCEL is stored as true.
                    if (bExcel = (xlsApp != null))
                    {
                        xlsApp = null;
                        Reg.SetValue("EXCEL", "true");
                    }
                    else if (Registry.ClassesRoot.OpenSubKey(".xlsx") != null)
                        Reg.SetValue("EXCEL", "true");
                }
                catch
                {
#pragma warning disable 612,618
                    // Any exception during the probe hides both the menu entry and the toolbar
                    // button for export.
                    mnuFileExportExcel.Visible = false;
                    tbExcelExport.Visible = false;
#pragma warning restore 612,618
                }

                //Init Chart Farben
                SetSkin();

                Cursor = Cursors.Default;

                //mission start User Einstellung
                mnuMissionStartWizzard.Checked = Reg.GetValue("Wizzard", "true").ToString().ToLower() == "true";
                // The wizard and basic start modes are kept mutually exclusive by deriving one
                // check state from the other.
                mnuMissionStartBasic.Checked = !mnuMissionStartWizzard.Checked;
            }
            catch (Exception Err)
            {
                DebugHandler.Write("frmMain_Load 1572: ", Err);
            }
        }

        //Start Designer Ereignisbehandlung
        private void frmMain_Resize(object sender, System.EventArgs e)
        {

            try
            {
                // Each resize reruns RefreshEvent and then ResizeChart, in that order.
                RefreshEvent(sender, e);
                ResizeChart();
            }
            catch (Exception Err)
            {
                DebugHandler.Write("frmMain_Resize: ", Err);
            }
        }

        private void FrmMainMed_FormClosing(object sender, FormClosingEventArgs e)
        {
            Dispose(true);
        }
        //Ende Designer Ereignisbehandlung

        private void ChartArea(bool bOneDay, TimeSpan Diff)
     
          // Die Date&Time Eigenschaften an der X-Achse werden gesetzt
        {
            // Picks the X interval unit from the span Diff. For example, 100 days gives Weeks with
            // short-date labels, and 4 days gives Hours but still short-date labels, because that
            // span is over 3 days.
            try
            {
                // In one-day mode the span is forced to one day, so the X axis uses Hours (24 > 4)
                // and HH:mm labels (1 day is not more than 3).
                if (bOneDay)
                    Diff = new TimeSpan(1, 0, 0, 0);

                if (Diff.Days > 720)
                    Chart1.ChartAreas[0].AxisX.IntervalType = DateTimeIntervalType.Years;
                else
                    if (Diff.Days > 150)
                        Chart1.ChartAreas[0].AxisX.IntervalType = DateTimeIntervalType.Months;
                    else
                        if (Diff.Days > 70)
                            Chart1.ChartAreas[0].AxisX.IntervalType = DateTimeIntervalType.Weeks;
                        else
                            if (Diff.Days > 5)
                                Chart1.ChartAreas[0].AxisX.IntervalType = DateTimeIntervalType.Days;
                            else
                                if (Diff.TotalHours > 4)
                                    Chart1.ChartAreas[0].AxisX.IntervalType = DateTimeIntervalType.Hours;
                                else
                                    Chart1.ChartAreas[0].AxisX.IntervalType = DateTimeIntervalType.Minutes;


                Chart1.ChartAreas[0].AxisX.LabelsAutoFitStyle = LabelsAutoFitStyle.WordWrap | LabelsAutoFitStyle.DecreaseFont |
                                                                LabelsAutoFitStyle.OffsetLabels | LabelsAutoFitStyle.LabelsAngleStep30;
                Chart1.ChartAreas[0].AxisX.LabelStyle.Format = Diff.Days > 3 ? "d" : "HH:mm";
                Chart1.ChartAreas[0].AxisX.LabelStyle.Interval = 0;
                Chart1.ChartAreas[0].AxisX.LabelStyle.IntervalOffset = 0;
                // The offset types and grid types copy the IntervalType chosen above, so these
                // assignments must come after that choice.
                Chart1.ChartAreas[0].AxisX.LabelStyle.IntervalOffsetType = Chart1.ChartAreas[0].AxisX.IntervalType;

                Chart1.ChartAreas[0].AxisX.MajorGrid.Interval = 0;
                Chart1.ChartAreas[0].AxisX.MajorGrid.IntervalOffset = 0;
                Chart1.ChartAreas[0].AxisX.MajorGrid.IntervalOffsetType = Chart1.ChartAreas[0].AxisX.IntervalType;
                Chart1.ChartAreas[0].AxisX.MajorGrid.IntervalType = Chart1.ChartAreas[0].AxisX.IntervalType;
                Chart1.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.DodgerBlue;

                // Major ticks fall every 3 units of the chosen type, for example every 3 hours
                // when the type is Hours.
                Chart1.ChartAreas[0].AxisX.MajorTickMark.Interval = 3;
                Chart1.ChartAreas[0].AxisX.MajorTickMark.IntervalOffset = 0;
                Chart1.ChartAreas[0].AxisX.MajorTickMark.IntervalOffsetType = Chart1.ChartAreas[0].AxisX.IntervalType;
                Chart1.ChartAreas[0].AxisX.MajorTickMark.IntervalType = Chart1.ChartAreas[0].AxisX.IntervalType;
                Chart1.ChartAreas[0].AxisX.MajorTickMark.Style = TickMarkStyle.InsideArea;

                Chart1.ChartAreas[0].AxisX.Margin = false;

                Chart1.ChartAreas[0].AxisX.MinorGrid.Disabled = false;
                Chart1.ChartAreas[0].AxisX.MinorGrid.Interval = 0;
                Chart1.ChartAreas[0].AxisX.MinorGrid.IntervalType = Chart1.ChartAreas[0].AxisX.IntervalType;
                Chart1.ChartAreas[0].AxisX.MinorGrid.LineColor = Color.LightSteelBlue;
                Chart1.ChartAreas[0].AxisX.MinorGrid.LineStyle = ChartDashStyle.Dash;

                Chart1.ChartAreas[0].AxisX.MinorTickMark.Disabled = false;
                Chart1.ChartAreas[0].AxisX.MinorTickMark.Interval = 0;
                Chart1.ChartAreas[0].AxisX.MinorTickMark.IntervalType = Chart1.ChartAreas[0].AxisX.IntervalType;

                Chart1.ChartAreas[0].AxisX.ScrollBar.BackColor = Color.Gainsboro;
                Chart1.ChartAreas[0].AxisX.ScrollBar.ButtonColor = Color.Silver;
                Chart1.ChartAreas[0].AxisX.ScrollBar.LineColor = Color.Black;

                Chart1.ChartAreas[0].AxisX.StartFromZero = false;
                Chart1.ChartAreas[0].AxisX.Title = "Zeit";
                // Ende der Date&Time Properties


                // Die Eigenschaften der Y-Achse werden gesetzt

                Chart1.ChartAreas[0].AxisY.Enabled = AxisEnabled.True;
                Chart1.ChartAreas[0].AxisY.LabelsAutoFitStyle = LabelsAutoFitStyle.OffsetLabels | LabelsAutoFitStyle.WordWrap;
                // These intervals copy whatever AxisY.Interval holds at this point. SetChartData
                // overwrites all of them once it has computed the data range.
                Chart1.ChartAreas[0].AxisY.LabelStyle.Interval = Chart1.ChartAreas[0].AxisY.Interval;
                Chart1.ChartAreas[0].AxisY.LabelStyle.IntervalOffset = 0;
                Chart1.ChartAreas[0].AxisY.LabelStyle.IntervalOffsetType = DateTimeIntervalType.Auto;
                Chart1.ChartAreas[0].AxisY.LabelStyle.IntervalType = DateTimeIntervalType.Auto;

                Chart1.ChartAreas[0].AxisY.MajorGrid.Interval = Chart1.ChartAreas[0].AxisY.Interval;
                Chart1.ChartAreas[0].AxisY.MajorGrid.IntervalOffset = 0;
                Chart1.ChartAreas[0].AxisY.MajorGrid.IntervalOffsetType = DateTimeIntervalType.Auto;
                Chart1.ChartAreas[0].AxisY.MajorGrid.IntervalType = DateTimeIntervalType.Auto;
                Chart1.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.DodgerBlue;

                Chart1.ChartAreas[0].AxisY.MajorTickMark.IntervalOffset = 0;
                Chart1.ChartAreas[0].AxisY.MajorTickMark.IntervalOffsetType = DateTimeIntervalType.Auto;
                Chart1.ChartAreas[0].AxisY.MajorTickMark.IntervalType = DateTimeIntervalType.Auto;

                Chart1.ChartAreas[0].AxisY.MinorGrid.Disabled = false;
                Chart1.ChartAreas[0].AxisY.MinorGrid.LineColor = Color.LightSteelBlue;

                Chart1.ChartAreas[0].AxisY.MinorTickMark.Disabled = false;
                Chart1.ChartAreas[0].AxisY.MinorTickMark.Style = TickMarkStyle.OutsideArea;

                Chart1.ChartAreas[0].AxisY.StartFromZero = false;

                Chart1.ChartAreas[0].AxisY.View.Zoomable = true;
                Chart1.ChartAreas[0].AxisY.ScrollBar.BackColor = Color.Gainsboro;
                Chart1.ChartAreas[0].AxisY.ScrollBar.ButtonColor = Color.Silver;
                Chart1.ChartAreas[0].AxisY.ScrollBar.LineColor = Color.Black;

                Chart1.ChartAreas[0].AxisY2.LabelStyle.IntervalOffset = 0;
                Chart1.ChartAreas[0].AxisY2.LabelStyle.IntervalOffsetType = DateTimeIntervalType.Auto;
                Chart1.ChartAreas[0].AxisY2.LabelStyle.IntervalType = DateTimeIntervalType.Auto;
                // Ende Y-Achsen Properties

                Chart1.ChartAreas[0].BackColor = Color.Lavender;
                Chart1.ChartAreas[0].BorderColor = Color.Empty;

                // The chart cursors cannot be moved by the user, but selecting a range with the
                // mouse is allowed on both axes.
                Chart1.ChartAreas[0].CursorX.Interval = 0.01D;
                Chart1.ChartAreas[0].CursorX.UserEnabled = false;
                Chart1.ChartAreas[0].CursorX.UserSelection = true;
                Chart1.ChartAreas[0].CursorY.UserEnabled = false;
                Chart1.ChartAreas[0].CursorY.UserSelection = true;

                // Fixed percentage layout: the plot fills X 2 to 100 and Y 1 to 88 of the chart
                // area, and the area fills 3 to 97 of the chart on both axes.
                Chart1.ChartAreas[0].InnerPlotPosition.Auto = false;
                Chart1.ChartAreas[0].InnerPlotPosition.Height = 87;
                Chart1.ChartAreas[0].InnerPlotPosition.Width = 98;
                Chart1.ChartAreas[0].InnerPlotPosition.X = 2;
                Chart1.ChartAreas[0].InnerPlotPosition.Y = 1;

                // The area that SetChartData added as "Temp0" is renamed here. The shown code
                // reaches it only through index 0, never by name.
                Chart1.ChartAreas[0].Name = "Chart Area 1";
                Chart1.ChartAreas[0].Position.Auto = false;
                Chart1.ChartAreas[0].Position.Height = 94;
                Chart1.ChartAreas[0].Position.Width = 94;
                Chart1.ChartAreas[0].Position.X = 3;
                Chart1.ChartAreas[0].Position.Y = 3;
                Chart1.ChartAreas[0].ShadowOffset = 1;
            }
            catch (Exception Err)
            {
                DebugHandler.Write("ChartArea: ", Err);
            }
        }

        /// <summary>
        /// Clears the chart areas as well, so any code that indexes ChartAreas[0] afterwards must
        /// add an area first, as SetChartData does.
        /// </summary>
        private void ChartClear()
        {
            try
            {
                Chart1.Series.Clear();
                Chart1.ChartAreas.Clear();
                iButton.Clear();
                sbClientName.Text = "";
                sbClientNo.Text = "";
                sbDate.Text = "";
                sbMKT.Text = "";
                sbSamples.Text = "";
                sbTotal.Text = "";
                // Leaves a single empty title in place rather than no titles at all.
                Chart1.Titles.Clear();
                Chart1.Titles.Add("");
            }
            catch (Exception Err)
            {
                DebugHandler.Write("ChartClear: ", Err);
            }
        }

        private void SetChartData()
         //Die Werte für das Diagramm (Serie) werden gesetzt
        {
            // Both options are read again on every redraw, so a changed registry value takes
            // effect at the next call.
            bool bOneDay = (Reg.GetValue("OneDay", "false")).ToString().ToLower() == "true";
            bSpline = (Reg.GetValue("bSpline", "false")).ToString().ToLower() == "true";

            try
            {
                // Clears series, titles and areas, then adds one new area, because ChartArea and
                // everything below address ChartAreas[0].
                Chart1.Series.Clear();
                
                Chart1.Titles.Clear();


                Chart1.ChartAreas.Clear();
                Chart1.ChartAreas.Add("Temp0");
                // Without a selection, the range is reset to the whole recording. With a
                // selection, the intSelVon and intSelBis values already set are used as they are.
                if (!bSel)
                {
                    // These early returns leave the method directly, so the RefreshEvent call at
                    // its end does not run for them.
                    if (iButton == null ) return;

                    if (iButton.xval == null || iButton.xval.Length == 0)
                    {
                        pnlNoMesurement.Visible = true;
                        return;
                    }
                    pnlNoMesurement.Visible = false;
                    intSelVon = 0;
                    // For example, 100 readings give the range 0 to 99, both ends inclusive.
                    intSelBis = iButton.xval.Length - 1;
                }

                if (bSpline)
                {
                    spline = null;
                    // The smoothing parameter is read from the registry as text, defaulting to
                    // "1", and is parsed with the current culture.
                    double dTemp = double.Parse((string)Reg.GetValue("Spline", "1"));
                    spline = new Spline(iButton.xval, iButton.yval, dTemp, intSelVon, intSelBis);
                }

                //Evl. One Day Darstellung
                TimeSpan ts = iButton.xval[intSelBis] - iButton.xval[intSelVon];
                // One-day mode is used only when the option is on and the selection spans more
                // than two days. A 36-hour span is drawn normally.
                bOneDay = ts > TimeSpan.FromDays(2.0) && bOneDay;

                ChartArea(bOneDay, ts);

                Chart1.ChartAreas[0].AxisY.CustomLabels.Clear();
                Chart1.ChartAreas[0].AxisX.CustomLabels.Clear();

                //Bereich und Anzeige der Mittleren Kinetischen Temp.
                Chart1.ChartAreas[0].AxisY.Maximum = dDiagramMax;
                Chart1.ChartAreas[0].AxisY.Minimum = dDiagramMin;

                //Serie einfügen
                Color cc = ColorRGB.GetRegColor;
                // Counts whole days in the span. For example, 2.5 days gives 2, so z runs 0 to 2
                // and builds three day series, or six when smoothing adds a companion for each
                // day.
                int intTage = (int)(ts.TotalSeconds / 86400);
                // The series were cleared above, so the count here is 0 and this block builds the
                // full set of series.
                if (Chart1.Series.Count < (bOneDay ? intTage + 1 : 1) * (bSpline ? 2 : 1))
                {
                    Colors[0] = cc;
                    for (int z = 0; z <= (bOneDay ? intTage : 0); z++)
                    {
                        // Series are added in raw-then-smoothed order. With smoothing, day z's raw
                        // series is at index 2z and its smoothed series at 2z+1, which matches how
                        // iSeries steps in the loop.
                        Serie1 = Chart1.Series.Add("1" + z);
                        Serie1.Color = Colors[z % 5];
                        // With smoothing on, the raw readings are drawn as plain points and the
                        // smoothed curve as its own series. With smoothing off, the raw readings
                        // are drawn as a spline.
                        Serie1.Type = bSpline ? SeriesChartType.Point : SeriesChartType.Spline;
                        Serie1.ShadowOffset = 1;
                        Serie1.MarkerSize = 1;
                        if (bSpline)
                        {
                            Serie1 = Chart1.Series.Add("Spline" + z);
                            Serie1.Color = Colors[z % 5];
                            Serie1.Type = SeriesChartType.Bubble;
                            Serie1.ShadowOffset = 1;
                            Serie1.ShadowColor = Color.LightGray;
                        }
                    }
                }

                if (iButton.xval.Length > 1)
                {
                    ts = iButton.xval[1] - iButton.xval[0];
                    // From here on, intTage holds the readings per day, rounded up, taken from the
                    // first sampling interval. For example, 15-minute samples give 86400/900 = 96.
                    // This assumes an even interval, and two equal first timestamps would make it
                    // divide by zero.
                    intTage = (int)Math.Ceiling(86400 / ts.TotalSeconds);
                }
                else intTage = 1;

                // Outside one-day mode this stays 0, so every point goes to the first series.
                int iSeries = 0;      //series
                int intMaxX = intSelVon, intMinX = intSelVon;
                bool bBlank = false;

                // Max and min start at the first selected reading, and their indices start at
                // intSelVon, so a one-point selection reports that point for both.
                double dMaxTemp = iButton.yval[intSelVon], dMinTemp = iButton.yval[intSelVon], dMKTSum = 0d;
                // A factor of zero or less turns off both the MKT sum in the loop and the MKT
                // display below.
                double dMKTfaktor = chpMessung.dMKTActEnergie / 0.00831447;
                //In Celsius
                double dMinValues = double.IsNaN(dDiagramMin) ? -45d : dDiagramMin;

                for (int x = intSelVon; x <= intSelBis; x++)
                //Die Daten in den Chart einfügen
                {
                    // For example, with 96 readings per day and x - intSelVon = 200, m is
                    // intSelVon + 8 and iSeries is 2, or 4 when smoothing is on.
                    int m;
                    if (bOneDay)
                    {
                        // In one-day mode, m becomes the sample at the same place in the selection's
                        // first day, whose time is used, so every day's points share the same X range. iSeries selects that day's series, stepping by
                        // 2 when a smoothed companion series follows each day.
                        m = intSelVon + (x - intSelVon) % intTage;
                        iSeries = ((x - intSelVon) / intTage) * (bSpline ? 2 : 1);
                    }
                    else
                        m = x;

                    // Uses strict comparisons, so ties keep the earliest index. Readings filtered
                    // out as gaps below still count toward max and min.
                    if (iButton.yval[x] > dMaxTemp)
                    { dMaxTemp = iButton.yval[x]; intMaxX = x; }
                    if (iButton.yval[x] < dMinTemp)
                    { dMinTemp = iButton.yval[x]; intMinX = x; }

                    // The X value comes from sample m and the Y value from sample x. In one-day
                    // mode this folds every day onto the first day's times.
                    int xPoint = Chart1.Series[iSeries].Points.AddXY(iButton.xval[m], iButton.yval[x]);

                    // Readings at or below dMinValues (-45 when no minimum is configured) are made
                    // transparent, and bBlank also makes the first visible point after such a gap
                    // transparent.
                    if (iButton.yval[x] > dMinValues)
                    {
                        // Only series 0 marks readings outside the justification start/stop range
                        // widened by 0.5. With a range of 2 to 8, a reading of 1.6 keeps the
                        // series colour and 1.4 turns black.
                        if (iSeries != 0 || iButton.yval[x] >= chpMessung.fJustificationStartTemp - .5 &&
                            iButton.yval[x] <= chpMessung.fJustificationStopTemp + .5)
                            Chart1.Series[iSeries].Points[xPoint].Color = Chart1.Series[iSeries].Color;
                        else
                            Chart1.Series[iSeries].Points[xPoint].Color = Color.Black;

                        if (bBlank)
                        {
                            Chart1.Series[iSeries].Points[xPoint].Color = Color.Transparent;
                            bBlank = false;
                        }
                    }
                    else
                    {
                        Chart1.Series[iSeries].Points[xPoint].Color = Color.Transparent;
                        bBlank = true;
                    }
                    // The smoothed value goes into the companion series at iSeries + 1. It is
                    // placed at sample m's X position and evaluated at sample x's own time as an
                    // OLE Automation date.
                    if (bSpline)
                        Chart1.Series[iSeries + 1].Points.AddXY(
                            iButton.xval[m],
                            spline.YSpline(iButton.xval[x].ToOADate()));

                    //27.09.2012 MKT echt
                    if (dMKTfaktor > 0)
                        dMKTSum += Math.Exp(-dMKTfaktor / (iButton.yval[x] + 273.15));
                }
                // Without configured limits, the range is floor(max + 1) to floor(min). For
                // example, 23.4 and 3.7 give 24 and 3, a range of 21.
                double dMax = double.IsNaN(dDiagramMax) ? Math.Floor(dMaxTemp + 1) : dDiagramMax;
                double dMin = double.IsNaN(dDiagramMin) ? Math.Floor(dMinTemp) : dDiagramMin;
                double dMaxMinusMin = dMax - dMin;


                // If the configured limits are inverted, each end is widened to include the data
                // extremes, so the range becomes non-negative.
                if (dMaxMinusMin < 0d)
                {
                    dMax = Math.Max(dMaxTemp, dMax);
                    dMin = Math.Min(dMinTemp, dMin);
                    dMaxMinusMin = dMax - dMin;
                }
                // Turns the range into a Y step. For example, a range of 21 gives 2, a range of 3
                // gives 0.5, and 0.5 gives 0.1.
                if (dMaxMinusMin > 49.9)
                    Chart1.ChartAreas[0].AxisY.Interval = 10;
                else if (dMaxMinusMin > 24.9)
                    Chart1.ChartAreas[0].AxisY.Interval = 5;
                else if (dMaxMinusMin > 9.9)
                    Chart1.ChartAreas[0].AxisY.Interval = 2;
                else if (dMaxMinusMin > 4.9)
                    Chart1.ChartAreas[0].AxisY.Interval = 1;
                else if (dMaxMinusMin > 2.49)
                    Chart1.ChartAreas[0].AxisY.Interval = .5;
                else if (dMaxMinusMin > .9)
                    Chart1.ChartAreas[0].AxisY.Interval = .2;
                else
                    Chart1.ChartAreas[0].AxisY.Interval = .1;
                Chart1.ChartAreas[0].AxisY.LabelStyle.Interval = Chart1.ChartAreas[0].AxisY.Interval;
                Chart1.ChartAreas[0].AxisY.MajorGrid.Interval = Chart1.ChartAreas[0].AxisY.Interval;
                Chart1.ChartAreas[0].AxisY.MajorTickMark.Interval = Chart1.ChartAreas[0].AxisY.Interval;
                // Minor grid lines are a fifth of the major step, so a step of 2 gives minor lines
                // every 0.4.
                Chart1.ChartAreas[0].AxisY.MinorGrid.Interval = Chart1.ChartAreas[0].AxisY.Interval / 5;
                Chart1.ChartAreas[0].AxisY.MinorTickMark.Interval = Chart1.ChartAreas[0].AxisY.MinorGrid.Interval;
                
                // X-Achsen
                Chart1.ChartAreas[0].AxisX.Title = sbClientNo.Text + " " + sbClientName.Text + RM.Msg("ChartTitle",
                  iButton.xval[intSelVon].ToString("D"),
                  iButton.xval[intSelVon].ToString("t"),
                  iButton.xval[intSelBis].ToString("D")) + " " +
                  iButton.xval[intSelBis].ToString("t") + ")";
                // X limits are OLE Automation dates, which count in days, so in one-day mode the
                // maximum is exactly one day after the minimum.
                Chart1.ChartAreas[0].AxisX.Minimum = iButton.xval[intSelVon].ToOADate();
                Chart1.ChartAreas[0].AxisX.Maximum = bOneDay ?
                    Chart1.ChartAreas[0].AxisX.Minimum + 1 :
                    iButton.xval[intSelBis].ToOADate();
                Chart1.Visible = true;

                // A configured limit that lies beyond every reading is reset to NaN, which lets
                // the axis range itself to the data instead of showing an empty plot.
                Chart1.ChartAreas[0].AxisY.Maximum = (Chart1.ChartAreas[0].AxisY.Maximum < dMinTemp) ? double.NaN : Chart1.ChartAreas[0].AxisY.Maximum;
                Chart1.ChartAreas[0].AxisY.Minimum = (Chart1.ChartAreas[0].AxisY.Minimum > dMaxTemp) ? double.NaN : Chart1.ChartAreas[0].AxisY.Minimum;

                // Runs only when the application type is not "med" and the energy factor is
                // positive. Otherwise the MKT text is cleared.
                if (AppType.Type.ToLower() != "med" && dMKTfaktor > 0)
                {
                    // MKT = factor / -ln(average of the loop's exp terms) - 273.15, averaged over
                    // intSelBis - intSelVon + 1 readings. If every reading is 25, the average is
                    // exp(-f/298.15) and the result is back to 25.
                    dMKTSum = dMKTfaktor / -Math.Log(dMKTSum / (intSelBis - intSelVon + 1)) - 273.15;
                    sbMKT.Icon = null;
                    sbMKT.ToolTipText = "Mittl. kinetische Temperatur innerhalb der Alarmgrenzen";
                    sbMKT.Text = "MKT=" + dMKTSum.ToString("F1") + "°";
                    // The line indices passed to DrawLine start just after the last data series:
                    // one past the last raw series, or one past its smoothed companion when
                    // smoothing is on.
                    int z = iSeries;
                    if (bSpline) z++;
                    DrawLine(++z, dMKTSum, Color.Blue, "MKT  ");
                    // An alarm line is drawn only when the axis limit is automatic or the alarm
                    // value lies inside it. The warning icon depends only on the comparison with
                    // the MKT.
                    if (!double.IsNaN(chpMessung.dMKTAlarmHigh))
                    {
                        if (double.IsNaN(Chart1.ChartAreas[0].AxisY.Maximum) ||
                            Chart1.ChartAreas[0].AxisY.Maximum > chpMessung.dMKTAlarmHigh)
                            DrawLine(++z, chpMessung.dMKTAlarmHigh, Color.DarkRed, "+Alarm    ");

                        if (chpMessung.dMKTAlarmHigh < dMKTSum)
                        {
                            sbMKT.Icon = icoWarning.Icon;
                            sbMKT.ToolTipText = "Mittl. kinetische Temperatur hat Alarmgrenze (" +
                                chpMessung.dMKTAlarmHigh.ToString() + "°C) überschritten!";
                        }
                    }
                    // Mirrors the high-alarm logic for the lower limit, with the comparisons
                    // reversed.
                    if (!double.IsNaN(chpMessung.dMKTAlarmLow))
                    {
                        if (double.IsNaN(Chart1.ChartAreas[0].AxisY.Minimum) ||
                            Chart1.ChartAreas[0].AxisY.Minimum < chpMessung.dMKTAlarmLow)
                            DrawLine(++z, chpMessung.dMKTAlarmLow, Color.DarkRed, "-Alarm     ");
                        if (chpMessung.dMKTAlarmLow > dMKTSum)
                        {
                            sbMKT.Icon = icoWarning.Icon;
                            sbMKT.ToolTipText = "Mittl. kinetische Temperatur hat Alarmgrenze (" +
                                chpMessung.dMKTAlarmLow.ToString() + "°C) unterschritten!";
                        }
                    }
                }
                else sbMKT.Text = "";

                // asEvents is indexed by sample number. Removing every earlier MaxTemp/MinTemp
                // note keeps a redraw from leaving notes at old positions. IndexOf == 0 means the
                // entry starts with that prefix.
                for (int x = 0; x < asEvents.Length; x++)
                {
                    if (asEvents[x] != null && asEvents[x].IndexOf("MaxTemp = ") == 0)
                    { asEvents[x] = null; continue; }
                    if (asEvents[x] != null && asEvents[x].IndexOf("MinTemp = ") == 0)
                    { asEvents[x] = null; continue; }
                }
                
                // The new notes are stored at the sample index where the maximum and minimum were
                // found in this pass.
                if ((Reg.GetValue("MaxTemp", "false")).ToString().ToLower() == "true")
                    asEvents[intMaxX] = "MaxTemp = " + dMaxTemp.ToString("f2") + "                                                                     ";
                if ((Reg.GetValue("MinTemp", "false")).ToString().ToLower() == "true")
                    asEvents[intMinX] = "MinTemp = " + dMinTemp.ToString("f2") + "    ";

                
                // The layout is adjusted before the forced repaint, so the chart is drawn at its
                // final size.
                ResizeChart();
                Chart1.Invalidate();
                Chart1.Refresh();
            }
            catch (Exception Err)
            {
                DebugHandler.Write("Set Chart Data: ", Err);
            }           
            // Sits outside the try, so it also runs after a logged exception, but not after the
            // early returns above.
            RefreshEvent(this, EventArgs);
        }
    }
}
