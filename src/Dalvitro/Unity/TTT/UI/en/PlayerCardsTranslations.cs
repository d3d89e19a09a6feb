/*
 * Provides English labels for player cards through IPlayerCardTranslations. Each getter wraps one
 * PlayerCards_-prefixed Text key in a fresh LocalText and holds no state.
 */
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.Translations;

namespace Dalvitro.Unity.TTT.UI.en
{
    public class PlayerCardsTranslations : IPlayerCardTranslations
    {
        /// <summary>
        /// Each of the five level bodies reads its own key: AllGold, Club, International, National
        /// and WorldChamp. Together with the two titles, the properties are declared in
        /// alphabetical order.
        /// </summary>
        public LocalText AllGoldLevelBody
        {
            get { return new LocalText(Text.PlayerCards_AllGoldLevelBody); }
        }

        public LocalText ClubLevelBody
        {
            get { return new LocalText(Text.PlayerCards_ClubLevelBody); }
        }

        public LocalText InternationalLevelBody
        {
            get { return new LocalText(Text.PlayerCards_InternationalLevelBody); }
        }

        public LocalText LevelTitle
        {
            get { return new LocalText(Text.PlayerCards_LevelTitle); }
        }

        public LocalText NationalLevelBody
        {
            get { return new LocalText(Text.PlayerCards_NationalLevelBody); }
        }

        public LocalText RatingTitle
        {
            get { return new LocalText(Text.PlayerCards_RatingTitle); }
        }

        public LocalText WorldChampLevelBody
        {
            get { return new LocalText(Text.PlayerCards_WorldChampLevelBody); }
        }
    }
}
