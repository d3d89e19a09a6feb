
/*
 * Passes the overshoot flag, false unless set, to a new LongLobReturn on each Create call.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns {
	public class LongLobReturnFactory : ICpuReturnShotFactory {

		private readonly bool overshoot;

		public LongLobReturnFactory(bool overshoot = false) {
			this.overshoot = overshoot;
		}

		public ICpuReturnShot Create() => new LongLobReturn(overshoot);
	}
}
