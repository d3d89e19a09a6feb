/*
 * Supplies English match-introduction labels from Text keys, each wrapped in a new LocalText when
 * read.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;

namespace Dalvitro.Unity.TTT.UI.en
{
	public class MatchIntroductionTranslations : IMatchIntroductionTranslations
	{
		#region Interface Implementation

		public LocalText BestOf
		{
			// BestOf and SingleSet use unprefixed shared keys, and only FirstTo has a
			// MatchIntroduction_ key.
			get { return new LocalText(Text.best_of_PH); }
		}

		public LocalText FirstTo
		{
			get { return new LocalText(Text.MatchIntroduction_FirstTo); }
		}

		public LocalText SingleSet
		{
			get { return new LocalText(Text.single_set); }
		}
		#endregion
	}
}
