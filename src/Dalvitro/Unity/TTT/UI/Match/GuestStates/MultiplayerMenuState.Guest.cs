/*
 * Guest form of the multiplayer menu state: after the base locks input, it shows the guest menu
 * for the session and disposes that menu screen on leaving.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.UI.Match.Interfaces;

namespace Dalvitro.Unity.TTT.UI.Match.GuestStates
{
  public class MultiplayerMenuState : CommonStates.MultiplayerMenuState
  {
    private readonly IGuestSession session;
    private IEventSelectGuest      menuScreen;

    public MultiplayerMenuState(IMatchStateMachine sm, IMatchStatePresenter p, IGuestSession session) : base(sm, p)
    {
      this.session = session;
    }

    protected override void OnEnter()
    {
      base.OnEnter();
      menuScreen = view.DisplayMultiplayerMenuGuest(session);
    }

    protected override void OnLeave()
    {
      menuScreen.DisposeIfNotNull();
    }
  }
}
