/*
 * Steers a struck ball with top spin over a few frames. Start stores delegates that read the
 * ball's velocity and position and write a new velocity. It shrinks power for nearer targets and
 * may boost horizontal speed once while lifting y until the net is cleared. It then subscribes
 * OnUpdate to the shared Update event. Each unpaused update past a z threshold replaces the
 * vertical velocity with one aimed down at the target, and the third such update stops the
 * spinner. HitTable stops the spin, speeds up horizontal motion, damps vertical motion and calls
 * onComplete.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Multiplayer.Match
{
	public class MultiplayerTopSpinner : ITopSpinner
	{
		private readonly bool addInitialPowerBoost;
		private readonly float initialPower;
		private readonly int targetEndMultiplier;

		private int count;
		private float divisor;
		private Func<Vector3> getPosition;
		private Func<Vector3> getVelocity;
		private Action onComplete;
		private bool paused;
		private float power;
		private float spinAtZ;
		private bool started;
		private Vector3 target;
		private Action<Vector3> updateVelocity;

		public MultiplayerTopSpinner(float power, int endMultiplier, bool addInitialPowerBoost)
		{
			initialPower = power;

			this.addInitialPowerBoost = addInitialPowerBoost;
			this.power = power.Floor(0).UnitScaleToRange(1f, 2f);
			// Negated, so the factory's -1 becomes 1; OnUpdate multiplies the ball's z by it, and
			// with 1 spin applies only once z exceeds spinAtZ.
			targetEndMultiplier = endMultiplier * -1;
		}

		public float Power => initialPower;

		public void Dispose()
		{
			started = false;
			Unsubscribe();
		}

		public void HitTable()
		{
			Stop();

			// If Start returned before storing delegates, getVelocity is null and the bounce
			// leaves velocity untouched.
			if (getVelocity == null)
				return;

			var currentVelocity = getVelocity.Invoke();

			var newVelocity = new Vector3(currentVelocity.x * 1.4f, currentVelocity.y * 0.72f, currentVelocity.z * 1.4f);

			updateVelocity(newVelocity);

			onComplete();
		}

		public void Pause()
		{
			if (started == false || paused)
				return;

			paused = true;
		}

		public void Resume()
		{
			if (started == false || paused == false)
				return;

			paused = false;
		}

		public void Start(Func<Vector3> getVelocity, Func<Vector3> getPosition, Vector3 target,
			Action<Vector3> updateVelocity, Action onComplete)
		{
			// Recomputed from initialPower on every Start, so distance scaling from an earlier run
			// never compounds.
			power = initialPower.Floor(0).UnitScaleToRange(1f, 2f);

			if (power.RoughlyEquals(1f, 5))
				return;

			if (started)
				return;

			started = true;
			this.getVelocity = getVelocity;
			this.getPosition = getPosition;
			this.target = target;
			this.updateVelocity = updateVelocity;
			this.onComplete = onComplete;

			// Scales only the part of power above 1 by target distance; a distScale of 0 makes
			// power exactly 1, which the next check treats as no spin.
			var distScale = (target.z.Abs() - 2f).Floor(0) / 2.496f;
			power = 1f + (power - 1) * distScale;

			if (power.RoughlyEquals(1f, 5))
				return;

			if (addInitialPowerBoost)
				AddInitialPowerBoost(getVelocity, updateVelocity);

			count = 0;
			spinAtZ = 0.02f;
			divisor = 1.5f;

			Subscribe();
		}

		public void Stop()
		{
			if (started == false)
				return;

			started = false;
			Unsubscribe();
		}

		private static Vector3 AdjustVelocityToClearTheNet(Vector3 target, Vector3 ballPos, Vector3 velocity)
		{
			var initialVelY = velocity.y;

			// Raises y by 0.05 per try for at most 100 tries, so at most 5 is added; the last
			// velocity is returned even if the net is still not cleared.
			for (var i = 0; i < 100; i++)
			{
				var horizontalDist = NetClearanceAdjuster.GetHorizontalDistanceFromTargetToNet(ballPos, target);

				if (NetClearanceAdjuster.WillBallClearTheNet(ballPos, velocity, horizontalDist))
					break;

				velocity = velocity.SetY(p => p + 0.05f);
			}

			return velocity;
		}

		private void AddInitialPowerBoost(Func<Vector3> getVelocity, Action<Vector3> updateVelocity)
		{
			//this line boosts the x/z velocity
			var newVelocity = getVelocity().SetX(x => x * power).SetZ(z => z * power);

			//while the line below adjusts the y
			var adjustVelocity = AdjustVelocityToClearTheNet(target, getPosition.Invoke(), newVelocity);

			updateVelocity(adjustVelocity);
		}

		private void OnUpdate()
		{
			if (started == false || paused)
				return;

			var ballPos = getPosition.Invoke();

			if (ballPos.z * targetEndMultiplier <= spinAtZ)
				return;

			var velocity = getVelocity.Invoke();

			var distAdv = (target.SetY(0) - ballPos.SetY(0)).magnitude;

			var currentXZVel = velocity.SetY(0).magnitude;
			currentXZVel = currentXZVel.Floor(0.0001f);

			var t = distAdv / currentXZVel;
			t = t.Floor(0.0001f);

			var targetDisp = (ballPos.y - target.y) / divisor;

			var gravity = Physics.gravity.magnitude;
			// Solves d = v·t + ½·g·t² for v. Worked example: targetDisp 0.3, t 0.2, g 9.81 gives
			// (0.3 − 0.196) / 0.2 ≈ 0.52, applied below as y = −0.52.
			var velocityY = (targetDisp - 0.5f * gravity * t.Sqr()) / t;

			spinAtZ = targetDisp;

			updateVelocity(velocity.SetY(-velocityY));

			// The first two adjustments aim at the height gap divided by 1.5; the second switches
			// divisor to 1, so the third aims at the full gap and then stops.
			if (++count == 2)
				divisor = 1f;
			else if (count == 3)
				Stop();
		}

		private void Subscribe()
		{
			Dalvitro.Unity.Context.Eventing.Update += OnUpdate;
		}

		private void Unsubscribe()
		{
			Dalvitro.Unity.Context.Eventing.Update -= OnUpdate;
		}
	}
}
