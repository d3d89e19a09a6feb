/*
 * Base for every zone fight state. It holds the shared context and gives short routes to its
 * model, network and view. The context drives each state through Enter and Leave and passes it
 * game events such as forfeits, time-up and connection failure. By default these do nothing,
 * except ConnectionFailed, which every state must handle. The protected forfeit helpers update the
 * model and move to the forfeit state.
 */
using Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.Domain;
using Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.States.Common;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.States
{
    public abstract class ZoneFightState : YObject
    {
        protected readonly ZoneFightContext C;

        protected ZoneFightState ( ZoneFightContext c ) { this.C = c; }

        /// <summary>
        /// Set only after OnLeave and Dispose have run. Async callbacks check it to ignore results
        /// that arrive after the state was replaced.
        /// </summary>
        protected bool StateLeft { get; private set; }

        protected ZoneFightModel Model { get { return this.C.Model; } }

        protected INetwork Network { get { return this.C.Network; } }

        protected IZoneFightView View { get { return this.C.View; } }

        public void Enter() { OnEnter(); }

        /// <summary>
        /// Order matters: the subclass cleans up, then the object is disposed, then StateLeft is
        /// set.
        /// </summary>
        public void Leave() { OnLeave(); Dispose(); StateLeft = true; }

        public virtual void P1Forfeited() { }

        public virtual void P1RequestsForfeit() { }

        public virtual void P2Forfeited() { }

        public virtual void TimesUp() { }

        public abstract void ConnectionFailed();

        protected void DisableInput() { View.DisableInput(); }

        protected void EnableInput() { View.EnableInput(); }

        protected virtual void OnLeave() { }

        /// <summary>
        /// Handles the local player giving up. The normalised time remaining goes to the model's
        /// forfeit record.
        /// </summary>
        protected void Handle_P1Forfeited ( float normalisedTimeRemaining )
        {
            Network.Send ( new EventForfeitedCommand() );
            // Forcing a dispatch pushes the forfeit notice out now, before this state is replaced
            // by the forfeit state.
            Network.ForceDispatch();
            DisableInput();
            Model.Player1Forfeit ( normalisedTimeRemaining );
            var name = Model.Player1.Name;
            C.TransitionTo_Forfeit ( name );
        }

        protected void Handle_P1RequestsForfeit()
        {
            DisableInput();
            // Input stays off while the dialog is open. EnableInput is handed over as the dialog's
            // callback.
            View.DisplayForfeitConfirmation ( EnableInput );
        }

        /// <summary>
        /// No network message is sent here, because the forfeit came from the remote player.
        /// </summary>
        protected void Handle_P2Forfeited ( float normalisedTimeRemaining )
        {
            DisableInput();
            Model.Player2Forfeit ( normalisedTimeRemaining );
            var name = Model.Player2.Name;
            C.TransitionTo_Forfeit ( name );
        }

        protected abstract void OnEnter();
    }
}
