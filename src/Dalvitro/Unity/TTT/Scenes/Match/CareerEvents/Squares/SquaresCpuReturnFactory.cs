/*
 * Creates CPU returns for Squares. The factory stores power and top-spin power and builds a new
 * return on each call. Each return flies at power mapped into 12–24 and aims at a random x in
 * 0.8–1.8 and a random depth of 3–4.296, signed against the scenario's EndMultiplier.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Squares
{
	public class SquaresCpuReturnFactory : ICpuReturnShotFactory
	{
		readonly float power;
		readonly float topSpinPower;

		public SquaresCpuReturnFactory(float power, float topSpinPower)
		{
			this.power = power;
			this.topSpinPower = topSpinPower;
		}

		public ICpuReturnShot Create() => new SquaresCpuReturn(power, topSpinPower);
	}

	public class SquaresCpuReturn : CpuReturnShotBase
	{
		const float height = 2.498f;
		const float minX = 0.8f;
		const float maxX = 1.8f;
		const float minZ = 3f;
		const float maxZ = 4.296f;

		public SquaresCpuReturn(float power, float topSpinPower)
			: base("Squares", power, Sides.Any, false, topSpinPower) { }

		protected override float GetRandomX() => UnityEngine.Random.Range(minX, maxX);

		protected override float OnGetSpeed(Scenario scenario) => power.UnitScaleToRange(12, 24);

		protected override Vector3 OnGetTargetPosition(Scenario scenario) =>
			new Vector3(GetRandomX(), height, GetRandomZ(scenario));

		/// <summary>
		/// Example: a draw of 3.5 with EndMultiplier 1 gives z = -3.5; with EndMultiplier -1 it
		/// gives 3.5.
		/// </summary>
		static float GetRandomZ(Scenario scenario) => UnityEngine.Random.Range(minZ, maxZ) * -scenario.EndMultiplier;
	}
}
