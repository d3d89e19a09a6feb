/*
 * Marks group-stage children as IGroupChildController without adding any members.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments
{
	public interface IGroupStageChildController : IGroupChildController
	{
	}
}
