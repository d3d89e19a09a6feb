/*
 * Player data contracts. IPlayer and INetPlayer are not related by inheritance. INetPlayer adds
 * connection state and stats but makes Name and BatSkin read-only, where IPlayer lets them be set.
 * ILocalPlayer adds the last played mini game as a nullable byte and settable byte win targets.
 * IRemotePlayer joins a player slot with INetPlayer so its connection state can be set.
 * IVersusSettings reads point, game and set targets plus a mini game id.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IPlayer
	{
		byte Avatar { get; }
		Tier Tier { get; }
		ushort CardTheme { get; set; }
		string Name { get; set; }
		CardLevel CardLevel { get; }
		uint Experience { get; set; }
		uint Reputation { get; }
		ushort BatSkin { get; set; }
	}

	public interface ILocalPlayer : IPlayer
	{
		byte? LastMiniGame { get; set; }
		byte PointWinsTo { get; set; }
		byte GameWinsTo { get; set; }
	}

	public interface INetPlayer
	{
		byte Avatar { get; }
		ushort BatSkin { get; }
		string Name { get; }
		CardLevel CardLevel { get; }
		uint Experience { get; set; }
		uint Reputation { get; }
		IPlayerStats Stats { get; }
		ushort CardTheme { get; set; }
		ConnectionState Connection { get; }
	}

	public interface IRemotePlayer : IPlayerSlot, INetPlayer
	{
		void SetConnection(ConnectionState state);
	}

	public interface IVersusSettings
	{
		byte PointWinsTo { get; }
		byte GameWinsTo { get; }
		byte SetWinsTo { get; }
		byte MiniGameId { get; }
	}
}
