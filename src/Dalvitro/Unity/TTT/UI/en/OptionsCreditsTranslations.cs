/*
 * Supplies English credits texts, mixing Text keys with inline string literals.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;

namespace Dalvitro.Unity.TTT.UI.en
{
	public class OptionsCreditsTranslations : IOptionsCreditsTranslations
	{
		#region Interface Implementation
		public LocalText Strap
		{
			get { return new LocalText(Text.OptionsCredits_Strap); }
		}

		public LocalText Title
		{
			get { return new LocalText(Text.OptionsCredits_Title); }
		}

		public LocalText PrivacyPolicy
		{
			// PrivacyPolicy and TargetedAds are inline literals, not Text keys, and carry no
			// DoNotTranslate attribute.
			get { return new LocalText("Privacy Policy"); }
		}

		public LocalText TargetedAds
		{
			get { return new LocalText("targeted ads"); }
		}

		public LocalText Version
		{
			get { return new LocalText(Text.OptionsCredits_Version); }
		}

		[DoNotTranslate]
		public LocalText Lanrimex
		{
			// This literal is marked DoNotTranslate; {0} is a placeholder and \r\n splits the text
			// over two lines.
			get { return new LocalText("Lanrimex Limited {0}\r\nAll rights reserved"); }
		}
		#endregion
	}
}
