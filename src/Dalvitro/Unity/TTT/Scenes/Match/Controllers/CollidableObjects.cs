/*
 * Enumerates six collidable objects: boundaries, net, far side and three near-side parts.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
	public enum CollidableObjects
	{
		Boundaries,
		FarSide,
		NearSide,
		NearSideEdge,
		NearSideSide,
		Net
	}
}
