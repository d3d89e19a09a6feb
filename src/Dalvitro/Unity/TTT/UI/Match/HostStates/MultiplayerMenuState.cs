/*
 * Host variant of the multiplayer menu state. On entry it runs the shared entry logic, then asks
 * the view for the host menu screen bound to the host session. On leaving it releases that screen.
 */
namespace Dalvitro.Unity.TTT.UI.Match.HostStates
{
    using Dalvitro.Unity.Extensions;
    using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
    using Dalvitro.Unity.TTT.UI.Match.Interfaces;
    using CommonMultiplayerMenuState = Dalvitro.Unity.TTT.UI.Match.CommonStates.MultiplayerMenuState;

    public class MultiplayerMenuState : CommonMultiplayerMenuState
    {
        readonly IHostSession session;
        IEventSelectHost menuScreen;

        public MultiplayerMenuState(IMatchStateMachine sm, IMatchStatePresenter p, IHostSession session) : base(sm, p)
        {
            this.session = session;
        }

        protected override void OnEnter()
        {
            base.OnEnter();
            menuScreen = view.DisplayMultiplayerMenuHost(session);
        }

        protected override void OnLeave()
        {
            menuScreen.DisposeIfNotNull();
        }
    }
}
