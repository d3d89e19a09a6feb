/*
 * Screens on which trophies can be shown; Binder is value 0.
 */
namespace Dalvitro.Unity.TTT.Models
{
  public enum TrophyDisplayScreen
  {
    Binder,
    CareerResults,
    GameResults,
    MatchResults
  }
}
