/*
 * Marks knockout events as career event controllers without adding any members.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments
{
	public interface IKnockoutEvent : ICareerEventController
	{
	}
}
