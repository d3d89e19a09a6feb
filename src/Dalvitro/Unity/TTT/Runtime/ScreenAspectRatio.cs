namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Aspect ratio buckets set by ScreenMetrics; AB is the fallback when no known ratio matches.
    /// </summary>
    public enum ScreenAspectRatio
    {
        AB, BB, CB,
        DB, EB, FB,
        GB, HB, IB
    }
}
