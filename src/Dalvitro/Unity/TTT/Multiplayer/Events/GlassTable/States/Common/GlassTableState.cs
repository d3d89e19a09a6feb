/*
 * Base class for every Glass Table state. It exposes the context's model, network and view. Enter
 * runs OnEnter; Leave runs OnLeave, disposes the state and then sets StateLeft. Forfeit and
 * time-up events are virtual methods that do nothing unless a state overrides them, while
 * ConnectionFailed must be implemented. The Handle_ helpers hold the forfeit steps that states
 * share.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.States.Common
{
    using Domain;
    using Interfaces;
    using Networking.Commands;

    public abstract class GlassTableState : YObject
    {
        protected readonly GlassTableContext C;

        protected GlassTableState(GlassTableContext c)
        {
            C = c;
        }

        protected bool StateLeft { get; private set; }

        protected GlassTableModel Model => C.Model;
        protected INetwork Network => C.Network;
        protected IGlassTableView View => C.View;

        public void Enter()
        {
            OnEnter();
        }

        public void Leave()
        {
            OnLeave();
            Dispose();
            // StateLeft lets callbacks that arrive after disposal, such as network
            // acknowledgements, detect that the state is gone.
            StateLeft = true;
        }

        public abstract void ConnectionFailed();

        public virtual void P1Forfeited() {}
        public virtual void P1RequestsForfeit() {}
        public virtual void P2Forfeited() {}
        public virtual void TimesUp() {}

        protected void DisableInput()
        {
            View.DisableInput();
        }

        protected void EnableInput()
        {
            View.EnableInput();
        }

        protected abstract void OnEnter();

        protected virtual void OnLeave() {}

        protected void Handle_P1Forfeited(float normalisedTimeRemaining)
        {
            // Only P1's own forfeit is sent over the network; Handle_P2Forfeited just records it
            // locally.
            Network.Send(new EventForfeitedCommand());
            Network.ForceDispatch();
            DisableInput();
            Model.Player1Forfeit(normalisedTimeRemaining);
            var p1Name = Model.Player1.Name;
            C.TransitionTo_Forfeit(p1Name);
        }

        protected void Handle_P1RequestsForfeit()
        {
            DisableInput();
            // EnableInput is handed to the view, so input stays off until the view invokes it.
            View.DisplayForfeitConfirmation(EnableInput);
        }

        protected void Handle_P2Forfeited(float normalisedTimeRemaining)
        {
            DisableInput();
            Model.Player2Forfeit(normalisedTimeRemaining);
            var p2Name = Model.Player2.Name;
            C.TransitionTo_Forfeit(p2Name);
        }
    }
}
