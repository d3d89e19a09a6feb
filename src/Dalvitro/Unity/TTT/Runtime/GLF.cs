/*
 * Holds global network counters that other classes write, and formats them into one tab-separated
 * row per OB call. When IB is unset, OB does nothing, not even updating its running values.
 * Otherwise the row adds a row number, the milliseconds since the previous row, the passed value,
 * EB with its change since the previous row, the flag as 1 or 0, and the calling thread id.
 */
using System;
using System.Threading;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class GLF
    {
        public static int AB;

        public static int BB;

        private static int rowIndex;

        public static int DB;

        public static int EB;

        private static int lastTotal;

        /// <summary>
        /// Starts at default(DateTime), so the first row's elapsed column counts from that value.
        /// </summary>
        private static DateTime lastTime;

        public static int HB;

        public static Action<string> IB;

        public static int JB;

        public static int KB;

        public static float LB;

        public static int? MB;

        public static int NB;

        public static void OB(bool flag, int value)
        {
            if (IB == null)
            {
                return;
            }

            DateTime now = CMF.AB;
            TimeSpan elapsed = now - lastTime;
            // Example: EB of 500, after a previous row at 420, logs a delta of 80.
            int delta = EB - lastTotal;
            lastTime = now;
            lastTotal = EB;
            Action<string> log = IB;
            // The zero patterns pad with leading zeros (a row index of 7 prints as 0007), and f3
            // prints LB with three decimals.
            string format = "{0:0000}\t{1:000}\t{2:000}\t{3:0000}\t{4:00}\t{5}\t{6}\t{7}\t{8}\t{9:f3}\t{10}\t{11}\t{12}\t{13}\t{14}";
            object[] args = new object[15];
            args[0] = ++rowIndex;
            args[1] = elapsed.TotalMilliseconds;
            args[2] = value;
            args[3] = EB;
            args[4] = delta;
            args[5] = DB;
            args[6] = AB;
            args[7] = JB;
            args[8] = NB;
            args[9] = LB;
            args[10] = flag == true ? 1 : 0;
            args[11] = HB;
            args[12] = Thread.CurrentThread.ManagedThreadId;
            args[13] = KB;
            args[14] = BB;
            string str = string.Format(format, args);
            log(str);
        }
    }
}
