/*
 * Presenter for the multiplayer results screen. View actions such as continue, quit and timer
 * expiry, and network input such as opponent disconnect, ready-to-continue and connection failure,
 * are forwarded to the context's current state, which decides the next step. The states call back
 * into ContinueToNextMatch, ContinueToMainMenu and P1Quit, which run the callbacks passed to the
 * constructor. Skin changes bypass the state machine and work in any state.
 */
namespace Dalvitro.Unity.TTT.UI.Multiplayer.MatchResults
{
    using System;
    using BroadcastEvents;
    using Multiplayer;
    using Dalvitro.Unity.TTT.Multiplayer.BroadcastEvents;
    using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
    using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
    
    public class MatchResultsPresenter : Presenter<IMatchResultsPresentable>
    {
        private readonly MatchResultsContext context;
        
        private readonly Action
            onContinueToMainMenu,
            onContinueToNextMatch,
            onQuit
        ;

        
        /// <summary>
        /// Session and Network must be assigned before the context is created, because the context
        /// immediately builds its first state, which reads Session.Network from this presenter.
        /// </summary>
        public MatchResultsPresenter(ISession session, Action onContinueToNextMatch, Action onQuit, Action onContinueToMainMenu) : base(true)
        {
            Session = session;
            Network = session.Network;
            
            this.onContinueToNextMatch = onContinueToNextMatch;
            this.onQuit                = onQuit;
            this.onContinueToMainMenu  = onContinueToMainMenu;
            
            context = new MatchResultsContext(this);
            
            SubscribeToEvent<P2SkinChangedEvent>(OnP2SkinChanged);
            SubscribeToEvent<ConnectionFailedEvent>(OnConnectionFailed);
            
            // Both network subscriptions are tied to DisposeToken, so they end together with the
            // presenter.
            Network.SubscribeTo<DisconnectCommand>(OnP2Disconnected, DisposeToken);
            Network.SubscribeTo<ReadyToContinueCommand>(OnP2RequestedContinue, DisposeToken);
            
            Analytics.Track.Screen("Multiplayer Match Results");
        }
        
        
        
        public INetwork Network { get; private set; }

        public ISession Session { get; private set; }
        
        
        /// <summary>
        /// Each of these forwarding methods asks whatever state is current at call time. States
        /// that do not override the matching handler inherit an empty one and ignore the event.
        /// </summary>
        public void BonusesDisplayed()
        {
            context.State.BonusesDisplayed();
        }

        public void ContinueToMainMenu()
        {
            onContinueToMainMenu();
        }

        public void ContinueToNextMatch()
        {
            onContinueToNextMatch();
        }
        

        public void OnP1RequestedContinue()
        {
            context.State.P1RequestedContinue();
        }

        public void OnP1TimerExpired()
        {
            context.State.P1TimerExpired();
        }

        public void P1Quit()
        {
            View.P1Quit();
            
            onQuit();
        }

        /// <summary>
        /// Updates the local session, the P1 view and the remote player in that order. Every call
        /// sends one UpdateProfileCommand, even when the id is unchanged.
        /// </summary>
        public void RequestChangeSkin(ushort newId)
        {
            Session.Player1.SkinId = newId;
            View.UpdateP1BatSkin(newId);

            Network.Send<UpdateProfileCommand>(
                new UpdateProfileCommand(newId)
            );
        }
        
        public void RequestQuit()
        {
            context.State.P1RequestedQuit();
        }
        
        
        private void OnConnectionFailed(ConnectionFailedEvent e)
        {
            // Unsubscribing first means only the first connection failure reaches the state
            // machine; later failures are ignored.
            UnsubscribeFromEvent<ConnectionFailedEvent>(OnConnectionFailed);
            context.State.NetworkFailed();
        }

        private void OnP2Disconnected(DisconnectCommand cmd)
        {
            context.State.P2Quit();
        }

        private void OnP2SkinChanged(P2SkinChangedEvent e)
        {
            View.UpdateP2BatSkin(e.SkinId);
        }

        private void OnP2RequestedContinue(ReadyToContinueCommand cmd)
        {
            context.State.P2RequestedContinue();
        }
    }
}
