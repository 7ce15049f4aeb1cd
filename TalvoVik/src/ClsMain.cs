/*
 * Starts the TalvoVik desktop application and holds its process-wide settings. Main sets the
 * thread cultures from a stored language and may install a bundled 1-Wire driver package. It then
 * refuses terminal-server sessions and a second running copy, creates the per-user data folder and
 * runs FrmMainMed, starting a fresh form for as long as bRestart is true when Application.Run
 * returns. The first command-line argument chooses AppType.Type before the form starts. Any
 * exception reaching Main goes to the event log and the debug handler and is then rethrown, while
 * Open starts documents and addresses both on Windows and under Mono on Unix.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Diagnostics;
using System.Threading;
using System.IO;
using SysaNor;
using TalvoVik;

namespace TalvoVik
{
    public class clsMain
    {
        /// <summary>
        /// Each run loop in Main sets this to false before Application.Run and builds a new
        /// FrmMainMed when it is true after Run returns, so setting it before the form closes
        /// restarts the UI inside the same process.
        /// </summary>
        internal static bool bRestart = false; //for SW update
        internal static string sDebugFile = "TalvoVikDebug.log";  
        /// <summary>
        /// Read when the class is first initialised, before Main replaces the thread culture, so it
        /// holds the culture the process started with and serves as the default when no language is
        /// stored.
        /// </summary>
        internal static string sCUdefault = Thread.CurrentThread.CurrentCulture.IetfLanguageTag;  //current windows user language
        /// <summary>
        /// The executable's creation time as an OLE Automation day number, turned into text with
        /// the culture in force when the class is initialised.
        /// </summary>
        internal static string sVersion = System.IO.File.GetCreationTime(Application.ExecutablePath).ToOADate().ToString();
        internal const string   sAssemblyVersion = "192"; 
        internal const string   sAssemblyVersionFull = "3.15.3.192"; 
        internal const string   sAssemblyName = "TalvoVik " + sAssemblyVersion;

        internal static string sDataDirectory;
        internal static FrmMainMed frmMainMed;
        internal static bool bExit = false;

        internal static bool bShowNackScreenFirst = true;

        [STAThread]
        static void Main(string[] sArgs)
        {
           try
           { System.Windows.Forms.Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
             System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

             string language = sCUdefault;
             // An ApplicationException with the message Exit ends Main without a form; any other
             // ApplicationException is rethrown, and other exception types go straight to the
             // outer handler.
             try { language = (string)Reg.GetValue("RegLanguage", sCUdefault); //user culture language 
                   System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo(language);
                   // The UI culture uses only the language before the first '-', the neutral
                   // language, for resource lookup.
                   System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(language.Split('-')[0]);
             }catch(ApplicationException exc) { if (exc.Message == "Exit") return; else throw exc; }
             
             string sDriverMsi64 = System.Windows.Forms.Application.StartupPath + "\\install_1_wire_drivers_x64_v403.msi";
             
             // The driver package runs only when it sits beside the executable and the driver's
             // key is missing under the current user's registry hive; Main waits for the install,
             // and a failure to start it is ignored.
             if(File.Exists(sDriverMsi64) && Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Maxim Integrated Products\1-Wire Drivers\")==null)
             { 
               MessageBox.Show(RM.Msg("Nox64Driver"), "TalvoVik", MessageBoxButtons.OK, MessageBoxIcon.Information);
               Process driver = new Process();
               driver.StartInfo.FileName = sDriverMsi64;
               driver.StartInfo.Arguments = "/passive";
               try{ driver.Start();  driver.WaitForExit(); }catch{}
             }
          
             //Exit if Terminalserver is used( because the updateservice does not work properly if used together with my 1-wire network driver).
             if (SystemInformation.TerminalServerSession)
             {
                 MessageBox.Show(RM.Msg("TerminalServerExecNotAllowed"),
                                 "TalvoVik",
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Warning);
                 EventLog log = new EventLog("Application", Environment.MachineName, "TalvoVik");
                 log.WriteEntry("Terminal Server execution was attempted. User was notified and application terminated.", EventLogEntryType.Information);
                 return;
             }
 
             // Two checks in this order: a nonzero id from the call with false shows a warning and
             // ends Main; otherwise a nonzero id from the call with true brings that process's
             // main window forward and ends Main.
             long iMainProcessId = AlreadyRunningChecker.GetSameNameProcess(false);
             if (iMainProcessId != 0)
             {
                 MessageBox.Show("TalvoVik used by other user",
                                  "TalvoVik Update Error",
                                  MessageBoxButtons.OK,
                                  MessageBoxIcon.Warning);
                 EventLog log = new EventLog("Application", Environment.MachineName, "TalvoVik");
                 log.WriteEntry("Mulitiple user execution was attempted. User was notified and application terminated.", EventLogEntryType.Information);
                 return;
             }
             iMainProcessId = AlreadyRunningChecker.GetSameNameProcess(true);
             if (iMainProcessId != 0)
             {
                 AlreadyRunningChecker.ActivateProcessMainWindow(iMainProcessId);
                 return;
             }

             //Path for personal local records
             sDataDirectory = System.IO.Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "TalvoVik\\Data\\");
             // The check keeps a trailing backslash on the path whatever Path.Combine returns.
             if (!sDataDirectory.EndsWith("\\")) sDataDirectory += "\\";
             if (!Directory.Exists(sDataDirectory)) Directory.CreateDirectory(sDataDirectory);

            // Enable diagnoses with applications restart for awkward DLL missing bugs
            SysaNor.RestartManager.Global.RegisterApplicationForRestart("");
            Application.EnableVisualStyles();  
            // Only the first argument is read: /b, /f and /m set AppType.Type, any other value
            // falls back to Med, and /c runs RM.ConstantTest and exits without a form.
            if (sArgs.Length != 0)
             {         
                   switch (sArgs[0])
                   {
                    case "/b": AppType.Type = "Basal"; do { bRestart = false; Application.Run(frmMainMed = new FrmMainMed()); } while (bRestart); return;
                    case "/c": RM.ConstantTest(); return;
                    case "/f": AppType.Type = "Frigo"; do { bRestart = false; Application.Run(frmMainMed = new FrmMainMed()); } while (bRestart); return;
                    case "/m": AppType.Type = "Med";   do { bRestart = false; Application.Run(frmMainMed = new FrmMainMed()); } while (bRestart); return;
                    default:   AppType.Type = "Med";   do { bRestart = false; Application.Run(frmMainMed = new FrmMainMed()); } while (bRestart); return;
                   }
             }

             // Without arguments AppType.Type is not set here and keeps the value it already has.
             do { bRestart = false; Application.Run(frmMainMed = new FrmMainMed()); } while (bRestart);     

           }catch(Exception exc) {
             // The exception type goes in brackets on its own line with the message below it, e.g.
             // (NullReferenceException) then its text; the entry uses the TalvoVik source and
             // event id 1000 before the exception is rethrown.
             string sMsg = string.Format("Unexpected exception in TalvoVik:{0}({1}){0}{2}", Environment.NewLine, exc.GetType().Name, exc.Message);
             System.Diagnostics.EventLog.WriteEntry("TalvoVik",sMsg, EventLogEntryType.Error, 1000);
             DebugHandler.Write("Main: ", exc); throw; }
        }      

        /// <summary>
        /// Opens a document or address with the desktop's opener. Mono's Process.Start finds
        /// xdg-open but never runs it, so there xdg-open is started itself, with the path mapped;
        /// a missing file throws as Process.Start does.
        /// </summary>
        internal static Process Open(string sFile)
        {
            if (Environment.OSVersion.Platform != PlatformID.Unix) return Process.Start(sFile);
            if (!sFile.Contains("://") && !sFile.StartsWith("mailto:") && !File.Exists(sFile)) throw new FileNotFoundException(sFile);
            // Quoting keeps a path that contains spaces as one argument to xdg-open.
            return Process.Start("xdg-open", "\"" + sFile.Replace('\\', '/') + "\"");
        }
    }
}
