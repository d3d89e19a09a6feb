/*
 * Gives the hit radius and builds target bounds for a given x, y position.
 */
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain
{
	public interface ITargetBoundsProvider
	{
		float Radius { get; }

		ITargetBounds Get(float x, float y);
	}
}
