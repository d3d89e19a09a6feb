/*
 * Creates ForehandSideSliceService instances on demand. Each Create call builds a new shot from
 * the difficulty or min/max range captured when the factory was constructed.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services
{
	public class ForehandSideSliceServiceFactory : ICpuServiceShotFactory
	{
		private readonly System.Func<ForehandSideSliceService> create;

		public ForehandSideSliceServiceFactory(float difficulty)
		{
			this.create = () => new ForehandSideSliceService(difficulty);
		}

		public ForehandSideSliceServiceFactory(float min, float max)
		{
			this.create = () => new ForehandSideSliceService(min, max);
		}

		public ICpuServiceShot Create()
		{
			return this.create();
		}
	}
}
