/*
 * Final state on the continue path: runs the view's continue animation, then the presenter's
 * ContinueToNextMatch callback, and reacts to no further events.
 */
namespace Dalvitro.Unity.TTT.UI.Multiplayer.MatchResults.States
{
    using Chains;

    public class Continuing : MatchResultsState
    {
        public Continuing(MatchResultsContext c) : base(c)
        {
        }

        public override void Enter()
        {
            Start          .With(view.AnimateOutOnContinue)
            .Then(c.Presenter.ContinueToNextMatch)
            .Run();
        }
    }
}
