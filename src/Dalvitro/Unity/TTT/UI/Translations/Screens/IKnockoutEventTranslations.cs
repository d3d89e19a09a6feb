/*
 * Holds the placing, early-exit and tournament-point labels for knockout events.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens
{
   public interface IKnockoutEventTranslations
   {
      LocalText FirstPlace { get; }
      LocalText FirstRoundExit { get; }
      LocalText SecondRoundExit { get; }
      LocalText TournamentPoint { get; }
   }
}
