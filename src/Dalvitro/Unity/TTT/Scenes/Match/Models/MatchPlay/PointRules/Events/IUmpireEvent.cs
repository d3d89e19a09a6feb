/*
 * Tags umpire point-rule events as IEvent without adding any members.
 */
using Dalvitro.Unity.States;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay.PointRules.Events
{
	public interface IUmpireEvent : IEvent
	{
	}
}
