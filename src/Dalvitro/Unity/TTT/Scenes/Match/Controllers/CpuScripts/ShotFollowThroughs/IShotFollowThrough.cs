/*
 * Applies a follow-through to a CPU bat using an end multiplier, then calls back.
 */
using System;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.ShotFollowThroughs
{
	public interface IShotFollowThrough
	{
		void ApplyTo( ICpuBat bat, int endMultiplier, Action onComplete );
	}
}
