/*
 * Stores power and builds a new TramlinesReturn with it on each Create call.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns {
	public class TramlinesReturnFactory : ICpuReturnShotFactory {

		private readonly float power;

		public TramlinesReturnFactory(float power) {
			this.power = power;
		}

		public ICpuReturnShot Create() => new TramlinesReturn(power);
	}
}
