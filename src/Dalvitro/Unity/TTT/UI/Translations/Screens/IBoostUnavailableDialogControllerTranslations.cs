/*
 * Holds the two messages shown when no boosts remain.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens
{
   public interface IBoostUnavailableDialogControllerTranslations
   {
      LocalText GetMoreByWinningAchievementsInCareer { get; }
      LocalText ItsAllGone { get; }
   }
}
