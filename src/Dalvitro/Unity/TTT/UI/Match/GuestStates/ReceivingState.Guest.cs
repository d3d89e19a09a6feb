/*
 * On entry the guest sends a preparing-to-receive command and shows the receive screen only when
 * that send's feedback callback runs.
 */
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
using Dalvitro.Unity.TTT.UI.Match.Interfaces;

namespace Dalvitro.Unity.TTT.UI.Match.GuestStates
{
  public class ReceivingState : CommonStates.ReceivingState
  {
    public ReceivingState(IMatchStateMachine sm, IMatchStatePresenter p) : base(sm, p)
    {
    }

    protected override void OnEnter()
    {
      base.OnEnter();
      SendWithFeedback(new GuestPreparingToReceiveCommand(), DisplayReceiving);
    }
  }
}
