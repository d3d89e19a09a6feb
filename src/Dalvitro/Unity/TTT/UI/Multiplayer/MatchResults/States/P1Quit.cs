namespace Dalvitro.Unity.TTT.UI.Multiplayer.MatchResults.States
{
    /// <summary>
    /// Hands the quit to the presenter, which goes back to the main menu; every further event is
    /// ignored.
    /// </summary>
    public class P1Quit : MatchResultsState
    {
        public P1Quit(MatchResultsContext c) : base(c)
        {
        }

        public override void Enter()
        {
            c.Presenter.P1Quit();
        }
    }
}
