/*
 * Collects the texts for in-match widgets and the older dialogs, all placed inside the Legacy
 * Dialogs region.
 */
using Dalvitro.Unity.TTT.UI.Translations.Screens.Widget;

namespace Dalvitro.Unity.TTT.UI.Translations
{
   public interface IWidgetTranslations
   {
      #region Legacy Dialogs

      /// <summary>
      /// Eight members share ILegacyDialogTranslations, so one dialog, such as
      /// ArcadeQuitLegacyDialog, differs from another, such as QuickGameRestartLegacyDialog, only
      /// by the instance returned and not by its shape.
      /// </summary>
      ILegacyDialogTranslations ArcadeQuitLegacyDialog { get; }
      IAudioSheetTranslations AudioSheet { get; }
      IEventSheetTranslations EventSheet { get; }
      ILegacyDialogTranslations CareerEventRestartLegacyDialog { get; }
      ILegacyDialogTranslations CareerQuitLegacyDialog { get; }
      ILegacyDialogTranslations CareerThrowDownRestartLegacyDialog { get; }
      ILegacyDialogTranslations CareerTournamentRestartLegacyDialog { get; }
      IControlsSheetTranslations ControlsSheet { get; }
      ILegacyDialogTranslations LittleHouseLegacyDialog { get; }
      IMatchStatusTranslations MatchStatus { get; }
      ILegacyDialogTranslations QuickGameQuitLegacyDialog { get; }
      ILegacyDialogTranslations QuickGameRestartLegacyDialog { get; }
      IQuickTipsTranslations QuickTips { get; }

      #endregion
   }
}
