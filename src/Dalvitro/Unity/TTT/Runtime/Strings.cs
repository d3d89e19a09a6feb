/*
 * Thin wrappers over the framework methods; Format throws FormatException when a placeholder has
 * no matching argument, such as "{1}" with only one argument.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public static class Strings
    {
        public static string Format(string format, params object[] args)
        {
            return string.Format(format, args);
        }

        public static bool IsNullOrEmpty(string value)
        {
            return string.IsNullOrEmpty(value);
        }
    }
}
