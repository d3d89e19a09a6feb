/*
 * Void delegate carrying the IPlayer that an announcement concerns.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay
{
	public delegate void PlayerAnnouncement( IPlayer player );
}
