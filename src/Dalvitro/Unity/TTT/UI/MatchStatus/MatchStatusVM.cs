/*
 * Maps a match status value to the localized title and optional subtitle shown for it, picking the
 * texts from the supplied translations once, in the constructor, so the properties stay fixed for
 * the object's life.
 */
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Widget;

namespace Dalvitro.Unity.TTT.UI.MatchStatus
{
    public class MatchStatusVM
    {
        private readonly IMatchStatusTranslations translations;

        /// <summary>
        /// Both lookups read this, so the constructor must assign it and the translations before
        /// calling them.
        /// </summary>
        private readonly MatchStatusType type;

        public MatchStatusVM(MatchStatusType type, IMatchStatusTranslations translations, bool showSubtile)
        {
            this.type = type;
            this.translations = translations;

            // For example, TieBreak with showSubtile true gives TieBreakTitle and
            // TieBreakSubtitle, while with false only the title is set.
            Title = GetTitle();
            ShowSubtile = showSubtile;
            // When false, Subtitle is never looked up and keeps its default value.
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
                case MatchStatusType.Let:
                    return translations.LetSubtitle;

                case MatchStatusType.Receive:
                    return translations.YouReceiveSubtitle;

                case MatchStatusType.Serve:
                    return translations.YourServeSubtitle;

                case MatchStatusType.SuddenDeath:
                    return translations.SuddenDeathSubtitle;

                case MatchStatusType.TieBreak:
                    return translations.TieBreakSubtitle;

                // Go is the only status that has a title but an empty subtitle.
                case MatchStatusType.Go:
                    return new LocalText("");

                // Statuses not listed fall back to empty text instead of throwing, and GetTitle
                // does the same.
                default:
                    return new LocalText("");
            }
        }

        private LocalText GetTitle()
        {
            switch (type)
            {
                case MatchStatusType.Let:
                    return translations.LetTitle;

                case MatchStatusType.Receive:
                    return translations.YouReceiveTitle;

                case MatchStatusType.Serve:
                    return translations.YourServeTitle;

                case MatchStatusType.SuddenDeath:
                    return translations.SuddenDeathTitle;

                case MatchStatusType.TieBreak:
                    return translations.TieBreakTitle;

                case MatchStatusType.Go:
                    return translations.Go;

                default:
                    return new LocalText("");
            }
        }
    }
}
