/*
 * Fill here binds to the Dalvitro.Unity.Extensions extension, not the Lanrimex.Core one that
 * StringFormatHelpers.Format uses, so the two resolve to different extension methods.
 */
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// String helpers under their short names; each hands on to StringExtensions.
    /// </summary>
    public static class StringHelpers
    {
        public static string Fill(string format, params object[] args)
        {
            return format.Fill(args);
        }

        /// <summary>
        /// An extension call is a static call, so a null s reaches IsNullOrEmpty without throwing
        /// at this call.
        /// </summary>
        public static bool IsNullOrEmpty(string s)
        {
            return s.IsNullOrEmpty();
        }

        public static string MustNotBeginWith(string s, char beginning)
        {
            return s.MustNotBeginWith(beginning);
        }

        public static string MustNotEndWith(string s, char ending)
        {
            return s.MustNotEndWith(ending);
        }

        public static string SubstringFromLast(string s, string value)
        {
            return s.SubstringFromLast(value);
        }
    }
}
