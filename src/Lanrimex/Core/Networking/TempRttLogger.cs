namespace Lanrimex.Core.Networking
{
    using System;
    using System.Threading;

    /// <summary>
    /// Static counters for one tab-separated diagnostics line per call. Fields are shared by all
    /// threads without locking.
    /// </summary>
    public static class TempRttLogger
    {
        public static int Acks;

        public static int Bytes;

        private static int count;

        public static int Flow;

        public static int Frame;

        private static int lastFrame;

        private static DateTime lastTime;

        public static int ListLength;

        public static Action<string> Log;

        public static int Nacks;

        public static int Sending;

        public static float Strength;

        public static int? Time;

        public static int Unknowns;

        /// <summary>
        /// Does nothing unless Log is set. The first call measures its delta from DateTime default,
        /// so that value is huge.
        /// </summary>
        public static void DoLog(bool log, int rtt)
        {
            if (Log == null)
            {
                return;
            }

            var now = UtcClock.Now;
            var delta = now - lastTime;
            // Frame difference since the previous logged call; e.g. frames 120 then 123 gives 3.
            var frameDelta = Frame - lastFrame;
            lastTime = now;
            lastFrame = Frame;

            // I - Increasing count
            // O - Delta (milliseconds)
            // A - RTT
            // I - Frame
            // S - Frame delta
            // C - Comms flow
            // A - Acks
            // N - Nacks
            // U - Unknowns
            // T - Network strength
            // DO - Logged this frame?
            // B - List length
            // T - Thread ID
            // TI - Sending
            // B - Bytes
            Log(string.Format(
                "{0:0000}\t{1:000}\t{2:000}\t{3:0000}\t{4:00}\t{5}\t{6}\t{7}\t{8}\t{9:f3}\t{10}\t{11}\t{12}\t{13}\t{14}",
                ++count,
                delta.TotalMilliseconds,
                rtt,
                Frame,
                frameDelta,
                Flow,
                Acks,
                Nacks,
                Unknowns,
                Strength,
                log ? 1 : 0,
                ListLength,
                Thread.CurrentThread.ManagedThreadId,
                Sending,
                Bytes));
        }
    }
}
