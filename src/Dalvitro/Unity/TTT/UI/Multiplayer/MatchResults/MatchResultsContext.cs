/*
 * Holds the current results-screen state and the presenter that all states reach through it.
 * Moving between states always goes through TransitionTo.
 */
namespace Dalvitro.Unity.TTT.UI.Multiplayer.MatchResults
{
    using States;

    public class MatchResultsContext
    {
        /// <summary>
        /// Presenter must be set before the first transition, because each state's constructor
        /// reads the presenter's DisposeToken, View and Session.
        /// </summary>
        public MatchResultsContext(MatchResultsPresenter presenter)
        {
            Presenter = presenter;
            
            TransitionTo(new DisplayingBonuses(this));
        }


        public MatchResultsPresenter Presenter { get; private set; }

        public MatchResultsState State { get; private set; }


        /// <summary>
        /// The old state's Leave runs before the swap and the new state's Enter after it. This lets
        /// states release timers or sync tokens, then start their own work. State is null only
        /// before the first call.
        /// </summary>
        public void TransitionTo(MatchResultsState newState)
        {
            if (State != null)
            {
                State.Leave();
            }
            
            State = newState;
            
            State.Enter();
        }
    }
}
