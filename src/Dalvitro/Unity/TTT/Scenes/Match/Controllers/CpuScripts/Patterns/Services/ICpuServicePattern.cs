/*
 * Return pattern that can also select a service shot from a service shot provider.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Services
{
	public interface ICpuServicePattern : ICpuReturnPattern
	{
		ICpuServiceShot GetServiceShot( ICpuServiceShotProvider shotProvider );
	}
}
