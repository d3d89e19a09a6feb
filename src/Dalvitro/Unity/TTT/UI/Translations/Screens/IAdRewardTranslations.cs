/*
 * Holds the four texts of the dialog that reports the reputation earned from an ad reward.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens
{
   public interface IAdRewardTranslations
   {
      LocalText DialogTitle { get; }
      LocalText ReputationEarned { get; }
      LocalText TotalReputation { get; }
      LocalText NewEventUnlocked { get; }
   }
}
