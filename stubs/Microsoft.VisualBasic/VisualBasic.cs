// Stand-in for the Visual Basic runtime (Microsoft.VisualBasic) on Mono: only the members X-StreamLoader calls,
// written from its callers.
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.VisualBasic
{
    public enum CompareMethod { Binary = 0, Text = 1 }

    public enum AppWinStyle { Hide = 0, NormalFocus = 1, MinimizedFocus = 2, MaximizedFocus = 3, NormalNoFocus = 4, MinimizedNoFocus = 6 }

    [Flags]
    public enum MsgBoxStyle
    {
        OkOnly = 0, OkCancel = 1, AbortRetryIgnore = 2, YesNoCancel = 3, YesNo = 4, RetryCancel = 5,
        Critical = 16, Question = 32, Exclamation = 48, Information = 64
    }

    public enum MsgBoxResult { Ok = 1, Cancel = 2, Abort = 3, Retry = 4, Ignore = 5, Yes = 6, No = 7 }

    public sealed class Constants
    {
        public const string vbCrLf = "\r\n";
    }

    public sealed class DateAndTime
    {
        public static DateTime Now { get { return DateTime.Now; } }
    }

    public sealed class Strings
    {
        public static string Format(object Expression, string Style = "")
        {
            var formattable = Expression as IFormattable;
            return formattable != null ? formattable.ToString(Style, null) : Convert.ToString(Expression);
        }

        public static string Trim(string str)
        {
            return str == null ? "" : str.Trim(' ');
        }

        public static int InStr(string String1, string String2, CompareMethod Compare = CompareMethod.Binary)
        {
            if (string.IsNullOrEmpty(String2))
                return 1;
            var comparison = Compare == CompareMethod.Text ? StringComparison.CurrentCultureIgnoreCase : StringComparison.Ordinal;
            return (String1 ?? "").IndexOf(String2, comparison) + 1;
        }

        public static int Len(string Expression)
        {
            return Expression == null ? 0 : Expression.Length;
        }
    }

    public sealed class Interaction
    {
        public static MsgBoxResult MsgBox(object Prompt, MsgBoxStyle Buttons = MsgBoxStyle.OkOnly, object Title = null)
        {
            var icon = (MessageBoxIcon)((int)Buttons & 0x70);
            var buttons = (MessageBoxButtons)((int)Buttons & 0x7);
            // A null Title becomes an empty caption here, whereas the VB runtime's MsgBox shows
            // the application name.
            return (MsgBoxResult)MessageBox.Show(Convert.ToString(Prompt), Convert.ToString(Title), buttons, icon);
        }

        /// <summary>Runs a command line: the first token (quoted or not) is the program, the rest its arguments.</summary>
        public static int Shell(string PathName, AppWinStyle Style = AppWinStyle.MinimizedFocus, bool Wait = false, int Timeout = -1)
        {
            string line = PathName.TrimStart();
            int end = line.StartsWith("\"") ? line.IndexOf('"', 1) : line.IndexOf(' ');
            if (end < 0)
                end = line.Length;
            string program = line.Substring(0, end).Trim('"');
            var start = new ProcessStartInfo(program, line.Substring(Math.Min(end + 1, line.Length)));
            start.UseShellExecute = false;
            // Only Hide changes anything here; the other window styles are ignored, unlike the VB
            // runtime, which applies them.
            start.CreateNoWindow = Style == AppWinStyle.Hide;
            Process process;
            try
            {
                process = Process.Start(start);
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                throw new FileNotFoundException(ex.Message, program, ex);
            }
            if (Wait)
                process.WaitForExit(Timeout);
            // Returns the process id even when Wait is set, whereas the VB runtime's Shell returns
            // 0 if the process ends within Timeout.
            return process.Id;
        }
    }
}
