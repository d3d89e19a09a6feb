namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// A player of a match: PB is the short name, QB the full name and TB the match details.
    /// </summary>
    public interface PFD
    {
        string PB { get; }

        string QB { get; }

        TCD TB { get; }
    }
}
