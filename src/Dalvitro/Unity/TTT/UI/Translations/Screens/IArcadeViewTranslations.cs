/*
 * Provides the two arcade view messages about whether all mini-games are unlocked.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens
{
   public interface IArcadeViewTranslations
   {
      LocalText CongratulationsYouveUnlockedAllTheMiniGames { get;}
      LocalText EarnRInCareerToUnlockAllTheMiniGames { get; }
   }
}
