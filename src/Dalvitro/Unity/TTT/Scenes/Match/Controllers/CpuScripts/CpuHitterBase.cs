namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts
{
	using System;
	using Models;
	using Dalvitro.Unity.TTT.BroadcastEvents;
	using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots;
	using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
	using Lanrimex.Core.Diagnostics;
	using UnityEngine;
	using Dalvitro.Unity.Extensions;

	/// <summary>
	/// Base for the CPU scripts that strike the ball. Subclasses decide when to hit and which shot
	/// to play, then call MakeTheShot.
	/// </summary>
	public abstract class CpuHitterBase : CpuScript, ICpuBallHitter
	{
		/// <summary>
		/// Both handlers start as no-op lambdas, so they can be invoked without a null check even
		/// when nobody has subscribed.
		/// </summary>
		private Action<IBall, Vector3> ballHit = (a, b) => { };
		private Action preBallHit = () => { };
		protected readonly int endMultiplier;
		private readonly ICpuPlayerAttributes playerAttributes;
		protected IBall ball;

		protected CpuHitterBase(int endMultiplier, ICpuPlayerAttributes playerAttributes)
		{
			this.endMultiplier = endMultiplier;
			this.playerAttributes = playerAttributes;
		}

		public event Action<IBall, Vector3> BallHit
		{
			add { ballHit += value; }
			remove { ballHit -= value; }
		}

		public event Action PreBallHit
		{
			add { preBallHit += value; }
			remove { preBallHit -= value; }
		}

		public ICpuShot LastShot { get; private set; }

		public void SetBall(IBall ball)
		{
			this.ball = ball;
		}

		/// <summary>
		/// Step order matters here. The shot's velocity is computed from the ball's current
		/// position before anything on the ball changes. Forces are reset before the new velocity
		/// and spin are applied, so that old spin does not add to the new shot.
		/// </summary>
		protected void MakeTheShot(ICpuBat bat, ICpuShot shot, Scenario scenario)
		{
			// Notify of impending hit.
			preBallHit();

			LastShot = shot;

			var velocityVector = shot.GetVelocityVector(
				ball.Position, 
				endMultiplier,
				playerAttributes,
				scenario);

			// GetVelocityVector is expected to set TargetPosition. Without it the ball target and
			// the BallHit notification below would have no value.
			if (!shot.TargetPosition.HasValue)
			{
				throw new InvalidOperationException(
					"The ball must have a target position when we have calculated its velocity vector. ({0})".Fill(
						LastShot.GetType().GetNameAvodingObfuscationWarning()));
			}

			// Cleared so that a boost from an earlier shot does not carry over to this one.
			ball.BoostApplied = false;

			// Set the ball's launch velocity.
			ball.LaunchVelocity = velocityVector;

			// Set the ball's strike position.
			ball.StrikePosition = ball.Position;

			// Set the ball's target position.
			ball.TargetPosition = LastShot.TargetPosition;
			
			M.Log4(this).Debug(
				"Ball: {0}   Bat: {1}   TP: {2}   VV: {3}   PVV: {4}   End: {5}  ({6})",
				ball.Position.PrettyPrint(),
				bat.Position.PrettyPrint(),
				shot.TargetPosition.Value.PrettyPrint(),
				velocityVector.PrettyPrint(),
				ball.GameObject.GetComponent<Rigidbody>().velocity.PrettyPrint(),
				endMultiplier,
				LastShot.GetType().GetNameAvodingObfuscationWarning());

			// Zero spin velocity as any existing spin will have been programmed into
			// the calculation for the new target position.
			ball.ResetForces();

			// Set the ball's rigidbody's velocity.
			ball.Rigidbody.Velocity = velocityVector;

			// Add spin from the shot if the shot is spinnable.
			AddSpinIfShotIsSpinnable(shot, scenario);

			// Reduce bounce on one-off basis if we wish to emulate rotational top spin.
			ball.SetOneTimeTableBounciness(shot.BallBounce);

			// Notify.
			ballHit(ball, shot.TargetPosition.Value);

			Context.Eventing.BroadcastEvent(new CpuHitTheBall(shot));
		}

		private void AddSpinIfShotIsSpinnable(ICpuShot shot, Scenario scenario)
		{
			if (!shot.TargetPosition.HasValue)
				return;

			// Both spinners are always set, replacing any spinner left on the ball by the previous
			// shot.
			var spinner = shot.GetSpin(scenario, shot.TargetPosition.Value);
			var topSpinner = shot.GetTopSpin(endMultiplier);
			ball.SetSpinner(spinner);
			ball.SetTopSpinner(topSpinner);
		}
	}
}
