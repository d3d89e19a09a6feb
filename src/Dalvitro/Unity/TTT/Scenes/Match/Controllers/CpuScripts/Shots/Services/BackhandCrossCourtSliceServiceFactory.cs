/*
 * Creates a new BackhandCrossCourtSliceService for each Create call. The fixed difficulty or the
 * min/max range is captured once at construction and reused for every shot.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services
{
	public class BackhandCrossCourtSliceServiceFactory : ICpuServiceShotFactory
	{
		private readonly System.Func<BackhandCrossCourtSliceService> create;

		public BackhandCrossCourtSliceServiceFactory(float difficulty)
		{
			this.create = () => new BackhandCrossCourtSliceService(difficulty);
		}

		public BackhandCrossCourtSliceServiceFactory(float min, float max)
		{
			this.create = () => new BackhandCrossCourtSliceService(min, max);
		}

		public ICpuServiceShot Create()
		{
			return this.create();
		}
	}
}
