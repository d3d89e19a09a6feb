/*
 * Supplies the English texts for a forfeit confirmation dialog. Each getter wraps a key from Text
 * in a fresh LocalText on every read.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer;

namespace Dalvitro.Unity.TTT.UI.en
{
	public class ForfeitConfirmTranslations : IForfeitConfirmTranslations
	{
		#region Interface Implementation

		public LocalText Body
		{
			get { return new LocalText(Text.ForfeitConfirm_Body); }
		}

		public LocalText Yes
		{
			// Yes and No draw on shared keys that carry no ForfeitConfirm_ prefix.
			get { return new LocalText(Text.yes); }
		}

		public LocalText No
		{
			get { return new LocalText(Text.no); }
		}

		public LocalText Title
		{
			get { return new LocalText(Text.ForfeitConfirm_Title); }
		}
		#endregion
	}
}
