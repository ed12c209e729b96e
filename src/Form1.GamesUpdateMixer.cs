/*
 * Event handlers for one form's help links, update check, game-favorites list and stream-info
 * panel, plus the helpers they share. Most handlers branch on the Sprache setting by exact
 * comparison with "english" and "deutsch", and in several of them any other value does nothing.
 * Favorites live in ListView1, whose rows are saved to and loaded from a binary file of
 * length-prefixed strings by SaveListViewItems and LoadListViewItems; both must agree on how many
 * strings make one row. Every request builds the server address from config.ini through
 * INI_ReadValueFromFile, and every browser launch takes the browser path from the same file. The
 * stream-ID setting written by the stream-name and chat handlers is what CheckInfoMixer and
 * MixerChatId read.
 */
using Microsoft.VisualBasic.CompilerServices;

namespace X_StreamLoader
{
    public partial class Form1 : global::System.Windows.Forms.Form
    {
        /// <summary>
        /// Opens the help page section for the current language. The two checks are separate ifs,
        /// so a Sprache value other than "english" or "deutsch" opens nothing.
        /// </summary>
        private void LinkLabel4_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                global::System.Diagnostics.Process.Start("https://app-home.example/en/faq.html#favorites");
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "deutsch", false) == 0))
            {
                global::System.Diagnostics.Process.Start("https://app-home.example/faq.html#favoriten");
            }
        }

        /// <summary>
        /// Same pattern as LinkLabel4_LinkClicked, pointing at the game-favorites section of the
        /// help page.
        /// </summary>
        private void LinkLabel5_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                global::System.Diagnostics.Process.Start("https://app-home.example/en/faq.html#game_favorites");
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "deutsch", false) == 0))
            {
                global::System.Diagnostics.Process.Start("https://app-home.example/faq.html#spiel_favoriten");
            }
        }

        /// <summary>
        /// Compares the version text published on the server with the installed version from the
        /// thisVersion setting, and offers to start the updater when the server's version is newer.
        /// The English and German branches run the same steps with translated messages, and any
        /// other language does nothing.
        /// </summary>
        private void btnUpdate_Click_1(object sender, global::System.EventArgs e)
        {
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                try
                {
                    var thisVersion = global::X_StreamLoader.My.MySettingsProperty.Settings.thisVersion;
                    // The base address comes from key home of section [Server] in config.ini, with
                    // the built-in default when the file or key is missing. The fixed path is
                    // appended directly, so an INI value ending in a slash yields a double slash.
                    var request = ((global::System.Net.HttpWebRequest)global::System.Net.WebRequest.Create(this.INI_ReadValueFromFile("Server", "home", "https://app-home.example", ".\\config.ini") + "/update/current_version.txt"));
                    var response = ((global::System.Net.HttpWebResponse)request.GetResponse());
                    var reader = new global::System.IO.StreamReader(response.GetResponseStream());
                    // Trim removes a trailing newline or spaces in the published text, which would
                    // otherwise make the Version constructor throw.
                    var html = reader.ReadToEnd().Trim();
                    reader.Close();
                    // System.Version compares component by component as numbers, so a server value
                    // of 1.2.10 counts as newer than an installed 1.2.9, although a plain string
                    // comparison would order them the other way. Text that is not a valid version
                    // makes the constructor throw, and the catch below then reports a connection
                    // failure.
                    if ((new global::System.Version(html).CompareTo(new global::System.Version(thisVersion)) == 0))
                    {
                        global::Microsoft.VisualBasic.Interaction.MsgBox("Current Version is installed.", (global::Microsoft.VisualBasic.MsgBoxStyle.Information | global::Microsoft.VisualBasic.MsgBoxStyle.OkOnly), "No Update available");
                    }
                    // A server version older than the installed one gets the same "current version
                    // installed" message as an equal one.
                    if ((new global::System.Version(html).CompareTo(new global::System.Version(thisVersion)) < 0))
                    {
                        global::Microsoft.VisualBasic.Interaction.MsgBox("Current Version is installed.", (global::Microsoft.VisualBasic.MsgBoxStyle.Information | global::Microsoft.VisualBasic.MsgBoxStyle.OkOnly), "No Update available");
                    }
                    if ((new global::System.Version(html).CompareTo(new global::System.Version(thisVersion)) > 0))
                    {
                        // Only a Yes answer starts the updater. No leaves the form open and goes
                        // on to close the response.
                        if ((global::Microsoft.VisualBasic.Interaction.MsgBox(string.Concat(new string[]
                                                                {
                                                                    "A new Version is available!\r\n\r\nVersion: ",
                                                                    html,
                                                                    "\r\n\r\n Download Update?"
                                                                }), global::Microsoft.VisualBasic.MsgBoxStyle.YesNo, null) == global::Microsoft.VisualBasic.MsgBoxResult.Yes))
                        {
                            try
                            {
                                // The updater is looked up in the process's current working
                                // directory, not in the executable's folder, so it is found only
                                // when the two are the same.
                                string updaterPath = global::System.Environment.CurrentDirectory + "\\Updater.exe";
                                global::System.Diagnostics.Process.Start(updaterPath);
                                // The form closes only after Process.Start has returned. If the
                                // start throws, the catch below keeps the form open.
                                this.Close();
                            }
                            catch (global::System.Exception ex)
                            {
                                // A failed updater start is dropped without a message, and the
                                // response is still closed afterwards.
                                ProjectData.SetProjectError(ex);
                                ProjectData.ClearProjectError();
                            }
                        }
                    }
                    if ((response != null))
                    {
                        response.Close();
                    }
                }
                catch (global::System.Exception ex)
                {
                    // Every exception from the block above lands here: a failed request, a failed
                    // read, or an unparsable version text. All of them are reported as a failed
                    // server connection.
                    ProjectData.SetProjectError(ex);
                    global::Microsoft.VisualBasic.Interaction.MsgBox("Connection to Server failed!", (global::Microsoft.VisualBasic.MsgBoxStyle.Critical | global::Microsoft.VisualBasic.MsgBoxStyle.OkOnly), "Please check Network or Firewall");
                    ProjectData.ClearProjectError();
                }
            }
            // German branch: the same request, comparison and updater steps with German texts.
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "deutsch", false) == 0))
            {
                try
                {
                    var thisVersion = global::X_StreamLoader.My.MySettingsProperty.Settings.thisVersion;
                    var request = ((global::System.Net.HttpWebRequest)global::System.Net.WebRequest.Create(this.INI_ReadValueFromFile("Server", "home", "https://app-home.example", ".\\config.ini") + "/update/current_version.txt"));
                    var response = ((global::System.Net.HttpWebResponse)request.GetResponse());
                    var reader = new global::System.IO.StreamReader(response.GetResponseStream());
                    var html = reader.ReadToEnd().Trim();
                    reader.Close();
                    if ((new global::System.Version(html).CompareTo(new global::System.Version(thisVersion)) == 0))
                    {
                        global::Microsoft.VisualBasic.Interaction.MsgBox("Aktuelle Version ist installiert.", (global::Microsoft.VisualBasic.MsgBoxStyle.Information | global::Microsoft.VisualBasic.MsgBoxStyle.OkOnly), "Kein Update vorhanden");
                    }
                    if ((new global::System.Version(html).CompareTo(new global::System.Version(thisVersion)) < 0))
                    {
                        global::Microsoft.VisualBasic.Interaction.MsgBox("Aktuelle Version ist installiert.", (global::Microsoft.VisualBasic.MsgBoxStyle.Information | global::Microsoft.VisualBasic.MsgBoxStyle.OkOnly), "Kein Update vorhanden");
                    }
                    if ((new global::System.Version(html).CompareTo(new global::System.Version(thisVersion)) > 0))
                    {
                        if ((global::Microsoft.VisualBasic.Interaction.MsgBox(string.Concat(new string[]
                                                                {
                                                                    "Eine neue Version ist verfügbar!\r\n\r\nVersion: ",
                                                                    html,
                                                                    "\r\n\r\n Update runterladen?"
                                                                }), global::Microsoft.VisualBasic.MsgBoxStyle.YesNo, null) == global::Microsoft.VisualBasic.MsgBoxResult.Yes))
                        {
                            string updaterPath = global::System.Environment.CurrentDirectory + "\\Updater.exe";
                            global::System.Diagnostics.Process.Start(updaterPath);
                            this.Close();
                        }
                    }
                    if ((response != null))
                    {
                        response.Close();
                    }
                }
                catch (global::System.Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    global::Microsoft.VisualBasic.Interaction.MsgBox("Verbindung zum Server fehlgeschlagen!", (global::Microsoft.VisualBasic.MsgBoxStyle.Critical | global::Microsoft.VisualBasic.MsgBoxStyle.OkOnly), "Netzwerk oder Firewall prüfen");
                    ProjectData.ClearProjectError();
                }
            }
        }

        /// <summary>
        /// Rebuilds rows from a file written by SaveListViewItems. Each row is a run of
        /// BinaryReader strings: the first becomes the item text and the next Columns.Count − 1
        /// become its subitems. With four columns, for example, every four strings make one row.
        /// Reading stops when the stream position reaches its length. If the number of strings in
        /// the file is not a multiple of the column count, the last ReadString throws at end of
        /// stream. Rows are appended, so items already in the list stay.
        /// </summary>
        private void LoadListViewItems(System.Windows.Forms.ListView lv, string path)
        {
            using (var reader = new global::System.IO.BinaryReader(global::System.IO.File.Open(path, global::System.IO.FileMode.Open, global::System.IO.FileAccess.Read)))
            {
                while ((reader.BaseStream.Position < reader.BaseStream.Length))
                {
                    var item = lv.Items.Add(reader.ReadString());
                    // checked makes an overflow throw instead of wrapping. With zero columns, num
                    // is −1, the loop never runs, and each string becomes a row of its own.
                    var num = checked(lv.Columns.Count - 1);
                    for (int i = 1; i <= num; i = checked(i + 1))
                    {
                        item.SubItems.Add(reader.ReadString());
                    }
                }
            }
        }

        /// <summary>
        /// Any click on the list enables the edit button, and nothing shown here disables it again.
        /// btnSpielFavoritenEdit_Click therefore checks for a focused item itself.
        /// </summary>
        private void ListView1_Click(object sender, global::System.EventArgs e)
        {
            this.btnSpielFavoritenEdit.Enabled = true;
        }

        /// <summary>
        /// Copies the focused row back into the input fields. It expects four subitems in the order
        /// title, platform, URL, game string, as btnSpielFavoritenAdd_Click creates them; a row
        /// with fewer makes the SubItems indexer throw.
        /// </summary>
        private void btnSpielFavoritenEdit_Click(object sender, global::System.EventArgs e)
        {
            if ((this.ListView1.FocusedItem == null))
            {
                return;
            }
            var titel = this.ListView1.FocusedItem.SubItems[0].Text;
            var plattform = this.ListView1.FocusedItem.SubItems[1].Text;
            var url = this.ListView1.FocusedItem.SubItems[2].Text;
            var spielString = this.ListView1.FocusedItem.SubItems[3].Text;
            this.tbSpielFavoritenTitel.Text = titel;
            this.cbSpielFavoritenPlattform.Text = plattform;
            this.tbSpielFavoritenUrl.Text = url;
            this.tbSpielFavoritenString.Text = spielString;
        }

        /// <summary>
        /// Writes every subitem of every row as a BinaryWriter string (a length prefix, then the
        /// UTF-8 bytes), including subitem 0, which holds the item text. No row separator or count
        /// is written. FileMode.Create truncates an existing file, so the file afterwards holds
        /// exactly the list's current rows. LoadListViewItems can only split the stream back into
        /// rows if each row has Columns.Count subitems.
        /// </summary>
        private void SaveListViewItems(System.Windows.Forms.ListView lv, string path)
        {
            using (var writer = new global::System.IO.BinaryWriter(global::System.IO.File.Open(path, global::System.IO.FileMode.Create, global::System.IO.FileAccess.Write)))
            {
                foreach (System.Windows.Forms.ListViewItem item in lv.Items)
                {
                    foreach (System.Windows.Forms.ListViewItem.ListViewSubItem subItem in item.SubItems)
                    {
                        writer.Write(subItem.Text);
                    }
                }
            }
        }

        /// <summary>
        /// Returns without a message when the game string, platform or URL is empty; the title may
        /// be blank.
        /// </summary>
        private void btnSpielFavoritenAdd_Click(object sender, global::System.EventArgs e)
        {
            if (((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.tbSpielFavoritenString.Text, string.Empty, false) == 0) | (global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.cbSpielFavoritenPlattform.Text, string.Empty, false) == 0) | (global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.tbSpielFavoritenUrl.Text, string.Empty, false) == 0)))
            {
                return;
            }
            // The row layout title, platform, URL, game string is what btnSpielFavoritenEdit_Click
            // and ListView1_DoubleClick index by position. Adding the same values twice gives two
            // rows, because nothing checks for duplicates.
            global::System.Windows.Forms.ListViewItem listViewItem = this.ListView1.Items.Add(this.tbSpielFavoritenTitel.Text);
            listViewItem.SubItems.Add(this.cbSpielFavoritenPlattform.Text);
            listViewItem.SubItems.Add(this.tbSpielFavoritenUrl.Text);
            listViewItem.SubItems.Add(this.tbSpielFavoritenString.Text);
            // Both language branches save to the same file. With any other Sprache value, the new
            // row exists only in memory until a later save.
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                this.SaveListViewItems(this.ListView1, (global::System.Windows.Forms.Application.StartupPath + "\\favorites_games.txt"));
            }
            else if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "deutsch", false) == 0))
            {
                this.SaveListViewItems(this.ListView1, (global::System.Windows.Forms.Application.StartupPath + "\\favorites_games.txt"));
            }
        }

        private void btnSpielFavoritenDelete_Click(object sender, global::System.EventArgs e)
        {
            // SelectedItems.Count − 1 is −1 only when nothing is selected, so the handler returns
            // early in exactly that case.
            if ((checked(this.ListView1.SelectedItems.Count - 1) == -1))
            {
                return;
            }
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
            {
                if ((global::Microsoft.VisualBasic.Interaction.MsgBox("Delete selected?", global::Microsoft.VisualBasic.MsgBoxStyle.YesNo, null) == global::Microsoft.VisualBasic.MsgBoxResult.Yes))
                {
                    // The selection is copied first because removing an item from Items also
                    // removes it from SelectedItems. Enumerating SelectedItems while removing
                    // would change the collection being walked.
                    var list = new global::System.Collections.Generic.List<object>();
                    foreach (object listItemObject in this.ListView1.SelectedItems)
                    {
                        list.Add(listItemObject);
                    }
                    foreach (object listItemObject2 in list)
                    {
                        this.ListView1.Items.Remove((System.Windows.Forms.ListViewItem)listItemObject2);
                    }
                }
                // The file is rewritten whether or not the user confirmed, so a No answer saves
                // the list unchanged.
                this.SaveListViewItems(this.ListView1, (global::System.Windows.Forms.Application.StartupPath + "\\favorites_games.txt"));
            }
            else if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "deutsch", false) == 0))
            {
                // German branch: the same copy-then-remove steps and the same unconditional save.
                if ((global::Microsoft.VisualBasic.Interaction.MsgBox("Ausgewählte löschen?", global::Microsoft.VisualBasic.MsgBoxStyle.YesNo, null) == global::Microsoft.VisualBasic.MsgBoxResult.Yes))
                {
                    var list = new global::System.Collections.Generic.List<object>();
                    foreach (object listItemObject in this.ListView1.SelectedItems)
                    {
                        list.Add(listItemObject);
                    }
                    foreach (object listItemObject2 in list)
                    {
                        this.ListView1.Items.Remove((System.Windows.Forms.ListViewItem)listItemObject2);
                    }
                }
                this.SaveListViewItems(this.ListView1, (global::System.Windows.Forms.Application.StartupPath + "\\favorites_games.txt"));
            }
        }

        private void btnSpielFavoritenReset_Click(object sender, global::System.EventArgs e)
        {
            this.tbSpielFavoritenTitel.Clear();
            this.tbSpielFavoritenString.Clear();
            this.cbSpielFavoritenPlattform.Text = "";
            this.tbSpielFavoritenUrl.Text = "http://";
            this.ListView1.SelectedItems.Clear();
        }

        /// <summary>
        /// Opens the double-clicked favorite in the configured browser.
        /// </summary>
        private void ListView1_DoubleClick(object sender, global::System.EventArgs e)
        {
            var listView = (global::System.Windows.Forms.ListView)sender;
            if ((listView.FocusedItem == null))
            {
                return;
            }
            // The browser path comes from key browser of section [Browser] in config.ini, with the
            // settings text box as fallback. An empty result returns without a message.
            var pathBrowser = this.INI_ReadValueFromFile("Browser", "browser", this.tbBrowserPath.Text, ".\\config.ini");
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(pathBrowser, string.Empty, false) == 0))
            {
                return;
            }
            // The Like pattern "*" matches any string, the empty one included, so this branch runs
            // for every focused row.
            if ((global::Microsoft.VisualBasic.CompilerServices.LikeOperator.LikeString(listView.FocusedItem.SubItems[1].Text, "*", global::Microsoft.VisualBasic.CompareMethod.Binary)))
            {
                var spielString = listView.FocusedItem.SubItems[3].Text;
                var process = new global::System.Diagnostics.Process();
                process.StartInfo.FileName = pathBrowser;
                // The URL and the game string are joined into one address. For example, a URL
                // ending in a slash plus the game string Chess gives that URL followed by Chess.
                // The result goes through EscapeQuotedArgument and is wrapped in double quotes, so
                // the browser receives it as a single argument even if it contains spaces.
                process.StartInfo.Arguments = "\"" + EscapeQuotedArgument(listView.FocusedItem.SubItems[2].Text + spielString) + "\"";
                try
                {
                    // An empty WorkingDirectory leaves the started process in this program's
                    // current directory.
                    process.StartInfo.WorkingDirectory = "";
                    process.Start();
                }
                catch (global::System.ComponentModel.Win32Exception ex)
                {
                    // Process.Start throws Win32Exception when the executable cannot be found or
                    // started. Other exception types are not caught here.
                    ProjectData.SetProjectError(ex);
                    if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
                    {
                        global::Microsoft.VisualBasic.Interaction.MsgBox("The Browser could not be found!\r\n\r\nPlease check Settings.", (global::Microsoft.VisualBasic.MsgBoxStyle.Information | global::Microsoft.VisualBasic.MsgBoxStyle.OkOnly), "Error");
                    }
                    if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "deutsch", false) == 0))
                    {
                        global::Microsoft.VisualBasic.Interaction.MsgBox("Der Browser konnte nicht gefunden werden!\r\n\r\nBitte Einstellungen überprüfen.", (global::Microsoft.VisualBasic.MsgBoxStyle.Information | global::Microsoft.VisualBasic.MsgBoxStyle.OkOnly), "Fehler");
                    }
                    ProjectData.ClearProjectError();
                }
            }
        }

        /// <summary>
        /// Pre-fills the URL box with a fixed address prefix for the chosen platform, which
        /// ListView1_DoubleClick later joins with the game string. The comparison is exact and
        /// case-sensitive, so any other entry clears the box. Changing the selection overwrites
        /// whatever URL was typed before.
        /// </summary>
        private void cbSpielFavoritenPlattform_SelectedIndexChanged(object sender, global::System.EventArgs e)
        {
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.cbSpielFavoritenPlattform.Text, "Mixer", false) == 0))
            {
                this.tbSpielFavoritenUrl.Text = "https://mixer.com/browse/all?type=";
            }
            else if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.cbSpielFavoritenPlattform.Text, "Games.Dailymotion", false) == 0))
            {
                this.tbSpielFavoritenUrl.Text = "http://games.dailymotion.com/game/";
            }
            else if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.cbSpielFavoritenPlattform.Text, "Gaming.Youtube", false) == 0))
            {
                this.tbSpielFavoritenUrl.Text = "https://gaming.youtube.com/game/";
            }
            else if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.cbSpielFavoritenPlattform.Text, "Smashcast", false) == 0))
            {
                this.tbSpielFavoritenUrl.Text = "https://www.smashcast.tv/games/";
            }
            else if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.cbSpielFavoritenPlattform.Text, "Twitch", false) == 0))
            {
                this.tbSpielFavoritenUrl.Text = "https://www.twitch.tv/directory/game/";
            }
            else
            {
                this.tbSpielFavoritenUrl.Text = "";
            }
        }

        private void ckBoxsetForeground_CheckedChanged(object sender, global::System.EventArgs e)
        {
            // While checked, the form stays above other windows. The choice is stored as "true" or
            // "false" under key docking of section [docking] in config.ini.
            if (this.ckBoxsetForeground.Checked)
            {
                this.TopMost = true;
                this.INI_WriteValueToFile("docking", "docking", "true", ".\\config.ini");
            }
            else
            {
                this.TopMost = false;
                this.INI_WriteValueToFile("docking", "docking", "false", ".\\config.ini");
            }
        }

        private void cbLanguage_SelectedIndexChanged(object sender, global::System.EventArgs e)
        {
            // The in-memory setting and config.ini follow every selection change. Settings.Save is
            // not called here; cbLanguage_DropDownClosed saves and restarts.
            global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache = this.cbLanguage.Text;
            this.INI_WriteValueToFile("language", "language", this.cbLanguage.Text, ".\\config.ini");
        }

        private void cbLanguage_DropDownClosed(object sender, global::System.EventArgs e)
        {
            // Save must come before Application.Restart, otherwise the new process starts with the
            // previously stored Sprache. Closing the drop-down restarts the program even when the
            // selection did not change.
            global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache = this.cbLanguage.Text;
            global::X_StreamLoader.My.MySettingsProperty.Settings.Save();
            global::X_StreamLoader.My.MySettingsProperty.Settings.Reload();
            global::System.Windows.Forms.Application.Restart();
        }

        private void cbStreamName_Leave(object sender, global::System.EventArgs e)
        {
            // The name is stored as the last stream ID, and the info labels are refreshed, only
            // when the stream location box reads exactly "Mixer".
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.cbStreamLocation.Text, "Mixer", false) == 0))
            {
                global::X_StreamLoader.My.MySettingsProperty.Settings.letzteIDMixer = this.cbStreamName.Text;
                this.CheckInfoMixer();
            }
        }

        private void btnMixerChat_Click(object sender, global::System.EventArgs e)
        {
            // The name box is copied into the setting first because MixerChatId reads the ID from
            // the setting, not from the box.
            global::X_StreamLoader.My.MySettingsProperty.Settings.letzteIDMixer = this.cbStreamName.Text;
            this.MixerChatId();
        }

        /// <summary>
        /// Fetches details for the stored stream ID from the server's API page and shows title with
        /// status, description and viewer count in three labels. Only WebException is caught, so
        /// network and HTTP errors leave the labels as they were.
        /// </summary>
        public void CheckInfoMixer()
        {
            var idMixer = global::X_StreamLoader.My.MySettingsProperty.Settings.letzteIDMixer;
            // Removes every bracketed tag made of letters, digits, underscores or whitespace. For
            // example, "[DE] name" becomes " name", keeping the leading space. A value that was
            // only tags becomes empty and ends the method before any request.
            idMixer = System.Text.RegularExpressions.Regex.Replace(idMixer, "\\[[\\d\\w\\s]*\\]", "", global::System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(idMixer, string.Empty, false) == 0))
            {
                return;
            }
            try
            {
                // The ID is appended to the query string as it stands, without URL encoding.
                var request = ((global::System.Net.HttpWebRequest)global::System.Net.WebRequest.Create(this.INI_ReadValueFromFile("Server", "home", "https://app-home.example", ".\\config.ini") + "/api/mixer.php?streamid=" + idMixer));
                var response = ((global::System.Net.HttpWebResponse)request.GetResponse());
                var reader = new global::System.IO.StreamReader(response.GetResponseStream());
                var html = reader.ReadToEnd();
                reader.Close();
                // Each value is the text between an opening div with the given id and a closing
                // div. Because . does not match a newline, both tags must be on the same line.
                // When a pattern finds nothing, the named group's text is empty, and the label
                // shows only its caption.
                var regex_title = new global::System.Text.RegularExpressions.Regex("\\<div id=\\\"gametitle\\\"\\>(?<string>(.*))\\<\\/div\\>");
                var matching_title = regex_title.Match(html).Groups["string"].ToString();
                var regex_description = new global::System.Text.RegularExpressions.Regex("\\<div id=\\\"description\\\"\\>(?<string>(.*))\\<\\/div\\>");
                var description = regex_description.Match(html).Groups["string"].ToString();
                var regex_viewer = new global::System.Text.RegularExpressions.Regex("\\<div id=\\\"viewer\\\"\\>(?<string>(.*))\\<\\/div\\>");
                var viewer = regex_viewer.Match(html).Groups["string"].ToString();
                var regex_online = new global::System.Text.RegularExpressions.Regex("\\<div id=\\\"status\\\"\\>(?<string>(.*))\\<\\/div\\>");
                var status = regex_online.Match(html).Groups["string"].ToString();
                // Only the title goes through these entity replacements; description and viewer
                // are shown as received. Each Replace handles one entity, and entities not listed
                // stay as they are.
                matching_title = matching_title.Replace("&amp;", "+");
                matching_title = matching_title.Replace("&#039;", "'");
                matching_title = matching_title.Replace("&gt;", ">");
                matching_title = matching_title.Replace("&lt;", "<");
                matching_title = matching_title.Replace("&deg;", "°");
                matching_title = matching_title.Replace("&Auml;", "Ä");
                matching_title = matching_title.Replace("&auml;", "ä");
                matching_title = matching_title.Replace("&Uuml;", "Ü");
                matching_title = matching_title.Replace("&uuml;", "ü");
                matching_title = matching_title.Replace("&Ouml;", "Ö");
                matching_title = matching_title.Replace("&ouml;", "ö");
                matching_title = matching_title.Replace("&ouml;", "ö");
                matching_title = matching_title.Replace("&szlig;", "ß");
                matching_title = matching_title.Replace("&quot;", "\"");
                if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(matching_title, string.Empty, false) == 0))
                {
                    global::X_StreamLoader.My.MySettingsProperty.Settings.lastDesc = "";
                }
                if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(description, string.Empty, false) == 0))
                {
                    global::X_StreamLoader.My.MySettingsProperty.Settings.lastTitle = "";
                }
                if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(viewer, string.Empty, false) == 0))
                {
                    global::X_StreamLoader.My.MySettingsProperty.Settings.lastViewer = "";
                }
                // Here any Sprache other than "english" gets the German captions, unlike the
                // handlers above that do nothing for other values. With title Chess and status
                // online, for example, the label reads "Title: Chess ( online )".
                if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
                {
                    this.lblSpielTitel.Text = string.Concat(new string[]
                    {
                        "Title: ",
                        matching_title,
                        " ( ",
                        status,
                        " )"
                    });
                }
                else
                {
                    this.lblSpielTitel.Text = string.Concat(new string[]
                    {
                        "Titel: ",
                        matching_title,
                        " ( ",
                        status,
                        " )"
                    });
                }
                if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
                {
                    this.lblBeschreibung.Text = "Description: " + description;
                }
                else
                {
                    this.lblBeschreibung.Text = "Beschreibung: " + description;
                }
                if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
                {
                    this.lblViewer.Text = "Viewer: " + viewer;
                }
                else
                {
                    this.lblViewer.Text = "Zuseher: " + viewer;
                }
            }
            catch (global::System.Net.WebException ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Asks the server for the chat ID of the stored stream and opens the matching
        /// embedded-chat page in the configured browser. The browser path is read as in
        /// ListView1_DoubleClick. When the server's reply has no chatid div, the address ends right
        /// after the fixed path prefix.
        /// </summary>
        public void MixerChatId()
        {
            try
            {
                var mixerId = global::X_StreamLoader.My.MySettingsProperty.Settings.letzteIDMixer;
                // The extra chatftl parameter is what distinguishes this request from the one in
                // CheckInfoMixer.
                var request = ((global::System.Net.HttpWebRequest)global::System.Net.WebRequest.Create(this.INI_ReadValueFromFile("Server", "home", "https://app-home.example", ".\\config.ini") + "/api/mixer.php?streamid=" + mixerId + "&chatftl=1"));
                var response = ((global::System.Net.HttpWebResponse)request.GetResponse());
                var reader = new global::System.IO.StreamReader(response.GetResponseStream());
                var html = reader.ReadToEnd();
                reader.Close();
                var regex_chat = new global::System.Text.RegularExpressions.Regex("\\<div id=\\\"chatid\\\"\\>(?<string>(.*))\\<\\/div\\>");
                var matching_chat = regex_chat.Match(html).Groups["string"].ToString();
                var pathBrowser = this.INI_ReadValueFromFile("Browser", "browser", this.tbBrowserPath.Text, ".\\config.ini");
                var process = new global::System.Diagnostics.Process();
                process.StartInfo.FileName = pathBrowser;
                process.StartInfo.Arguments = "https://mixer.com/embed/chat/" + matching_chat;
                // The Process object is already configured at this point, but nothing starts when
                // the path is empty.
                if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(pathBrowser, string.Empty, false) == 0))
                {
                    return;
                }
                try
                {
                    process.StartInfo.WorkingDirectory = "";
                    process.Start();
                }
                catch (global::System.ComponentModel.Win32Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    // The browser-not-found message is shown in German for any Sprache other than
                    // "english".
                    if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0))
                    {
                        global::Microsoft.VisualBasic.Interaction.MsgBox("The Browser could not be found!\r\n\r\nPlease check settings.", (global::Microsoft.VisualBasic.MsgBoxStyle.Information | global::Microsoft.VisualBasic.MsgBoxStyle.OkOnly), "Error");
                    }
                    else
                    {
                        global::Microsoft.VisualBasic.Interaction.MsgBox("Der Browser konnte nicht gefunden werden!\r\n\r\nBitte Einstellungen überprüfen.", (global::Microsoft.VisualBasic.MsgBoxStyle.Information | global::Microsoft.VisualBasic.MsgBoxStyle.OkOnly), "Fehler");
                    }
                    ProjectData.ClearProjectError();
                }
            }
            catch (global::System.Net.WebException ex)
            {
                // A WebException from the request or the response is dropped without a message.
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }
    }
}
