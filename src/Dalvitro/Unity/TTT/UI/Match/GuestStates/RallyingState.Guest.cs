/*
 * Guest rally state that adds its own broadcasts: LetServe is broadcast before the shared
 * handling, and PointComplete and ReplayPoint are broadcast after it.
 */
using Dalvitro.Unity.TTT.Multiplayer.BroadcastEvents;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.UI.Match.Interfaces;

namespace Dalvitro.Unity.TTT.UI.Match.GuestStates
{
  public class RallyingState : CommonStates.RallyingState
  {
    public RallyingState(IMatchStateMachine sm, IMatchStatePresenter p) : base(sm, p)
    {
    }

    public override void LetServe()
    {
      Broadcast(new LetServe());
      base.LetServe();
    }

    public override void PointComplete()
    {
      base.PointComplete();
      Broadcast(new Scenes.Match.Controllers.MatchBroadcastEvents.PointComplete());
    }

    public override void ReplayPoint()
    {
      base.ReplayPoint();
      Broadcast(new ReplayPoint());
    }
  }
}
