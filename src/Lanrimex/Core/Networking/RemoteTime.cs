/*
 * RemoteTime holds a millisecond offset from the local UTC clock and adds it to times; Create
 * derives that offset from a 12-byte payload. TempFlowLogger is a separate set of static values
 * that WriteLog formats into one tab-separated line for the Log callback.
 */
using System;
using JetBrains.Annotations;

namespace Lanrimex.Core.Networking
{
    public class RemoteTime
    {
        public RemoteTime(int delta)
        {
            Delta = delta;
        }

        [PublicAPI]
        public int Delta { get; private set; }

        [PublicAPI]
        public DateTime UtcNow
        {
            get { return ConvertToLocal(UtcClock.Now); }
        }

        public DateTime ConvertToLocal(DateTime time)
        {
            return time.AddMilliseconds(Delta);
        }

        public static RemoteTime Create(DateTime receivedTime, byte[] payload)
        {
            const int resTimeLen = 12;

            // Any other length yields null rather than an exception.
            if (payload.Length != resTimeLen) return null;

            var remoteNowTicks = BitConverter.ToInt64(payload, 0);
            var remoteAck = BitConverter.ToInt32(payload, 8);

            var remoteNow = DateTime.FromBinary(remoteNowTicks);
            // Half the gap from the decoded timestamp to receivedTime is subtracted from the
            // received int. A 100 ms gap and a value of 30 give a Delta of -20.
            var internalTime = (int) ((receivedTime - remoteNow).TotalMilliseconds/2);
            return new RemoteTime(remoteAck - internalTime);
        }
    }

    public static class TempFlowLogger
    {
        public static float a;
        public static float Accumulator, Frame;
        public static bool Dispatch;
        public static int ElapsedFrameCount;
        public static float ImproveThreshold;
        public static int Interval;
        public static Action<string> Log;
        public static float MaxValue;
        public static float MinValue;
        public static int Rtt;
        public static float Strength;
        public static int TargetFrameCount;
        private static int count;

        public static void WriteLog()
        {
            // Without a Log callback nothing is written and the line counter does not advance.
            if (Log == null) return;

            Log(string.Format("{0:0000}\t{1:0000}\t{2}\t{3:f3}\t{4}\t{5}\t{6}\t{7:f3}\t{8:f3}\t{9:f3}\t{10}\t{11}\t{12}",
                              ++count,
                              Frame, Rtt, Strength, MinValue, MaxValue, Interval,
                              Accumulator, a, ImproveThreshold,
                              TargetFrameCount, ElapsedFrameCount,
                              Dispatch ? 1 : 0));
        }
    }
}
