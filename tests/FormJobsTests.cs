/*
 * Drives Form1 through its everyday jobs, each test in its own Desk, and checks what the window
 * shows and what it writes to config.ini or to the files beside the application. Several tests
 * close the form and open a new one on the same desk to prove that a setting or a list was stored
 * and is read back at start. Message boxes are answered through Desk.Box, handlers with no
 * PerformClick are invoked through Desk.Call, and anything finishing asynchronously, such as a
 * launched script or shell output, is awaited with Desk.Until.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace X_StreamLoader.Tests
{
    public class FormJobsTests
    {
        [Fact]
        public void Start_FillsTheWindowFromTheFilesInEnglishAndGerman()
        {
            using (var desk = new Desk())
            {
                // Written before Open, since the favorites are expected in cbRecordName straight
                // after the start, one entry per line in file order.
                File.WriteAllText(Desk.FavoritesFile, "channel_one\nchannel_two\n");
                var form = desk.Open();
                Assert.Equal("Record", form.TabPage2.Text);
                Assert.Equal("very high", form.cbQualityStream.Items[0]);
                Assert.Equal(new object[] { "channel_one", "channel_two" }, new System.Collections.ArrayList(form.cbRecordName.Items).ToArray());
                // The browser path comes from config.ini and the player path from xstreamloaderrc,
                // so both files Desk wrote are read.
                Assert.Equal(Path.Combine(desk.Dir, "browser"), form.tbBrowserPath.Text);
                Assert.Equal("/usr/bin/true", form.tbVideoPlayerPath.Text);
                // Desk's config.ini has no version key, so this shows the start adds one.
                Assert.Contains("version=1.0", desk.Ini);
            }
            // The first desk's Dispose deleted the favorites file, so this desk starts without
            // favorites.
            using (var desk = new Desk("deutsch"))
            {
                var form = desk.Open();
                Assert.Equal("X-StreamLoader 1.0", form.Label6.Text);
                Assert.Equal("Aufnahme", form.TabPage2.Text);
                Assert.Equal("sehr hoch", form.cbQualityStream.Items[0]);
                Assert.Equal("deutsch", form.cbLanguage.Text);
            }
        }

        [Fact]
        public void Start_WarnsWhenThePlayerFileOrAPathIsMissing()
        {
            using (var desk = new Desk())
            {
                // Without xstreamloaderrc the start must warn; Box catches the box shown while the
                // form opens, and the expected wording is German although this desk is English.
                File.Delete(Desk.StartupFile);
                Assert.Contains("'Videoplayer' und 'rtmpdump.exe'", Desk.Box(() => desk.Open()));
            }
            using (var desk = new Desk("deutsch"))
            {
                // Replaces Desk's config.ini with one lacking the Browser and Server sections, so
                // the start finds no browser path.
                File.WriteAllText(Path.Combine(desk.Dir, "config.ini"), "[language]\nlanguage=deutsch\n[Livestreamer]\nlivestreamer=engine\n[RecordPath]\npath=rec\n");
                Assert.Contains("Bitte den Pfad zu 'Browser'", Desk.Box(() => desk.Open()));
            }
        }

        [Fact]
        public void Language_ChoiceIsWrittenAndTheNextStartUsesIt()
        {
            using (var desk = new Desk())
            {
                var form = desk.Open();
                // Asserted straight after the selection without pumping messages, so the change
                // must reach config.ini at once; the new form then reads it.
                form.cbLanguage.SelectedItem = "deutsch";
                Assert.Contains("language=deutsch", desk.Ini);
                form.Close();
                form.Dispose();
                Assert.Equal("Einstellungen", desk.Open().TabPage3.Text);
            }
        }

        [Fact]
        public void Dock_KeepsTheWindowOnTopAndIsRemembered()
        {
            using (var desk = new Desk())
            {
                var form = desk.Open();
                // The checkbox must set TopMost and write docking=true at once, and the reopened
                // form must restore both.
                form.ckBoxsetForeground.Checked = true;
                Assert.True(form.TopMost);
                Assert.Contains("docking=true", desk.Ini);
                form.Close();
                form = desk.Open();
                Assert.True(form.TopMost && form.ckBoxsetForeground.Checked);
                form.ckBoxsetForeground.Checked = false;
                Assert.False(form.TopMost);
                Assert.Contains("docking=false", desk.Ini);
            }
        }

        [Fact]
        public void MyGames_AddEditDeleteResetAreKeptAndOpenTheBrowser()
        {
            using (var desk = new Desk())
            {
                // No rest, so the fake browser only records its arguments and exits.
                desk.Script("browser");
                var form = desk.Open();
                form.TabControl1.SelectedTab = form.TabPage6;
                form.cbSpielFavoritenPlattform.SelectedItem = "Twitch";
                Assert.Equal("https://www.twitch.tv/directory/game/", form.tbSpielFavoritenUrl.Text);
                form.tbSpielFavoritenTitel.Text = "Some Game";
                form.btnSpielFavoritenAdd.PerformClick();
                // With a title but no search string the add leaves the list empty; the second
                // click, after the search string is set, adds the entry.
                Assert.Empty(form.ListView1.Items);
                form.tbSpielFavoritenString.Text = "Some Game";
                form.btnSpielFavoritenAdd.PerformClick();
                // Reopening proves the entry was saved to the games file, which Desk deleted
                // before this test.
                form.Close();

                form = desk.Open();
                form.TabControl1.SelectedTab = form.TabPage6;
                var item = Assert.Single(form.ListView1.Items.Cast<ListViewItem>());
                // Subitems hold title, platform, URL and search string in that order.
                Assert.Equal(new[] { "Some Game", "Twitch", "https://www.twitch.tv/directory/game/", "Some Game" }, item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                item.Selected = true;
                item.Focused = true;
                form.btnSpielFavoritenReset.PerformClick();
                Assert.Equal("http://", form.tbSpielFavoritenUrl.Text);
                Assert.Equal("", form.tbSpielFavoritenTitel.Text);
                item.Focused = true;
                // ListView has no PerformClick, so its Click and DoubleClick handlers are invoked
                // by reflection with the list as sender.
                Desk.Call(form, "ListView1_Click", EventArgs.Empty, form.ListView1);
                form.btnSpielFavoritenEdit.PerformClick();
                Assert.Equal("Some Game", form.tbSpielFavoritenString.Text);
                Desk.Call(form, "ListView1_DoubleClick", EventArgs.Empty, form.ListView1);
                // The browser gets the URL followed by the search string as a single argument, so
                // the line starts with 1 although it holds a space; Until waits because the script
                // runs as its own process.
                Assert.True(Desk.Until(() => desk.Args("browser").Contains("1 https://www.twitch.tv/directory/game/Some Game")));

                item.Selected = true;
                // Delete asks first; Box answers Yes and returns the question's text.
                Assert.Equal("Delete selected?", Desk.Box(() => form.btnSpielFavoritenDelete.PerformClick(), DialogResult.Yes));
                Assert.Empty(form.ListView1.Items);
                // Edit runs with an empty list and must not throw; reopening then shows the
                // deletion was saved.
                form.btnSpielFavoritenEdit.PerformClick();
                form.Close();
                Assert.Empty(desk.Open().ListView1.Items);
            }
        }

        [Fact]
        public void YoutubeDL_SwitchSwapsTheRecordQualityListsAndIsStored()
        {
            using (var desk = new Desk())
            {
                var form = desk.Open();
                form.TabControl1.SelectedTab = form.TabPage2;
                form.ckBoxUseYoutubeDL.Checked = true;
                Assert.True(form.cbYoutubeDLQualityRecord.Visible);
                Assert.False(form.cbQualityRecord.Visible);
                form.Close();
                form = desk.Open();
                Assert.True(form.ckBoxUseYoutubeDL.Checked);
                form.TabControl1.SelectedTab = form.TabPage2;
                form.ckBoxUseYoutubeDL.Checked = false;
                Assert.True(form.cbQualityRecord.Visible);
                // The assertion compares with 0, so the stored switch is a number in the
                // application settings.
                Assert.Equal(0, My.MySettingsProperty.Settings.Settings_UseYoutubeDL);
            }
        }

        [Fact]
        public void CommandLog_HasCopySelectAllAndClear()
        {
            using (var desk = new Desk())
            {
                var form = desk.Open();
                // The line written to form.cmd's standard input shows up in rtbLogWindow only
                // asynchronously, hence Until.
                form.cmd.StandardInput.WriteLine("echo from the shell");
                Assert.True(Desk.Until(() => form.rtbLogWindow.Text.Contains("from the shell")));
                var menu = form.rtbLogWindow.ContextMenu;
                Assert.Equal(new[] { "Copy", "Select All", "Clear" }, menu.MenuItems.Cast<MenuItem>().Select(item => item.Text));
                form.rtbLogWindow.Text = "a line";
                // Index 2 is Clear, by the order asserted above.
                menu.MenuItems[2].PerformClick();
                Assert.Equal("", form.rtbLogWindow.Text);
                // The id is taken before closing; closing the form must end the shell, which Until
                // waits for.
                string shell = form.cmd.Id.ToString();
                form.Close();
                Assert.True(Desk.Until(() => !ScheduledRecordingTests.Running(shell, "/bin/sh")));
            }
        }
    }
}
