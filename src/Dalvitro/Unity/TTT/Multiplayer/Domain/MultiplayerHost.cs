/*
 * Host-side player 1 that also keeps LastArenaId, which stays null until set, plus LastBatId and
 * LastBestOf.
 */
using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;

namespace Dalvitro.Unity.TTT.Multiplayer.Domain
{
	public class MultiplayerHost : Player1, IMultiplayerHost
	{
		public byte? LastArenaId { get; set; }

		public byte LastBatId { get; set; }

		public byte LastBestOf { get; set; }
	}
}
