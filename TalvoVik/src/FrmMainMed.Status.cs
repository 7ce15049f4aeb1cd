/*
 * Drives the main window's chip progress feedback and chart notes. AnimationEvent turns CHIP
 * states, passed as the sender, into checklist ticks and progress steps on a reused
 * FrmProgressBar. Notes live in the static asEvents array, indexed by intX + iStart. The note
 * menus, input dialog and editor write into that array, set bDirty and redraw through
 * RefreshEvent, and IsDirty later asks whether to save. The mouse note menu is rebuilt from
 * registry keys together with the parallel MenuTitles list, so a clicked item's Index finds its
 * title. The rest builds export file names from the selection, adds chip-age warnings to message
 * boxes, and manages the toolbar skin and the status-bar panels.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Dundas.Charting.WinControl;
using iButton;

namespace TalvoVik
{
	public partial class FrmMainMed : Form
	{
		/// <summary>
		/// Parallel to mnuNotizMouse.MenuItems: entry i is the title of menu item i, and the
		/// separator's entry is null. This lets mnuNotiz1_Click map a clicked item's Index to its
		/// text.
		/// </summary>
		internal static ArrayList MenuTitles = new ArrayList();
		/// <summary>
		/// Set whenever notes change. IsDirty reads it to ask about saving and clears it when the
		/// user declines.
		/// </summary>
		internal static bool bDirty = false;
		private static FrmMainMed.CHIP chipStatus = FrmMainMed.CHIP.IDLE;

		/// <summary>
		/// States sent as the sender argument of AnimationEvent. Each case there updates one part
		/// of the progress window.
		/// </summary>
		internal enum CHIP : int
		{
			READING_START = 0,
            READING_STOP = 1,
            DETECTED_ADAPTER = 2,
            DETECTED_CHIP = 3,
            READING_CHIP_START = 4,
            READING_CHIP_GO = 5,
            READING_CHIP_STOP = 6,
            READING_OK = 7,
            IDLE = 8,
            SETTING_CHIP_START = 9,
            SETTING_CHIP_TESTMESUREMENT = 10,
            SETTING_CHIP_FIELDMESUREMENT = 11,
            SETTING_CHIP_TEST_RESPONSE_OK = 12,
            SETTING_CHIP_FIELD_RESPONSE_OK = 13,
            SETTING_SHOW_WAITBAR = 14,
            SETTING_CHIP_WAITING = 15,
            SETTING_HIDE_WAITBAR = 16,
            STOP_CHIP_START = 17,
            STOP_CHIP_OK = 18,
            STOP_ERROR = 19
		}

		/// <summary>
		/// Holds one measurement's settings and chip facts. SetsbTotal reads bJustification from
		/// chpMessung.
		/// </summary>
		public struct Chip
		{
            // Fields
            public string sClientName;
            public string sClientNo;
            public string sTitle;
            public string sStartTemp;
            public string sStartTempCold;
            public string sRomId;
            public DateTime datStart;
            public int iTotalSample;
            public int intInterval;
            public iButton.Container41.DSType dsTyp;
            public bool bJustification;
            public bool bCyclic;
            public bool bSynch;
            public bool bPrint;
            public int SetSoftwareCorrection;
            public DateTime datJustification;
            public double fJustificationStartTemp;
            public double fJustificationStopTemp;
            public double dMKTAlarmHigh;
            public double dMKTAlarmLow;
            public double dMKTActEnergie;
		}

		/// <summary>
		/// The sender must be a boxed CHIP; anything else fails the cast and is only logged. The
		/// progress form is recreated when it is missing or disposed, so a state can arrive before
		/// any start state.
		/// </summary>
		private void AnimationEvent(object sender, System.EventArgs e)
		{
			if (this.bHideAnimation)
			{
				return;
			}
			try
			{
				if (this.frmProgressBar == null || this.frmProgressBar.IsDisposed)
				{
					this.frmProgressBar = new FrmProgressBar(true, false);
				}
				FrmMainMed.chipStatus = (FrmMainMed.CHIP)sender;
				switch (FrmMainMed.chipStatus)
				{
					case FrmMainMed.CHIP.READING_CHIP_START:
						this.frmProgressBar.picIcon.Image = TalvoVik.Properties.Resources.Read;
						this.frmProgressBar.pnlChipRead.Show();
						this.frmProgressBar.prgBarRead.Value = 0;
						break;
					case FrmMainMed.CHIP.READING_CHIP_GO:
						// The value stops at Maximum because a ProgressBar throws when Value goes
						// past it.
						if (this.frmProgressBar.prgBarRead.Value < this.frmProgressBar.prgBarRead.Maximum)
						{
							this.frmProgressBar.prgBarRead.Value++;
						}
						this.frmProgressBar.Visible = true;
						this.frmProgressBar.prgBarRead.Visible = true;
						this.count++;
						break;
					case FrmMainMed.CHIP.READING_CHIP_STOP:
						this.frmProgressBar.pnlChipRead.Visible = false;
						break;
					case FrmMainMed.CHIP.READING_START:
						for (int i = 0; i < this.frmProgressBar.chkReading.Items.Count; i++)
						{
							this.frmProgressBar.chkReading.SetItemChecked(i, false);
						}
						this.frmProgressBar.chkReading.Visible = true;
						this.frmProgressBar.chkChipSet.Visible = false;
						break;
					// Item 0 of both checklists is ticked, since finding the adapter is the first
					// step of reading and of setting alike.
					case FrmMainMed.CHIP.DETECTED_ADAPTER:
						this.frmProgressBar.chkReading.SetItemChecked(0, true);
						this.frmProgressBar.chkChipSet.SetItemChecked(0, true);
						break;
					case FrmMainMed.CHIP.READING_OK:
						this.frmProgressBar.chkReading.SetItemChecked(1, true);
						break;
					case FrmMainMed.CHIP.READING_STOP:
						this.frmProgressBar.Visible = false;
						break;
					case FrmMainMed.CHIP.SETTING_CHIP_START:
						this.frmProgressBar.picIcon.Image = TalvoVik.Properties.Resources.Start;
						for (int i = 0; i < this.frmProgressBar.chkChipSet.Items.Count; i++)
						{
							this.frmProgressBar.chkChipSet.SetItemChecked(i, false);
						}
						this.frmProgressBar.Visible = true;
						if (!this.frmProgressBar.Visible)
						{
							this.frmProgressBar.Show();
						}
						this.frmProgressBar.chkReading.Visible = false;
						this.frmProgressBar.chkChipSet.Visible = true;
						break;
					case FrmMainMed.CHIP.SETTING_CHIP_TESTMESUREMENT:
						this.frmProgressBar.chkChipSet.SetItemChecked(1, true);
						break;
					case FrmMainMed.CHIP.SETTING_CHIP_TEST_RESPONSE_OK:
						this.frmProgressBar.chkChipSet.SetItemChecked(2, true);
						break;
					case FrmMainMed.CHIP.SETTING_CHIP_FIELDMESUREMENT:
						this.frmProgressBar.chkChipSet.SetItemChecked(3, true);
						break;
					case FrmMainMed.CHIP.SETTING_SHOW_WAITBAR:
						this.frmProgressBar.chkReading.Visible = true;
						this.frmProgressBar.prgBarRead.Maximum = 9;
						break;
					// count, which READING_CHIP_GO also advances, picks the chip-set item to
					// untick and then moves on by one. An index past the end of the list throws
					// and is logged.
					case FrmMainMed.CHIP.SETTING_CHIP_WAITING:
						{
							int index = this.count;
							this.count = index + 1;
							this.frmProgressBar.chkChipSet.SetItemChecked(index, false);
							break;
						}
					case FrmMainMed.CHIP.SETTING_HIDE_WAITBAR:
						this.frmProgressBar.chkReading.Visible = false;
						break;
					case FrmMainMed.CHIP.SETTING_CHIP_FIELD_RESPONSE_OK:
						this.frmProgressBar.chkChipSet.SetItemChecked(4, true);
						break;
					// Stopping reuses the reading checklist and the read panel, and restarts the
					// bar at zero.
					case FrmMainMed.CHIP.STOP_CHIP_START:
						this.frmProgressBar.picIcon.Image = TalvoVik.Properties.Resources.Stop;
						for (int i = 0; i < this.frmProgressBar.chkChipSet.Items.Count; i++)
						{
							this.frmProgressBar.chkChipSet.SetItemChecked(i, false);
						}
						this.frmProgressBar.Visible = true;
						if (!this.frmProgressBar.Visible)
						{
							this.frmProgressBar.Show();
						}
						this.frmProgressBar.chkReading.Visible = true;
						this.frmProgressBar.chkChipSet.Visible = false;
						this.frmProgressBar.pnlChipRead.Show();
						this.frmProgressBar.prgBarRead.Value = 0;
						break;
					case FrmMainMed.CHIP.STOP_ERROR:
						this.frmProgressBar.Visible = false;
						break;
					case FrmMainMed.CHIP.STOP_CHIP_OK:
						this.frmProgressBar.Visible = false;
						break;
				}
			}
			catch (Exception ex)
			{
				DebugHandler.Write("AnimationEvent: ", ex);
			}
			// This sits outside the try, so pending paint messages are processed even after a
			// failed update and the window refreshes while chip work holds the UI thread.
			Application.DoEvents();
		}

		private void EventInput()
		{
			try
			{
				// The dialog edits one sample's note. The same index reads the timestamp from
				// iButton.xval and the text from asEvents, so both arrays must cover it.
				FrmEventInput frmEventInput = new FrmEventInput();
				// The selected point is intX + iStart; the date text is its short date and time.
				frmEventInput.lblDate.Text = this.iButton.xval[this.intX + this.iStart].ToString("g");
				frmEventInput.txtEvent.Text = FrmMainMed.asEvents[this.intX + this.iStart];
				frmEventInput.Height = 85;
				frmEventInput.ShowDialog();
				if (frmEventInput.DialogResult == DialogResult.OK)
				{
					FrmMainMed.asEvents[this.intX + this.iStart] = frmEventInput.txtEvent.Text;
					FrmMainMed.bDirty = true;
					if (frmEventInput.chkAddEvent.Checked)
					{
						// The new template key starts with the current key count and the separator
						// ¨. For example, four existing keys give "4¨" plus the text. The menu is
						// then rebuilt so the template appears at once.
						Reg.MouseMenuSetValue(Reg.MouseMenuKeyList().Length.ToString() + "¨" + frmEventInput.txtEvent.Text);
						this.AddMouseMenuItems();
					}
					this.RefreshEvent(this, this.EventArgs);
				}
				// A form shown with ShowDialog is not disposed when it closes, so it is disposed
				// here.
				frmEventInput.Dispose();
			}
			catch (Exception ex)
			{
				DebugHandler.Write("NotizInput: ", ex);
			}
		}

		private void mnuNotiz_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.mnuEventShow.Checked = !this.mnuEventShow.Checked;
				this.RefreshEvent(this, e);
			}
			catch (Exception ex)
			{
				DebugHandler.Write("mnuNotiz_Click: ", ex);
			}
		}

		private void mnuNoteMouse_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Notes are switched on first so the note about to be entered gets drawn.
				this.mnuEventShow.Checked = true;
				this.RefreshEvent(sender, e);
				this.EventInput();
			}
			catch (Exception ex)
			{
				DebugHandler.Write("mnuNoteMouse_Click: ", ex);
			}
		}

		private void frmNote_Closed(object sender, System.EventArgs e)
		{
			try
			{
				this.RefreshEvent(sender, e);
			}
			catch (Exception ex)
			{
				DebugHandler.Write("frmNote_Closed: ", ex);
			}
		}

		private void mnuNotiz1_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Index is read by reflection, so any sender with an Index property works. For a
				// MenuItem it is the item's position in mnuNotizMouse, which matches MenuTitles.
				int index = (int)sender.GetType().InvokeMember("Index", BindingFlags.GetProperty, null, sender, null);
				string title = FrmMainMed.MenuTitles[index].ToString();
				// OTHER opens free-text input, TEMPLATEEDIT opens the template editor, and any
				// other title becomes the note unchanged.
				if (title != FrmMainMed.OTHER)
				{
					if (title != FrmMainMed.TEMPLATEEDIT)
					{
						FrmMainMed.bDirty = true;
						// intX + iStart is the sample under the mouse, as in EventInput.
						FrmMainMed.asEvents[this.intX + this.iStart] = FrmMainMed.MenuTitles[index].ToString();
						this.RefreshEvent(this, this.EventArgs);
					}
					else
					{
						this.mnuNotizKategorie_Click(sender, e);
					}
				}
				else
				{
					this.EventInput();
				}
			}
			catch (Exception ex)
			{
				DebugHandler.Write("mnuNotiz1_Click: ", ex);
			}
		}

		private void mnuNotizBearbeiten_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The editor gets the shared arrays and stays open without blocking. It reports
				// back through Import_Ready.
				this.frmEventEdit = new FrmEventEdit(this.iButton.xval, this.iButton.yval, FrmMainMed.asEvents);
				this.frmEventEdit.Import_Ready += new EventHandler(this.EventEditReady);
				this.frmEventEdit.Show();
			}
			catch (Exception ex)
			{
				DebugHandler.Write("mnuNotizBearbeiten_Click: ", ex);
			}
		}

		private void mnuNotizKategorie_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.frmTemplateEdit = new frmEventTemplate();
				// A Yes result rebuilds the menu and reopens the editor, so changes show between
				// rounds. Any other result ends the loop with one last rebuild.
				while (this.frmTemplateEdit.ShowDialog() == DialogResult.Yes)
				{
					this.AddMouseMenuItems();
				}
				this.AddMouseMenuItems();
			}
			catch (Exception ex)
			{
				DebugHandler.Write(ex);
			}
		}

		private void EventEditReady(object sender, System.EventArgs e)
		{
			try
			{
				SetChartData();
				// The chart is redrawn on every report. The handler is detached and the editor
				// dropped only after OK, so other results keep listening.
				if (this.frmEventEdit.DialogResult == DialogResult.OK)
				{
					this.frmEventEdit.Import_Ready -= new EventHandler(this.EventEditReady);
					this.frmEventEdit = null;
				}
			}
			catch (Exception ex)
			{
				DebugHandler.Write("NotizReady: ", ex);
			}
		}

		private void AddMouseMenuItems()
		{
			try
			{
				// Both lists are cleared and filled in step so their indexes stay equal. For
				// example, three registry keys give templates at 0 to 2, the separator at 3 and
				// the template editor at 4.
				mnuNotizMouse.MenuItems.Clear();
				MenuTitles.Clear();
				string[] menuItems = Reg.MouseMenuKeyList();
				int menuItemIndex = 0;
				while (menuItemIndex <= (menuItems.Length - 1))
				{
					mnuNotizMouse.MenuItems.Add(menuItems[menuItemIndex], new EventHandler(mnuNotiz1_Click));
					MenuTitles.Add(menuItems[menuItemIndex]);
					menuItemIndex += 1;
				}
				mnuNotizMouse.MenuItems.Add(menuItem6); // Add Line
				MenuTitles.Add(null);
				mnuNotizMouse.MenuItems.Add(TEMPLATEEDIT, new EventHandler(mnuNotiz1_Click)); // Edit Menu Item
				MenuTitles.Add(TEMPLATEEDIT);
			}
			catch (Exception ex)
			{
				DebugHandler.Write("AddMouseMenuItems: ", ex);
			}
        }

        /// <summary>
        /// Builds a file name from the client number, client name and selected range. The registry
        /// flags FileNameName, FileNameTime and AppendEndDate control it, each compared as the text
        /// true or false.
        /// </summary>
        internal string FileName
        {
            get
            {
                string Name = "";
                try
                {
                    // Customer number and name
                    if (((string)Reg.GetValue("FileNameName", "false")).ToLower() == "true")
                    {
                        Name = sbClientName.Text + " "; // e.g. Name + " " + Nr 
                    }
                    Name += sbClientNo.Text; // Nr.

                    // A selection from 0 to 0 counts as none, and the text built so far is
                    // discarded for NoData. Otherwise, with only FileNameName true, client name N
                    // and number 42, the result is "N 42_YYYY-MM-DD".
                    if (intSelVon + intSelBis == 0) // no data selected
                    {
                        return "NoData";
                    }
                    Name += "_" + iButton.xval[intSelVon].Year.ToString();
                    Name += "-" + iButton.xval[intSelVon].Month.ToString("D2");
                    Name += "-" + iButton.xval[intSelVon].Day.ToString("D2");
                    if (((string)Reg.GetValue("FileNameTime", "false")).ToLower() == "true") // from
                    {
                        Name += "-" + iButton.xval[intSelVon].Hour.ToString("D2");
                        Name += "-" + iButton.xval[intSelVon].Minute.ToString("D2");
                    }
                    if (((string)Reg.GetValue("AppendEndDate", "false")).ToLower() == "true")
                    {
                        Name += " " + iButton.xval[intSelBis].Year.ToString(); //to
                        Name += "-" + iButton.xval[intSelBis].Month.ToString("D2");
                        Name += "-" + iButton.xval[intSelBis].Day.ToString("D2");
                        if (((string)Reg.GetValue("FileNameTime", "false")).ToLower() == "true") // to
                        {
                            Name += "-" + iButton.xval[intSelBis].Hour.ToString("D2");
                            Name += "-" + iButton.xval[intSelBis].Minute.ToString("D2");
                        }
                    }
                    // The name goes last only when the flag reads false. A value that is neither
                    // true nor false leaves the name out.
                    if (((string)Reg.GetValue("FileNameName", "false")).ToLower() == "false")
                    {
                        Name += " " + sbClientName.Text; // e.g. Nr + " " + Name
                    }

                    // Reserved signs from FileName:
                    Name = Name.Replace(@"\", "-");
                    // Together with the backslash replacement above, these map the characters
                    // Windows forbids in file names, and also U+0096, to a dash or an underscore.
                    Name = Name.Replace(@"""", "_");
                    Name = Name.Replace("/", "_");
                    Name = Name.Replace(":", "_");
                    Name = Name.Replace("*", "_");
                    Name = Name.Replace("?", "_");
                    Name = Name.Replace(">", "_");
                    Name = Name.Replace("<", "_");
                    Name = Name.Replace("|", "_");
                    Name = Name.Replace('\u0096', '_');
                    return Name;
                }
                catch (Exception ex)
                {
                    // On failure the partial name is returned. If nothing was built yet, the
                    // result is NoName_ with today's short date.
                    DebugHandler.Write("FileName Get: ", ex);
                    if (Name == "")
                    {
                        Name = "NoName_" + DateTime.Now.ToShortDateString();
                    }
                    return Name;
                }
            }
        }

        private bool IsDirty()
		{
            bool resultIsDirty;
            try
            {
                // Only loaded data with unsaved changes asks; true means the caller must abort.
                // bDirty is static and outlives a language restart; the new window has no data yet.
                if (bDirty && iButton != null && iButton.xval != null)
                {
                    // Yes saves through mnuSave_Click and then lets the caller go on. Cancel
                    // returns true to stop the caller. No discards the changes. A failure also
                    // returns true.
                    DialogResult ret = MessageBox.Show(RM.Msg("SaveChanges"), "TalvoVik Save", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    switch (ret)
                    {
                        case DialogResult.Yes:
                            System.EventArgs e = new System.EventArgs();
                            mnuSave_Click(this, e);
                            break;
                        case DialogResult.Cancel:
                            resultIsDirty = true;
                            return resultIsDirty;
                        case DialogResult.No:
                            bDirty = false;
                            resultIsDirty = false;
                            return resultIsDirty;
                    }
                }
                resultIsDirty = false;
                return resultIsDirty;
            }
            catch (Exception ex)
            {
                DebugHandler.Write("IfDirty: ", ex);
                resultIsDirty = true;
            }

            return resultIsDirty;
        }

        /// <summary>
        /// MouseEventHandlerCount allows at most one MouseMove subscription, so repeated calls here
        /// neither attach Chart1_MouseMove twice nor detach it when it is absent.
        /// </summary>
        private void StopMouse(bool bStop)
		{
			try
			{
				if (bStop)
				{
					if (MouseEventHandlerCount > 0)
					{
						Chart1.MouseMove -= new MouseEventHandler(this.Chart1_MouseMove);
						MouseEventHandlerCount--;
					}
				}
				else
				{
					if (MouseEventHandlerCount == 0)
					{
						Chart1.MouseMove += new MouseEventHandler(this.Chart1_MouseMove);
						MouseEventHandlerCount++;
					}
					Cursor = Cursors.Default;
				}
			}
			catch (Exception ex)
			{
				DebugHandler.Write("StopMouse: ", ex);
			}
		}

		private void MsgBoxShow(Msg MsgBox)
		{
			try
			{
				this.StopMouse(false);
				this.Cursor = Cursors.Default;
				// Error messages with the Hand icon are shown as given. Other messages get
				// warnings appended, and each warning forces the Exclamation icon.
				if (MsgBox.Icon != MessageBoxIcon.Hand)
				{
					if (MsgBox.lSamples > 100000L)
					{
						MsgBox.Icon = MessageBoxIcon.Exclamation;
						MsgBox.Prompt += RM.Msg("ChipOld");
					}
					if (MsgBox.Caption == null)
					{
						MsgBox.Caption = "TalvoVik";
					}
					// for TalvoVik
					if (AppType.Type != "Med")
					{
						// MaxValue marks an unknown date and short-circuits before AddDays, which
						// would overflow on it. Example on a non-Med type: 80000 samples,
						// calibrated 400 days ago, no "No " in the caption, so ChipUncalibrated is
						// appended.
						if (MsgBox.datJustierung == DateTime.MaxValue || MsgBox.datJustierung.AddDays(365.0) < DateTime.Now)
						{
							if (MsgBox.Caption.IndexOf("No ") < 0)
							{
								MsgBox.Icon = MessageBoxIcon.Exclamation;
								if (MsgBox.lSamples > 70000L)
								{
									MsgBox.Prompt += RM.Msg("ChipUncalibrated");
								}
								else
								{
									MsgBox.Prompt += RM.Msg("ChipUncalibratedSend");
								}
							}
						}
					}
				}
				MessageBox.Show(Owner, MsgBox.Prompt, MsgBox.Caption, MessageBoxButtons.OK, MsgBox.Icon);
				// After any message the progress window is hidden through the STOP_ERROR state.
				AnimationEvent(FrmMainMed.CHIP.STOP_ERROR, null);
			}
			catch (Exception ex)
			{
				DebugHandler.Write("MsgBoxShow: ", ex);
			}
		}

		private void SetSkin()
		{
			// Each branch points the ribbon and the three picture boxes at one image list, using
			// the keys Open, Read and Start.
			string value = (string)Reg.GetValue("ToolBarImageList", "TalvoVik blue");
			// Any value other than "TalvoVik" or "Windows", including the default, selects the
			// blue image list.
			if (value != "TalvoVik")
			{
				if (value != "Windows")
				{
					// blau
					this.tbToolBarRibbon.ImageList = this.imgToolbarBlau;
					this.picOpen.Image = this.imgToolbarBlau.Images["Open"];
					this.picRead.Image = this.imgToolbarBlau.Images["Read"];
					this.picSampleStart.Image = this.imgToolbarBlau.Images["Start"];
				}
				else
				{
					this.tbToolBarRibbon.ImageList = this.imgToolbarWindows;
					this.picOpen.Image = this.imgToolbarWindows.Images["Open"];
					this.picRead.Image = this.imgToolbarWindows.Images["Read"];
					this.picSampleStart.Image = this.imgToolbarWindows.Images["Start"];
					return;
				}
				return;
			}
			this.tbToolBarRibbon.ImageList = this.imgToolbarTalvoVik;
			this.picOpen.Image = this.imgToolbarTalvoVik.Images["Open"];
			this.picRead.Image = this.imgToolbarTalvoVik.Images["Read"];
			this.picSampleStart.Image = this.imgToolbarTalvoVik.Images["Start"];
		}

		private void SetsbTotal(int iTotalSample)
		{
			this.sbTotal.Text = iTotalSample.ToString();
			// The checks run in order and the first match wins. For example, 120000 samples on an
			// unjustified chip shows only the ChipOld warning. The values 16777215 and 0 replace
			// the count with ???.
			if (iTotalSample == 16777215 || iTotalSample == 0)
			{
				this.sbTotal.ToolTipText = RM.Msg("ToolTipBatteryEmpty");
				this.sbTotal.Icon = this.icoStop.Icon;
				this.sbTotal.Width = 65;
				sbTotal.Text = "???";
				return;
			}
			if (iTotalSample > 100000)
			{
				this.sbTotal.ToolTipText = RM.Msg("ToolTipChipOld");
				this.sbTotal.Icon = this.icoWarning.Icon;
				this.sbTotal.Width = 65;
				return;
			}
			if (!FrmMainMed.chpMessung.bJustification)
			{
				this.sbTotal.ToolTipText = RM.Msg("ToolTipChipJustify");
				this.sbTotal.Icon = this.icoWarning.Icon;
				this.sbTotal.Width = 65;
				return;
			}
			// Only the case that passes every check uses this fixed text instead of an RM message.
			// It also gets the narrower width because the panel has no icon.
			this.sbTotal.ToolTipText = "Anzahl aller bisherigen Messungen mit diesem Chip\n(Clicken für mehr Infos)";
			this.sbTotal.Icon = null;
			this.sbTotal.Width = 50;
		}

		private void sbBarMKT() // needed because of not Med
		{
			try
			{
				// Panel index 7 holds pMKT. Other types insert it once; Med and Basal remove
				// whatever panel sits at 7. Having too few panels throws, and the error is logged.
				string appType = AppType.TypeAndReset;
				if (appType != "Med" && appType != "Basal")
				{
					// TalvoVik
					if (!this.sbBar.Panels.Contains(this.pMKT)) // Mono inserts a panel it already holds a second time
						this.sbBar.Panels.Insert(7, this.pMKT);
				}
				else
				{
					// Med
					this.sbBar.Panels.RemoveAt(7);
				}
			}
			catch (Exception ex)
			{
				DebugHandler.Write("sbBarMKT: ", ex);
			}
		}

		private void sbBar_PanelClick(object sender, StatusBarPanelClickEventArgs e)
		{
			try
			{
				int iPanelPos = 0;
				// The summed widths of the first six panels give the start of the range checked
				// against sbSamples' width. For example, six panels of 80 each make the range 480
				// to 480 + sbSamples.Width.
				for (int i = 0; i <= 5; i++)
				{
					iPanelPos += this.sbBar.Panels[i].Width;
				}

                if (e.Location.X > iPanelPos)
                    if (e.Location.X < iPanelPos + sbSamples.Width)
                    {
                        mnuLifeTime_Click(null, null);
                        return;
                    }

                if (!this.iButton.bDetected)
					return;
				// The admin prompt needs a detected chip and LWin with Control as the last key
				// combination recorded by frmMain_KeyDown.
				if (this.sKey != "LWin, Control")
					return;
				string sPW = InputBox.Show(RM.Msg("EnterPassword"), "TalvoVik Admin").Text;
				// One entry removes the chip password and another sets it. bPW records whether the
				// entry differs from a third one.
				if (sPW == "<DELETE_PASSWORD>")
				{
					bool ret = this.iButton.SetPassword(false);
					MessageBox.Show(RM.Msg("RemovePassword", ret), "TalvoVik Delete Password");
				}
				this.bPW = (sPW != "<ADMIN_PASSWORD_1>");
				if (sPW != "<ADMIN_PASSWORD_2>")
					return;

                bool tRet = iButton.SetPassword(true);
                MessageBox.Show(RM.Msg("SetPassword", tRet), "TalvoVik Set Passwort");
            }
            catch (Exception ex)
			{
				DebugHandler.Write("sbBarPanel_Click: ", ex);
			}
		}

		private void sbBar_MouseLeave(object sender, System.EventArgs e)
		{
			this.StopMouse(false);
			// Tooltips are blanked, the bar is repainted and messages are pumped so any open
			// tooltip disappears, then the tooltips are restored. asSave has room for ten panels.
			string[] asSave = new string[10]; // save tooltips and delete
			int iPanel = 0;
			foreach (StatusBarPanel panel in this.sbBar.Panels)
			{
				asSave[iPanel] = panel.ToolTipText; // save tooltip
				panel.ToolTipText = "";
				iPanel++;
			}
			this.sbBar.Invalidate(true); //Redraw bar to update ToolTipText
			Application.DoEvents();
			iPanel = 0;

            foreach (StatusBarPanel panel2 in this.sbBar.Panels)
			{
				panel2.ToolTipText = asSave[iPanel];
				iPanel++;
			}
		}

		private void sbBar_MouseEnter(object sender, System.EventArgs e)
		{
			this.StopMouse(false);
		}

		private void EnableMenu()
		{
            // An enabled save item shows that the menus are already enabled, so nothing is redone.
            if (mnuFileSave.Enabled)
                return;

			foreach (ToolBarButton toolBarButton in this.tbToolBarRibbon.Buttons)
			{
				if ((string)toolBarButton.Tag != "disabled")
				{
					toolBarButton.Visible = true;
				}
			}
			// Only the second menu level is enabled. Items tagged disabled, and any deeper
			// submenus, are left as they are.
			foreach (object item in mainMenu.MenuItems)
			{
				foreach (MenuItem item2 in ((MenuItem)item).MenuItems)
				{
					if ((string)item2.Tag != "disabled")
					{
						item2.Enabled = true;
					}
				}
			}
		}

		private void frmMain_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyData text for a combination reads like "LWin, Control", the form sbBar_PanelClick
			// compares against. It stays until the next key press.
			this.sKey = e.KeyData.ToString();
		}


    }
}
