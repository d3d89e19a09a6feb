/*
 * Supplies seven ticker messages for the career screen, covering steps from opening the club
 * binder through to a completed career.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens
{
   public interface ICareerControllerTranslations
   {
      LocalText CareerIsCompleteTicker { get; }
      LocalText ChampionshipsTicker { get; }
      LocalText InternationalSuperstarTicker { get; }
      LocalText NationalStarTicker { get; }
      LocalText OpenTheClubBinderTicker { get; }
      LocalText ProgressYourClubCareerTicker { get; }
      LocalText WinGoldInEventsTicker { get; }
   }
}
