/*
 * Moves a CPU bat toward a target point each update. OnEnable turns the player's per-axis
 * acceleration and speed attributes into limits and builds one displacement calculator per axis.
 * OnUpdate does nothing while paused, while no live enabled ball is set, or when the movement
 * strategy declines; otherwise the strategy computes a target from bat, ball and collider data.
 * ExecuteMove then adds each calculator's limited step to the bat position. SetBall and
 * MovementStrategy must be set before a live ball arrives, or the update throws.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts
{
	using System;
	using BatPositionStrategies;
	using Dalvitro.Unity.Extensions;
	using Models;
	using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
	using UnityEngine;
	using Dalvitro.Unity.TTT.Models;
	using IInstance = Dalvitro.Unity.Widgets.IInstance;

	public class CpuBatPositioner : CpuScript
	{
		private readonly ICpuPlayerAttributes attributes;
		private readonly ColliderData colliderData;
		/// <summary>
		/// Forwarded into the target calculation and multiplied with the bat's Z when scaling
		/// acceleration.
		/// </summary>
		private readonly int endMultiplier;
		private IBall ball;
		private float maxSpeed;
		private XDisplacementCalculator xDisplacementCalculator;
		private YDisplacementCalculator yDisplacementCalculator;
		private ZDisplacementCalculator zDisplacementCalculator;

		public CpuBatPositioner(ICpuPlayerAttributes attributes, ColliderData colliderData, int endMultiplier)
		{
			this.attributes = attributes;
			this.colliderData = colliderData;
			this.endMultiplier = endMultiplier;
		}

		public IBatMovementStrategy MovementStrategy { get; set; }

		public void SetBall(IBall ball)
		{
			this.ball = ball;
		}

		protected override void OnEnable()
		{
			base.OnEnable();

			// Limits are rebuilt on every enable, so attribute changes take effect the next time
			// the script is enabled.
			var maxXAcceleration = attributes.Acceleration.x.UnitScaleToRange(30f, 150f);
			var maxYAcceleration = attributes.Acceleration.y.UnitScaleToRange(60f, 180f);
			var maxZAcceleration = attributes.Acceleration.z.UnitScaleToRange(30f, 180f);
			maxSpeed = attributes.Speed.UnitScaleToRange(70f, 250f);
			xDisplacementCalculator = new XDisplacementCalculator(maxXAcceleration, maxSpeed);
			yDisplacementCalculator = new YDisplacementCalculator(maxYAcceleration, maxSpeed);
			zDisplacementCalculator = new ZDisplacementCalculator(maxZAcceleration, maxSpeed);
		}

		protected override void OnUpdate(ICpuBat bat)
		{
			if (paused)
				return;

			if (ball == null || !ball.StillExists || !ball.Enabled)
				return;

			// Checked only after the ball guards, so a missing strategy throws only once a live,
			// enabled ball is present.
			if (MovementStrategy == null)
				throw new InvalidOperationException(
					"We need a movement strategy in order to know where to move to.");

			if (!MovementStrategy.Allow(ball, bat))
				return;

			var batPosition = bat.Position;
			var ballPosition = ball.Position;

			// A ball with no launch velocity or strike position yet is passed as the zero vector
			// rather than null.
			var closeProximityParams =
				new CalculateTargetBatPositionParams(
					batPosition,
					ballPosition,
					ball.LaunchVelocity ?? Vector3.zero,
					ball.Rigidbody.Velocity,
					ball.StrikePosition ?? Vector3.zero,
					ball.ActualTargetPosition,
					colliderData,
					endMultiplier);

			var targetPosition = MovementStrategy.CalculateTargetBatPosition(closeProximityParams);

			ExecuteMove(bat, targetPosition);
		}

		/// <summary>
		/// Each axis step comes from its own calculator, given the remaining distance on that axis,
		/// that axis' share of the unit direction and a shared coefficient that scales by the bat's
		/// depth.
		/// </summary>
		private void ExecuteMove(IInstance bat, Vector3 target)
		{
			// Calculate how much we can move in X and Z axes proportional to the amount our
			// target shifts in those axes.
			var moveVector = target - bat.Position;
			var moveNormal = moveVector.normalized;

			var maxZ = 4.5f;
			// With bat Z 2.25 and endMultiplier 1, the ratio is 2.25 / 4.5 = 0.5 and its square
			// 0.25, which lies inside the 0.1 to 1 bounds; the 0.1 floor keeps some acceleration
			// when the bat sits near Z 0.
			var accelerationCoefficient = 
				((bat.Z * endMultiplier).Collar(0f, maxZ) / maxZ).Pow(2f)
				.Collar(0.1f, 1f);

			bat.Position += new Vector3(
				xDisplacementCalculator.CalculateFor(moveVector.x, moveNormal.x, accelerationCoefficient),
				yDisplacementCalculator.CalculateFor(moveVector.y, moveNormal.y, accelerationCoefficient),
				zDisplacementCalculator.CalculateFor(moveVector.z, moveNormal.z, accelerationCoefficient));
		}
	}
}
