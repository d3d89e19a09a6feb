using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Widget;

namespace Dalvitro.Unity.TTT.UI.MatchStatus
{
    /// <summary>
    /// Builds the heading texts once for a single match moment; nothing is recomputed, so a new
    /// instance is needed when the moment changes.
    /// </summary>
    public class MatchStatusVM
    {
        private readonly IMatchStatusTranslations translations;

        private readonly MatchStatusType type;

        public MatchStatusVM(MatchStatusType type, IMatchStatusTranslations translations, bool showSubtile)
        {
            this.type = type;
            this.translations = translations;

            // Title is always set, while Subtitle stays null unless showSubtile is true, so
            // readers should check ShowSubtile before using Subtitle.
            Title = GetTitle();
            ShowSubtile = showSubtile;
            if (showSubtile)
            {
                Subtitle = GetSubtitle();
            }
        }

        public bool ShowSubtile { get; private set; }

        public LocalText Subtitle { get; private set; }

        public LocalText Title { get; private set; }

        private LocalText GetSubtitle()
        {
            switch (type)
            {
                case MatchStatusType.LET:
                    return translations.LetSubtitle;

                case MatchStatusType.RECEIVER:
                    return translations.YouReceiveSubtitle;

                case MatchStatusType.SERVER:
                    return translations.YourServeSubtitle;

                case MatchStatusType.SUDDEN_DEATH:
                    return translations.SuddenDeathSubtitle;

                case MatchStatusType.TIE_BREAK:
                    return translations.TieBreakSubtitle;

                // GO has a title but no subtitle, so it gets an empty text rather than a
                // translation.
                case MatchStatusType.GO:
                    return new LocalText("");

                // Moments without a case here fall back to an empty text instead of throwing.
                default:
                    return new LocalText("");
            }
        }

        private LocalText GetTitle()
        {
            switch (type)
            {
                case MatchStatusType.LET:
                    return translations.LetTitle;

                case MatchStatusType.RECEIVER:
                    return translations.YouReceiveTitle;

                case MatchStatusType.SERVER:
                    return translations.YourServeTitle;

                case MatchStatusType.SUDDEN_DEATH:
                    return translations.SuddenDeathTitle;

                case MatchStatusType.TIE_BREAK:
                    return translations.TieBreakTitle;

                case MatchStatusType.GO:
                    return translations.Go;

                // Unknown moments show an empty title, matching the empty subtitle fallback.
                default:
                    return new LocalText("");
            }
        }
    }
}
