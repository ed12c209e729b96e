/*
 * Keeps the form's settings in a plain INI text file and runs a hidden command processor whose
 * output fills the log window. INI_ReadValueFromFile and INI_WriteValueToFile scan the file line
 * by line and match section and key names regardless of case; the writer rewrites the whole file
 * on every call. StartCMD must run before anything uses cmd. The small logging methods append
 * fixed lines to the Online Check log, and OnlineCheckRetryState supplies the check time for the
 * running-record lines.
 */
using Microsoft.VisualBasic;

namespace X_StreamLoader
{
    public partial class Form1 : global::System.Windows.Forms.Form
    {
        public string FileFormat;

        /// <summary>Reads key= of [section] from an INI file; the default when the file, section or key is missing.</summary>
        public string INI_ReadValueFromFile(string section, string key, string defaultValue, string file)
        {
            if (!global::System.IO.File.Exists(file))
            {
                return defaultValue;
            }
            // Lines before the first section header never match, since inSection starts false.
            // Within the section, the first matching key wins. For example, "  Home = abc " under
            // "[server]" returns "abc" for section Server and key home.
            bool inSection = false;
            foreach (string line in global::System.IO.File.ReadAllLines(file))
            {
                string text = line.Trim();
                if (text.StartsWith("[") & text.EndsWith("]"))
                {
                    inSection = string.Equals(text.Substring(1, text.Length - 2).Trim(), section, global::System.StringComparison.OrdinalIgnoreCase);
                }
                else if (inSection & text.Contains("=") && string.Equals(text.Substring(0, text.IndexOf('=')).Trim(), key, global::System.StringComparison.OrdinalIgnoreCase))
                {
                    // Only the first = separates key from value, so the value may itself contain =
                    // signs.
                    return text.Substring(text.IndexOf('=') + 1).Trim();
                }
            }
            return defaultValue;
        }

        /// <summary>Writes key=value into [section] of an INI file, replacing the key or adding it (and the section).</summary>
        public void INI_WriteValueToFile(string section, string key, string value, string file)
        {
            var lines = new global::System.Collections.Generic.List<string>();
            if (global::System.IO.File.Exists(file))
            {
                lines.AddRange(global::System.IO.File.ReadAllLines(file));
            }
            // insertAt stays −1 until the section header is found. It then points just past the
            // header and moves past each key=value line of the section, so a new key lands after
            // the last one. For example, writing y=2 to section a in ["[a]", "x=1", "", "[b]"]
            // inserts "y=2" at index 2, before the blank line.
            int insertAt = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string text = lines[i].Trim();
                if (text.StartsWith("[") & text.EndsWith("]"))
                {
                    if (insertAt >= 0)
                    {
                        // The next header after the section ends the scan, so a later section with
                        // the same name is never searched.
                        break;
                    }
                    if (string.Equals(text.Substring(1, text.Length - 2).Trim(), section, global::System.StringComparison.OrdinalIgnoreCase))
                    {
                        insertAt = i + 1;
                    }
                }
                else if (insertAt >= 0 & text.Contains("="))
                {
                    if (string.Equals(text.Substring(0, text.IndexOf('=')).Trim(), key, global::System.StringComparison.OrdinalIgnoreCase))
                    {
                        // The line is rewritten as key=value with the caller's spelling of the key
                        // and without the original spacing.
                        lines[i] = key + "=" + value;
                        global::System.IO.File.WriteAllLines(file, lines);
                        return;
                    }
                    insertAt = i + 1;
                }
            }
            if (insertAt < 0)
            {
                // A missing section is appended at the end, with the key on the line after it.
                lines.Add("[" + section + "]");
                insertAt = lines.Count;
            }
            lines.Insert(insertAt, key + "=" + value);
            global::System.IO.File.WriteAllLines(file, lines);
        }

        /// <summary>The command processor behind the Command Log: commands are written to its input; it ends with the form.</summary>
        internal global::System.Diagnostics.Process cmd;

        /// <summary>Starts the command processor behind the Command Log; its output lines go to rtbLogWindow.</summary>
        private void StartCMD()
        {
            this.cmd = new global::System.Diagnostics.Process();
            // ComSpec names the Windows command processor; /bin/sh is used only when that variable
            // is absent. UseShellExecute must be false for the streams to be redirected.
            cmd.StartInfo.FileName = global::System.Environment.GetEnvironmentVariable("ComSpec") ?? "/bin/sh";
            cmd.StartInfo.UseShellExecute = false;
            cmd.StartInfo.CreateNoWindow = true;
            cmd.StartInfo.RedirectStandardInput = true;
            cmd.StartInfo.RedirectStandardOutput = true;
            cmd.OutputDataReceived += (sender, e) =>
            {
                // OutputDataReceived fires on a background thread, so the text is handed to the UI
                // thread with BeginInvoke, which needs a live window handle. A null Data marks the
                // end of the output stream.
                if (e.Data != null && this.IsHandleCreated && !this.IsDisposed)
                {
                    this.BeginInvoke(new global::System.Windows.Forms.MethodInvoker(() => this.rtbLogWindow.AppendText(e.Data + Constants.vbCrLf)));
                }
            };
            cmd.Start();
            // Asynchronous line reading can only begin after Start, and without it
            // OutputDataReceived never fires.
            cmd.BeginOutputReadLine();
        }

        private void LogRecordNotRunningEnglish()
        {
            this.rtbOCRLog.AppendText("Record is not running. Online Check is looking again." + Constants.vbCrLf);
        }

        private void LogRecordNotRunningGerman()
        {
            this.rtbOCRLog.AppendText("Aufnahme läuft nicht. Online Check sucht erneut." + Constants.vbCrLf);
        }

        private void LogGaveUpEnglish()
        {
            this.rtbOCRLog.AppendText("Online Check stopped after 24 attempts." + Constants.vbCrLf);
        }

        private void LogGaveUpGerman()
        {
            this.rtbOCRLog.AppendText("Online Check nach 24 Versuchen beendet." + Constants.vbCrLf);
        }
    }

    /// <summary>What one tick of the retry timer found: the form and the time of the check.</summary>
    internal sealed class OnlineCheckRetryState
    {
        /// <summary>
        /// form must be set before either log method is called. checkTime is inserted exactly as
        /// given, so its format is up to whoever sets it.
        /// </summary>
        public Form1 form;
        public string checkTime;

        public void LogRecordRunningEnglish()
        {
            this.form.rtbOCRLog.AppendText("Record is running: " + this.checkTime + Constants.vbCrLf);
        }

        public void LogRecordRunningGerman()
        {
            this.form.rtbOCRLog.AppendText("Aufnahme läuft: " + this.checkTime + Constants.vbCrLf);
        }
    }
}
