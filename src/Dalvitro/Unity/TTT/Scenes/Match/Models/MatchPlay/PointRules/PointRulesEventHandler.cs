/*
 * Void delegate for point rule events, passing a Player rather than an IPlayer.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay.PointRules
{
	public delegate void PointRulesEventHandler( Player player );
}
