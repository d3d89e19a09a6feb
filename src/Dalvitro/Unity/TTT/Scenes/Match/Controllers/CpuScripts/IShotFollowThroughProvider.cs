/*
 * Supplies a shot follow-through object; the CPU shot interfaces inherit this contract.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.ShotFollowThroughs;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts
{
	public interface IShotFollowThroughProvider
	{
		IShotFollowThrough GetFollowThrough();
	}
}
