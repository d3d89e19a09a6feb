/*
 * Receives umpire events, returning a flag from each HandleEvent call.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay.PointRules.Events;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models
{
	public interface IEventConsumer
	{
		bool HandleEvent( IUmpireEvent @event );
	}
}
