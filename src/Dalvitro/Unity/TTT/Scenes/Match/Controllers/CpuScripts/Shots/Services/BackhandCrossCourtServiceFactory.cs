/*
 * Creates BackhandCrossCourtService instances on demand. It captures either a fixed difficulty or
 * a min/max pair in a delegate, so each Create builds a new shot from the same arguments.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services
{
	public class BackhandCrossCourtServiceFactory : ICpuServiceShotFactory
	{
		private readonly System.Func<BackhandCrossCourtService> create;

		public BackhandCrossCourtServiceFactory(float difficulty)
		{
			this.create = () => new BackhandCrossCourtService(difficulty);
		}

		public BackhandCrossCourtServiceFactory(float min, float max)
		{
			this.create = () => new BackhandCrossCourtService(min, max);
		}

		public ICpuServiceShot Create()
		{
			return this.create();
		}
	}
}
