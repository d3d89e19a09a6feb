/*
 * Supplies English labels for a lessons menu, mixing Lessons_ prefixed keys with shared generic
 * keys.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;

namespace Dalvitro.Unity.TTT.UI.en
{
	public class LessonsTranslations : ILessonsTranslations
	{
		#region Interface Implementation

		public LocalText AdvancedServe
		{
			get { return new LocalText(Text.Lessons_AdvancedServe); }
		}

		public LocalText Continue
		{
			// The key has a leading underscore because continue is a C# keyword and cannot be a
			// plain member name.
			get { return new LocalText(Text._continue); }
		}

		public LocalText Return
		{
			// Return reads the unprefixed returns key.
			get { return new LocalText(Text.returns); }
		}

		public LocalText Serve
		{
			get { return new LocalText(Text.Lessons_Serve); }
		}

		public LocalText Spin
		{
			get { return new LocalText(Text.Lessons_Spin); }
		}

		public LocalText Title
		{
			get { return new LocalText(Text.Lessons_Title); }
		}
		#endregion
	}
}
