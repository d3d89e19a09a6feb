/*
 * Positions or animates a shadow instance from the ball position.
 */
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Widgets
{
	public interface IBallShadowAnimator
	{
		void Animate( Vector3 ballPos, IInstance shadow );
	}
}
