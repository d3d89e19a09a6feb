/*
 * Supplies the CPU service shot to use through a single parameterless call.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services
{
	public interface ICpuServiceShotProvider
	{
		ICpuServiceShot GetServiceShot();
	}
}
