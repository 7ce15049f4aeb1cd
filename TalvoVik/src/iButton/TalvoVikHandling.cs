/*
 * Reads and programs a 1-Wire temperature logger chip through a USB port adapter, building on
 * Container41, whose inherited members such as MissionInProgress, SampleRate and the alarm flags
 * mirror the chip's settings. GetMesurement and SetMesurement each open the chip through
 * OpeniButton, which finds and registers an adapter via GetAdapter and AdapterPWTest, then read or
 * reprogram the mission and fill a Msg with prompt, caption and icon for the caller to show. The
 * static Adapter is shared by every instance; bus use is bracketed by BeginExclusive and
 * EndExclusive, and Free stores the adapter name and port in the registry so the next GetAdapter
 * tries them first. Read results are left in xval and yval as paired timestamps and temperatures.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DalSemi.OneWire;
using DalSemi.OneWire.Adapter;
using TalvoVik;

namespace iButton
{
	/// <summary>
	/// Zugriff auf den Temperatur-Chip über den USB-Adapter.
	/// </summary>
	public class TalvoVikHandling : Container41
	{
		/// <summary>
		/// Trial key kept among the registry keys; AdapterPWTest accepts it only while
		/// Days_Until_Registration is above zero.
		/// </summary>
		private const string PW_BASAL = "TRIAL_PASSWORD";
		/// <summary>
		/// Length of the trial period, counted from the creation time of the debug file in
		/// Days_Until_Registration.
		/// </summary>
		private const int MAX_DAYS_TO_REGISTRATION = 50;
		/// <summary>
		/// Values for the iStopMission argument of GetMesurement: STOP_MISSION stops a running
		/// mission outright, STOP_MISSION_IF_SAMPLES asks the user first once at least 2 samples
		/// exist, and NO_STOP or any other value only reads.
		/// </summary>
		internal const int STOP_MISSION = 1;
		internal const int STOP_MISSION_IF_SAMPLES = 2;
		internal const int NO_STOP = 3;

		public bool bRunning;
		public bool bMissionInProgress;
		public bool bDetected;
		public bool bJustification;
		public int iCalibrationSampleCount;
		public string sClientName;
		public string sClientNr;
		public DateTime MissionTimeStart;
		/// <summary>
		/// Parallel arrays: after a read, xval[i] is the local time of temperature yval[i], and
		/// both have the same length.
		/// </summary>
		public DateTime[] xval;
		public double[] yval;
		public Msg MsgBox;
		public TimeSpan spnDeltaTNow;
		/// <summary>
		/// Allocated by GetMesurement with the same length as yval.
		/// </summary>
		public string[] asEvents;
		private StreamWriter swDebug;
		private string msEmail;
		private string strStatus;
		private bool bResult;
		private StatusBarPanel sbStatus;
		/// <summary>
		/// Receives the ROM ID from each GetFirstDevice call, so it holds the adapter's ID device
		/// after AdapterPWTest and the logger chip after OpeniButton; whichever search ran last
		/// wins.
		/// </summary>
		public byte[] mabytROM_Id = new byte[8];
		private bool mbShow = true;
		internal string sAdressID = "";

		/// <summary>
		/// Shared across all instances; GetAdapter frees and replaces it, and the destructor
		/// releases it only if it still matches.
		/// </summary>
		internal static PortAdapter Adapter = null;
		internal static byte[] mabytPasswordRD = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
		internal static byte[] mabytPasswordWR = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

		public TalvoVikHandling(StatusBarPanel sbStatusBar, StreamWriter Debug)
		{
			sbStatus = sbStatusBar;
			swDebug = Debug;
			// The same writer is also handed to the inherited SetDebug, so both layers log to one
			// stream.
			SetDebug = Debug;
		}

		/// <summary>
		/// Adapter is static: the port is released only while it is still the adapter this
		/// instance opened, so a replaced instance does not close the adapter of a newer read.
		/// </summary>
		~TalvoVikHandling()
		{
			if (Adapter != null && Adapter == mAdapter)
			{
				try
				{
					Adapter.FreePort();
					Adapter = null;
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Opens the chip, optionally stops its mission, then builds xval, yval and a summary
		/// prompt from the logged samples. Returns true once the chip was read and the prompt
		/// built, false when detection or reading fails; MsgBox holds the message in both cases.
		/// </summary>
		public bool GetMesurement(int iStopMission)
		{
			bResult = false;
			MsgBox = new Msg();
			MsgBox.Icon = MessageBoxIcon.Asterisk;
			// The stop animation runs only when the caller asked to stop the mission
			// unconditionally.
			if (iStopMission == STOP_MISSION)
				onAnimation(FrmMainMed.CHIP.STOP_CHIP_START);
			try
			{
				bDetected = OpeniButton(MsgBox);
				if (!bDetected)
					throw new Exception(MsgBox.Prompt);
				sbStatus.Text += ROM_Address;
				try
				{
					// A first correction range value of -1000 marks a chip without calibration
					// data; the inner try swallows failures so a missing range never aborts the
					// read.
					FrmMainMed.chpMessung.bJustification = !(TCorrRange[0] == -1000d);
					if (FrmMainMed.chpMessung.bJustification)
					{
						// A missing JustificationOff value defaults to "false", which forces
						// correction mode 2; mode 1 leaves SWCorrection as it is.
						if (Reg.GetValue("JustificationOff", "false").ToString().ToLower() == "false")
							FrmMainMed.chpMessung.SetSoftwareCorrection = 2;
						if (FrmMainMed.chpMessung.SetSoftwareCorrection != 1)
							SWCorrection = FrmMainMed.chpMessung.SetSoftwareCorrection;
					}
				}
				catch
				{
				}

				if (MissionInProgress)
				{
					if (iStopMission == STOP_MISSION)
					{
						StopMission();
					}
					else if (iStopMission == STOP_MISSION_IF_SAMPLES && MissionSampleCounter >= 2)
					{
						onAnimation(FrmMainMed.CHIP.STOP_ERROR);
						// Any answer other than No goes ahead with stopping the mission.
						if (MessageBox.Show(RM.Msg("MessungDeltaTPCStopping", checked((int)ClockDifference.TotalSeconds).ToString()), "TalvoVik Laufende Messung beenden", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.No)
						{
							// Repeats StopMission and a memory refresh up to 100 times until the
							// chip no longer reports a running mission.
							int iRetries = 100;
							while (MissionInProgress && iRetries-- > 0)
							{
								StopMission();
								RefreshMemory(true);
							}
							clsMain.frmMainMed.tbStopMission.Visible = false;
							clsMain.frmMainMed.mnuMissionStop.Enabled = false;
						}
					}
				}

				// Taken after any stop above, so the caller sees the state the chip is left in.
				bMissionInProgress = MissionInProgress;
				sClientNr = SampleNumber;
				sClientName = SampleName;
				msEmail = Email;
				MissionTimeStart = DateTime.Now;
				TimeSpan spnMaxDuration;
				if (miLogSampleCounter > 0)
				{
					MissionTimeStart = MissionTimeStamp;
					// Memory holds 4096 samples when TLFS is set, otherwise 8192. Past that the
					// oldest samples are overwritten, so the start moves forward: 5000 samples
					// with TLFS at 60 s gives (5000 - 4096) * 60 = 54240 s after the mission
					// timestamp.
					int iMaxSamples = TLFS ? 4096 : 8192;
					if (miLogSampleCounter - 1 >= iMaxSamples)
					{
						int iSeconds = checked((miLogSampleCounter - iMaxSamples) * SampleRate);
						MissionTimeStart = MissionTimeStamp.AddSeconds(iSeconds);
					}
					xval = null;
					yval = null;
					yval = DecodeTemperature();
					xval = new DateTime[yval.Length];
					asEvents = new string[yval.Length];
					if (yval.Length > 0)
					{
						// Sample i is stamped start + i * SampleRate seconds, converted to local
						// time; with a rate of 600 s, sample 3 lies 30 minutes after start.
						for (int i = 0; i < yval.Length; i++)
							xval[i] = MissionTimeStart.AddSeconds(checked(i * SampleRate)).ToLocalTime();
					}
					MsgBox.Prompt = RM.Msg("Messung", yval.Length.ToString(), sClientNr) + sClientName;
					MsgBox.Prompt += RM.Msg("MessungAbstand", SampleRate.ToString());
					MsgBox.Prompt += RM.Msg("MessungenStart", MissionTimeStart.ToLocalTime());
					if (RolloverEnable)
						MsgBox.Prompt += RM.Msg("MessungZyklisch");
					if (SUTA)
						MsgBox.Prompt += RM.Msg("MessungNachTemp", TempHighAlrm.ToString());
					if (MissionInProgress)
					{
						// Longest possible mission is MAXSAMPLE samples at the current rate, shown
						// as whole days and hours; 172800 s shows as 2 days, 0 hours.
						spnMaxDuration = new TimeSpan(0, 0, checked(FrmMainMed.MAXSAMPLE * SampleRate));
						MsgBox.Prompt += RM.Msg("MessungMaxDauer", spnMaxDuration.Days.ToString(), spnMaxDuration.Hours.ToString());
						MsgBox.Prompt += RM.Msg("MessungDeltaTPC", checked((int)ClockDifference.TotalSeconds).ToString());
						MsgBox.Icon = MessageBoxIcon.Asterisk;
					}
					else
					{
						MsgBox.Prompt += RM.Msg("MessungAbgeschlossen");
						MsgBox.Icon = MessageBoxIcon.Asterisk;
					}
					MsgBox.Caption = "TalvoVik Chip-Status";
				}
				else
				{
					// No logged samples: the prompt describes a pending or idle chip instead of
					// data, and xval and yval stay unchanged.
					MsgBox.Prompt = RM.Msg("MessungKeine", sClientNr, sClientName);
					if (MissionInProgress)
					{
						if (StartDelay > 0)
						{
							// StartDelay is in minutes, unlike SampleRate, which is added as
							// seconds above.
							DateTime datStart = MissionTimeStart.AddMinutes(StartDelay).ToLocalTime();
							MsgBox.Prompt += RM.Msg("MessungAktiv", datStart.ToString(), SampleRate.ToString());
						}
						if (RolloverEnable)
							MsgBox.Prompt += RM.Msg("MessungZyklisch");
						if (SUTA & ETHA)
							MsgBox.Prompt += RM.Msg("MessungTempGT", TempHighAlrm.ToString(), SampleRate);
						if (SUTA & ETLA)
							MsgBox.Prompt += RM.Msg("MessungTempLT", TempLowAlrm.ToString(), SampleRate);
						if (!SUTA)
							MsgBox.Prompt += RM.Msg("MessungIntervall", SampleRate);
						spnMaxDuration = new TimeSpan(0, 0, checked(FrmMainMed.MAXSAMPLE * SampleRate));
						MsgBox.Prompt += RM.Msg("MessungMaxDauer", spnMaxDuration.Days.ToString(), spnMaxDuration.Hours.ToString());
						MsgBox.Prompt += RM.Msg("MessungDeltaTPCStop", checked((int)ClockDifference.TotalSeconds).ToString());
						MsgBox.Icon = MessageBoxIcon.Asterisk;
					}
					else
					{
						MsgBox.Prompt += RM.Msg("MessungIdle");
						MsgBox.Icon = MessageBoxIcon.Exclamation;
					}
					bResult = true;
				}
				MsgBox.lSamples = DeviceSampleCounter;
				MsgBox.datJustierung = TCorrCoeffDate;
				bResult = true;
			}
			catch (Exception ex)
			{
				// Only a read error is added to the prompt; any other failure goes to the status
				// bar and bResult stays false.
				if (ex.Message == "ReadError(s)")
				{
					MsgBox.Prompt += RM.Msg("ChipReadError", ex.Message);
					MsgBox.Icon = MessageBoxIcon.Exclamation;
				}
				else
				{
					sbStatus.Text += " Error: " + ex.Message;
				}
			}
			// Releases the bus before Free, which also stores the adapter name and port.
			if (Adapter != null)
				Adapter.EndExclusive();
			Free();
			return bResult;
		}

		/// <summary>
		/// Runs three stages: find and register an adapter, find a chip of family 65 on it, and
		/// open that chip. Each failure fills MsgBox and returns false; an empty battery only shows
		/// a box and still returns true.
		/// </summary>
		public bool OpeniButton(Msg MsgBox)
		{
			try
			{
				if (GetAdapter() == null)
					throw new Exception();
			}
			catch
			{
				sbStatus.Text += RM.Msg("AdapterNotFound");
				MsgBox.Prompt = RM.Msg("AdapterReplace");
				MsgBox.Caption = "TalvoVik: No Adapter";
				MsgBox.Icon = MessageBoxIcon.Exclamation;
				return false;
			}
			onAnimation(FrmMainMed.CHIP.DETECTED_ADAPTER);
			try
			{
				Adapter.Reset();
				Adapter.BeginExclusive(true);
				// Restricts the search to family code 65; GetFirstDevice writes the found ROM ID
				// into mabytROM_Id.
				Adapter.TargetFamily(65);
				if (!Adapter.GetFirstDevice(mabytROM_Id, 0))
					throw new Exception("No Device");
			}
			catch (Exception ex)
			{
				sbStatus.Text += ex.Message;
				MsgBox.Prompt = RM.Msg("ChipIdentError");
				MsgBox.Caption = "TalvoVik: No Chip Detected";
				MsgBox.Icon = MessageBoxIcon.Exclamation;
				// Releases the exclusive bus use taken above, since the caller does not reach
				// Free's bookkeeping on this path.
				Adapter.EndExclusive();
				return false;
			}
			try
			{
				onAnimation(FrmMainMed.CHIP.READING_CHIP_START);
				OpenDevice(Adapter, mabytROM_Id, mabytPasswordRD, mabytPasswordRD, Adapter.AdapterName, Adapter.PortName);
				// BOR is read from the device after opening; the ApplicationException is caught by
				// the handler just below.
				if (BOR)
					throw new ApplicationException("Battery empty");
				onAnimation(FrmMainMed.CHIP.READING_CHIP_STOP);
				onAnimation(FrmMainMed.CHIP.READING_OK);
			}
			catch (ApplicationException ex)
			{
				onAnimation(FrmMainMed.CHIP.STOP_ERROR);
				MessageBox.Show(RM.Msg("ChipReadError", ex.Message), "TalvoVik Read Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			catch (Exception ex)
			{
				sbStatus.Text += " Error: " + ex.Message;
				DebugHandle(DateTime.Now.ToString() + "\tGetMesurement: " + ex.Message);
				MsgBox.Prompt = RM.Msg("ChipMemoryError");
				MsgBox.Caption = "TalvoVik: OpenDevice - Error";
				MsgBox.Icon = MessageBoxIcon.Exclamation;
				Adapter.EndExclusive();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Reprograms the chip: disables the password, stops and clears it, writes names and alarm
		/// settings, starts a new mission and checks it runs. Returns true only if the final icon
		/// is Asterisk.
		/// </summary>
		public bool SetMesurement(DateTime datStart, int intInterval, bool bSynch, bool bRollOver, double dblStartTemp, double dblStartTempCold, string sClientName, string sClientNo, string sTitle, bool bShow, bool bPassword)
		{
			int iCount = 0;
			mbShow = bShow;
			MsgBox = new Msg();
			MsgBox.Icon = MessageBoxIcon.Asterisk;
			try
			{
				if (OpeniButton(MsgBox))
				{
					// Settings are written before ApplyChanges; the following wait polls until the
					// old mission reports stopped.
					PWEnable = false;
					StopMission();
					MemoryClear();
					sClientNr = SampleNumber = sClientNo;
					this.sClientName = SampleName = sClientName;
					SampleTitle = sTitle;
					if (AppType.Type == "Frigo")
					{
						MKTAlarms = new double[] { FrmMainMed.chpMessung.dMKTAlarmHigh, FrmMainMed.chpMessung.dMKTAlarmLow, FrmMainMed.chpMessung.dMKTActEnergie };
					}
					ApplyChanges();
					iCount = 0;
					// Polls every 250 ms; the check iCount++ > 10 breaks after the twelfth sleep,
					// so the wait lasts about 3 seconds.
					while (MissionInProgress)
					{
						Thread.Sleep(250);
						if (iCount++ > 10)
							break;
					}
					if (MissionInProgress)
					{
						MsgBox.Prompt = RM.Msg("MessungStopError");
						MsgBox.Caption = "TalvoVik: SetMesurement MissionInProgress true";
						MsgBox.Icon = MessageBoxIcon.Exclamation;
					}
					else
					{
						TLFS = true;
						EHSS = true;
						THF = false;
						TLF = false;
						ETHA = false;
						ETLA = false;
						ETL = true;
						// Defaults the alarm thresholds to the range of the detected chip type;
						// any other type keeps its previous values.
						switch (Type)
						{
							case Container41.DSType.DS1922L:
								TempLowAlrm = -40d;
								TempHighAlrm = 85d;
								break;
							case Container41.DSType.DS1922T:
								TempLowAlrm = 0d;
								TempHighAlrm = 125d;
								break;
							case Container41.DSType.DS1922E:
								TempLowAlrm = 15d;
								TempHighAlrm = 140d;
								break;
						}
						// double.MaxValue means no threshold was given, so that alarm stays
						// disabled.
						if (dblStartTemp != double.MaxValue)
						{
							ETHA = true;
							TempHighAlrm = dblStartTemp;
						}
						if (dblStartTempCold != double.MaxValue)
						{
							ETLA = true;
							TempLowAlrm = dblStartTempCold;
						}
						// Start-upon-temperature is set whenever either threshold is given.
						SUTA = ETLA || ETHA;
						RolloverEnable = bRollOver;

						// Startverzögerung in Minuten
						int iDelay = checked((int)((datStart.Ticks - DateTime.Now.Ticks) / 6e+08 + 0.8));
						if (iDelay < 0)
							iDelay = 0;
						StartMission(checked((ushort)iDelay), intInterval, bSynch);
						MsgBox.Prompt = RM.Msg("MessungStart", DateTime.Now.AddMinutes(StartDelay).ToString());
						MsgBox.Prompt += RM.Msg("MessungIntervall", SampleRate);
						if (ETHA && SUTA)
							MsgBox.Prompt += RM.Msg("MessungTempGT", TempHighAlrm, SampleRate);
						if (ETLA && SUTA)
							MsgBox.Prompt += RM.Msg("MessungTempLT", TempLowAlrm, SampleRate);
						if (RolloverEnable)
							MsgBox.Prompt += RM.Msg("MessungZyklisch");
						TimeSpan spnMaxDuration = new TimeSpan(0, 0, checked(FrmMainMed.MAXSAMPLE * SampleRate));
						MsgBox.Prompt += RM.Msg("MessungMaxDauer", spnMaxDuration.Days.ToString(), spnMaxDuration.Hours.ToString());
						MsgBox.Prompt += RM.Msg("MessungName", sClientName, sClientNo);

						iCount = 0;
						if (!bShow)
							onAnimation(FrmMainMed.CHIP.SETTING_CHIP_TESTMESUREMENT);
						else
							onAnimation(FrmMainMed.CHIP.SETTING_CHIP_FIELDMESUREMENT);
						onAnimation(FrmMainMed.CHIP.SETTING_SHOW_WAITBAR);
						// Waits up to about 3 seconds, as above, for the chip to report the new
						// mission running.
						while (!MissionInProgress)
						{
							onAnimation(FrmMainMed.CHIP.SETTING_CHIP_WAITING);
							Thread.Sleep(250);
							if (iCount++ > 10)
								break;
						}
						onAnimation(FrmMainMed.CHIP.SETTING_HIDE_WAITBAR);

						bMissionInProgress = MissionInProgress;
						if (!bMissionInProgress)
						{
							MsgBox.Prompt = RM.Msg("ChipStartErrorHint");
							MsgBox.Caption = "TalvoVik Start Error (MissionInProgress: " + bMissionInProgress.ToString() + ")";
							MsgBox.Icon = MessageBoxIcon.Exclamation;
						}
						else
						{
							if (!bShow)
								onAnimation(FrmMainMed.CHIP.SETTING_CHIP_TEST_RESPONSE_OK);
							else
								onAnimation(FrmMainMed.CHIP.SETTING_CHIP_FIELD_RESPONSE_OK);
							if (bShow)
							{
								// Only field measurements compare the interval read back from the
								// chip with the requested one.
								if (SampleRate != intInterval)
								{
									MsgBox.Prompt = RM.Msg("ChipProgramError");
									MsgBox.Caption = "TalvoVik Start Error (Intervall soll/ist: " + SampleRate + "/" + intInterval + " MissionInProgress: " + bMissionInProgress.ToString() + ")";
									MsgBox.Icon = MessageBoxIcon.Exclamation;
								}
								else
								{
									MsgBox.Caption = "TalvoVik: Sampling started";
									MsgBox.Icon = MessageBoxIcon.Asterisk;
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				onAnimation(FrmMainMed.CHIP.STOP_ERROR);
				MsgBox.Prompt = ex.Message;
				MsgBox.Caption = "TalvoVik: Problem beim Schreiben in TalvoVik";
				MsgBox.Icon = MessageBoxIcon.Exclamation;
			}
			finally
			{
				Free();
			}
			// Runs even after a failure, so the sample count and calibration date come from
			// whatever state the chip was left in.
			MsgBox.lSamples = DeviceSampleCounter;
			MsgBox.datJustierung = TCorrCoeffDate;
			sbStatus.Text += " " + ROM_Address;
			// Field runs and any error are appended to the log; a successful test run is not.
			if (bShow || MsgBox.Icon == MessageBoxIcon.Exclamation)
			{
				if (MsgBox.Prompt != null)
					writeLog(mabytROM_Id, MsgBox.Prompt);
			}
			Free();
			return MsgBox.Icon == MessageBoxIcon.Asterisk;
		}

		/// <summary>
		/// Opens the chip with both passwords and sets or clears password protection. The icon
		/// starts as None, so the result is true unless an error set Exclamation.
		/// </summary>
		public bool SetPassword(bool bSet)
		{
			MsgBox = new Msg();
			MsgBox.Icon = MessageBoxIcon.None;
			try
			{
				bRunning = true;
				Adapter = GetAdapter();
				// If GetAdapter returns null, this call throws and the outer catch reports it as a
				// write problem.
				strStatus = Adapter.ToString() + " ";
				Adapter.TargetFamily(65);
				if (!Adapter.GetFirstDevice(mabytROM_Id, 0))
				{
					strStatus += "Adapter not found!";
					MsgBox.Prompt = RM.Msg("ChipIdentError");
					MsgBox.Caption = "TalvoVik: No Chip";
					MsgBox.Icon = MessageBoxIcon.Exclamation;
				}
				else
				{
					strStatus += Adapter.ToString();
					bool bOpened = true;
					try
					{
						onAnimation(FrmMainMed.CHIP.READING_CHIP_START);
						OpenDevice(Adapter, mabytROM_Id, mabytPasswordRD, mabytPasswordWR, Adapter.AdapterName, Adapter.PortName);
						onAnimation(FrmMainMed.CHIP.READING_CHIP_STOP);
					}
					catch (Exception ex)
					{
						strStatus += "OpenDevice failed";
						MsgBox.Prompt = RM.Msg("ChipOpenError", ex.Message);
						MsgBox.Caption = "TalvoVik: OpenDevice failed";
						MsgBox.Icon = MessageBoxIcon.Exclamation;
						bOpened = false;
					}
					if (bOpened)
					{
						MemoryClear();
						PWEnable = bSet;
						MsgBox.Caption = "TalvoVik: Passwort";
						// Reads PWEnable back after writing it, so the prompt reflects what the
						// chip reports.
						MsgBox.Prompt = PWEnable ? "Pasword eingetragen" : "Password konnte nicht eingetragen werden";
					}
				}
			}
			catch (Exception ex)
			{
				MsgBox.Prompt = ex.Message;
				MsgBox.Caption = "TalvoVik: Problem beim Schreiben in TalvoVik";
				MsgBox.Icon = MessageBoxIcon.Exclamation;
			}
			finally
			{
				Free();
			}
			return MsgBox.Icon != MessageBoxIcon.Exclamation;
		}

		public void Clear()
		{
			xval = null;
			yval = null;
		}

		/// <summary>
		/// Tries the adapter and port saved in the registry first, then scans every port of each
		/// known adapter type. An adapter is returned only after AdapterPWTest passes, and a
		/// scanned match is saved to the registry; null means none was found or registration was
		/// refused.
		/// </summary>
		private PortAdapter GetAdapter()
		{
			string[] asAdapterTypes = new string[] { "{DS9490}" };
			string sAdapter = (string)Reg.GetValue("Adapter", "None");
			string sPort = (string)Reg.GetValue("Port", "None");
			// The old port is freed first so the same adapter can be opened again.
			if (Adapter != null)
			{
				Adapter.FreePort();
				Adapter = null;
			}
			if (sAdapter != "None" && sPort != "None")
			{
				try
				{
					Adapter = AccessProvider.GetAdapter(sAdapter, sPort);
					if (Adapter == null)
						throw new AdapterException("keinen Adapter gefunden");
					Adapter.Reset();
					Adapter.BeginExclusive(true);
					if (!AdapterPWTest())
					{
						Adapter.EndExclusive();
						return null;
					}
					sbStatus.Text = sAdapter + " " + sPort + " ";
					Adapter.EndExclusive();
					return Adapter;
				}
				catch (AdapterException ex)
				{
					sbStatus.Text = sAdapter.ToString() + " " + sPort + " " + ex.Message;
				}
			}
			for (int i = 0; i < asAdapterTypes.Length; i++)
			{
				Adapter = AccessProvider.GetAdapter(asAdapterTypes[i]);
				sbStatus.Text = "Adapter: " + asAdapterTypes[i];
				// Stops at the first port that yields an adapter; DoEvents keeps the form
				// responsive during the scan.
				foreach (object oPort in Adapter.PortNames)
				{
					Application.DoEvents();
					sPort = (string)oPort;
					try
					{
						Adapter = AccessProvider.GetAdapter(asAdapterTypes[i], sPort);
						if (Adapter != null)
							break;
						sbStatus.Text = asAdapterTypes[i] + " " + sPort + ": keinen Adapter gefunden";
					}
					catch (AdapterException ex)
					{
						sbStatus.Text = asAdapterTypes[i] + " " + sPort + ": " + ex.Message;
					}
				}
				if (Adapter != null)
				{
					try
					{
						Adapter.Reset();
						Adapter.BeginExclusive(true);
						// A refused registration returns null at once; no further adapter types
						// are tried.
						if (!AdapterPWTest())
						{
							Adapter.EndExclusive();
							return null;
						}
						Reg.SetValue("Adapter", asAdapterTypes[i]);
						Reg.SetValue("Port", sPort);
						sbStatus.Text = asAdapterTypes[i] + " " + sPort + " ";
						Adapter.EndExclusive();
						return Adapter;
					}
					catch (AdapterException ex)
					{
						sbStatus.Text = asAdapterTypes[i] + " " + sPort + ": " + ex.Message + " ";
					}
				}
			}
			return null;
		}

		public string AdapterAddress
		{
			get
			{
				return sAdressID;
			}
		}

		/// <summary>
		/// Derives the registration key from the ROM ID of a device of family 129 (or family 9 as
		/// fallback) on the adapter and checks it against the keys in the registry. Otherwise the
		/// trial key is honoured while days remain, and finally a password dialog asks for the key.
		/// </summary>
		private bool AdapterPWTest()
		{
			Adapter.TargetFamily(129);
			if (!Adapter.GetFirstDevice(mabytROM_Id, 0))
			{
				Adapter.TargetFamily(9);
				if (!Adapter.GetFirstDevice(mabytROM_Id, 0))
				{
					sbStatus.Text = "kein USB-Adapter gefunden";
					Adapter.EndExclusive();
					return false;
				}
			}
			Adapter.EndExclusive();
			string sKey = Convert5Bit(mabytROM_Id);
			try
			{
				sAdressID = "";
				// Hex address with byte 7 first, shown to the user in the mail and password
				// dialogs.
				for (int i = 7; i >= 0; i--)
					sAdressID += mabytROM_Id[i].ToString("X2");
				string[] asKeys = Reg.GetKeys();
				onAnimation(FrmMainMed.CHIP.STOP_ERROR);
				for (int i = 0; i < asKeys.Length; i++)
				{
					// A stored key that matches this adapter registers it for good, and the
					// register menu entry is disabled.
					if (sKey == asKeys[i])
					{
						clsMain.frmMainMed.mnuHelpRegister.Enabled = false;
						return true;
					}
				}
				for (int i = 0; i < asKeys.Length; i++)
				{
					if (asKeys[i] == PW_BASAL)
					{
						clsMain.frmMainMed.mnuHelpRegister.Visible = true;
						// Within the trial period the remaining days are shown only while
						// bShowNackScreenFirst is set, and the check passes.
						if (Days_Until_Registration > 0)
						{
							if (clsMain.bShowNackScreenFirst)
								MessageBox.Show(Form.ActiveForm, RM.Msg("UntilRegistration", Days_Until_Registration), "TalvoVik Until Registration");
							clsMain.bShowNackScreenFirst = false;
							return true;
						}
						if (MessageBox.Show(Form.ActiveForm, RM.Msg("Registration"), "TalvoVik Registration", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						{
							FrmMail frmMail = new FrmMail(sAdressID);
							frmMail.ShowDialog(); frmMail.Dispose();
							return false;
						}
					}
				}
			}
			catch
			{
			}
			Password frmPassword = new Password(sAdressID);
			// Repeats until the user cancels. Input is matched case-insensitively against the
			// derived key, the trial key is accepted only while days remain, and any other input
			// shows an error and asks again.
			while (frmPassword.DialogResult != DialogResult.Cancel)
			{
				frmPassword.ShowDialog();
				string sInput = frmPassword.txtPW1.Text + frmPassword.txtPW2.Text + frmPassword.txtPW3.Text;
				if (sInput.ToUpper() == sKey)
				{
					Reg.SetKey(sKey);
					return true;
				}
				if (sInput == PW_BASAL && Days_Until_Registration > 0)
				{
					Reg.SetKey(PW_BASAL);
					MessageBox.Show(Form.ActiveForm, RM.Msg("AdapterRegistration", Days_Until_Registration), "TalvoVik Adapter Registration", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return true;
				}
				if (frmPassword.DialogResult != DialogResult.Cancel) MessageBox.Show(Form.ActiveForm, RM.Msg("PasswordError"), "TalvoVik Passwort-Eingabe", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			sbStatus.Text = "USB-Adapter nicht registriert";
			return false;
		}

		/// <summary>
		/// Days left of the trial, truncated toward zero: a debug file created 10.4 days ago leaves
		/// 39.6 days, so 39; negative once the period is over.
		/// </summary>
		private int Days_Until_Registration
		{
			get
			{
				DateTime datLimit = File.GetCreationTime(DebugHandler.Path).AddDays(MAX_DAYS_TO_REGISTRATION);
				TimeSpan spnRemaining = new TimeSpan(checked(datLimit.Ticks - DateTime.Now.Ticks));
				return checked((int)spnRemaining.TotalDays);
			}
		}

		/// <summary>
		/// Packs the bytes big-endian into a 64-bit value, XORs it with a fixed mask and emits one
		/// character of the 32-letter alphabet per 5-bit group, starting from the lowest bits. An
		/// 8-byte ID gives 8 * 8 / 5 = 12 characters, so the top 4 bits are not used.
		/// </summary>
		private string Convert5Bit(byte[] abytID)
		{
			string sAlphabet = "QRSTUVWXY123456789ABCDEFGHJKLMNP";
			string sResult = "";
			ulong ulValue = 0ul;
			ulong ulMask = 1379285962111613312ul;
			for (int i = 0; i < abytID.Length; i++)
				ulValue = (ulValue << 8) + abytID[i];
			ulValue ^= ulMask;
			for (int i = 0; i < abytID.Length * 8 / 5; i++)
			{
				int iIndex = (int)((ulValue >> (i * 5)) & 31ul);
				sResult += sAlphabet.Substring(iIndex, 1);
			}
			return sResult;
		}

		public void Init(int intLength)
		{
			xval = new DateTime[intLength];
			yval = new double[intLength];
		}

		/// <summary>
		/// Ends exclusive use and stores the adapter name and port in the registry; a failing port
		/// lookup stores "none", and any other error goes to the debug log instead of the caller.
		/// </summary>
		public void Free()
		{
			if (Adapter != null)
			{
				try
				{
					Adapter.EndExclusive();
					if (Adapter.AdapterName != null)
						Reg.SetValue("Adapter", Adapter.AdapterName);
					try
					{
						Reg.SetValue("Port", Adapter.PortName);
					}
					catch
					{
						Reg.SetValue("Port", "none");
					}
				}
				catch (Exception ex)
				{
					DebugHandle(DateTime.Now.ToString() + "\t" + DateTime.Now.ToString() + "\tFree: " + ex.Message);
				}
			}
		}

		/// <summary>
		/// Appends one line per call: the ROM ID in hex with the last byte first, then the prompt
		/// with line breaks turned into spaces, to TalvoVik.log in the per-user local application
		/// data folder. Failures are ignored.
		/// </summary>
		private void writeLog(byte[] aRom_ID, string sPrompt)
		{
			try
			{
				string sLine = "";
				for (int i = aRom_ID.Length; i > 0; i--)
					sLine += aRom_ID[i - 1].ToString("X2");
				sLine = sLine + ": " + sPrompt.Replace(Environment.NewLine, " ");
				using (StreamWriter swLog = new StreamWriter(Application.LocalUserAppDataPath + "\\TalvoVik.log", true))
				{
					swLog.WriteLine(sLine);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Writes to the debug writer passed to the constructor.
		/// </summary>
		private void DebugHandle(string sOut)
		{
			swDebug.WriteLine(sOut);
		}
	}
}
