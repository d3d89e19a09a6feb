/*
 * Holds a partner player's point breakdown for one result and applies it to the player's info.
 * SetPlayer must be called once, before SetResult, because SetResult reads the stored info.
 * SetResult fills win and leg points and a sponsorship multiplier, adds the total to the player's
 * points and fetches the points view. SetNoResult zeroes the breakdown. Subclasses supply the leg
 * points and react through OnSetResults.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class PartnerPlayerResultDetail<A> : PartnerPlayerResult where A : PartnerPlayerInfo
    {
        public byte NumberOfLegsBasePoints { get; protected set; }

        public byte SpecificBasePoints
        {
            // The two base values are summed, scaled, then truncated to a byte: 10 wins plus 6
            // legs at a multiplier of 0.1 gives 1.6, which is stored as 1.
            get { return (byte)((NumberOfWinsBasePoints + NumberOfLegsBasePoints) * SponsorshipLevelMultiplier); }
        }

        public float SponsorshipLevelMultiplier { get; protected set; }

        public PartnerPoints Points { get; protected set; }

        public PartnerPlayerResolution Resolution { get; protected set; }

        public uint PreviousLevelPoints { get; protected set; }

        public byte TotalPoints
        {
            // Adds the bonus to both base values, so 10, 6 and a bonus of 1 give 17.
            get { return (byte)(NumberOfWinsBasePoints + NumberOfLegsBasePoints + SpecificBasePoints); }
        }

        public ushort? ViewedIncentiveId { get; protected set; }

        public bool RequiresYarukizuNotification { get; protected set; }

        public byte NumberOfWinsBasePoints { get; protected set; }

        protected A PartnerPlayerInfo;

        private readonly PartnerResultApi partnerResultApi;

        protected PartnerPlayerResultDetail(PartnerResultApi partnerResultApi)
        {
            this.partnerResultApi = partnerResultApi;
        }

        public void SetPlayer(A partnerPlayerInfo)
        {
            // A second assignment throws, so each instance belongs to one player.
            if (PartnerPlayerInfo != null)
            {
                throw new InvalidOperationException(
                    $"Player [{partnerPlayerInfo.CompetitorId}] has already been set on this GlassTableResultsPlayer");
            }

            this.PartnerPlayerInfo = partnerPlayerInfo;
            PreviousLevelPoints = partnerPlayerInfo.Points;
        }

        public void SetResult()
        {
            // This overload records a win with zero win points.
            SetResult(PartnerPlayerResolution.WIN, 0);
        }

        private float GetSponsorshipLevelMultipler(PartnerIncentiveType incentiveType)
        {
            switch (incentiveType)
            {
                case PartnerIncentiveType.ClubCard:
                    return 0.05f;
                case PartnerIncentiveType.NationalCard:
                    return 0.1f;
                case PartnerIncentiveType.InternationalCard:
                    return 0.15f;
                case PartnerIncentiveType.WorldChampCard:
                    return 0.2f;
                case PartnerIncentiveType.GoldCard:
                    return 0.25f;
            }

            // Incentive types not listed give no bonus.
            return 0f;
        }

        protected void SetResult(PartnerPlayerResolution playerResolution, byte numberOfWins)
        {
            Resolution = playerResolution;

            NumberOfWinsBasePoints = numberOfWins;

            NumberOfLegsBasePoints = GetNumberOfLegsBasePoints(playerResolution);

            SponsorshipLevelMultiplier =
                GetSponsorshipLevelMultipler(PartnerPlayerInfo.SponsorshipLevel);

            // The total before this result is kept first. A player at 100 with TotalPoints of 17
            // ends at 117, and the points view below is looked up from 100.
            PreviousLevelPoints = PartnerPlayerInfo.Points;

            PartnerPlayerInfo.Points = PreviousLevelPoints + TotalPoints;

            Points = partnerResultApi.GetPointsForTotalScore(PreviousLevelPoints);

            OnSetResults(PartnerPlayerInfo.IncentiveId);
        }

        protected void SetNoResult(PartnerPlayerResolution playerResolution)
        {
            Resolution = playerResolution;
            NumberOfWinsBasePoints = 0;
            NumberOfLegsBasePoints = 0;
            SponsorshipLevelMultiplier = 0f;
            Points = partnerResultApi.GetPointsForTotalScore(PreviousLevelPoints);
            RequiresYarukizuNotification = false;
            ViewedIncentiveId = null;
        }

        protected abstract void OnSetResults(ushort incentiveId);

        protected abstract byte GetNumberOfLegsBasePoints(PartnerPlayerResolution playerResolution);
    }
}
