/*
 * Keeps per-user program settings as values under a fixed subkey of HKEY_CURRENT_USER. On first
 * use that key is opened or created, and a tree from an older location is copied over once. The
 * Reg class also keeps two lists whose data lies in the value names: the numbered "n¨text" entries
 * of the MouseMenu subkey and the names of the AdapterKeys subkey. The MouseMenu list can be
 * exported to a Unicode text file, Kategorien.txt, and imported again from it, which gives a round
 * trip between registry and file. The RM class looks up localized texts by the IDs it declares as
 * constants and fills placeholders in them.
 */
using System;
using System.IO;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Microsoft.Win32;
using Microsoft.Win32.Security;

namespace TalvoVik
{
	#region RegUse
	/// <summary>
	/// Static settings store over the registry. The shared key fields start as null and are filled
	/// by RegInit on first use, so the registry is touched only when a member is first called. Most
	/// failures are written to DebugHandler and swallowed, and the caller gets null, false or
	/// nothing back.
	/// </summary>
	public static class Reg
	{
		//#Registry Programmkonfiguration
		public const RegistryValueKind QWORD = RegistryValueKind.QWord;
		public const RegistryValueKind DWORD = RegistryValueKind.DWord;
		// Software/TalvoVik GmbH/TalvoVik/
		public const String REGISTRY_PATH = @"Software\TalvoVik GmbH\TalvoVik";

		/// <summary>
		/// Each constant's value, not its identifier, is the stored value name. For example
		/// RegWINHEIGHT stores under "WinHight" and RegLanguage under "RegLanguage". Changing a
		/// value therefore makes existing stored settings unreachable.
		/// </summary>
		public const String RegNEWINSTALL = "NewInstall";
		public const String RegVERSION = "Version";
		public const String RegADAPTER = "Adapter";
		public const String RegPORT = "Port";
		public const String RegAPPTYP = "AppTyp";
		public const String RegCOLOR = "Color";
		public const String RegCYCL = "Cyclic";
		public const String RegSHOWHELP = "ShowHelp";
		// Fensterposition und -größe:
		public const String RegWINSTATE = "WinState";
		public const String RegWINTOP = "WinTop";
		public const String RegWINLEFT = "WinLeft";
		public const String RegWINHEIGHT = "WinHight";
		public const String RegWINWIDTH = "WinWidth";
		// Messungseingaben
		public const String RegDIAGRAMMAX = "DiagramMax";
		public const String RegDIAGRAMMIN = "DiagramMin";
		public const String RegMAXTEMP = "MaxTemp";
		public const String RegMINTEMP = "MinTemp";
		public const String RegNOTES = "Notes";
		public const String RegSTOPMISSION = "StopMission";
		public const String RegEXCEL = "EXCEL";
		public const String RegEMAILFROM = "EMailFrom";
		public const String RegEMAILFROMNAME = "EMailFromName";
		public const String RegEMAILTONAME = "EmailToName";
		public const String RegEMAILTO = "EmailTO";
		public const String RegWIZZARD = "Wizzard";
		public const String RegONEDAY = "OneDay";
		public const String RegBSPLINE = "bSpline";
		public const String RegSPLINE = "Spline";
		public const String RegCHARTPALETTE = "ChartPalette";
		public const String RegSTARTMESSUNG = "StartMessung";
		public const String RegSTARTTIMECHECKED = "StartTimeChecked";
		public const String RegPRINTER = "Printer";
		// Dateinamensverwaltung
		public const String RegINTERVALL = "Intervall";
		public const String RegFILENAMEName = "FileNameName";
		public const String RegFILENAMETIME = "FileNameTime";
		public const String RegAPPENDENDDATE = "AppendEndDate";
		// Toolbar
		public const String RegTOOLBARIMGLIST = "ToolBarImageList";
		// Messungsstandards
		public const String RegSTARTTEMPINTERVALL = "StartTempIntervall";
		public const String RegSTDSTARTTEMPINTERVALL = "StdStartTempIntervall";
		public const String RegSTDINTERVALL = "StdIntervall";
		public const String RegSTDPRINTPROTOKOLL = "StdPrintProtokoll";
		public const String RegSTDSTARTTEMP = "StdStartTemp";
		public const String RegSTDSTARTTEMPCOLD = "StdStartTempCold";
		public const String RegPRINTPROTOKOLL = "PrintProtokoll";
		public const String RegSTARTTEMP = "StartTemp";
		public const String RegSTARTTEMPCOLD = "StartTempCold";
		public const String RegSTARTTEMPCHECKED = "StartTempChecked";
		public const String RegTOOLBAR = "ToolBar";
		public const String RegSTATUSBAR = "StatusBar";
		public const String RegMKTALARMlow = "MKTAlarmLow";
		public const String RegMKTALARMhigh = "MKTAlarmHigh";
		public const String RegINITSaveExcelPath = "InitSaveExcelPath";
		public const String RegAskSavePath = "AskSavePath";
		public const String RegAskExcelSavePath = "AskExcelSavePath";
		public const String RegINITSavePath = "InitSavePath";
		public const String RegINITOpenPath = "RegINITOpenPath";
		public const String RegSaveOnPrint = "SaveOnPrint";
		public const String RegLanguage = "RegLanguage";
		public const String RegJustificationOff = "JustificationOff";
		/// <summary>
		/// Open handles to the main key and its MouseMenu subkey, both opened writable. Members
		/// test RegKeyUser for null to decide whether RegInit must run. RegKeyUserMouseMenu is
		/// assumed to be set whenever RegKeyUser is.
		/// </summary>
		private static RegistryKey RegKeyUser;
		private static RegistryKey RegKeyUserMouseMenu;
		/// <summary>
		/// Opens the main key, creating it if absent, then opens its MouseMenu subkey. An
		/// ApplicationException is rethrown to the caller, and any other failure is only logged.
		/// </summary>
		private static void RegInit()
		{
			try
			{
				// Öffnen und ggf. anlegen der Registry-Unter-keys in der HKEY_CURRENT_USER
				RegKeyUser = Registry.CurrentUser.OpenSubKey(REGISTRY_PATH, true);
				if (RegKeyUser == null)
				{
					RegKeyUser = Registry.CurrentUser.CreateSubKey(REGISTRY_PATH);
				}
				// A missing MouseMenu subkey is the sign that no migration has run yet, so the old
				// tree is copied only in this branch.
				RegKeyUserMouseMenu = RegKeyUser.OpenSubKey("MouseMenu", true);
				if (RegKeyUserMouseMenu == null)
				{
					// falls MouseMenu-Kategorien noch nicht vorhanden sind, werden sie angelegt und mit den 
					// default-Eintragen bestückt
					RegKeyUserMouseMenu = RegKeyUser.CreateSubKey("MouseMenu");
					// Looks for the older settings tree directly under HKCU\Software, one level
					// higher than REGISTRY_PATH.
					RegistryKey RegKeyAlt = Registry.CurrentUser.OpenSubKey(@"Software\TalvoVik", true);
					// falls alte MouseMenu-Keys in der Registry vorhanden sind: RegisterSchlüssel einschl. Unterschlüssel
					// werden von HKCU\Software\TalvoVik in HKCU\SOFTWARE\TalvoVik GmbH\TalvoVik kopiert
					if (RegKeyAlt != null)
					{
						// The MouseMenu subkey is created before the copy, so the CreateSubKey
						// inside CopyOldRegistry opens it and adds the old entries.
						CopyOldRegistry(RegKeyAlt, RegKeyUser);
					}
				}
			}
			catch (ApplicationException) { throw; }
			catch (Exception ex)
			{
				DebugHandler.Write("RegInit: ", ex);
			}
		}

		/// <summary>
		/// Copies the top-level values of the old key, then the values of its MouseMenu and
		/// AdapterKeys subkeys, and then deletes the whole old tree. The parameter RegKeyUser hides
		/// the static field of the same name; RegInit passes that field. Nested subkeys below those
		/// two are not copied.
		/// </summary>
		private static void CopyOldRegistry(RegistryKey RegKeyAlt, RegistryKey RegKeyUser)
		{
			try
			{
				// The value names are read once, and each name is used to fetch its value and
				// write it under the same name in the new key.
				string[] saKeys = RegKeyAlt.GetValueNames();
				for (int ix = 0; ix < RegKeyAlt.ValueCount; ix++)
				{
					RegKeyUser.SetValue(saKeys[ix], RegKeyAlt.GetValue(saKeys[ix]));
				}
				// copy Subkeys - zunächst MouseMenu:
				RegistryKey RegKeyDummy = RegKeyAlt.OpenSubKey("MouseMenu", true);
				if (RegKeyDummy != null)
				{
					RegistryKey RegSubKeyUser = RegKeyUser.CreateSubKey("MouseMenu");
					saKeys = RegKeyDummy.GetValueNames();
					for (int ix = 0; ix < RegKeyDummy.ValueCount; ix++)
					{
						RegSubKeyUser.SetValue(saKeys[ix], RegKeyDummy.GetValue(saKeys[ix]));
					}
				}
				//  jetzt AdapterKeys:
				RegKeyDummy = RegKeyAlt.OpenSubKey("AdapterKeys", true);
				if (RegKeyDummy != null)
				{
					RegistryKey RegSubKeyUser = RegKeyUser.CreateSubKey("AdapterKeys");
					saKeys = RegKeyDummy.GetValueNames();
					for (int ix = 0; ix < RegKeyDummy.ValueCount; ix++)
					{
						RegSubKeyUser.SetValue(saKeys[ix], RegKeyDummy.GetValue(saKeys[ix]));
					}
				}
				// jetzt alten Baum löschen:
				RegKeyAlt = Registry.CurrentUser.OpenSubKey("Software", true);
				// The delete happens only when every copy step before it succeeded. An exception
				// earlier jumps to the catch and leaves the old tree in place.
				RegKeyAlt.DeleteSubKeyTree("TalvoVik");
			}
			catch (Exception ex) { DebugHandler.Write("RegInit.CopyOldRegistry: ", ex); }
		}

		/// <summary>
		/// Writes oValue under sKey in the main key and chooses the registry kind from the runtime
		/// type of the value. A null oValue makes GetType throw, and that is logged without writing
		/// anything.
		/// </summary>
		public static void SetValue(string sKey, object oValue)
		{
			try
			{
				if (RegKeyUser == null)
				{
					RegInit();
				}
				// The type's full name is compared in lower case, for example "system.int32".
				switch (oValue.GetType().ToString().ToLower())
				{
					// An Int64 or a UInt32 is stored as a QWORD. A uint holding 4000000000
					// therefore goes to the 64-bit slot and cannot overflow a DWORD.
					case "system.int64":
					case "system.uint32":
						RegKeyUser.SetValue(sKey, oValue, RegistryValueKind.QWord);
						break;
					case "system.int32":
						RegKeyUser.SetValue(sKey, oValue, RegistryValueKind.DWord);
						break;
					default:
						// Every other type, including bool and double, is stored as a string
						// value. A bool true is written as the string "True", and GetValue with a
						// default turns it back into "true".
						RegKeyUser.SetValue(sKey, oValue, RegistryValueKind.String);
						break;
				}
			}
			catch (Exception ex) { DebugHandler.Write("Reg:SetValue: " + sKey, ex); }
		}
		/// <summary>
		/// Von der Registry den Wert für sKey abrufen. 
		/// Bei nicht gefunden wird der Via oDefault übergebene Wert zurückgegeben
		/// Es kann auch eine Exception zurückgegeben werden
		/// </summary>
		public static object GetValue(string sKey, object oDefault)
		{
			try
			{
				if (RegKeyUser == null) { RegInit(); }
				// When sKey is absent, the registry returns oDefault. If oDefault is null as well,
				// the GetType call below throws and the catch returns null.
				object oReg = RegKeyUser.GetValue(sKey, oDefault);
				// Normalizes boolean strings to lower case, so a stored "True" or "FALSE" is
				// returned as "true" or "false". Callers can then compare against the lowercase
				// form only.
				if (oReg.GetType().ToString().ToLower() == "system.string" && (((string)oReg).ToLower() == "true" | ((string)oReg).ToLower() == "false"))
				{
					return oReg.ToString().ToLower();
				}
				else { return oReg; }
			}
			catch (ApplicationException) { throw; }
			catch (Exception ex) { DebugHandler.Write("Reg:GetValue(sKey,oDefault): " + sKey, ex); return null; }
		}
		/// <summary>
		/// Von der Registry den Wert für sKey abrufen. Ohne Defaultwert dh. bei nicht gefunden wird Exception ausgelöst
		/// </summary>
		public static object GetValue(string sKey)
		{
			// Returns null both when sKey is absent and when the read fails. Check relies on this:
			// a null result makes its GetType call throw.
			try
			{
				if (RegKeyUser == null)
				{
					RegInit();
				}
				return (RegKeyUser.GetValue(sKey));
			}
			catch (Exception ex) { DebugHandler.Write("Reg:GetValue(sKey): " + sKey, ex); return null; }
		}

		/// <summary>
		/// Returns the value names of AdapterKeys, which are the adapter IDs written by SetKey, or
		/// null if the subkey does not exist yet. It opens the key read-only on each call and does
		/// not use the cached handle.
		/// </summary>
		public static string[] GetKeys()
		{
			try
			{
				RegistryKey RegKPW = Registry.CurrentUser.OpenSubKey(REGISTRY_PATH + @"\AdapterKeys", false);
				if (RegKPW == null) { return null; } else
				{
					return (RegKPW.GetValueNames());
				}
			}
			catch (Exception ex)
			{
				DebugHandler.Write("Reg:GetKeys(): ", ex);
				return null;
			}
		}
		/// <summary>
		/// Den Protnamen (Key-Attribut) dh. die ID des Ports in die Registry schreiben.
		/// Ein nachfolgender GetKeys() bzw. GetValueNames() liefert dann alle Protnamen bzw. IDs.
		/// Bei einem Schreibfehler wird der Registrykey in den Fehlerdaten abgelegt.
		/// </summary>
		/// <param name="sKey"></param>
		public static void SetKey(string sKey)
		{
			try
			{
				// Each adapter ID is stored as a value name with the data 0. Writing an ID that
				// already exists overwrites it, so the names stay unique. If the subkey is
				// missing, OpenSubKey returns null, the SetValue call throws, and the catch below
				// handles it.
				Registry.CurrentUser.OpenSubKey(REGISTRY_PATH + @"\AdapterKeys", true).SetValue(sKey, 0);
			}
			catch // es gibt noch keine PortID in HKCU\Software\TalvoVik\AdapterKeys
			{
				// Creates AdapterKeys under the main key and then writes the ID there.
				try { Registry.CurrentUser.OpenSubKey(REGISTRY_PATH, true).CreateSubKey("AdapterKeys").SetValue(sKey, 0); }
				catch (Exception ex) { DebugHandler.Write("Reg:SetKeys(): ", ex); return; }
			}
		}

		/// <summary>
		/// Counts only the values of the main key. The MouseMenu and AdapterKeys subkeys are not
		/// included.
		/// </summary>
		public static int Length
		{
			get
			{
				if (RegKeyUser == null) { RegInit(); }
				return (RegKeyUser.ValueCount);
			}
		}

		/// <summary>
		/// Flushes the whole HKEY_CURRENT_USER hive, which writes pending changes of every key
		/// opened here.
		/// </summary>
		public static void Flush()
		{
			Registry.CurrentUser.Flush();
		}
		/// <summary>
		/// löscht alle MouseMenu Einträge und versieht diese mit default Einträgen
		/// </summary>
		/// <param name="bDefault"></param>
		public static void MouseMenuClear(bool bDefault)
		{
			// Recreates the MouseMenu subkey. If bDefault is set, it also fills the subkey with a
			// default set chosen by AppType.Type and writes those entries to Kategorien.txt.
			try
			{
				if (RegKeyUser == null) { RegInit(); }
				try
				{
					// A failed delete, for example of a subkey that is absent, is ignored.
					RegKeyUser.DeleteSubKey("MouseMenu"); RegKeyUser.Flush();
				}
				catch { }
				// Replaces the cached handle. CreateSubKey opens the key if it still exists and
				// creates it otherwise.
				RegKeyUserMouseMenu = RegKeyUser.CreateSubKey("MouseMenu");
				if (bDefault)
				{
					// Each entry is a name of the form "index¨text" with the data 0. Index 0 is
					// the "new entry" line, and the "Med" type gets six event texts instead of
					// three.
					if (AppType.Type != "Med")
					{
						RegKeyUserMouseMenu.SetValue("0¨______________(Neuer Eintrag)", 0);
						RegKeyUserMouseMenu.SetValue("1¨Ereignis 1", 0);
						RegKeyUserMouseMenu.SetValue("2¨Ereignis 2", 0);
						RegKeyUserMouseMenu.SetValue("3¨Ereignis 3", 0);
					}
					else
					{
						RegKeyUserMouseMenu.SetValue("0¨______________(Neuer Eintrag)", 0);
						RegKeyUserMouseMenu.SetValue("1¨Beginn Infusion", 0);
						RegKeyUserMouseMenu.SetValue("2¨Ende Infusion", 0);
						RegKeyUserMouseMenu.SetValue("3¨Beginn Ruhe/Schlaf", 0);
						RegKeyUserMouseMenu.SetValue("4¨Ende Ruhe/Schlaf", 0);
						RegKeyUserMouseMenu.SetValue("5¨WC", 0);
						RegKeyUserMouseMenu.SetValue("6¨Mahlzeit", 0);

					}
					// MouseMenuKeyList returns the texts without their "n¨" prefix, so the file
					// gets one plain text per line in index order. The export runs without
					// confirmation and success boxes.
					ExportSettings(MouseMenuKeyList(), false);
				}
			}
			catch (Exception ex) { DebugHandler.Write("Reg:MouseMenuClear: ", ex); }
		}

		/// <summary>
		/// Adds one MouseMenu entry. The caller must pass the full "index¨text" name, because
		/// MouseMenuKeyList needs the prefix to sort the entry.
		/// </summary>
		public static void MouseMenuSetValue(string sKey)
		{
			try
			{
				if (RegKeyUser == null) { RegInit(); }
				RegKeyUserMouseMenu.SetValue(sKey, 0);
			}
			catch (Exception ex) { DebugHandler.Write("Reg:MouseMenuSetValue: " + sKey, ex); }
		}

		/// <summary>
		/// Writes all main values, the MouseMenu names, the adapter IDs and environment details to
		/// the debug output. At the end it closes DebugHandler.swDebug, so it is meant as the last
		/// write in a debug session.
		/// </summary>
		public static void DumpAll()
		{
			try
			{
				if (RegKeyUser == null) { RegInit(); }
				string[] saNames = RegKeyUser.GetValueNames();
				DebugHandler.Write("Registry: " + RegKeyUser.Name);
				foreach (string sName in saNames)
				{
					DebugHandler.Write(sName + ": " + RegKeyUser.GetValue(sName).ToString());
				}
				DebugHandler.Write("Registry MouseMenu: " + RegKeyUserMouseMenu.Name);
				foreach (string sName in RegKeyUserMouseMenu.GetValueNames())
				{
					DebugHandler.Write(sName);
				}

				DebugHandler.Write("Registry Adapter: ");
				foreach (string sName in GetKeys())
				{
					DebugHandler.Write(sName);
				}
				DebugHandler.Write("CommandLine: " + Environment.CommandLine);
				DebugHandler.Write("Plattform: " + Environment.OSVersion.VersionString);
				DebugHandler.Write("TalvoVik V: " + Application.ProductVersion);
				DebugHandler.swDebug.Close();
			}
			catch (Exception ex) { DebugHandler.Write("DumpAll: ", ex); }
		}
		/// <summary>
		/// Sämtliche Programmeinträge löschen. Bei der folgenden Auswertung in FrmMain erfolgt eine 
		/// vollkommene Neuinitialisierung.
		/// </summary>
		public static void RemoveAll()
		{
			try
			{
				if (RegKeyUser == null) { RegInit(); }
				// Deletes only the values of the main key. The MouseMenu and AdapterKeys subkeys
				// and their entries stay.
				foreach (string sName in RegKeyUser.GetValueNames())
				{
					RegKeyUser.DeleteValue(sName);
				}
			}
			catch (Exception ex) { DebugHandler.Write("RemoveAll: ", ex); }
		}

		/// <summary>
		/// Returns true only when Kategorien.txt opens as Unicode and can be read to its end. Any
		/// failure, such as a missing file or folder, gives false.
		/// </summary>
		public static bool ImportPossible
		{
			get
			{
				try
				{
					if (RegKeyUser == null) { RegInit(); }
					bool bRet = false;
					StreamReader srIn = null;
					try
					{
						// The file sits in a "Registry" folder under the application's startup
						// path. ExportSettings writes it there and ImportSettings reads it from
						// there.
						srIn = new StreamReader(Application.StartupPath + "\\Registry\\Kategorien.txt", System.Text.Encoding.Unicode);
						if (srIn != null)
						{
							while (srIn.ReadLine() != null) ;
							bRet = true;
						}
					}
					catch (Exception ex) { DebugHandler.Write(ex); }
					finally { try { srIn.Close(); srIn = null; } catch { } }
					return bRet;
				}
				catch (Exception ex) { DebugHandler.Write("ImportPossible(finaly): ", ex); return false; }

			}
		}
		/// <summary>
		/// Bisherige Einstellungen ALLER MouseME-Schlüssel löschen und die der Datei 'Kategorien.txt' hinzufügen 
		/// </summary>
		public static void ImportSettings()
		{
			try
			{
				if (RegKeyUser == null) { RegInit(); }
				// Stops unless the user answers Yes, and in that case leaves the existing entries
				// untouched.
				if (MessageBox.Show(RM.Msg("TemplateOverwrite"), "TalvoVik: Import EventTemplate", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) { return; }
				try
				{
					string sIn;
					int ix = 0;
					// The file is opened before the menu is cleared. If it is missing, the
					// constructor throws and the current entries are kept.
					StreamReader srIn = new StreamReader(Application.StartupPath + "\\Registry\\Kategorien.txt", System.Text.Encoding.Unicode);
					// Clears without writing defaults, so the result holds only the lines from the
					// file.
					MouseMenuClear(false);
					while ((sIn = srIn.ReadLine()) != null)
					{
						// Numbers the lines from 0 in file order. The lines "WC" and "Mahlzeit"
						// become "0¨WC" and "1¨Mahlzeit", which restores the format that
						// MouseMenuKeyList removes on export.
						RegKeyUserMouseMenu.SetValue(ix.ToString() + "¨" + sIn, 0); ix++;
					}
					srIn.Close(); RegKeyUserMouseMenu.Flush();
					MessageBox.Show(RM.Msg("TemplateRead", ix.ToString()), "TalvoVik: Import Event Template", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				catch (Exception ex)
				{
					MessageBox.Show(RM.Msg("TemplateResetError", ex), "TalvoVik: Error Import Event Template", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

			}
			catch (Exception ex) { DebugHandler.Write("Reg:ImportSettings: ", ex); }
		}
		/// <summary>
		/// Name aller Kategorien an eine Datei "Kategorien.txt" im Vs.Pfad exportieren.
		/// </summary>
		/// <returns></returns>
		public static void ExportSettings(string[] sSettings)
		{
			ExportSettings(sSettings, true);
		}

		/// <summary>
		/// Overwrites Kategorien.txt with one line per element of sSettings. bShowWarnings controls
		/// both the confirmation prompt and the success box, while errors are always shown.
		/// </summary>
		private static void ExportSettings(string[] sSettings, bool bShowWarnings)
		{
			if (RegKeyUser == null) { RegInit(); }
			if (bShowWarnings && MessageBox.Show(RM.Msg("TemplateStandardOverwrite"), "TalvoVik: Export Event Template", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) { return; }
			try
			{
				// Makes sure the target folder exists before the StreamWriter opens the file. A
				// failure to change permissions is only logged, so the write still goes ahead.
				CreateDir(Application.StartupPath + "\\Registry", "Jeder");
				// Writes UTF-16, the same encoding that ImportSettings and ImportPossible use to
				// read the file.
				StreamWriter stWriter = new StreamWriter(Application.StartupPath + "\\Registry\\Kategorien.txt", false, System.Text.Encoding.Unicode);
				for (int ix = 0; ix < sSettings.Length; ix++)
				{
					stWriter.WriteLine(sSettings[ix]);
				}
				stWriter.Close(); RegKeyUserMouseMenu.Flush();
				if (bShowWarnings)
				{
					MessageBox.Show(RM.Msg("TemplateSave"), "TalvoVik: Export Event Template", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(RM.Msg("TemplateSaveError", ex), "TalvoVik: Error Export Event Template", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// Gibt ein Array aller MouseMenu-Items zurück, die nach einer nummerischen Reihenfolge 
		/// einsortiert werden.
		/// </summary>
		/// <returns></returns>
		public static string[] MouseMenuKeyList()
		{
			try
			{
				if (RegKeyUser == null) { RegInit(); }
				// Value names come back in registry order, not by their numeric prefix.
				string[] saKeys = RegKeyUserMouseMenu.GetValueNames();
				// The clone gives an array of the same length, so each prefix from 0 to count-1
				// can be placed directly at its slot.
				string[] saRet = (string[])saKeys.Clone();
				foreach (string sKey in saKeys)
				{
					// The names are sorted into a copy. With names "0¨A" and "1¨B" it returns
					// {"A", "B"}. Indices are expected to run from 0 to count-1, one per entry. An
					// index outside that range throws, is skipped, and leaves the raw "n¨text"
					// name at its slot.
					try { saRet[int.Parse(sKey.Split('¨')[0])] = sKey.Split('¨')[1]; }
					catch { }
				}
				return saRet;
			}
			catch (Exception ex) { DebugHandler.Write("Reg:MouseMenuKeyList: ", ex); return null; }

		}

		/// <summary>
		/// Creates the folder and adds two ACEs to its DACL for the account named by strUserName.
		/// Both ACEs are inherited by subfolders and files.
		/// </summary>
		private static void CreateDir(string strSitePath, string strUserName)
		{
			try
			{
				System.IO.Directory.CreateDirectory(strSitePath);
				// Reads only the DACL of the folder. Owner and other parts of the descriptor are
				// not changed.
				SecurityDescriptor oSD = SecurityDescriptor.GetFileSecurity(strSitePath, SECURITY_INFORMATION.DACL_SECURITY_INFORMATION);
				Dacl oDAcl = oSD.Dacl;
				Sid newOwner = new Sid(strUserName);
				// The allow ACE grants generic read, write and execute plus delete.
				AceAccess accessAllowed = new AceAccessAllowed(newOwner,
					AccessType.GENERIC_READ | AccessType.GENERIC_WRITE | AccessType.GENERIC_EXECUTE | AccessType.DELETE,
					AceFlags.CONTAINER_INHERIT_ACE | AceFlags.OBJECT_INHERIT_ACE);
				oDAcl.AddAce(accessAllowed);
				AccessType accessAllow = 
					AccessType.DELETE | AccessType.WRITE_DAC | AccessType.WRITE_OWNER | AccessType.FILE_WRITE_ATTRIBUTES | AccessType.FILE_WRITE_EA; 
				// Diese Berechtigungen müssen dem Nutzer verweigert werden, damit dieser keine unsicheren Sachen macht
				AceAccess accessNotAllowed = new AceAccessDenied(newOwner, accessAllow);
				// The deny ACE covers delete, changing the DACL or owner, and writing attributes
				// or extended attributes. Delete appears in both the allow and the deny ACE.
				oDAcl.AddAce(accessNotAllowed);
				oSD.SetDacl(oDAcl);
				// The permissions take effect only with this call. Until then the changes exist
				// only in the in-memory descriptor.
				oSD.SetFileSecurity(strSitePath, SECURITY_INFORMATION.DACL_SECURITY_INFORMATION);

			}
			catch (Exception ex)
			{ DebugHandler.Write("Reg:CreateDir: ", ex); }
		}
		/// <summary>
		/// Lesen des Keys sKey, der als Oberklasse 'Type' 'do'-mäßige gültige Daten hat.
		/// Falls Key nicht existiert, wird er mit oDefault angelegt.
		/// Wenn die 'do'-Anforderung nicht besteht, wird oDefault in den Key geschrieben.
		/// </summary> 
		public static void Check(String sKey, RegistryValueKind regKind, Object oDefault)
		{
			// Makes sure sKey holds a value of the kind regKind. If the stored type is wrong, it
			// tries to convert the existing text and otherwise writes oDefault. Example for DWord:
			// a stored string "42" is rewritten as the Int32 42, while "abc" or an absent key gets
			// (Int32)oDefault. For kinds other than DWord and QWord, the code writes oDefault on
			// every call.
			try
			{
				switch (regKind)
				{
					case RegistryValueKind.DWord:
						// An absent key makes GetValue return null, so GetType throws and control
						// goes straight to the catch.
						if (GetValue(sKey).GetType().ToString() == "System.Int32") { return; }
						break;
					case RegistryValueKind.QWord:
						if (GetValue(sKey).GetType().ToString() == "System.Int64") { return; }
						break;
				}
				// Reached when the stored type does not match. The throw routes this case into the
				// same repair path.
				throw new ApplicationException();
			}
			catch
			{
				// The cast of oDefault throws if its type does not match regKind. That exception
				// is not caught here and leaves Check.
				if (regKind == RegistryValueKind.DWord)
				{
					try { SetValue(sKey, Int32.Parse(GetValue(sKey).ToString())); return; }
					catch { SetValue(sKey, (Int32)oDefault); return; }
				}
				else if (regKind == RegistryValueKind.QWord)
				{
					try { SetValue(sKey, Int64.Parse(GetValue(sKey).ToString())); return; }
					catch { SetValue(sKey, (Int64)oDefault); return; }
				}
				SetValue(sKey, oDefault);
			}
		}
	}

	#endregion
	#region RM
	/// <summary>
	/// Class to access controls at run time - important for language modifications.
	/// </summary>
	public static class RM
	{
		/// <summary>
		/// Looks up texts in the "TalvoVik.Strings" resources of the assembly that contains
		/// FrmMainMed.
		/// </summary>
		static ResourceManager rm = new ResourceManager("TalvoVik.Strings", typeof(FrmMainMed).Assembly);

		/// <summary>
		/// Returns the resource text for sID, with each literal backslash-n in the text turned into
		/// a line break. A missing ID makes GetString return null, so Replace throws and the
		/// fallback text is returned instead.
		/// </summary>
		public static string Msg(String sID)
		{
			try
			{
				return (rm.GetString(sID).Replace(@"\n", System.Environment.NewLine));
			}
			catch (Exception ex)
			{
				DebugHandler.Write("RM('" + sID + "',oOut): ", ex);
				return ("Error decoding Message:"+System.Environment.NewLine+"Please connect TalvoVik-Support: Help => Support");
			}
		}

		/// <summary>
		/// Entspricht Str.Format() von C++ mit dem Unterschied, dass der Ausgabetext mit ID seiner Message
		/// aus der Ressourcen-Datei geholt wird, in der die oOut-Platzhalter {0}, {1} etc. für 
		/// die variablen Ausgabeparameter enthalten sind
		/// </summary>
		/// <param name="sID"></param>
		/// <param name="oOut1"></param>
		/// <returns></returns>
		public static string Msg(String sID, object oOut1)
		{
			try
			{
				// Formats only if the text contains a '{'. A text such as "{0} entries read" with
				// the argument 5 gives "5 entries read", and a text without a placeholder is
				// returned as it is.
				if (rm.GetString(sID).IndexOf('{') > -1)
				{
					return (String.Format(rm.GetString(sID).Replace(@"\n", System.Environment.NewLine), oOut1));
				}
				else
				{
					DebugHandler.Write("RM(" + sID + ",oOut):no {} arg!");
					return Msg(sID);
				}
			}
			catch (Exception ex)
			{
				DebugHandler.Write("RM('" + sID + "',oOut): ", ex);
				return ("Error decoding Message:" + System.Environment.NewLine + "Please connect TalvoVik-Support: Help => Support");
			}
		}
		public static string Msg(String sID, object oOut1, object oOut2)
		{
			try
			{
				// Formats only when "{1" occurs after the first character of the text. Otherwise
				// the text is returned without arguments.
				if (rm.GetString(sID).IndexOf("{1") > 0)
				{
					return (String.Format(rm.GetString(sID).Replace(@"\n", System.Environment.NewLine), oOut1, oOut2));
				}
				else { DebugHandler.Write("RM(" + sID + ",oOut1,oOut2):no {} arg!"); return Msg(sID); }
			}
			catch (Exception ex)
			{
				DebugHandler.Write("RM(" + sID + ",oOut2): ", ex);
				return ("Error decoding Message:" + System.Environment.NewLine + "Please connect TalvoVik-Support: Help => Support");
			}
		}
		public static string Msg(String sID, object oOut1, object oOut2, object oOut3)
		{
			try
			{
				// The three-argument overload checks for the "{2" placeholder in the same way.
				if (rm.GetString(sID).IndexOf("{2") > 0)
				{
					return (String.Format(rm.GetString(sID).Replace(@"\n", System.Environment.NewLine), oOut1, oOut2, oOut3));
				}
				else
				{
					DebugHandler.Write("RM(" + sID + ",oOut1,oOut2,oOut3):no {} arg!"); 
					return Msg(sID);
				}
			}
			catch (Exception ex)
			{
				DebugHandler.Write("RM(sID,oOut3): ", ex); 
				return ("Error decoding Message:" + System.Environment.NewLine + "Please connect TalvoVik-Support: Help => Support");
			}

		}
		/// <summary>
		/// debug only: reads out all resource constants in all languages of MainMed
		/// </summary>
		public static void ConstantTest()
		{
			// Collects the public static fields of RM through reflection. The IsLiteral test below
			// keeps only the const string IDs.
			FieldInfo[] aFieldInfo = typeof(RM).GetFields(System.Reflection.BindingFlags.Static |
			System.Reflection.BindingFlags.Public |
			System.Reflection.BindingFlags.FlattenHierarchy);

			// The empty string is the invariant culture, which serves as the reference culture.
			// The de-DE texts are compared against it.
			string[] saCulture = { "", "de-DE" };
			System.Globalization.CultureInfo ciReference = new System.Globalization.CultureInfo("");
			foreach (string sCulture in saCulture)
			{
				System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(sCulture);
				foreach (FieldInfo oFI in aFieldInfo)
				{
					if (oFI.IsLiteral && !oFI.IsInitOnly)
					{
						try 
						{ 
							// Looks each resource up by the field's name, not by its value, for
							// the given culture. Exceptions are ignored.
							string sTest = rm.GetString(oFI.Name, ci);
							if (sCulture != "") // != ReferenceCulture
							{ 
								bool b = sTest == rm.GetString(oFI.Name, ciReference); 
							}
						}
						catch
						{
						}
					}
				}
			}
		}
		/// <summary>
		/// Each constant holds the resource ID passed to Msg. In most cases the value equals the
		/// field name, and ConstantTest relies on that when it looks resources up by name.
		/// </summary>
		public const string AdapterID = "AdapterID";
		public const string AdapterIdentifikation = "AdapterIdentifikation";
		public const string AdapterNotFound = "AdapterNotFound";
		public const string AdapterReplace = "AdapterReplace";
		public const string AdapterSearch = "AdapterSearch";
		public const string AdapterRegistration = "AdapterRegistration";
		public const string AdapterRegistrationOut = "AdapterRegistrationOut";
		public const string Aktuelle_Temperatur = "Aktuelle_Temperatur";
		public const string ChartTitle = "ChartTitle";
		public const string Chip_Start_Error = "Chip_Start_Error";
		public const string ChipClockError = "ChipClockError";
		public const string ChipIdentError = "ChipIdentError";
		public const string ChipMemoryError = "ChipMemoryError";
		public const string ChipOld = "ChipOld";
		public const string ChipOpenError = "ChipOpenError";
		public const string ChipProgNew = "ChipProgNew";
		public const string ChipProgramError = "ChipProgramError";
		public const string ChipReadError = "ChipReadError";
		public const string ChipReset = "ChipReset";
		public const string ChipSampleError = "ChipSampleError";
		public const string ChipStartErrorHint = "ChipStartErrorHint";
		public const string ChipTest = "ChipTest";
		public const string ChipTestRead = "ChipTestRead";
		public const string ChipUncalibrated = "ChipUncalibrated";
		public const string ChipUncalibratedSend = "ChipUncalibratedSend";
		public const string Chipwechsel_Name_ok = "Chipwechsel_Name_ok";
		public const string CodeError = "CodeError";
		public const string DateFormatError = "DateFormatError";
		public const string DateOutOfRange = "DateOutOfRange";
		public const string DisplaySpline = "DisplaySpline";
		public const string Druckproblem = "Druckproblem";
		public const string Email_System_weitergeleitet = "Email_System_weitergeleitet";
		public const string EnterPassword = "EnterPassword";
		public const string Error = "Error";
		public const string Error_Start_Temperatur = "Error_Start_Temperatur";
		public const string EventImportError = "EventImportError";
		public const string EventsImported = "EventsImported";
		public const string ExcelFileSaveError = "ExcelFileSaveError";
		public const string ExcelTemplateError = "ExcelTemplateError";
		public const string ExcelVersionError = "ExcelVersionError";
		public const string GetFolder = "GetFolder";
		public const string GetFolderXLS = "GetFolderXLS";
		public const string Fehler_beim_Starten_des_Updates = "Fehler_beim_Starten_des_Updates";
		public const string Fehler_Weiterleiten_Email = "Fehler_Weiterleiten_Email";
		public const string Fehler_Zusammenstellen_Email = "Fehler_Zusammenstellen_Email";
		public const string FileExists = "FileExists";
		public const string FileOpenError = "FileOpenError";
		public const string FileReadError = "FileReadError";
		public const string FormatError = "FormatError";
		public const string FormatError_in_Line = "FormatError_in_Line";
		public const string HelpSetting = "HelpSetting";
		public const string Justify = "Justify";
		public const string InputFormatError = "InputFormatError";
		public const string InstallationOldStandards = "InstallationOldStandards";
		public const string MAPISendMailError = "MAPISendMailError";
		public const string Messung_beenden = "Messung_beenden";
		public const string MKTError = "MKTError";
		public const string NOx64Driver = "Nox64Driver";
		public const string NoData = "NoData";
		public const string NoHelp = "NoHelp";
		public const string NoAdapter = "NoAdapter";
		public const string NoJustify = "NoJustify";
		public const string NotAdjusted = "NotAdjusted";
		public const string NotAdjustedSince = "NotAdjustedSince";
		public const string PasswordError = "PasswordError";
		public const string ProgramingInputTempError = "ProgramingInputTempError";
		public const string ProgramingInputTempOutOfRange = "ProgramingInputTempOutOfRange";
		public const string ProgramingMinTempError = "ProgramingMinTempError";
		public const string ProgramingOverwrite = "ProgramingOverwrite";
		public const string PrograminIntervalError = "PrograminIntervalError";
		public const string ProgrammingChangeStandards = "ProgrammingChangeStandards";
		public const string Registration = "Registration";
		public const string ProgrammingTempInputError = "ProgrammingTempInputError";
		public const string Messung = "Messung";
		public const string MessungDeltaTPCStop = "MessungDeltaTPCStop";
		public const string MessungAbgeschlossen = "MessungAbgeschlossen";
		public const string MessungAktiv = "MessungAktiv";
		public const string MessungConfig = "MessungConfig";
		public const string MessungDeltaTPC = "MessungDeltaTPC";
		public const string MessungDeltaTPCStopping = "MessungDeltaTPCStopping";
		public const string MessungDuration = "MessungDuration";
		public const string MessungAbstand = "MessungAbstand";
		public const string MessungMaxDauer = "MessungMaxDauer";
		public const string MessungNachTemp = "MessungNachTemp";
		public const string MessungName = "MessungName";
		public const string MessungenStart = "MessungenStart";
		public const string MessungZyklisch = "MessungZyklisch";
		public const string MessungIdle = "MessungIdle";
		public const string MessungIntervall = "MessungIntervall";
		public const string MessungKeine = "MessungKeine";
		public const string MessungProbe = "MessungProbe";
		public const string MessungOverwrite = "MessungOverwrite";
		public const string MessungStart = "MessungStart";
		public const string MessungOk = "MessungOk";
		public const string MessungStartTemp = "MessungStartTemp";
		public const string MessungStopError = "MessungStopError";
		public const string MessungTempGT = "MessungTempGT";
		public const string MessungTempLT = "MessungTempLT";
		public const string RemovePassword = "RemovePassword";
		public const string Restart = "Restart";
		public const string SAMPLESETTING_FAST = "SAMPLESETTING_FAST";
		public const string SAMPLESETTING_ROUTINE = "SAMPLESETTING_ROUTINE";
		public const string SAMPLESETTING_WIZZARD = "SAMPLESETTING_WIZZARD";
		public const string SaveChanges = "SaveChanges";
		public const string SchlussKontrolle = "SchlussKontrolle";
		public const string Selektion_von = "Selektion_von";
		public const string SetPassword = "SetPassword";
		public const string Splinefactor = "Splinefactor";
		public const string TemplateOverwrite = "TemplateOverwrite";
		public const string TemplateRead = "TemplateRead";
		public const string TemplateResetError = "TemplateResetError";
		public const string TemplateSave = "TemplateSave";
		public const string TemplateSaveError = "TemplateSaveError";
		public const string TemplateStandardOverwrite = "TemplateStandardOverwrite";
		public const string TempRange = "TempRange";
		public const string TextToLong = "TextToLong";
		public const string TerminalServerExecNotAllowed = "TerminalServerExecNotAllowed";
		public const string ToolTipBatteryEmpty = "ToolTipBatteryEmpty";
		public const string ToolTipChipOld = "ToolTipChipOld";
		public const string ToolTipChipJustify = "ToolTipChipJustify";
		public const string TotalSamples = "TotalSamples";
		public const string UntilRegistration = "UntilRegistration";
    }
	#endregion
}
