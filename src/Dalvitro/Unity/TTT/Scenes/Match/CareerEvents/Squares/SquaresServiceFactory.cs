/*
 * Produces serves for Squares. The factory picks one of five fixed serves at random, each giving a
 * target x, a target z and a starting x. A serve starts from the bat's usual starting position
 * with its x replaced by startX, mirrored by the end. Its velocity is computed toward the target,
 * passing a time of 0.2.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Science;
using static Dalvitro.Unity.TTT.Models.SetData.Cpu;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.ShotFollowThroughs;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Squares
{
	public class SquaresServiceFactory : ICpuServiceShotFactory
	{
		static SquaresService CreateServeA() => new SquaresService("A", -1.5f, 2.924f, 2.5f);
		static SquaresService CreateServeB() => new SquaresService("B", -1.8f, 2.7f, 2.9f);
		static SquaresService CreateServeC() => new SquaresService("C", -1.2f, 2.7f, 2.1f);
		static SquaresService CreateServeD() => new SquaresService("D", -1.1f, 2.65f, 1.8f);
		static SquaresService CreateServeE() => new SquaresService("E", -1F, 2.8f, 1.6f);

		public ICpuServiceShot Create()
		{
			// The integer overload of Range excludes 5, so the result is 0 to 4 with equal chance,
			// and 4 falls to the default case.
			switch (UnityEngine.Random.Range(0, 5))
			{
				case 0:
					return CreateServeA();
				case 1:
					return CreateServeB();
				case 2:
					return CreateServeC();
				case 3:
					return CreateServeD();
				default:
					return CreateServeE();
			}
		}
	}

	public class SquaresService : CpuServiceShotBase
	{
		readonly float startX;
		readonly float x;
		readonly float z;

		public SquaresService(string suffix, float x, float z, float startX)
			: base($"Squares Serve {suffix}")
		{
			this.x = x;
			this.z = z;
			this.startX = startX;
		}

		public override Vector3 GetStartingPosition(int endMultiplier) =>
			Bat.GetStartingPosition(endMultiplier)
			   .SetX(startX * -endMultiplier);

		public override Vector3 GetVelocityVector(Vector3 ball, int endMultiplier,
		                                          ICpuPlayerAttributes playerAttributes, Scenario scenario)
		{
			// Only z is mirrored by endMultiplier; the target x stays the same whichever end
			// serves.
			TargetPosition = new Vector3(x, 2.498f, z * endMultiplier);
			VelocityVector = MotionCalculator.CalculateVelocityForTimeToTarget(ball, TargetPosition.Value, 0.2f);
			return VelocityVector.Value;
		}

		/// <summary>
		/// The follow-through is given the VelocityVector held when it is created, so
		/// GetVelocityVector must run first for it to carry this serve's velocity.
		/// </summary>
		protected override IShotFollowThrough OnGetFollowThrough() => new SimpleServiceFollowThrough(VelocityVector);
	}
}
