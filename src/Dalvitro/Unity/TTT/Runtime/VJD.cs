namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// The games of one side: GB is how many it has won, HB its points in each game and IB its
    /// points in all.
    /// </summary>
    public interface VJD
    {
        int GB { get; }

        int[] HB { get; }

        int IB { get; }
    }
}
