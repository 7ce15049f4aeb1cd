/*
 * Handles the form's file work for measurement data kept in iButton.xval (timestamps),
 * iButton.yval (values) and asEvents (optional event text per sample). Saving writes the index
 * range intSelVon to intSelBis as CSV, as tab-separated text or as a spreadsheet. The tab format's
 * header records the culture used for numbers and dates, and alOpenFileOK parses it back. Opening
 * and appending both go through alOpenFileOK, which returns three parallel lists in the TIME, TEMP
 * and EVENT slots; the callers copy them into the iButton arrays and reset the selection. Event
 * import attaches dated text to sample indices, and bDirty is cleared after saving or opening and
 * set after appending or importing events.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.Globalization;
using Dundas.Charting.WinControl;

namespace TalvoVik
{
	public partial class FrmMainMed : Form
	{
		/// <summary>
		/// Picks the writer by the exact extension string, so ".xls" and ".xlsx" go to the
		/// spreadsheet exporters. Anything else, including an upper-case ".CSV", falls through to
		/// the tab format that the open dialog reads back. In both text formats an index is written
		/// only when it lies outside the open interval between intSelSkipVon and intSelSkipBis.
		/// With intSelVon 0, intSelBis 9, intSelSkipVon 3 and intSelSkipBis 6, indices 4 and 5 are
		/// left out.
		/// </summary>
		private void dlgSave_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try 
			{
				string sTemp = "";
				if(dlgSave.FileName == "") return;
				// The folder is stored before writing, so it is kept even if the write below
				// fails.
				Reg.SetValue("InitSavePath", System.IO.Path.GetDirectoryName(dlgSave.FileName));
                System.IO.StreamWriter swTemp;

                switch (System.IO.Path.GetExtension(dlgSave.FileName))
                {
                    case ".xls":
                        this.ExcelRawExport(dlgSave.FileName);
                        break;
                    case ".xlsx":
                        this.ExcelXMLExport(dlgSave.FileName);
                        break;
                    case ".csv":
                        bHideAnimation = true;	//I need the pic for the clipboard
                        // With append set to false an existing file is replaced, and
                        // Encoding.Unicode writes UTF-16 text.
                        swTemp = new System.IO.StreamWriter(dlgSave.FileName, false, System.Text.Encoding.Unicode);
                        swTemp.WriteLine("1-Wire/iButton Part Number: DS1922L");
                        swTemp.WriteLine("1-Wire/iButton Registration Number: " + iButton.sAdressID);
                        swTemp.WriteLine("Mission in Progress?  " + iButton.MissionInProgress.ToString().ToLower());
                        swTemp.WriteLine("SUTA Mission?  " + iButton.SUTA.ToString().ToLower());
                        swTemp.WriteLine("Waiting for Temperature Alarm?  " + iButton.THF.ToString().ToLower());
                        swTemp.WriteLine("Sample Rate:  Every " + iButton.SampleRate.ToString() + " second(s)");
                        swTemp.WriteLine("Mission Start Time:  " + iButton.MissionTimeStart.ToString());
                        swTemp.WriteLine("Mission Sample Count:  " + iButton.MissionSampleCounter.ToString());
                        // The rollover note comes from the sample counter reaching MAXSAMPLE, not
                        // from RolloverEnable.
                        swTemp.WriteLine("Roll Over Enabled?  " + iButton.RolloverEnable.ToString().ToLower() + (iButton.MissionSampleCounter >= MAXSAMPLE ? "(rollover occurred)" : "(no rollover occurred)"));
                        // This is always xval[0], whatever range is selected below.
                        swTemp.WriteLine("First Sample Timestamp:  " + iButton.xval[0].ToString());
                        swTemp.WriteLine("Total Mission Samples:  " + iButton.MissionSampleCounter.ToString());
                        swTemp.WriteLine("Total Device Samples:  " + iButton.DeviceSampleCounter.ToString());
                        swTemp.WriteLine("Temperature Logging:  " + (iButton.TLFS ? "0.0625 C" : "0.5 C"));
                        swTemp.WriteLine("Temperature High Alarm:  " + (iButton.ETHA ? "enabled" : "disabled"));
                        swTemp.WriteLine("Temperature Low Alarm:  " + (iButton.ETLA ? "enabled" : "disabled"));
                        swTemp.WriteLine("Data Logging:  disabled");
                        swTemp.WriteLine("Data High Alarm:  disabled");
                        swTemp.WriteLine("Data Low Alarm:  disabled");

                        swTemp.WriteLine(" ");
                        swTemp.WriteLine("Date/Time,Unit,Value");
                        for (int i = this.intSelVon; i <= this.intSelBis; i++)
                        {
                            string sData;
                            if (i >= this.intSelSkipBis || i <= this.intSelSkipVon)
                            {
                                try
                                {
                                    // "f3" formats with the current culture and has no group
                                    // separators, so the only possible comma is the decimal one.
                                    // It is turned into a dot to keep the three CSV columns
                                    // intact, so 21,500 becomes 21.500.
                                    sData = iButton.yval[i].ToString("f3");
                                    sData = sData.Replace(',', '.');
                                    string sLine = iButton.xval[i].ToString() + ",C," + sData;
                                    swTemp.WriteLine(sLine);
                                    // The same rows are collected with "\n" endings for the
                                    // clipboard copy below.
                                    sTemp += sLine + "\n";
                                }
                                catch (Exception ex)
                                {
                                    // A row that fails is logged and skipped, and the loop goes on
                                    // with the next index.
                                    DebugHandler.Write("dlgSave_csv_FileOk: ", ex);
                                }
                            }
                        }
                        swTemp.Close();
                        swTemp = null;
                        Clipboard.SetText(sTemp);
                        MessageBox.Show("OneWireViewer data are stored and copied into clipboard", "TalvoVik OWV ClipBoard");
                        bHideAnimation = false;	//animation again for the next read
                        bDirty = false;
                        break;
                    default:
                        swTemp = new System.IO.StreamWriter(dlgSave.FileName, false, System.Text.Encoding.Unicode);
                        // The header holds client number, client name and a third field. That
                        // field is the status text with the current culture name appended
                        // directly, then TITLESTOPCODE and the chart title. alOpenFileOK splits it
                        // at TITLESTOPCODE and reads the culture back, so status "Ready" with
                        // culture "de-CH" round-trips.
                        swTemp.WriteLine(sbClientNo.Text + "\t" + sbClientName.Text + "\t" + sbOneWireStatus.Text + System.Threading.Thread.CurrentThread.CurrentCulture.Name + TITLESTOPCODE + chpMessung.sTitle);
                        for (int i = this.intSelVon; i <= this.intSelBis; i++)
                        {
                            if (i >= this.intSelSkipBis || i <= this.intSelSkipVon)
                            {
                                try
                                {
                                    // Timestamp and value use the current culture's default
                                    // formats, which is the culture recorded in the header and
                                    // later used for parsing.
                                    sTemp = iButton.xval[i].ToString() + "\t" + iButton.yval[i].ToString();
                                    // The third column is added only when asEvents is long enough
                                    // and holds text for this index.
                                    if (asEvents != null && asEvents.Length > i && asEvents[i] != null)
                                        sTemp = sTemp + "\t" + asEvents[i];
                                    swTemp.WriteLine(sTemp);
                                }
                                catch (Exception ex)
                                {
                                    DebugHandler.Write("dlgSave_FileOk: ", ex);
                                }
                            }
                        }
                        swTemp.Close();
                        swTemp = null;
                        bDirty = false;
                        break;
                }
				FrmMessage fm;
				// This form is created after every branch; the spreadsheet exporters handle their
				// own errors and return normally.
				fm = new FrmMessage("Temp Data","gepeichert:\n" + dlgSave.FileName,2);
				fm.Show();
			}
			catch (Exception ex)
			{
				DebugHandler.Write("dlgSave_FileOk: ", ex);
			}
		}

        /// <summary>
        /// Writes a binary sheet through Excel_. Row 0 holds client number, client name and chart
        /// title. Each index from intSelVon to intSelBis takes the next row with timestamp, value
        /// and any event text. The skip range used by the text formats is not applied here.
        /// </summary>
        private void ExcelRawExport(string sFileName)
        {
            try
            {
                Excel_ xlsWriter = new Excel_(new System.IO.FileStream(sFileName, System.IO.FileMode.Create), Excel_.xlsver.v8);

                int rows = 0;
                xlsWriter.Cell(0, 0, sbClientNo.Text);
                xlsWriter.Cell(0, 1, sbClientName.Text);
                xlsWriter.Cell(0, 2, chpMessung.sTitle);

                for (int i = this.intSelVon; i <= this.intSelBis; i++)
                {
                    // The pre-increment puts the first sample in row 1, below header row 0.
                    xlsWriter.Cell(++rows, 0, iButton.xval[i]);
                    xlsWriter.Cell(rows, 1, this.iButton.yval[i]);
                    if (asEvents[i] != null)
                    {
                        xlsWriter.Cell(rows, 2, asEvents[i]);
                    }
                }
                xlsWriter.EOF();
                xlsWriter = null;
            }
            catch (System.IO.IOException ex)
            {
                // I/O failures are reported to the user; any other exception is only logged.
                MessageBox.Show("File: " + dlgSave.FileName + " IO-Error: " + ex.Message, "TalvoVik Save Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                DebugHandler.Write(System.DateTime.Now.ToString() + "\tdlgSaveFileOk: " + ex.Message, ex);
            }
        }
		#region ExcelXMLExport
		/// <summary>
		/// Builds a workbook through the ExcelXML helper in two saves: the client cells first, then
		/// the sample sheet, a chart and the event column. The finally block resets the cursor,
		/// which also ends the wait cursor set by dlgSaveXLS_FileOk.
		/// </summary>
		private void ExcelXMLExport(string sFileName) 
		{
			try 
			{
				// DoEvents lets pending window messages, such as the closing dialog's repaint, run
				// before the export occupies the UI thread.
				System.Windows.Forms.Application.DoEvents();
				ExcelXML.FileName = sFileName;
				ExcelXML.InsertIntoCell("A1", sbClientNo.Text);
				ExcelXML.InsertIntoCell("B1", this.sbClientName.Text);
				ExcelXML.Save();
				
				int nxl_cmd = this.intSelBis - this.intSelVon + 2;
				
				double[] dblSpline = null;
				// The spline array has the full length of xval, but only the selected indices are
				// filled and the rest stay 0. YSpline is evaluated at each sample time converted
				// with ToOADate.
				if (bSpline) 
				{
					dblSpline = new double[this.iButton.xval.Length];
					for(int i = this.intSelBis; i >= this.intSelVon; i--) 
					{
						dblSpline[i] = spline.YSpline(this.iButton.xval[i].ToOADate());
					}
				}
				ExcelXML.Sheet(intSelVon, intSelBis, iButton.xval, iButton.yval, dblSpline);
                        
				ExcelXML.InsertIntoCell("A1", sbClientNo.Text);
				ExcelXML.InsertIntoCell("B1", sbClientName.Text);
						
						
				// A non-empty chart title goes on a line above client number and name. For
				// example, "Week" with "17" and "North" gives "Week", a line break, then "17
				// North".
				string sChartTitle = sbClientNo.Text + " " + sbClientName.Text;
				if(chpMessung.sTitle.Length > 0) 
				{
					sChartTitle = chpMessung.sTitle + System.Environment.NewLine + sChartTitle;
				}				
				// Passing the current axis limits gives the exported chart the same window as the
				// chart on screen.
				ExcelXML.Chart(Chart1.ChartAreas[0].AxisX.Minimum, 
					Chart1.ChartAreas[0].AxisX.Maximum,
					Chart1.ChartAreas[0].AxisY.Minimum, 
					Chart1.ChartAreas[0].AxisY.Maximum, 
					sChartTitle, 
					intSelVon, intSelBis,
					asEvents,iButton.xval);

				// fill in event strings into spreadsheet
				nxl_cmd = this.intSelBis - this.intSelVon + 2;
				// Row numbers count down with the index, so index i lands in row i - intSelVon +
				// 2. With intSelVon 5 and intSelBis 8, events for i = 8, 7, 6, 5 go to C5, C4, C3
				// and C2, leaving row 1 to the client cells.
				for(int i = this.intSelBis; i >= this.intSelVon; i--) 
				{
					if(asEvents[i] != null) 
					{
						ExcelXML.InsertIntoCell("C" + nxl_cmd.ToString(), asEvents[i]);
					}
					nxl_cmd--;
				}
				
				ExcelXML.Save();
				return;
			} 
			catch (Exception ex) 
			{
				DebugHandler.Write(ex);
			} 
			finally 
			{
				this.Cursor = Cursors.Default;
			}
		}
		#endregion
		/// <summary>
		/// Only shows the dialog, and not at all when IsDirty() reports true; loading happens in
		/// dlgOpen_FileOk.
		/// </summary>
		private void mnuOpen_Click(object sender, EventArgs e)
		{
			try 
			{
				if (IsDirty()) 
					return;
				// The folder falls back to the user's documents when no open path is stored.
				dlgOpen.InitialDirectory = (string)Reg.GetValue("RegINITOpenPath", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
				dlgOpen.ShowDialog();
			}
			catch(Exception ex) 
			{
				DebugHandler.Write("mnuOpen_Click: ", ex);
			}
		}
		/// <summary>
		/// Replaces the loaded data with the chosen file. A null from alOpenFileOK ends the handler
		/// with nothing changed.
		/// </summary>
		private void dlgOpen_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try 
			{
				ArrayList[] al = alOpenFileOK(dlgOpen);
				if(al == null) return;

				// The period comes from the first two timestamps. A file with fewer than two
				// samples throws here and reaches the catch before any display or data has
				// changed.
				TimeSpan tsPeriode = (DateTime)al[TIME][1] - (DateTime)al[TIME][0];
				// For example, 2048 samples five minutes apart show "2048 à 300 s", and the width
				// grows by six pixels per character.
				sbSamples.Text = al[TIME].Count + " à " + tsPeriode.TotalSeconds.ToString() + " s";
				sbSamples.Width = sbSamples.Text.Length*6;
				sbClientNo.Text = chpMessung.sClientNo;
				sbClientName.Text = chpMessung.sClientName;
				// alOpenFileOK set this text from the header, and the file name is added after it.
				sbOneWireStatus.Text += " " + dlgOpen.FileName;
				if (iButton == null)
				{
					iButton = new iButton.TalvoVikHandling(sbOneWireStatus, DebugHandler.swDebug);
				}
				// The casts below rely on alOpenFileOK storing a double, a DateTime and a string
				// or null at each index of the three lists.
				iButton.Init(al[TEMP].Count);
				asEvents = new string[al[TEMP].Count];
				for(int i = 0; i < al[TEMP].Count; i++) 
				{
					iButton.yval[i] = (double)al[TEMP][i];
					iButton.xval[i] = (System.DateTime)al[TIME][i];
					asEvents[i]   = (string)al[EVENT][i];
				}
				tbExcelExport.Visible = (iButton.xval.Length != 0);
				mnuFileExportExcel.Enabled = tbExcelExport.Visible;
				// Setting intSelSkipBis to 0 turns skipping off, because every index satisfies i
				// >= 0 in the save loops.
				intSelVon = intSelBis = intSelSkipBis = 0;
				yvalOrig  = null;
				bDirty = false;
				mnuSelVon.Enabled = mnuSelBis.Enabled = true;
				mnuSel.Enabled = mnuSelReset.Enabled = false;
				mnuSelSkipVon.Enabled = mnuSelSkipBis.Enabled = true;
				mnuSelSkipReset.Enabled = mnuSelSkip.Enabled = false;
				this.SetChartData();
				this.RefreshEvent(this, EventArgs);
				this.EnableMenu();
			}
			catch(Exception ex) 
			{
				DebugHandler.Write("dlgOpen_FileOk: ", ex);
			}
		}

		/// <summary>
		/// Unlike mnuOpen_Click, this gives no fallback folder when the registry holds no open
		/// path.
		/// </summary>
		private void mnuAppendData_Click(object sender, EventArgs e)
		{
			try 
			{
				if (IsDirty()) 
					return;
				dlgAppendData.InitialDirectory = (string)Reg.GetValue("RegINITOpenPath");
				dlgAppendData.ShowDialog();
			}
			catch(Exception ex) 
			{
				DebugHandler.Write("mnuAppendData_Click: ", ex);
			}
		}
		/// <summary>
		/// Merges a second file with the loaded samples. The current arrays are copied out, Init is
		/// called with the combined length, and the two blocks are written back one after the
		/// other. They are ordered only by their first timestamps; rows are not interleaved or
		/// sorted.
		/// </summary>
		private void dlgAppendData_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try 
			{
				ArrayList[] al = alOpenFileOK(dlgAppendData);
				if(al[TEMP].Count == 0) return;

				TimeSpan tsPeriode = (DateTime)al[TIME][1] - (DateTime)al[TIME][0];
				// The period is made positive, so a file with descending timestamps still shows a
				// positive period.
				if(tsPeriode.Ticks < 0) tsPeriode = -tsPeriode;
				sbSamples.Text = al[TIME].Count + " à " + tsPeriode.TotalSeconds.ToString() + " s";
				sbSamples.Width = sbSamples.Text.Length*6;
				sbClientNo.Text= chpMessung.sClientNo;
				sbClientName.Text= chpMessung.sClientName;
				sbOneWireStatus.Text= dlgAppendData.FileName;

				double[]	dblSensor = new double[iButton.yval.Length];
				DateTime[]	dtZeit    = new DateTime[iButton.yval.Length];
				string[]	sEvents   = new string[iButton.yval.Length];
				for (int i = 0; i < iButton.yval.Length; i++) 
				{
					dtZeit[i]    = iButton.xval[i];
					dblSensor[i] = iButton.yval[i];
					sEvents[i]   = asEvents[i];
				}

				iButton.Init(al[TEMP].Count + iButton.xval.Length);
				asEvents   = new string[iButton.xval.Length];
				// If the loaded data starts earlier, it stays in front: with n existing samples
				// from 08:00 and a file from 12:00, the file's rows start at index n. Otherwise
				// the file's rows come first and the existing ones follow.
				if(dtZeit[0] < (DateTime)al[TIME][0]) 
				{
					for (int i = 0; i < dtZeit.Length; i++) 
					{
						iButton.yval[i] = dblSensor[i];
						iButton.xval[i] = dtZeit[i];
						asEvents[i]     = sEvents[i];
					}
					for(int i = 0; i < al[TEMP].Count; i++) 
					{
						iButton.yval[i+dtZeit.Length] = (double)al[TEMP][i];
						iButton.xval[i+dtZeit.Length] = (System.DateTime)al[TIME][i];
						asEvents[i+dtZeit.Length]     = (string)al[EVENT][i];
					}
				}
				else 
				{
					for (int i = 0; i < al[TEMP].Count; i++) 
					{
						iButton.yval[i] = (double)al[TEMP][i];
						iButton.xval[i] = (System.DateTime)al[TIME][i];
						asEvents[i]     = (string)al[EVENT][i];
					}					
					for (int i = 0; i < dtZeit.Length; i++) 
					{
						iButton.yval[i+al[TEMP].Count] = dblSensor[i];
						iButton.xval[i+al[TEMP].Count] = dtZeit[i];
						asEvents[i+al[TEMP].Count]     = sEvents[i];
					}
				}
				tbExcelExport.Visible = (iButton.xval.Length != 0);
				mnuFileExportExcel.Enabled = tbExcelExport.Visible;
				intSelVon = intSelBis = intSelSkipBis = 0;
				this.SetChartData();
				this.RefreshEvent(this, EventArgs);
				yvalOrig  = null;
				// Merged data has not been saved in this form, so it is marked dirty.
				bDirty = true;
			}
			catch(Exception ex) 
			{
				DebugHandler.Write("dlgAppendData_FileOk: ", ex);
			}
		}
		/// <summary>
		/// Reads one header line, then one line per sample with timestamp, value and optional event
		/// text, all tab-separated. It also sets chpMessung's client and title fields and the
		/// status text from the header. It returns null for an empty file name, an open failure, a
		/// line with fewer than two fields or a read error. When the user cancels after a parse
		/// error, alReturn comes back with all three slots still null.
		/// </summary>
		private ArrayList[] alOpenFileOK(OpenFileDialog dlgFile)
		{
			try 
			{
				ArrayList[] alReturn = new ArrayList[3];
				ArrayList alDateTime = new ArrayList();
				ArrayList alSensor   = new ArrayList();
				ArrayList alEvents   = new ArrayList();
				if (dlgFile.FileName == "") return null;

				string[] sTemp;
				string   sLine;
				// Numbers and dates are parsed with this culture unless the header supplies
				// another.
				string sLocale = "de-CH";	
				System.IO.StreamReader srTemp = null;
				bSel = false;
				// The folder is stored with its trailing separator for the next open dialog.
				Reg.SetValue("RegINITOpenPath", dlgFile.FileName.Substring(0, dlgFile.FileName.LastIndexOf(System.IO.Path.DirectorySeparatorChar)+1));
				try 
				{
					srTemp = new System.IO.StreamReader(dlgFile.FileName);
				}
				catch(System.IO.IOException ex) 
				{
					MessageBox.Show(RM.Msg("FileOpenError", ex.Message), "TalvoVik Open Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return null;
				}
				try 
				{
					sLine=srTemp.ReadLine();
					sTemp = sLine.Split('\t');
					chpMessung.sClientName	= "NN";
					chpMessung.sClientNo	= "NN";
					chpMessung.sTitle		= "";
					sbOneWireStatus.Text	= "";
					// Three fields are the full header written by the tab format. Two give number
					// and name, one gives only the name, and more than three use the first two.
					switch (sTemp.Length) 
					{
						case 3:
							chpMessung.sClientNo	= sTemp[0];
							chpMessung.sClientName	= sTemp[1];
							string[] stopTemp = {TITLESTOPCODE};
							string[] str	= sTemp[2].Split(stopTemp, StringSplitOptions.RemoveEmptyEntries);
							sTemp[2] = str[0];
							// The culture is recognised when the last hyphen is third from the
							// end. "Readyde-CH" has length 10 and its last hyphen at 7, so the
							// status becomes "Ready" and sLocale "de-CH". The title after
							// TITLESTOPCODE is taken only in this case; otherwise the whole field
							// is status text.
							if (sTemp[2].LastIndexOf('-') == sTemp[2].Length-3) 
							{
								sbOneWireStatus.Text = sTemp[2].Substring(0, sTemp[2].Length-5);
								sLocale = sTemp[2].Substring(sTemp[2].Length-5);
								if(str.Length > 1) 
								{
									chpMessung.sTitle = str[1];
								}
							} 
							else 
							{
								sbOneWireStatus.Text = sTemp[2];
							}
							break;
						case 2:
							chpMessung.sClientNo	= sTemp[0];
							chpMessung.sClientName	= sTemp[1];
							break;
						case 1:
							chpMessung.sClientName = sTemp[0];
							break;
						default:
							try 
							{
								chpMessung.sClientName	= sTemp[1];
								chpMessung.sClientNo	= sTemp[0];
							}
							catch 
							{
							}
							break;
					}
					// With useUserOverride false, parsing follows the culture's standard formats
					// rather than this machine's user settings.
					System.Globalization.CultureInfo ciTemp = new System.Globalization.CultureInfo(sLocale, false);
					while  ((sLine=srTemp.ReadLine())!= null) 
					{
						sTemp=sLine.Split('\t');
						// A line with fewer than two fields aborts the whole load.
						if (sTemp.Length < 2) 
						{
							MessageBox.Show(RM.Msg("FormatError"), "TalvoVik Read Format Error");
							srTemp.Close();
							return null;
						}
						try 
						{
							alDateTime.Add(DateTime.Parse(sTemp[0], ciTemp));
							alSensor.Add(double.Parse(sTemp[1], ciTemp.NumberFormat));
							// A null is added when there is no event, so the three lists keep one
							// entry per sample at the same index.
							if (sTemp.Length > 2)
								alEvents.Add(sTemp[2]);
							else
								alEvents.Add(null);
						} 
						catch (FormatException ex) 
						{
							// OK skips the line and reads on; any other answer stops and returns
							// alReturn as it is.
							if (MessageBox.Show(RM.Msg("FormatError_in_Line", sLine, alDateTime.Count.ToString()), "Import Error: " + ex.Message, MessageBoxButtons.OKCancel, MessageBoxIcon.Stop) != DialogResult.OK) 
							{
								srTemp.Close();
								return alReturn;
							}
						} 
						catch (Exception ex) 
						{
							if (MessageBox.Show(RM.Msg("FormatError", alDateTime.Count.ToString(), sLine), "Import Error: " + ex.Message, MessageBoxButtons.OKCancel, MessageBoxIcon.Stop) != DialogResult.OK) 
							{
								srTemp.Close();
								return alReturn;
							}
						}
					}
				}
				catch(Exception ex) 
				{
					MessageBox.Show(RM.Msg("FileReadError", ex.Message), "TalvoVik File Read Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					srTemp.Close();
					return null;
				}
				srTemp.Close();
				alReturn[TEMP] = alSensor;
				alReturn[TIME] = alDateTime;
				alReturn[EVENT] = alEvents;
				if (mnuEventShow.Checked)
				{
					this.RefreshEvent(this, null);
				}
				return alReturn;
			}
			catch(Exception ex) 
			{
				DebugHandler.Write("alOpenFileOk: ", ex);
				return null;
			}
		}
		/// <summary>
		/// Attaches event text from a tab-separated file to loaded samples; the text after the
		/// first tab may hold further tabs. The index comes from the offset to xval[0] and the
		/// spacing of the first two samples, so evenly spaced samples are assumed. Entries found
		/// overwrite asEvents, and the event display is switched on at the end.
		/// </summary>
		private void dlgOpenImport_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try 
			{
				string[] sTemp;
				string sLine;
				DateTime dt;
				int n;
				char[] cTrenner = new char[1];
				System.IO.StreamReader srTemp = new System.IO.StreamReader(dlgOpenImport.FileName);
				TimeSpan tsSampPeriode;
				int iRows = 0;
				cTrenner[0] = char.Parse("\t");
				try 
				{
					// At least two loaded samples are needed to get a period; otherwise the import
					// stops with a message.
					tsSampPeriode  = iButton.xval[1] - iButton.xval[0];
				} 
				catch 
				{
					MessageBox.Show(RM.Msg("EventImportError"), "TalvoVik Import Events", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					srTemp.Close();
					return;
				}
				while ((sLine = srTemp.ReadLine()) != null) 
				{
					sTemp = sLine.Split(cTrenner, 2);
					try 
					{
						// Timestamps are parsed with the current culture, not a culture taken from
						// the file.
						dt = DateTime.Parse(sTemp[0]);
					}
					catch (Exception ex) 
					{
						if (MessageBox.Show(RM.Msg("InputFormatError", sTemp[0], sLine.ToString()), "Import Error: " + ex.Message, MessageBoxButtons.OKCancel, MessageBoxIcon.Stop) != DialogResult.OK) 
						{
							srTemp.Close();
							return;
						}
						continue;
					}
					// Integer division of ticks truncates toward zero, then 1 is added. With a
					// start of 10:00, a period of 5 minutes and an event at 10:12, this gives 2 +
					// 1 = 3, the sample at 10:15. An event less than one period before the first
					// sample gives 0 + 1 and lands on index 1, and index 0 is never assigned.
					n = (int)((dt.Ticks - iButton.xval[0].Ticks) / tsSampPeriode.Ticks) + 1;
					if (n < 1 || n >= iButton.xval.Length) 
					{
						if (MessageBox.Show(RM.Msg("DateOutOfRange", dt.ToString()), "Import Error: Out of Range", MessageBoxButtons.OKCancel, MessageBoxIcon.Stop) != DialogResult.OK) 
						{
							srTemp.Close();
							return;
						}
					} 
					else 
					{
						// A line without text stores an empty string, replacing any event already
						// at that index.
						asEvents[n] = sTemp.Length > 1 ? sTemp[1] : "";
						iRows++;
					}
				}
				srTemp.Close();
				// The data is marked dirty only when at least one event was placed.
				if (iRows > 0) 
				{
					MessageBox.Show(RM.Msg("EventsImported", iRows.ToString()), "TalvoVik: Import OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
					bDirty = true;
				}
				mnuEventShow.Checked = true;
				this.RefreshEvent(this, e);
			}
			catch(Exception ex) 
			{
				DebugHandler.Write("dlgOpenImport_FileOk: ", ex);
			}
		}

		private void mnuImport_Click(object sender, EventArgs e)
		{
			try 
			{
				dlgOpenImport.ShowDialog();	
			}
			catch (Exception ex) 
			{
				DebugHandler.Write("mnuImport_Click: ", ex);
			}
		}

		/// <summary>
		/// ExcelCommander's CreateFile result picks the route. "OpenXML" hands over to
		/// ExcelXMLExport and then starts the file, "Stop" falls back to ExcelRawExport, and any
		/// other answer drives the workbook cell by cell. Results other than "Ok" are logged and
		/// the export continues. The event args are never read, which lets mnuExcelExport_Click
		/// pass null.
		/// </summary>
		private void dlgSaveXLS_FileOk(object sender, CancelEventArgs e)
		{
			try 
			{
				if(dlgSaveXLS.FileName == "") return;
				Reg.SetValue("InitSaveExcelPath", System.IO.Path.GetDirectoryName(dlgSaveXLS.FileName));
			}
			catch(Exception ex) 
			{
				DebugHandler.Write(ex);
				return;
			}
			ExcelCommander excel = new ExcelCommander();
			try 
			{
				this.Cursor = Cursors.WaitCursor;

				string sReturn;
				if ((sReturn = excel.CreateFile(dlgSaveXLS.FileName)) == "OpenXML") 
				{
					this.ExcelXMLExport(dlgSaveXLS.FileName);
					try 
					{
						// A failure to start the saved file only shows a message, since the file
						// is already written.
						Process.Start(new ProcessStartInfo{FileName= dlgSaveXLS.FileName});
					}
					catch (Exception ex) 
					{
						MessageBox.Show("Excel-Error: " + ex.Message, "TalvoVik Excel-Error)", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}
					return;
				}
				if(sReturn == "Stop") 
				{
					this.ExcelRawExport(dlgSaveXLS.FileName);
				}
				else
				{
					this.Cursor = Cursors.WaitCursor;
					if(sReturn != "Ok") 
					{
						DebugHandler.Write(": " + sReturn, null);
					}
					// This uses the layout of ExcelXMLExport: index i goes to row i - intSelVon +
					// 2, with time in column 1, value in column 2 and spline in column 4. Events
					// follow later in column 3, and row 1 takes the client cells.
					int nxl_cmd = this.intSelBis - this.intSelVon + 2;
					for(int i = this.intSelBis; i >= this.intSelVon; i--) 
					{
						// The cell label is the hour and minute, e.g. "14:05".
						sReturn = excel.Cell(nxl_cmd,1,iButton.xval[i],iButton.xval[i].ToString("HH:mm"));
						if(sReturn != "Ok") 
						{
							DebugHandler.Write(System.DateTime.Now.ToString() + "\tCell: " + sReturn, null);
						}
						sReturn = excel.Cell(nxl_cmd,2,iButton.yval[i],iButton.xval[i].ToString("HH:mm"));
						if(sReturn != "Ok") 
						{
							DebugHandler.Write(System.DateTime.Now.ToString() + "\tCell: " + sReturn, null);
						}
						if (bSpline) 
						{
							sReturn = excel.Cell(nxl_cmd,4,spline.YSpline(
							iButton.xval[i].ToOADate()), iButton.xval[i].ToString("HH:mm"));
						}
						if(sReturn != "Ok") 
						{
							DebugHandler.Write(System.DateTime.Now.ToString() + "\tCell: " + sReturn, null);
						}
						nxl_cmd--;
					}
					
					sReturn = excel.Cell(1,1,sbClientNo.Text,"");
					if(sReturn != "Ok") 
					{
						DebugHandler.Write("dlgSaveXLS_FileOk(3566) Cell: " + sReturn, null);
					}
					sReturn = excel.Cell(1,2,sbClientName.Text,"");
					if(sReturn != "Ok") 
					{
						DebugHandler.Write("dlgSaveXLS_FileOk(3571) Cell: " + sReturn, null);
					}
					string sChartTitle = sbClientNo.Text + " " + sbClientName.Text;
					if(chpMessung.sTitle.Length > 0) 
					{
						sChartTitle = chpMessung.sTitle + System.Environment.NewLine + sChartTitle;
					}
					// The X limits are read as day numbers, as ToOADate produces, and widened to
					// whole hours. The minimum is truncated and the maximum is truncated after
					// adding one hour. An axis from 09:36 to 14:24 becomes 09:00 to 15:00, and a
					// maximum exactly on the hour gains a full hour.
					sReturn = excel.ChartMiniMax(
						((int)(Chart1.ChartAreas[0].AxisX.Minimum*24d))/24d, 
						((int)(Chart1.ChartAreas[0].AxisX.Maximum*24d+1d))/24d, 
						Chart1.ChartAreas[0].AxisY.Minimum, 
						Chart1.ChartAreas[0].AxisY.Maximum, 
						bSpline, sChartTitle);
					if(sReturn != "Ok") 
					{
						DebugHandler.Write("dlgSaveXLS_FileOk ChartMinMax: " + sReturn, null);
					}

					// fill in event strings into spreadsheet
					nxl_cmd = this.intSelBis - this.intSelVon + 2;
					for(int i = this.intSelBis; i >= this.intSelVon; i--) 
					{
						if(asEvents[i] != null) 
						{
							sReturn = excel.Cell(nxl_cmd,3,asEvents[i], iButton.xval[i].ToString("HH:mm"));
							if(sReturn != "Ok") 
							{
								DebugHandler.Write(System.DateTime.Now.ToString() + "\tdlgSaveXLS_FileOk(3593) Cell: " + sReturn, null);
							}
						}
						nxl_cmd--;
					}
				}
				// Close runs after both the raw and the cell route, and its result is only logged.
				sReturn = excel.Close();
				if(sReturn != "Ok") 
				{
					DebugHandler.Write("dlgSaveXLS_FileOk Close: " + sReturn, null);
				}
				return;
			}
			catch(Exception ex) 
			{
				DebugHandler.Write("dlgSaveXLS_FileOk(final): ", ex);
				return;
			}
			finally 
			{
				excel = null;
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Sets up the Excel dialog from the registry folder and the current file name. It chooses
		/// .xlsx when ExcelCommander.ExcelVersion exceeds 11.99 and .xls otherwise. When the
		/// registry value AskExcelSavePath is "false", the dialog is skipped and the save handler
		/// runs on a path built from that folder, this.FileName and the chosen extension.
		/// </summary>
		private void mnuExcelExport_Click(object sender, EventArgs e)
		{
			try 
			{
				dlgSaveXLS.InitialDirectory = (string)Reg.GetValue("InitSaveExcelPath","");
				dlgSaveXLS.FileName = this.FileName;
				if (ExcelCommander.ExcelVersion > 11.99) 
				{
					dlgSaveXLS.DefaultExt = "*.xlsx";
					dlgSaveXLS.Filter = "OpenXML Excel (*.xlsx)|*.xlsx";
				}
				else 
				{
					dlgSaveXLS.DefaultExt = "*.xls";
					dlgSaveXLS.Filter = "Excel (*.xls)|*.xls";
				}
				if((string)Reg.GetValue("AskExcelSavePath", "true") == "false") 
				{
					dlgSaveXLS.FileName = dlgSaveXLS.InitialDirectory + "\\" + this.FileName + dlgSaveXLS.DefaultExt.Substring(1);
					// The overwrite question comes only for a path other than oldFileNameXLS, and
					// the path is remembered after confirmation. Repeated exports to the same file
					// therefore ask once.
					if(dlgSaveXLS.FileName != oldFileNameXLS && System.IO.File.Exists(dlgSaveXLS.FileName)) 
					{
						if (MessageBox.Show(RM.Msg("FileExists", this.FileName), "File Exists", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK) 
						{
							return;
						}
						oldFileNameXLS = dlgSaveXLS.FileName;
					}
					// The save handler is called directly with null event args, which it does not
					// read.
					dlgSaveXLS_FileOk(sender, null);
				} 
				else 
				{
					dlgSaveXLS.ShowDialog();
				}
			}
			catch (Exception ex) 
			{
				DebugHandler.Write("mnuExcelExport_Click: ", ex);
			}
		}
	}
}
