/*
 * English tournament-type strings; each getter builds a new LocalText per read, and only the
 * group-based knockout entry uses a prefixed key, the others shared ones.
 */
namespace Dalvitro.Unity.TTT.UI.en
{
    using Dalvitro.Unity.TTT.Translations;
    using Dalvitro.Unity.TTT.UI.Translations;
    using Dalvitro.Unity.TTT.UI.Translations.Screens;

    public class TournamentTypeTranslations : ITournamentTypeTranslations
    {
        #region Public Properties

        public LocalText GroupBasedKnockout => new LocalText(Text.TournamentType_GroupBasedKnockout);

        public LocalText Knockout => new LocalText(Text.Knockout);

        public LocalText League => new LocalText(Text.League);

        #endregion
    }
}
