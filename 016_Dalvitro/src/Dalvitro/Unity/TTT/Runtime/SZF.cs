namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Aspect ratio buckets set by NBG; AB is the fallback when no known ratio matches.
    /// </summary>
    public enum SZF
    {
        AB, BB, CB,
        DB, EB, FB,
        GB, HB, IB
    }
}
