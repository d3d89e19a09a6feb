/*
 * Groups the English texts of the tournament screens: knockout brackets in both orientations, the
 * league table and the type selection. Each property read creates a new object.
 */
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Widget;

namespace Dalvitro.Unity.TTT.UI.en
{
	public class TournamentTranslations : ITournamentTranslations
	{
		public IKnockoutHorizontalTranslations KnockoutHorizontal => new KnockoutHorizontalTranslations();
		public IKnockoutVerticalTranslations KnockoutVertical => new KnockoutVerticalTranslations();
		public ILeagueTableTranslations LeagueTable => new LeagueTableTranslations();
		public ITournamentTypeTranslations TournamentType => new TournamentTypeTranslations();
	}
}
