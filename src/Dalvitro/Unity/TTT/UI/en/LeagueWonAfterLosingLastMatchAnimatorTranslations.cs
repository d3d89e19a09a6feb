/*
 * Supplies the English phrases for a league-won-after-losing animator. Each phrase is read from
 * its own prefixed Text key into a new LocalText.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;

namespace Dalvitro.Unity.TTT.UI.en
{
	public class LeagueWonAfterLosingLastMatchAnimatorTranslations : ILeagueWonAfterLosingLastMatchAnimatorTranslations
	{
		#region Interface Implementation

		public LocalText But
		{
			// Each phrase has its own key, so each can be translated without touching the others.
			get { return new LocalText(Text.LeagueWonAfterLosingLastMatchAnimator_But); }
		}

		public LocalText YouLost
		{
			get { return new LocalText(Text.LeagueWonAfterLosingLastMatchAnimator_YouLost); }
		}

		public LocalText YouWonTheLeague
		{
			get { return new LocalText(Text.LeagueWonAfterLosingLastMatchAnimator_YouWonTheLeague); }
		}
		#endregion
	}
}
