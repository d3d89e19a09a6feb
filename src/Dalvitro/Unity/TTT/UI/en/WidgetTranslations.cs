/*
 * Supplies the English texts of shared widgets: legacy dialogs, the audio, event and controls
 * sheets, match status and quick tips. Each property builds a new object on every read.
 */
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Widget;

namespace Dalvitro.Unity.TTT.UI.en
{
	public class WidgetTranslations : IWidgetTranslations
	{
		/// <summary>
		/// Eight properties share the ILegacyDialogTranslations contract, and each returns a
		/// different concrete dialog type, so the property chosen decides which dialog's texts
		/// appear.
		/// </summary>
		public ILegacyDialogTranslations ArcadeQuitLegacyDialog => new ArcadeQuitLegacyDialogTranslations();
		public IAudioSheetTranslations AudioSheet => new AudioSheetTranslations();
		public IEventSheetTranslations EventSheet => new EventSheetTranslations();
		public ILegacyDialogTranslations CareerEventRestartLegacyDialog => new CareerEventRestartLegacyDialogTranslations();
		public ILegacyDialogTranslations CareerQuitLegacyDialog => new CareerQuitLegacyDialogTranslations();
		public ILegacyDialogTranslations CareerThrowDownRestartLegacyDialog => new CareerThrowDownRestartLegacyDialogTranslations();
		public ILegacyDialogTranslations CareerTournamentRestartLegacyDialog => new CareerTournamentRestartLegacyDialogTranslations();
		public IControlsSheetTranslations ControlsSheet => new ControlsSheetTranslations();
		public ILegacyDialogTranslations LittleHouseLegacyDialog => new LittleHouseLegacyDialogTranslations();
		public IMatchStatusTranslations MatchStatus => new MatchStatusTranslations();
		/// <summary>
		/// The concrete type here, QuickGameQuitterLegacyDialogTranslations, is named differently
		/// from the property.
		/// </summary>
		public ILegacyDialogTranslations QuickGameQuitLegacyDialog => new QuickGameQuitterLegacyDialogTranslations();
		public ILegacyDialogTranslations QuickGameRestartLegacyDialog => new QuickGameRestartLegacyDialogTranslations();
		public IQuickTipsTranslations QuickTips => new QuickTipsTranslations();
	}
}
