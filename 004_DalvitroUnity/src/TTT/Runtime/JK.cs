using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// String helpers under their short names; each hands on to StringExtensions.
    /// </summary>
    public static class JK
    {
        public static string BB(string format, params object[] args)
        {
            return format.Fill(args);
        }

        public static bool CB(string s)
        {
            return s.IsNullOrEmpty();
        }

        public static string GB(string s, char beginning)
        {
            return s.MustNotBeginWith(beginning);
        }

        public static string HB(string s, char ending)
        {
            return s.MustNotEndWith(ending);
        }

        public static string JB(string s, string value)
        {
            return s.SubstringFromLast(value);
        }
    }
}
