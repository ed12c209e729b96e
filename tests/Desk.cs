using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using X_StreamLoader;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace X_StreamLoader.Tests
{
    /// <summary>A temporary working folder with config.ini, the program's xstreamloaderrc, and the forms opened in it.</summary>
    internal sealed class Desk : IDisposable
    {
        /// <summary>
        /// A new GUID per desk keeps the folders of successive tests apart.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "xsl-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// These three files sit beside the application, not in Dir, so every desk shares them; the
        /// constructor and Dispose delete them so one test's files don't leak into the next.
        /// </summary>
        public static readonly string StartupFile = Path.Combine(Application.StartupPath, "xstreamloaderrc");
        public static readonly string GamesFile = Path.Combine(Application.StartupPath, "favorites_games.txt");
        public static readonly string FavoritesFile = Path.Combine(Application.StartupPath, "favorites.txt");
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the directory from
        /// before the constructor moves into Dir.
        /// </summary>
        private readonly string oldDir = Environment.CurrentDirectory;
        private System.Net.HttpListener server;
        /// <summary>
        /// Port 0 lets the OS pick a free loopback port; it is fixed at construction so config.ini
        /// can name it before Serve starts anything there.
        /// </summary>
        public readonly int Port = FreePort();

        public Desk(string language = "english", string moreIni = "", string engine = "engine")
        {
            Directory.CreateDirectory(Dir);
            Environment.CurrentDirectory = Dir;
            // moreIni is appended after the generated sections, so callers can add keys; the
            // record path ends in a slash, which the recording test relies on when it expects Dir
            // + "/My_Record_".
            File.WriteAllText(Path.Combine(Dir, "config.ini"), "[language]\nlanguage=" + language + "\n[Livestreamer]\nlivestreamer=" + Path.Combine(Dir, engine) +
                "\n[Browser]\nbrowser=" + Path.Combine(Dir, "browser") + "\n[RecordPath]\npath=" + Dir + "/\n[Server]\nonlinecheck=http://127.0.0.1:" + Port + "\nhome=http://127.0.0.1:" + Port + "\n" + moreIni);
            // /usr/bin/true exits at once, so a started player does nothing.
            File.WriteAllText(StartupFile, "player=/usr/bin/true\n# rtmpdump=none\n");
            File.Delete(GamesFile);
        }

        public string Data { get { return Path.Combine(Dir, "data"); } }

        /// <summary>Starts the stand-in server on this desk's port, answering from Data.</summary>
        public void Serve(int queriesAMinute = 100)
        {
            Directory.CreateDirectory(Data);
            // The listener is kept so Dispose can close it; the default of 100 queries a minute
            // keeps the rate limit out of tests that don't aim at it.
            server = StandInServer.Program.Start(Port, Data, queriesAMinute);
        }

        public string NewKey()
        {
            string page = new System.Net.WebClient().DownloadString("http://127.0.0.1:" + Port + "/oc-key");
            return System.Text.RegularExpressions.Regex.Match(page, "<div id=\"key\">(.*)</div>").Groups[1].Value;
        }

        private static int FreePort()
        {
            var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            int port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public string Ini { get { return File.ReadAllText(Path.Combine(Dir, "config.ini")); } }

        public Form1 Open()
        {
            var form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Writes an executable script into the folder: it appends the count of its arguments and the arguments to NAME.args, then runs the rest of the script.</summary>
        public string Script(string name, string rest = "")
        {
            string path = Path.Combine(Dir, name);
            // The echo runs first, so every run appends one line; $# counts arguments, so one
            // argument "a b" gives "1 a b".
            File.WriteAllText(path, "#!/bin/sh\necho \"$# $@\" >> \"" + path + ".args\"\n" + rest + "\n");
            // Waiting for chmod makes sure the script is executable before the form can start it.
            System.Diagnostics.Process.Start("chmod", "+x \"" + path + "\"").WaitForExit();
            return path;
        }

        public string Args(string name)
        {
            string path = Path.Combine(Dir, name + ".args");
            return File.Exists(path) ? File.ReadAllText(path) : "";
        }

        public static bool Until(Func<bool> done, int milliseconds = 10000)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // Checked once more so a condition that turns true right at the deadline still counts.
            return done();
        }

        /// <summary>Runs an action that opens message boxes, answers each and returns the first one's text ("" when none opened).</summary>
        public static string Box(Action action, DialogResult answer = DialogResult.OK)
        {
            string text = "";
            // A Windows Forms timer ticks only while a message loop runs on this thread; during
            // action that is the modal box's own loop, which is what lets the box be answered.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    // A box is recognized by a private instance field msgbox_text; setting
                    // DialogResult closes it with answer, and only the first box's text is kept.
                    var field = open.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (field != null)
                    {
                        text = text == "" ? (string)field.GetValue(open) : text;
                        open.DialogResult = answer;
                        return;
                    }
                }
            };
            timer.Start();
            action();
            timer.Stop();
            timer.Dispose();
            return text;
        }

        public static void Call(Form1 form, string handler, EventArgs e, object sender = null)
        {
            // A misspelled handler name makes GetMethod return null and the call throw.
            typeof(Form1).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { sender ?? form, e });
        }

        public void Dispose()
        {
            // Copied first because closing a form removes it from Application.OpenForms during the
            // loop.
            foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
            {
                open.Close();
            }
            File.Delete(GamesFile);
            File.Delete(StartupFile);
            File.Delete(FavoritesFile);
            if (server != null)
            {
                server.Close();
            }
            // Restored before the delete so the process is never left in a removed directory.
            Environment.CurrentDirectory = oldDir;
            Directory.Delete(Dir, true);
        }
    }
}
