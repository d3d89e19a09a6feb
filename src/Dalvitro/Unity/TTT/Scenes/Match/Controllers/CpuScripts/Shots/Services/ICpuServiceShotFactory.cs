/*
 * Parameterless factory returning a CPU service shot from Create.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services
{
	public interface ICpuServiceShotFactory
	{
		ICpuServiceShot Create();
	}
}
