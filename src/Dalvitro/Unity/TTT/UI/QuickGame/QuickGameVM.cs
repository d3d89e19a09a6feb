/*
 * View model for a quick-game setup screen. Arena, difficulty and best-of choices live in
 * Settings.QuickGame; the stored difficulty picks a bat and a CPU opponent, and the chosen
 * opponent supplies a name, a flag and star sprites for binding. The constructor runs
 * ConfigureBasedOnDifficulty, then OpponentHasChanged to load the opponent and bat data, then
 * builds the player's rating stars and stage view model. Arena and difficulty are read fresh on
 * each access. The derived opponent, bat and star fields change only when OpponentHasChanged or
 * ArenaHasChanged runs.
 */
using System.Linq;
using Dalvitro.Unity.TTT.Atlases;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity.TTT.UI.Temp;
using Dalvitro.Unity.TTT.Widgets.Miletix;
using Dalvitro.Unity.Ui.Orthographic;

namespace Dalvitro.Unity.TTT.UI.QuickGame
{
    public class QuickGameVM
    {
        /// <summary>
        /// Maps a position in the best-of cycle to a game count: 0 to 1, 1 to 3, 2 to 5.
        /// </summary>
        private readonly BestOfPair[] bestOfPairs;
        /// <summary>
        /// Loaded from BatId, first by OpponentHasChanged during construction, so BatName can be
        /// read once the constructor returns.
        /// </summary>
        private BatData batData;

        public QuickGameVM(IPlayer player, PlayerCardData playerData, int maxArenaId)
        {
            Player = player;
            PlayerCard = playerData.PlayerCard;
            MaxArenaId = maxArenaId;
            // Matches the highest difficulty handled in ConfigureBasedOnDifficulty.
            MaxDifficulty = 11;
            // Sets BatId and OpponentId so that OpponentHasChanged looks up the CPU player for the
            // stored difficulty.
            ConfigureBasedOnDifficulty();
            OpponentHasChanged();
            CreatePlayerRating(playerData);
            CreateKutoStageVm(playerData);
            // Taken from settings as it stands, so it may hold a count that isn't in bestOfPairs.
            // BestOfSprite and BestOfRequested both handle that case.
            BestOf = Settings.QuickGame.LastBestOfGames;
            bestOfPairs = new[]
                                  {
                                      new BestOfPair(0, 1),
                                      new BestOfPair(1, 3),
                                      new BestOfPair(2, 5)
                                  };
        }

        /// <summary>
        /// Not cached: each read returns the current setting.
        /// </summary>
        public int ArenaId
        {
            get { return Settings.QuickGame.LastArena; }
        }

        public int ArenaSliderValue
        {
            get { return ArenaId; }
        }

        public int BatId { get; private set; }

        public string BatName
        {
            get { return batData.Name; }
        }

        public ushort BatSkin
        {
            get { return Player.SkinId; }
        }

        public int BestOf { get; private set; }

        public Sprite BestOfSprite
        {
            get
            {
                // The default branch covers 5 and also any unexpected count, such as 0 or 7.
                switch (BestOf)
                {
                    case 1:
                        return VsConfigurationAtlas.Button1Unselected;
                    case 3:
                        return VsConfigurationAtlas.Button3Unselected;
                    default:
                        return VsConfigurationAtlas.Button5Unselected;
                }
            }
        }

        public string DifficultyLevel
        {
            // The "D" format gives plain decimal digits, so a difficulty of 7 shows as "7".
            get { return Difficulty.ToString("D"); }
        }

        public float DifficultySliderValue
        {
            get { return Difficulty; }
        }

        public float MaxArenaId { get; private set; }

        public float MaxDifficulty { get; private set; }

        public int OpponentFlag { get; private set; }

        public int OpponentId { get; private set; }

        public string OpponentName { get; private set; }

        public string OpponentNameWithExtraWhitespace { get; private set; }

        public IPlayer Player { get; private set; }

        public PlayerCards PlayerCard { get; private set; }

        public ushort PlayerFlagCode
        {
            get { return Player.FlagCode; }
        }

        public string PlayerName
        {
            get { return Player.Name; }
        }

        public Sprite[] PlayerRatingSprites { get; private set; }

        public Sprite[] SkillSprites { get; private set; }

        public KutoStageVm StageVm { get; private set; }

        public Sprite[] StaminaSprites { get; private set; }

        public bool IsTickerSet { get; set; }

        private int Difficulty
        {
            get { return Settings.QuickGame.LastSpeed; }
        }

        public void ArenaHasChanged()
        {
            // Reloads bat data for the current BatId only. BatId and the opponent are not
            // recomputed here.
            batData = BatData.ForBat(BatId);
        }

        /// <summary>
        /// Steps through the cycle 1, 3, 5 and back to 1. For example, BestOf 5 gives index 2,
        /// which wraps to 0 and so to 1. An unknown count such as 7 gives index 0, so the next
        /// value is 3.
        /// </summary>
        public void BestOfRequested()
        {
            var bestOfIndex = GetBestOfIndex(BestOf);
            var newBestOfIndex = (byte)((bestOfIndex < 2) ? bestOfIndex + 1 : 0);

            BestOf = GetBestOfFromIndex(newBestOfIndex);
        }

        public int? GetArenaIdFromSliderValue(int sliderValue)
        {
            // A slider value of -1 means no arena is chosen and maps to null. Every other value is
            // passed through unchanged.
            return (sliderValue == -1) ? null : (int?)sliderValue;
        }

        public void OpponentHasChanged()
        {
            ConfigureBasedOnDifficulty();

            var playerDisplayData = CpuPlayerData.GetForIndex(OpponentId);

            OpponentFlag = playerDisplayData.Country;
            OpponentName = playerDisplayData.FullName;
            // Doubles every space, so "A B" becomes "A  B".
            OpponentNameWithExtraWhitespace = OpponentName.Replace(" ", "  ");

            var skill = playerDisplayData.Skill;
            var stamina = playerDisplayData.Stamina;

            // A four-star scale built from the opponent's skill. See GetStarFor for how each star
            // is chosen.
            SkillSprites = new[]
                               {
                                   GetStarFor(1, skill),
                                   GetStarFor(2, skill),
                                   GetStarFor(3, skill),
                                   GetStarFor(4, skill)
                               };
            StaminaSprites = new[]
                                 {
                                     GetStarFor(1, stamina),
                                     GetStarFor(2, stamina),
                                     GetStarFor(3, stamina),
                                     GetStarFor(4, stamina)
                                 };

            batData = BatData.ForBat(BatId);
        }

        private void ConfigureBasedOnDifficulty()
        {
            // Each difficulty from 2 to 11 gives a higher opponent index, and some levels share a
            // bat. Difficulty 0, 1 or any value outside the listed cases falls to the default,
            // which gives bat 1 and opponent 0.
            switch (Difficulty)
            {
                case 2:
                    BatId = 1;
                    OpponentId = 2;
                    break;
                case 3:
                    BatId = 2;
                    OpponentId = 6;
                    break;
                case 4:
                    BatId = 3;
                    OpponentId = 12;
                    break;
                case 5:
                    BatId = 3;
                    OpponentId = 15;
                    break;
                case 6:
                    BatId = 4;
                    OpponentId = 17;
                    break;
                case 7:
                    BatId = 4;
                    OpponentId = 19;
                    break;
                case 8:
                    BatId = 5;
                    OpponentId = 23;
                    break;
                case 9:
                    BatId = 6;
                    OpponentId = 28;
                    break;
                case 10:
                    BatId = 6;
                    OpponentId = 30;
                    break;
                case 11:
                    BatId = 7;
                    OpponentId = 31;
                    break;
                default:
                    BatId = 1;
                    OpponentId = 0;
                    break;
            }
        }

        private void CreateKutoStageVm(PlayerCardData playerData)
        {
            // Uses the player's own bat and skin from playerData, not the BatId derived from
            // difficulty.
            StageVm = new KutoStageVm(playerData.BatId, playerData.PlayerCard, playerData.SkinId);
        }

        private void CreatePlayerRating(PlayerCardData playerData)
        {
            var playerCard = playerData.PlayerCard;
            // A five-star scale. GetRating returns only whole numbers, so no half stars appear
            // here. For example, NationalCard rates 2, which gives two full stars and three empty
            // ones.
            PlayerRatingSprites = new[]
                                      {
                                          GetStarFor(1, GetRating(playerCard)),
                                          GetStarFor(2, GetRating(playerCard)),
                                          GetStarFor(3, GetRating(playerCard)),
                                          GetStarFor(4, GetRating(playerCard)),
                                          GetStarFor(5, GetRating(playerCard))
                                      };
        }

        private byte GetBestOfFromIndex(int bestOfIndex)
        {
            // Searches the three pairs in order. An index with no match gives a count of 1.
            var pair = bestOfPairs.FirstOrDefault(p => p.Index == bestOfIndex);
            return (pair == null) ? (byte)1 : pair.Value;
        }

        private byte GetBestOfIndex(int bestOf)
        {
            var pair = bestOfPairs.FirstOrDefault(p => p.Value == bestOf);
            // A count with no match gives index 0, so the next request moves to 3.
            return (pair == null) ? (byte)0 : pair.Index;
        }

        private float GetRating(PlayerCards playerCard)
        {
            switch (playerCard)
            {
                case PlayerCards.ClubCard:
                    return 1f;
                case PlayerCards.NationalCard:
                    return 2f;
                case PlayerCards.InternationalCard:
                    return 3f;
                case PlayerCards.WorldChampCard:
                    return 4f;
                case PlayerCards.GoldCard:
                    return 5f;
                default:
                    // A card not listed here rates 0, which shows every star empty.
                    return 0;
            }
        }

        /// <summary>
        /// Star i is full when max is at least i, half when max is at most 0.5 below i, and empty
        /// otherwise. With max 2.5, star 2 is full, star 3 is half and star 4 is empty.
        /// </summary>
        private Sprite GetStarFor(int i, float max)
        {
            if (max - i >= 0)
            {
                return VsConfigurationAtlas.FullStar;
            }
            return max - i >= -0.5 ? VsConfigurationAtlas.HalfStar : VsConfigurationAtlas.EmptyStar;
        }

        /// <summary>
        /// A class, not a struct, so FirstOrDefault returns null when nothing matches, and the
        /// lookups above test for that null.
        /// </summary>
        private class BestOfPair
        {
            public BestOfPair(byte index, byte value)
            {
                Index = index;
                Value = value;
            }

            public byte Index { get; private set; }

            public byte Value { get; private set; }
        }
    }
}
