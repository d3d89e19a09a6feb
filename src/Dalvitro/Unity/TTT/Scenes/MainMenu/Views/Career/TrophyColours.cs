/*
 * Trophy colours rising from None at 0 to Gold at 3.
 */
namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Career
{
  public enum TrophyColours
  {
    None,
    Bronze,
    Silver,
    Gold
  }
}
