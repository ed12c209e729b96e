// Stand-in for X-StreamLoader's online-check server and its app-home server, which can't be had here.
// Usage: mono StandInServer.exe PORT DATA_FOLDER [QUERIES_A_MINUTE_PER_KEY]
// Listens on http://127.0.0.1:PORT/ and answers from the data folder, re-read on every request:
//   GET /oc-key                                  issues a new free key and shows it
//   GET /api/ocv2/{platform}.php?streamid=&key=  status of a channel: token_error, token_expired (24 hours after
//                                                the key's first use), request_overload, online or offline;
//                                                live.txt lists live channels, a line "platform channel [videoid]"
//   GET /update/current_version.txt              current_version.txt
//   GET /api/mixer.php?streamid=[&chatftl=1]     mixer.txt, a line "channel|title|description|viewers|status|chatid"
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace StandInServer
{
    public static class Program
    {
        private static readonly Dictionary<string, DateTime?> firstUse = new Dictionary<string, DateTime?>();
        private static readonly Dictionary<string, List<DateTime>> queries = new Dictionary<string, List<DateTime>>();

        public static void Main(string[] args)
        {
            Start(int.Parse(args[0]), args[1], args.Length > 2 ? int.Parse(args[2]) : 10);
            Console.WriteLine("Stand-in server on http://127.0.0.1:" + args[0] + "/");
            Thread.Sleep(Timeout.Infinite);
        }

        public static HttpListener Start(int port, string dataFolder, int queriesAMinute)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = listener.GetContext();
                    }
                    catch (HttpListenerException)
                    {
                        return;
                    }
                    catch (ObjectDisposedException)
                    {
                        return;
                    }
                    string answer;
                    lock (firstUse)
                    {
                        answer = Answer(context.Request, dataFolder, queriesAMinute);
                    }
                    context.Response.StatusCode = answer == null ? 404 : 200;
                    byte[] body = Encoding.UTF8.GetBytes(answer ?? "not found");
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        private static string Answer(HttpListenerRequest request, string dataFolder, int queriesAMinute)
        {
            string path = request.Url.AbsolutePath;
            if (path == "/oc-key")
            {
                string key = NewKey();
                firstUse[key] = null;
                return "<html><body><p>Your free Online Check key:</p>\n<div id=\"key\">" + key + "</div>\n</body></html>";
            }
            if (path.StartsWith("/api/ocv2/") && path.EndsWith(".php"))
            {
                string platform = path.Substring(10, path.Length - 14);
                return OnlineCheck(platform, request.QueryString["streamid"] ?? "", request.QueryString["key"] ?? "", dataFolder, queriesAMinute);
            }
            if (path == "/update/current_version.txt")
            {
                return File.ReadAllText(Path.Combine(dataFolder, "current_version.txt"));
            }
            if (path == "/api/mixer.php")
            {
                string[] channel = DataLines(dataFolder, "mixer.txt", '|').FirstOrDefault(fields => fields.Length >= 6 && Same(fields[0], request.QueryString["streamid"]));
                if (channel == null)
                {
                    return null;
                }
                if (request.QueryString["chatftl"] == "1")
                {
                    return "<div id=\"chatid\">" + channel[5] + "</div>";
                }
                return "<div id=\"gametitle\">" + channel[1] + "</div>\n<div id=\"description\">" + channel[2] + "</div>\n<div id=\"viewer\">" + channel[3] +
                    "</div>\n<div id=\"status\">" + channel[4] + "</div>";
            }
            return null;
        }

        private static string OnlineCheck(string platform, string streamId, string key, string dataFolder, int queriesAMinute)
        {
            if (!firstUse.ContainsKey(key))
            {
                return Status("token_error");
            }
            DateTime now = DateTime.UtcNow;
            if (firstUse[key] == null)
            {
                firstUse[key] = now;
                queries[key] = new List<DateTime>();
            }
            if (now - firstUse[key].Value >= TimeSpan.FromHours(24))
            {
                return Status("token_expired");
            }
            queries[key].RemoveAll(time => now - time >= TimeSpan.FromMinutes(1));
            queries[key].Add(now);
            if (queries[key].Count > queriesAMinute)
            {
                return Status("request_overload");
            }
            string[] live = DataLines(dataFolder, "live.txt", ' ').FirstOrDefault(fields => fields.Length >= 2 && Same(fields[0], platform) && Same(fields[1], streamId));
            if (live == null)
            {
                return Status("offline");
            }
            bool youtube = Same(platform, "gyt") || Same(platform, "ytl");
            return Status("online") + (youtube && live.Length > 2 ? "\n<div id=\"streamid\">" + live[2] + "</div>" : "");
        }

        private static string Status(string status)
        {
            return "<div id=\"status\">" + status + "</div>";
        }

        private static IEnumerable<string[]> DataLines(string dataFolder, string file, char separator)
        {
            string path = Path.Combine(dataFolder, file);
            return File.Exists(path) ? File.ReadAllLines(path).Select(line => line.Trim().Split(separator)) : Enumerable.Empty<string[]>();
        }

        private static bool Same(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        private static string NewKey()
        {
            const string alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
            var bytes = new byte[24];
            using (var random = RandomNumberGenerator.Create())
            {
                random.GetBytes(bytes);
            }
            return new string(bytes.Select(b => alphabet[b % alphabet.Length]).ToArray());
        }
    }
}
