/*
 * Marks player events with the IEvent contract without adding any members.
 */
using Dalvitro.Unity.States;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models
{
	public interface IPlayerEvent : IEvent
	{
	}
}
