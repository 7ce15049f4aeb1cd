namespace TalvoVik {
    /// <summary>
    /// Generated from the matching .resx file by the strongly typed resource builder, so hand edits
    /// here are lost when the resources are saved again; add or rename entries in the .resx
    /// instead.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Strings {
        
        /// <summary>
        /// Created on first use by ResourceManager and kept for the life of the process; every
        /// property shares this one instance.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Left null unless Culture is set, and null tells the ResourceManager to use the calling
        /// thread's CurrentUICulture on every lookup.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// The constructor exists only so the type is not static in the generated form; nothing
        /// creates instances, and the attribute keeps code analysis from flagging it.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings() {
        }
        
        /// <summary>
        /// Hidden from normal IntelliSense because callers are meant to use the typed properties,
        /// not look up keys by hand.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Lazy creation means no resource work happens until the first string is read. Two
                // threads racing here can each build an instance; the later assignment wins, and
                // both point at the same embedded resources, so any lookup gives the same text.
                if ((resourceMan == null)) {
                    // The base name must equal the embedded resource's manifest name, root
                    // namespace plus resource file name. If the namespace or .resx is renamed
                    // without regenerating, the first GetString throws
                    // MissingManifestResourceException instead of returning text.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TalvoVik.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        /// Hidden from IntelliSense like ResourceManager; this is the override for which language
        /// every property below returns.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                // Assigning null returns to following each thread's CurrentUICulture. A specific
                // culture such as de-CH falls back to de and then to the neutral resources when a
                // key is missing there.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// Every getter runs a fresh lookup with no caching in this class, so a Culture change
        /// takes effect on the next read. GetString returns null when the key is absent from every
        /// culture in the fallback chain, including the neutral one.
        /// </summary>
        internal static string AdapterID {
            get {
                return ResourceManager.GetString("AdapterID", resourceCulture);
            }
        }
        
        internal static string AdapterIdentifikation {
            get {
                return ResourceManager.GetString("AdapterIdentifikation", resourceCulture);
            }
        }
        
        internal static string AdapterNotFound {
            get {
                return ResourceManager.GetString("AdapterNotFound", resourceCulture);
            }
        }
        
        internal static string AdapterRegistration {
            get {
                return ResourceManager.GetString("AdapterRegistration", resourceCulture);
            }
        }
        
        internal static string AdapterRegistrationOut {
            get {
                return ResourceManager.GetString("AdapterRegistrationOut", resourceCulture);
            }
        }
        
        internal static string AdapterReplace {
            get {
                return ResourceManager.GetString("AdapterReplace", resourceCulture);
            }
        }
        
        internal static string AdapterSearch {
            get {
                return ResourceManager.GetString("AdapterSearch", resourceCulture);
            }
        }
        
        /// <summary>
        /// Names here mix German and English and some hold underscores; they mirror the resource
        /// keys as stored, and the builder only replaces characters not valid in identifiers.
        /// </summary>
        internal static string Aktuelle_Temperatur {
            get {
                return ResourceManager.GetString("Aktuelle_Temperatur", resourceCulture);
            }
        }
        
        internal static string ChartTitle {
            get {
                return ResourceManager.GetString("ChartTitle", resourceCulture);
            }
        }
        
        internal static string Chip_Start_Error {
            get {
                return ResourceManager.GetString("Chip_Start_Error", resourceCulture);
            }
        }
        
        internal static string ChipClockError {
            get {
                return ResourceManager.GetString("ChipClockError", resourceCulture);
            }
        }
        
        internal static string ChipIdentError {
            get {
                return ResourceManager.GetString("ChipIdentError", resourceCulture);
            }
        }
        
        internal static string ChipMemoryError {
            get {
                return ResourceManager.GetString("ChipMemoryError", resourceCulture);
            }
        }
        
        internal static string ChipOld {
            get {
                return ResourceManager.GetString("ChipOld", resourceCulture);
            }
        }
        
        internal static string ChipOpenError {
            get {
                return ResourceManager.GetString("ChipOpenError", resourceCulture);
            }
        }
        
        internal static string ChipProgNew {
            get {
                return ResourceManager.GetString("ChipProgNew", resourceCulture);
            }
        }
        
        internal static string ChipProgramError {
            get {
                return ResourceManager.GetString("ChipProgramError", resourceCulture);
            }
        }
        
        internal static string ChipReadError {
            get {
                return ResourceManager.GetString("ChipReadError", resourceCulture);
            }
        }
        
        internal static string ChipReset {
            get {
                return ResourceManager.GetString("ChipReset", resourceCulture);
            }
        }
        
        internal static string ChipSampleError {
            get {
                return ResourceManager.GetString("ChipSampleError", resourceCulture);
            }
        }
        
        internal static string ChipStartErrorHint {
            get {
                return ResourceManager.GetString("ChipStartErrorHint", resourceCulture);
            }
        }
        
        internal static string ChipTest {
            get {
                return ResourceManager.GetString("ChipTest", resourceCulture);
            }
        }
        
        internal static string ChipTestRead {
            get {
                return ResourceManager.GetString("ChipTestRead", resourceCulture);
            }
        }
        
        internal static string ChipUncalibrated {
            get {
                return ResourceManager.GetString("ChipUncalibrated", resourceCulture);
            }
        }
        
        internal static string ChipUncalibratedSend {
            get {
                return ResourceManager.GetString("ChipUncalibratedSend", resourceCulture);
            }
        }
        
        internal static string Chipwechsel_Name_ok {
            get {
                return ResourceManager.GetString("Chipwechsel_Name_ok", resourceCulture);
            }
        }
        
        internal static string CodeError {
            get {
                return ResourceManager.GetString("CodeError", resourceCulture);
            }
        }
        
        internal static string DateFormatError {
            get {
                return ResourceManager.GetString("DateFormatError", resourceCulture);
            }
        }
        
        internal static string DateOutOfRange {
            get {
                return ResourceManager.GetString("DateOutOfRange", resourceCulture);
            }
        }
        
        internal static string DisplaySpline {
            get {
                return ResourceManager.GetString("DisplaySpline", resourceCulture);
            }
        }
        
        internal static string Druckproblem {
            get {
                return ResourceManager.GetString("Druckproblem", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like the other entries, this returns whatever text the resource file holds for the
        /// active culture; any placeholders inside it are filled by the caller, not here.
        /// </summary>
        internal static string Email_System_weitergeleitet {
            get {
                return ResourceManager.GetString("Email_System_weitergeleitet", resourceCulture);
            }
        }
        
        internal static string EnterPassword {
            get {
                return ResourceManager.GetString("EnterPassword", resourceCulture);
            }
        }
        
        internal static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        internal static string Error_Start_Temperatur {
            get {
                return ResourceManager.GetString("Error_Start_Temperatur", resourceCulture);
            }
        }
        
        internal static string EventImportError {
            get {
                return ResourceManager.GetString("EventImportError", resourceCulture);
            }
        }
        
        internal static string EventsImported {
            get {
                return ResourceManager.GetString("EventsImported", resourceCulture);
            }
        }
        
        internal static string ExcelFileSaveError {
            get {
                return ResourceManager.GetString("ExcelFileSaveError", resourceCulture);
            }
        }
        
        internal static string ExcelTemplateError {
            get {
                return ResourceManager.GetString("ExcelTemplateError", resourceCulture);
            }
        }
        
        internal static string ExcelVersionError {
            get {
                return ResourceManager.GetString("ExcelVersionError", resourceCulture);
            }
        }
        
        internal static string Fehler_beim_Starten_des_Updates {
            get {
                return ResourceManager.GetString("Fehler_beim_Starten_des_Updates", resourceCulture);
            }
        }
        
        internal static string Fehler_Weiterleiten_Email {
            get {
                return ResourceManager.GetString("Fehler_Weiterleiten_Email", resourceCulture);
            }
        }
        
        internal static string Fehler_Zusammenstellen_Email {
            get {
                return ResourceManager.GetString("Fehler_Zusammenstellen_Email", resourceCulture);
            }
        }
        
        internal static string FileExists {
            get {
                return ResourceManager.GetString("FileExists", resourceCulture);
            }
        }
        
        internal static string FileOpenError {
            get {
                return ResourceManager.GetString("FileOpenError", resourceCulture);
            }
        }
        
        internal static string FileReadError {
            get {
                return ResourceManager.GetString("FileReadError", resourceCulture);
            }
        }
        
        internal static string FormatError {
            get {
                return ResourceManager.GetString("FormatError", resourceCulture);
            }
        }
        
        /// <summary>
        /// If this text is used with string.Format, the placeholder count in each translated
        /// version must match the arguments the caller passes, or formatting throws at run time for
        /// that language only.
        /// </summary>
        internal static string FormatError_in_Line {
            get {
                return ResourceManager.GetString("FormatError_in_Line", resourceCulture);
            }
        }
        
        internal static string GetFolder {
            get {
                return ResourceManager.GetString("GetFolder", resourceCulture);
            }
        }
        
        internal static string GetFolderXLS {
            get {
                return ResourceManager.GetString("GetFolderXLS", resourceCulture);
            }
        }
        
        internal static string HelpSetting {
            get {
                return ResourceManager.GetString("HelpSetting", resourceCulture);
            }
        }
        
        internal static string InputFormatError {
            get {
                return ResourceManager.GetString("InputFormatError", resourceCulture);
            }
        }
        
        internal static string InstallationOldStandards {
            get {
                return ResourceManager.GetString("InstallationOldStandards", resourceCulture);
            }
        }
        
        internal static string Justify {
            get {
                return ResourceManager.GetString("Justify", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returned text is passed as is; nothing here adds error details, so callers append any
        /// system message themselves.
        /// </summary>
        internal static string MAPISendMailError {
            get {
                return ResourceManager.GetString("MAPISendMailError", resourceCulture);
            }
        }
        
        internal static string Messung {
            get {
                return ResourceManager.GetString("Messung", resourceCulture);
            }
        }
        
        internal static string Messung_beenden {
            get {
                return ResourceManager.GetString("Messung_beenden", resourceCulture);
            }
        }
        
        internal static string MessungAbgeschlossen {
            get {
                return ResourceManager.GetString("MessungAbgeschlossen", resourceCulture);
            }
        }
        
        internal static string MessungAbstand {
            get {
                return ResourceManager.GetString("MessungAbstand", resourceCulture);
            }
        }
        
        internal static string MessungAktiv {
            get {
                return ResourceManager.GetString("MessungAktiv", resourceCulture);
            }
        }
        
        internal static string MessungConfig {
            get {
                return ResourceManager.GetString("MessungConfig", resourceCulture);
            }
        }
        
        internal static string MessungDeltaTPC {
            get {
                return ResourceManager.GetString("MessungDeltaTPC", resourceCulture);
            }
        }
        
        internal static string MessungDeltaTPCStop {
            get {
                return ResourceManager.GetString("MessungDeltaTPCStop", resourceCulture);
            }
        }
        
        internal static string MessungDeltaTPCStopping {
            get {
                return ResourceManager.GetString("MessungDeltaTPCStopping", resourceCulture);
            }
        }
        
        internal static string MessungDuration {
            get {
                return ResourceManager.GetString("MessungDuration", resourceCulture);
            }
        }
        
        internal static string MessungenStart {
            get {
                return ResourceManager.GetString("MessungenStart", resourceCulture);
            }
        }
        
        internal static string MessungIdle {
            get {
                return ResourceManager.GetString("MessungIdle", resourceCulture);
            }
        }
        
        internal static string MessungIntervall {
            get {
                return ResourceManager.GetString("MessungIntervall", resourceCulture);
            }
        }
        
        internal static string MessungKeine {
            get {
                return ResourceManager.GetString("MessungKeine", resourceCulture);
            }
        }
        
        internal static string MessungMaxDauer {
            get {
                return ResourceManager.GetString("MessungMaxDauer", resourceCulture);
            }
        }
        
        internal static string MessungNachTemp {
            get {
                return ResourceManager.GetString("MessungNachTemp", resourceCulture);
            }
        }
        
        internal static string MessungName {
            get {
                return ResourceManager.GetString("MessungName", resourceCulture);
            }
        }
        
        internal static string MessungOk {
            get {
                return ResourceManager.GetString("MessungOk", resourceCulture);
            }
        }
        
        internal static string MessungOverwrite {
            get {
                return ResourceManager.GetString("MessungOverwrite", resourceCulture);
            }
        }
        
        internal static string MessungProbe {
            get {
                return ResourceManager.GetString("MessungProbe", resourceCulture);
            }
        }
        
        internal static string MessungStart {
            get {
                return ResourceManager.GetString("MessungStart", resourceCulture);
            }
        }
        
        internal static string MessungStartTemp {
            get {
                return ResourceManager.GetString("MessungStartTemp", resourceCulture);
            }
        }
        
        internal static string MessungStopError {
            get {
                return ResourceManager.GetString("MessungStopError", resourceCulture);
            }
        }
        
        internal static string MessungTempGT {
            get {
                return ResourceManager.GetString("MessungTempGT", resourceCulture);
            }
        }
        
        internal static string MessungTempLT {
            get {
                return ResourceManager.GetString("MessungTempLT", resourceCulture);
            }
        }
        
        internal static string MessungZyklisch {
            get {
                return ResourceManager.GetString("MessungZyklisch", resourceCulture);
            }
        }
        
        internal static string MKTError {
            get {
                return ResourceManager.GetString("MKTError", resourceCulture);
            }
        }
        
        internal static string NoAdapter {
            get {
                return ResourceManager.GetString("NoAdapter", resourceCulture);
            }
        }
        
        internal static string NoData {
            get {
                return ResourceManager.GetString("NoData", resourceCulture);
            }
        }
        
        internal static string NoHelp {
            get {
                return ResourceManager.GetString("NoHelp", resourceCulture);
            }
        }
        
        internal static string NoJustify {
            get {
                return ResourceManager.GetString("NoJustify", resourceCulture);
            }
        }
        
        internal static string NotAdjusted {
            get {
                return ResourceManager.GetString("NotAdjusted", resourceCulture);
            }
        }
        
        internal static string NotAdjustedSince {
            get {
                return ResourceManager.GetString("NotAdjustedSince", resourceCulture);
            }
        }
        
        internal static string Nox64Driver {
            get {
                return ResourceManager.GetString("Nox64Driver", resourceCulture);
            }
        }
        
        internal static string PasswordError {
            get {
                return ResourceManager.GetString("PasswordError", resourceCulture);
            }
        }
        
        internal static string ProgramingInputTempError {
            get {
                return ResourceManager.GetString("ProgramingInputTempError", resourceCulture);
            }
        }
        
        internal static string ProgramingInputTempOutOfRange {
            get {
                return ResourceManager.GetString("ProgramingInputTempOutOfRange", resourceCulture);
            }
        }
        
        internal static string ProgramingMinTempError {
            get {
                return ResourceManager.GetString("ProgramingMinTempError", resourceCulture);
            }
        }
        
        internal static string ProgramingOverwrite {
            get {
                return ResourceManager.GetString("ProgramingOverwrite", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key keeps the spelling shown; renaming it in the .resx without regenerating leaves
        /// this property returning null.
        /// </summary>
        internal static string PrograminIntervalError {
            get {
                return ResourceManager.GetString("PrograminIntervalError", resourceCulture);
            }
        }
        
        internal static string ProgrammingChangeStandards {
            get {
                return ResourceManager.GetString("ProgrammingChangeStandards", resourceCulture);
            }
        }
        
        internal static string ProgrammingTempInputError {
            get {
                return ResourceManager.GetString("ProgrammingTempInputError", resourceCulture);
            }
        }
        
        internal static string Registration {
            get {
                return ResourceManager.GetString("Registration", resourceCulture);
            }
        }
        
        internal static string RemovePassword {
            get {
                return ResourceManager.GetString("RemovePassword", resourceCulture);
            }
        }
        
        internal static string Restart {
            get {
                return ResourceManager.GetString("Restart", resourceCulture);
            }
        }
        
        /// <summary>
        /// The upper-case key follows the resource entry's own name; the builder does not change
        /// letter case, so the property name and key stay identical.
        /// </summary>
        internal static string SAMPLESETTING_FAST {
            get {
                return ResourceManager.GetString("SAMPLESETTING_FAST", resourceCulture);
            }
        }
        
        internal static string SAMPLESETTING_ROUTINE {
            get {
                return ResourceManager.GetString("SAMPLESETTING_ROUTINE", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key and property share the spelling stored in the resource file, and lookups are case
        /// sensitive by default, so both must change together.
        /// </summary>
        internal static string SAMPLESETTING_WIZZARD {
            get {
                return ResourceManager.GetString("SAMPLESETTING_WIZZARD", resourceCulture);
            }
        }
        
        internal static string SaveChanges {
            get {
                return ResourceManager.GetString("SaveChanges", resourceCulture);
            }
        }
        
        internal static string SchlussKontrolle {
            get {
                return ResourceManager.GetString("SchlussKontrolle", resourceCulture);
            }
        }
        
        internal static string Selektion_von {
            get {
                return ResourceManager.GetString("Selektion_von", resourceCulture);
            }
        }
        
        internal static string SetPassword {
            get {
                return ResourceManager.GetString("SetPassword", resourceCulture);
            }
        }
        
        internal static string Splinefactor {
            get {
                return ResourceManager.GetString("Splinefactor", resourceCulture);
            }
        }
        
        internal static string TemplateOverwrite {
            get {
                return ResourceManager.GetString("TemplateOverwrite", resourceCulture);
            }
        }
        
        internal static string TemplateRead {
            get {
                return ResourceManager.GetString("TemplateRead", resourceCulture);
            }
        }
        
        internal static string TemplateResetError {
            get {
                return ResourceManager.GetString("TemplateResetError", resourceCulture);
            }
        }
        
        internal static string TemplateSave {
            get {
                return ResourceManager.GetString("TemplateSave", resourceCulture);
            }
        }
        
        internal static string TemplateSaveError {
            get {
                return ResourceManager.GetString("TemplateSaveError", resourceCulture);
            }
        }
        
        internal static string TemplateStandardOverwrite {
            get {
                return ResourceManager.GetString("TemplateStandardOverwrite", resourceCulture);
            }
        }
        
        internal static string TempRange {
            get {
                return ResourceManager.GetString("TempRange", resourceCulture);
            }
        }
        
        internal static string TerminalServerExecNotAllowed {
            get {
                return ResourceManager.GetString("TerminalServerExecNotAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key spelling is taken from the resource entry as stored; the lookup depends on that
        /// exact text.
        /// </summary>
        internal static string TextToLong {
            get {
                return ResourceManager.GetString("TextToLong", resourceCulture);
            }
        }
        
        internal static string ToolTipBatteryEmpty {
            get {
                return ResourceManager.GetString("ToolTipBatteryEmpty", resourceCulture);
            }
        }
        
        internal static string ToolTipChipOld {
            get {
                return ResourceManager.GetString("ToolTipChipOld", resourceCulture);
            }
        }
        
        internal static string ToolTipChipJustify {
            get {
                return ResourceManager.GetString("ToolTipChipJustify", resourceCulture);
            }
        }
        
        internal static string TotalSamples {
            get {
                return ResourceManager.GetString("TotalSamples", resourceCulture);
            }
        }
        
        internal static string UntilRegistration {
            get {
                return ResourceManager.GetString("UntilRegistration", resourceCulture);
            }
        }
        
        internal static string WebSiteError {
            get {
                return ResourceManager.GetString("WebSiteError", resourceCulture);
            }
        }
        
        internal static string WebSiteInstall {
            get {
                return ResourceManager.GetString("WebSiteInstall", resourceCulture);
            }
        }
        
        internal static string WebSiteNoNewVersion {
            get {
                return ResourceManager.GetString("WebSiteNoNewVersion", resourceCulture);
            }
        }
        
        internal static string WebSiteUpdate {
            get {
                return ResourceManager.GetString("WebSiteUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        /// Last generated entry. Properties are emitted in the builder's sorted order, so a new key
        /// lands at its sorted position rather than at the end when the file is regenerated.
        /// </summary>
        internal static string WebSiteUpdateProgress {
            get {
                return ResourceManager.GetString("WebSiteUpdateProgress", resourceCulture);
            }
        }
    }
}
