/*
 * Restores the main window at startup from two stores: the application settings object and an INI
 * file, plus plain-text side files in the program folder. The load handler copies saved settings
 * into controls and works out the stream engine and language from config.ini. It sets every
 * caption, tooltip and quality list in English or German, loads favorites, and checks that the
 * required tool paths are filled in, warning through modal message boxes. Order matters: the
 * language must be settled before any caption or list is built, and the docking entry from
 * config.ini overrides the foreground checkbox restored from the settings. The path warnings run
 * only after the path textboxes have been filled. Missing side files are tolerated through
 * existence checks or catch blocks, so a first start with no files still opens the form.
 */
namespace X_StreamLoader
{
    public partial class Form1 : global::System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs once when the form loads, before it is shown. Every MsgBox below is modal, so the
        /// rest of the load waits until each warning is dismissed. Favorites, the quality lists and
        /// the platform list are filled only after any warnings close.
        /// </summary>
        private void Form1_Load(object sender, global::System.EventArgs e)
        {
            // These locals live only for this handler. Anything that must outlast the load is
            // written into My.Settings or into control properties rather than kept in fields.
            string configVersion, thisVersion, livestreamerPath, loadLivestreamerrc, onlineCheckOwnQuality, lastResolutionStream, lastResolutionRecord, docking, path_favoritesTXT;
            string[] rcLines;
            bool gamesFileExists;
            // StartCMD is called before any setting or INI value is read, so it runs ahead of
            // every other step of the load.
            StartCMD();
            // Restores the last chosen stream and record source. Either may come back empty; that
            // case is caught further down by falling back to "Twitch".
            this.cbStreamLocation.Text = global::X_StreamLoader.My.MySettingsProperty.Settings.letzteQuelleStream;
            this.cbRecordLocation.Text = global::X_StreamLoader.My.MySettingsProperty.Settings.letzteQuelleRecord;
            // The custom-source flags are restored straight from the settings and are not checked
            // against config.ini anywhere in this handler.
            this.ckBoxCustomSourceStream.Checked = global::X_StreamLoader.My.MySettingsProperty.Settings.CustomSourceStream;
            this.ckBoxCustomSourceRecord.Checked = global::X_StreamLoader.My.MySettingsProperty.Settings.CustomSourceRecord;
            // This value is provisional. The docking entry from config.ini is read further down
            // and sets the same checkbox in both branches, so the INI file decides its final
            // state.
            this.ckBoxsetForeground.Checked = global::X_StreamLoader.My.MySettingsProperty.Settings.setForeground;
            this.tbOwnRecordFileName.Text = global::X_StreamLoader.My.MySettingsProperty.Settings.OwnRecordFileName;
            this.tbOCRFileName.Text = global::X_StreamLoader.My.MySettingsProperty.Settings.OwnOCRRecordFileName;
            // Reopens the tab that was active when the settings were last saved.
            this.TabControl1.SelectedIndex = global::X_StreamLoader.My.MySettingsProperty.Settings.LastOpendTab;
            this.tbOnlineCheckKey.Text = global::X_StreamLoader.My.MySettingsProperty.Settings.OnlineCheckKey;
            // Restores the stream ID and platform index last used for the online check. The
            // platform index refers to items the combo box already holds, because this handler
            // adds no items to cbAufnahmePlattformOnlineCheck.
            this.cbRecordNameOnlineCheck.Text = global::X_StreamLoader.My.MySettingsProperty.Settings.OnlineCheckStreamID;
            this.cbAufnahmePlattformOnlineCheck.SelectedIndex = global::X_StreamLoader.My.MySettingsProperty.Settings.OnlineCheckLocationSelectedIndex;
            // Settings_UseYoutubeDL is stored as a number. Only 1 and 0 change the checkbox; any
            // other stored value leaves it in whatever state it already had.
            if ((global::X_StreamLoader.My.MySettingsProperty.Settings.Settings_UseYoutubeDL == 1))
            {
                this.ckBoxUseYoutubeDL.Checked = true;
            }
            if ((global::X_StreamLoader.My.MySettingsProperty.Settings.Settings_UseYoutubeDL == 0))
            {
                this.ckBoxUseYoutubeDL.Checked = false;
            }
            // Reads the tool path with the textbox's current text as the default. When the key is
            // missing, the engine detection below runs on that text instead of on an empty string.
            livestreamerPath = INI_ReadValueFromFile("Livestreamer", "livestreamer", this.tbLivestreamerPath.Text, ".\\config.ini");
            // LikeString with CompareMethod.Binary is a case-sensitive wildcard match. Leaving out
            // the first letter lets both "Livestreamer.exe" and "livestreamer.exe" match. For
            // example, "C:\Tools\livestreamer.exe" sets the engine to livestreamer.
            if ((global::Microsoft.VisualBasic.CompilerServices.LikeOperator.LikeString(livestreamerPath, "*ivestreamer.exe*", global::Microsoft.VisualBasic.CompareMethod.Binary)))
            {
                global::X_StreamLoader.My.MySettingsProperty.Settings.StreamEngine = "livestreamer";
            }
            // Tested after the livestreamer pattern, so a path containing both names ends up as
            // streamlink. For example, "D:\streamlink\bin\streamlink.exe" matches only this
            // pattern. A non-empty path that matches neither pattern leaves StreamEngine at its
            // previously saved value.
            if ((global::Microsoft.VisualBasic.CompilerServices.LikeOperator.LikeString(livestreamerPath, "*treamlink.exe*", global::Microsoft.VisualBasic.CompareMethod.Binary)))
            {
                global::X_StreamLoader.My.MySettingsProperty.Settings.StreamEngine = "streamlink";
            }
            // The VB runtime's CompareString treats null and the empty string as equal. A missing
            // or blank path therefore also selects livestreamer. Passing false requests a binary,
            // case-sensitive comparison.
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(livestreamerPath, string.Empty, false) == 0))
            {
                global::X_StreamLoader.My.MySettingsProperty.Settings.StreamEngine = "livestreamer";
            }
            // The language is taken from config.ini on every start, replacing whatever Sprache
            // held from the previous session. An absent key yields an empty string here.
            global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache = INI_ReadValueFromFile("language", "language", "", ".\\config.ini");
            // An empty language entry, as on a first start without a language key, is turned into
            // "english" before the whitelist check below.
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, string.Empty, false) == 0))
            {
                global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache = "english";
            }
            // Normalises Sprache to exactly "english" or "deutsch". The comparison is
            // case-sensitive, so "English" or "german" both become "english". Every later language
            // test compares only against "english", so after this step each else branch means
            // German.
            if (!((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0 | (global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "deutsch", false) == 0))))
            {
                global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache = "english";
            }
            // Shows the normalised language for now. The same combo box is set again further down
            // directly from the config.ini value.
            this.cbLanguage.Text = global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache;
            // Only the exact lowercase string "true" turns the livestreamerrc option on. "True",
            // any other text or a missing key turns it off and clears the stored argument.
            loadLivestreamerrc = INI_ReadValueFromFile("livestreamerrc", "livestreamerrc", "", ".\\config.ini");
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(loadLivestreamerrc, "true", false) == 0))
            {
                this.ckBoxLoadlivestreamerrc.Checked = true;
                // The stored argument fragment ends with a space, so text appended directly after
                // it stays a separate command-line token. When the option is off, the empty string
                // adds nothing.
                global::X_StreamLoader.My.MySettingsProperty.Settings.livestreamerrc = "--config livestreamerrc ";
            }
            else
            {
                this.ckBoxLoadlivestreamerrc.Checked = false;
                global::X_StreamLoader.My.MySettingsProperty.Settings.livestreamerrc = "";
            }
            // The docking entry is also matched case-sensitively against "true". It sets TopMost
            // and keeps the foreground checkbox in step with it, overriding the value restored
            // from the settings above.
            docking = INI_ReadValueFromFile("docking", "docking", "", ".\\config.ini");
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(docking, "true", false) == 0))
            {
                this.TopMost = true;
                this.ckBoxsetForeground.Checked = true;
            }
            else
            {
                this.TopMost = false;
                this.ckBoxsetForeground.Checked = false;
            }
            // config.ini is rewritten only when its stored version differs from thisVersion. A
            // missing key reads as empty and so also differs. A fresh config.ini therefore gains
            // its version entry on the first start, and later starts write nothing.
            thisVersion = global::X_StreamLoader.My.MySettingsProperty.Settings.thisVersion;
            configVersion = INI_ReadValueFromFile("version", "version", "", ".\\config.ini");
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(thisVersion, configVersion, false) != 0))
            {
                INI_WriteValueToFile("version", "version", thisVersion, ".\\config.ini");
            }
            // Restores the last typed stream and record IDs as free text. The drop-down items for
            // these boxes are filled from favorites.txt later in this handler.
            this.cbStreamName.Text = global::X_StreamLoader.My.MySettingsProperty.Settings.lastStream;
            this.cbRecordName.Text = global::X_StreamLoader.My.MySettingsProperty.Settings.lastRecord;
            // An empty stream source, as on a first start, falls back to "Twitch". Because
            // CompareString treats null like empty, an unset setting lands here too.
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.cbStreamLocation.Text, string.Empty, false) == 0))
            {
                this.cbStreamLocation.Text = "Twitch";
            }
            // Same fallback for the record source, applied separately, so one source can be
            // restored while the other defaults.
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.cbRecordLocation.Text, string.Empty, false) == 0))
            {
                this.cbRecordLocation.Text = "Twitch";
            }
            // The title label combines the product name with thisVersion from the settings, the
            // same value just written to config.ini when it differed.
            this.Label6.Text = "X-StreamLoader " + global::X_StreamLoader.My.MySettingsProperty.Settings.thisVersion;
            // From here on, each caption is chosen by comparing Sprache with "english", with the
            // German text in the else branch. A third language would need the normalisation step
            // above and every one of these blocks changed together.
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.Label1.Text = "Enter ID:";
            }
            else
            {
                this.Label1.Text = "ID eintragen:";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.Label29.Text = "Command Log:";
            }
            else
            {
                this.Label29.Text = "Kommando Log:";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.Label7.Text = "Choose Source:";
            }
            else
            {
                this.Label7.Text = "Quelle wählen:";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.Label3.Text = "Quality:";
            }
            else
            {
                this.Label3.Text = "Qualität:";
            }
            // TabPage2 is the recording tab. Its source, quality and ID labels follow in the next
            // blocks, mirroring the labels already set for streaming.
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.TabPage2.Text = "Record";
            }
            else
            {
                this.TabPage2.Text = "Aufnahme";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.Label8.Text = "Choose Source:";
            }
            else
            {
                this.Label8.Text = "Quelle wählen:";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.Label4.Text = "Quality:";
            }
            else
            {
                this.Label4.Text = "Qualität:";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.Label2.Text = "Enter ID:";
            }
            else
            {
                this.Label2.Text = "ID eintragen:";
            }
            // Captions for the favorites tab: the tab title, its list label and the delete, add
            // and reset buttons.
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.TabPage5.Text = "Favorites";
            }
            else
            {
                this.TabPage5.Text = "Favoriten";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.btnDeleteFavorits.Text = "Delete";
            }
            else
            {
                this.btnDeleteFavorits.Text = "Löschen";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.btnAddUserFavorits.Text = "Add";
            }
            else
            {
                this.btnAddUserFavorits.Text = "Hinzufügen";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.btnResetSelectedFavorits.Text = "Reset";
            }
            else
            {
                this.btnResetSelectedFavorits.Text = "Zurücksetzen";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.Label10.Text = "Favorites:";
            }
            else
            {
                this.Label10.Text = "Favoriten:";
            }
            // Captions for the games tab, including the directory URL and platform labels and the
            // add, reset and delete buttons. The edit button caption comes later, near the
            // file-name checkbox.
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.TabPage6.Text = "My Games";
            }
            else
            {
                this.TabPage6.Text = "Meine Spiele";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.Label16.Text = "Url to the Directory:";
            }
            else
            {
                this.Label16.Text = "Url zum Verzeichnis:";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.Label17.Text = "Platform:";
            }
            else
            {
                this.Label17.Text = "Plattform:";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.btnSpielFavoritenAdd.Text = "Add";
            }
            else
            {
                this.btnSpielFavoritenAdd.Text = "Hinzufügen";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.btnSpielFavoritenReset.Text = "Reset";
            }
            else
            {
                this.btnSpielFavoritenReset.Text = "Zurücksetzen";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.btnSpielFavoritenDelete.Text = "Delete";
            }
            else
            {
                this.btnSpielFavoritenDelete.Text = "Löschen";
            }
            // Titel and Plattform are set through their Text property like the labels, with the
            // German word in the else branch.
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.Titel.Text = "Title";
            }
            else
            {
                this.Titel.Text = "Titel";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.Plattform.Text = "Platform";
            }
            else
            {
                this.Plattform.Text = "Plattform";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.Label15.Text = "Title:";
            }
            else
            {
                this.Label15.Text = "Titel:";
            }
            // Settings tab captions begin here. Each path label is paired with a
            // "Choose"/"Auswählen" button caption further down.
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.TabPage3.Text = "Settings";
            }
            else
            {
                this.TabPage3.Text = "Einstellungen";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.Label19.Text = "Path to Records:";
            }
            else
            {
                this.Label19.Text = "Pfad zu Aufnahmen:";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.btnSaveRecordPath.Text = "Choose";
            }
            else
            {
                this.btnSaveRecordPath.Text = "Auswählen";
            }
            // The caption says docking, and the checkbox state was already tied to TopMost by the
            // docking entry from config.ini.
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.ckBoxsetForeground.Text = "Dock the Window:";
            }
            else
            {
                this.ckBoxsetForeground.Text = "Fenster andocken:";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.btnAddrtmpdumpPath.Text = "Choose";
            }
            else
            {
                this.btnAddrtmpdumpPath.Text = "Auswählen";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.Label13.Text = "Path to RTMPDump:";
            }
            else
            {
                this.Label13.Text = "Pfad zu RTMPDump:";
            }
            // The label names both Livestreamer and Streamlink because either executable can be
            // entered in this path field; the engine detection near the top tells them apart.
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.Label12.Text = "Path to Livestreamer/Streamlink:";
            }
            else
            {
                this.Label12.Text = "Pfad zu Livestreamer/Streamlink:";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.ckBoxLoadlivestreamerrc.Text = "Load livestreamerrc (optional)";
            }
            else
            {
                this.ckBoxLoadlivestreamerrc.Text = "Lade livestreamerrc (optional)";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.btnAddLivestreamerPath.Text = "Choose";
            }
            else
            {
                this.btnAddLivestreamerPath.Text = "Auswählen";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.btnAddBrowserPath.Text = "Choose";
            }
            else
            {
                this.btnAddBrowserPath.Text = "Auswählen";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.Label11.Text = "Path to Browser:";
            }
            else
            {
                this.Label11.Text = "Pfad zu Browser:";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.Label9.Text = "Path to Videoplayer:";
            }
            else
            {
                this.Label9.Text = "Pfad zu Videoplayer:";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.btnAddVideoPlayerPath.Text = "Choose";
            }
            else
            {
                this.btnAddVideoPlayerPath.Text = "Auswählen";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.Label5.Text = "Settings:";
            }
            else
            {
                this.Label5.Text = "Einstellungen:";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.TabPage4.Text = "Help";
            }
            else
            {
                this.TabPage4.Text = "Hilfe";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.btnUpdate.Text = "Check Update";
            }
            else
            {
                this.btnUpdate.Text = "Update prüfen";
            }
            // The help link text differs by language, pointing English users to a separate page of
            // the project site.
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.LinkLabel1.Text = "https://project-home.example/en";
            }
            else
            {
                this.LinkLabel1.Text = "https://project-home.example";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.Label14.Text = "Information and Help about X-StreamLoader";
            }
            else
            {
                this.Label14.Text = "Information und Hilfe zu X-StreamLoader";
            }
            // Button2 receives the add-game caption. It is one of the few controls here addressed
            // only by a designer-style numbered name.
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.Button2.Text = "Add Game";
            }
            else
            {
                this.Button2.Text = "Spiel hinzufügen";
            }
            // The German label text starts with two spaces while the English one does not; the
            // code sets each string exactly as written.
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.Label20.Text = "Language:";
            }
            else
            {
                this.Label20.Text = "  Sprache:";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.ckBoxCustomSourceStream.Text = "other Source";
            }
            else
            {
                this.ckBoxCustomSourceStream.Text = "andere Quelle";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.ckBoxCustomSourceRecord.Text = "other Source";
            }
            else
            {
                this.ckBoxCustomSourceRecord.Text = "andere Quelle";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.ckBoxGeplanteAufnahme.Text = "other Source";
            }
            else
            {
                this.ckBoxGeplanteAufnahme.Text = "andere Quelle";
            }
            // Two groups of date and time labels follow: Label21 to Label26 and Label31 to
            // Label36, each with day, month, year, hour and minute captions.
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.Label21.Text = "Scheduled Record:";
            }
            else
            {
                this.Label21.Text = "Geplante Aufnahme:";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.Label22.Text = "Day";
            }
            else
            {
                this.Label22.Text = "Tag";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.Label26.Text = "Month";
            }
            else
            {
                this.Label26.Text = "Monat";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.Label23.Text = "Year";
            }
            else
            {
                this.Label23.Text = " Jahr";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.Label25.Text = " Hour";
            }
            else
            {
                this.Label25.Text = "Stunde";
            }
            // "Minute" is the same word in both languages, so both branches set the same text. The
            // check is kept only so every caption follows one pattern.
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.Label24.Text = "Minute";
            }
            else
            {
                this.Label24.Text = "Minute";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.Label36.Text = "Quality:";
            }
            else
            {
                this.Label36.Text = "Qualität:";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.Label35.Text = "Day";
            }
            else
            {
                this.Label35.Text = "Tag";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.Label31.Text = "Month";
            }
            else
            {
                this.Label31.Text = "Monat";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.Label34.Text = "Year";
            }
            else
            {
                this.Label34.Text = " Jahr";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.Label32.Text = " Hour";
            }
            else
            {
                this.Label32.Text = "Stunde";
            }
            // Save and remove captions for the scheduled-recording buttons.
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.btnAufnahmeSpeichern.Text = "Save";
            }
            else
            {
                this.btnAufnahmeSpeichern.Text = "Speichern";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.btnAufnahmeLöschen.Text = "Remove";
            }
            else
            {
                this.btnAufnahmeLöschen.Text = "Entfernen";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.ckBoxOwnRecordFileName.Text = "File Name:";
            }
            else
            {
                this.ckBoxOwnRecordFileName.Text = "Dateiname:";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.btnSpielFavoritenEdit.Text = "Edit";
            }
            else
            {
                this.btnSpielFavoritenEdit.Text = "Editieren";
            }
            // Tooltips go through the shared ToolTip component. Each SetToolTip call replaces any
            // tip previously set on the same control, so the order of these calls does not matter.
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                ToolTip.SetToolTip(this.btnStarFavoritsStream, "Add favorite");
            }
            else
            {
                ToolTip.SetToolTip(this.btnStarFavoritsStream, "Favorit hinzufügen");
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                ToolTip.SetToolTip(this.btnStarFavoritsRecord, "Add favorite");
            }
            else
            {
                ToolTip.SetToolTip(this.btnStarFavoritsRecord, "Favorit hinzufügen");
            }
            // LinkLabel3 to LinkLabel6 all get the same "Help" or "Hilfe" tooltip.
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                ToolTip.SetToolTip(this.LinkLabel3, "Help");
            }
            else
            {
                ToolTip.SetToolTip(this.LinkLabel3, "Hilfe");
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                ToolTip.SetToolTip(this.LinkLabel4, "Help");
            }
            else
            {
                ToolTip.SetToolTip(this.LinkLabel4, "Hilfe");
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                ToolTip.SetToolTip(this.LinkLabel5, "Help");
            }
            else
            {
                ToolTip.SetToolTip(this.LinkLabel5, "Hilfe");
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                ToolTip.SetToolTip(this.LinkLabel6, "Help");
            }
            else
            {
                ToolTip.SetToolTip(this.LinkLabel6, "Hilfe");
            }
            // Tooltip for the loading indicator shown while an online check runs.
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                ToolTip.SetToolTip(this.pbOnlineCheckLoading, "Online Check activ");
            }
            else
            {
                ToolTip.SetToolTip(this.pbOnlineCheckLoading, "Online Check aktiv");
            }
            // Captions for the online-check panel: the same ID, source and quality labels as the
            // other tabs, plus a key label that reads "Key:" in both languages.
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.lblOnlineCheck1.Text = "Enter ID:";
            }
            else
            {
                this.lblOnlineCheck1.Text = "ID eintragen:";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.lblOnlineCheck2.Text = "Choose Source:";
            }
            else
            {
                this.lblOnlineCheck2.Text = "Quelle wählen:";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.lblOnlineCheck3.Text = "Quality:";
            }
            else
            {
                this.lblOnlineCheck3.Text = "Qualität:";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.lblOnlineCheck4.Text = "Key:";
            }
            else
            {
                this.lblOnlineCheck4.Text = "Key:";
            }
            // Four lines of instructions about the free key the online check needs, ending with
            // how long the key stays valid after first use.
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.lblOnlineCheck_z1.Text = "For this function a free key is required.";
            }
            else
            {
                this.lblOnlineCheck_z1.Text = "Für diese Funktion wird ein kostenloser Schlüssel benötigt.";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.lblOnlineCheck_z2.Text = "Click on \'Create Key\' to get one.";
            }
            else
            {
                this.lblOnlineCheck_z2.Text = "Auf \'Key erstellen\' klicken, um einen zu erhalten.";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.lblOnlineCheck_z3.Text = "Create Key";
            }
            else
            {
                this.lblOnlineCheck_z3.Text = "Key erstellen";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.lblOnlineCheck_z4.Text = "The key is after first usage valid for 24 hours.";
            }
            else
            {
                this.lblOnlineCheck_z4.Text = "Der Schlüssel ist nach der erstmaligen Verwendung für 24 Stunden gültig.";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.ckBoxUseYoutubeDL.Text = "Use youtube-dl";
            }
            else
            {
                this.ckBoxUseYoutubeDL.Text = "Nutze youtube-dl";
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.ckBoxOnlineCheckFileName.Text = "File Name:";
            }
            else
            {
                this.ckBoxOnlineCheckFileName.Text = "Dateiname:";
            }
            // The scheduled-recording quality list gets ten fixed entries. Only the first four are
            // localised words; the resolution names are the same in both languages. Unlike the
            // other quality lists, it gets no saved extra entry and no restored selection.
            // AddRange appends, so any items already in the list stay in front.
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.cbQualityAufnahme.Items.AddRange(new object[] {
									"very high",
									"high",
									"medium",
									"low",
									"1080p60",
									"720p60",
									"1080p",
									"720p",
									"480p",
									"360p"});
            }
            else
            {
                this.cbQualityAufnahme.Items.AddRange(new object[] {
									"sehr hoch",
									"hoch",
									"mittel",
									"gering",
									"1080p60",
									"720p60",
									"1080p",
									"720p",
									"480p",
									"360p"});
            }
            // The saved custom quality for the online check is appended after the ten fixed
            // entries, making it the last item in that list.
            onlineCheckOwnQuality = global::X_StreamLoader.My.MySettingsProperty.Settings.OnlineCheckOwnQuality;
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                // Entries are appended in a fixed order: four named qualities, six resolutions,
                // then the saved custom value. The same position means the same quality in both
                // languages, so a stored index stays valid when the language changes.
                this.cbQualityAufnahmeOnlineCheck.Items.AddRange(new object[] {
									"very high",
									"high",
									"medium",
									"low",
									"1080p60",
									"720p60",
									"1080p",
									"720p",
									"480p",
									"360p",
									onlineCheckOwnQuality});
                // The selection is restored by index, not by text. With an otherwise empty list,
                // index 10 selects the saved custom entry; for example, index 10 with
                // OnlineCheckOwnQuality "best" shows "best". ComboBox.SelectedIndex throws
                // ArgumentOutOfRangeException for values outside -1 to the last index.
                this.cbQualityAufnahmeOnlineCheck.SelectedIndex = global::X_StreamLoader.My.MySettingsProperty.Settings.OnlineCheckQualitySelectedIndex;
            }
            else
            {
                this.cbQualityAufnahmeOnlineCheck.Items.AddRange(new object[] {
									"sehr hoch",
									"hoch",
									"mittel",
									"gering",
									"1080p60",
									"720p60",
									"1080p",
									"720p",
									"480p",
									"360p",
									onlineCheckOwnQuality});
                this.cbQualityAufnahmeOnlineCheck.SelectedIndex = global::X_StreamLoader.My.MySettingsProperty.Settings.OnlineCheckQualitySelectedIndex;
            }
            // Checks for the games file first, so on a system without it ListView1 simply stays
            // empty and LoadListViewItems is never called.
            gamesFileExists = global::System.IO.File.Exists(global::System.Windows.Forms.Application.StartupPath + "\\favorites_games.txt");
            if ((gamesFileExists))
            {
                LoadListViewItems(this.ListView1, global::System.Windows.Forms.Application.StartupPath + "\\favorites_games.txt");
            }
            // Attaches the shared context menu to the command log window.
            global::X_StreamLoader.Module1.AddContextMenu(this.rtbLogWindow);
            // These text boxes are filled from config.ini with an empty default. Unlike the engine
            // detection at the top, a missing Livestreamer key here leaves tbLivestreamerPath
            // blank. The path checks below rely on these values being in place first.
            this.cbLanguage.Text = INI_ReadValueFromFile("language", "language", "", ".\\config.ini");
            this.tbBrowserPath.Text = INI_ReadValueFromFile("Browser", "browser", "", ".\\config.ini");
            this.tbLivestreamerPath.Text = INI_ReadValueFromFile("Livestreamer", "livestreamer", "", ".\\config.ini");
            this.tbSaveRecordPath.Text = INI_ReadValueFromFile("RecordPath", "path", "", ".\\config.ini");
            this.tbYoutubeDLPath.Text = INI_ReadValueFromFile("Youtube-DL", "youtube-dl", "", ".\\config.ini");
            // Reads xstreamloaderrc from the program folder. Line one holds the player path and
            // line two the rtmpdump path. A missing file goes to the FileNotFoundException handler
            // and a file with fewer than two lines to the IndexOutOfRangeException handler. Any
            // other exception is not caught here and leaves the load handler.
            try
            {
                rcLines = global::System.IO.File.ReadAllLines(global::System.Windows.Forms.Application.StartupPath + "\\xstreamloaderrc");
                // Replace removes every occurrence of the prefix, not only a leading one. For
                // example, "player=C:\vlc\vlc.exe" becomes "C:\vlc\vlc.exe". A line without the
                // prefix is used exactly as it stands.
                this.tbVideoPlayerPath.Text = rcLines[0].Replace("player=", "");
                this.tbrtmpdumpPath.Text = rcLines[1].Replace("rtmpdump=", "");
                // These copies into the settings sit inside the try after the file reads. When
                // xstreamloaderrc is missing or too short they are skipped, and the settings keep
                // their earlier values.
                global::X_StreamLoader.My.MySettingsProperty.Settings.Settings_LivestreamerPath = INI_ReadValueFromFile("Livestreamer", "livestreamer", "", ".\\config.ini");
                global::X_StreamLoader.My.MySettingsProperty.Settings.Settings_YoutubeDLPath = INI_ReadValueFromFile("Youtube-DL", "youtube-dl", "", ".\\config.ini");
                // The single & evaluates every operand, with no short-circuit. One summary warning
                // appears only when the language is English and all five path boxes are empty. If
                // even one path is set, control falls through to the per-field checks instead.
                if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0 & global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.tbVideoPlayerPath.Text, string.Empty, false) == 0 & global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.tbrtmpdumpPath.Text, string.Empty, false) == 0 & global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.tbBrowserPath.Text, string.Empty, false) == 0 & global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.tbLivestreamerPath.Text, string.Empty, false) == 0 & global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.tbSaveRecordPath.Text, string.Empty, false) == 0))
                {
                    Microsoft.VisualBasic.Interaction.MsgBox("Some required settings could not be loaded.\r\n\r\nPlease check it in the Tab Settings!", Microsoft.VisualBasic.MsgBoxStyle.Information, "Error");
                }
                else
                {
                    // German counterpart of the summary warning, with the same all-five-empty
                    // condition.
                    if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "deutsch", false) == 0 & global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.tbVideoPlayerPath.Text, string.Empty, false) == 0 & global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.tbrtmpdumpPath.Text, string.Empty, false) == 0 & global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.tbBrowserPath.Text, string.Empty, false) == 0 & global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.tbLivestreamerPath.Text, string.Empty, false) == 0 & global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.tbSaveRecordPath.Text, string.Empty, false) == 0))
                    {
                        Microsoft.VisualBasic.Interaction.MsgBox("Einige erforderliche Einstellungen konnten nicht geladen werden.\r\n\r\nBitte im Tab Einstellungen prüfen!", Microsoft.VisualBasic.MsgBoxStyle.Information, "Fehler");
                    }
                    else
                    {
                        if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
                        {
                            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.tbVideoPlayerPath.Text, string.Empty, false) == 0))
                            {
                                Microsoft.VisualBasic.Interaction.MsgBox("A required setting could not be loaded.\r\n\r\nPlease enter the path to \'Videoplayer\' in the Tab Settings!", Microsoft.VisualBasic.MsgBoxStyle.Information, "Check Settings");
                            }
                        }
                        else
                        {
                            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.tbVideoPlayerPath.Text, string.Empty, false) == 0))
                            {
                                Microsoft.VisualBasic.Interaction.MsgBox("Eine erforderliche Einstellung konnte nicht geladen werden.\r\n\r\nBitte den Pfad zu \'Videoplayer\' im Tab Einstellungen eintragen!", Microsoft.VisualBasic.MsgBoxStyle.Information, "Einstellungen prüfen");
                            }
                        }
                        if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
                        {
                            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.tbrtmpdumpPath.Text, string.Empty, false) == 0))
                            {
                                Microsoft.VisualBasic.Interaction.MsgBox("A required setting could not be loaded.\r\n\r\nPlease enter the path to \'rtmpdump.exe\' in the Tab Setting!", Microsoft.VisualBasic.MsgBoxStyle.Information, "Check Settings");
                            }
                        }
                        else
                        {
                            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.tbrtmpdumpPath.Text, string.Empty, false) == 0))
                            {
                                Microsoft.VisualBasic.Interaction.MsgBox("Eine erforderliche Einstellung konnte nicht geladen werden.\r\n\r\nBitte den Pfad zu\'rtmpdump.exe\' im Tab Einstellungen eintragen!", Microsoft.VisualBasic.MsgBoxStyle.Information, "Einstellungen prüfen");
                            }
                        }
                        if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
                        {
                            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.tbBrowserPath.Text, string.Empty, false) == 0))
                            {
                                Microsoft.VisualBasic.Interaction.MsgBox("A required setting could not be loaded.\r\n\r\nPlease enter the path to \'Browser\' in the Tab Settings!", Microsoft.VisualBasic.MsgBoxStyle.Information, "Check Settings");
                            }
                        }
                        else
                        {
                            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.tbBrowserPath.Text, string.Empty, false) == 0))
                            {
                                Microsoft.VisualBasic.Interaction.MsgBox("Eine erforderliche Einstellung konnte nicht geladen werden.\r\n\r\nBitte den Pfad zu \'Browser\' im Tab Einstellungen eintragen!", Microsoft.VisualBasic.MsgBoxStyle.Information, "Einstellungen prüfen");
                            }
                        }
                        // The English warning for the Livestreamer path uses the German caption
                        // "Einstellungen prüfen" as its title, as the string is written.
                        if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
                        {
                            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.tbLivestreamerPath.Text, string.Empty, false) == 0))
                            {
                                Microsoft.VisualBasic.Interaction.MsgBox("A required setting could not be loaded.\r\n\r\nPlease enter the path to \'livestreamer.exe\' or \'streamlink.exe\' in the Tab Settings!", Microsoft.VisualBasic.MsgBoxStyle.Information, "Einstellungen prüfen");
                            }
                        }
                        else
                        {
                            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.tbLivestreamerPath.Text, string.Empty, false) == 0))
                            {
                                Microsoft.VisualBasic.Interaction.MsgBox("Eine erforderliche Einstellung konnte nicht geladen werden.\r\n\r\nBitte den Pfad zu \'livestreamer.exe\' oder \'streamlink.exe\' im Tab Einstellungen eintragen!", Microsoft.VisualBasic.MsgBoxStyle.Information, "Einstellungen prüfen");
                            }
                        }
                        // The record-path check is last, so its dialog, if any, is the final one
                        // before the favorites are loaded.
                        if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
                        {
                            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.tbSaveRecordPath.Text, string.Empty, false) == 0))
                            {
                                Microsoft.VisualBasic.Interaction.MsgBox("A required setting could not be loaded.\r\n\r\nPlease enter the \'Path to Records\' in the Tab Settings!", Microsoft.VisualBasic.MsgBoxStyle.Information, "Check Settings");
                            }
                        }
                        else
                        {
                            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.tbSaveRecordPath.Text, string.Empty, false) == 0))
                            {
                                Microsoft.VisualBasic.Interaction.MsgBox("Eine erforderliche Einstellung konnte nicht geladen werden.\r\n\r\nBitte den \'Pfad zu Aufnahmen\' im Tab Einstellungen eintragen!", Microsoft.VisualBasic.MsgBoxStyle.Information, "Einstellungen prüfen");
                            }
                        }
                    }
                }
            }
            catch (global::System.IO.FileNotFoundException ex)
            {
				// SetProjectError records the exception in the VB Err object and ClearProjectError
				// resets it at the end of the handler. Err therefore reflects the failure only
				// while this catch block runs.
				Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
                {
                    Microsoft.VisualBasic.Interaction.MsgBox("Some required settings could not be loaded.\r\n\r\nPlease enter the path to \'Videoplayer\' und \'rtmpdump.exe\' in the Tab Settings!", Microsoft.VisualBasic.MsgBoxStyle.Information, "Check Settings");
                }
                else
                {
                    Microsoft.VisualBasic.Interaction.MsgBox("Einige erforderliche Einstellung konnten nicht geladen werden.\r\n\r\nBitte den Pfad zu \'Videoplayer\' und \'rtmpdump.exe\' im Tab Einstellungen eintragen!", Microsoft.VisualBasic.MsgBoxStyle.Information, "Einstellungen prüfen");
                }
				Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
			}
            catch (global::System.IndexOutOfRangeException ex)
            {
				Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
                {
                    Microsoft.VisualBasic.Interaction.MsgBox("Some required settings could not be loaded.\r\n\r\nPlease enter the path to \'Videoplayer\' und \'rtmpdump.exe\' in the Tab Settings!", Microsoft.VisualBasic.MsgBoxStyle.Information, "Check Settings");
                }
                else
                {
                    Microsoft.VisualBasic.Interaction.MsgBox("Einige erforderliche Einstellung konnten nicht geladen werden.\r\n\r\nBitte den Pfad zu \'Videoplayer\' und \'rtmpdump.exe\' im Tab Einstellungen eintragen!", Microsoft.VisualBasic.MsgBoxStyle.Information, "Einstellungen prüfen");
                }
				Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
			}
            // favorites.txt holds one ID per line. Only FileNotFoundException is caught here,
            // unlike the catch-all blocks that follow. The list box is not cleared first, so the
            // lines are added after any items it already holds.
            path_favoritesTXT = global::System.Windows.Forms.Application.StartupPath + "\\favorites.txt";
            try
            {
                this.lbUserFavoritesList.Items.AddRange(global::System.IO.File.ReadAllLines(path_favoritesTXT));
            }
            catch (global::System.IO.FileNotFoundException ex)
            {
				// A missing favorites file is silently ignored. The Err object is set and cleared,
				// and no message is shown.
				Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
				Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
			}
            // The same favorites file also feeds the four ID combo boxes below, so stream, record,
            // scheduled-recording and online-check IDs all offer the same list.
            path_favoritesTXT = global::System.Windows.Forms.Application.StartupPath + "\\favorites.txt";
            try
            {
                // Each combo box is cleared before its own read and has its own try block. A
                // failed read leaves that one combo empty without affecting the others. The file
                // is read once per combo box, four times in all.
                this.cbStreamName.Items.Clear();
                this.cbStreamName.Items.AddRange(global::System.IO.File.ReadAllLines(path_favoritesTXT));
            }
            catch (global::System.Exception ex)
            {
				// This catch takes every exception type, so a missing or unreadable file leaves
				// the stream ID list empty with no message.
				Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
				Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
			}
            try
            {
                // The record ID list is filled the same way, independently of whether the stream
                // list succeeded.
                this.cbRecordName.Items.Clear();
                this.cbRecordName.Items.AddRange(global::System.IO.File.ReadAllLines(path_favoritesTXT));
            }
            catch (global::System.Exception ex)
            {
				Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
				Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
			}
            try
            {
                // Scheduled-recording ID list, filled from the same file with its own catch-all.
                this.cbAufnahmeID.Items.Clear();
                this.cbAufnahmeID.Items.AddRange(global::System.IO.File.ReadAllLines(path_favoritesTXT));
            }
            catch (global::System.Exception ex)
            {
				Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
				Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
			}
            try
            {
                // Online-check ID list. Its Text was already restored from the settings near the
                // top, and here only its items are replaced.
                this.cbRecordNameOnlineCheck.Items.Clear();
                this.cbRecordNameOnlineCheck.Items.AddRange(global::System.IO.File.ReadAllLines(path_favoritesTXT));
            }
            catch (global::System.Exception ex)
            {
				Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
				Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
			}
            // The last stream resolution from the settings is appended after the ten fixed
            // entries, following the same layout as the online-check list.
            lastResolutionStream = global::X_StreamLoader.My.MySettingsProperty.Settings.lastResolutionStream;
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.cbQualityStream.Items.AddRange(new object[] {
									"very high",
									"high",
									"medium",
									"low",
									"1080p60",
									"720p60",
									"1080p",
									"720p",
									"480p",
									"360p",
									lastResolutionStream});
                // Restores the stream quality by index, so the same saved index works in both
                // languages. With an otherwise empty list, index 10 selects the appended
                // lastResolutionStream value.
                this.cbQualityStream.SelectedIndex = global::X_StreamLoader.My.MySettingsProperty.Settings.QualityStreamSelectedIndex;
            }
            else
            {
                this.cbQualityStream.Items.AddRange(new object[] {
									"sehr hoch",
									"hoch",
									"mittel",
									"gering",
									"1080p60",
									"720p60",
									"1080p",
									"720p",
									"480p",
									"360p",
									lastResolutionStream});
                this.cbQualityStream.SelectedIndex = global::X_StreamLoader.My.MySettingsProperty.Settings.QualityStreamSelectedIndex;
            }
            // The record quality list repeats the stream layout with its own saved last resolution
            // as the final entry.
            lastResolutionRecord = global::X_StreamLoader.My.MySettingsProperty.Settings.lastResolutionRecord;
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.cbQualityRecord.Items.AddRange(new object[] {
									"very high",
									"high",
									"medium",
									"low",
									"1080p60",
									"720p60",
									"1080p",
									"720p",
									"480p",
									"360p",
									lastResolutionRecord});
                // Restores the record quality by index in the same way. Values outside the list
                // range make SelectedIndex throw.
                this.cbQualityRecord.SelectedIndex = global::X_StreamLoader.My.MySettingsProperty.Settings.QualityRecordSelectedIndex;
            }
            else
            {
                this.cbQualityRecord.Items.AddRange(new object[] {
									"sehr hoch",
									"hoch",
									"mittel",
									"gering",
									"1080p60",
									"720p60",
									"1080p",
									"720p",
									"480p",
									"360p",
									lastResolutionRecord});
                this.cbQualityRecord.SelectedIndex = global::X_StreamLoader.My.MySettingsProperty.Settings.QualityRecordSelectedIndex;
            }
            // The platform list is the same alphabetical set in both languages, so both branches
            // add identical entries. The previous choice is not restored: index 0 always selects
            // "Dailymotion" on load.
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.cbAufnahmePlattform.Items.AddRange(new object[] {
									"Dailymotion",
									"Games.Dailymotion",
									"Mixer",
									"MLG.tv",
									"Smashcast",
									"Twitch",
									"Youtube"});
                this.cbAufnahmePlattform.SelectedIndex = 0;
            }
            else
            {
                this.cbAufnahmePlattform.Items.AddRange(new object[] {
									"Dailymotion",
									"Games.Dailymotion",
									"Mixer",
									"MLG.tv",
									"Smashcast",
									"Twitch",
									"Youtube"});
                this.cbAufnahmePlattform.SelectedIndex = 0;
            }

        }

    }
}
