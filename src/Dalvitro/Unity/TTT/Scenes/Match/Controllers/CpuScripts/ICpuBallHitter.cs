/*
 * Exposes the most recent CPU shot through a read-only property.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts
{
	public interface ICpuBallHitter
	{
		ICpuShot LastShot { get; }
	}
}
