namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// The score of a match: FB and GB are the two sides, HB and IB the two lengths it is
    /// played to, and JB the index of the current game.
    /// </summary>
    public interface TJD
    {
        UJD FB { get; }

        UJD GB { get; }

        int HB { get; }

        int IB { get; }

        int JB { get; }
    }
}
