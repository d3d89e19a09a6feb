/*
 * Supplies the two glass-table labels. TimesUp reads times_up_EM, a key outside the GlassTable_
 * prefix that ExtraTime uses.
 */
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.Translations;

namespace Dalvitro.Unity.TTT.UI.en
{
	public class GlassTableTranslations : UI.Translations.Screens.Multiplayer.IGlassTableTranslations
	{
		public LocalText ExtraTime { get { return new LocalText (Text.GlassTable_ExtraTime); } }

		public LocalText TimesUp { get { return new LocalText (Text.times_up_EM); } }
	}
}
