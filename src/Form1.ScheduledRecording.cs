/*
 * Handles a single scheduled recording: the form's date and time fields are saved into the
 * settings as separate strings, and a timer turns them back into a start and an end moment. When
 * the start is reached the timer launches the chosen stream tool once and clears the start day.
 * Clearing the day stops the start from parsing again, and from then on the timer watches only for
 * the end. At the end it closes the tool's windows and clears the whole schedule. The livestreamer
 * and streamlink variants build nearly the same command line, and the StreamEngine setting chooses
 * between them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace X_StreamLoader
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Empties the display boxes and every schedule setting. With the day fields empty, neither
		/// time can be parsed, so tmrGeplanteAufnahme does nothing until a new schedule is saved.
		/// </summary>
		private void btnAufnahmeLöschen_Click(object sender, EventArgs e)
		{
			this.tbAufnahmeDatum.Clear();
			this.tbAufnahmeID.Clear();
			this.tbAufnahmePlattform.Clear();
			this.tbAufnahmeQualität.Clear();
			this.tbAufnahmeDatum.Clear();
			My.MySettingsProperty.Settings.AufnahmeTag = "";
			My.MySettingsProperty.Settings.AufnahmeMonat = "";
			My.MySettingsProperty.Settings.AufnahmeJahr = "";
			My.MySettingsProperty.Settings.AufnahmeStunde = "";
			My.MySettingsProperty.Settings.AufnahmeMinute = "";
			My.MySettingsProperty.Settings.AufnahmeSekunde = "";
			My.MySettingsProperty.Settings.AufnahmeTagEnde = "";
			My.MySettingsProperty.Settings.AufnahmeMonatEnde = "";
			My.MySettingsProperty.Settings.AufnahmeJahrEnde = "";
			My.MySettingsProperty.Settings.AufnahmeStundeEnde = "";
			My.MySettingsProperty.Settings.AufnahmeMinuteEnde = "";
			My.MySettingsProperty.Settings.AufnahmeSekundeEnde = "";
			My.MySettingsProperty.Settings.AufnahmeID = "";
			My.MySettingsProperty.Settings.AufnahmePlattform = "";
			My.MySettingsProperty.Settings.AufnahmeQualität = "";
			My.MySettingsProperty.Settings.OwnRecordFileNameGeplanteAufnahme = "";
		}

		private void btnAufnahmeSpeichern_Click(object sender, EventArgs e)
		{
			// Each part is stored as the text typed in its box, without validation. Seconds are
			// fixed at "00", so a schedule always fires on a whole minute.
			My.MySettingsProperty.Settings.AufnahmeTag = this.tbRecordTag.Text;
			My.MySettingsProperty.Settings.AufnahmeMonat = this.tbRecordMonat.Text;
			My.MySettingsProperty.Settings.AufnahmeJahr = this.tbRecordJahr.Text;
			My.MySettingsProperty.Settings.AufnahmeStunde = this.tbRecordStunde.Text;
			My.MySettingsProperty.Settings.AufnahmeMinute = this.tbRecordMinute.Text;
			My.MySettingsProperty.Settings.AufnahmeSekunde = "00";
			My.MySettingsProperty.Settings.AufnahmeTagEnde = this.tbRecordTagEnde.Text;
			My.MySettingsProperty.Settings.AufnahmeMonatEnde = this.tbRecordMonatEnde.Text;
			My.MySettingsProperty.Settings.AufnahmeJahrEnde = this.tbRecordJahrEnde.Text;
			My.MySettingsProperty.Settings.AufnahmeStundeEnde = this.tbRecordStundeEnde.Text;
			My.MySettingsProperty.Settings.AufnahmeMinuteEnde = this.tbRecordMinuteEnde.Text;
			My.MySettingsProperty.Settings.AufnahmeSekundeEnde = "00";
			My.MySettingsProperty.Settings.AufnahmeID = this.cbAufnahmeID.Text;
			My.MySettingsProperty.Settings.AufnahmePlattform = this.cbAufnahmePlattform.Text;
			// When the box is checked, the platform is replaced by the language-specific "other
			// source" marker. The start methods then treat the ID as a complete URL.
			if (this.ckBoxGeplanteAufnahme.Checked)
			{
				if (Operators.CompareString(My.MySettingsProperty.Settings.Sprache, "english", false) == 0)
				{
					My.MySettingsProperty.Settings.AufnahmePlattform = "other Source..";
				}
				else
				{
					My.MySettingsProperty.Settings.AufnahmePlattform = "andere Quelle..";
				}
			}
			My.MySettingsProperty.Settings.AufnahmeQualität = this.cbQualityAufnahme.Text;
			// Without a custom name the file name is always "My_Record". The start methods add a
			// time stamp to it.
			if (this.ckBoxOwnRecordFileName.Checked)
			{
				My.MySettingsProperty.Settings.OwnRecordFileNameGeplanteAufnahme = this.tbOwnRecordFileName.Text;
			}
			else
			{
				My.MySettingsProperty.Settings.OwnRecordFileNameGeplanteAufnahme = "My_Record";
			}
			// The summary uses the layout Tag.Monat.Jahr Stunde:Minute - Tag.Monat.Jahr
			// Stunde:Minute, built from the input boxes rather than from the saved settings.
			this.tbAufnahmeDatum.Text = this.tbRecordTag.Text + "." + this.tbRecordMonat.Text + "." + this.tbRecordJahr.Text + " " + this.tbRecordStunde.Text + ":" + this.tbRecordMinute.Text + " - " + this.tbRecordTagEnde.Text + "." + this.tbRecordMonatEnde.Text + "." + this.tbRecordJahrEnde.Text + " " + this.tbRecordStundeEnde.Text + ":" + this.tbRecordMinuteEnde.Text;
			this.tbAufnahmeID.Text = My.MySettingsProperty.Settings.AufnahmeID;
			this.tbAufnahmePlattform.Text = My.MySettingsProperty.Settings.AufnahmePlattform;
			this.tbAufnahmeQualität.Text = My.MySettingsProperty.Settings.AufnahmeQualität;
		}

		// Geplante Aufnahme: start once when the start time is reached (the start is then cleared), stop at the end time
		private void tmrGeplanteAufnahme_Tick(object sender, EventArgs e)
		{
			DateTime start;
			DateTime ende;
			// The parse needs exactly the layout "d.M.yyyy H:m:s" in the invariant culture. Day,
			// month, hour, minute and second may have one or two digits. Empty or non-numeric
			// parts make the parse fail, and a failed parse counts as "not scheduled".
			bool startGespeichert = DateTime.TryParseExact(My.MySettingsProperty.Settings.AufnahmeTag + "." + My.MySettingsProperty.Settings.AufnahmeMonat + "." + My.MySettingsProperty.Settings.AufnahmeJahr + " " + My.MySettingsProperty.Settings.AufnahmeStunde + ":" + My.MySettingsProperty.Settings.AufnahmeMinute + ":" + My.MySettingsProperty.Settings.AufnahmeSekunde, "d.M.yyyy H:m:s", CultureInfo.InvariantCulture, DateTimeStyles.None, out start);
			bool endeGespeichert = DateTime.TryParseExact(My.MySettingsProperty.Settings.AufnahmeTagEnde + "." + My.MySettingsProperty.Settings.AufnahmeMonatEnde + "." + My.MySettingsProperty.Settings.AufnahmeJahrEnde + " " + My.MySettingsProperty.Settings.AufnahmeStundeEnde + ":" + My.MySettingsProperty.Settings.AufnahmeMinuteEnde + ":" + My.MySettingsProperty.Settings.AufnahmeSekundeEnde, "d.M.yyyy H:m:s", CultureInfo.InvariantCulture, DateTimeStyles.None, out ende);
			// The start has priority. Once it has fired, clearing AufnahmeTag makes every later
			// parse fail, so the recording is launched only once per saved schedule.
			if (startGespeichert && DateAndTime.Now >= start)
			{
				My.MySettingsProperty.Settings.AufnahmeTag = "";
				if (Operators.CompareString(My.MySettingsProperty.Settings.StreamEngine, "streamlink", false) == 0)
				{
					this.StartAufnahmeStreamlink();
				}
				else
				{
					this.StartAufnahmeLivestreamer();
				}
			}
			else if (!startGespeichert && endeGespeichert && DateAndTime.Now >= ende)
			{
				// The end is checked only after the start can no longer be parsed, so an end time
				// earlier than the start still waits until the start has fired. The stop runs even
				// if no recorder was ever launched.
				if (Operators.CompareString(My.MySettingsProperty.Settings.StreamEngine, "streamlink", false) == 0)
				{
					this.StopAufnahmeStreamlink();
				}
				else
				{
					this.StopAufnahmeLivestreamer();
				}
				// The schedule is reset after stopping, which disables the end check as well and
				// keeps the stop from repeating on every tick.
				this.btnAufnahmeLöschen_Click(sender, e);
			}
		}

		/// <summary>
		/// Allows only the digit keys of the main keyboard, Backspace, Space and the keypad decimal
		/// key. Every other key, including the number-pad digits, is blocked.
		/// </summary>
		private void tbRecordTagEnde_KeyDown(object sender, KeyEventArgs e)
		{
			Keys keyCode = e.KeyCode;
			if (keyCode >= Keys.D0 && keyCode <= Keys.D9)
			{
				return;
			}
			if (keyCode == Keys.Back || keyCode == Keys.Space || keyCode == Keys.Decimal)
			{
				return;
			}
			e.SuppressKeyPress = true;
		}

		/// <summary>
		/// Uses the same key filter as the end-day box.
		/// </summary>
		private void tbRecordMonatEnde_KeyDown(object sender, KeyEventArgs e)
		{
			Keys keyCode = e.KeyCode;
			if (keyCode >= Keys.D0 && keyCode <= Keys.D9)
			{
				return;
			}
			if (keyCode == Keys.Back || keyCode == Keys.Space || keyCode == Keys.Decimal)
			{
				return;
			}
			e.SuppressKeyPress = true;
		}

		/// <summary>
		/// Uses the same key filter as the end-day box.
		/// </summary>
		private void tbRecordJahrEnde_KeyDown(object sender, KeyEventArgs e)
		{
			Keys keyCode = e.KeyCode;
			if (keyCode >= Keys.D0 && keyCode <= Keys.D9)
			{
				return;
			}
			if (keyCode == Keys.Back || keyCode == Keys.Space || keyCode == Keys.Decimal)
			{
				return;
			}
			e.SuppressKeyPress = true;
		}

		/// <summary>
		/// Uses the same key filter as the end-day box.
		/// </summary>
		private void tbRecordStundeEnde_KeyDown(object sender, KeyEventArgs e)
		{
			Keys keyCode = e.KeyCode;
			if (keyCode >= Keys.D0 && keyCode <= Keys.D9)
			{
				return;
			}
			if (keyCode == Keys.Back || keyCode == Keys.Space || keyCode == Keys.Decimal)
			{
				return;
			}
			e.SuppressKeyPress = true;
		}

		/// <summary>
		/// Uses the same key filter as the end-day box.
		/// </summary>
		private void tbRecordMinuteEnde_KeyDown(object sender, KeyEventArgs e)
		{
			Keys keyCode = e.KeyCode;
			if (keyCode >= Keys.D0 && keyCode <= Keys.D9)
			{
				return;
			}
			if (keyCode == Keys.Back || keyCode == Keys.Space || keyCode == Keys.Decimal)
			{
				return;
			}
			e.SuppressKeyPress = true;
		}

		/// <summary>
		/// Leaving the start day copies it into the end day, so a recording that ends on the same
		/// day needs only the end time.
		/// </summary>
		private void tbRecordTag_Leave(object sender, EventArgs e)
		{
			this.tbRecordTagEnde.Text = this.tbRecordTag.Text;
		}

		/// <summary>
		/// Copies the start month into the end month when the box is left.
		/// </summary>
		private void tbRecordMonat_Leave(object sender, EventArgs e)
		{
			this.tbRecordMonatEnde.Text = this.tbRecordMonat.Text;
		}

		/// <summary>
		/// Copies the start year into the end year when the box is left.
		/// </summary>
		private void tbRecordJahr_Leave(object sender, EventArgs e)
		{
			this.tbRecordJahrEnde.Text = this.tbRecordJahr.Text;
		}

		/// <summary>
		/// Builds the command line from the saved schedule and starts the tool without waiting for
		/// it to finish. Monitoring is left to tmrGeplanteAufnahme and StopAufnahmeLivestreamer.
		/// </summary>
		public void StartAufnahmeLivestreamer()
		{
			string aufnahmeID = My.MySettingsProperty.Settings.AufnahmeID;
			// Bracketed tags made of letters, digits and spaces are removed from the ID. For
			// example "chan[HD]" becomes "chan".
			aufnahmeID = Regex.Replace(aufnahmeID, "\\[[\\d\\w\\s]*\\]", "", RegexOptions.IgnoreCase);
			// Unless a custom source is selected, common video-link forms are reduced to the bare
			// video ID. For example a full watch URL ending in ?v=X becomes X, so it can be
			// appended to the platform prefix below.
			if (!this.ckBoxCustomSourceRecord.Checked)
			{
				aufnahmeID = aufnahmeID.Replace("https://www.youtube.com/watch?v=", "");
				aufnahmeID = aufnahmeID.Replace("http://www.youtube.com/watch?v=", "");
				aufnahmeID = aufnahmeID.Replace("&feature=em-uploademail", "");
				// This pattern removes the attribution-link wrapper up to the encoded video
				// parameter, leaving only the ID. The loop below runs once, over a one-element
				// array, and the result overwrites aufnahmeID.
				string pattern = "(http(.*)://www.youtube.com\\/attribution_link\\?a=(.*)&u=/watch%3Fv%3D\\.?)";
				string[] values = new string[]
				{
					aufnahmeID
				};
				IEnumerator<string> enumerator = values.AsEnumerable<string>().GetEnumerator();
				while (enumerator.MoveNext())
				{
					string input = enumerator.Current;
					input = input.Replace("%26feature%3Dem-uploademail", "");
					aufnahmeID = Regex.Replace(input, pattern, string.Empty);
				}
			}
			string platform = My.MySettingsProperty.Settings.AufnahmePlattform;
			string quality = My.MySettingsProperty.Settings.AufnahmeQualität;
			// Two stamps are built, and the month-first one is used only when Sprache is
			// "english".
			string dateStamp = DateAndTime.Now.ToString("dd_MM_yyyy__HH-mm-ss", CultureInfo.CurrentCulture);
			string dateStampEnglish = DateAndTime.Now.ToString("MM_dd_yyyy__HH-mm-ss", CultureInfo.CurrentCulture);
			string recordName = My.MySettingsProperty.Settings.OwnRecordFileNameGeplanteAufnahme;
			// German and English labels map to the tool's quality names. An empty saved quality
			// becomes "best", and any unlisted value, such as "audio", passes through unchanged.
			if (Operators.CompareString(quality, "sehr hoch", false) == 0 | Operators.CompareString(quality, "very high", false) == 0)
			{
				quality = "best";
			}
			if (Operators.CompareString(quality, "hoch", false) == 0 | Operators.CompareString(quality, "high", false) == 0)
			{
				quality = "high";
			}
			if (Operators.CompareString(quality, "mittel", false) == 0 | Operators.CompareString(quality, "medium", false) == 0)
			{
				quality = "medium";
			}
			if (Operators.CompareString(quality, "gering", false) == 0 | Operators.CompareString(quality, "low", false) == 0)
			{
				quality = "worst";
			}
			if (Operators.CompareString(My.MySettingsProperty.Settings.AufnahmeQualität, "", false) == 0)
			{
				quality = "best";
			}
			if (Operators.CompareString(My.MySettingsProperty.Settings.Sprache, "english", false) == 0)
			{
				dateStamp = dateStampEnglish;
			}
			// Known display names become URL prefixes that the ID is appended to. An unlisted
			// platform text is used as the prefix unchanged.
			if (Operators.CompareString(platform, "Mixer", false) == 0)
			{
				platform = "https://mixer.com/";
			}
			if (Operators.CompareString(platform, "Dailymotion", false) == 0)
			{
				platform = "https://www.dailymotion.com/video/";
			}
			if (Operators.CompareString(platform, "Games.Dailymotion", false) == 0)
			{
				platform = "http://games.dailymotion.com/live/";
			}
			if (Operators.CompareString(platform, "Gaming.Youtube", false) == 0)
			{
				platform = "https://gaming.youtube.com/watch?v=";
			}
			if (Operators.CompareString(platform, "Smashcast", false) == 0)
			{
				platform = "https://www.hitbox.tv/";
			}
			if (Operators.CompareString(platform, "Twitch", false) == 0)
			{
				platform = "https://www.twitch.tv/";
			}
			if (Operators.CompareString(platform, "Youtube", false) == 0)
			{
				platform = "https://www.youtube.com/watch?v=";
			}
			if (Operators.CompareString(platform, "MLG.tv", false) == 0)
			{
				platform = "http://tv.majorleaguegaming.com/channel/";
			}
			// For the "other source" marker, the cleaned ID itself becomes the URL, and the ID is
			// then cleared so it is not appended to itself.
			if (Operators.CompareString(platform, "other Source..", false) == 0 | Operators.CompareString(platform, "andere Quelle..", false) == 0)
			{
				platform = aufnahmeID;
			}
			if (Operators.CompareString(My.MySettingsProperty.Settings.AufnahmePlattform, "other Source..", false) == 0 | Operators.CompareString(My.MySettingsProperty.Settings.AufnahmePlattform, "andere Quelle..", false) == 0)
			{
				aufnahmeID = "";
			}
			// Quality decides the container in the same way as the online check: .mp3 when the
			// quality contains "audio", .avi otherwise.
			if (LikeOperator.LikeString(quality, "*audio*", CompareMethod.Binary))
			{
				this.FileFormat = ".mp3";
			}
			else
			{
				this.FileFormat = ".avi";
			}
			// The executable and output folder come from config.ini, with the settings text boxes
			// as fallbacks. The folder text is joined directly to the file name.
			string exePath = this.INI_ReadValueFromFile("Livestreamer", "livestreamer", this.tbLivestreamerPath.Text, ".\\config.ini");
			string recordPath = this.INI_ReadValueFromFile("RecordPath", "path", this.tbSaveRecordPath.Text, ".\\config.ini");
			string rcArguments = My.MySettingsProperty.Settings.livestreamerrc;
			try
			{
				if (Operators.CompareString(platform, "", false) == 0)
				{
					// Shell runs the command without waiting and returns at once. The URL is built
					// as platform followed by ID, and the output file is
					// {path}{name}_{stamp}{ext}.
					Interaction.Shell(string.Concat(new string[]
					{
						"\"" + exePath + "\"",
						" --config xstreamloaderrc ",
						rcArguments,
						platform,
						aufnahmeID,
						" ",
						quality,
						" -o \"",
						recordPath,
						recordName,
						"_",
						dateStamp,
						this.FileFormat,
						"\" -f"
					}), AppWinStyle.NormalFocus, false, -1);
				}
				else
				{
					Interaction.Shell(string.Concat(new string[]
					{
						"\"" + exePath + "\"",
						" --config xstreamloaderrc ",
						rcArguments,
						platform,
						aufnahmeID,
						" ",
						quality,
						" -o \"",
						recordPath,
						recordName,
						"_",
						dateStamp,
						this.FileFormat,
						"\" -f"
					}), AppWinStyle.NormalFocus, false, -1);
				}
			}
			catch (FileNotFoundException ex)
			{
				// Interaction.Shell throws FileNotFoundException when the executable is missing.
				// The user is told to check the settings, and the schedule itself is not changed.
				ProjectData.SetProjectError(ex);
				if (Operators.CompareString(My.MySettingsProperty.Settings.Sprache, "english", false) == 0)
				{
					Interaction.MsgBox("The File 'livestreamer.exe' could not be found!\r\n\r\nPlease check settings.", MsgBoxStyle.Information, "Error");
				}
				else
				{
					Interaction.MsgBox("Die Datei 'livestreamer.exe' konnte nicht gefunden werden!\r\n\r\nBitte Einstellungen überprüfen.", MsgBoxStyle.Information, "Fehler");
				}
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Asks every process named livestreamer or Livestreamer to close its main window. A
		/// process with no main window does not react to this request.
		/// </summary>
		public void StopAufnahmeLivestreamer()
		{
			Process[] processes = Process.GetProcessesByName("livestreamer");
			// With no matching process, Count - 1 is -1 and the loop body is skipped.
			int lastIndex = checked(Enumerable.Count<Process>(processes) - 1);
			for (int i = 0; i <= lastIndex; i = checked(i + 1))
			{
				processes[i].CloseMainWindow();
			}
			Process[] processesUpper = Process.GetProcessesByName("Livestreamer");
			int lastIndexUpper = checked(Enumerable.Count<Process>(processesUpper) - 1);
			for (int i = 0; i <= lastIndexUpper; i = checked(i + 1))
			{
				processesUpper[i].CloseMainWindow();
			}
		}

		/// <summary>
		/// Builds the same command as StartAufnahmeLivestreamer, with two differences: the ID gets
		/// no video-link cleanup, and the day in the time stamp has no leading zero.
		/// </summary>
		public void StartAufnahmeStreamlink()
		{
			string aufnahmeID = My.MySettingsProperty.Settings.AufnahmeID;
			aufnahmeID = Regex.Replace(aufnahmeID, "\\[[\\d\\w\\s]*\\]", "", RegexOptions.IgnoreCase);
			string platform = My.MySettingsProperty.Settings.AufnahmePlattform;
			string quality = My.MySettingsProperty.Settings.AufnahmeQualität;
			// With "d" the day is not zero-padded. For example, the 5th gives "5_MM_yyyy__..."
			// while the livestreamer variant gives "05_...".
			string dateStamp = DateAndTime.Now.ToString("d_MM_yyyy__HH-mm-ss", CultureInfo.CurrentCulture);
			string dateStampEnglish = DateAndTime.Now.ToString("MM_d_yyyy__HH-mm-ss", CultureInfo.CurrentCulture);
			if (Operators.CompareString(quality, "sehr hoch", false) == 0 | Operators.CompareString(quality, "very high", false) == 0)
			{
				quality = "best";
			}
			if (Operators.CompareString(quality, "hoch", false) == 0 | Operators.CompareString(quality, "high", false) == 0)
			{
				quality = "high";
			}
			if (Operators.CompareString(quality, "mittel", false) == 0 | Operators.CompareString(quality, "medium", false) == 0)
			{
				quality = "medium";
			}
			if (Operators.CompareString(quality, "gering", false) == 0 | Operators.CompareString(quality, "low", false) == 0)
			{
				quality = "worst";
			}
			// An empty saved quality overrides any mapping and becomes "best".
			if (Operators.CompareString(My.MySettingsProperty.Settings.AufnahmeQualität, "", false) == 0)
			{
				quality = "best";
			}
			if (Operators.CompareString(My.MySettingsProperty.Settings.Sprache, "english", false) == 0)
			{
				dateStamp = dateStampEnglish;
			}
			string recordName = My.MySettingsProperty.Settings.OwnRecordFileNameGeplanteAufnahme;
			if (Operators.CompareString(platform, "Mixer", false) == 0)
			{
				platform = "https://mixer.com/";
			}
			if (Operators.CompareString(platform, "Dailymotion", false) == 0)
			{
				platform = "https://www.dailymotion.com/video/";
			}
			if (Operators.CompareString(platform, "Games.Dailymotion", false) == 0)
			{
				platform = "http://games.dailymotion.com/live/";
			}
			if (Operators.CompareString(platform, "Gaming.Youtube", false) == 0)
			{
				platform = "https://gaming.youtube.com/watch?v=";
			}
			if (Operators.CompareString(platform, "Smashcast", false) == 0)
			{
				platform = "https://www.hitbox.tv/";
			}
			if (Operators.CompareString(platform, "Twitch", false) == 0)
			{
				platform = "https://www.twitch.tv/";
			}
			if (Operators.CompareString(platform, "Youtube", false) == 0)
			{
				platform = "https://www.youtube.com/watch?v=";
			}
			if (Operators.CompareString(platform, "MLG.tv", false) == 0)
			{
				platform = "http://tv.majorleaguegaming.com/channel/";
			}
			// The "other source" marker makes the ID the full URL and clears the ID, the same as
			// in the livestreamer variant.
			if (Operators.CompareString(platform, "other Source..", false) == 0 | Operators.CompareString(platform, "andere Quelle..", false) == 0)
			{
				platform = aufnahmeID;
			}
			if (Operators.CompareString(My.MySettingsProperty.Settings.AufnahmePlattform, "other Source..", false) == 0 | Operators.CompareString(My.MySettingsProperty.Settings.AufnahmePlattform, "andere Quelle..", false) == 0)
			{
				aufnahmeID = "";
			}
			if (LikeOperator.LikeString(quality, "*audio*", CompareMethod.Binary))
			{
				this.FileFormat = ".mp3";
			}
			else
			{
				this.FileFormat = ".avi";
			}
			// The executable path is read from the same config.ini key and text box as the
			// livestreamer variant, so that entry must point to whichever tool StreamEngine
			// selects.
			string exePath = this.INI_ReadValueFromFile("Livestreamer", "livestreamer", this.tbLivestreamerPath.Text, ".\\config.ini");
			string recordPath = this.INI_ReadValueFromFile("RecordPath", "path", this.tbSaveRecordPath.Text, ".\\config.ini");
			string rcArguments = My.MySettingsProperty.Settings.livestreamerrc;
			try
			{
				Interaction.Shell(string.Concat(new string[]
				{
					"\"" + exePath + "\"",
					" --config xstreamloaderrc ",
					rcArguments,
					platform,
					aufnahmeID,
					" ",
					quality,
					" -o \"",
					recordPath,
					recordName,
					"_",
					dateStamp,
					this.FileFormat,
					"\" -f"
				}), AppWinStyle.NormalFocus, false, -1);
			}
			catch (FileNotFoundException ex)
			{
				// A missing executable only shows a message, and the scheduled end still triggers
				// a stop later.
				ProjectData.SetProjectError(ex);
				if (Operators.CompareString(My.MySettingsProperty.Settings.Sprache, "english", false) == 0)
				{
					Interaction.MsgBox("The File 'streamlink.exe' could not be found!\r\n\r\nPlease check settings.", MsgBoxStyle.Information, "Error");
				}
				else
				{
					Interaction.MsgBox("Die Datei 'streamlink.exe' konnte nicht gefunden werden!\r\n\r\nBitte Einstellungen überprüfen.", MsgBoxStyle.Information, "Fehler");
				}
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Closes the main windows of processes named streamlink or Streamlink. Processes without a
		/// window keep running.
		/// </summary>
		public void StopAufnahmeStreamlink()
		{
			Process[] processes = Process.GetProcessesByName("streamlink");
			int lastIndex = checked(Enumerable.Count<Process>(processes) - 1);
			for (int i = 0; i <= lastIndex; i = checked(i + 1))
			{
				processes[i].CloseMainWindow();
			}
			Process[] processesUpper = Process.GetProcessesByName("Streamlink");
			int lastIndexUpper = checked(Enumerable.Count<Process>(processesUpper) - 1);
			for (int i = 0; i <= lastIndexUpper; i = checked(i + 1))
			{
				processesUpper[i].CloseMainWindow();
			}
		}

		/// <summary>
		/// Rechecks the key whenever it is edited and enables the start button only if everything
		/// needed for a check is present.
		/// </summary>
		private void tbOnlineCheckKey_TextChanged(object sender, EventArgs e)
		{
			string settings_LivestreamerPath = My.MySettingsProperty.Settings.Settings_LivestreamerPath;
			// Upper casing is applied to the box itself, so later typing is converted as it is
			// entered.
			this.tbOnlineCheckKey.CharacterCasing = CharacterCasing.Upper;
			string key = Strings.Trim(this.tbOnlineCheckKey.Text);
			// A key with inner spaces shows a hint in the second info label and leaves the start
			// button's state unchanged.
			if (Strings.InStr(key, " ", CompareMethod.Binary) != 0)
			{
				if (Operators.CompareString(My.MySettingsProperty.Settings.Sprache, "english", false) == 0)
				{
					this.lblOnlineCheckInfo2.Text = "Key doesn't contain spaces!";
				}
				if (Operators.CompareString(My.MySettingsProperty.Settings.Sprache, "deutsch", false) == 0)
				{
					this.lblOnlineCheckInfo2.Text = "Key enthält keine Leerzeichen!";
				}
			}
			else if (Strings.Len(key) < 20 | Operators.CompareString(this.tbOnlineCheckKey.Text, "", false) == 0 | Strings.InStr(key, " ", CompareMethod.Binary) != 0 | Operators.CompareString(settings_LivestreamerPath, "", false) == 0 | Operators.CompareString(this.cbRecordNameOnlineCheck.Text, "", false) == 0 | Operators.CompareString(this.cbAufnahmePlattformOnlineCheck.Text, "", false) == 0 | Operators.CompareString(this.cbQualityAufnahmeOnlineCheck.Text, "", false) == 0)
			{
				// Besides the rules used by Button1_Click, this check also requires a stored tool
				// path in Settings_LivestreamerPath before a check may start.
				this.btnStartOnlineCheck.Enabled = false;
			}
			else
			{
				this.btnStartOnlineCheck.Enabled = true;
			}
		}
	}
}
