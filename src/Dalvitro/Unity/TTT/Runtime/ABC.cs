/*
 * Holds twelve integer constants that are set once, in the static constructor, before the type is
 * first read.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public static class ABC
    {
        public static readonly int AB;
        public static readonly int BB;
        public static readonly int CB;
        public static readonly int DB;
        public static readonly int EB;
        public static readonly int FB;
        public static readonly int GB;
        public static readonly int HB;
        public static readonly int IB;
        public static readonly int JB;
        public static readonly int KB;
        public static readonly int LB;

        /// <summary>
        /// Two pairs share a value, DB and EB at 2001 and AB and IB at 3100, so a comparison cannot
        /// tell either pair apart.
        /// </summary>
        static ABC()
        {
            KB = 2000;
            DB = 2001;
            EB = 2001;
            LB = 2501;
            CB = 3010;
            HB = 3110;
            BB = 3050;
            AB = 3100;
            GB = 3000;
            IB = 3100;
            JB = 3090;
            FB = 3200;
        }
    }
}
