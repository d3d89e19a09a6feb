/*
 * Supplies the messages shown during career events: medal results, defeat and fault notices, and
 * the personal-best prompt and readout.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens
{
   public interface ICareerEventInGameTranslations
   {
      LocalText BigWinner { get; }
      LocalText BronzeMedalist { get; }
      LocalText Defeated { get; }
      LocalText Fault { get; }
      LocalText FinishHim { get; }
      LocalText GoldMedalist { get; }
      LocalText HitSelectToSetAPersonalBest { get; }
      LocalText OutOfMedals { get; }
      LocalText SilverMedalist { get; }
      LocalText YourPersonalBestIs { get; }
   }
}
