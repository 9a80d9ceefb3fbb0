/*
 * Exposes the localised text entries of the embedded resource set WeeButton.TextLabels as static
 * string properties. Every property getter passes its own name as the key to one shared
 * ResourceManager, which is created on first use, and to the shared culture held in
 * resourceCulture. Assigning Culture therefore changes the language of every later read across the
 * program, while leaving it null makes each lookup follow the calling thread's CurrentUICulture.
 * No call order is required: the first property read builds the manager, and each read fetches the
 * string again rather than keeping it in a field.
 */
namespace WeeButton {
    /// <summary>
    /// The debugger treats these members as non-user code, so stepping skips over the lookup
    /// plumbing and returns to the calling code.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class TextLabels {
        
        /// <summary>
        /// Lookup object shared by every property. It stays null until the ResourceManager getter
        /// first runs and is never reset afterwards, so the base name and assembly stay fixed for
        /// the life of the process.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Culture used for every lookup. It is null by default, which makes GetString use the
        /// calling thread's CurrentUICulture at the moment of each read. Because it is static, one
        /// assignment affects all threads and all later reads.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// The constructor takes no arguments and sets nothing. All data sit in static members, so
        /// an instance carries no state and no caller needs one. The attribute quiets the analysis
        /// rule that flags code with no callers.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal TextLabels() {
        }
        
        /// <summary>
        /// Hidden from ordinary code-completion lists by the Advanced browsable state, though still
        /// callable. Callers can use it directly to read keys that have no property here, or to
        /// read objects rather than strings.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Creation waits until the first lookup, so nothing is loaded until some text is
                // needed. There is no lock: two threads racing on the first call can each build a
                // manager, and the later assignment is kept. Both managers come from the same base
                // name and assembly, so either one yields the same strings.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded resource's name without its .resources
                    // suffix, and the assembly is the one that holds this type. Cultures other
                    // than the neutral one are searched in satellite assemblies. If neither the
                    // requested culture nor the neutral set can be found, GetString throws
                    // MissingManifestResourceException instead of returning null.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("WeeButton.TextLabels", typeof(TextLabels).Assembly);
                    // The field is assigned only after the constructor has returned, so later
                    // calls always get a finished manager.
                    resourceMan = temp;
                }
                // Every call after the first returns the stored manager. ResourceManager keeps
                // each culture's resource set once it has loaded it, so repeated property reads do
                // not reopen the resource data.
                return resourceMan;
            }
        }
        
        /// <summary>
        /// Overrides the thread UI culture for all lookups made through these properties. For
        /// example, with Culture set to fr-CA, a read tries fr-CA, then fr, then the neutral
        /// resources in this assembly, and takes the first set that has the key.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                // Null unless a caller has assigned a culture. A null here is passed straight to
                // GetString, which then uses CurrentUICulture.
                return resourceCulture;
            }
            set {
                // The assigned CultureInfo is stored as given, with no checks, and used by the
                // next lookup. Assigning null restores thread-culture behaviour. Text already read
                // into controls keeps its old language until it is fetched again.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// Like every property in this class, the getter uses a key identical to its own name.
        /// Renaming the property alone leaves the lookup unchanged, but changing the key string
        /// requires the resource entry to be renamed as well.
        /// </summary>
        internal static string DEVICECHOICE_TITLE {
            get {
                // Returns null when no resource set in the fallback chain has an entry under this
                // key, so callers receive null rather than an exception.
                return ResourceManager.GetString("DEVICECHOICE_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads the shared culture at call time, so the same property can return different text
        /// before and after Culture is assigned.
        /// </summary>
        internal static string IBUTTON_DOWNLOAD_DEVICELIST {
            get {
                return ResourceManager.GetString("IBUTTON_DOWNLOAD_DEVICELIST", resourceCulture);
            }
        }
        
        /// <summary>
        /// The first read of any property here, this one included, is what creates the
        /// ResourceManager.
        /// </summary>
        internal static string IBUTTON_DOWNLOAD_FILE {
            get {
                return ResourceManager.GetString("IBUTTON_DOWNLOAD_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        /// A separate key from IBUTTON_FILE_QUIT and IBUTTON_MISSION_FILE_QUIT. Each is resolved on
        /// its own, so their texts can differ within one culture.
        /// </summary>
        internal static string IBUTTON_DOWNLOAD_FILE_QUIT {
            get {
                return ResourceManager.GetString("IBUTTON_DOWNLOAD_FILE_QUIT", resourceCulture);
            }
        }
        
        /// <summary>
        /// Only string values can be read this way: if the entry under this key held a non-string
        /// object, GetString would throw InvalidOperationException.
        /// </summary>
        internal static string IBUTTON_DOWNLOAD_HUMIDITY {
            get {
                return ResourceManager.GetString("IBUTTON_DOWNLOAD_HUMIDITY", resourceCulture);
            }
        }
        
        /// <summary>
        /// Keys are matched in full, never by prefix, so this entry and
        /// IBUTTON_DOWNLOAD_LISTBOXSTATUS never stand in for each other.
        /// </summary>
        internal static string IBUTTON_DOWNLOAD_LISTBOX {
            get {
                return ResourceManager.GetString("IBUTTON_DOWNLOAD_LISTBOX", resourceCulture);
            }
        }
        
        internal static string IBUTTON_DOWNLOAD_LISTBOXSTATUS {
            get {
                return ResourceManager.GetString("IBUTTON_DOWNLOAD_LISTBOXSTATUS", resourceCulture);
            }
        }
        
        /// <summary>
        /// Independent of IBUTTON_DOWNLOAD_PROGRESS2. The trailing digit there is part of that key,
        /// not an index into a list.
        /// </summary>
        internal static string IBUTTON_DOWNLOAD_PROGRESS {
            get {
                return ResourceManager.GetString("IBUTTON_DOWNLOAD_PROGRESS", resourceCulture);
            }
        }
        
        internal static string IBUTTON_DOWNLOAD_PROGRESS2 {
            get {
                return ResourceManager.GetString("IBUTTON_DOWNLOAD_PROGRESS2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Separate from IBUTTON_DOWNLOAD_TEMPRESULT. No entry here is built by combining the text
        /// of other keys.
        /// </summary>
        internal static string IBUTTON_DOWNLOAD_RESULT {
            get {
                return ResourceManager.GetString("IBUTTON_DOWNLOAD_RESULT", resourceCulture);
            }
        }
        
        /// <summary>
        /// Case matters: a key written with different letter case would not find this entry,
        /// because the manager's IgnoreCase is never set here and lookups stay case-sensitive.
        /// </summary>
        internal static string IBUTTON_DOWNLOAD_STATUS {
            get {
                return ResourceManager.GetString("IBUTTON_DOWNLOAD_STATUS", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each of the three TEMP_ keys that begin here is fetched with its own GetString call, and
        /// none derives its text from another.
        /// </summary>
        internal static string IBUTTON_DOWNLOAD_TEMP_SAVE {
            get {
                return ResourceManager.GetString("IBUTTON_DOWNLOAD_TEMP_SAVE", resourceCulture);
            }
        }
        
        internal static string IBUTTON_DOWNLOAD_TEMP_SPREAD {
            get {
                return ResourceManager.GetString("IBUTTON_DOWNLOAD_TEMP_SPREAD", resourceCulture);
            }
        }
        
        internal static string IBUTTON_DOWNLOAD_TEMP_TEXT {
            get {
                return ResourceManager.GetString("IBUTTON_DOWNLOAD_TEMP_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        /// Listed after the TEMP_ keys, since in this listing the underscore sorts ahead of letters
        /// and TEMP_TEXT comes before TEMPERATURE.
        /// </summary>
        internal static string IBUTTON_DOWNLOAD_TEMPERATURE {
            get {
                return ResourceManager.GetString("IBUTTON_DOWNLOAD_TEMPERATURE", resourceCulture);
            }
        }
        
        internal static string IBUTTON_DOWNLOAD_TEMPRESULT {
            get {
                return ResourceManager.GetString("IBUTTON_DOWNLOAD_TEMPRESULT", resourceCulture);
            }
        }
        
        /// <summary>
        /// With Culture left null, a thread whose UI culture is de-DE gets the de-DE text if there
        /// is one, otherwise the de text, otherwise the neutral text.
        /// </summary>
        internal static string IBUTTON_DOWNLOAD_TIME {
            get {
                return ResourceManager.GetString("IBUTTON_DOWNLOAD_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reading this property again is the only way to pick up a culture assigned after the text
        /// was first shown.
        /// </summary>
        internal static string IBUTTON_DOWNLOAD_UNITS {
            get {
                return ResourceManager.GetString("IBUTTON_DOWNLOAD_UNITS", resourceCulture);
            }
        }
        
        /// <summary>
        /// No relation to the QUIT keys under other prefixes is enforced in code: each entry is
        /// edited and translated separately.
        /// </summary>
        internal static string IBUTTON_FILE_QUIT {
            get {
                return ResourceManager.GetString("IBUTTON_FILE_QUIT", resourceCulture);
            }
        }
        
        /// <summary>
        /// Entries under the IBUTTON_MAIN_ keys are looked up one at a time, with no bulk load of a
        /// group, so each read is a separate GetString call.
        /// </summary>
        internal static string IBUTTON_MAIN_DOWNLOAD {
            get {
                return ResourceManager.GetString("IBUTTON_MAIN_DOWNLOAD", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MAIN_FILE {
            get {
                return ResourceManager.GetString("IBUTTON_MAIN_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        /// IBUTTON_MAIN_HELP and the IBUTTON_MAIN_HELP_ keys that follow share only a prefix. Each
        /// resolves alone, and a missing one yields null without affecting the others.
        /// </summary>
        internal static string IBUTTON_MAIN_HELP {
            get {
                return ResourceManager.GetString("IBUTTON_MAIN_HELP", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MAIN_HELP_ABOUT {
            get {
                return ResourceManager.GetString("IBUTTON_MAIN_HELP_ABOUT", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MAIN_HELP_DOCUMENTATION {
            get {
                return ResourceManager.GetString("IBUTTON_MAIN_HELP_DOCUMENTATION", resourceCulture);
            }
        }
        
        /// <summary>
        /// Depends only on the culture in effect at the moment of the read, like the others. It
        /// does not assign Culture itself.
        /// </summary>
        internal static string IBUTTON_MAIN_HELP_LANGUAGE {
            get {
                return ResourceManager.GetString("IBUTTON_MAIN_HELP_LANGUAGE", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MAIN_HELP_WEBSITE {
            get {
                return ResourceManager.GetString("IBUTTON_MAIN_HELP_WEBSITE", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MAIN_MISSION {
            get {
                return ResourceManager.GetString("IBUTTON_MAIN_MISSION", resourceCulture);
            }
        }
        
        /// <summary>
        /// IBUTTON_MAIN_NAME and WEETAG_MAIN_NAME are unrelated keys, so editing one entry leaves
        /// the other's text as it was.
        /// </summary>
        internal static string IBUTTON_MAIN_NAME {
            get {
                return ResourceManager.GetString("IBUTTON_MAIN_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        /// Distinct from WEETAG_MAIN_OPTION_CALIBRATION: the prefix is part of the key, so the two
        /// can be translated differently.
        /// </summary>
        internal static string IBUTTON_MAIN_OPTION_CALIBRATION {
            get {
                return ResourceManager.GetString("IBUTTON_MAIN_OPTION_CALIBRATION", resourceCulture);
            }
        }
        
        /// <summary>
        /// No code here pairs this entry with WEETAG_MAIN_OPTION_PRESSURE. The two keys differ in
        /// spelling and are separate entries.
        /// </summary>
        internal static string IBUTTON_MAIN_OPTION_PRESSION {
            get {
                return ResourceManager.GetString("IBUTTON_MAIN_OPTION_PRESSION", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MAIN_OPTION_TEMP {
            get {
                return ResourceManager.GetString("IBUTTON_MAIN_OPTION_TEMP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Resolved through the same shared manager and culture as every other property. No state
        /// is changed by reading it.
        /// </summary>
        internal static string IBUTTON_MAIN_STOPMISSION {
            get {
                return ResourceManager.GetString("IBUTTON_MAIN_STOPMISSION", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key has an underscore before 21, unlike the IBUTTON_MISSION21_ keys further down,
        /// so it is none of those entries.
        /// </summary>
        internal static string IBUTTON_MISSION_21 {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION_21", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION_DESCRIPTION {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION_DEVICES {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION_DEVICES", resourceCulture);
            }
        }
        
        /// <summary>
        /// ERROR1 and ERROR2 are two keys, not one entry chosen by a number. Code needing one of
        /// them must name that property.
        /// </summary>
        internal static string IBUTTON_MISSION_ERROR1 {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION_ERROR1", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION_ERROR2 {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION_ERROR2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Another FILE key under its own prefix, looked up independently of the DOWNLOAD and MAIN
        /// variants.
        /// </summary>
        internal static string IBUTTON_MISSION_FILE {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION_FILE", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION_FILE_QUIT {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION_FILE_QUIT", resourceCulture);
            }
        }
        
        /// <summary>
        /// Opens the IBUTTON_MISSION21_ keys. Each of them falls back on its own, so one culture
        /// may translate some and leave the rest to neutral text.
        /// </summary>
        internal static string IBUTTON_MISSION21_ALARM {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION21_ALARM", resourceCulture);
            }
        }
        
        /// <summary>
        /// ALARMSETTING has no digit, while the next three end in 2, 3 and 4. Each digit is part of
        /// its key, and nothing here computes a key from a number.
        /// </summary>
        internal static string IBUTTON_MISSION21_ALARMSETTING {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION21_ALARMSETTING", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION21_ALARMSETTING2 {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION21_ALARMSETTING2", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION21_ALARMSETTING3 {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION21_ALARMSETTING3", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION21_ALARMSETTING4 {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION21_ALARMSETTING4", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION21_ALLIBUTTON {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION21_ALLIBUTTON", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION21_CLOCKALARM {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION21_CLOCKALARM", resourceCulture);
            }
        }
        
        /// <summary>
        /// FREQUENCY sorts before the FREQULINE keys because at the sixth letter E comes before L.
        /// </summary>
        internal static string IBUTTON_MISSION21_FREQUENCY {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION21_FREQUENCY", resourceCulture);
            }
        }
        
        /// <summary>
        /// FREQULINE1, 3, 4 and 5 are read through separate properties, so showing them in order
        /// means reading each by name.
        /// </summary>
        internal static string IBUTTON_MISSION21_FREQULINE1 {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION21_FREQULINE1", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION21_FREQULINE3 {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION21_FREQULINE3", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION21_FREQULINE4 {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION21_FREQULINE4", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION21_FREQULINE5 {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION21_FREQULINE5", resourceCulture);
            }
        }
        
        /// <summary>
        /// Placed after the FREQULINE keys because at the third character Q sorts after E. The key
        /// is a separate entry spelled as shown, and lookups match that spelling exactly.
        /// </summary>
        internal static string IBUTTON_MISSION21_FRQULINE2 {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION21_FRQULINE2", resourceCulture);
            }
        }
        
        /// <summary>
        /// HIGHALARM and LOWALARM here are independent of the same-named MISSION22 and MISSION23
        /// keys, because each prefix forms part of a distinct key.
        /// </summary>
        internal static string IBUTTON_MISSION21_HIGHALARM {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION21_HIGHALARM", resourceCulture);
            }
        }
        
        /// <summary>
        /// LOPTION and LOPTION_ALARM are two entries, since keys are not matched by prefix.
        /// </summary>
        internal static string IBUTTON_MISSION21_LOPTION {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION21_LOPTION", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION21_LOPTION_ALARM {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION21_LOPTION_ALARM", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION21_LOWALARM {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION21_LOWALARM", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION21_MISSIONBUTTON {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION21_MISSIONBUTTON", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION21_MISSIONGENERAL {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION21_MISSIONGENERAL", resourceCulture);
            }
        }
        
        /// <summary>
        /// MISSIONREPORT1 and MISSIONREPORT2 are read separately. Any joining of the two happens in
        /// the calling code, not here.
        /// </summary>
        internal static string IBUTTON_MISSION21_MISSIONREPORT1 {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION21_MISSIONREPORT1", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION21_MISSIONREPORT2 {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION21_MISSIONREPORT2", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION21_ROPTION {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION21_ROPTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returned as text only. Any number shown alongside it comes from the caller, not from
        /// this lookup.
        /// </summary>
        internal static string IBUTTON_MISSION21_SAMPRATE {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION21_SAMPRATE", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION21_SELECTED {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION21_SELECTED", resourceCulture);
            }
        }
        
        /// <summary>
        /// IBUTTON_MISSION21_STARTTIME, IBUTTON_MISSION22_STARTTIME, IBUTTON_MISSION23_STARTTIME
        /// and WEETAG_MISSION_STARTTIME are four entries, each translated on its own.
        /// </summary>
        internal static string IBUTTON_MISSION21_STARTTIME {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION21_STARTTIME", resourceCulture);
            }
        }
        
        /// <summary>
        /// Opens the IBUTTON_MISSION22_ keys, which follow the same getter pattern and fallback
        /// rules as the MISSION21 group.
        /// </summary>
        internal static string IBUTTON_MISSION22_ALARMMODE {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION22_ALARMMODE", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION22_ALARMTRIGGER {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION22_ALARMTRIGGER", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION22_ALLIBUTTON {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION22_ALLIBUTTON", resourceCulture);
            }
        }
        
        /// <summary>
        /// Separate from the MISSION23 CHANNELHUM and CHANNELTEMP keys. Only the exact key text
        /// decides which entry is read.
        /// </summary>
        internal static string IBUTTON_MISSION22_CHANNEL {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION22_CHANNEL", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION22_HIGHALARM {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION22_HIGHALARM", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION22_LOPTION {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION22_LOPTION", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION22_LOWALARM {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION22_LOWALARM", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION22_MISSIONBUTTON {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION22_MISSIONBUTTON", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION22_MISSIONGENERAL {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION22_MISSIONGENERAL", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION22_MISSIONREPORT1 {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION22_MISSIONREPORT1", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION22_MISSIONREPORT2 {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION22_MISSIONREPORT2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each group's ROLLOVER key is its own entry. Changing this one leaves
        /// IBUTTON_MISSION23_ROLLOVER unchanged.
        /// </summary>
        internal static string IBUTTON_MISSION22_ROLLOVER {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION22_ROLLOVER", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION22_SAMPLING {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION22_SAMPLING", resourceCulture);
            }
        }
        
        /// <summary>
        /// SAMPLING and SAMPLINGMODE are distinct keys, not a key and a variant found by prefix.
        /// </summary>
        internal static string IBUTTON_MISSION22_SAMPLINGMODE {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION22_SAMPLINGMODE", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION22_SELECTED {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION22_SELECTED", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION22_STARTTIME {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION22_STARTTIME", resourceCulture);
            }
        }
        
        /// <summary>
        /// Opens the IBUTTON_MISSION23_ keys, each resolved independently against the shared
        /// culture.
        /// </summary>
        internal static string IBUTTON_MISSION23_ALARMTRIGGER {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION23_ALARMTRIGGER", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION23_ALLIBUTTON {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION23_ALLIBUTTON", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION23_CHANNELHUM {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION23_CHANNELHUM", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION23_CHANNELTEMP {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION23_CHANNELTEMP", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION23_HIGHALARM {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION23_HIGHALARM", resourceCulture);
            }
        }
        
        /// <summary>
        /// The trailing underscore is part of the key, so this entry is distinct from
        /// IBUTTON_MISSION23_HIGHALARM and can hold its own text.
        /// </summary>
        internal static string IBUTTON_MISSION23_HIGHALARM_ {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION23_HIGHALARM_", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION23_LOPTION {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION23_LOPTION", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION23_LOWALARM {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION23_LOWALARM", resourceCulture);
            }
        }
        
        /// <summary>
        /// Again the trailing underscore belongs to the key, which keeps this entry apart from
        /// IBUTTON_MISSION23_LOWALARM.
        /// </summary>
        internal static string IBUTTON_MISSION23_LOWALARM_ {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION23_LOWALARM_", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION23_MISSIONBUTTON {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION23_MISSIONBUTTON", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION23_MISSIONGENERAL {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION23_MISSIONGENERAL", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION23_MISSIONREPORT1 {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION23_MISSIONREPORT1", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION23_MISSIONREPORT2 {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION23_MISSIONREPORT2", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION23_ROLLOVER {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION23_ROLLOVER", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION23_SAMPLING {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION23_SAMPLING", resourceCulture);
            }
        }
        
        /// <summary>
        /// SAMPLINGMODE_HUM and SAMPLINGMODE_TEMP each need their own read. No code here chooses
        /// between them.
        /// </summary>
        internal static string IBUTTON_MISSION23_SAMPLINGMODE_HUM {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION23_SAMPLINGMODE_HUM", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION23_SAMPLINGMODE_TEMP {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION23_SAMPLINGMODE_TEMP", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION23_SELECTED {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION23_SELECTED", resourceCulture);
            }
        }
        
        internal static string IBUTTON_MISSION23_STARTTIME {
            get {
                return ResourceManager.GetString("IBUTTON_MISSION23_STARTTIME", resourceCulture);
            }
        }
        
        /// <summary>
        /// The four IBUTTON_STOPMISSION_ keys are independent entries, and reading one never loads
        /// or caches the others as strings.
        /// </summary>
        internal static string IBUTTON_STOPMISSION_RUNNING {
            get {
                return ResourceManager.GetString("IBUTTON_STOPMISSION_RUNNING", resourceCulture);
            }
        }
        
        internal static string IBUTTON_STOPMISSION_STOP {
            get {
                return ResourceManager.GetString("IBUTTON_STOPMISSION_STOP", resourceCulture);
            }
        }
        
        internal static string IBUTTON_STOPMISSION_STOPALL {
            get {
                return ResourceManager.GetString("IBUTTON_STOPMISSION_STOPALL", resourceCulture);
            }
        }
        
        internal static string IBUTTON_STOPMISSION_STOPPED {
            get {
                return ResourceManager.GetString("IBUTTON_STOPMISSION_STOPPED", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key has neither the IBUTTON nor the WEETAG prefix, but it is fetched the same way
        /// through the shared manager and culture.
        /// </summary>
        internal static string ROD_NOT_FOUND {
            get {
                return ResourceManager.GetString("ROD_NOT_FOUND", resourceCulture);
            }
        }
        
        /// <summary>
        /// Opens the WEETAG_CALIBRATION_ keys. Each returns null on its own if no resource set in
        /// the chain contains it.
        /// </summary>
        internal static string WEETAG_CALIBRATION_CANCELBUTTON {
            get {
                return ResourceManager.GetString("WEETAG_CALIBRATION_CANCELBUTTON", resourceCulture);
            }
        }
        
        internal static string WEETAG_CALIBRATION_COPYBUTTON {
            get {
                return ResourceManager.GetString("WEETAG_CALIBRATION_COPYBUTTON", resourceCulture);
            }
        }
        
        /// <summary>
        /// DATE and DATE1 are separate entries, because the digit is part of the second key.
        /// </summary>
        internal static string WEETAG_CALIBRATION_DATE {
            get {
                return ResourceManager.GetString("WEETAG_CALIBRATION_DATE", resourceCulture);
            }
        }
        
        internal static string WEETAG_CALIBRATION_DATE1 {
            get {
                return ResourceManager.GetString("WEETAG_CALIBRATION_DATE1", resourceCulture);
            }
        }
        
        internal static string WEETAG_CALIBRATION_DEVICE {
            get {
                return ResourceManager.GetString("WEETAG_CALIBRATION_DEVICE", resourceCulture);
            }
        }
        
        internal static string WEETAG_CALIBRATION_FIXEDVALUE {
            get {
                return ResourceManager.GetString("WEETAG_CALIBRATION_FIXEDVALUE", resourceCulture);
            }
        }
        
        internal static string WEETAG_CALIBRATION_GOBUTTON {
            get {
                return ResourceManager.GetString("WEETAG_CALIBRATION_GOBUTTON", resourceCulture);
            }
        }
        
        internal static string WEETAG_CALIBRATION_INCREMENT {
            get {
                return ResourceManager.GetString("WEETAG_CALIBRATION_INCREMENT", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key contains an underscore inside its last segment, and lookups must match it
        /// exactly as written.
        /// </summary>
        internal static string WEETAG_CALIBRATION_INITSERIAL_NUM {
            get {
                return ResourceManager.GetString("WEETAG_CALIBRATION_INITSERIAL_NUM", resourceCulture);
            }
        }
        
        internal static string WEETAG_CALIBRATION_LOTQUALITY {
            get {
                return ResourceManager.GetString("WEETAG_CALIBRATION_LOTQUALITY", resourceCulture);
            }
        }
        
        internal static string WEETAG_CALIBRATION_PARAMETER {
            get {
                return ResourceManager.GetString("WEETAG_CALIBRATION_PARAMETER", resourceCulture);
            }
        }
        
        internal static string WEETAG_CALIBRATION_PCALIB {
            get {
                return ResourceManager.GetString("WEETAG_CALIBRATION_PCALIB", resourceCulture);
            }
        }
        
        internal static string WEETAG_CALIBRATION_STATUS {
            get {
                return ResourceManager.GetString("WEETAG_CALIBRATION_STATUS", resourceCulture);
            }
        }
        
        internal static string WEETAG_CALIBRATION_TCALIB {
            get {
                return ResourceManager.GetString("WEETAG_CALIBRATION_TCALIB", resourceCulture);
            }
        }
        
        /// <summary>
        /// TEMPERATURE, TEMPERATURE1 and TEMPERATURE2 are three independent keys, read through
        /// three properties.
        /// </summary>
        internal static string WEETAG_CALIBRATION_TEMPERATURE {
            get {
                return ResourceManager.GetString("WEETAG_CALIBRATION_TEMPERATURE", resourceCulture);
            }
        }
        
        internal static string WEETAG_CALIBRATION_TEMPERATURE1 {
            get {
                return ResourceManager.GetString("WEETAG_CALIBRATION_TEMPERATURE1", resourceCulture);
            }
        }
        
        internal static string WEETAG_CALIBRATION_TEMPERATURE2 {
            get {
                return ResourceManager.GetString("WEETAG_CALIBRATION_TEMPERATURE2", resourceCulture);
            }
        }
        
        internal static string WEETAG_CALIBRATION_TYPE {
            get {
                return ResourceManager.GetString("WEETAG_CALIBRATION_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns whatever text the resource entry holds for the current culture. Nothing here
        /// computes or checks that text.
        /// </summary>
        internal static string WEETAG_CALIBRATION_VERSION {
            get {
                return ResourceManager.GetString("WEETAG_CALIBRATION_VERSION", resourceCulture);
            }
        }
        
        internal static string WEETAG_DOCUMENTATION {
            get {
                return ResourceManager.GetString("WEETAG_DOCUMENTATION", resourceCulture);
            }
        }
        
        /// <summary>
        /// Matched exactly as spelled here, so this entry is found only under this key and not
        /// under the WEETAG_DOWNLOAD_ names around it.
        /// </summary>
        internal static string WEETAG_DOWLOAD_EXPORT_TEXT {
            get {
                return ResourceManager.GetString("WEETAG_DOWLOAD_EXPORT_TEXT", resourceCulture);
            }
        }
        
        internal static string WEETAG_DOWNLOAD_CANCELBUTTON {
            get {
                return ResourceManager.GetString("WEETAG_DOWNLOAD_CANCELBUTTON", resourceCulture);
            }
        }
        
        internal static string WEETAG_DOWNLOAD_DOWNLOADBUTTON {
            get {
                return ResourceManager.GetString("WEETAG_DOWNLOAD_DOWNLOADBUTTON", resourceCulture);
            }
        }
        
        internal static string WEETAG_DOWNLOAD_EXPORT {
            get {
                return ResourceManager.GetString("WEETAG_DOWNLOAD_EXPORT", resourceCulture);
            }
        }
        
        internal static string WEETAG_DOWNLOAD_FILE_MENU {
            get {
                return ResourceManager.GetString("WEETAG_DOWNLOAD_FILE_MENU", resourceCulture);
            }
        }
        
        internal static string WEETAG_DOWNLOAD_MEMOBUTTON {
            get {
                return ResourceManager.GetString("WEETAG_DOWNLOAD_MEMOBUTTON", resourceCulture);
            }
        }
        
        /// <summary>
        /// WEETAG_DOWNLOAD_MESSAGE keys are fixed names, not a numbered list that can be indexed,
        /// so each message is reached through its own property.
        /// </summary>
        internal static string WEETAG_DOWNLOAD_MESSAGE1 {
            get {
                return ResourceManager.GetString("WEETAG_DOWNLOAD_MESSAGE1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sits between MESSAGE1 and MESSAGE2 because the keys are listed by character order: the 1
        /// after MESSAGE sorts before 2, whatever digits follow.
        /// </summary>
        internal static string WEETAG_DOWNLOAD_MESSAGE10 {
            get {
                return ResourceManager.GetString("WEETAG_DOWNLOAD_MESSAGE10", resourceCulture);
            }
        }
        
        internal static string WEETAG_DOWNLOAD_MESSAGE2 {
            get {
                return ResourceManager.GetString("WEETAG_DOWNLOAD_MESSAGE2", resourceCulture);
            }
        }
        
        internal static string WEETAG_DOWNLOAD_MESSAGE3 {
            get {
                return ResourceManager.GetString("WEETAG_DOWNLOAD_MESSAGE3", resourceCulture);
            }
        }
        
        internal static string WEETAG_DOWNLOAD_MESSAGE5 {
            get {
                return ResourceManager.GetString("WEETAG_DOWNLOAD_MESSAGE5", resourceCulture);
            }
        }
        
        internal static string WEETAG_DOWNLOAD_MESSAGE6 {
            get {
                return ResourceManager.GetString("WEETAG_DOWNLOAD_MESSAGE6", resourceCulture);
            }
        }
        
        internal static string WEETAG_DOWNLOAD_MESSAGE7 {
            get {
                return ResourceManager.GetString("WEETAG_DOWNLOAD_MESSAGE7", resourceCulture);
            }
        }
        
        internal static string WEETAG_DOWNLOAD_MESSAGE8 {
            get {
                return ResourceManager.GetString("WEETAG_DOWNLOAD_MESSAGE8", resourceCulture);
            }
        }
        
        /// <summary>
        /// PROGRESS1 to PROGRESS3 are separate entries, so any sequence among them is set by
        /// whichever code reads them.
        /// </summary>
        internal static string WEETAG_DOWNLOAD_PROGRESS1 {
            get {
                return ResourceManager.GetString("WEETAG_DOWNLOAD_PROGRESS1", resourceCulture);
            }
        }
        
        internal static string WEETAG_DOWNLOAD_PROGRESS2 {
            get {
                return ResourceManager.GetString("WEETAG_DOWNLOAD_PROGRESS2", resourceCulture);
            }
        }
        
        internal static string WEETAG_DOWNLOAD_PROGRESS3 {
            get {
                return ResourceManager.GetString("WEETAG_DOWNLOAD_PROGRESS3", resourceCulture);
            }
        }
        
        internal static string WEETAG_DOWNLOAD_STATUSBUTTON {
            get {
                return ResourceManager.GetString("WEETAG_DOWNLOAD_STATUSBUTTON", resourceCulture);
            }
        }
        
        /// <summary>
        /// Nine STATUSLINE keys, 1 through 9, follow here. Each is a separate property, so code
        /// showing them in sequence must read each one by name.
        /// </summary>
        internal static string WEETAG_DOWNLOAD_STATUSLINE1 {
            get {
                return ResourceManager.GetString("WEETAG_DOWNLOAD_STATUSLINE1", resourceCulture);
            }
        }
        
        internal static string WEETAG_DOWNLOAD_STATUSLINE2 {
            get {
                return ResourceManager.GetString("WEETAG_DOWNLOAD_STATUSLINE2", resourceCulture);
            }
        }
        
        internal static string WEETAG_DOWNLOAD_STATUSLINE3 {
            get {
                return ResourceManager.GetString("WEETAG_DOWNLOAD_STATUSLINE3", resourceCulture);
            }
        }
        
        internal static string WEETAG_DOWNLOAD_STATUSLINE4 {
            get {
                return ResourceManager.GetString("WEETAG_DOWNLOAD_STATUSLINE4", resourceCulture);
            }
        }
        
        internal static string WEETAG_DOWNLOAD_STATUSLINE5 {
            get {
                return ResourceManager.GetString("WEETAG_DOWNLOAD_STATUSLINE5", resourceCulture);
            }
        }
        
        internal static string WEETAG_DOWNLOAD_STATUSLINE6 {
            get {
                return ResourceManager.GetString("WEETAG_DOWNLOAD_STATUSLINE6", resourceCulture);
            }
        }
        
        internal static string WEETAG_DOWNLOAD_STATUSLINE7 {
            get {
                return ResourceManager.GetString("WEETAG_DOWNLOAD_STATUSLINE7", resourceCulture);
            }
        }
        
        internal static string WEETAG_DOWNLOAD_STATUSLINE8 {
            get {
                return ResourceManager.GetString("WEETAG_DOWNLOAD_STATUSLINE8", resourceCulture);
            }
        }
        
        internal static string WEETAG_DOWNLOAD_STATUSLINE9 {
            get {
                return ResourceManager.GetString("WEETAG_DOWNLOAD_STATUSLINE9", resourceCulture);
            }
        }
        
        internal static string WEETAG_HELP_ABOUT {
            get {
                return ResourceManager.GetString("WEETAG_HELP_ABOUT", resourceCulture);
            }
        }
        
        internal static string WEETAG_HELP_WEBSITE {
            get {
                return ResourceManager.GetString("WEETAG_HELP_WEBSITE", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every property here, it reflects the culture in effect when read, and reading it
        /// changes no culture setting.
        /// </summary>
        internal static string WEETAG_LANGUAGE {
            get {
                return ResourceManager.GetString("WEETAG_LANGUAGE", resourceCulture);
            }
        }
        
        internal static string WEETAG_MAIN_DOWNLOAD {
            get {
                return ResourceManager.GetString("WEETAG_MAIN_DOWNLOAD", resourceCulture);
            }
        }
        
        internal static string WEETAG_MAIN_FILE {
            get {
                return ResourceManager.GetString("WEETAG_MAIN_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        /// WEETAG_MAIN_FILE_QUIT is separate from IBUTTON_FILE_QUIT and the other QUIT keys, so
        /// each can carry its own wording.
        /// </summary>
        internal static string WEETAG_MAIN_FILE_QUIT {
            get {
                return ResourceManager.GetString("WEETAG_MAIN_FILE_QUIT", resourceCulture);
            }
        }
        
        internal static string WEETAG_MAIN_HELP {
            get {
                return ResourceManager.GetString("WEETAG_MAIN_HELP", resourceCulture);
            }
        }
        
        internal static string WEETAG_MAIN_MISSION {
            get {
                return ResourceManager.GetString("WEETAG_MAIN_MISSION", resourceCulture);
            }
        }
        
        internal static string WEETAG_MAIN_NAME {
            get {
                return ResourceManager.GetString("WEETAG_MAIN_NAME", resourceCulture);
            }
        }
        
        internal static string WEETAG_MAIN_OPTION {
            get {
                return ResourceManager.GetString("WEETAG_MAIN_OPTION", resourceCulture);
            }
        }
        
        internal static string WEETAG_MAIN_OPTION_CALIBRATION {
            get {
                return ResourceManager.GetString("WEETAG_MAIN_OPTION_CALIBRATION", resourceCulture);
            }
        }
        
        internal static string WEETAG_MAIN_OPTION_PRESSURE {
            get {
                return ResourceManager.GetString("WEETAG_MAIN_OPTION_PRESSURE", resourceCulture);
            }
        }
        
        internal static string WEETAG_MAIN_OPTION_TEMP {
            get {
                return ResourceManager.GetString("WEETAG_MAIN_OPTION_TEMP", resourceCulture);
            }
        }
        
        internal static string WEETAG_MAIN_STOPMISSION {
            get {
                return ResourceManager.GetString("WEETAG_MAIN_STOPMISSION", resourceCulture);
            }
        }
        
        /// <summary>
        /// STOPMISSION and STOPMISSION_DESC are two keys, and no prefix matching links them.
        /// </summary>
        internal static string WEETAG_MAIN_STOPMISSION_DESC {
            get {
                return ResourceManager.GetString("WEETAG_MAIN_STOPMISSION_DESC", resourceCulture);
            }
        }
        
        internal static string WEETAG_MISSION_MEMO {
            get {
                return ResourceManager.GetString("WEETAG_MISSION_MEMO", resourceCulture);
            }
        }
        
        /// <summary>
        /// The eight WEETAG_MISSION_MESSAGE keys, 1 through 8, are read individually. A missing one
        /// returns null without affecting the rest.
        /// </summary>
        internal static string WEETAG_MISSION_MESSAGE1 {
            get {
                return ResourceManager.GetString("WEETAG_MISSION_MESSAGE1", resourceCulture);
            }
        }
        
        internal static string WEETAG_MISSION_MESSAGE2 {
            get {
                return ResourceManager.GetString("WEETAG_MISSION_MESSAGE2", resourceCulture);
            }
        }
        
        internal static string WEETAG_MISSION_MESSAGE3 {
            get {
                return ResourceManager.GetString("WEETAG_MISSION_MESSAGE3", resourceCulture);
            }
        }
        
        internal static string WEETAG_MISSION_MESSAGE4 {
            get {
                return ResourceManager.GetString("WEETAG_MISSION_MESSAGE4", resourceCulture);
            }
        }
        
        internal static string WEETAG_MISSION_MESSAGE5 {
            get {
                return ResourceManager.GetString("WEETAG_MISSION_MESSAGE5", resourceCulture);
            }
        }
        
        internal static string WEETAG_MISSION_MESSAGE6 {
            get {
                return ResourceManager.GetString("WEETAG_MISSION_MESSAGE6", resourceCulture);
            }
        }
        
        internal static string WEETAG_MISSION_MESSAGE7 {
            get {
                return ResourceManager.GetString("WEETAG_MISSION_MESSAGE7", resourceCulture);
            }
        }
        
        internal static string WEETAG_MISSION_MESSAGE8 {
            get {
                return ResourceManager.GetString("WEETAG_MISSION_MESSAGE8", resourceCulture);
            }
        }
        
        internal static string WEETAG_MISSION_MISSIONBUTTON {
            get {
                return ResourceManager.GetString("WEETAG_MISSION_MISSIONBUTTON", resourceCulture);
            }
        }
        
        /// <summary>
        /// The PRESSION HOURS, MINUTES and SECONDS keys are separate from the TEMP ones further
        /// down, even where their texts may read the same.
        /// </summary>
        internal static string WEETAG_MISSION_PRESSION_HOURS {
            get {
                return ResourceManager.GetString("WEETAG_MISSION_PRESSION_HOURS", resourceCulture);
            }
        }
        
        internal static string WEETAG_MISSION_PRESSION_MINUTES {
            get {
                return ResourceManager.GetString("WEETAG_MISSION_PRESSION_MINUTES", resourceCulture);
            }
        }
        
        internal static string WEETAG_MISSION_PRESSION_SECONDS {
            get {
                return ResourceManager.GetString("WEETAG_MISSION_PRESSION_SECONDS", resourceCulture);
            }
        }
        
        internal static string WEETAG_MISSION_PRESSIONRATE {
            get {
                return ResourceManager.GetString("WEETAG_MISSION_PRESSIONRATE", resourceCulture);
            }
        }
        
        internal static string WEETAG_MISSION_STARTDATE {
            get {
                return ResourceManager.GetString("WEETAG_MISSION_STARTDATE", resourceCulture);
            }
        }
        
        /// <summary>
        /// STARTEDLINE1 to STARTEDLINE4 are four separate entries, and combining them into one
        /// message is left to the caller.
        /// </summary>
        internal static string WEETAG_MISSION_STARTEDLINE1 {
            get {
                return ResourceManager.GetString("WEETAG_MISSION_STARTEDLINE1", resourceCulture);
            }
        }
        
        internal static string WEETAG_MISSION_STARTEDLINE2 {
            get {
                return ResourceManager.GetString("WEETAG_MISSION_STARTEDLINE2", resourceCulture);
            }
        }
        
        internal static string WEETAG_MISSION_STARTEDLINE3 {
            get {
                return ResourceManager.GetString("WEETAG_MISSION_STARTEDLINE3", resourceCulture);
            }
        }
        
        internal static string WEETAG_MISSION_STARTEDLINE4 {
            get {
                return ResourceManager.GetString("WEETAG_MISSION_STARTEDLINE4", resourceCulture);
            }
        }
        
        internal static string WEETAG_MISSION_STARTON {
            get {
                return ResourceManager.GetString("WEETAG_MISSION_STARTON", resourceCulture);
            }
        }
        
        internal static string WEETAG_MISSION_STARTTIME {
            get {
                return ResourceManager.GetString("WEETAG_MISSION_STARTTIME", resourceCulture);
            }
        }
        
        /// <summary>
        /// The TEMP_HOURS, TEMP_MINUTES and TEMP_SECONDS entries resolve independently of the
        /// PRESSION_ time keys above.
        /// </summary>
        internal static string WEETAG_MISSION_TEMP_HOURS {
            get {
                return ResourceManager.GetString("WEETAG_MISSION_TEMP_HOURS", resourceCulture);
            }
        }
        
        internal static string WEETAG_MISSION_TEMP_MINUTES {
            get {
                return ResourceManager.GetString("WEETAG_MISSION_TEMP_MINUTES", resourceCulture);
            }
        }
        
        internal static string WEETAG_MISSION_TEMP_SECONDS {
            get {
                return ResourceManager.GetString("WEETAG_MISSION_TEMP_SECONDS", resourceCulture);
            }
        }
        
        internal static string WEETAG_MISSION_TEMPRATE {
            get {
                return ResourceManager.GetString("WEETAG_MISSION_TEMPRATE", resourceCulture);
            }
        }
        
        /// <summary>
        /// TIME_DAY, TIME_HOUR and TIME_MIN are plain text lookups. Any time value shown with them
        /// is supplied by the caller.
        /// </summary>
        internal static string WEETAG_MISSION_TIME_DAY {
            get {
                return ResourceManager.GetString("WEETAG_MISSION_TIME_DAY", resourceCulture);
            }
        }
        
        internal static string WEETAG_MISSION_TIME_HOUR {
            get {
                return ResourceManager.GetString("WEETAG_MISSION_TIME_HOUR", resourceCulture);
            }
        }
        
        internal static string WEETAG_MISSION_TIME_MIN {
            get {
                return ResourceManager.GetString("WEETAG_MISSION_TIME_MIN", resourceCulture);
            }
        }
        
        /// <summary>
        /// Last entry in the class. A key added to the resource data can be read by name only once
        /// it has a property like these, or through ResourceManager.GetString directly.
        /// </summary>
        internal static string WEETAG_MISSION_TITLE {
            get {
                return ResourceManager.GetString("WEETAG_MISSION_TITLE", resourceCulture);
            }
        }
    }
}
