/*
 * Strategy that loads resources into a parent instance and has an Update hook.
 */
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.Match.Views
{
	public interface IBoostMeterApplicationsStrategy
	{
		void LoadResources( IInstance parent );
		
		void Update();
	}
}
