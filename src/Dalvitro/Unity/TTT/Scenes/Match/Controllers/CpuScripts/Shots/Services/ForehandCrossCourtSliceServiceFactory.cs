/*
 * Keeps a constructor call in a delegate so each Create returns a new service. With the min and
 * max form, each service draws its own difficulty.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services {

	public class ForehandCrossCourtSliceServiceFactory : ICpuServiceShotFactory {

		private readonly Func<ForehandCrossCourtSliceService> create;


		public ForehandCrossCourtSliceServiceFactory(float difficulty) {
			create = () => new ForehandCrossCourtSliceService(difficulty);
		}

		public ForehandCrossCourtSliceServiceFactory(float min, float max) {
			create = () => new ForehandCrossCourtSliceService( min, max );
		}

		public ICpuServiceShot Create() => create();

	}

}
