/*
 * Supplies the forfeit splash's one English text as a LocalText.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer;

namespace Dalvitro.Unity.TTT.UI.en
{
	public class ForfeitSplashTranslations : IForfeitSplashTranslations
	{
		#region Interface Implementation

		public LocalText Text
		{
			// Inside this class the name Text means this property, so the key class needs the
			// global:: path.
			get { return new LocalText(global::Dalvitro.Unity.TTT.Translations.Text.ForfeitSplash_Text); }
		}
		#endregion
	}
}
