/*
 * Base of every results-screen state. It caches the presenter's view, session, network and dispose
 * token, and gives every event an empty handler, so a state reacts only to the events it
 * overrides. States move on only through TransitionTo.
 */
namespace Dalvitro.Unity.TTT.UI.Multiplayer.MatchResults.States
{
    using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
    
    public abstract class MatchResultsState 
    {        
        protected readonly MatchResultsContext c;

        protected readonly IDisposer disposeToken;
        protected readonly INetwork network;
        protected readonly ISession session;
        protected readonly IMatchResultsPresentable view;
        
        
        /// <summary>
        /// These are read from the presenter when the state is constructed, so the presenter's
        /// members must already be set by then.
        /// </summary>
        protected MatchResultsState(MatchResultsContext c)
        {
            this.c     = c;
            
            disposeToken = c.Presenter.DisposeToken;
            view         = c.Presenter.View;
            session      = c.Presenter.Session;
            network      = session.Network;
        }
        
        
        public virtual void BonusesDisplayed() {}

        public virtual void Enter() {}
        
        public virtual void Leave() {}
        
        public virtual void NetworkFailed() {}
        
        public virtual void P1RequestedContinue() {}
        
        public virtual void P1RequestedQuit() {}
        
        public virtual void P1TimerExpired() {}

        public virtual void P2Quit() {}

        public virtual void P2RequestedContinue() {}
        
        
        /// <summary>
        /// Goes through the context so that this state's Leave and the next state's Enter both run.
        /// </summary>
        protected void TransitionTo(MatchResultsState newState)
        {
            c.TransitionTo(newState);
        }
    }
}
