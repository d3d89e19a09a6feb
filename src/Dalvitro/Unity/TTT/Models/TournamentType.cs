/*
 * Tournament formats; GroupBasedKnockout is the zero default.
 */
namespace Dalvitro.Unity.TTT.Models
{
  public enum TournamentType
  {
    GroupBasedKnockout,
    Knockout,
    League
  }
}
