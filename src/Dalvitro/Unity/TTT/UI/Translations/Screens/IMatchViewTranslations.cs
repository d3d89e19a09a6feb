
namespace Dalvitro.Unity.TTT.UI.Translations.Screens
{
    //Key (MatchViewTranslatable) 
    //Maps To       (I18N/MatchViewTranslatable)
    public interface IMatchViewTranslations
    {
        /// <summary>
        /// Banners shown over the match view while it is being played.
        /// </summary>
        LocalText PlayerWins { get; }
        LocalText MatchPoint { get; }
    }
}
