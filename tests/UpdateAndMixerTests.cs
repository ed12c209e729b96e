/*
 * Checks the update button against a served current_version.txt, and the Mixer info and chat
 * features against a served mixer.txt. Desk supplies the sandbox, the served files, the message
 * box texts and the arguments that scripted programs receive. Settings live in the shared
 * My.MySettingsProperty.Settings, so a test that changes one puts it back.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace X_StreamLoader.Tests
{
    public class UpdateAndMixerTests
    {
        [Fact]
        public void UpdateCheck_SaysNoUpdateOffersANewerVersionOrNoConnection()
        {
            using (var desk = new Desk())
            {
                var form = desk.Open();
                form.TabControl1.SelectedTab = form.TabPage4;
                // Before desk.Serve is called no server answers, so the check must report a failed
                // connection.
                Assert.Equal("Connection to Server failed!", Desk.Box(() => form.btnUpdate.PerformClick()));
                desk.Serve();
                File.WriteAllText(Path.Combine(desk.Data, "current_version.txt"), "1.0\n");
                Assert.Equal("Current Version is installed.", Desk.Box(() => form.btnUpdate.PerformClick()));
                File.WriteAllText(Path.Combine(desk.Data, "current_version.txt"), "1.1\n");
                Assert.Equal("A new Version is available!\r\n\r\nVersion: 1.1\r\n\r\n Download Update?", Desk.Box(() => form.btnUpdate.PerformClick(), DialogResult.No));
                // Answering No must leave the form open.
                Assert.True(form.Visible);
                File.WriteAllText(Path.Combine(desk.Data, "current_version.txt"), "1.10\n");
                // 1.10 against 1.9 must count as newer, which a plain text comparison would not
                // give. The finally block restores thisVersion to 1.0, so later tests see the
                // usual installed version.
                My.MySettingsProperty.Settings.thisVersion = "1.9";
                try
                {
                    Assert.Contains("Version: 1.10\r\n", Desk.Box(() => form.btnUpdate.PerformClick(), DialogResult.No));
                }
                finally
                {
                    My.MySettingsProperty.Settings.thisVersion = "1.0";
                }
            }
        }

        [Theory]
        [InlineData("english")]
        [InlineData("deutsch")]
        public void UpdateCheck_YesStartsTheUpdaterAndCloses(string language)
        {
            // Runs in both languages, since the Yes answer must start the updater whatever the
            // message wording.
            using (var desk = new Desk(language))
            {
                desk.Serve();
                desk.Script("Updater.exe");
                File.WriteAllText(Path.Combine(desk.Data, "current_version.txt"), "1.1\n");
                var form = desk.Open();
                form.TabControl1.SelectedTab = form.TabPage4;
                Assert.Contains("1.1", Desk.Box(() => form.btnUpdate.PerformClick(), DialogResult.Yes));
                Assert.True(Desk.Until(() => desk.Args("Updater.exe") != ""));
                // After starting the updater the form closes itself, so it ends up disposed.
                Assert.True(form.IsDisposed);
            }
        }

        [Fact]
        public void Mixer_InfoFillsTheLabelsAndChatOpensTheBrowser()
        {
            using (var desk = new Desk())
            {
                desk.Serve();
                desk.Script("browser");
                // Fields are separated by |. The encoded &amp; in the title is expected to show as
                // + on the label, and the last field 4711 becomes the chat id.
                File.WriteAllText(Path.Combine(desk.Data, "mixer.txt"), "some_channel|Speed &amp; Run|A description|42|online|4711\n");
                var form = desk.Open();
                form.TabControl1.SelectedTab = form.TabPage1;
                form.cbStreamLocation.Text = "Mixer";
                // The name carries a favourite tag, which the leave handler must see past to find
                // the channel.
                form.cbStreamName.Text = "some_channel[Fav 1]";
                Desk.Call(form, "cbStreamName_Leave", EventArgs.Empty);
                Assert.Equal("Title: Speed + Run ( online )", form.lblSpielTitel.Text);
                Assert.Equal("Description: A description", form.lblBeschreibung.Text);
                Assert.Equal("Viewer: 42", form.lblViewer.Text);

                form.cbStreamName.Text = "some_channel";
                form.btnMixerChat.PerformClick();
                // The chat opens in the scripted browser at an embed URL built from that id.
                Assert.True(Desk.Until(() => desk.Args("browser").Contains("https://mixer.com/embed/chat/4711")));
            }
        }
    }
}
