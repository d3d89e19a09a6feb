/*
 * Base class for every match state. It supplies shared references, enter and leave hooks, and
 * default reactions, so a concrete state overrides only the inputs it handles. Most inputs do
 * nothing by default. Connection failure, a confirmed local forfeit and a remote forfeit share
 * behaviour defined here. The constructor reads Session, Match and ViewModel from the presenter
 * once, so those must be set before any state is built.
 */
using Dalvitro.Unity.TTT.Multiplayer.BroadcastEvents;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Models.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;

using Lanrimex.Core.Networking;
using Dalvitro.Unity.TTT.UI.Match.Interfaces;

namespace Dalvitro.Unity.TTT.UI.Match
{
    public abstract class MatchState : IMatchState
    {
        /// <summary>
        /// Disposed on every Leave, before OnLeave runs.
        /// </summary>
        protected readonly ActionsToken disposeToken;

        protected readonly MatchModel model;
        protected readonly IMatchStatePresenter p;
        protected readonly INetwork network;
        protected readonly IMatchStateMachine sm;
        protected readonly MatchViewModel vm;

        /// <summary>
        /// Read through the presenter on each use, so a View assigned after the state was
        /// constructed is still seen.
        /// </summary>
        protected IMatchPresentable view { get { return p.View; } }

		protected MatchState(IMatchStateMachine sm, IMatchStatePresenter p)
        {
            this.sm = sm;
            this.p = p;

            disposeToken = new ActionsToken();

            network = p.Session.Network;

            model = p.Match;
            vm = p.ViewModel;
        }

        public virtual void ConnectionFailed()
        {
            sm.TransitionTo_NetworkFailed();
        }

        public void Enter()
        {
            OnEnter();
        }

        public virtual void EnvironmentReady()
        {
        }

        /// <summary>
        /// Local player forfeit. The command is sent and the network flushed before the model is
        /// marked and the state changes, so the message goes out before this state is left. Player1
        /// is the local side, and its name goes to ForfeitState.
        /// </summary>
        public virtual void ForfeitConfirmed()
        {
            Broadcast(new EventPaused());
            Send(new EventForfeitedCommand());
            network.Flush();
            DisableInput();
            model.Player1Forfeit();
            var playerName = model.Player1.Name;
            sm.TransitionTo_Forfeit(playerName);
        }

        public virtual void GamePoint()
        {
        }

        public void Leave()
        {
            disposeToken.Dispose();
            OnLeave();
        }

        public virtual void LetServe()
        {
        }

        public virtual void MatchPoint()
        {
        }

        public virtual void P1HitBall()
        {
        }

        public virtual void P1Serving()
        {
        }

        public virtual void P1ToServe()
        {
        }

        public virtual void P1WinsGame()
        {
        }

        public virtual void P1WinsMatch(ISimpleScoreCard scoreCard)
        {
        }

        public virtual void P1WinsPoint()
        {
        }

        public virtual void P2CallsTimeOut()
        {
        }

        public virtual void P2FailedToServe(Warnings warning)
        {
        }

        /// <summary>
        /// Remote forfeit. Nothing is sent, because this runs after the peer's
        /// EventForfeitedCommand arrives. Otherwise it mirrors ForfeitConfirmed for Player2.
        /// </summary>
        public virtual void P2Forfeits()
        {
            Broadcast(new EventPaused());
            DisableInput();
            model.Player2Forfeit();
            var playerName = model.Player2.Name;
            sm.TransitionTo_Forfeit(playerName);
        }

        public virtual void P2HitBall()
        {
        }

        public virtual void P2Serving()
        {
        }

        public virtual void P2ToServe()
        {
        }

        public virtual void P2WinsGame()
        {
        }

        public virtual void P2WinsMatch(ISimpleScoreCard scoreCard)
        {
        }

        public virtual void P2WinsPoint()
        {
        }

        public virtual void PointComplete()
        {
        }

        public virtual void ReplayPoint()
        {
        }

        public virtual void RequestForfeit()
        {
        }

        public virtual void RequestResumeFromTimeOut()
        {
        }

        public virtual void RequestTimeOut()
        {
        }

        public virtual void ServeWhenReady()
        {
        }

        public virtual void SuddenDeath()
        {
        }

        public virtual void TieBreak()
        {
        }

        protected virtual void OnEnter()
        {
        }

        protected virtual void OnLeave()
        {
        }

        protected void Broadcast<T>(T e) where T : class, IBroadcastEvent
        {
            // A null event is dropped rather than broadcast.
            if (e == null)
                return;
            Context.Eventing.BroadcastEvent(e);
        }

        protected void DisableInput()
        {
            view.DisableInput();
        }

        protected void EnableInput()
        {
            view.EnableInput();
        }

		/// <summary>
		/// Forces dispatch right after queuing. The overload taking onDispatch leaves timing to the
		/// network and reports through the callback.
		/// </summary>
		protected void Send<T> (T m) where T : IMessage
		{
			network.Send(m);
            network.ForceDispatch();
		}

        protected void SendWithFeedback<T>(T m, System.Action onAck) where T : ICommand
        {
            network.SendWithFeedback(m, onAck);
        }

        protected void Send<T>(T msg, System.Action onDispatch) where T : IMessage
        {
            network.Send<T>(msg, onDispatch);
        }
    }
}
