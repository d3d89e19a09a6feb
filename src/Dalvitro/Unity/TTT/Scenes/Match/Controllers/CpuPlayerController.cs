/*
 * Drives the computer-controlled player's bat during a match. The constructor builds the bat and
 * adds four scripts to the bat's script dispatcher: a return hitter, a bat positioner, a bat
 * rotator and a service hitter. All four start disabled, and the constructor subscribes private
 * handlers to each cue of a CpuBehaviourProxy. Incoming player events go first to that proxy,
 * which raises the cues; the handlers then enable, disable or retarget the scripts and tween the
 * bat. When either hitter strikes, OnBallHit feeds BallIsHit back through Handle, plays the
 * follow-through and then sends the bat toward the expected return.
 */
using System;
using UnityEngine;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Cpu;
using Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours;
using Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Events;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.BatPositionStrategies;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
	public class CpuPlayerController : IPlayerController
	{
		private readonly CpuBallTosser ballTosser;
		private readonly ICpuBat bat;
		private readonly CpuBatPositioner batPositioner;
		private readonly CpuBatRotator batRotator;
		private readonly Vector3 batsDefaultPosition;
		private readonly CpuBehaviourProxy behaviour;
		/// <summary>
		/// Read once from MatchData and passed to every script and position helper; it scales z,
		/// e.g. an endMultiplier of -1 puts the default bat at z = -5.5.
		/// </summary>
		private readonly int endMultiplier;
		private readonly ICpuPlayer player;
		private readonly CpuReturnHitter returnHitter;
		private readonly ICpuBatScriptDispatcher scriptDispatcher;
		private readonly CpuServiceHitter serviceHitter;
		private readonly TimerGroup timer;

		/// <summary>
		/// Starting with no-op delegates lets ballHit and preBallHit be invoked without a null
		/// check even when nothing has subscribed.
		/// </summary>
		private Action<IBall> ballHit = _ => {};
		private Action preBallHit = () => {};

		/// <summary>
		/// Set to returnHitter or serviceHitter by the cue handlers; FollowThroughOnTheShot reads
		/// its LastShot, so it must be set before any hit is reported.
		/// </summary>
		private ICpuBallHitter currentHitter;

		public CpuPlayerController(ICpuPlayer player, ColliderData colliderData)
		{
			this.player = player;
			timer = new TimerGroup();

			endMultiplier = player.MatchData.EndMultiplier;

			batsDefaultPosition = new Vector3(0, 3.5f, 5.5f * endMultiplier);
			var playerAttributes = player.Character.Attributes;
			bat = new CpuBat(player.BatIndex, batsDefaultPosition, playerAttributes.RearRange, player.LongName, endMultiplier);
			bat.Enable();

			behaviour = new CpuBehaviourProxy();
			behaviour.AvoidTheBall += AvoidTheBall;
			behaviour.DontLeanOverTheTable += DontLeanOverTheTable;
			behaviour.FollowTheBall += FollowTheBall;
			behaviour.HitTheBallWhenYouAreCloseEnough += HitTheBallWhenYouAreCloseEnough;
			behaviour.IgnoreAnyBallMovements += IgnoreAnyBallMovements;
			behaviour.JiggleAroundToShowThatYouAreReady += JiggleAroundToShowThatYouAreReady;
			behaviour.PositionYourselfToHit += PositionYourselfToHit;
			behaviour.RunToYourServingPosition += RunToYourServingPosition;
			behaviour.SelectAServiceShot += SelectAServiceShot;
			behaviour.ServeTheBall += ServeTheBall;
			behaviour.WalkToYourWaitingPosition += WalkToYourWaitingPosition;

			ballTosser = new CpuBallTosser();

			// The dispatcher is a component added to the bat, so the bat must exist first, and
			// Configure hands it the bat before any script is added.
			scriptDispatcher = bat.AddComponent<CpuBatScriptDispatcher>();
			scriptDispatcher.Configure(bat);
            scriptDispatcher.Scripts.Add(returnHitter = new CpuReturnHitter(endMultiplier, player.Character));
            scriptDispatcher.Scripts.Add(batPositioner = new CpuBatPositioner(playerAttributes, colliderData, endMultiplier));
            scriptDispatcher.Scripts.Add(batRotator = new CpuBatRotator());
            scriptDispatcher.Scripts.Add(serviceHitter = new CpuServiceHitter(endMultiplier, player.Character));
            // Scripts stay off until a behaviour cue handler enables them.
            scriptDispatcher.DisableAllScripts();

			returnHitter.BallHit += OnBallHit;
			// The lambda reads the preBallHit field at call time, so handlers added to PreBallHit
			// after construction are still invoked; passing the field directly would capture only
			// the no-op delegate held here.
			returnHitter.PreBallHit += () => { preBallHit(); };

			serviceHitter.BallHit += OnBallHit;
			serviceHitter.PreBallHit += () => { preBallHit(); };
		}

		public event Action<IBall> BallHit
		{
			add { ballHit += value; }
			remove { ballHit -= value; }
		}

		public event Action PreBallHit
		{
			add { preBallHit += value; }
			remove { preBallHit -= value; }
		}

		public IBat Bat
		{
			get { return bat; }
		}

		public IPlayer Player
		{
			get { return player; }
		}

		/// <summary>
		/// The dispatcher and its scripts were added to the bat as a component, so only the timer
		/// group and the bat are disposed here.
		/// </summary>
		public void Dispose()
		{
			timer.DisposeIfNotNull();
			bat.DisposeIfNotNull();
		}

		/// <summary>
		/// The proxy sees every event first; afterwards at most one of the three bookkeeping
		/// branches runs, each returning once matched.
		/// </summary>
		public void Handle(IPlayerEvent @event)
		{
			behaviour.HandleEvent(@event);

			if (@event is OpponentHitsTheBall)
			{
				OnOpponentHitsTheBall();
				return;
			}

			if (@event is UmpireSaysPointComplete)
			{
				OnPointComplete();
				return;
			}
			if (@event is UmpireSaysGameComplete)
			{
				OnGameComplete();
				return;
			}
		}

		public void HideBat()
		{
			bat.Disable();
		}

		/// <summary>
		/// Pause and Resume act on the same four things in the same order: bat animation, timers,
		/// dispatcher and character.
		/// </summary>
		public void Pause()
		{
			bat.PauseAnimation();
			timer.PauseAll();
			scriptDispatcher.Pause();
			player.Character.Pause();
		}

		/// <summary>
		/// Puts the bat back at the constructor's default position with zero rotation.
		/// </summary>
		public void Reset()
		{
			bat.Position = batsDefaultPosition;
			bat.Rotation = Vector3.zero.ToQuaternion();
		}

		public void Resume()
		{
			bat.ResumeAnimation();
			timer.ResumeAll();
			scriptDispatcher.Resume();
			player.Character.Resume();
		}

		public void ResumeVisual()
		{
			ShowBat();
		}

		/// <summary>
		/// The same ball goes to both hitters, the tosser, the positioner and the bat.
		/// </summary>
		public void SetBall(IBall ball)
		{
			returnHitter.SetBall(ball);
			serviceHitter.SetBall(ball);
			ballTosser.SetBall(ball);
			batPositioner.SetBall(ball);
			bat.SetBall(ball);
		}

		public void ShowBat()
		{
			bat.Enable();
		}

		public void SwitchToRallyingMode()
		{
			behaviour.SwitchToRallying();
		}

		/// <summary>
		/// Both hitters report here. Routing BallIsHit through Handle updates the proxy before the
		/// follow-through starts and before outside ballHit subscribers are told.
		/// </summary>
		private void OnBallHit(IBall ball, Vector3 targetVector)
		{
			Handle(new BallIsHit());

			FollowThroughOnTheShot();

            ball.Sfx.HitByBat(ball.Position, ball.Rigidbody.Velocity);

			ballHit(ball);
		}

		private void OnGameComplete()
		{
			player.Character.Attributes.RecordGameComplete();
		}

		private void OnOpponentHitsTheBall()
		{
			player.Character.Attributes.RecordOpponentHitBall(bat.Position);
		}

		private void OnPointComplete()
		{
			player.Character.RecordPointComplete();
		}

		private void AvoidTheBall()
		{
			batRotator.Enable();
			batPositioner.MovementStrategy = new AvoidTheBall();
			batPositioner.Enable();
		}

		private void DontLeanOverTheTable()
		{
			batPositioner.MovementStrategy = new DontLeanOverTheTable();
		}

		private void FollowTheBall()
		{
			batRotator.Enable();
			// Latency is mapped by UnitScaleToRange onto the range 0.2 to 0 and passed to Enable.
			var latencyScaleFactor = player.Character.Attributes.Latency.UnitScaleToRange(0.2F, 0.0F);
			batPositioner.Enable(latencyScaleFactor);
		}

		private void FollowThroughOnTheShot()
		{
			// Both scripts stop before the follow-through of currentHitter's last shot is applied;
			// its completion callback retargets the positioner and re-enables both.
			batPositioner.Disable();
			batRotator.Disable();

			currentHitter.LastShot.GetFollowThrough().ApplyTo(bat, endMultiplier, () =>
			{
				RunToWhereYouThinkTheBallWillBeReturnedTo();
			});
		}

		private void HitTheBallWhenYouAreCloseEnough()
		{
			currentHitter = returnHitter;

			// Here the movement strategy comes from the player, whereas the other cues build one
			// in place.
			batPositioner.MovementStrategy = player.GetCloseEnoughToHitTheBallStrategyProvider();
			returnHitter.Enable();
		}

		private void IgnoreAnyBallMovements()
		{
			batPositioner.Disable();
		}

		private void JiggleAroundToShowThatYouAreReady()
		{
		}

		private void PositionYourselfToHit()
		{
			currentHitter = returnHitter;

			batPositioner.MovementStrategy = new PositionYourselfReadyToHit();
			returnHitter.Enable();
		}

		private void RunToYourServingPosition()
		{
			batRotator.Enable();
			// Uses the shot SelectNextShot last chose. Travel time is the distance divided by 6,
			// e.g. 3 units gives 0.5 s, and then goes through Floor(0.3F). When the tween
			// completes, PositionIsReached is fed back into the proxy.
			var servingPosition = serviceHitter.NextShot.GetStartingPosition(endMultiplier);
			var distanceFromTheStartingPosition = (bat.Position - servingPosition).magnitude;
			var numberOfSecondsToGetBackToTheServingPosition = (distanceFromTheStartingPosition / 6.0F).Floor(0.3F);
			bat.Enable();
			bat.MoveTo(null, iTween.EaseType.easeInOutQuad, null, null, null,
				numberOfSecondsToGetBackToTheServingPosition,
				servingPosition.x, servingPosition.y, servingPosition.z,
				null, iTween.LoopType.none,
				() => { Handle(new PositionIsReached()); });
		}


		private void RunToWhereYouThinkTheBallWillBeReturnedTo()
		{
			var character = player.Character;
			var attributes = character.Attributes;
			var runToTarget = character.WhereWillTheOpponentReturnTo(attributes.Complacency, endMultiplier);
			// Continuation is mapped onto the range 0.4 to 0 and used as the delay when the
			// positioner is enabled again.
			var strategyDelay = attributes.Continuation.UnitScaleToRange(0.4F, 0.0F);

			batPositioner.MovementStrategy = new GoTo(runToTarget);
			// Disabling first means Enable(strategyDelay) always starts from a disabled positioner
			// with the new GoTo target.
			batPositioner.Disable();
			batPositioner.Enable(strategyDelay);
			batRotator.Enable();
		}

		private void SelectAServiceShot()
		{
			serviceHitter.SelectNextShot();
		}

		private void ServeTheBall()
		{
			// With the return hitter off, only the service hitter is enabled to strike, and making
			// it currentHitter means the next follow-through uses the service shot.
			returnHitter.Disable();

			currentHitter = serviceHitter;
			var nextServiceShot = serviceHitter.NextShot;

			// The toss targets the ball position defined by the service shot already selected.
			ballTosser.Toss(nextServiceShot.GetBallPosition(endMultiplier));
			batPositioner.MovementStrategy = new ServeTheBall();
			batPositioner.Enable();
			batRotator.Enable();
			serviceHitter.Enable();
		}

		private void WalkToYourWaitingPosition()
		{
			// The bat moves linearly to the character's waiting position over 0.3 s while a
			// rotation tween of the same length runs.
			bat.MoveTo(null, iTween.EaseType.linear, null, null, player.Character.GetWaitingPosition(endMultiplier), 0.3F);
			bat.RotateTo(null, iTween.EaseType.linear, null, iTween.LoopType.none, 0.3F, null, null, null, 0F);
		}
	}
}
