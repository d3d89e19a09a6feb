/*
 * Drives a human player's bat from match behaviour events. The constructor creates a
 * HumanMatchBehaviourProxy and binds each of its events to one step: following the ball,
 * preparing, serving or completing a serve, stopping the hitter, or choosing the return, basic
 * service or tossed service shot. Player events given to Handle reach the proxy through OnHandle,
 * so the proxy decides which of these steps run and in what order. Pausing resets the proxy.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human.Shots;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours;
using Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Human;
using Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Events;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts;

namespace Dalvitro.Unity.TTT.Multiplayer.Match
{
  public class HostHumanPlayerController : HumanPlayerControllerBase
  {
    /// <summary>
    /// Owned by this controller. It receives every player event that OnHandle forwards and raises
    /// the handlers bound in the constructor.
    /// </summary>
    private readonly HumanMatchBehaviourProxy behaviour;

    public HostHumanPlayerController(HumanPlayer player, IBoostProvider boostProvider, byte batId, ushort skinId, HumanShotAndSpinnerProvider shotAndSpinnerProvider, bool allowTossedServes = true)
      : base(player, boostProvider, batId, skinId, shotAndSpinnerProvider, allowTossedServes)
    {
      this.behaviour = new HumanMatchBehaviourProxy();
      this.behaviour.CompleteYourServiceSteps += new BehaviourEventHandler(this.CompleteServiceSteps);
      this.behaviour.DontHitTheBallAnymore += new BehaviourEventHandler(this.DontHitTheBallAnymore);
      this.behaviour.FollowTheBall += new BehaviourEventHandler(this.FollowTheBall);
      this.behaviour.PrepareToServeTheBall += new BehaviourEventHandler(this.PrepareToServeTheBall);
      this.behaviour.ServeTheBall += new BehaviourEventHandler(this.ServeTheBall);
      this.behaviour.StopFollowingTheBall += new BehaviourEventHandler(this.StopFollowingTheBall);
      this.behaviour.UseTheReturnShot += new BehaviourEventHandler(this.UseTheReturnShot);
      this.behaviour.UseTheBasicServiceShot += new BehaviourEventHandler(this.UseTheBasicServiceShot);
      this.behaviour.UseTheTossedServiceShot += new BehaviourEventHandler(this.UseTheTossedServiceShot);
    }

    private void DontHitTheBallAnymore()
    {
      this.ballHitter.Stop();
    }

    /// <summary>
    /// Unlike the tossed service shot, this sets no spin: a NullBallSpinner replaces whatever
    /// spinner the hitter held. The hitter is started before the shot is swapped in.
    /// </summary>
    private void UseTheBasicServiceShot()
    {
      this.ballHitter.Start();
      this.ballHitter.Spinner = new NullBallSpinner();
      this.ballHitter.Shot = new BasicServiceShot();
    }

    protected override void OnHandle(IPlayerEvent @event)
    {
      this.behaviour.Handle(@event);
    }

    /// <summary>
    /// Runs last in the base Pause, after input, trackers, the ball server and bat visibility have
    /// been dealt with.
    /// </summary>
    protected override void OnPause()
    {
      this.behaviour.Reset();
    }
  }
}
