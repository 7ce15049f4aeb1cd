/*
 * Handles the main form's help, chip reading, chip programming, printing and saving commands.
 * Reading goes through GetThermoChron, which builds or reuses the iButton handler, pulls the
 * samples and copies client data into chpMessung. mnuReadMesurement_Click then takes over the
 * chip's settings and prepares the chart and export state. Programming goes through
 * StartOptionsDialog: a start dialog, chosen by the registry value StartMessung, returns a
 * measurement, and the chip is then opened, checked with a short test mission and given the field
 * mission, while Switch lets one dialog hand over to another start mode. The fields iButton,
 * chpMessung, MsgBox and Ev carry state between these steps, and most handlers log exceptions
 * through DebugHandler rather than letting them escape.
 */
namespace TalvoVik {
    public partial class FrmMainMed : System.Windows.Forms.Form {
        /// <summary>
        /// Needs a chip handler before sending, so it reads the chip without stopping its mission
        /// when none exists yet, then passes the adapter address as the sender of mnuSend_Click.
        /// </summary>
        private void mnuHelpRegister_Click(System.Object sender, System.EventArgs e) {
            // GetThermoChron returns early while IsDirty() is true, so in that case iButton can
            // still be null on the next line.
            if (iButton == null) GetThermoChron(NO_STOP);
            mnuSend_Click(iButton.AdapterAddress, null);
        }

        private void mnuHelp_Click(System.Object sender, System.EventArgs e) {
            try {
                frmAbout HelpDialog = new frmAbout();
                HelpDialog.Show();
            }
            catch (System.Exception ex) {
                DebugHandler.Write("mnuHelp_Click: ", ex);
            }
        }

        /// <summary>
        /// Opens the log in the user's local application data folder; any exception from
        /// clsMain.Open is reported as a missing log file, whatever its cause.
        /// </summary>
        private void mnuHelpLog_Click(System.Object sender, System.EventArgs e) {
            try {
                clsMain.Open(System.Windows.Forms.Application.LocalUserAppDataPath + "\\TalvoVik.log");
            }
            catch {
                System.Windows.Forms.MessageBox.Show("No Logfile found at " + System.Windows.Forms.Application.LocalUserAppDataPath + "\\TalvoVik.log", "TalvoVik LogFile-Error");
            }
        }

        /// <summary>
        /// This and the following help handlers all open the help file named by
        /// hlpMain.HelpNamespace, each at its own topic page, and only log a failure.
        /// </summary>
        private void mnuHelpTalvoVik_Click(System.Object sender, System.EventArgs e) {
            try {
                System.Windows.Forms.Help.ShowHelp(this, hlpMain.HelpNamespace);
            }
            catch (System.Exception ex) {
                DebugHandler.Write("mnuHelpTalvoVik_Click: ", ex);
            }
        }

        private void mnuContextHelp_Click(System.Object sender, System.EventArgs e) {
            try {
                System.Windows.Forms.Help.ShowHelp(this, hlpMain.HelpNamespace, "Diagramm.htm");
            }
            catch (System.Exception ex) {
                DebugHandler.Write("mnuContextHelp_Click: ", ex);
            }
        }

        private void dlgAppendData_HelpRequest(System.Object sender, System.EventArgs e) {
            try {
                System.Windows.Forms.Help.ShowHelp(this, hlpMain.HelpNamespace, "Daten_anh_ngen.htm");
            }
            catch (System.Exception ex) {
                DebugHandler.Write("dlgAppendData_HelpRequest: ", ex);
            }
        }

        private void dlgOpen_HelpRequest(System.Object sender, System.EventArgs e) {
            try {
                System.Windows.Forms.Help.ShowHelp(this, hlpMain.HelpNamespace, "oeffnen.htm");
            }
            catch (System.Exception ex) {
                DebugHandler.Write("dlgOpen_HelpRequest: ", ex);
            }
        }

        private void dlgSaveXLS_HelpRequest(System.Object sender, System.EventArgs e) {
            try {
                System.Windows.Forms.Help.ShowHelp(this, hlpMain.HelpNamespace, "Export.htm");
            }
            catch (System.Exception ex) {
                DebugHandler.Write("dlgSaveXLS_HelpRequest: ", ex);
            }
        }

        private void dlgOpenImport_HelpRequest(System.Object sender, System.EventArgs e) {
            try {
                System.Windows.Forms.Help.ShowHelp(this, hlpMain.HelpNamespace, "Notizen_Importieren.htm");
            }
            catch (System.Exception ex) {
                DebugHandler.Write("dlgOpenImport_HelpRequest: ", ex);
            }
        }

        private void dlgSave_HelpRequest(System.Object sender, System.EventArgs e) {
            try {
                System.Windows.Forms.Help.ShowHelp(this, hlpMain.HelpNamespace, "Speichern_der_Messdaten.htm");
            }
            catch (System.Exception ex) {
                DebugHandler.Write("dlgSave_HelpRequest: ", ex);
            }
        }

        /// <summary>
        /// The literal "Support" is passed as the sender, so mnuSend_Click receives a string rather
        /// than a control.
        /// </summary>
        private void mnuSupport_Click(System.Object sender, System.EventArgs e) {
            try {
                mnuSend_Click("Support", e);
            }
            catch (System.Exception ex) {
                DebugHandler.Write("mnuSupport_Click: ", ex);
            }
        }

        private void mnuSupportOnline_Click(System.Object sender, System.EventArgs e) {
            // Runs the support program from the application's startup folder; there is no try
            // block, so a missing file raises out of this handler.
            System.Diagnostics.Process.Start(System.Windows.Forms.Application.StartupPath + "\\TalvoVikSupport.exe");
        }

        /// <summary>
        /// Reads the chip, or stops its mission when iStopMission is STOP_MISSION, and loads the
        /// result into chpMessung and the chart. Returns the result of GetMesurement, and false
        /// when unsaved data block the read or an exception is caught.
        /// </summary>
        private bool GetThermoChron(int iStopMission) {
            bool bRV = false;
            try {
                // Wenn die Daten noch nicht gespeichert sind gleich Zurück
                if (IsDirty()) return false;

                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                StopMouse(true);

                // Blockansteuerung instanzieren
                if (iButton != null && iStopMission != STOP_MISSION) {			// Falls eine iButton-Instanz Verbindung noch steht
                    iButton.Free();						// gleich die Verbindung abbauen
                    iButton = null;
                }
                if (iStopMission != STOP_MISSION) {
                    // The new handler writes its progress to the one-wire status bar panel and the
                    // debug stream, and its Animation event drives the form's chip animation.
                    iButton = new iButton.TalvoVikHandling(sbOneWireStatus, DebugHandler.swDebug);
                    iButton.Animation += new System.EventHandler(AnimationEvent);
                }

                // Blockansteuerung mit den Messwerten ausfüllen
                if (bRV = iButton.GetMesurement(iStopMission)) {
                    chpMessung.sClientNo = iButton.sClientNr;           // shown by setStatusBar below
                    chpMessung.sClientName = iButton.sClientName;
                    // Without a time axis from the chip, the message box is shown as a warning.
                    if (iButton.xval != null) SetChartData();

                    // A span of 100 days stays as the clock difference when OscEnable is false or
                    // reading it throws.
                    spnDeltaTNow = new System.TimeSpan(100, 0, 0, 0);
                    try {
                        if (iButton.OscEnable) spnDeltaTNow = iButton.ClockDifference;
                    }
                    catch (System.Exception ex) {
                        DebugHandler.Write("GetThermoCron (OSCEnable): ", ex);
                    }
                    try {
                        // An address is taken only when it contains "@" after its first character.
                        // For example "a@b" has LastIndexOf("@") 1 and is taken, while "@b" gives
                        // 0 and is ignored.
                        if (iButton.Email != null && iButton.Email.LastIndexOf("@") > 0) msEmailTo = iButton.Email;
                    }
                    catch (System.Exception ex) {
                        DebugHandler.Write("GetThermoCron(Email): ", ex);
                    }
                    bSel = false;
                    if (iButton.xval == null) iButton.MsgBox.Icon = System.Windows.Forms.MessageBoxIcon.Warning;
                }

                // BattInfo und Meldung anzeigen
                setStatusBar();
                try {
                    // The ROM ID is rebuilt from its last byte down to its first, each as two hex
                    // digits. For bytes {0x28, 0xAB, ..., 0x01} the string starts with "01" and
                    // ends with "AB28".
                    chpMessung.sRomId = "";
                    for (int cnt = iButton.mabytROM_Id.Length; cnt > 0; cnt--)
                        chpMessung.sRomId += iButton.mabytROM_Id[cnt - 1].ToString("X2");
                    MsgBoxShow(iButton.MsgBox);
                }
                finally {
                    // Releases the mouse lock even when building the ID string or showing the
                    // message throws.
                    StopMouse(false);
                }
            }
            catch (System.Exception ex) {
                DebugHandler.Write("GetThermoCron: ", ex);
            }
            return bRV;
        }

        /// <summary>
        /// Reads the chip on user request and, when the read succeeds, copies the chip's client
        /// data, calibration, MKT limits and sample interval into chpMessung before redrawing the
        /// chart.
        /// </summary>
        private void mnuReadMesurement_Click(System.Object sender, System.EventArgs e) {
            try {
                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                StopMouse(true);
                AnimationEvent(CHIP.READING_START, null);

                // The selection is cleared before the read and again after it, because the read
                // replaces the data the selection referred to.
                mnuSelReset_Click(sender, e);
                int iStop = NO_STOP;
                // With the "stop after read" menu item checked, GetThermoChron is told to stop the
                // mission if samples exist.
                if (mnuMissionStopCheck.Checked) iStop = STOP_MISSION_IF_SAMPLES;
                // Only a read that succeeded takes over the chip's client, settings and samples.
                if (GetThermoChron(iStop)) try {
                    mnuSelReset_Click(sender, e);

                    chpMessung.sClientNo = iButton.sClientNr;
                    sbClientNo.Text = chpMessung.sClientNo;

                    chpMessung.sClientName = iButton.sClientName;
                    sbClientName.Text = chpMessung.sClientName;

                    chpMessung.sTitle = iButton.SampleTitle;

                    chpMessung.bJustification = iButton.bJustification;
                    double[] Werte = iButton.TCorrRange;
                    // Calibration limits are taken only when the first value is within ±140;
                    // anything else sets both limits to 0.
                    if (System.Math.Abs(iButton.TCorrRange[0]) < 140) {
                        chpMessung.fJustificationStartTemp = Werte[0];
                        chpMessung.fJustificationStopTemp = Werte[1];
                    }
                    else {
                        chpMessung.fJustificationStartTemp = 0;
                        chpMessung.fJustificationStopTemp = 0;
                    }
                    chpMessung.dsTyp = iButton.Type;
                    chpMessung.iTotalSample = iButton.DeviceSampleCounter;
                    // The calibration date is checked only when the chip holds samples; with zero
                    // samples bJustification keeps the value read from the chip.
                    if (chpMessung.iTotalSample > 0) {

                        chpMessung.datJustification = iButton.TCorrCoeffDate;

                        // falls das Jahr = 9999 ist (incorrekte Daten) Korrektur ausschalten

                        if (chpMessung.datJustification.Year == 9999 || (AppType.Type == "Frigo" && chpMessung.datJustification.AddYears(1) < System.DateTime.Now)) {
                            chpMessung.bJustification = false;         // Korrektur ausschalten
                            chpMessung.fJustificationStartTemp = 200;	  // Default setzen
                            chpMessung.fJustificationStopTemp = -200;
                        }
                        else {
                            chpMessung.bJustification = true;
                        }
                    }
                    // The chip returns the MKT values in a fixed order: index 0 is the high alarm,
                    // 1 the low alarm, 2 the activation energy.
                    double[] tMKT = iButton.MKTAlarms;
                    chpMessung.dMKTAlarmHigh = tMKT[0];
                    chpMessung.dMKTAlarmLow = tMKT[1];
                    chpMessung.dMKTActEnergie = tMKT[2];

                    SetsbTotal(chpMessung.iTotalSample);

                    if (iButton.xval != null) {
                        // The Excel export button and menu item are enabled only when the read
                        // produced at least one time stamp.
                        if (bExcel) {
                            tbExcelExport.Visible = iButton.xval.Length != 0;
                            mnuFileExportExcel.Enabled = tbExcelExport.Visible;
                        }
                        // Marks the fresh data as unsaved, which makes the next read or chip
                        // programming refuse until it is saved.
                        bDirty = true;
                        yvalOrig = null;
                        // One event text slot is allocated per sample.
                        asEvents = new string[iButton.xval.Length];
                        RefreshEvent(this, EventArgs);
                        // The interval is the gap between the first two time stamps in seconds,
                        // since a tick is 100 ns. Samples at 10:00:00 and 10:02:00 differ by
                        // 1,200,000,000 ticks, giving 120.
                        if (iButton.xval.Length > 1)
                            chpMessung.intInterval = (int)((iButton.xval[1].Ticks - iButton.xval[0].Ticks) / 10000000);
                    }
                }
                catch (System.Exception ex) {
                    DebugHandler.Write("mnuReadMesurement_Click: ", ex);
                }
                // Runs even when the read failed, so the stop-mission menu and toolbar button
                // follow the handler's mission state in every case.
                mnuMissionStop.Enabled = iButton.bMissionInProgress;
                tbStopMission.Visible = mnuMissionStop.Enabled;

                StopMouse(false);
                SetChartData();

                AnimationEvent(CHIP.READING_STOP, null);
                EnableMenu();

            }
            catch (System.Exception ex) {
                DebugHandler.Write(" (final)", ex);
            }
        }

        /// <summary>
        /// After the user confirms, hides the stop controls and calls GetThermoChron in stop mode,
        /// which reuses the current handler.
        /// </summary>
        private void mnuStopMission_Click(System.Object sender, System.EventArgs e) {
            try {
                if (System.Windows.Forms.MessageBox.Show(RM.Msg("Messung_beenden"), "TalvoVik: Stop Mesurement", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.OK) {
                    mnuMissionStop.Enabled = false;
                    tbStopMission.Visible = false;
                    GetThermoChron(STOP_MISSION);
                }
            }
            catch (System.Exception ex) {
                DebugHandler.Write("mnuStopMission_Click: ", ex);
            }
        }

        /// <summary>
        /// This and the next two handlers save the chosen start mode and then open the start dialog
        /// for it on tab 0.
        /// </summary>
        private void mnuStandartMessung_Click(System.Object sender, System.EventArgs e) {
            try {
                SwitchMessung(SAMPLESETTING_ROUTINE);
                StartOptionsDialog(0, sender, e);
            }
            catch (System.Exception ex) {
                DebugHandler.Write("mnuStandardMessung_Click: ", ex);
            }

        }

        private void mnuSetMesurement_Click(System.Object sender, System.EventArgs e) {
            try {
                SwitchMessung(SAMPLESETTING_FAST);
                StartOptionsDialog(0, sender, e);
            }
            catch (System.Exception ex) {
                DebugHandler.Write("mnuSetMesurement_Click: ", ex);
            }
        }

        private void mnuMessungWizzard_Click(System.Object sender, System.EventArgs e) {
            try {
                SwitchMessung(SAMPLESETTING_WIZZARD);
                StartOptionsDialog(0, sender, e);
            }
            catch (System.Exception ex) {
                DebugHandler.Write("mnuMessungWizzard_Click: ", ex);
            }
        }

        /// <summary>
        /// Keeps the menu check and the toolbar button's pushed state in step, and both decide
        /// whether a chip read also stops the mission.
        /// </summary>
        private void mnuMessungCheckEnde_Click(System.Object sender, System.EventArgs e) {
            try {
                mnuMissionStopCheck.Checked = !mnuMissionStopCheck.Checked;
                tbStopMissionAfterRead.Pushed = mnuMissionStopCheck.Checked;
            }
            catch (System.Exception ex) {
                DebugHandler.Write("mnuMessungCheckEnde_Click: ", ex);
            }
        }

        /// <summary>
        /// Saves the start mode under "StartMessung" and checks the matching menu item. A value
        /// other than the three known constants is still saved but leaves the checks unchanged.
        /// </summary>
        private void SwitchMessung(string sStatus) {
            try {
                Reg.SetValue("StartMessung", sStatus);
                switch (sStatus) {
                    case SAMPLESETTING_FAST:
                        mnuMissionStartBasic.Checked = true;
                        mnuMissionStartWizzard.Checked = false;
                        mnuMissionStartStandard.Checked = false;
                        break;
                    case SAMPLESETTING_ROUTINE:
                        mnuMissionStartBasic.Checked = false;
                        mnuMissionStartWizzard.Checked = false;
                        mnuMissionStartStandard.Checked = true;
                        break;
                    case SAMPLESETTING_WIZZARD:
                        mnuMissionStartBasic.Checked = false;
                        mnuMissionStartWizzard.Checked = true;
                        mnuMissionStartStandard.Checked = false;
                        break;
                }
            }
            catch (System.Exception ex) {
                DebugHandler.Write("SwitchMessung: ", ex);
            }
        }

        /// <summary>
        /// Shows a start or options dialog and acts on its result. With iTab 0 the stored start
        /// mode picks the dialog and OK programs the chip. A nonzero iTab opens the options dialog
        /// on that tab, where a result other than OK or Cancel applies diagram, MKT and e-mail
        /// settings.
        /// </summary>
        private void StartOptionsDialog(int iTab, System.Object sender, System.EventArgs e) {
            bool bUnchanged = false;
            try {
                // fRes starts as OK, so an unknown stored start mode skips all dialogs and goes
                // straight to programming the chip with the current chpMessung.
                System.Windows.Forms.DialogResult fRes = System.Windows.Forms.DialogResult.OK;
                // Copies the ROM ID of the chip used last, so a different chip in the adapter can
                // be noticed before it is reprogrammed.
                byte[] Org_Chip = new byte[8];              // letzter Chip
                if (iButton != null) iButton.mabytROM_Id.CopyTo(Org_Chip, 0);

                StopMouse(true);

                // Dialogsteuerung
                if (iTab == 0) {
                    string wd = (string)Reg.GetValue("StartMessung", SAMPLESETTING_WIZZARD);
                    switch (wd) {
                        case SAMPLESETTING_FAST:
                            frmOptions = new frmOpt(msEmailTo, chpMessung);
                            frmOptions.tabAll.SelectedIndex = iTab;
                            fRes = frmOptions.ShowDialog();
                            // In fast mode, Ignore leaves the dialog's changes unused and falls
                            // through to the settings branch below, where frmOptions is read.
                            if (fRes == System.Windows.Forms.DialogResult.Ignore) {
                                break;
                            }
                            else if (System.Windows.Forms.DialogResult.OK != fRes) {
                                frmOptions.Close();
                                Switch(fRes);
                                return;
                            }
                            chpMessung = frmOptions.Messung;
                            break;
                        case SAMPLESETTING_ROUTINE:
                            frmRoutineMessung frmRoutine = new frmRoutineMessung(chpMessung);
                            fRes = frmRoutine.ShowDialog();
                            if (System.Windows.Forms.DialogResult.OK != fRes) {
                                // The routine dialog's measurement is kept even when it was not
                                // confirmed, unlike the other two start dialogs.
                                chpMessung = frmRoutine.Messung;
                                frmRoutine.Close();
                                Switch(fRes);
                                return;
                            }
                            chpMessung = frmRoutine.Messung;
                            break;
                        case SAMPLESETTING_WIZZARD:
                            frmMesurementWizzard frmWz = new frmMesurementWizzard(chpMessung);
                            fRes = frmWz.ShowDialog();
                            if (System.Windows.Forms.DialogResult.OK != fRes) {
                                frmWz.Close();
                                Switch(fRes);
                                return;
                            }
                            chpMessung = frmWz.Messung;
                            break;
                        default:
                            break;
                    }
                }
                else {//MSG - Felder
                    frmOptions = new frmOpt(msEmailTo, chpMessung);
                    frmOptions.tabAll.SelectedIndex = iTab;
                    fRes = frmOptions.ShowDialog();
                    // Any result except Cancel is compared with the current measurement.
                    if (fRes != System.Windows.Forms.DialogResult.Cancel) {
                        // bUnchanged is true when the dialog returned a measurement equal to the
                        // current one. Only when they differ is chpMessung replaced, and MKT
                        // values are written further down only while bUnchanged is false.
                        if (!(bUnchanged = chpMessung.Equals(frmOptions.Messung)))
                            chpMessung = frmOptions.Messung;
                    }
                    if (AppType.Changed) Text = AppType.HeaderText;
                }
                // Restores the window title in every case, after a possible change from the
                // options dialog above.
                Text = AppType.HeaderText; // Reset

                // Dialogwert dem Chip zuweisen
                switch (fRes) {
                    // Programming path: blocked by unsaved data, otherwise opens the chip,
                    // confirms a chip change, runs a test mission and then writes the field
                    // mission. Each failure sets MsgBox and breaks out, so the message is shown at
                    // the end.
                    case System.Windows.Forms.DialogResult.OK:
                        AnimationEvent(CHIP.SETTING_CHIP_START, null);

                        // Änderung der Einstellungen mit den vorhandenen Daten verhindern
                        if (IsDirty()) { MsgBox = null; break; }

                        // Blockansteuerung instanzieren falls nötig
                        MsgBox = new iButton.Msg();
                        // Reuses an existing handler and creates one only when none exists.
                        if (iButton == null) {
                            iButton = new iButton.TalvoVikHandling(sbOneWireStatus, DebugHandler.swDebug);
                            iButton.Animation += new System.EventHandler(AnimationEvent);
                        }

                        // iButton öffnen
                        if (iButton.OpeniButton(MsgBox)) {
                            // iButton wurde geöffnet
                            bool bChipCancel = false;
                            // On the first byte that differs from the previous chip the user is
                            // asked to confirm once. OK sets cnt to the array length, which ends
                            // the loop with no more questions; Cancel aborts programming with no
                            // message.
                            for (int cnt = 0; cnt < Org_Chip.Length; cnt++) {
                                // gleich gebliebene ChipIDs disqualifizieren
                                if (iButton.mabytROM_Id[cnt] != Org_Chip[cnt]) {
                                    if (System.Windows.Forms.MessageBox.Show(RM.Msg("Chipwechsel_Name_ok", chpMessung.sClientName, chpMessung.sClientNo), "TalvoVik Sicherheitcheck", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Asterisk) != System.Windows.Forms.DialogResult.OK) {
                                        MsgBox = null;
                                        bChipCancel = true;
                                        break;
                                    }
                                    cnt = Org_Chip.Length;
                                }
                            }
                            if (bChipCancel) break;

                            sbClientName.Text = chpMessung.sClientName;
                            sbClientNo.Text = chpMessung.sClientNo;

                            // The sample count is shown as unknown until the chip reports again.
                            sbSamples.Text = "???";
                            SetsbTotal(iButton.DeviceSampleCounter);

                            StopMouse(true);
                            ChartClear();
                            Cursor = System.Windows.Forms.Cursors.WaitCursor;

                            // ID0-Meldung konvertieren, falls nötig
                            double dStat = double.MaxValue;
                            double dStatCold = double.MaxValue;
                            try {
                                if (chpMessung.sStartTemp != null && chpMessung.sStartTemp != "")
                                    dStat = double.Parse(chpMessung.sStartTemp);
                                if (chpMessung.sStartTempCold != null && chpMessung.sStartTempCold != "")
                                    dStatCold = double.Parse(chpMessung.sStartTempCold);
                            }
                            catch {
                                MsgBox = new iButton.Msg();
                                MsgBox.Icon = System.Windows.Forms.MessageBoxIcon.Exclamation;
                                MsgBox.Prompt = RM.Msg("Error_Start_Temperatur", Reg.GetValue("StartTemp"), Reg.GetValue("StartTempCold"));
                                MsgBox.Caption = "TalvoVik: Input Error";
                                break;
                            }

                            // Testmessung starten, um die Echt-Zeit zu erhalten
                            AnimationEvent(CHIP.SETTING_CHIP_TESTMESUREMENT, null);
                            sbClientName.Text = chpMessung.sClientName;
                            sbClientNo.Text = chpMessung.sClientNo;
                            sbOneWireStatus.Text += " " + iButton.ROM_Address;

                            // The sample counter before the test is kept to prove later that the
                            // chip took at least one sample.
                            int Stat = iButton.DeviceSampleCounter;
                            // Test mission: starts one hour before now with interval 1, both
                            // temperature limits at double.MaxValue and fixed test texts.
                            // Synchronisation is forced in "Med" builds and otherwise taken from
                            // chpMessung.
                            if (!iButton.SetMesurement(System.DateTime.Now.AddHours(-1), 1, AppType.Type == "Med" || chpMessung.bSynch, false, double.MaxValue, double.MaxValue, "Test", "Chip", "Test", false, bPW)) {
                                MsgBox = iButton.MsgBox;
                                break;
                            }

                            // Only the seconds part of the clock difference is compared, and an
                            // increase of more than one second counts as a clock error. With 3
                            // before the test, 5 after fails and 4 passes.
                            int iSec = iButton.ClockDifference.Seconds;
                            System.DateTime datStop = System.DateTime.Now.AddSeconds(20);
                            // Polls every 500 ms, refreshing the chip memory, until the mission
                            // counter becomes nonzero or 20 seconds have passed; a timeout is
                            // caught by the sample check below.
                            do { // Warten auf das Ergebnis unserer Nachricht
                                System.Threading.Thread.Sleep(500);
                                iButton.RefreshMemory(true);
                            }
                            while (iButton.MissionSampleCounter == 0 && System.DateTime.Now < datStop);

                            // Testmessung Auswerten
                            if ((iButton.ClockDifference.Seconds > iSec + 1)) {
                                MsgBox = new iButton.Msg();
                                MsgBox.Caption = "TalvoVik Chip Test Error";
                                MsgBox.Prompt = RM.Msg("ChipClockError");
                                MsgBox.Icon = System.Windows.Forms.MessageBoxIcon.Error;
                                break;
                            }
                            if (iButton.DeviceSampleCounter == Stat) {
                                MsgBox = new iButton.Msg();
                                MsgBox.Caption = "TalvoVik Chip Test Error";
                                MsgBox.Prompt = RM.Msg("ChipSampleError");
                                MsgBox.Icon = System.Windows.Forms.MessageBoxIcon.Error;
                                break;
                            }

                            AnimationEvent(CHIP.SETTING_CHIP_TEST_RESPONSE_OK, null);

                            // Fieldmessung eintragen
                            AnimationEvent(CHIP.SETTING_CHIP_FIELDMESUREMENT, null);
                            // The field mission uses the dialog's start time, interval, cycle
                            // flag, start temperatures and client texts.
                            if (!iButton.SetMesurement(chpMessung.datStart, chpMessung.intInterval, AppType.Type == "Med" || chpMessung.bSynch, chpMessung.bCyclic, dStat, dStatCold, chpMessung.sClientName, chpMessung.sClientNo, chpMessung.sTitle, true, bPW)) {
                                MsgBox = iButton.MsgBox;
                                break; // -->  MSGBOX anzeigen
                            }
                            // Prints the protocol form directly, without preview, because
                            // mnuNotizFormular_Click treats the sender "StartMessung" as a
                            // hardcopy request.
                            if (chpMessung.bPrint) mnuNotizFormular_Click("StartMessung", Ev);

                            AnimationEvent(CHIP.SETTING_CHIP_FIELD_RESPONSE_OK, null);
                            MsgBox = iButton.MsgBox;              // MSGBOX anzeigen
                            setStatusBar();
                        }
                        break;

                    // A cancelled dialog ends without a message.
                    case System.Windows.Forms.DialogResult.Cancel:
                        MsgBox = null;
                        break;

                    // Reached only with frmOptions set in this call, either by fast mode returning
                    // Ignore or by a nonzero tab with a result other than OK or Cancel. A checked
                    // auto box or an unparsable value makes the diagram limit NaN.
                    default:
                        if (frmOptions.chkAutoMax.Checked) dDiagramMax = double.NaN;
                        else {
                            try { dDiagramMax = double.Parse(frmOptions.txtTempMax.Text); }
                            catch { dDiagramMax = double.NaN; }
                        }
                        if (frmOptions.chkAutoMin.Checked) dDiagramMin = double.NaN;
                        else {
                            try { dDiagramMin = double.Parse(frmOptions.txtTempMin.Text); }
                            catch { dDiagramMin = double.NaN; }
                        }

                        // MKT-Daten zum TalvoVik eintragen
                        if (AppType.Type != "Med" && !bUnchanged) {
                            try {
                                // A non-Med build writes the MKT alarm values to the chip. A
                                // failure is taken to mean that a different chip, or none, sits
                                // in the adapter (data opened from a file has no chip).
                                iButton.MKTAlarms = new double[]{
                                chpMessung.dMKTAlarmHigh,
                                chpMessung.dMKTAlarmLow,
                                chpMessung.dMKTActEnergie
                                };
                            }
                            catch (System.Exception) {
                                System.Windows.Forms.MessageBox.Show("MKT-Werte werden nicht in den Chip eingetragen.\nIm Adapter steckt vermutlich nicht Chip " + this.iButton.ROM_Address, "TalvoVik MKT-Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                            }

                            AnimationEvent(CHIP.STOP_CHIP_OK, null);
                        }

                        // Skin setzen
                        SetSkin();
                        // Redraws with the new limits and skin.
                        SetChartData(); // benötigt für Intervall-Test
                        // A changed address is written to the chip only up to 32 characters; a
                        // longer one is kept in msEmailTo, with a warning, but not written.
                        if (frmOptions != null && frmOptions.EMailTo != msEmailTo) {
                            msEmailTo = frmOptions.EMailTo;
                            if (msEmailTo.Length < 33) {
                                iButton.Email = msEmailTo;
                            }
                            else {
                                System.Windows.Forms.MessageBox.Show(RM.Msg("TextToLong"), "TalvoVik Writing Email Address", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            }
                        }
                        break;
                }

                // Hidden here in every case because the e-mail write can also show the progress
                // bar.
                if (frmProgressBar != null) frmProgressBar.Hide();     // the e-mail write shows it too
                // The collected message is shown only for the start-dialog path; the
                // options-dialog path ends without one.
                if (iTab == 0) {
                    MsgBoxShow(MsgBox);
                }
            }
            catch (System.Exception ex) {
                // Any unexpected exception is shown to the user with its message and also logged.
                _ = System.Windows.Forms.MessageBox.Show(RM.Msg("Chip_Start_Error", ex.Message), " TalvoVik Chip Start Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                DebugHandler.Write("StartOptionsDialog: ", ex);
            }
            StopMouse(false);
        }

        /// <summary>
        /// Hands over to another start mode. Abort, Retry and Yes each save their mode and reopen
        /// StartOptionsDialog, while Cancel only releases the mouse; other results do nothing.
        /// </summary>
        private void Switch(System.Windows.Forms.DialogResult drOK) {
            try {
                System.EventArgs e = new System.EventArgs();
                switch (drOK) {
                    case System.Windows.Forms.DialogResult.Abort: // Fast Start
                        mnuSetMesurement_Click("Switch", e);
                        break;
                    case System.Windows.Forms.DialogResult.Retry: // Norm Start
                        mnuStandartMessung_Click("Switch", e);
                        break;
                    case System.Windows.Forms.DialogResult.Yes: // Wizzard
                        mnuMessungWizzard_Click("Switch", e);
                        break;
                    case System.Windows.Forms.DialogResult.Cancel:
                        StopMouse(false);
                        break;
                }
            }
            catch (System.Exception ex) {
                DebugHandler.Write("Switch: ", ex);
            }
        }

        /// <summary>
        /// Reopens the stored start mode, and any value other than fast or routine, including a
        /// missing one, opens the wizard.
        /// </summary>
        private void lblSampleStart_Click(System.Object sender, System.EventArgs e) {
            switch ((string)Reg.GetValue("StartMessung", SAMPLESETTING_WIZZARD)) {
                case SAMPLESETTING_FAST:
                    mnuSetMesurement_Click(sender, e);
                    break;
                case SAMPLESETTING_ROUTINE:
                    mnuStandartMessung_Click(sender, e);
                    break;
                default:
                    mnuMessungWizzard_Click(sender, e);
                    break;
            }
        }

        /// <summary>
        /// Applies the stored printer name, unless it is "Default", before calling mnuPrint_Click
        /// with the sender "Preview", which selects the preview path there.
        /// </summary>
        private void mnuPreview_Click(System.Object sender, System.EventArgs e) {
            try {
                System.Drawing.Printing.PrintDocument printdoc = Chart1.Printing.PrintDocument;
                string sCfg = (string)Reg.GetValue("Printer", "Default");
                if (sCfg != "Default")
                    printdoc.PrinterSettings.PrinterName = sCfg;

                mnuPrint_Click("Preview", e);
            }
            catch (System.Exception ex) {
                DebugHandler.Write("mnuPreview_Click: ", ex);
            }
        }

        /// <summary>
        /// OK stores the chosen printer and opens a preview with it; Cancel changes nothing.
        /// </summary>
        private void mnuPrintSetup_Click(System.Object sender, System.EventArgs e) {
            try {
                switch (dlgPrint.ShowDialog()) {
                    case System.Windows.Forms.DialogResult.OK:
                        // The saved name is reused by every later print and preview.
                        Reg.SetValue("Printer", dlgPrint.PrinterSettings.PrinterName);
                        mnuPrint_Click("Preview", null);
                        break;
                    case System.Windows.Forms.DialogResult.Cancel:
                        break;
                }
            }
            catch (System.Exception ex) {
                DebugHandler.Write("mnuPrintSetup_Click: ", ex);
            }
        }

        /// <summary>
        /// Prints the chart, or previews it when sender.ToString() is "Preview", after an optional
        /// automatic save.
        /// </summary>
        private void mnuPrint_Click(System.Object sender, System.EventArgs e) {
            // Daten autosichern, falls gewünscht
            try {
                // Any stored SaveOnPrint value other than "false" triggers the save.
                if ((string)Reg.GetValue("SaveOnPrint", "false") != "false") {
                    dlgSave.InitialDirectory = (string)Reg.GetValue("InitSavePath");
                    dlgSave.FileName = System.IO.Path.Combine(dlgSave.InitialDirectory, FileName + ".txt");
                    // Calls the save handler directly, skipping the dialog, with the file name
                    // InitSavePath\FileName.txt.
                    dlgSave_FileOk(this, new System.ComponentModel.CancelEventArgs());
                }
            }
            catch (System.Exception ex) {
                DebugHandler.Write("mnuPrint_Click (Save): ", ex);
            }

            // Bild ausdrucken
            try {
                System.Drawing.Printing.PrintDocument printdoc = Chart1.Printing.PrintDocument;

                System.Drawing.Color tempColor = Chart1.BackColor;
                // Chart and plot area backgrounds are set to white for printing, and the saved
                // colours are put back afterwards.
                Chart1.BackColor = System.Drawing.Color.White;

                System.Drawing.Color tempAreaColor = Chart1.ChartAreas[0].BackColor;
                Chart1.ChartAreas[0].BackColor = System.Drawing.Color.White;

                // Printing errors are caught here and shown, so the original colours below are
                // restored even when printing fails.
                try {
                    string sCfg = (string)Reg.GetValue("Printer", "Default");
                    if (sCfg != "Default")
                        printdoc.PrinterSettings.PrinterName = sCfg;

                    if (sender.ToString() == "Preview") {
                        // use Print Preview dialog
                        Chart1.Printing.PrintPreview();
                    }
                    else {
                        // produce hardcopy
                        printdoc.DefaultPageSettings.Landscape = true;
                        // Only the hardcopy is switched to landscape.
                        printdoc.Print();
                    }
                }
                catch (System.Exception ex) {
                    _ = System.Windows.Forms.MessageBox.Show(RM.Msg("Druckproblem", ex.Message), "TalvoVik: mnuPrint_Click PrintProblem", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }

                Chart1.BackColor = tempColor;
                Chart1.ChartAreas[0].BackColor = tempAreaColor;
            }
            catch (System.Exception ex) {
                DebugHandler.Write("mnuPrint_Click: ", ex);
            }
        }

        /// <summary>
        /// Builds the portrait protocol form, printed directly when the sender is "StartMessung"
        /// and otherwise shown in a preview dialog.
        /// </summary>
        private void mnuNotizFormular_Click(System.Object sender, System.EventArgs e) {
            try {
                // The field is read by ProtokolPrintPage to decide whether the chip status is
                // printed.
                bStartMessung = (sender.ToString() == "StartMessung");
                System.Drawing.Printing.PrintDocument printdoc = new System.Drawing.Printing.PrintDocument();
                printdoc.PrinterSettings.DefaultPageSettings.Landscape = false;
                System.Windows.Forms.PrintPreviewDialog PrevDlg = new System.Windows.Forms.PrintPreviewDialog();

                printdoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(ProtokolPrintPage);

                if (!bStartMessung) {
                    PrevDlg.Document = printdoc;
                    PrevDlg.ShowDialog();
                    PrevDlg.Dispose();
                }
                else {
                    // produce hardcopy
                    printdoc.Print();
                }
                printdoc.Dispose();
            }
            catch (System.Exception ex) {
                DebugHandler.Write("mnuNotizFormular_Click: ", ex);
            }
        }

        /// <summary>
        /// Draws the single protocol page: ROM ID in a circle, header, client data, date and one
        /// block of blank entry lines per expected mission day.
        /// </summary>
        private void ProtokolPrintPage(System.Object sender, System.Drawing.Printing.PrintPageEventArgs ev) {
            try {
                // Keeps the event args in Ev so that PrintString can draw on the same page.
                Ev = ev;
                float x = ev.MarginBounds.Left - 50;
                float y = ev.MarginBounds.Top;
                System.Drawing.Font MFont = new System.Drawing.Font("Arial", 10);
                System.Drawing.Font SFont = new System.Drawing.Font("Arial", 8);
                System.Drawing.Font LFont = new System.Drawing.Font("Arial", 18);
                if (iButton != null) {
                    ev.Graphics.DrawEllipse(System.Drawing.Pens.Black, x + 605, y + 2, 66, 66);
                    PrintString("                                   " + iButton.mabytROM_Id[7].ToString("X2"), 1, 2, SFont);
                    PrintString("                                               " + iButton.mabytROM_Id[0].ToString("X2"), 1, 2, SFont);
                    string s = "";
                    for (int i = 6; i > 0; i--)
                        s += (iButton.mabytROM_Id[i].ToString("X2"));
                    PrintString("                                   " + s, 2, 2, SFont);
                }

                // KopfZeile
                PrintString("TalvoVik Registrierprotokoll", 0, 0, LFont);
                PrintString(" TalvoVik GmbH, CH0000 Musterdorf, Psf.000, support@vendor.example", -2, 0, SFont);
                PrintString("Pat-Nr.: " + iButton.sClientNr, 3, 0, MFont);
                PrintString("Patient: " + iButton.sClientName, 4, 0, MFont);
                if (bStartMessung)
                    PrintString("Chip-Status:\n" + iButton.MsgBox.Prompt, 3, 1, MFont);
                PrintString("Datum: " + System.DateTime.Now.ToLongDateString(), 5, 0, MFont);

                // Info-Zeilen
                System.TimeSpan MsgTime = new System.TimeSpan(0, 0, MAXSAMPLE * (int)Reg.GetValue("Intervall", 120));
                if (MsgTime.Days == 0) MsgTime = MsgTime.Add(System.TimeSpan.Parse("1"));

                for (int i = 0; i < MsgTime.Days; i++) {
                    int line = (MenuTitles.Count + 5) * (i / 3) + 8;                                                  // Zeile
                    int col = i % 3;                                                               // Spalte
                    PrintString(i + 1 + ". Tag: _______________________", line, col, MFont);
                    line++;
                    // Each block has one line per menu title except the last title.
                    for (int j = 0; j < (MenuTitles.Count - 1); j++)
                        PrintString("_____:_____ " + MenuTitles[j], line + j, col, MFont);
                }
                MFont.Dispose(); SFont.Dispose(); LFont.Dispose();
            }
            catch (System.Exception ex) {
                DebugHandler.Write("ProtokolPrintPage: ", ex);
            }
        }

        /// <summary>
        /// Places text on a grid: the line index is multiplied by the given font's height plus 6,
        /// so equal indexes with different fonts land at different heights. Each column is 250
        /// units wide, starting 50 left of the margin. A negative index such as -2 prints above the
        /// top margin.
        /// </summary>
        private void PrintString(string sLine, int iLine, int iCol, System.Drawing.Font fFont) {
            try {
                float x = Ev.MarginBounds.Left - 50;
                float y = Ev.MarginBounds.Top + iLine * (fFont.GetHeight(Ev.Graphics) + 6);
                Ev.Graphics.DrawString(sLine, fFont, System.Drawing.Brushes.Black, x + iCol * 250, y, new System.Drawing.StringFormat());
            }
            catch (System.Exception ex) {
                DebugHandler.Write("PrintString: ", ex);
            }
        }

        /// <summary>
        /// Saves the measurement either straight to InitSavePath\FileName.txt, when AskSavePath is
        /// "false", or through the save dialog.
        /// </summary>
        private void mnuSave_Click(System.Object sender, System.EventArgs e) {
            try {
                dlgSave.InitialDirectory = (string)Reg.GetValue("InitSavePath");
                dlgSave.FileName = FileName;
                if ((string)Reg.GetValue("AskSavePath", "true") == "false") {
                    dlgSave.FileName = dlgSave.InitialDirectory + "\\" + dlgSave.FileName + ".txt";
                    // Asks before overwriting an existing file. After OK the path is kept in
                    // oldFileName, so later saves to the same file do not ask again; declining
                    // returns without saving.
                    if ((dlgSave.FileName != oldFileName) && System.IO.File.Exists(dlgSave.FileName)) {
                        if (System.Windows.Forms.MessageBox.Show(RM.Msg("FileExists", FileName), "File Exists", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning) != System.Windows.Forms.DialogResult.OK)
                            return;
                        oldFileName = dlgSave.FileName;
                    }
                    // The file-ok handler is called directly with null event args on this path.
                    dlgSave_FileOk(sender, null);
                }
                else {
                    dlgSave.ShowDialog();
                }
                // With bDispose set, an empty file name clears the unsaved flag, which lets the
                // form close without keeping the data.
                if (bDispose && (dlgSave.FileName == ""))
                    bDirty = false;
            }
            catch (System.Exception ex) {
                // Any exception during saving is shown as a warning with its message.
                System.Windows.Forms.MessageBox.Show(RM.Msg("NoData", ex.Message), "Save Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }
    }
}
