/*
 * Holds the fault, apology and two bonus labels for the Squares career event.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens
{
   public interface ICareerEventsSquaresTranslations
   {
      LocalText Fault { get; }
      LocalText MyBad { get; }
      LocalText SquaresBonus { get; }
      LocalText WinnerBonus { get; }
   }
}
