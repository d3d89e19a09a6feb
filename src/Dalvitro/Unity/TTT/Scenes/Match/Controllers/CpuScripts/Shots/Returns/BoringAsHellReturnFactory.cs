/*
 * Supplies a fixed, spinless return for tests. Every Create gives a BoringAsHellReturn with power
 * 0.5 that aims at x 0 and depth 2.5 and keeps the base class speed. The Obsolete attributes make
 * any use of either class raise a compiler warning.
 */
using System;
using Dalvitro.Unity.Design;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns {
	[PublicAPI]
	[Obsolete(
		"This should only be used for test purposes so that real shots can be clearly differentiated from this boring one."
	)]
	public class BoringAsHellReturnFactory : ICpuReturnShotFactory {
		public ICpuReturnShot Create() {
			return new BoringAsHellReturn();
		}
	}

	[Obsolete(
		"This should only be used for test purposes so that real shots can be clearly differentiated from this boring one."
	)]
	public class BoringAsHellReturn : CpuReturnShotBase {
		public BoringAsHellReturn() : base("Boring As Hell", 0.5f) { }

		/// <summary>
		/// Returns a NullBallSpinner object rather than null.
		/// </summary>
		protected override IBallSpinner OnGetSpin(Scenario scenario, Vector3 targetPos) {
			return new NullBallSpinner();
		}

		protected override Vector3 OnGetTargetPosition(Scenario scenario) {
			return new Vector3(0, 2.498f, 2.5f * -scenario.EndMultiplier);
		}
	}
}
