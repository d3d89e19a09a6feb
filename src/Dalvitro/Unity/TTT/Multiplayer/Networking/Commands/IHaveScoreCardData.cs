/*
 * Byte game and point counts for both players, each 0–255.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands
{
	public interface IHaveScoreCardData
	{
		byte P1Games { get; }

		byte P1Points { get; }

		byte P2Games { get; }

		byte P2Points { get; }
	}
}
