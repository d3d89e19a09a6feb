/*
 * On entry the host announces that it is preparing to serve. It shows the serve display only once
 * the guest answers that it is preparing to receive. With no answer within the 5f timeout, it
 * moves the match to the out-of-sync state.
 */
namespace Dalvitro.Unity.TTT.UI.Match.HostStates
{
    using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;

    using Dalvitro.Unity.TTT.UI.Match.CommonStates;
    using Dalvitro.Unity.TTT.UI.Match.Interfaces;

    public class ServingState : CommonStates.ServingState
    {
        public ServingState(IMatchStateMachine sm, IMatchStatePresenter p) : base(sm,p)
        {
        }

        protected override void OnEnter()
        {
            base.OnEnter();

            network.Execute(new HostPreparingToServeCommand())
                .ExpectResponse<GuestPreparingToReceiveCommand>(
                (cmd) =>
                {
                    DisplayServe();
                })
            .TimeOutAfter(5f, sm.TransitionTo_OutOfSync)
            .Run();
        }
    }
}
