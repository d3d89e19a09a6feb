/*
 * Groups the tournament translation sets as four get-only properties: the horizontal and vertical
 * knockout views, the league table and the tournament type.
 */
#region

using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Widget;

#endregion

namespace Dalvitro.Unity.TTT.UI.Translations
{
    public interface ITournamentTranslations
    {
        IKnockoutHorizontalTranslations KnockoutHorizontal { get; }
        IKnockoutVerticalTranslations KnockoutVertical { get; }
        ILeagueTableTranslations LeagueTable { get; }
        ITournamentTypeTranslations TournamentType { get; }
    }
}
