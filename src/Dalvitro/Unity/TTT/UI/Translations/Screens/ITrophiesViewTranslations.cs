
/*
 * LocalText text for the trophies view: an Awards heading and two phrasings of trophies won
 * against trophies remaining.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens
{
    //Key (ITrophiesViewTranslatable) 
    //Maps To (I18N/ITrophiesViewTranslatable)
    public interface ITrophiesViewTranslations
    {
        LocalText Awards { get; }
        LocalText TrophiesWonOutOfTrophiesRemaining { get; }
        LocalText TrophiesWonTrophiesRemaining { get; }
    }
}
