/*
 * Hands out CPU return shots by kind: defensive, killer, offensive or a general return shot.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns
{
	public interface ICpuReturnShotProvider
	{
		ICpuReturnShot GetDefensiveShot();
		
		ICpuReturnShot GetKillerShot();
		
		ICpuReturnShot GetOffensiveShot();
		
		ICpuReturnShot GetReturnShot();
	}
}
