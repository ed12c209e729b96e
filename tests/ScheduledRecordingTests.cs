/*
 * Drives Form1's scheduled-recording tab end to end inside a Desk sandbox. FillSchedule types the
 * start and end into the separate day, month, year, hour and minute boxes, and the save button
 * stores the schedule. The first tmrGeplanteAufnahme_Tick is then run by Desk.Call, or later by
 * the re-enabled timer. Running reads Linux /proc entries so the tests can see whether the engine
 * process really started and later stopped. Each test switches the timer off before saving, so no
 * tick fires before the test asks for one.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace X_StreamLoader.Tests
{
    public class ScheduledRecordingTests
    {
        /// <summary>
        /// Each DateTime part is written as plain unpadded digits, e.g. 5 March at 09:07 gives day
        /// "5", month "3", hour "9" and minute "7". Seconds are dropped, so a start and an end both
        /// taken from DateTime.Now fall in the same minute.
        /// </summary>
        private static void FillSchedule(Form1 form, DateTime start, DateTime end)
        {
            form.tbRecordTag.Text = start.Day.ToString();
            form.tbRecordMonat.Text = start.Month.ToString();
            form.tbRecordJahr.Text = start.Year.ToString();
            form.tbRecordStunde.Text = start.Hour.ToString();
            form.tbRecordMinute.Text = start.Minute.ToString();
            form.tbRecordTagEnde.Text = end.Day.ToString();
            form.tbRecordMonatEnde.Text = end.Month.ToString();
            form.tbRecordJahrEnde.Text = end.Year.ToString();
            form.tbRecordStundeEnde.Text = end.Hour.ToString();
            form.tbRecordMinuteEnde.Text = end.Minute.ToString();
        }

        /// <summary>Whether process PID runs the program PATH (and is not a zombie).</summary>
        internal static bool Running(string pid, string path)
        {
            try
            {
                // Field 3 of /proc/PID/stat is the one-letter process state, and "Z" marks a
                // process that has exited but was not yet reaped. cmdline holds NUL-separated
                // arguments, so requiring path plus NUL means the first argument equals path
                // exactly. A reused PID running another program therefore counts as not running.
                return File.ReadAllText("/proc/" + pid + "/stat").Split(' ')[2] != "Z" && File.ReadAllText("/proc/" + pid + "/cmdline").StartsWith(path + "\0");
            }
            catch (IOException)
            {
                // A missing /proc entry throws an IOException subclass, which here means the
                // process is already gone.
                return false;
            }
        }

        [Fact]
        public void ScheduledRecording_StartsTheEngineAtTheStartAndEndsItAtTheEnd()
        {
            using (var desk = new Desk(engine: "livestreamer.exe"))
            {
                // A copy of sleep named after the engine lets Running tell this child apart from
                // any other sleep by its path.
                string native = Path.Combine(desk.Dir, "livestreamer");
                File.Copy("/bin/sleep", native);
                // The scripted engine starts the copy for 600 seconds in the background, writes
                // its PID beside it and waits, so the engine stays alive until the form ends it.
                desk.Script("livestreamer.exe", "\"" + native + "\" 600 & echo $! > \"" + native + ".pid\"; wait");
                var form = desk.Open();
                form.TabControl1.SelectedTab = form.TabPage2;
                // Start and end in the same minute make the first tick start the recording and a
                // later tick find the schedule already over.
                FillSchedule(form, DateTime.Now, DateTime.Now);
                form.cbAufnahmeID.Text = "some_channel";
                form.cbAufnahmePlattform.SelectedItem = "Twitch";
                form.cbQualityAufnahme.SelectedItem = "very high";
                form.tmrGeplanteAufnahme.Enabled = false;
                form.btnAufnahmeSpeichern.PerformClick();
                Assert.Equal("Twitch", form.tbAufnahmePlattform.Text);

                // The timer is switched back on only after the PID file shows a live process, so
                // stopping the engine is left to the form's own timer.
                Desk.Call(form, "tmrGeplanteAufnahme_Tick", EventArgs.Empty);
                Assert.True(Desk.Until(() => File.Exists(native + ".pid") && Running(File.ReadAllText(native + ".pid").Trim(), native)));
                string pid = File.ReadAllText(native + ".pid").Trim();
                form.tmrGeplanteAufnahme.Enabled = true;
                // The "very high" quality is expected to reach the engine as "best". The default
                // file name is My_Record_ followed by digit groups of two, two and four, then
                // three two-digit groups.
                Assert.Matches("^7 --config xstreamloaderrc https://www.twitch.tv/some_channel best -o " + Regex.Escape(desk.Dir + "/My_Record_") + @"\d\d_\d\d_\d{4}__\d\d-\d\d-\d\d\.avi -f$", desk.Args("livestreamer.exe").Trim());
                // This needs both the sleep copy to have ended and the saved channel to be
                // cleared, so the end time both stops the engine and forgets the job.
                Assert.True(Desk.Until(() => !Running(pid, native) && My.MySettingsProperty.Settings.AufnahmeID == ""));
                Assert.Equal("", form.tbAufnahmeID.Text);
            }
        }

        [Theory]
        [InlineData("Live Streamer/livestreamer.exe")]
        [InlineData("Stream Link/streamlink.exe")]
        public void ScheduledRecording_KeepsTheEngineAndFileNameWithSpacesWhole(string engine)
        {
            using (var desk = new Desk(engine: engine))
            {
                // The engine sits in a subdirectory whose name contains a space, and that
                // directory must exist before the script can be written into it.
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(desk.Dir, engine)));
                desk.Script(engine);
                var form = desk.Open();
                form.TabControl1.SelectedTab = form.TabPage2;
                // The end is a day away, so the tick only starts the recording.
                FillSchedule(form, DateTime.Now, DateTime.Now.AddDays(1));
                form.cbAufnahmeID.Text = "some_channel";
                form.cbAufnahmePlattform.SelectedItem = "Twitch";
                form.ckBoxOwnRecordFileName.Checked = true;
                form.tbOwnRecordFileName.Text = "My Show";
                form.tmrGeplanteAufnahme.Enabled = false;
                form.btnAufnahmeSpeichern.PerformClick();
                // An empty result means the tick raised no message box even though the engine path
                // contains a space.
                Assert.Equal("", Desk.Box(() => Desk.Call(form, "tmrGeplanteAufnahme_Tick", EventArgs.Empty)));
                Assert.True(Desk.Until(() => desk.Args(engine) != ""));
                // The own file name must follow -o with its space intact, joined to the generated
                // suffix by an underscore.
                Assert.StartsWith("7 --config xstreamloaderrc https://www.twitch.tv/some_channel best -o " + desk.Dir + "/My Show_", desk.Args(engine));
            }
        }

        [Fact]
        public void ScheduleFields_RemoveClearsDigitsOnlyAndStartDayCopied()
        {
            using (var desk = new Desk())
            {
                var form = desk.Open();
                form.TabControl1.SelectedTab = form.TabPage2;
                FillSchedule(form, DateTime.Now.AddDays(2), DateTime.Now.AddDays(3));
                // A URL instead of a channel name is expected to be saved under the platform
                // "other Source..", with the file name falling back to My_Record.
                form.cbAufnahmeID.Text = "http://127.0.0.1:1/stream.ts";
                form.ckBoxGeplanteAufnahme.Checked = true;
                form.btnAufnahmeSpeichern.PerformClick();
                Assert.Equal("other Source..", My.MySettingsProperty.Settings.AufnahmePlattform);
                Assert.Equal("My_Record", My.MySettingsProperty.Settings.OwnRecordFileNameGeplanteAufnahme);
                form.btnAufnahmeLöschen.PerformClick();
                // Joining the three values checks that all of them are empty in one assertion.
                Assert.Equal("", My.MySettingsProperty.Settings.AufnahmeID + My.MySettingsProperty.Settings.AufnahmeTag + form.tbAufnahmeDatum.Text);

                var letter = new KeyEventArgs(Keys.A);
                var digit = new KeyEventArgs(Keys.D7);
                Desk.Call(form, "tbRecordMinuteEnde_KeyDown", letter);
                Desk.Call(form, "tbRecordMinuteEnde_KeyDown", digit);
                // Only the letter is suppressed while the digit D7 passes, so the minute box
                // accepts digits only.
                Assert.True(letter.SuppressKeyPress);
                Assert.False(digit.SuppressKeyPress);

                form.tbRecordTag.Text = "24";
                // Leaving the start-day box copies its value into the end-day box.
                Desk.Call(form, "tbRecordTag_Leave", EventArgs.Empty);
                Assert.Equal("24", form.tbRecordTagEnde.Text);
            }
        }
    }
}
