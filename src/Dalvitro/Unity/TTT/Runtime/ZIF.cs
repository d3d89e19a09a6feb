/*
 * Holds four public static byte fields that are shared process-wide and have no logic.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ZIF
    {
        public static byte AB;
        public static byte BB;
        public static byte CB;
        public static byte DB;
    }
}
