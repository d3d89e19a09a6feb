using Dalvitro.Unity.Design;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns {
	/// <summary>

	/// Create setup drives to move a player back and move them into the next ball

	/// </summary>
	[PublicAPI]
	public class CrossCourtDriveSetupReturnFactory : ICpuReturnShotFactory {

		private readonly float power;

		public CrossCourtDriveSetupReturnFactory(float power) {
			this.power = power;
		}

		public ICpuReturnShot Create() => new CrossCourtDriveSetupReturn( power );
	}
}
