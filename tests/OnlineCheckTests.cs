using System;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace X_StreamLoader.Tests
{
    public class OnlineCheckTests
    {
        /// <summary>
        /// Shared setup with channel some_channel on Twitch and the first record quality, which the
        /// recording test expects to see as best.
        /// </summary>
        private static Form1 OpenOnlineCheck(Desk desk)
        {
            var form = desk.Open();
            form.TabControl1.SelectedTab = form.TabPage7;
            form.cbRecordNameOnlineCheck.Text = "some_channel";
            form.cbAufnahmePlattformOnlineCheck.SelectedItem = "Twitch";
            form.cbQualityAufnahmeOnlineCheck.SelectedIndex = 0;
            return form;
        }

        [Fact]
        public void OnlineCheck_PollsWhileOfflineAndRecordsWhenTheChannelGoesLive()
        {
            using (var desk = new Desk())
            {
                // No live.txt yet, so the first check is answered offline and the form keeps
                // polling.
                desk.Serve();
                // sleep 30 keeps the fake recording alive so the retry tick below finds it
                // running.
                desk.Script("engine", "sleep 30");
                var form = OpenOnlineCheck(desk);
                form.tbOnlineCheckKey.Text = desk.NewKey();
                form.btnStartOnlineCheck.PerformClick();
                Assert.StartsWith("Online Check started!", form.lblOnlineCheckInfo.Text);
                Assert.True(form.tmrOnlineCheck.Enabled);

                File.WriteAllText(Path.Combine(desk.Data, "live.txt"), "twitch some_channel\n");
                Desk.Call(form, "tmrOnlineCheck_Tick", EventArgs.Empty);
                Assert.StartsWith("Recording started:", form.lblOnlineCheckInfo.Text);
                Assert.True(Desk.Until(() => desk.Args("engine") != ""));
                // Seven arguments: --config, xstreamloaderrc, the channel URL, best, -o, the
                // output file and -f; the file sits in the record path from config.ini and is
                // named My_Record_ plus digits, underscores and dashes, ending in .avi.
                Assert.Matches("^7 --config xstreamloaderrc https://www.twitch.tv/some_channel best -o " + Regex.Escape(desk.Dir + "/My_Record_") + @"[\d_-]+\.avi -f$", desk.Args("engine").Trim());
                // Once recording, the retry timer replaces the check timer.
                Assert.True(form.tmrOnlineCheckRetry.Enabled && !form.tmrOnlineCheck.Enabled);
                Desk.Call(form, "tmrOnlineCheckRetry_Tick", EventArgs.Empty);
                Assert.Contains("Record is running: ", form.rtbOCRLog.Text);

                form.Button1.PerformClick();
                Assert.False(form.tmrOnlineCheck.Enabled || form.tmrOnlineCheckRetry.Enabled);
            }
        }

        [Fact]
        public void OnlineCheck_RetryLooksAgainAndGivesUpAfter24Misses()
        {
            using (var desk = new Desk())
            {
                desk.Serve();
                // No rest, so this recording ends as soon as it has written its arguments.
                desk.Script("engine");
                // live.txt exists before the start, so the first check records at once; deleting
                // it right after makes every later check offline.
                File.WriteAllText(Path.Combine(desk.Data, "live.txt"), "twitch some_channel\n");
                var form = OpenOnlineCheck(desk);
                form.tbOnlineCheckKey.Text = desk.NewKey();
                form.btnStartOnlineCheck.PerformClick();
                File.Delete(Path.Combine(desk.Data, "live.txt"));
                Assert.True(Desk.Until(() => desk.Args("engine") != ""));
                // Gives the finished script time to exit, so the retry ticks find no running
                // recording.
                System.Threading.Thread.Sleep(300);

                // Misses 1 to 23 each log that the check looks again with the retry timer still
                // on; the 24th miss below stops it.
                for (int miss = 1; miss < 24; miss++)
                {
                    Desk.Call(form, "tmrOnlineCheckRetry_Tick", EventArgs.Empty);
                }
                Assert.Contains("Record is not running. Online Check is looking again.", form.rtbOCRLog.Text);
                Assert.StartsWith("Online Check started!", form.lblOnlineCheckInfo.Text);
                Assert.True(form.tmrOnlineCheckRetry.Enabled);
                Desk.Call(form, "tmrOnlineCheckRetry_Tick", EventArgs.Empty);
                Assert.Contains("Online Check stopped after 24 attempts.", form.rtbOCRLog.Text);
                Assert.False(form.tmrOnlineCheck.Enabled || form.tmrOnlineCheckRetry.Enabled);
                Assert.True(form.btnStartOnlineCheck.Enabled);
            }
        }

        [Fact]
        public void OnlineCheck_KeyServerAndOverloadErrors()
        {
            using (var desk = new Desk())
            {
                var form = OpenOnlineCheck(desk);
                // A key with a space is refused and a 10-character key leaves Start disabled; the
                // 24-character key below, as long as NewKey's, is accepted.
                form.tbOnlineCheckKey.Text = "ABCDEFGHIJ KLMNOPQRSTU";
                Assert.Equal("Key doesn't contain spaces!", form.lblOnlineCheckInfo2.Text);
                form.tbOnlineCheckKey.Text = "ABCDEFGHIJ";
                Assert.False(form.btnStartOnlineCheck.Enabled);
                form.tbOnlineCheckKey.Text = "ABCDEFGHIJKLMNOPQRSTUVWX";
                form.btnStartOnlineCheck.PerformClick();
                // No server is running yet, so the request to the desk's port fails.
                Assert.Equal("Connection to Server failed! Please check Network or Firewall.", form.lblOnlineCheckInfo.Text);

                // A limit of 2 queries a minute makes the overload reachable; config.ini already
                // names this port.
                desk.Serve(queriesAMinute: 2);
                form.btnStartOnlineCheck.PerformClick();
                Assert.Equal("Key is not valid!", form.lblOnlineCheckInfo.Text);
                form.tbOnlineCheckKey.Text = desk.NewKey();
                form.btnStartOnlineCheck.PerformClick();
                form.StartOnlineCheck();
                Assert.StartsWith("Online Check started!", form.lblOnlineCheckInfo.Text);
                form.StartOnlineCheck();
                Assert.Equal("Too many request for this key! Waiting time: 3 minutes", form.lblOnlineCheckInfo.Text);
            }
        }
    }
}
