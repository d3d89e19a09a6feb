/*
 * Holds the settings for one half-table event. Medal thresholds, duration, arena, bat and id go to
 * the base, while fault bonuses, bounciness, the rebound time range, a score reporter and optional
 * target lifetimes are kept here.
 */
using System;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.TimedEventsCommon;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable
{
    public class HalfTableEventConfig : CareerEventConfig
    {
        public HalfTableEventConfig(int[] faultsBonuses, int bronzeThreshold, int silverThreshold, int goldThreshold, int duration,
            int arenaIndex, int humanBatIndex, float ballBounciness, Range2 reboundTimeRange, int id, Action<HalfTableScorer> reportToGameCenter,
            float? largeTargetTimeToLive = null, float? mediumTargetTimeToLive = null, float? smallTargetTimeToLive = null)
            : base(bronzeThreshold, silverThreshold, goldThreshold, duration, arenaIndex, humanBatIndex, id)
        {
            FaultsBonuses = faultsBonuses;
            BallBounciness = ballBounciness;
            ReboundTimeRange = reboundTimeRange;
            ReportToGameCenter = reportToGameCenter;
            // Each time-to-live stays null unless it is given.
            LargeTargetTimeToLive = largeTargetTimeToLive;
            MediumTargetTimeToLive = mediumTargetTimeToLive;
            SmallTargetTimeToLive = smallTargetTimeToLive;
        }
        public float BallBounciness { get; private set; }
        /// <summary>
        /// Passed to each HalfTableScorer as it is built.
        /// </summary>
        public int[] FaultsBonuses { get; private set; }
        public float? LargeTargetTimeToLive { get; private set; }
        public float? MediumTargetTimeToLive { get; private set; }
        public Range2 ReboundTimeRange { get; private set; }
        /// <summary>
        /// Called by HalfTableEvent.OnEventComplete with the final scorer.
        /// </summary>
        public Action<HalfTableScorer> ReportToGameCenter { get; private set; }
        public float? SmallTargetTimeToLive { get; private set; }
        protected override void ConfigurePictureTextureLoader()
        {
            // The lambda defers fetching the texture until PictureTextureLoader is invoked.
            PictureTextureLoader = () => Assets.Textures.Natives.EventDescriptions.HalfTable;
        }
    }
}
