// Stand-in for Microsoft.VisualBasic.CompilerServices on Mono: only the members X-StreamLoader calls.
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace Microsoft.VisualBasic.CompilerServices
{
    public sealed class Operators
    {
        /// <summary>VB string comparison: Nothing equals "", the result is -1, 0 or 1.</summary>
        public static int CompareString(string Left, string Right, bool TextCompare)
        {
            int result = TextCompare
                ? string.Compare(Left ?? "", Right ?? "", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase)
                : string.CompareOrdinal(Left ?? "", Right ?? "");
            return Math.Sign(result);
        }
    }

    public sealed class LikeOperator
    {
        /// <summary>VB's Like: ? one character, * any run, # one digit, [list] and [!list] one character in or not in the list.</summary>
        public static bool LikeString(string Source, string Pattern, CompareMethod CompareOption)
        {
            var regex = new StringBuilder("^");
            string pattern = Pattern ?? "";
            for (int i = 0; i < pattern.Length; i++)
            {
                char c = pattern[i];
                int close = c == '[' ? pattern.IndexOf(']', i + 1) : -1;
                if (c == '?')
                    regex.Append('.');
                else if (c == '*')
                    regex.Append(".*");
                else if (c == '#')
                    regex.Append("[0-9]");
                else if (close > i)
                {
                    string list = pattern.Substring(i + 1, close - i - 1);
                    bool negate = list.StartsWith("!");
                    if (negate)
                        list = list.Substring(1);
                    regex.Append(negate ? "[^" : "[").Append(list.Replace("\\", "\\\\").Replace("^", "\\^").Replace("[", "\\[")).Append(']');
                    i = close;
                }
                else
                    regex.Append(Regex.Escape(c.ToString()));
            }
            var options = RegexOptions.Singleline | (CompareOption == CompareMethod.Text ? RegexOptions.IgnoreCase : RegexOptions.None);
            return Regex.IsMatch(Source ?? "", regex.Append('$').ToString(), options);
        }
    }

    public sealed class ProjectData
    {
        [ThreadStatic]
        private static Exception projectError;

        /// <summary>Sets VB's Err to the exception being handled.</summary>
        public static void SetProjectError(Exception ex)
        {
            projectError = ex;
        }

        public static void ClearProjectError()
        {
            projectError = null;
        }
    }

    public sealed class Conversions
    {
        /// <summary>VB's CInt of a string: a number, rounded half to even.</summary>
        public static int ToInteger(string Value)
        {
            return checked((int)Math.Round(double.Parse(Value, CultureInfo.CurrentCulture)));
        }
    }
}
