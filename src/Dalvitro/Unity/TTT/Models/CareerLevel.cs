/*
 * Career tiers with explicit values, from Club at 0 up to International at 2.
 */
namespace Dalvitro.Unity.TTT.Models
{
  public enum CareerLevel
  {
    Club=0,
    National=1,
    International=2
  }
}
