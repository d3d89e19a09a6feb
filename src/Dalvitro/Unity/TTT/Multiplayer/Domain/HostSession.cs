/*
 * Opens the host side of a multiplayer session. Create makes a fresh host player 1 and stores the
 * session as the shared Session.Instance. The typed Instance and Player1 cast the base values, so
 * reading Instance while a guest session is stored throws InvalidCastException.
 */
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.Design;

namespace Dalvitro.Unity.TTT.Multiplayer.Domain
{
	public class HostSession : Session, IHostSession
	{
		public static IHostSession Create(INetwork network, Opponent player2, ConnectionTypes connectionType, System.Version remoteVersion)
		{
			var player1 = new MultiplayerHost();

			return Instance = new HostSession(network, player1, player2, connectionType, remoteVersion);
		}

		HostSession(INetwork network, MultiplayerHost player1, Opponent player2, ConnectionTypes connectionType, System.Version remoteVersion): base(network, player1, player2, connectionType, remoteVersion)
		{
		}

		[PublicAPI]
		public static new IHostSession Instance { get { return (IHostSession)Session.Instance; } private set { Session.Instance = value; } }
 
		public new IMultiplayerHost Player1 { get { return (IMultiplayerHost)base.Player1; } private set { base.Player1 = value; } }
	}
}
