/*
 * Creates ForehandVariedService instances on demand. It keeps the constructor arguments in a
 * delegate so each Create call returns a new, separate shot.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services
{
	public class ForehandVariedServiceFactory : ICpuServiceShotFactory
	{
		private readonly System.Func<ForehandVariedService> create;

		public ForehandVariedServiceFactory(float difficulty)
		{
			this.create = () => new ForehandVariedService(difficulty);
		}

		public ForehandVariedServiceFactory(float min, float max)
		{
			this.create = () => new ForehandVariedService(min, max);
		}
		
		public ICpuServiceShot Create()
		{
			return this.create();
		}
	}
}
