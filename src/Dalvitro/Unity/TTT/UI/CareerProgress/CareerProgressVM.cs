using System;
using System.Linq;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Assets.Textures.Natives;
using Dalvitro.Unity.TTT.Atlases;
using static Dalvitro.Unity.TTT.Data.Settings;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents;
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career;
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.UI.CareerProgress
{
    public class CareerProgressVM
    {
        private readonly ICareerProgressTranslations translations;
        private readonly string blackPanelLine2;
        private readonly string blackPanelLine2Value;
        private readonly string blackPanelLine3;
        private readonly string blackPanelLine3Value;
        private bool displayTrophyBonus;

        public static CareerProgressVM Create(StartingDetails startingDetails, string finish, Medal medal, bool requiresFade, int[] trophyIds, bool newLevelUnlocked, ICareerProgressTranslations translations, string prosOpinion = "")
        {
            // The starting reputation and both thresholds come from startingDetails; the total is
            // Career.Reputation as it stands when Create is called.
            return new CareerProgressVM(
                finish,
                medal,
                startingDetails.Reputation,
                Career.Reputation,
                startingDetails.MinThreshold,
                startingDetails.MaxThreshold,
                prosOpinion,
                trophyIds,
                newLevelUnlocked,
                translations,
                requiresFade);
        }

        /// <summary>
        /// Restores a saved summary. TotalReputationInDigits is counted again from the saved,
        /// formatted total.
        /// </summary>
        public CareerProgressVM(DTO.CareerProgressViewModelGameState state, int[] trophyIds, ICareerProgressTranslations translations)
        {
            this.translations = translations;
            // Rebuilds the medal sprite from its saved rectangle and rotation flag, the same
            // fields that SaveGameState writes.
            var sprite = new Sprite(state.MedalSprite.X, state.MedalSprite.Y, state.MedalSprite.W, state.MedalSprite.H, state.MedalSprite.RotateCcw);

            this.blackPanelLine2 = state.BlackPanelLine2;
            this.blackPanelLine3 = state.BlackPanelLine3;
            this.blackPanelLine2Value = state.BlackPanelLine2Value;
            this.blackPanelLine3Value = state.BlackPanelLine3Value;

            this.displayTrophyBonus = state.DisplayTrophyBonus;
            this.EventFinish = state.EventFinish;
            this.EventFinishX = state.EventFinishX;
            this.HasMedal = state.HasMedal;
            this.MedalSprite = sprite;
            this.NewLevelUnlocked = state.NewLevelUnlocked;
            this.NormalisedReputation = state.NormalisedReputation;
            this.NormalisedStartingReputation = state.NormalisedStartingReputation;
            this.ProsOpinion = state.ProsOpinion;
            this.RequiresFade = state.RequiresFade;
            this.TotalReputation = state.TotalReputation;
            this.TotalReputationInDigits = state.TotalReputation.Count(char.IsDigit);
            this.TrophyIds = trophyIds;
            Lines = new Lines[4];
            Lines[0] = new Lines(translations.EventFinish.Text, EventFinish, (float)(SY)Lang.Switch(68f, 68, 74, 74, 76));
            Lines[1] = new Lines(blackPanelLine2, blackPanelLine2Value, (float)(SY)Lang.Switch(120f, 120, 124, 124, 126));
            Lines[2] = new Lines(blackPanelLine3, blackPanelLine3Value, (float)(SY)Lang.Switch(170f, 170, 174, 174, 176));
            Lines[3] = new Lines(translations.TotalReputation.Text, TotalReputation, (float)(SY)Lang.Switch(219f, 219, 224, 224, 226));
            // The medal is not saved; its sprite tells gold and silver from the others.
            bool happy = sprite.Rect == CareerProgressAtlas.Gold.Rect || sprite.Rect == CareerProgressAtlas.Silver.Rect;
            this.WiffWaffTexture = () => happy ? Results.WiffWaffHappy : Results.WiffWaffIndifferent;
        }

        private CareerProgressVM(string finish, Medal medal, int startingReputation, int totalReputation, int minReputation, int maxReputation, string prosOpinion, int[] trophyIds, bool newLevelUnlocked, ICareerProgressTranslations translations, bool requiresFade = false)
        {
            this.translations = translations;
            EventFinish = finish;
            // N0 adds group separators and D0 gives the bare digits. For example, 12345 may show
            // as 12,345 with a digit count of 5.
            TotalReputation = totalReputation.ToString("N0");
            TotalReputationInDigits = totalReputation.ToString("D0").Length;

            Lines = new Lines[4];
            Lines[0] = new Lines(translations.EventFinish.Text, EventFinish, (float)(SY)Lang.Switch(68f, 68, 74, 74, 76));
            Lines[1] = new Lines(blackPanelLine2, blackPanelLine2Value, (float)(SY)Lang.Switch(120f, 120, 124, 124, 126));
            Lines[2] = new Lines(blackPanelLine3, blackPanelLine3Value, (float)(SY)Lang.Switch(170f, 170, 174, 174, 176));
            Lines[3] = new Lines(translations.TotalReputation.Text, TotalReputation, (float)(SY)Lang.Switch(219f, 219, 224, 224, 226));

            // Wraps the opinion in double quotes, so the default empty opinion becomes just a pair
            // of quotes.
            ProsOpinion = "\"{0}\"".Fill(prosOpinion);
            ChooseMedal(medal);
            // The finish text is placed further right when a medal is shown: 366 instead of 314.
            EventFinishX = (float)(SX)(HasMedal ? 366f : 314f);
            RequiresFade = requiresFade;

            // Both the final and the starting reputation are scaled against the same thresholds,
            // which lets the two values be compared directly.
            NormalisedReputation = NormalisedReputationCalculator.Calculate(totalReputation, minReputation, maxReputation);
            NormalisedStartingReputation = NormalisedReputationCalculator.Calculate(startingReputation, minReputation, maxReputation);
            TrophyIds = trophyIds;
            NewLevelUnlocked = newLevelUnlocked;
            displayTrophyBonus = true;
            // Gold and silver give the happy texture, and any other medal gives the indifferent
            // one. The lambda reads this captured flag each time it is called.
            bool happy = medal == Medal.Gold || medal == Medal.Silver;
            WiffWaffTexture = () => happy ? Results.WiffWaffHappy : Results.WiffWaffIndifferent;
        }

        /// <summary>
        /// Private, and kept so that SaveGameState can store the finish text and its x position.
        /// </summary>
        string EventFinish { get; set; }

        float EventFinishX { get; set; }

        public bool HasMedal { get; private set; }
        
        public Lines[] Lines { get; private set; }

        public Sprite MedalSprite { get; private set; }

        public bool NewLevelUnlocked { get; private set; }
        
        public float NormalisedReputation { get; private set; }

        public float NormalisedStartingReputation { get; private set; }

        public string ProsOpinion { get; private set; }

        public bool RequiresFade { get; private set; }

        public string TotalReputation { get; private set; }

        public int[] TrophyIds { get; private set; }

        public Func<ITexturino> WiffWaffTexture { get; private set; }

        /// <summary>
        /// Counts digits only, without separators, and can be set from outside.
        /// </summary>
        public float TotalReputationInDigits { get; set; }

        /// <summary>
        /// The middle two lines are saved as the black panel's lines; TrophyIds and
        /// TotalReputationInDigits are not part of the saved state. TrophyIds is passed back in
        /// separately on restore.
        /// </summary>
        public DTO.CareerProgressViewModelGameState SaveGameState()
        {
            // Flattens the sprite into its location, its size and its counterclockwise rotation
            // flag.
            var sprite = new DTO.SpriteDto
            {
                X = MedalSprite.Location.x,
                Y = MedalSprite.Location.y,
                W = MedalSprite.Size.Width,
                H = MedalSprite.Size.Height,
                RotateCcw = MedalSprite.RotateVerticesCcw
            };

            return new DTO.CareerProgressViewModelGameState
            {
                BlackPanelLine2 = Lines[1].Label,
                BlackPanelLine3 = Lines[2].Label,
                BlackPanelLine2Value = Lines[1].Value,
                BlackPanelLine3Value = Lines[2].Value,
                DisplayTrophyBonus = displayTrophyBonus,
                EventFinish = EventFinish,
                EventFinishX = EventFinishX,
                HasMedal = HasMedal,
                MedalSprite = sprite,
                NewLevelUnlocked = NewLevelUnlocked,
                NormalisedReputation = NormalisedReputation,
                NormalisedStartingReputation = NormalisedStartingReputation,
                ProsOpinion = ProsOpinion,
                RequiresFade = RequiresFade,
                TotalReputation = TotalReputation
            };
        }

        public void SetBackToBackBonus(int hits, int bonusPerHit)
        {
            displayTrophyBonus = false;
            Lines[2].Label = translations.BackToBackBonus.Text;
            // For example, 12 hits at 250 each reads "12 x 250R"; the other per-hit setters put
            // two spaces on each side of the x.
            Lines[2].Value = "{0} x {1:N0}R".Fill(hits, bonusPerHit);
        }

        public void SetBallsHitBonus(int hits, int bonusPerHit)
        {
            displayTrophyBonus = false;
            Lines[2].Label = translations.BallsHitBonus.Text;
            Lines[2].Value = "{0}  x  {1:N0}R".Fill(hits, bonusPerHit);
        }

        public void SetHalfTableFaultsBonus(int faults, int bonus)
        {
            displayTrophyBonus = false;
            Lines[2].Label = translations.NoFaultBonus.Text;
            // Zero faults shows the Perfect text; otherwise the value shows the count followed by
            // the Faults text. For example, 3 faults with a bonus of 1500 reads as 1,500R followed
            // by that text in brackets.
            string s = faults == 0 ? translations.Perfect.Text : "{0} {1}".Fill(faults, translations.Faults.Text);
            Lines[2].Value = "{0:N0}R  ({1})".Fill(bonus, s);
        }

        public void SetLongestRallyBonus(int returns, int bonusPerReturn)
        {
            displayTrophyBonus = false;
            Lines[2].Label = translations.LongestRallyBonus.Text;
            Lines[2].Value = "{0}  x  {1:N0}R".Fill(returns, bonusPerReturn);
        }

        public void SetReputationEarned(int value)
        {
            Lines[1].Label = translations.ReputationEarned.Text;
            Lines[1].Value = value.ToString("N0") + "R";
        }

        public void SetReturnsBonus(int returns, int bonusPerReturn)
        {
            displayTrophyBonus = false;
            Lines[2].Label = translations.ReturnsBonus.Text;
            Lines[2].Value = "{0}  x  {1:N0}R".Fill(returns, bonusPerReturn);
        }

        public void SetTrophyBonus()
        {
            if (!displayTrophyBonus) { return; }

            // Looks up each trophy's reputation by id and sums them. For example, trophies worth
            // 500 and 1500 give 2,000R, and an empty id list gives 0R.
            int trophyBonus = TrophyIds.Select(Trophies.GetForId).Sum(t => t.Reputation);

            Lines[2].Label = translations.AchievementBonus.Text;
            Lines[2].Value = trophyBonus.ToString("N0") + "R";
        }

        private void ChooseMedal(Medal medal)
        {
            // Assumes a medal and clears the flag only for values other than bronze, silver and
            // gold, which also leaves MedalSprite untouched.
            HasMedal = true;
            switch (medal)
            {
                case Medal.Bronze:
                    MedalSprite = CareerProgressAtlas.Bronze;
                    break;
                case Medal.Silver:
                    MedalSprite = CareerProgressAtlas.Silver;
                    break;
                case Medal.Gold:
                    MedalSprite = CareerProgressAtlas.Gold;
                    break;
                default:
                    HasMedal = false;
                    break;
            }
        }
    }
}
