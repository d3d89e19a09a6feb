/*
 * Player 1 as seen on the guest side; it adds nothing to Player1.
 */
using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;

namespace Dalvitro.Unity.TTT.Multiplayer.Domain
{
	public class MultiplayerGuest : Player1, IMultiplayerGuest
	{
	}
}
