/*
 * Holds the settings of one accuracy-zones event: the base class takes the medal thresholds,
 * duration, arena, bat and id, and this class adds the per-hit bonus value and a callback that is
 * handed the scorer.
 */
using System;
using Dalvitro.Unity.Widgets;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.TimedEventsCommon;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.AccuracyZones
{
    public class AccuracyZonesEventConfig : CareerEventConfig
    {
        public AccuracyZonesEventConfig(int bonusPerReturn, int bronzeThreshold, int silverThreshold, int goldThreshold,
                                        int duration, int arenaIndex, int humanBatIndex, int id,
                                        Action<AccuracyZonesScorer> reportToGameCenter)
            : base(bronzeThreshold, silverThreshold, goldThreshold, duration, arenaIndex, humanBatIndex, id)
        {
            BonusPerContiguousHit = bonusPerReturn;
            ReportToGameCenter = reportToGameCenter;
        }


        public int BonusPerContiguousHit { get; private set; }

        /// <summary>
        /// Unlike the bonus, this has a public setter, so the callback can be replaced after
        /// construction.
        /// </summary>
        public Action<AccuracyZonesScorer> ReportToGameCenter { get; set; }


        protected override void ConfigurePictureTextureLoader()
        {
            // Stored as a lambda, so the texture is only fetched when the loader is invoked.
            PictureTextureLoader = () => Assets.Textures.Natives.EventDescriptions.AccuracyZones;
        }
    }
}
