/*
 * Holds the program's persisted user values as typed properties over ApplicationSettingsBase, each
 * reading and writing the base indexer under a key equal to its own property name. A single
 * synchronized instance is built when the class is first used and handed out by both Default and
 * MySettingsProperty.Settings, so every caller shares one set of values in memory. Values load
 * from the per-user configuration on first access, falling back to each DefaultSettingValue string
 * converted to the property's type. Changes stay in memory until Save, which Program.Main calls
 * once after the main form closes.
 */
namespace X_StreamLoader.My
{
    /// <summary>
    /// The program's user settings (VB's My.Settings): one user-scoped value for each name the form reads or writes.
    /// </summary>
    internal sealed partial class MySettings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Built once, on first use of the class. Synchronized marks the instance so the base
        /// indexer locks around each get and set, then returns that same object. That is why the
        /// cast back to MySettings succeeds and Default still exposes the typed properties.
        /// </summary>
        private static readonly MySettings defaultInstance = ((MySettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new MySettings())));

        public static MySettings Default
        {
            // Every call returns the same object, so a value set in one place is seen everywhere
            // and is written by the one Save in Program.Main.
            get { return defaultInstance; }
        }

        /// <summary>Saves every value: Mono writes a value that was only read, never set, as empty.</summary>
        public override void Save()
        {
            // PropertyValues holds the SettingsPropertyValue entries the base class has built for
            // this instance. The loop has to finish before base.Save, which reads the changed
            // state that the loop sets on each entry.
            foreach (global::System.Configuration.SettingsPropertyValue value in this.PropertyValues)
            {
                // Self-assignment is not a no-op here: the getter yields the loaded or default
                // value and the setter records it as changed. The provider then writes this entry
                // even if the program only ever read it.
                value.PropertyValue = value.PropertyValue;
            }
            // The base Save first raises SettingsSaving, whose handlers can cancel it. It then
            // hands the values to the settings provider, which writes the user-scoped ones to the
            // per-user configuration file.
            base.Save();
        }

        /// <summary>
        /// UserScopedSetting makes the value writable at run time and stored per user; the
        /// application-scoped kind would be read-only. The base class finds settings by the name of
        /// the property carrying this attribute, so the indexer key must match it. A key naming no
        /// such property throws SettingsPropertyNotFoundException.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AufnahmeID
        {
            // The cast holds because the base class converts the stored or default text to the
            // property's declared type before returning it. For this string, the empty default
            // yields an empty string.
            get { return ((string)(this["AufnahmeID"])); }
            // The base setter raises SettingChanging, which a handler can cancel, and then
            // PropertyChanged. The new value lives only in memory until Save writes it.
            set { this["AufnahmeID"] = value; }
        }

        /// <summary>
        /// AufnahmeJahr and AufnahmeJahrEnde, like the other Aufnahme pairs in this class, are
        /// independent strings. Nothing here checks that they hold numbers, lie in any range or
        /// agree with each other, and an unset one reads as an empty string.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AufnahmeJahr
        {
            get { return ((string)(this["AufnahmeJahr"])); }
            set { this["AufnahmeJahr"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AufnahmeJahrEnde
        {
            get { return ((string)(this["AufnahmeJahrEnde"])); }
            set { this["AufnahmeJahrEnde"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AufnahmeMinute
        {
            get { return ((string)(this["AufnahmeMinute"])); }
            set { this["AufnahmeMinute"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AufnahmeMinuteEnde
        {
            get { return ((string)(this["AufnahmeMinuteEnde"])); }
            set { this["AufnahmeMinuteEnde"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AufnahmeMonat
        {
            get { return ((string)(this["AufnahmeMonat"])); }
            set { this["AufnahmeMonat"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AufnahmeMonatEnde
        {
            get { return ((string)(this["AufnahmeMonatEnde"])); }
            set { this["AufnahmeMonatEnde"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AufnahmePlattform
        {
            get { return ((string)(this["AufnahmePlattform"])); }
            set { this["AufnahmePlattform"] = value; }
        }

        /// <summary>
        /// The key holds a non-ASCII letter and is the name under which the value is stored in the
        /// configuration file. Renaming the property, here or for any other setting, changes that
        /// name, and a value saved under the old one is no longer read.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AufnahmeQualität
        {
            get { return ((string)(this["AufnahmeQualität"])); }
            set { this["AufnahmeQualität"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AufnahmeSekunde
        {
            get { return ((string)(this["AufnahmeSekunde"])); }
            set { this["AufnahmeSekunde"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AufnahmeSekundeEnde
        {
            get { return ((string)(this["AufnahmeSekundeEnde"])); }
            set { this["AufnahmeSekundeEnde"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AufnahmeStunde
        {
            get { return ((string)(this["AufnahmeStunde"])); }
            set { this["AufnahmeStunde"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AufnahmeStundeEnde
        {
            get { return ((string)(this["AufnahmeStundeEnde"])); }
            set { this["AufnahmeStundeEnde"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AufnahmeTag
        {
            get { return ((string)(this["AufnahmeTag"])); }
            set { this["AufnahmeTag"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AufnahmeTagEnde
        {
            get { return ((string)(this["AufnahmeTagEnde"])); }
            set { this["AufnahmeTagEnde"] = value; }
        }

        /// <summary>
        /// The default text "False" is converted to the bool false when no saved value exists. A
        /// bool or int setting needs a default that its type's converter can parse, so changing it
        /// to text such as "no" breaks loading this setting.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CustomSourceRecord
        {
            get { return ((bool)(this["CustomSourceRecord"])); }
            set { this["CustomSourceRecord"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CustomSourceStream
        {
            get { return ((bool)(this["CustomSourceStream"])); }
            set { this["CustomSourceStream"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string lastDesc
        {
            get { return ((string)(this["lastDesc"])); }
            set { this["lastDesc"] = value; }
        }

        /// <summary>
        /// An int with default "0": the first run, before anything is saved, reads 0, and this
        /// class accepts any int value written to it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LastOpendTab
        {
            get { return ((int)(this["LastOpendTab"])); }
            set { this["LastOpendTab"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string lastRecord
        {
            get { return ((string)(this["lastRecord"])); }
            set { this["lastRecord"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string lastResolutionRecord
        {
            get { return ((string)(this["lastResolutionRecord"])); }
            set { this["lastResolutionRecord"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string lastResolutionStream
        {
            get { return ((string)(this["lastResolutionStream"])); }
            set { this["lastResolutionStream"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string lastStream
        {
            get { return ((string)(this["lastStream"])); }
            set { this["lastStream"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string lastTitle
        {
            get { return ((string)(this["lastTitle"])); }
            set { this["lastTitle"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string lastViewer
        {
            get { return ((string)(this["lastViewer"])); }
            set { this["lastViewer"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string letzteIDMixer
        {
            get { return ((string)(this["letzteIDMixer"])); }
            set { this["letzteIDMixer"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string letzteQuelleRecord
        {
            get { return ((string)(this["letzteQuelleRecord"])); }
            set { this["letzteQuelleRecord"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string letzteQuelleStream
        {
            get { return ((string)(this["letzteQuelleStream"])); }
            set { this["letzteQuelleStream"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string livestreamerrc
        {
            get { return ((string)(this["livestreamerrc"])); }
            set { this["livestreamerrc"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int OnlineCheckCounter
        {
            get { return ((int)(this["OnlineCheckCounter"])); }
            set { this["OnlineCheckCounter"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string OnlineCheckGYTchannelID
        {
            get { return ((string)(this["OnlineCheckGYTchannelID"])); }
            set { this["OnlineCheckGYTchannelID"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string OnlineCheckKey
        {
            get { return ((string)(this["OnlineCheckKey"])); }
            set { this["OnlineCheckKey"] = value; }
        }

        /// <summary>
        /// OnlineCheckLocationSelectedIndex, like QualityRecordSelectedIndex and the other
        /// SelectedIndex ints, is stored as given and defaults to 0. This class does not bound it,
        /// so a value saved while a list was longer can be out of range once that list shrinks and
        /// the value is used as an index.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int OnlineCheckLocationSelectedIndex
        {
            get { return ((int)(this["OnlineCheckLocationSelectedIndex"])); }
            set { this["OnlineCheckLocationSelectedIndex"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string OnlineCheckOwnQuality
        {
            get { return ((string)(this["OnlineCheckOwnQuality"])); }
            set { this["OnlineCheckOwnQuality"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int OnlineCheckPID
        {
            get { return ((int)(this["OnlineCheckPID"])); }
            set { this["OnlineCheckPID"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string OnlineCheckPlattform
        {
            get { return ((string)(this["OnlineCheckPlattform"])); }
            set { this["OnlineCheckPlattform"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int OnlineCheckQualitySelectedIndex
        {
            get { return ((int)(this["OnlineCheckQualitySelectedIndex"])); }
            set { this["OnlineCheckQualitySelectedIndex"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string OnlineCheckStreamID
        {
            get { return ((string)(this["OnlineCheckStreamID"])); }
            set { this["OnlineCheckStreamID"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string OnlineCheckYTLchannelID
        {
            get { return ((string)(this["OnlineCheckYTLchannelID"])); }
            set { this["OnlineCheckYTLchannelID"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string OwnOCRRecordFileName
        {
            get { return ((string)(this["OwnOCRRecordFileName"])); }
            set { this["OwnOCRRecordFileName"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string OwnRecordFileName
        {
            get { return ((string)(this["OwnRecordFileName"])); }
            set { this["OwnRecordFileName"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string OwnRecordFileNameGeplanteAufnahme
        {
            get { return ((string)(this["OwnRecordFileNameGeplanteAufnahme"])); }
            set { this["OwnRecordFileNameGeplanteAufnahme"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int QualityRecordSelectedIndex
        {
            get { return ((int)(this["QualityRecordSelectedIndex"])); }
            set { this["QualityRecordSelectedIndex"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int QualityStreamSelectedIndex
        {
            get { return ((int)(this["QualityStreamSelectedIndex"])); }
            set { this["QualityStreamSelectedIndex"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool setForeground
        {
            get { return ((bool)(this["setForeground"])); }
            set { this["setForeground"] = value; }
        }

        /// <summary>
        /// Empty by default, so a reader gets an empty string rather than a path until one is
        /// saved. This class does not check that a stored path exists.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Settings_LivestreamerPath
        {
            get { return ((string)(this["Settings_LivestreamerPath"])); }
            set { this["Settings_LivestreamerPath"] = value; }
        }

        /// <summary>
        /// An int rather than a bool, defaulting to 0; this class places no limit on which ints can
        /// be stored in it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Settings_UseYoutubeDL
        {
            get { return ((int)(this["Settings_UseYoutubeDL"])); }
            set { this["Settings_UseYoutubeDL"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Settings_YoutubeDLPath
        {
            get { return ((string)(this["Settings_YoutubeDLPath"])); }
            set { this["Settings_YoutubeDLPath"] = value; }
        }

        /// <summary>
        /// One of the few strings with a non-empty default: before anything is saved it reads
        /// "english", not the empty string most other settings here give.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("english")]
        public string Sprache
        {
            get { return ((string)(this["Sprache"])); }
            set { this["Sprache"] = value; }
        }

        /// <summary>
        /// Likewise reads "livestreamer" until another value is saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("livestreamer")]
        public string StreamEngine
        {
            get { return ((string)(this["StreamEngine"])); }
            set { this["StreamEngine"] = value; }
        }

        /// <summary>
        /// Held as text, so comparing it with another version string compares characters, not
        /// numbers. Ordinally, "1.10" sorts before "1.9" because '1' comes before '9' at the third
        /// character. Its default "1.0" is what a configuration with no saved value reports.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.0")]
        public string thisVersion
        {
            get { return ((string)(this["thisVersion"])); }
            set { this["thisVersion"] = value; }
        }
    }

    /// <summary>
    /// Returns the same instance as MySettings.Default under the name Settings. Program.Main saves
    /// through this path, so values set through Default are included.
    /// </summary>
    internal static class MySettingsProperty
    {
        internal static global::X_StreamLoader.My.MySettings Settings
        {
            get { return global::X_StreamLoader.My.MySettings.Default; }
        }
    }
}
