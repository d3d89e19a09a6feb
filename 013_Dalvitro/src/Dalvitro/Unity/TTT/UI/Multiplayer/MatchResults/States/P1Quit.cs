namespace Dalvitro.Unity.TTT.UI.Multiplayer.MatchResults.States
{
    /// <summary>
    /// Adds no behaviour, so after quitting every further event is ignored.
    /// </summary>
    public class P1Quit : MatchResultsState
    {
        public P1Quit(MatchResultsContext c) : base(c)
        {
        }
    }
}
