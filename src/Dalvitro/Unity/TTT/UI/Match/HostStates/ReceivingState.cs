/*
 * On entry the host tells the guest to serve. It shows the receiving display only once the guest
 * answers that it is preparing to serve. With no answer within the 5f timeout, it moves the match
 * to the out-of-sync state.
 */
namespace Dalvitro.Unity.TTT.UI.Match.HostStates
{
    using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;

    using Dalvitro.Unity.TTT.UI.Match.CommonStates;
    using Dalvitro.Unity.TTT.UI.Match.Interfaces;

    public class ReceivingState : CommonStates.ReceivingState
    {
        public ReceivingState(IMatchStateMachine sm, IMatchStatePresenter p) : base(sm,p)
        {
        }

        protected override void OnEnter()
        {
            base.OnEnter();

            network.Execute(new GuestToServeCommand())
                .ExpectResponse<GuestPreparingToServeCommand>(
                (cmd) =>
                {
                    DisplayReceiving();
                })
            .TimeOutAfter(5f, sm.TransitionTo_OutOfSync)
            .Run();
        }
    }
}
