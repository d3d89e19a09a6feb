/*
 * Computes one player's post-match rewards. SetPlayer binds the player once and takes a snapshot
 * of their prestige. One update method then records the outcome and fills in the bonuses. For a
 * good outcome it also adds the prestige won to the player and asks the subclass to try a
 * lucky-dip skin unlock. Subclasses supply the good-sport bonus and the unlock, and both update
 * paths look up the lucky-dip range from the repository for PrestigeBeforeMatch.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity.TTT.Models.Multiplayer;

namespace Dalvitro.Unity.TTT.Models.Multiplayer
{
    public abstract class MatchResultsPlayer<TPlayer> : IMatchResultsPlayer where TPlayer : IMultiPlayer
    {
        private readonly ILuckyDipRepo luckyDipRepo;

        protected TPlayer Player;

        public byte GoodSportBonus { get; protected set; }
        /// <summary>
        /// Truncated to a byte: with WinnerBonus 70, GoodSportBonus 15 and 0.25, 85 × 0.25 = 21.25
        /// gives 21.
        /// </summary>
        public byte LevelBonus { get { return (byte) ((this.WinnerBonus + this.GoodSportBonus) * this.LevelBonusPercentage); } }
        public float LevelBonusPercentage { get; protected set; }
        public LuckyDipRange LuckyDipRange { get; protected set; }
        public MatchOutcomes Outcome { get; protected set; }
        public uint PrestigeBeforeMatch { get; protected set; }
        /// <summary>
        /// Sum of the three bonuses; with the figures above, 70 + 15 + 21 = 106.
        /// </summary>
        public byte PrestigeWon { get { return (byte) (this.WinnerBonus + this.GoodSportBonus + this.LevelBonus); } }
        public ushort? SkinId { get; protected set; }
        public bool SkinIsNew { get; protected set; }
        public byte WinnerBonus { get; protected set; }

        protected MatchResultsPlayer(ILuckyDipRepo luckyDipRepo)
        {
            this.luckyDipRepo = luckyDipRepo;
        }

        public void SetPlayer(TPlayer player)
        {
            // Binding a second time throws, and the message names the player passed on this call.
            if (this.Player != null) throw new InvalidOperationException("Player [{0}] has already been set on this GlassTableResultsPlayer".Fill(player.Name));

            this.Player = player;
            this.PrestigeBeforeMatch = player.Prestige;
        }

        public void UpdateForAbortedMatch()
        {
            // An aborted match takes the rewarded path with no winner bonus, so only the
            // good-sport and level bonuses apply.
            this.UpdateForGoodPlayer(MatchOutcomes.Aborted, 0);
        }

        private float GetLevelBonusPercentage(PlayerCards playerCard)
        {
            switch (playerCard)
            {
                case PlayerCards.ClubCard:
                    return 0.05f; //5%

                case PlayerCards.NationalCard:
                    return 0.1f; //10%

                case PlayerCards.InternationalCard:
                    return 0.15f; //15%

                case PlayerCards.WorldChampCard:
                    return 0.2f; //20%

                case PlayerCards.GoldCard:
                    return 0.25f; //25%

                // Any other card gives no level bonus.
                default:
                    return 0;
            }
        }

        protected void UpdateForGoodPlayer(MatchOutcomes outcome, byte winnerBonus)
        {
            this.Outcome = outcome;
            this.WinnerBonus = winnerBonus;
            this.GoodSportBonus = this.GetGoodSportBonus(outcome);
            this.LevelBonusPercentage = this.GetLevelBonusPercentage(this.Player.PlayerCard);
            // Prestige is read again here, replacing the snapshot from SetPlayer. The three bonus
            // fields must already be set, because PrestigeWon is computed from them on the next
            // line.
            this.PrestigeBeforeMatch = this.Player.Prestige;
            this.Player.Prestige = this.PrestigeBeforeMatch + this.PrestigeWon;
            this.LuckyDipRange = this.luckyDipRepo.GetRangeFor(this.PrestigeBeforeMatch);
            this.TryUnlockingSkin(this.Player.SkinId);
        }

        protected void UpdateForNaughtyPlayer(MatchOutcomes outcome)
        {
            this.Outcome = outcome;
            this.WinnerBonus = 0;
            this.GoodSportBonus = 0;
            this.LevelBonusPercentage = 0;
            // The player's prestige is left unchanged and every bonus is zero, so PrestigeWon
            // reads 0 and no skin is reported.
            this.LuckyDipRange = this.luckyDipRepo.GetRangeFor(this.PrestigeBeforeMatch);
            this.SkinIsNew = false;
            this.SkinId = null;
        }

        protected abstract void TryUnlockingSkin(ushort currentSkinId);
        protected abstract byte GetGoodSportBonus(MatchOutcomes outcome);
    }
}
