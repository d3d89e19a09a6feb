namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// One side's score: DB holds its games, EB its points and FB its rally statistics.
    /// </summary>
    public interface UJD
    {
        VJD DB { get; }

        int EB { get; }

        WJD FB { get; }
    }
}
