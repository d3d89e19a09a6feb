/*
 * Shows the ball's shadow only at or above height 2.498 and over one of two rectangles: the near
 * one at negative x and positive z, and the far one mirrored.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Squares
{
	public class SquaresBallShadowAnimator : BallShadowAnimator
	{
		protected override bool ShouldShow(float x, float y, float z)
		{
			var nearAlley = x.Between(-2f, -.6f) && z.Between(2.65f, 4.5f);
			var farAlley = x.Between(.6f, 2f) && z.Between(-4.5f, -2.65f);
			var highEnough = y >= 2.498f;

			return (nearAlley || farAlley) && highEnough;
		}
	}
}
