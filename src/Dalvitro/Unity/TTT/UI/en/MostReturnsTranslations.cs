/*
 * Supplies English bonus and penalty labels, each from its own MostReturns_ key, as a new
 * LocalText on each read.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;

namespace Dalvitro.Unity.TTT.UI.en
{
	public class MostReturnsTranslations : IMostReturnsTranslations
	{
		#region Interface Implementation

		public LocalText Bonus
		{
			get { return new LocalText(Text.MostReturns_Bonus); }
		}

		public LocalText Penalty
		{
			// Penalty mirrors Bonus but has its own key.
			get { return new LocalText(Text.MostReturns_Penalty); }
		}
		#endregion
	}
}
