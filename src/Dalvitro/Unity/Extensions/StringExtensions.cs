/*
 * String helpers for formatting, logging, membership, blank tests and forcing or stripping a
 * prefix or suffix; Fill and Log both rely on String.Format, and Log also passes the formatted
 * text to M.Log.
 */
using System;
using System.Text.RegularExpressions;

using Dalvitro.Unity.Design;    

namespace Dalvitro.Unity.Extensions
{
    public static class StringExtensions
    {
        public static string CamelSplitter(this string s)
        {
            // A space goes before every capital, then the leading one is trimmed: "CamelCase"
            // becomes "Camel Case", and "HTTPServer" becomes "H T T P Server".
            return Regex.Replace(s, "([A-Z])", " $1").TrimStart(' ');
        }

        [StringFormatMethod("format")]
        public static string Fill(this string format, params object[] args)
        {
            return String.Format(format, args);
        }

        public static bool In(this string s, params string[] args)
        {
            for (var i = 0; i < args.Length; i++)
            {
                // String equality here is ordinal and case-sensitive, and a null s matches a null
                // entry.
                if (s == args[i]) return true;
            }

            return false;
        }

        public static bool IsNullOrEmpty(this string format)
        {
            return String.IsNullOrEmpty(format);
        }

        public static bool IsNullOrWhitespace(this string s)
        {
            if (s == null) return true;

            // An empty string never enters the loop, so it counts as whitespace too.
            for (var i = 0; i < s.Length; i++)
            {
                if (!Char.IsWhiteSpace(s[i])) return false;
            }

            return true;
        }

        [StringFormatMethod("format")]
        public static string Log(this string format, params object[] args)
        {
            var result = String.Format(format, args);
            M.Log(result);
            return result;
        }

        public static string MustBeginWith(this string s, string beginning)
        {
            return s.StartsWith(beginning)
                       ? s
                       : beginning + s;
        }

        public static string MustEndWith(this string s, string ending)
        {
            return s.EndsWith(ending)
                       ? s
                       : s + ending;
        }

        public static string MustNotBeginWith(this string s, char beginning)
        {
            // TrimStart removes every repeat, so "//path" with '/' becomes "path", not "/path".
            return s.StartsWith(beginning.ToString())
                       ? s.TrimStart(beginning)
                       : s;
        }

        public static string MustNotEndWith(this string s, char ending)
        {
            return s.EndsWith(ending.ToString())
                       ? s.TrimEnd(ending)
                       : s;
        }

        public static string SubstringFromLast(this string s, string value)
        {
            var i = s.LastIndexOf(value);
            // With a one-character separator, "a/b/c" and "/" give "c"; no match returns s
            // unchanged.
            return i == -1 ? s : s.Substring(i + 1);
        }

        public static string TrimAll(this string s)
        {
            // Only the space character is removed; tabs and newlines remain.
            return s.Replace(" ", String.Empty);
        }
    }
}
