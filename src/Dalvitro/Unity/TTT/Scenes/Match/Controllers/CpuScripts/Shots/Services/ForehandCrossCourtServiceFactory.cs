/*
 * Wraps construction of ForehandCrossCourtService in a delegate. Each Create returns a new shot,
 * built from the fixed difficulty or the min/max pair passed to the factory.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services
{
	public class ForehandCrossCourtServiceFactory : ICpuServiceShotFactory
	{
		private readonly System.Func<ForehandCrossCourtService> create;

		public ForehandCrossCourtServiceFactory(float difficulty)
		{
			this.create = () => new ForehandCrossCourtService(difficulty);
		}

		public ForehandCrossCourtServiceFactory(float min, float max)
		{
			this.create = () => new ForehandCrossCourtService(min, max);
		}

		public ICpuServiceShot Create()
		{
			return this.create();
		}
	}
}
