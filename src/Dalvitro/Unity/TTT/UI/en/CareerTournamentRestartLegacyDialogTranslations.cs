/*
 * Supplies the English body and title for the career tournament restart dialog; the title reads
 * the same Restart_QM entry as the throw-down restart dialog.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Widget;

namespace Dalvitro.Unity.TTT.UI.en
{
	public class CareerTournamentRestartLegacyDialogTranslations : ILegacyDialogTranslations
	{
		public LocalText Body
		{
			get { return new LocalText(Text.CareerTournamentRestartLegacyDialog_Body); }
		}
		public LocalText Title
		{
			get { return new LocalText(Text.Restart_QM); }
		}
	}
}
