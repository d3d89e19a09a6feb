/*
 * Builds a new BasicServeAttackReturn on each Create call from fixed settings. A fresh instance
 * matters because that shot rewrites its power range and spin while it aims.
 */
using Dalvitro.Unity.Extensions;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns {
	public class BasicServeAttackReturnFactory : ICpuReturnShotFactory {

		private readonly float  power;
		private readonly float? topSpinPower;

		public BasicServeAttackReturnFactory( float power, float? topSpinPower = null ) {
			this.power = power;
			// A null topSpinPower becomes 0 before scaling, so the shot always gets a value.
			this.topSpinPower = topSpinPower.GetValueOrDefault( 0f ).UnitScaleToRange( 0f, 0.5f );
		}


		public ICpuReturnShot Create() => new BasicServeAttackReturn(power, topSpinPower);

	}
}
