namespace TalvoVik
{
    /// <summary>
    /// Product variant "Med", "Frigo" or "Basal". It starts from the stored value "AppTyp", which
    /// FrmInstall writes, and is not stored here.
    /// </summary>
    public static class AppType
    {
        private static string msType = (Reg.GetValue(Reg.RegAPPTYP, "Med") ?? "Med").ToString();
        private static bool mbChanged;

        public static string Type
        {
            get { return msType; }
            set
            {
                // Only a different value counts; frmOpt sets the type at every tab change.
                if (value != msType) mbChanged = true;
                msType = value;
            }
        }

        /// <summary>
        /// True after Type got a different value, until TypeAndReset is read.
        /// </summary>
        public static bool Changed
        {
            get { return mbChanged; }
        }

        /// <summary>
        /// The window caption; frmOpt takes the type back after the 9 characters "TalvoVik ".
        /// </summary>
        public static string HeaderText
        {
            get { return "TalvoVik " + msType; }
        }

        public static string TypeAndReset
        {
            get
            {
                mbChanged = false;
                return msType;
            }
        }
    }
}
