/*
 * Creates ForehandRandomStraightService instances on demand. Each Create call runs the captured
 * delegate, so every serve gets its own state, including its own random target.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services
{
	public class ForehandRandomStraightServiceFactory : ICpuServiceShotFactory
	{
		private readonly System.Func<ForehandRandomStraightService> create;

		public ForehandRandomStraightServiceFactory(float difficulty)
		{
			this.create = () => new ForehandRandomStraightService(difficulty);
		}

		public ForehandRandomStraightServiceFactory(float min, float max)
		{
			this.create = () => new ForehandRandomStraightService(min, max);
		}

		public ICpuServiceShot Create()
		{
			return this.create();
		}
	}
}
