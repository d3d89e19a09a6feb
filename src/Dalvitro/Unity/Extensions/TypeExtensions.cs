using System;

namespace Dalvitro.Unity.Extensions
{
    /// <summary>
    /// Type names read at run time, so they show the names the build gave.
    /// </summary>
    public static class TypeExtensions
    {
        public static string GetNameAvodingObfuscationWarning(this Type type)
        {
            return type.Name;
        }

        public static string GetFullNameAvodingObfuscationWarning(this Type type)
        {
            return type.FullName;
        }
    }
}
