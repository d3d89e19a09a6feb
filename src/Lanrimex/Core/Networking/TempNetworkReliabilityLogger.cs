/*
 * Public static counters and float values, shared by every caller in the process and starting at
 * zero.
 */
namespace Lanrimex.Core.Networking
{
    public static class TempNetworkReliabilityLogger
    {
        public static float Accumulator;
        public static int Acks;
        public static int Nacks;
        public static int SendCount;
        public static int Unknowns;
        public static float Value;
    }
}
