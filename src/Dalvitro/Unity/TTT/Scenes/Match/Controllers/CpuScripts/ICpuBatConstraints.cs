/*
 * Read-only minimum and maximum z limits for the CPU bat.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts
{
	public interface ICpuBatConstraints
	{
		float MaxZ { get; }
		
		float MinZ { get; }
	}
}
