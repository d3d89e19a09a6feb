/*
 * Holds the display data for a match event sheet. The constructor looks up the opponent by index,
 * derives four star sprites each for skill and for stamina, and fills the translated match-details
 * and ticker strings. Bat name, blurb and index come from UpdateBatIndex, which the constructor
 * calls and callers can call again when the bat changes. The skin index can also be replaced later
 * through UpdateSkinIndex.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.TTT.Atlases;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Widget;

namespace Dalvitro.Unity.TTT.UI.Widget.Sheets.MatchEventDescription
{
    public class MatchEventDescriptionViewModel
    {
        /// <summary>
        /// Star i is full when the rating reaches i, half when it reaches i - 0.5, and empty
        /// otherwise. For a rating of 2.5, stars 1 and 2 are full, star 3 is half and star 4 is
        /// empty.
        /// </summary>
        private static Sprite GetStarFor(int i, float max)
        {
            if (max - i >= 0) return PauseScreenEventDetailsAtlas.FullStar;
            if (max - i >= -0.5f) return PauseScreenEventDetailsAtlas.HalfStar;
            return PauseScreenEventDetailsAtlas.EmptyStar;
        }

        public MatchEventDescriptionViewModel(int firstTo, int bestOf, int opponentIndex, string playerName, int batIndex,
            ushort skinId, int? maxBatId, IEventSheetTranslations translations)
        {
            var opponent = CpuPlayerData.GetForIndex(opponentIndex);
            UpdateBatIndex(batIndex);
            OpponentName = opponent.FullName;
            FlagNumber = opponent.Country;
            PlayerName = playerName;
            MaxBatId = maxBatId;
            SkinIndex = skinId;

            // Only four stars are built, so any rating of 4 or more shows all four full.
            SkillSprites = new[]
            {
                GetStarFor(1, opponent.Skill),
                GetStarFor(2, opponent.Skill),
                GetStarFor(3, opponent.Skill),
                GetStarFor(4, opponent.Skill)
            };

            StaminaSprites = new[]
            {
                GetStarFor(1, opponent.Stamina),
                GetStarFor(2, opponent.Stamina),
                GetStarFor(3, opponent.Stamina),
                GetStarFor(4, opponent.Stamina)
            };

            // A best-of value of 1 uses the single-set text instead of the best-of template. With
            // firstTo 3 and bestOf 5, the outer template gets 3 and the best-of text filled with
            // 5.
            MatchDetails = translations.InAFirstToMatch.Text.Fill(firstTo,
                bestOf == 1 ? translations.SingleSet.Text : translations.BestOf.Text.Fill(bestOf));

            TickerText = translations.P1VsP2GoodLuck.Text.Fill(playerName, opponent.FullName);
        }

        public string BatBlurb { get; private set; }
        public int BatIndex { get; private set; }
        public string BatName { get; private set; }
        public int FlagNumber { get; private set; }
        public string MatchDetails { get; private set; }
        public int? MaxBatId { get; private set; }
        public string OpponentName { get; private set; }
        public string PlayerName { get; private set; }

        public Sprite[] SkillSprites { get; private set; }
        public ushort SkinIndex { get; private set; }
        public Sprite[] StaminaSprites { get; private set; }
        public string TickerText { get; private set; }

        /// <summary>
        /// Sets the bat's blurb, index and name together from one lookup, so the three always
        /// describe the same bat.
        /// </summary>
        public void UpdateBatIndex(int index)
        {
            var bat = BatData.ForBat(index);
            BatBlurb = bat.Description;
            BatIndex = index;
            BatName = bat.Name;
        }

        public void UpdateSkinIndex(ushort index)
        {
            SkinIndex = index;
        }
    }
}
