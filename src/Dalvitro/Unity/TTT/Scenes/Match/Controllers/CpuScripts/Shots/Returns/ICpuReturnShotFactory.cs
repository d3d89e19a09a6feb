/*
 * Parameterless factory returning a CPU return shot from Create.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns
{
	public interface ICpuReturnShotFactory
	{
		ICpuReturnShot Create();
	}
}
