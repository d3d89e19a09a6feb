/*
 * Wraps construction of BackhandDownTheLineService in a delegate. This lets a single factory hand
 * out a new shot for each Create, built with either the fixed difficulty or the min/max range.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services
{
	public class BackhandDownTheLineServiceFactory : ICpuServiceShotFactory
	{
		private readonly System.Func<BackhandDownTheLineService> create;

		public BackhandDownTheLineServiceFactory(float difficulty)
		{
			this.create = () => new BackhandDownTheLineService(difficulty);
		}

		public BackhandDownTheLineServiceFactory(float min, float max)
		{
			this.create = () => new BackhandDownTheLineService(min, max);
		}

		public ICpuServiceShot Create()
		{
			return this.create();
		}
	}
}
