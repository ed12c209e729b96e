/*
 * Polls a remote status endpoint for one channel and, once it reports the channel online, launches
 * an external stream tool to record it, then keeps watching that recording. The start button
 * stores the channel, platform and key in the settings and runs one query at once. The result of
 * each query decides which timer runs next: while the channel is offline tmrOnlineCheck repeats
 * the query. When it is online a recording process is started, tmrOnlineCheck stops, and
 * tmrOnlineCheckRetry checks the stored process ID on each tick. The recorder's PID, the channel
 * IDs the server returns and a give-up counter all live in the application settings and are shared
 * by these methods.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
	
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using X_StreamLoader.My;

namespace X_StreamLoader
{
	public partial class Form1 : Form
	{
		
		/// <summary>
	/// Queries the online check server for the channel status and starts a recording when the channel is online
	/// </summary>
		public void StartOnlineCheck()
		{
				string strOnlineCheckStreamid;
				string strOnlineCheckPlattform;
				string ocKey;
				// The query inputs come from the settings saved by btnStartOnlineCheck_Click, not
				// from the form controls, so timer ticks repeat the query the user started.
				strOnlineCheckStreamid = global::X_StreamLoader.My.MySettingsProperty.Settings.OnlineCheckStreamID;
				strOnlineCheckPlattform = global::X_StreamLoader.My.MySettingsProperty.Settings.OnlineCheckPlattform;
				ocKey = global::X_StreamLoader.My.MySettingsProperty.Settings.OnlineCheckKey;

				string text;
				HttpWebRequest http;
				HttpWebResponse response;
				StreamReader sr;
				string ocStatus;
				Regex regEx_status;
				string gytChannelID;
				Regex regEx_GYTchannelID;
				Regex regEx_YTLchannelID;
				string ytlChannelID;

			// Any failure in the request, the response read or the parsing lands in the single
			// catch below. That handler reports a connection error and keeps polling.
			try
			{
				text = null;
				// The URL is the server base from the Server/onlinecheck entry of config.ini, or
				// the default if that entry is absent, followed by the API path. The platform
				// becomes the script name: the platform "twitch" with stream ID "abc" and key K
				// gives {base}/api/ocv2/twitch.php?streamid=abc&key=K. The stream ID and key are
				// inserted exactly as typed.
				http = (HttpWebRequest)WebRequest.Create(string.Concat(new string[] { INI_ReadValueFromFile("Server", "onlinecheck", "https://onlinecheck.example", ".\\" + "config.ini"), "/api/ocv2/", strOnlineCheckPlattform, ".php?streamid=", strOnlineCheckStreamid, "&key=", ocKey }));
				// GetResponse throws on a failed connection and on HTTP error codes, so only
				// successful replies reach the status parsing.
				response = (HttpWebResponse)http.GetResponse();
				sr = new StreamReader(response.GetResponseStream());
				text = sr.ReadToEnd();
				sr.Close();

				// The status is the text inside a div with id "status" in the reply. With no
				// match, Groups["string"] is empty, so ocStatus becomes "" and none of the status
				// branches below fire.
				regEx_status = new Regex("\\<div id=\\\"status\\\"\\>(?<string>(.*))\\<\\/div\\>");
				ocStatus = regEx_status.Match(text).Groups["string"].ToString();

				//OnlineCheck YouTube Gaming
				if (String.Compare(strOnlineCheckPlattform, "gyt", false) == 0 &
					String.Compare(ocStatus, "online", false) == 0)
				{

					//GYT channel scannen
					regEx_GYTchannelID = new Regex("\\<div id=\\\"streamid\\\"\\>(?<string>(.*))\\<\\/div\\>");
					// The server's streamid div replaces the user's stream ID for this platform.
					// StartOnlineCheckAufnahme prefers this value over OnlineCheckStreamID when it
					// is not empty.
					gytChannelID = regEx_GYTchannelID.Match(text).Groups["string"].ToString();
					global::X_StreamLoader.My.MySettingsProperty.Settings.OnlineCheckGYTchannelID = gytChannelID;
				}
				else
				{
					// Clearing the value on every other result stops an ID from an earlier query
					// from being used in the next recording.
					global::X_StreamLoader.My.MySettingsProperty.Settings.OnlineCheckGYTchannelID = "";
				}

				//OnlineCheck YouTube Live
				if (String.Compare(strOnlineCheckPlattform, "ytl", false) == 0 &
					String.Compare(ocStatus, "online", false) == 0)
				{

					//YTL channel scannen
					regEx_YTLchannelID = new Regex("\\<div id=\\\"streamid\\\"\\>(?<string>(.*))\\<\\/div\\>");
					ytlChannelID = regEx_YTLchannelID.Match(text).Groups["string"].ToString();
					global::X_StreamLoader.My.MySettingsProperty.Settings.OnlineCheckYTLchannelID = ytlChannelID;
				}
				else
				{
					// At most one of the GYT and YTL IDs is non-empty after a query, because each
					// one is cleared unless its own platform matched.
					global::X_StreamLoader.My.MySettingsProperty.Settings.OnlineCheckYTLchannelID = "";
				}

				// A key the server reports as expired ends polling for good. Both timers stop and
				// the input controls unlock so a new key can be entered.
				if (String.Compare(ocStatus, "token_expired", false) == 0)
				{
					lblOnlineCheckInfo.ForeColor = Color.Red;
					if (String.Compare(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0)
						lblOnlineCheckInfo.Text = "Key is expired. Please create a new one.";
					if (String.Compare(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "deutsch", false) == 0)
						lblOnlineCheckInfo.Text = "Key ist abgelaufen! Bitte einen neuen erstellen.";
					tmrOnlineCheck.Enabled = false;
					tmrOnlineCheckRetry.Enabled = false;
					pbOnlineCheckLoading.Visible = false;
					//Controls
					btnStartOnlineCheck.Enabled = true;
					cbRecordNameOnlineCheck.Enabled = true;
					cbAufnahmePlattformOnlineCheck.Enabled = true;
					cbQualityAufnahmeOnlineCheck.Enabled = true;
					tbOnlineCheckKey.Enabled = true;
				}
				else
				{
				}
				// An invalid key is handled the same way as an expired key: both timers stop and
				// the inputs unlock.
				if (String.Compare(ocStatus, "token_error", false) == 0)
				{
					lblOnlineCheckInfo.ForeColor = Color.Red;
					if (String.Compare(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0)
						lblOnlineCheckInfo.Text = "Key is not valid!";
					if (String.Compare(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "deutsch", false) == 0)
						lblOnlineCheckInfo.Text = "Key ist nicht gültig!";
					tmrOnlineCheck.Enabled = false;
					tmrOnlineCheckRetry.Enabled = false;
					pbOnlineCheckLoading.Visible = false;
					//Controls
					btnStartOnlineCheck.Enabled = true;
					cbRecordNameOnlineCheck.Enabled = true;
					cbAufnahmePlattformOnlineCheck.Enabled = true;
					cbQualityAufnahmeOnlineCheck.Enabled = true;
					tbOnlineCheckKey.Enabled = true;
				}
				else
				{
				}
				// On overload only tmrOnlineCheck stops, and tmrOnlineCheckRetry keeps its current
				// state. The controls unlock so the user can restart manually.
				if (String.Compare((ocStatus), "request_overload", false) == 0)
				{
					lblOnlineCheckInfo.ForeColor = Color.Red;
					if (String.Compare(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0)
						lblOnlineCheckInfo.Text = "Too many request for this key! Waiting time: 3 minutes";
					if (String.Compare(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "deutsch", false) == 0)
						lblOnlineCheckInfo.Text = "Zu viele Anfragen für diesen Key gesendet! Wartezeit: 3 Minuten";
					tmrOnlineCheck.Enabled = false;
					pbOnlineCheckLoading.Visible = false;
					//Controls
					btnStartOnlineCheck.Enabled = true;
					cbRecordNameOnlineCheck.Enabled = true;
					cbAufnahmePlattformOnlineCheck.Enabled = true;
					cbQualityAufnahmeOnlineCheck.Enabled = true;
					tbOnlineCheckKey.Enabled = true;
				}
				else
				{
				}
				// The offline result is the normal waiting state. It writes a green "last query"
				// stamp, keeps tmrOnlineCheck running and locks the inputs so the settings used by
				// later ticks stay consistent.
				if (String.Compare(ocStatus, "offline", false) == 0)
				{
						int ocDay;
						int ocMonth;
						int ocHour;
						int ocMinute;
						int ocSecond;
						int ocYear;
						DateTime ocNow;
						string ocCulture;
						string ocTimestamp;
					// The current time is rebuilt from its formatted parts, which drops everything
					// below whole seconds. Each call reads the clock again, so the parts can come
					// from slightly different moments.
					ocDay = Conversions.ToInteger(Strings.Format(DateAndTime.Now, "dd"));
					ocMonth = Conversions.ToInteger(Strings.Format(DateAndTime.Now, "MM"));
					ocHour = Conversions.ToInteger(Strings.Format(DateAndTime.Now, "HH"));
					ocMinute = Conversions.ToInteger(Strings.Format(DateAndTime.Now, "mm"));
					ocSecond = Conversions.ToInteger(Strings.Format(DateAndTime.Now, "ss"));
					ocYear = Conversions.ToInteger(Strings.Format(DateAndTime.Now, "yyyy"));
					ocNow = new DateTime(ocYear, ocMonth, ocDay, ocHour, ocMinute, ocSecond);
					// If Sprache is neither english nor deutsch, the culture name stays "" and
					// CreateSpecificCulture returns the invariant culture, so the stamp still
					// formats.
					ocCulture = "";
					if (String.Compare(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0)
						ocCulture = "en-US";
					if (String.Compare(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "deutsch", false) == 0)
						ocCulture = "de-DE";
					ocTimestamp = ocNow.ToString(CultureInfo.CreateSpecificCulture(ocCulture));
					lblOnlineCheckInfo.ForeColor = Color.Green;
					if (String.Compare(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0)
						lblOnlineCheckInfo.Text = "Online Check started! Last query: " + ocTimestamp;
					if (String.Compare(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "deutsch", false) == 0)
						lblOnlineCheckInfo.Text = "Online Check gestartet! Letzte Abfrage: " + ocTimestamp;
					// Enabling tmrOnlineCheck here is what makes the check repeat. The catch block
					// below also enables it, so polling survives network errors.
					tmrOnlineCheck.Enabled = true;
					pbOnlineCheckLoading.Visible = true;
					//Controls
					btnStartOnlineCheck.Enabled = false;
					cbRecordNameOnlineCheck.Enabled = false;
					cbAufnahmePlattformOnlineCheck.Enabled = false;
					cbQualityAufnahmeOnlineCheck.Enabled = false;
					tbOnlineCheckKey.Enabled = false;
				}
				else
				{
				}
				// The online branch runs last, after the channel IDs above have been stored,
				// because StartOnlineCheckAufnahme reads them from the settings.
				if (String.Compare(ocStatus, "online", false) == 0)
				{
						int ocDay;
						int ocMonth;
						int ocHour;
						int ocMinute;
						int ocSecond;
						int ocYear;
						DateTime ocNow;
						string ocTimestamp;
						string ocCulture;

					ocDay = Conversions.ToInteger(Strings.Format(DateAndTime.Now, "dd"));
					ocMonth = Conversions.ToInteger(Strings.Format(DateAndTime.Now, "MM"));
					ocHour = Conversions.ToInteger(Strings.Format(DateAndTime.Now, "HH"));
					ocMinute = Conversions.ToInteger(Strings.Format(DateAndTime.Now, "mm"));
					ocSecond = Conversions.ToInteger(Strings.Format(DateAndTime.Now, "ss"));
					ocYear = Conversions.ToInteger(Strings.Format(DateAndTime.Now, "yyyy"));
					ocNow = new DateTime(ocYear, ocMonth, ocDay, ocHour, ocMinute, ocSecond);
					ocCulture = "";
					if (String.Compare(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0)
						ocCulture = "en-US";
					if (String.Compare(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "deutsch", false) == 0)
						ocCulture = "de-DE";
					ocTimestamp = ocNow.ToString(CultureInfo.CreateSpecificCulture(ocCulture));
					lblOnlineCheckInfo.ForeColor = Color.Orange;
					if (String.Compare(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0)
						lblOnlineCheckInfo.Text = "Recording started: " + ocTimestamp;
					if (String.Compare(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "deutsch", false) == 0)
						lblOnlineCheckInfo.Text = "Aufnahme gestartet: " + ocTimestamp;
					// Polling stops before recording starts, so tmrOnlineCheck cannot launch a
					// second recorder while this one runs.
					tmrOnlineCheck.Enabled = false;
					pbOnlineCheckLoading.Visible = true;
					//Controls
					btnStartOnlineCheck.Enabled = false;
					cbRecordNameOnlineCheck.Enabled = false;
					cbAufnahmePlattformOnlineCheck.Enabled = false;
					cbQualityAufnahmeOnlineCheck.Enabled = false;
					tbOnlineCheckKey.Enabled = false;
					//Counter
					global::X_StreamLoader.My.MySettingsProperty.Settings.OnlineCheckCounter = 0;
					// The counter is reset first so that tmrOnlineCheckRetry's give-up limit
					// counts from this successful start.
					StartOnlineCheckAufnahme();
				}
				else
				{
				}
				// The response is closed only on the success path. The reader was already closed
				// after reading the body.
				if ((response != null))
					response.Close();
			}
			catch (Exception exception)
			{
				ProjectData.SetProjectError(exception);
				// The error is shown, but tmrOnlineCheck is turned back on, so a temporary network
				// failure keeps the check retrying.
				lblOnlineCheckInfo.ForeColor = Color.Red;
				if (String.Compare(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0)
					lblOnlineCheckInfo.Text = "Connection to Server failed! Please check Network or Firewall.";
				if (String.Compare(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "deutsch", false) == 0)
					lblOnlineCheckInfo.Text = "Verbindung zu Server fehlgeschlagen. Bitte Netzwerk oder Firewall prüfen.";
				pbOnlineCheckLoading.Visible = false;
				tmrOnlineCheck.Enabled = true;
				ProjectData.ClearProjectError();
			}
		}

	    /// <summary>
	    /// Builds the recorder's command line from the online-check controls and the settings,
	    /// starts the external tool and stores its process ID. It then hands monitoring over to
	    /// tmrOnlineCheckRetry.
	    /// </summary>
	    public void StartOnlineCheckAufnahme()
		{
				string strChannelID;
				string strGYTchannelID;
				string strYTLchannelID;
				string strLivestreamer;
				string strLiveplattform;
				string strFilename;
				string strPath;

				//Config-File
				string strNow_German;
				string strNow_English;
				string strQualitaet;
				string strIniFile;
				Process myApp;
				int myPID;

			try
			{
				strQualitaet = cbQualityAufnahmeOnlineCheck.Text;
				// Both stamp layouts are built, and the English month-first layout replaces the
				// German one when Sprache is "english". Any other language keeps day-first.
				strNow_German = Strings.Format(DateAndTime.Now, "dd_MM_yyyy__HH-mm-ss");
				strNow_English = Strings.Format(DateAndTime.Now, "MM_dd_yyyy__HH-mm-ss");
				if (String.Compare(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0)
					strNow_German = strNow_English;
				strLiveplattform = cbAufnahmePlattformOnlineCheck.Text;

				// The channel ID is chosen in rising priority: the typed stream ID, then a GYT ID
				// from the server, then a YTL ID from the server. Only one server ID can be set at
				// a time.
				strChannelID = global::X_StreamLoader.My.MySettingsProperty.Settings.OnlineCheckStreamID;
				strGYTchannelID = global::X_StreamLoader.My.MySettingsProperty.Settings.OnlineCheckGYTchannelID;
				if (!string.IsNullOrEmpty(strGYTchannelID))
					strChannelID = strGYTchannelID;

				strYTLchannelID = global::X_StreamLoader.My.MySettingsProperty.Settings.OnlineCheckYTLchannelID;
				if (!string.IsNullOrEmpty(strYTLchannelID))
					strChannelID = strYTLchannelID;

				// Characters that are not allowed in Windows file names become underscores. For
				// example "My Show: Part 1?" becomes "My_Show__Part_1_".
				strFilename = tbOCRFileName.Text;

				strFilename = strFilename.Replace(" ", "_");
				strFilename = strFilename.Replace("/", "_");
				strFilename = strFilename.Replace(@"\", "_");
				strFilename = strFilename.Replace(":", "_");
				strFilename = strFilename.Replace("*", "_");
				strFilename = strFilename.Replace("?", "_");
				strFilename = strFilename.Replace("\"", "_");
				strFilename = strFilename.Replace("<", "_");
				strFilename = strFilename.Replace(">", "_");
				strFilename = strFilename.Replace("|", "_");

				// An empty name, or an unchecked custom-name box, falls back to "My_Record". The
				// cleaned name is saved only when the box is checked.
				if ((String.Compare((strFilename), string.Empty, false) == 0))
					strFilename = "My_Record";
				if (ckBoxOnlineCheckFileName.Checked == false)
					strFilename = "My_Record";
				if (ckBoxOnlineCheckFileName.Checked == true)
				{
					global::X_StreamLoader.My.MySettingsProperty.Settings.OwnOCRRecordFileName = strFilename;
				}

				//livestreamer/streamlink PATH
				if ((String.Compare((strLiveplattform), "Gaming.Youtube", false) == 0))
					strLiveplattform = "https://gaming.youtube.com/watch?v=";
				// Each known display name is replaced by the URL prefix that the channel ID is
				// appended to. An unlisted platform text is used as the prefix unchanged.
				if ((String.Compare((strLiveplattform), "Mixer", false) == 0))
					strLiveplattform = "https://mixer.com/";
				if ((String.Compare((strLiveplattform), "Smashcast", false) == 0))
					strLiveplattform = "https://www.hitbox.tv/";
				if ((String.Compare((strLiveplattform), "Twitch", false) == 0))
					strLiveplattform = "https://www.twitch.tv/";
				if ((String.Compare((strLiveplattform), "Ustream", false) == 0))
					strLiveplattform = "http://www.ustream.tv/channel/";
				if ((String.Compare((strLiveplattform), "Youtube Live", false) == 0))
					strLiveplattform = "https://www.youtube.com/watch?v=";

				if ((String.Compare((strLiveplattform), "Bongacams", false) == 0))
					strLiveplattform = "https://bongacams.com/";
				if ((String.Compare((strLiveplattform), "Camsoda", false) == 0))
					strLiveplattform = "https://camsoda.com/";
				if ((String.Compare((strLiveplattform), "Cam4", false) == 0))
					strLiveplattform = "https://www.cam4.com/";
				if ((String.Compare((strLiveplattform), "Chaturbate", false) == 0))
					strLiveplattform = "https://chaturbate.com/";

				//Quality from App to Verarbeitung
				if ((String.Compare((strQualitaet), "gering", false) == 0))
					strQualitaet = "worst";
				// The chain is ordered so that each mapped value matches no later test. For
				// example "gering" becomes "worst", which nothing below changes. An empty
				// selection becomes "source", and resolution names pass through as they are.
				if ((String.Compare((strQualitaet), "mittel", false) == 0))
					strQualitaet = "medium";
				if ((String.Compare((strQualitaet), "hoch", false) == 0))
					strQualitaet = "high";
				if ((String.Compare((strQualitaet), "sehr hoch", false) == 0))
					strQualitaet = "best";
				if ((String.Compare((strQualitaet), "audio", false) == 0))
					strQualitaet = "audio";
				if ((String.Compare((strQualitaet), "", false) == 0))
					strQualitaet = "source";

				// English labels are mapped after the German ones. The "medium" and "audio"
				// entries map to themselves, and the second empty check never fires because "" was
				// already replaced.
				if ((String.Compare((strQualitaet), "low", false) == 0))
					strQualitaet = "worst";
				if ((String.Compare((strQualitaet), "medium", false) == 0))
					strQualitaet = "medium";
				if ((String.Compare((strQualitaet), "high", false) == 0))
					strQualitaet = "high";
				if ((String.Compare((strQualitaet), "very high", false) == 0))
					strQualitaet = "best";
				if ((String.Compare((strQualitaet), "audio", false) == 0))
					strQualitaet = "audio";
				if ((String.Compare((strQualitaet), "", false) == 0))
					strQualitaet = "source";

				if ((String.Compare((strQualitaet), "1080p60", false) == 0))
					strQualitaet = "1080p60";
				if ((String.Compare((strQualitaet), "720p60", false) == 0))
					strQualitaet = "720p60";
				if ((String.Compare((strQualitaet), "1080p", false) == 0))
					strQualitaet = "1080p";
				if ((String.Compare((strQualitaet), "720p", false) == 0))
					strQualitaet = "720p";
				if ((String.Compare((strQualitaet), "480p", false) == 0))
					strQualitaet = "480p";
				if ((String.Compare((strQualitaet), "360p", false) == 0))
					strQualitaet = "360p";


				// Any quality containing "audio" records to .mp3 and everything else to .avi.
				// FileFormat is a shared field that the scheduled-recording methods also
				// overwrite.
				if (LikeOperator.LikeString(strQualitaet, "*audio*", CompareMethod.Binary))
					FileFormat = ".mp3";
				else
				{
					FileFormat = ".avi";
				}

				// The config.ini entries win, and the text boxes are used only as defaults. The
				// record path is concatenated directly with the file name, so it needs its own
				// trailing separator.
				strLivestreamer = INI_ReadValueFromFile("Livestreamer", "livestreamer", tbLivestreamerPath.Text, ".\\" + "config.ini");
				strPath = INI_ReadValueFromFile("RecordPath", "path", tbSaveRecordPath.Text, ".\\" + "config.ini");

				strIniFile = global::X_StreamLoader.My.MySettingsProperty.Settings.livestreamerrc;

				myApp = new Process();
				myApp.StartInfo.FileName = strLivestreamer;
				// The stream URL is passed through EscapeQuotedArgument before it is wrapped in
				// quotes, so quotes or trailing backslashes in the channel ID cannot split the
				// argument. The output file is {path}{name}_{stamp}{ext}, and -f is passed after
				// it.
				myApp.StartInfo.Arguments = (" --config xstreamloaderrc " + strIniFile + "\"" + EscapeQuotedArgument(strLiveplattform + strChannelID) + "\"" + " " + strQualitaet + " -o " + "\"" + strPath + strFilename + "_" + strNow_German + FileFormat + "\"" + " -f");
				myApp.StartInfo.WorkingDirectory = "";
				myApp.Start();
				// Storing the PID lets tmrOnlineCheckRetry_Tick find this exact process on later
				// ticks.
				myPID = myApp.Id;

				global::X_StreamLoader.My.MySettingsProperty.Settings.OnlineCheckPID = myPID;

                // The polling timer is turned off and the retry timer is turned on, which switches
                // from waiting for the channel to watching the recorder.
                tmrOnlineCheck.Enabled = false;
                tmrOnlineCheckRetry.Enabled = true;
			}
			catch (Win32Exception ex)
			{
				// Process.Start raises Win32Exception when the executable cannot be started, for
				// example when the configured path does not exist. The timers keep whatever state
				// they had when the exception was thrown.
				ProjectData.SetProjectError(ex);
				if (String.Compare(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0)
					Microsoft.VisualBasic.Interaction.MsgBox("The File 'livestreamer.exe' or 'streamlink.exe' could not be found!" + Constants.vbCrLf + Constants.vbCrLf + "Please check settings.", Microsoft.VisualBasic.MsgBoxStyle.Information, "Error");
				else
				{
					Microsoft.VisualBasic.Interaction.MsgBox("Die Datei 'livestreamer.exe' or 'streamlink.exe' konnte nicht gefunden werden!" + Constants.vbCrLf + Constants.vbCrLf + "Bitte Einstellungen überprüfen.", Microsoft.VisualBasic.MsgBoxStyle.Information, "Fehler");
				}
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Escapes text for use inside a double-quoted Windows command-line argument, following the
		/// usual backslash-and-quote parsing rules. Null or empty input is returned unchanged.
		/// </summary>
		private static string EscapeQuotedArgument(string value)
		{
			if (string.IsNullOrEmpty(value))
				return value;
			StringBuilder sb = new StringBuilder();
			// Backslashes are counted rather than copied, because their meaning depends on the
			// next character: a run followed by a quote must be doubled, but otherwise it is
			// literal.
			int backslashes = 0;
			foreach (char c in value)
			{
				if (c == '\\')
				{
					backslashes++;
					continue;
				}
				// A quote gets the pending backslashes doubled plus one more to escape it. For
				// example a\"b has one pending backslash before the quote and becomes a\\\"b.
				if (c == '"')
					sb.Append('\\', backslashes * 2 + 1);
				else
					sb.Append('\\', backslashes);
				sb.Append(c);
				backslashes = 0;
			}
			// Trailing backslashes are doubled so that the closing quote the caller adds is not
			// escaped. For example C:\dir\ becomes C:\dir\\ while the inner backslash stays
			// single.
			sb.Append('\\', backslashes * 2);
			return sb.ToString();
		}

	    //OnlineCheck TMR
		private void tmrOnlineCheck_Tick(object sender, EventArgs e)
		{
			// Each tick repeats the full query. Whether the timer stays on is decided inside
			// StartOnlineCheck from the server's answer.
			StartOnlineCheck();
		}

		//OnlineCheck TMR
		private void tmrOnlineCheckRetry_Tick(object sender, EventArgs e)
		{
			//uebberpruefung ob gestartete Aufnahme noch laueft
				Process myProzess;
				// This is the PID stored by StartOnlineCheckAufnahme. The recorder counts as
				// running only while a live process has this ID.
				int intPID = global::X_StreamLoader.My.MySettingsProperty.Settings.OnlineCheckPID;
				OnlineCheckRetryState retryState;

				int intDay;
				int intMonth;
				int intHour;
				int intMinute;
				int intSecond;
				int intYear;
				DateTime Now;
				string sprachString;


			try
			{
				// The state object carries the form and the formatted check time into the logging
				// callbacks that are invoked below.
				retryState = new OnlineCheckRetryState();
				retryState.form = this;
				// GetProcessById throws ArgumentException when no process has this ID. The catch
				// block treats that, like any other error here, as a recording that is no longer
				// running.
				myProzess = Process.GetProcessById(intPID);
				//Mono still finds a process it started after it has ended; Windows throws here
				if (myProzess.HasExited)
					throw new ArgumentException("Process " + intPID + " has ended");


				intDay = Conversions.ToInteger(Strings.Format(DateAndTime.Now, "dd"));
				intMonth = Conversions.ToInteger(Strings.Format(DateAndTime.Now, "MM"));
				intHour = Conversions.ToInteger(Strings.Format(DateAndTime.Now, "HH"));
				intMinute = Conversions.ToInteger(Strings.Format(DateAndTime.Now, "mm"));
				intSecond = Conversions.ToInteger(Strings.Format(DateAndTime.Now, "ss"));
				intYear = Conversions.ToInteger(Strings.Format(DateAndTime.Now, "yyyy"));
				Now = new DateTime(intYear, intMonth, intDay, intHour, intMinute, intSecond);
				sprachString = "";

				if (String.Compare(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0)
					sprachString = "en-US";
				if (String.Compare(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "deutsch", false) == 0)
					sprachString = "de-DE";

				// The check time uses the same seconds-precision rebuild and culture choice as
				// StartOnlineCheck. With an unknown language it falls back to the invariant
				// culture.
				retryState.checkTime = Now.ToString(CultureInfo.CreateSpecificCulture(sprachString));

				if (String.Compare(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0)
					Invoke(new MethodInvoker(retryState.LogRecordRunningEnglish));
				if (String.Compare(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "deutsch", false) == 0)
					Invoke(new MethodInvoker(retryState.LogRecordRunningGerman));

			}
			catch (Exception exception)
			{
				// Every failed check logs "not running", counts one attempt and then either gives
				// up or queries the server again.
				ProjectData.SetProjectError(exception);

				//Reset bei Fehlern
				if (String.Compare(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0)
					Invoke(new MethodInvoker(LogRecordNotRunningEnglish));
				if (String.Compare(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "deutsch", false) == 0)
					Invoke(new MethodInvoker(LogRecordNotRunningGerman));

				//Counter
				global::X_StreamLoader.My.MySettingsProperty.Settings.OnlineCheckCounter = checked(global::X_StreamLoader.My.MySettingsProperty.Settings.OnlineCheckCounter + 1);

				// The counter is reset to 0 only when a recording starts. It therefore reaches 24
				// after 24 failed checks with no successful restart in between. At that point
				// everything stops and the controls unlock.
				if (global::X_StreamLoader.My.MySettingsProperty.Settings.OnlineCheckCounter == 24)
				{
					if (String.Compare(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0)
						Invoke(new MethodInvoker(LogGaveUpEnglish));
					if (String.Compare(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "deutsch", false) == 0)
						Invoke(new MethodInvoker(LogGaveUpGerman));

					pbOnlineCheckLoading.Visible = false;
					lblOnlineCheckInfo.Text = "";
					tmrOnlineCheck.Enabled = false;
					tmrOnlineCheckRetry.Enabled = false;
					pbOnlineCheckLoading.Visible = false;
					//Controls
					btnStartOnlineCheck.Enabled = true;
					cbRecordNameOnlineCheck.Enabled = true;
					cbAufnahmePlattformOnlineCheck.Enabled = true;
					cbQualityAufnahmeOnlineCheck.Enabled = true;
					tbOnlineCheckKey.Enabled = true;
				}
				else
				{
					// Below the limit the channel is queried again. If the server reports it
					// online, a new recording starts and the counter is reset. If it reports
					// offline, tmrOnlineCheck resumes polling.
					StartOnlineCheck();
				}
				ProjectData.ClearProjectError();
			}
		}

		//START Onlinecheck
		private void btnStartOnlineCheck_Click(object sender, EventArgs e)
		{
			string strOnlineCheckPlattform;
			// Most platforms are passed to the server as their lowercased display name, for
			// example "Twitch" becomes "twitch". Only the two YouTube entries use the short codes
			// "gyt" and "ytl" that StartOnlineCheck tests for.
			strOnlineCheckPlattform = cbAufnahmePlattformOnlineCheck.Text.ToLower();
			if (String.Compare(cbAufnahmePlattformOnlineCheck.Text, "Gaming.Youtube", false) == 0)
				strOnlineCheckPlattform = "gyt";
			if (String.Compare(cbAufnahmePlattformOnlineCheck.Text, "Youtube Live", false) == 0)
				strOnlineCheckPlattform = "ytl";
			// These settings are what every later timer tick reads, so changes in the controls
			// after this click do not affect a running check.
			global::X_StreamLoader.My.MySettingsProperty.Settings.OnlineCheckStreamID = cbRecordNameOnlineCheck.Text;
			global::X_StreamLoader.My.MySettingsProperty.Settings.OnlineCheckPlattform = strOnlineCheckPlattform;
			global::X_StreamLoader.My.MySettingsProperty.Settings.OnlineCheckKey = Strings.Trim(tbOnlineCheckKey.Text);
			global::X_StreamLoader.My.MySettingsProperty.Settings.OnlineCheckLocationSelectedIndex = cbAufnahmePlattformOnlineCheck.SelectedIndex;
			global::X_StreamLoader.My.MySettingsProperty.Settings.OnlineCheckQualitySelectedIndex = cbQualityAufnahmeOnlineCheck.SelectedIndex;
			// The first query runs immediately and does not wait for a timer tick.
			StartOnlineCheck();
		}

		//START Onlinecheck-Aufnahme
		private void Button1_Click(object sender, EventArgs e)
		{
			// Both timers stop and the inputs unlock, which cancels any check or monitoring in
			// progress. A recorder process that is already running is left alone.
			tmrOnlineCheck.Enabled = false;
			tmrOnlineCheckRetry.Enabled = false;
			//Controls
			cbRecordNameOnlineCheck.Enabled = true;
			cbAufnahmePlattformOnlineCheck.Enabled = true;
			cbQualityAufnahmeOnlineCheck.Enabled = true;
			tbOnlineCheckKey.Enabled = true;
			//Feedback
			lblOnlineCheckInfo.Text = "";
			pbOnlineCheckLoading.Visible = false;
			rtbOCRLog.Text = "";

			string ocKey;

			// After the reset, the trimmed key decides whether a new check may be started. A key
			// with inner spaces only shows a message and leaves the start button's state
			// unchanged.
			ocKey = Strings.Trim(tbOnlineCheckKey.Text);
			if (Strings.InStr(ocKey, " ", CompareMethod.Binary) != 0)
			{
				if (String.Compare(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "english", false) == 0)
					lblOnlineCheckInfo.Text = "Key doesn't contain spaces!";
				if (String.Compare(global::X_StreamLoader.My.MySettingsProperty.Settings.Sprache, "deutsch", false) == 0)
					lblOnlineCheckInfo.Text = "Key enthält keine Leerzeichen!";

			}
			else if (ocKey.Length < 20 | (String.Compare((tbOnlineCheckKey.Text), string.Empty, false) == 0) | (String.Compare((cbRecordNameOnlineCheck.Text), string.Empty, false) == 0) | (String.Compare((cbAufnahmePlattformOnlineCheck.Text), string.Empty, false) == 0) | (String.Compare((cbQualityAufnahmeOnlineCheck.Text), string.Empty, false) == 0))
			{
				// The start button stays disabled until the key has at least 20 characters and the
				// channel, platform and quality fields are all filled.
				btnStartOnlineCheck.Enabled = false;
			}
			else
			{
				btnStartOnlineCheck.Enabled = true;
			}
		}// START Onlinecheck-Aufnahme

		private void rtbOCRLog_TextChanged(object sender, EventArgs e)
		{
			// Scrolling to the caret on every change keeps the newest log line visible.
			rtbOCRLog.ScrollToCaret();
		}

		//OCR RECORD FILENAME
		private void ckBoxOnlineCheckFileName_CheckedChanged(object sender, EventArgs e)
		{
			if (ckBoxOnlineCheckFileName.Checked == true)
				tbOCRFileName.Enabled = true;
			if (ckBoxOnlineCheckFileName.Checked == false)
				tbOCRFileName.Enabled = false;
		}

		//Goto KEy-Page
		private void lblOnlineCheck_z3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Opens the key page on the configured server in the system's default handler. It uses
			// the same config.ini entry and default as the status query.
			Process.Start(INI_ReadValueFromFile("Server", "onlinecheck", "https://onlinecheck.example", ".\\" + "config.ini") + "/oc-key");
		}

		//Check YouTube-DL Check
		private void ckBoxUseYoutubeDL_CheckedChanged(object sender, EventArgs e)
		{
			// The flag is stored as 1 or 0 and written again in the branch below, which also
			// switches which of the two quality lists is visible.
			if (ckBoxUseYoutubeDL.Checked == true)
				global::X_StreamLoader.My.MySettingsProperty.Settings.Settings_UseYoutubeDL = 1;
			if (ckBoxUseYoutubeDL.Checked == false)
				global::X_StreamLoader.My.MySettingsProperty.Settings.Settings_UseYoutubeDL = 0;
			//Show/Hide Qualitaetslevel
			if (ckBoxUseYoutubeDL.Checked == true)
			{
				global::X_StreamLoader.My.MySettingsProperty.Settings.Settings_UseYoutubeDL = 1;
				cbYoutubeDLQualityRecord.Visible = true;
				cbQualityRecord.Visible = false;
			}
			else
			{
				global::X_StreamLoader.My.MySettingsProperty.Settings.Settings_UseYoutubeDL = 0;
				cbYoutubeDLQualityRecord.Visible = false;
				cbQualityRecord.Visible = true;
			}
		}
	}
}
