/*
 * On entry, after the base resets the joiner, the guest sends a preparing-to-serve command and
 * shows the serve screen from that send's feedback callback.
 */
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
using Dalvitro.Unity.TTT.UI.Match.Interfaces;

namespace Dalvitro.Unity.TTT.UI.Match.GuestStates
{
  public class ServingState : CommonStates.ServingState
  {
    public ServingState(IMatchStateMachine sm, IMatchStatePresenter p) : base(sm, p)
    {
    }

    protected override void OnEnter()
    {
      base.OnEnter();
      SendWithFeedback(new GuestPreparingToServeCommand(), DisplayServe);
    }
  }
}
