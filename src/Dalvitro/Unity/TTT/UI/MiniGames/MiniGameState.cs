/*
 * Base for mini-game states. The constructor copies the session, network, model and view model
 * from the presenter. The view is read from the presenter on every access, because the presenter's
 * View is a settable property that may be assigned after the states are built. The state machine's
 * TransitionTo calls Leave on the old state and Enter on the new one, which forward to the OnLeave
 * and OnEnter hooks. The event handlers do nothing by default.
 */
using Dalvitro.Unity.TTT.Models.Multiplayer;
using Dalvitro.Unity.TTT.UI.MiniGames.Interfaces;
using Lanrimex.Core.Networking;
using IBroadcastEvent = Dalvitro.Unity.IBroadcastEvent;

namespace Dalvitro.Unity.TTT.UI.MiniGames
{
    using TTT.Multiplayer.Interfaces;

    public abstract class MiniGameState : IMiniGameState
    {
        protected readonly MiniGameModel model;
        private readonly IMiniGameStatePresenter p;
        protected readonly INetwork network;
        protected readonly ISession session;
        protected readonly IMiniGameStateMachine sm;
        protected readonly MiniGameViewModel vm;

        /// <summary>
        /// The presenter's Session must already be set, since its Network is read here.
        /// </summary>
        protected MiniGameState(IMiniGameStateMachine sm, IMiniGameStatePresenter p)
        {
            this.sm = sm;
            this.p = p;
            session = p.Session;
            network = p.Session.Network;
            model = p.MiniGame;
            vm = p.ViewModel;
        }

        protected IMiniGamePresentable view
        {
            get { return p.View; }
        }

        #region IMiniGameState Members

        public void Enter()
        {
            OnEnter();
        }

        public void Leave()
        {
            OnLeave();
        }

        #endregion

        /// <summary>
        /// Event handlers default to no-ops, so a state only overrides the events it reacts to.
        /// </summary>
        public virtual void MatchStarted()
        {
        }

        public virtual void P2ReadyToPlay()
        {
        }

        public void MiniGameStarted()
        {
        }

        protected virtual void OnEnter()
        {
        }

        protected virtual void OnLeave()
        {
        }

        /// <summary>
        /// A null event is dropped silently instead of being broadcast.
        /// </summary>
        protected void Broadcast<T>(T e) where T : class, IBroadcastEvent
        {
            if (e == null) return;
            Context.Eventing.BroadcastEvent(e);
        }

        protected void Send<T>(T m) where T : IMessage
        {
            network.Send(m);
        }

        /// <summary>
        /// onDispatch is passed straight to the network's Send.
        /// </summary>
        protected void Send<T>(T msg, System.Action onDispatch) where T : IMessage
        {
            network.Send(msg, onDispatch);
        }
    }
}
