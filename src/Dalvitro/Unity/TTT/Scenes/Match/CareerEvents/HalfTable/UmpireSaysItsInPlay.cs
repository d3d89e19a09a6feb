/*
 * Player event with no data, which the play controller sends when the rules report the ball in
 * play.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable
{
    using Dalvitro.Unity.TTT.Scenes.Match.Models;

    public class UmpireSaysItsInPlay : IPlayerEvent { }
}
