using System;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Runtime.InteropServices;

namespace SysaNor
{
    /// <summary>
    /// Finds another running instance of this program (same process name) and brings it to the front.
    /// </summary>
    public static class AlreadyRunningChecker
    {
        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Id of another process with this process's name, owned by this user (true) or by
        /// another user (false); 0 if there is none. The current process never counts.
        /// </summary>
        public static long GetSameNameProcess(bool sameUser)
        {
            Process current = Process.GetCurrentProcess();
            string sUser = GetOwner(current.Id);
            foreach (Process p in Process.GetProcesses())
            {
                if (p.Id == current.Id || GetName(p) != current.ProcessName) continue;
                string sOwner = GetOwner(p.Id);
                // null: the process has ended meanwhile
                if (sOwner != null && (sOwner == sUser) == sameUser) return p.Id;
            }
            return 0;
        }

        public static void ActivateProcessMainWindow(long processId)
        {
            try
            {
                // MainWindowHandle is 0 where the platform has no such window (Mono on Linux)
                IntPtr hWnd = Process.GetProcessById((int)processId).MainWindowHandle;
                if (hWnd != IntPtr.Zero) SetForegroundWindow(hWnd);
            }
            catch (ArgumentException) { } // the process has ended meanwhile
        }

        /// <summary>
        /// Name of a process; null if it has ended. Under Mono another process running TalvoVik.exe
        /// is named after the runtime (mono-sgen) while the current one is named after its .exe,
        /// so there the name comes from the first .exe on its command line.
        /// </summary>
        private static string GetName(Process p)
        {
            try
            {
                string sName = p.ProcessName;
                if (Environment.OSVersion.Platform == PlatformID.Unix && sName.StartsWith("mono"))
                    foreach (string sArg in File.ReadAllText("/proc/" + p.Id + "/cmdline").Split('\0'))
                        if (sArg.EndsWith(".exe", StringComparison.OrdinalIgnoreCase)) return Path.GetFileNameWithoutExtension(sArg);
                return sName;
            }
            catch (InvalidOperationException) { return null; }
            catch (IOException) { return null; }
        }

        /// <summary>
        /// Owner of a process: on Linux the real uid of /proc/&lt;pid&gt;/status (WMI throws under Mono),
        /// on Windows "domain\user" from WMI; null if the process is gone.
        /// </summary>
        private static string GetOwner(int processId)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                try
                {
                    foreach (string sLine in File.ReadAllLines("/proc/" + processId + "/status"))
                        if (sLine.StartsWith("Uid:")) return sLine.Split(new char[] { '\t', ' ' }, StringSplitOptions.RemoveEmptyEntries)[1];
                }
                catch (IOException) { }
                return null;
            }
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_Process WHERE ProcessId = " + processId))
            {
                foreach (ManagementObject mo in searcher.Get())
                {
                    object[] oaOwner = new object[] { "", "" };
                    if (Convert.ToInt32(mo.InvokeMethod("GetOwner", oaOwner)) == 0) return oaOwner[1] + "\\" + oaOwner[0];
                }
            }
            return null;
        }
    }
}

namespace SysaNor.RestartManager
{
    /// <summary>
    /// Registers the program with the Windows Restart Manager (Vista and later).
    /// </summary>
    public static class Global
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern int RegisterApplicationRestart(string pwzCommandline, int dwFlags);

        /// <summary>
        /// After a crash, hang or update Windows restarts the program with commandLineArgs.
        /// Where the API does not exist (Mono on Linux) nothing is done.
        /// </summary>
        public static void RegisterApplicationForRestart(string commandLineArgs)
        {
            try { RegisterApplicationRestart(commandLineArgs, 0); }
            catch (EntryPointNotFoundException) { }
            catch (DllNotFoundException) { }
        }
    }
}
