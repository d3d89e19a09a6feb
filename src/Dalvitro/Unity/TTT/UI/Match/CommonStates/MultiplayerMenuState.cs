using Dalvitro.Unity.TTT.UI.Match.Interfaces;

namespace Dalvitro.Unity.TTT.UI.Match.CommonStates
{
  public abstract class MultiplayerMenuState : MatchState
  {
    /// <summary>
    /// Base for the rematch or exit menu shown after a match.
    /// </summary>
    protected MultiplayerMenuState(IMatchStateMachine sm, IMatchStatePresenter p) : base(sm, p)
    {
    }

    // Network-triggered events ---------------------------------------------------------------------------------------

    public override void ConnectionFailed()
    {
      // do nothing because we've successfully transitioned away from the match 
    }

    protected override void OnEnter()
    {
      // Input is disabled; the menu screen is shown by the derived class.
      DisableInput();
    }

    protected override void OnLeave()
    {
    }
  }
}
