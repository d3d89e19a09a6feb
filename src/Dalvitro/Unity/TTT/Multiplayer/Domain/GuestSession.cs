/*
 * Opens the guest side of a multiplayer session. Create makes a fresh guest player 1 and stores
 * the new session in the shared Session.Instance, replacing whatever was there. Instance and
 * Player1 re-expose the base values through casts to guest-specific types. Reading Instance while
 * a host session is stored throws InvalidCastException.
 */
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.Design;

namespace Dalvitro.Unity.TTT.Multiplayer.Domain
{
	public class GuestSession : Session, IGuestSession
	{
		public static IGuestSession Create(INetwork network, Opponent player2, ConnectionTypes connectionType, System.Version remoteVersion)
		{
			var player1 = new MultiplayerGuest();

			return Instance = new GuestSession(network, player1, player2, connectionType, remoteVersion);
		}

		GuestSession(INetwork network, MultiplayerGuest player1, Opponent player2, ConnectionTypes connectionType, System.Version remoteVersion): base(network, player1, player2, connectionType, remoteVersion)
		{
		}

		[PublicAPI]
		public static new IGuestSession Instance { get { return (IGuestSession)Session.Instance; } private set { Session.Instance = value; } }
 
		public new IMultiplayerGuest Player1 { get { return (IMultiplayerGuest)base.Player1; } private set { base.Player1 = value; } }
	}
}
