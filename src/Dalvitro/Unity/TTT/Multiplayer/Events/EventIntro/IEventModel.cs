/*
 * Read-only view of the two players, the arena, and the rematch and rotation flags for an event
 * intro.
 */
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Models.Multiplayer;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.EventIntro
{
	public interface IEventModel
	{
		ArenaData Arena { get; }

		bool IsRematch { get; }

		bool IsRotated { get; }

		IMultiPlayer Player1 { get; }

		IMultiPlayer Player2 { get; }
	}
}
