/*
 * Supplies the English title for the career throw-down restart dialog; its body, marked
 * DoNotTranslate, wraps a literal instead of a Text entry.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Widget;

namespace Dalvitro.Unity.TTT.UI.en
{
	public class CareerThrowDownRestartLegacyDialogTranslations : ILegacyDialogTranslations
	{
		[DoNotTranslate]
		public LocalText Body
		{
			get { return new LocalText(""); }
		}
		public LocalText Title
		{
			get { return new LocalText(Text.Restart_QM); }
		}
	}
}
