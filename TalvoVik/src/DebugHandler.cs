/*
 * Appends timestamped lines and exception details to one log file under clsMain.sDataDirectory
 * through a static StreamWriter, which is opened for append when the type is first used. Each
 * Write call flushes the writer, reopens it if it has been disposed, and returns the failing
 * method's name taken from the exception's stack trace.
 */
using System;
using System.IO;

namespace TalvoVik
{
    public class DebugHandler
    {
        ~DebugHandler()
        {
            swDebug.Close();
        }

        public static string Write(string sOut)
        {
            return DebugHandler.Write(sOut, null);
        }
        public static string Write(System.Exception Ex)
        {
            return DebugHandler.Write(null, Ex);
        }

        public static string Write(string sOut, System.Exception Ex)
        {
            string sEx = "";
            if (Ex != null)
            {
                // The text between the last "TalvoVik." (9 characters long) and the last "(" is
                // returned as the failing method name.
                int iStart = Ex.StackTrace.LastIndexOf("TalvoVik.") + 9;
                // For a one-frame trace "at TalvoVik.ColorRGB.get_GetRegColor()", the text
                // returned is "ColorRGB.get_GetRegColor".
                int iStop = Ex.StackTrace.LastIndexOf("(");
                // iStart > 8 means "TalvoVik." was found; otherwise an empty string is returned.
                if (iStart > 8 && iStop > iStart)
                {
                    sEx = Ex.StackTrace.Substring(iStart, iStop - iStart);
                }
            }
            try
            {
                swDebug.WriteLine(DateTime.Now.ToString() + "\t" + sOut);
            }
            catch (System.ObjectDisposedException)
            {
                // A disposed writer is replaced by a new one on the same path in append mode, so
                // earlier entries are kept and the line is written again.
                if (swDebug != null)
                {
                    swDebug.Close();
                }
                swDebug = new StreamWriter(clsMain.sDataDirectory + clsMain.sDebugFile, true);
                swDebug.WriteLine(DateTime.Now.ToString() + "\t" + sOut);
            }
            if (Ex != null)
            {
                string sInner = "";
                if (Ex.InnerException != null)
                    sInner = Ex.InnerException.Message + Environment.NewLine;
                // The inner exception's message, if there is one, goes between the outer message
                // and the stack trace.
                swDebug.WriteLine(Ex.Message + Environment.NewLine + sInner + Ex.StackTrace);
            }
            swDebug.Flush();
            return sEx;
        }
        public static string Path
        {
            get
            {
                return (clsMain.sDataDirectory + clsMain.sDebugFile);
            }
        }

        public static StreamWriter swDebug = new StreamWriter(clsMain.sDataDirectory + clsMain.sDebugFile, true);
    }
}
