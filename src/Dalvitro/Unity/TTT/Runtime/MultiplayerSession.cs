/*
 * Holds one multiplayer connection and both players. The local player is converted on
 * construction, while the remote player stays unset until SetRemotePlayer. Dispose releases only
 * the connection.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class MultiplayerSession : IDisposable
    {
        public MultiplayerSession (IPlayer player1)
        {
            Connection = new MultiplayerConnection();
            LocalPlayer = Player.From(player1);
        }

        public MultiplayerConnection Connection { get; private set; }

        public Player LocalPlayer { get; private set; }

        public Player RemotePlayer { get; private set; }

        public void Dispose()
        {
            Connection.Dispose();
        }

        public void SetRemotePlayer(IPlayer player)
        {
            RemotePlayer = Player.From(player);
        }
    }
}
