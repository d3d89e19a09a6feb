/*
 * Guest state that shows the lost connection message and then ignores every later event.
 */
namespace Dalvitro.Unity.TTT.UI.Multiplayer.EventSelectMenu.GuestStates
{
  public class NetworkFailedState : GuestBaseState
  {
    public NetworkFailedState(EventSelectGuestContext context) : base(context)
    {
    }

    public override void Enter() => View.LostConnection();
  }
}
