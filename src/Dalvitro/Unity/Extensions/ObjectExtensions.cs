/*
 * Adds a null test and a Log that formats the object's text with args through the string Log,
 * returning the object.
 */
namespace Dalvitro.Unity.Extensions
{
    public static class ObjectExtensions
    {
        public static bool IsNull(this object obj)
        {
            return obj == null;
        }

        public static object Log(this object obj, params object[] args)
        {
            obj.ToString().Log(args);
            return obj;
        }
    }
}
