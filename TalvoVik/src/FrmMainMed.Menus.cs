/*
 * Draws the sample series of a measurement on a chart, marks its events and runs the main form's
 * menu and toolbar commands. A mouse move maps the cursor to a sample through IdentPoint, fills
 * the status bar panes and highlights that chart point; the field intX keeps that point for the
 * next move and for the selection and skip commands. When the selection flag bSel is set, the
 * chart points begin at the selection start intSelVon, so chart index plus iStart gives the sample
 * index in iButton.xval, yval and asEvents. The skip commands overwrite a range of y values with a
 * straight line, keeping a first copy in yvalOrig for reset. RefreshEvent rebuilds all titles and
 * event markers after data, selection or view changes, and the other handlers toggle bars, open
 * dialogs, switch language or start the updater.
 */
using System.IO.Ports;
using System.Management;
using Dundas.Charting.WinControl;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using System.Security.Principal;
using System.Security.AccessControl;
using Microsoft.Win32;
using SysaNor.RestartManager;

namespace TalvoVik
{
    public partial class FrmMainMed : Form
    {
        /// <summary>
        /// Draws a horizontal line at height dLevel across the X axis range as a two-point spline
        /// in series iSeries, labelling its right end in the given colour; any exception is only
        /// logged.
        /// </summary>
        void DrawLine(int iSeries, double dLevel, Color color, string sLabel)
        {
            DataPoint DataPoint1 = null;
            DataPoint DataPoint2 = null;
            try
            {
                DataPoint1 = new DataPoint(this.Chart1.ChartAreas[0].AxisX.Minimum, dLevel);
                DataPoint2 = new DataPoint(this.Chart1.ChartAreas[0].AxisX.Maximum, dLevel);

                if (iSeries >= this.Chart1.Series.Count)
                {
                    // Only one unnamed series is added, so iSeries may be at most one past the
                    // current count; a larger index fails at the indexer below and ends in the
                    // catch.
                    this.Chart1.Series.Add("");
                }
                this.Chart1.Series[iSeries].Color = Color.Transparent;
                this.Chart1.Series[iSeries].Type = SeriesChartType.Spline;
                this.Chart1.Series[iSeries].Points.Add(DataPoint1);

                this.Chart1.Series[iSeries].Color = color;
                this.Chart1.Series[iSeries].ShadowColor = color;
                this.Chart1.Series[iSeries].ShadowOffset = 1;
                // Points.Add returns the index of the point it added, so this fetches the
                // right-hand endpoint just appended; with two points already in the series it
                // returns 2.
                DataPoint p = this.Chart1.Series[iSeries].Points[this.Chart1.Series[iSeries].Points.Add(DataPoint2)];
                p.Label = sLabel + "                  .";
                p.FontColor = color;
            }
            catch (Exception ex)
            {
                DebugHandler.Write("Draw Line: ", ex);
            }
        }
        /// <summary>
        /// Turns a mouse pixel X into a sample index: the pixel becomes an axis value, is clamped
        /// to the X range of series 0, and sample times are scanned from iStart for the first one
        /// at or after it. It writes value, time and date to the status bar and returns the index
        /// relative to iStart, which is the point index in series 0; 0 is returned on missing data
        /// or any exception.
        /// </summary>
        int IdentPoint(int intX)
        {
            int i = 0;
            // iStart is a field that callers read after this call to turn the returned chart index
            // back into a sample index.
            iStart = 0;
            int iStop = 0;
            if (iButton == null || iButton.xval == null)
                return 0;
            try
            {
                // If no sample time reaches the mouse value the loop ends with i equal to iStop,
                // so the last sample of the range is reported instead of an out-of-range index;
                // with 10 samples that is i = 9.
                iStop = iButton.xval.Length - 1;
                // X values are DateTime points, so the axis value is an OLE Automation date and is
                // compared after DateTime.FromOADate.
                double dblHelp = this.Chart1.ChartAreas[0].AxisX.PixelPositionToValue(intX);
                if (dblHelp < this.Chart1.Series[0].Points.FindMinValue("X").XValue)
                    dblHelp = this.Chart1.Series[0].Points.FindMinValue("X").XValue;
                if (dblHelp > this.Chart1.Series[0].Points.FindMaxValue("X").XValue)
                    dblHelp = this.Chart1.Series[0].Points.FindMaxValue("X").XValue;
                // With an active selection the scan is limited to the selected samples, and iStart
                // becomes the offset that the returned value is measured from.
                if (bSel)
                {
                    iStart = intSelVon;
                    iStop = intSelBis;
                }
                for (i = iStart; i < iStop; i++)
                {
                    if (iButton.xval[i] >= DateTime.FromOADate(dblHelp))
                        break;
                }
                // Truncates the Y value to two decimals: 12.3456 gives 1234 and then 12.34; the
                // int cast truncates toward zero, so -1.239 gives -1.23.
                sbYPos.Text = ((int)(100 * iButton.yval[i]) / 100.0).ToString();

                // An interval above 60 shows only hours and minutes; otherwise the long time
                // pattern "T", which includes seconds, is used.
                if (chpMessung.intInterval > 60)
                    sbXPos.Text = iButton.xval[i].ToString("HH:mm");
                else
                    sbXPos.Text = iButton.xval[i].ToString("T");

                sbDate.Text = iButton.xval[i].ToString("D");
                // Panel widths are rough pixel estimates from the text length, at 6 or 7 pixels
                // per character.
                sbDate.Width = sbDate.Text.Length * 6;
                sbXPos.Width = sbXPos.Text.Length * 7;
                sbYPos.Width = sbYPos.Text.Length * 7;
                if (i < iStart || i > iButton.xval.Length - 1)
                {
                    return 0;
                }
                // Example: a selection starting at sample 100 and a match at sample 130 returns
                // 30, the index of that sample among the selected chart points.
                return i - iStart;
            }
            catch (Exception mexept)
            {
                DebugHandler.Write("IdentPoint: [" + iStart.ToString() + "] Point[" + i.ToString() + "] [" + iStop.ToString() + "]: ", mexept);
                return 0;
            }
        }
        /// <summary>
        /// Fits the chart to the form: full width, height minus 46 pixels, minus the status bar and
        /// toolbar heights when they are visible; a visible toolbar also moves the chart top below
        /// it. The bar toggles call this after changing visibility.
        /// </summary>
        void ResizeChart()
        {
            try
            {
                Chart1.Width = Width;
                Chart1.Height = Height - 46;
                if (sbBar.Visible)
                {
                    Chart1.Height -= sbBar.Height;
                }
                if (tbToolBarRibbon.Visible)
                {
                    Chart1.Height -= tbToolBarRibbon.Height;
                    Chart1.Top = tbToolBarRibbon.Height;
                }
                else
                {
                    Chart1.Top = 0;
                }
            }
            catch (Exception mexept)
            {
                DebugHandler.Write("ResizeChart: ", mexept);
            }//end ResizeChart ()
        }
        /// <summary>
        /// Moves the highlight: first the point highlighted on the previous move (still in intX)
        /// loses its label and circle, then the point under the mouse gets a blue circle and a
        /// label of time, correction note and event text. ds is the plain marker style (Square when
        /// bSpline is set, else None), so only points still in that style are turned into circles
        /// and points carrying event or selection markers keep theirs.
        /// </summary>
        private void Chart1_MouseMove(object sender, MouseEventArgs e)
        {

            if (iButton == null || iButton.xval == null)
                return;
            MarkerStyle ds = MarkerStyle.None;
            if (bSpline)
                ds = MarkerStyle.Square;
            try
            {
                // The previous point is left alone when it is a selection boundary, so its green
                // marker stays, or when intX is -1 as after a new selection; because && binds
                // tighter than ||, the first and last chart points are reset in every case.
                if (intX + iStart != intSelVon && intX + iStart != intSelBis && intX != -1 || (intX == 0 || intX == this.Chart1.Series[0].Points.Count - 1))
                {
                    this.Chart1.Series[0].Points[intX].Label = "";
                    if (this.Chart1.Series[0].Points[intX].MarkerStyle == MarkerStyle.Circle)
                    {
                        this.Chart1.Series[0].Points[intX].MarkerStyle = ds;
                        this.Chart1.Series[0].Points[intX].MarkerSize = 1;
                    }
                }

                // intX is shared state: the selection and skip menu handlers read it later as the
                // point under the mouse when the context menu was opened.
                intX = IdentPoint(e.X);
                if (intX >= this.Chart1.Series[0].Points.Count)
                    return;

                if (this.Chart1.Series[0].Points[intX].MarkerStyle == ds)
                {
                    this.Chart1.Series[0].Points[intX].MarkerSize = 5;
                    this.Chart1.Series[0].Points[intX].MarkerStyle = MarkerStyle.Circle;
                    this.Chart1.Series[0].Points[intX].MarkerColor = Color.Blue;
                }

                // Black points get a label that depends on the correction: a fixed text when
                // SWCorrection is 0, the NotAdjusted message when the type is not "Med" and the
                // status text holds no colon, else only the time; points of any other colour show
                // time and event text.
                if (this.Chart1.Series[0].Points[intX].Color == Color.Black)
                {
                    if (iButton.SWCorrection == 0)
                    {
                        this.Chart1.Series[0].Points[intX].Label = sbXPos.Text.ToString() + "\nKeine Korrektur";
                    }
                    else if (AppType.Type != "Med" && !sbOneWireStatus.Text.Contains(":"))
                        this.Chart1.Series[0].Points[intX].Label = RM.Msg("NotAdjusted", sbXPos.Text);
                    else
                        this.Chart1.Series[0].Points[intX].Label = sbXPos.Text;

                    // The event text is appended only when asEvents is long enough and holds an
                    // entry for this sample, found at chart index plus iStart.
                    if (asEvents != null && asEvents.Length > intX + iStart && asEvents[intX + iStart] != null)
                    {
                        DataPoint p = Chart1.Series[0].Points[intX];
                        p.Label += asEvents[intX + iStart];
                    }
                }
                else
                {
                    this.Chart1.Series[0].Points[intX].Label = sbXPos.Text + Environment.NewLine + asEvents[intX + iStart];
                }
            }
            catch (Exception mexept)
            {
                DebugHandler.Write(": Index: " + intX.ToString() + "\nChart1_MouseMove:", mexept);
                // After an index error intX is computed again from the current mouse position, so
                // the next move does not try to reset the failing index.
                if (mexept.Message.IndexOf("Index") > -1)
                {
                    intX = IdentPoint(e.X);
                }
            }
        }
        /// <summary>
        /// A zoom or scroll changes which points are inside the visible area, so the event titles
        /// are rebuilt to match it.
        /// </summary>
        private void Chart1_AxisViewChanged(object sender, ViewEventArgs e)
        {
            try
            {
                RefreshEvent(this, EventArgs);
            }
            catch (Exception mexept)
            {
                DebugHandler.Write("Chart1_AxisViewChanged: ", mexept);
            }
        }
        /// <summary>
        /// Rebuilds the chart titles and event markers: the measurement title is added at the top,
        /// then each chart point is matched to its sample's event text. No text gives no marker;
        /// "***delete***" also removes the marker and clears the entry; the point at intCalib gets
        /// a white triangle and a left-docked title; every other event gets a dark red diamond and,
        /// when event display is checked and the point is visible, a title drawn over it.
        /// </summary>
        internal void RefreshEvent(object sender, EventArgs e)
        {
            if (iButton == null || iButton.xval == null)
                return;

            if (asEvents == null || asEvents.Length == 0)
                return;
            if (Chart1.Series.Count == 0)
                return;
            if (Chart1.Series[0].Points.Count == 0)
                return;

            try
            {
                // Uses the same mapping as IdentPoint: without a selection the whole sample array,
                // with one the range intSelVon to intSelBis, so i + startX is the sample index of
                // chart point i.
                int startX = 0;
                int stopX = this.iButton.xval.Length - 1;
                if (bSel)
                {
                    startX = intSelVon;
                    stopX = intSelBis;
                }
                // All titles, including the event labels of the previous pass, are removed, so
                // repeated calls do not pile up labels.
                Chart1.Titles.Clear();
                Title t = Chart1.Titles.Add(chpMessung.sTitle, Docking.Top);
                t.DockOffset = -2;
                t.Font = new System.Drawing.Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold);

                int index = 0;
                for (int i = 0; i <= stopX - startX; i++)
                {
                    // In the one-day view each day has its own series (every second one with
                    // smoothing): the chart index is walked on through the day series.
                    int iSer = 0, iPt = i;
                    while (iPt >= Chart1.Series[iSer].Points.Count) { iPt -= Chart1.Series[iSer].Points.Count; iSer += bSpline ? 2 : 1; }
                    // Example: day series of 3 and 4 points without bSpline: i = 5 skips the 3
                    // points of series 0 and lands on Series[1].Points[2]; with bSpline the walk
                    // steps from series 0 to series 2. If i runs past every series, the indexer
                    // throws and the whole pass ends in the catch.
                    DataPoint pt = Chart1.Series[iSer].Points[iPt];
                    switch (asEvents[i + startX])
                    {
                        case null:
                            {
                                pt.MarkerStyle = MarkerStyle.None;
                                pt.MarkerSize = 1;
                                break;
                            }
                        case "***delete***":
                            {
                                pt.MarkerStyle = MarkerStyle.None;
                                pt.MarkerSize = 1;
                                // Clearing the entry makes the deletion permanent, so later passes
                                // and the mouse labels see no event there.
                                asEvents[i + startX] = null;
                                break;
                            }
                        default:
                            {
                                // intCalib is matched against the chart offset i, not against the
                                // sample index i + startX.
                                if (i == intCalib)
                                {
                                    pt.MarkerStyle = MarkerStyle.Triangle;
                                    pt.MarkerColor = Color.White;
                                    pt.MarkerSize = 5;
                                    Chart1.Titles.Add(asEvents[i + startX] + " " + iButton.xval[i + startX].ToString("HH:mm"), Docking.Left, null, Color.Black);
                                }
                                else
                                {
                                    pt.MarkerStyle = MarkerStyle.Diamond;
                                    pt.MarkerColor = Color.DarkRed;
                                    pt.MarkerSize = 5;
                                }
                                if (this.mnuEventShow.Checked)
                                {
                                    double dblHelp = pt.XValue;
                                    // ValueToPosition returns the point's position as a percentage
                                    // of the chart area, so only points strictly between 0 and
                                    // 100, that is inside the current view, get a title.
                                    dblHelp = this.Chart1.ChartAreas[0].AxisX.ValueToPosition(dblHelp);
                                    if (dblHelp > 0 && dblHelp < 100)
                                    {
                                        Chart1.Titles.Add(asEvents[i + startX] + " " + iButton.xval[i + startX].ToString("HH:mm"), Docking.Left, null, Color.DarkRed);
                                        index = Chart1.Titles.Count - 1;
                                        Chart1.Titles[index].DockInsideChartArea = true;
                                        Chart1.Titles[index].Alignment = ContentAlignment.TopRight;
                                        Chart1.Titles[index].Position.Height = 80;
                                        Chart1.Titles[index].Position.Width = 4;
                                        Chart1.Titles[index].Position.Y = 5;
                                        // Title positions are in percent of the chart: a strip 4
                                        // wide and 80 high starting 5 from the top and half a
                                        // percent left of the point, so a point at 40 puts the
                                        // title at 39.5.
                                        Chart1.Titles[index].Position.X = (float)(dblHelp) - 0.5f;
                                    }
                                }
                                break;
                            }
                    }
                }
                this.Chart1.Invalidate();
                // Invalidate followed by Refresh forces an immediate repaint instead of waiting
                // for the next paint message.
                this.Chart1.Refresh();
            }
            catch (Exception mexept)
            {
                DebugHandler.Write("RefreshEvent: ", mexept);
            }
        }
        private void ToolBar_ButtonClick(System.Object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            try
            {
                // Commands are chosen by the clicked button's position in the toolbar, so moving
                // or inserting buttons changes which command runs; positions not listed do
                // nothing.
                switch (tbToolBarRibbon.Buttons.IndexOf(e.Button))
                {
                    case 0:
                        mnuReadMesurement_Click(sender, e);
                        break;
                    case 1:
                        mnuOpen_Click(sender, e);
                        break;
                    case 2:
                        mnuSave_Click(sender, e);
                        break;
                    case 3:
                        mnuExcelExport_Click(sender, e);
                        break;
                    case 6:
                        mnuPreview_Click(sender, e);
                        break;
                    case 7:
                        mnuPrint_Click(sender, e);
                        break;
                    case 10:
                        // The string "eMail" is passed as sender because mnuSend_Click switches on
                        // sender.ToString() to open the mail dialog with the measurement data.
                        mnuSend_Click("eMail", e);
                        break;
                    case 13:
                        mnuDiagramm_Click(sender, e);
                        break;
                    case 14:
                        lblSampleStart_Click(null, null);
                        break;
                    case 15:
                        // The menu check mirrors the toggle button, and the mission is stopped
                        // only when the toggle is switched on.
                        mnuMissionStopCheck.Checked = tbStopMissionAfterRead.Pushed;
                        if (mnuMissionStopCheck.Checked)
                            mnuStopMission_Click(sender, e);
                        break;
                    case 16:
                        mnuStopMission_Click(sender, e);
                        break;
                }
            }
            catch (Exception mexept)
            {
                DebugHandler.Write("ToolBar_ButtonClick: ", mexept);
            }
        }
        private void mnuStatus_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // The menu check holds the visibility state, and ResizeChart must run afterwards
                // because the chart height depends on whether the status bar is shown.
                mnuViewStatusbar.Checked = !mnuViewStatusbar.Checked;
                sbBar.Visible = mnuViewStatusbar.Checked;
                ResizeChart();
            }
            catch (Exception mexept)
            {
                DebugHandler.Write("mnuStatus_Click: ", mexept);
            }
        }
        private void mnuFktLeiste_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Same pattern as the status bar toggle: the check drives the toolbar's
                // visibility, and ResizeChart moves the chart top and height to match.
                mnuViewToolbar.Checked = !mnuViewToolbar.Checked;
                tbToolBarRibbon.Visible = mnuViewToolbar.Checked;
                ResizeChart();
            }
            catch (Exception mexept)
            {
                DebugHandler.Write("mnuFKTLeiste_Click: ", mexept);
            }
        }
        private void mnuExit_Click(System.Object sender, System.EventArgs e)
        {
            this.Dispose(true);
        }

        private void mnuSelectHint_Click(System.Object sender, System.EventArgs e)
        {
            MessageBox.Show(RM.Msg("Selektion_von"), "Info Selektion Messbereich", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }//end mnuSelectHint_Click

        private void mnuDiagramm_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                StartOptionsDialog(2, sender, e);
            }
            catch (Exception mexept)
            {
                DebugHandler.Write("mnuDiagram_Click: ", mexept);
            }
        }
        private void mnuViewSaveOptions_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                StartOptionsDialog(3, sender, e);
            }
            catch (Exception mexept)
            {
                DebugHandler.Write("mnuViewSaveOptions_Click: ", mexept);
            }
        }
        private void mnuOptions_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                StartOptionsDialog(0, sender, e);
            }
            catch (Exception mexept)
            {
                DebugHandler.Write("mnuOptions_Click: ", mexept);
            }
        }
        /// <summary>
        /// Passes the same argument 3 as mnuViewSaveOptions_Click, so both menu entries open the
        /// options dialog the same way.
        /// </summary>
        private void mnuViewOptions_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                StartOptionsDialog(3, sender, e);
            }
            catch (Exception mexept)
            {
                DebugHandler.Write("mnuViewOptions_Click: ", mexept);
            }
        }
        private void mnuLifeTime_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                StartOptionsDialog(4, sender, e);
            }
            catch (Exception mexept)
            {
                DebugHandler.Write("mnuLifeTime_Click: ", mexept);
            }
        }

        private void mnuMouseTitel_Click(System.Object sender, System.EventArgs e)
        {
            // The new title replaces chpMessung.sTitle and SetChartData redraws the chart so the
            // top title shows it.
            chpMessung.sTitle = InputBox.Show("Edit Title (64 Chars max)", "Edit Title", chpMessung.sTitle).Text;
            this.SetChartData();
        }//end mnuMouseTitel_Click

        /// <summary>
        /// Fills the status bar from the current device data: the stop-mission menu item and button
        /// follow the mission flag, client number and name come from chpMessung, and the sample
        /// pane shows count and rate as "N à R s", or "???" without samples. Widths are estimated
        /// from the text length; sbBarMKT runs only when AppType.Changed is set.
        /// </summary>
        void setStatusBar()
        {
            try
            {
                mnuMissionStop.Enabled = iButton.bMissionInProgress;
                tbStopMission.Visible = iButton.bMissionInProgress;

                this.Cursor = Cursors.Default;
                this.sbClientNo.Text = chpMessung.sClientNo;
                this.sbClientNo.Width = this.sbClientNo.Text.Length * 8 + 10;
                this.sbClientName.Text = chpMessung.sClientName;
                this.sbClientName.Width = this.sbClientName.Text.Length * 6 + 10;
                sbTotal.Text = iButton.DeviceSampleCounter.ToString();
                if (iButton.xval == null)
                    sbSamples.Text = "???";
                else
                    sbSamples.Text = (iButton.xval.Length) + " à " + iButton.SampleRate.ToString() + " s";
                sbSamples.Width = this.sbSamples.Text.Length * 6 + 10;
                if (AppType.Changed)
                    sbBarMKT();
            }
            catch (Exception mexept)
            {
                DebugHandler.Write("mnuReadMesurement_Click: ", mexept);
            }
            // The cursor is reset again after the catch, so an exception while filling the panes
            // does not leave the previous cursor.
            this.Cursor = Cursors.Default;
        }//end setstatusBar

        private void sbBar_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies the last 16 characters of the status text; a shorter text makes Substring
                // throw, which is only logged. The true argument keeps the data on the clipboard
                // after the program exits.
                Clipboard.SetDataObject(sbOneWireStatus.Text.Substring(sbOneWireStatus.Text.Length - 16, 16), true);
            }
            catch (Exception mexept)
            {
                DebugHandler.Write("sBar_Click: ", mexept);
            }
        }
        /// <summary>
        /// Switches the language: the menu item's Tag is a culture name, stored in the registry,
        /// after which the restart flag is set and the form closes. "en" becomes the default
        /// culture unless that starts with "de", in which case "en-GB" is used; with default
        /// "fr-FR" the result is "fr-FR", with "de-DE" it is "en-GB".
        /// </summary>
        private void mnuSettingsLanguage_Click(object sender, EventArgs e)
        {
            try
            {
                string strCulture = ((MenuItem)sender).Tag.ToString();
                // The default culture string may be empty (the invariant culture).
                if (strCulture == "en")
                    if (!clsMain.sCUdefault.StartsWith("de"))
                        strCulture = clsMain.sCUdefault;
                if (strCulture == "en")
                    if (clsMain.sCUdefault.StartsWith("de"))
                        strCulture = "en-GB";

                // The UI culture gets only the neutral language part, so "en-GB" yields "en",
                // while formatting uses the full culture name.
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(strCulture.Split('-')[0]);
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(strCulture);
                clsMain.bRestart = true;
                Reg.SetValue("RegLanguage", strCulture);
                this.Close();
            }
            catch (Exception mExcept)
            {
                DebugHandler.Write(mExcept);
            }
        }

        private void tbToolBarRibbon_MouseClick(object sender, MouseEventArgs e)
        {
            // A right click toggles bShiftControlPressed and reads the measurement again; the
            // message shown reflects the flag's value before the toggle.
            if (e.Button == MouseButtons.Right)
            {
                if (bShiftControlPressed == false)
                    MessageBox.Show("Software Korrektur aus", "TalvoVik SoftwareCorrSetting");
                else
                    MessageBox.Show("Software Korrektur an", "TalvoVik SoftwareCorrSetting");
                bShiftControlPressed = !bShiftControlPressed;
                mnuReadMesurement_Click(sender, e);
            }
        }
        /// <summary>
        /// Stores the highlighted point's sample index (intX + iStart) as selection start and marks
        /// it with a green diamond. If the end was set before, which disables mnuSelBis, the
        /// selection is applied at once.
        /// </summary>
        private void mnuSelVon_Click(object sender, EventArgs e)
        {
            try
            {
                intSelVon = intX + iStart;
                this.Chart1.Series[0].Points[intX].MarkerBorderColor = Color.Green;
                this.Chart1.Series[0].Points[intX].MarkerStyle = MarkerStyle.Diamond;
                this.Chart1.Series[0].Points[intX].MarkerSize = 10;
                mnuSelVon.Enabled = false;
                mnuSelReset.Enabled = true;
                this.mnuSel.Enabled = !this.mnuSelBis.Enabled;
                if (mnuSel.Enabled)
                {
                    this.mnuSel_Click(sender, e);
                }
            }
            catch (Exception mexept)
            {
                DebugHandler.Write("mnuSelVon_Click: " + mexept.InnerException, mexept);
            }
        }

        private void mnuSelBis_Click(object sender, EventArgs e)
        {
            try
            {
                // Mirror of the start handler: stores the end sample index, and the selection is
                // applied only when the start menu item is already disabled.
                intSelBis = intX + iStart;
                this.Chart1.Series[0].Points[intX].MarkerBorderColor = Color.Green;
                this.Chart1.Series[0].Points[intX].MarkerStyle = MarkerStyle.Diamond;
                this.Chart1.Series[0].Points[intX].MarkerSize = 10;
                mnuSelBis.Enabled = false;
                mnuSelReset.Enabled = true;
                this.mnuSel.Enabled = !this.mnuSelVon.Enabled;
                if (mnuSel.Enabled)
                {
                    this.mnuSel_Click(sender, e);
                }
            }
            catch (Exception mexept)
            {
                DebugHandler.Write("mnuSelBis_Click: ", mexept);
            }
        }
        /// <summary>
        /// Applies the selection: start and end are swapped when given in reverse order (80 and 20
        /// become 20 to 80), bSel is set and SetChartData rebuilds the chart before RefreshEvent
        /// marks the events of the selected range.
        /// </summary>
        private void mnuSel_Click(object sender, EventArgs e)
        {
            try
            {
                mnuSelReset.Enabled = true;
                mnuViewResetSel.Enabled = true;
                mnuSel.Enabled = false;
                if (intSelVon > intSelBis)
                {
                    int hilf = intSelBis;
                    intSelBis = intSelVon;
                    intSelVon = hilf;
                }
                bSel = true;
                // The old intX refers to the point layout before the selection, so -1 tells the
                // next mouse move not to reset it.
                intX = -1;

                SetChartData();
                bDirty = true;
                RefreshEvent(this, EventArgs);
            }
            catch (Exception mexept)
            {
                DebugHandler.Write("mnuSel_Click: ", mexept);
            }
        }//end mnuSel_Click

        /// <summary>
        /// Drops the selection: flags and menu items return to the no-selection state, both indexes
        /// become 0, and series 0 is refilled with every sample before the chart and events are
        /// rebuilt. When the chart has no series or no points, the method returns after the flag
        /// and menu changes.
        /// </summary>
        private void mnuSelReset_Click(object sender, EventArgs e)
        {
            try
            {
                bSel = false;
                mnuSelBis.Enabled = true;
                mnuSelVon.Enabled = true;
                mnuSel.Enabled = false;
                mnuSelReset.Enabled = false;
                mnuViewResetSel.Enabled = false;
                intSelBis = 0;
                intSelVon = 0;
                if (this.Chart1.Series.Count < 1)
                    return;
                if (this.Chart1.Series[0].Points.Count < 1)
                    return;
                this.Chart1.Series[0].Points[intSelVon].MarkerStyle = MarkerStyle.None;
                this.Chart1.Series[0].Points[intSelBis].MarkerStyle = MarkerStyle.None;
                this.Chart1.Series[0].Points.Clear();
                for (int i = 0; i <= this.iButton.xval.Length - 1; i++)
                    this.Chart1.Series[0].Points.AddXY(iButton.xval[i], this.iButton.yval[i]);

                this.SetChartData();
                this.RefreshEvent(this, EventArgs);
            }
            catch (Exception mexept)
            {
                DebugHandler.Write("mnuSelReset_Click: ", mexept);
            }
        }//end mnuSelReset_Click

        private void mnuReset_Click(object sender, EventArgs e)
        {
            this.mnuSelReset_Click(sender, e);
        }

        private void mnuSelInput_Click(object sender, System.EventArgs e)
        {
            // The dialog starts with the times of the current selection bounds; its values are
            // read before the dialog is disposed.
            FrmSelection dat = new FrmSelection(iButton.xval[intSelVon], iButton.xval[intSelBis]);
            if (dat.ShowDialog() != DialogResult.OK)
            { dat.Dispose(); return; }
            DateTime start = dat.dateStartPicker.Value;
            DateTime end = dat.dateStopPicker.Value;
            dat.Dispose();
            dat = null;

            int i = 0;
            // i becomes the first sample at or after start and j the last at or before end.
            // Example: samples at 10:00, 10:10, 10:20 and 10:30 with start 10:05 and end 10:25
            // give i = 1 and j = 2.
            while (i < iButton.xval.Length && iButton.xval[i] < start)
                i++;
            int j = iButton.xval.Length - 1;
            while (j >= 0 && iButton.xval[j] > end)
                j--;

            // No sample at or after start, or none at or before end, shows a warning and leaves
            // the selection unchanged.
            if (i == iButton.xval.Length || j < 0)
            {
                MessageBox.Show("Selection Error", "TalvoVik Selection", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            intSelBis = j;
            intSelVon = i;
            mnuSel_Click(null, null);
        }
        /// <summary>
        /// Stores the highlighted point's sample index as the start of a range to bridge and marks
        /// it with a dark red cross; the skip is applied at once when the end was chosen first.
        /// </summary>
        private void mnuSelSkipVon_Click(object sender, EventArgs e)
        {
            try
            {
                intSelSkipVon = intX + iStart;
                this.Chart1.Series[0].Points[intX].MarkerBorderColor = Color.DarkRed;
                this.Chart1.Series[0].Points[intX].MarkerStyle = MarkerStyle.Cross;
                this.Chart1.Series[0].Points[intX].MarkerSize = 8;
                mnuSelSkipVon.Enabled = false;
                mnuSelSkipReset.Enabled = true;
                this.mnuSelSkip.Enabled = !this.mnuSelSkipBis.Enabled;
                if (mnuSelSkip.Enabled)
                {
                    this.mnuSelSkip_Click(sender, e);
                }
            }
            catch (Exception mexept)
            {
                DebugHandler.Write("mnuSelVon_Click: ", mexept);
            }
        }

        /// <summary>
        /// Stores the end of the range to bridge; mnuSelSkip is enabled only when the start menu
        /// item is already disabled, that is when the start was chosen first.
        /// </summary>
        private void mnuSelSkipBis_Click(object sender, EventArgs e)
        {
            try
            {
                intSelSkipBis = intX + iStart;
                this.Chart1.Series[0].Points[intX].MarkerBorderColor = Color.DarkRed;
                this.Chart1.Series[0].Points[intX].MarkerStyle = MarkerStyle.Cross;
                this.Chart1.Series[0].Points[intX].MarkerSize = 8;
                mnuSelSkipBis.Enabled = false;
                mnuSelSkipReset.Enabled = true;
                this.mnuSelSkip.Enabled = !this.mnuSelSkipVon.Enabled;
            }
            catch (Exception mexept)
            {
                DebugHandler.Write("mnuSelSkipBis_Click: ", mexept);
            }
        }
        /// <summary>
        /// Replaces the y values from intSelSkipVon to intSelSkipBis by a straight line between the
        /// two endpoint values, both indexes taken as sample indexes. yvalOrig is copied only on
        /// the first skip, so several skips stack and a reset returns to the values before the
        /// first one. The start and end menu items are enabled again so another range can be
        /// chosen.
        /// </summary>
        private void mnuSelSkip_Click(object sender, EventArgs e)
        {
            try
            {
                mnuSelSkipReset.Enabled = true;
                mnuSelSkip.Enabled = false;
                mnuSelSkipVon.Enabled = true;
                mnuSelSkipBis.Enabled = true;
                if (intSelSkipVon > intSelSkipBis)
                {
                    int hilf = intSelSkipBis;
                    intSelSkipBis = intSelSkipVon;
                    intSelSkipVon = hilf;
                }
                bSelSkip = true;
                if (yvalOrig == null)
                {
                    yvalOrig = new double[this.iButton.yval.Length];
                    for (int i = 0; i < yvalOrig.Length; i++)
                    {
                        yvalOrig[i] = this.iButton.yval[i];
                    }
                }
                double alpha = this.iButton.yval[intSelSkipVon];
                double m = this.iButton.yval[intSelSkipBis] - alpha;
                double deltaX0 = intSelSkipVon;
                // Example: start 10 with y 5 and end 14 with y 9 give alpha 5, m 4 and deltaX 4,
                // so the values become 5, 6, 7, 8 and 9 with both endpoints unchanged. Math.Max
                // keeps the divisor at 1 when start equals end, where m is 0 and the value stays
                // as it was.
                double deltaX = Math.Max(1, intSelSkipBis - deltaX0);
                for (int i = intSelSkipBis; i >= intSelSkipVon; i--)
                {
                    this.iButton.yval[i] = alpha + (m / deltaX) * (i - deltaX0);
                }
                SetChartData();
                Chart1.Invalidate();
                Chart1.Refresh();
                bDirty = true;
                this.RefreshEvent(this, EventArgs);
            }
            catch (Exception mexept)
            {
                DebugHandler.Write("mnuSelSkip_Click: ", mexept);
            }
        }
        private void mnuSelSkipReset_Click(object sender, EventArgs e)
        {
            try
            {
                // With an active selection chart points are offset by the selection start, so the
                // skip sample indexes are used as point indexes only when no selection is active.
                if (!bSel)
                    this.Chart1.Series[0].Points[intSelSkipVon].MarkerStyle = MarkerStyle.None;
                if (!bSel)
                    this.Chart1.Series[0].Points[intSelSkipBis].MarkerStyle = MarkerStyle.None;
                bSelSkip = false;
                intSelSkipBis = 0;                  // as after open: the save loops skip nothing
                mnuSelSkipBis.Enabled = true;
                mnuSelSkipVon.Enabled = true;
                mnuSelSkip.Enabled = false;
                mnuSelSkipReset.Enabled = false;
                this.Chart1.Series[0].Points.Clear();
                // Restores every y value from the snapshot; yvalOrig itself is kept, so a later
                // skip reuses this snapshot.
                for (int i = 0; yvalOrig != null && i < this.iButton.yval.Length; i++)
                {
                    this.iButton.yval[i] = yvalOrig[i];
                }
                SetChartData();
                this.RefreshEvent(this, EventArgs);
            }
            catch (Exception mexept)
            {
                DebugHandler.Write("mnuSelSkipReset_Click: ", mexept);
            }
        }
        /// <summary>
        /// Opens the mail dialog unless IsDirty returns true. The sender's string chooses the form:
        /// "eMail" passes the sample arrays, events, selection bounds and measurement, any other
        /// string is handed to FrmMail as it is.
        /// </summary>
        public void mnuSend_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsDirty() == true)
                    return;
                switch (sender.ToString())
                {
                    case "eMail":
                        this.frmEMail = new FrmMail(iButton.yval, iButton.xval, asEvents, intSelVon, intSelBis, chpMessung);
                        frmEMail.ShowDialog();
                        break;
                    default:
                        this.frmEMail = new FrmMail(sender.ToString());
                        frmEMail.ShowDialog();
                        break;
                }
                frmEMail.Dispose();   // Mono crashes finalizing an undisposed mail dialog
            }
            catch (Exception mexept)
            {
                DebugHandler.Write("mnuSend_Click: ", mexept);
            }
        }

        private void mnuEmail_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the options dialog with argument 1, the only menu entry that passes this
                // value.
                StartOptionsDialog(1, sender, e);
            }
            catch (Exception mexept)
            {
                DebugHandler.Write("mnuEmail_Click: ", mexept);
            }
        }

        private void mnuUpdate_Click(object sender, System.EventArgs e)
        {
            Process myProcess = null;
            try
            {
                // The result of IsDirty is not used here, so the updater is started whatever it
                // returns.
                IsDirty();
                myProcess = new Process();
                myProcess.StartInfo.FileName = Application.StartupPath + @"\UpdateTalvoVik.exe";
                myProcess.StartInfo.Arguments = Application.ProductVersion.Split('.')[3];
                myProcess.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                myProcess.Start();
            }
            catch (Exception mexept)
            {
                MessageBox.Show(RM.Msg("Fehler_beim_Starten_des_Updates", mexept.Message), "TalvoVik Update (Fehler)", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DebugHandler.Write("mnuUpdate_Click: (StartFile: " + myProcess.StartInfo.FileName + ") Message: ", mexept);
            }
        }
    }
}
