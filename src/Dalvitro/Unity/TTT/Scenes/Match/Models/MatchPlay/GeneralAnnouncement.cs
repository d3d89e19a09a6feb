/*
 * Parameterless void delegate; the player-specific form passes an IPlayer instead.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay
{
	public delegate void GeneralAnnouncement();
}
