/*
 * Per-player tally of points and games won and lost, each a byte, so each runs from 0 to 255.
 */
namespace Dalvitro.Unity.TTT.Models.Multiplayer
{
  public interface IMatchScoreCardPlayer
  {
    byte GamesLost { get; }

    byte GamesWon { get; }

    byte PointsLost { get; }

    byte PointsWon { get; }
  }
}
