/*
 * Holds the career event settings for skittles. On top of the base thresholds, duration, arena and
 * bat, it carries the balls-hit bonus, the starting level index, a score-reporting action and a
 * suffix that picks the description picture.
 */
using System;
using Dalvitro.Unity.Widgets;
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Skittles
{
    public class SkittlesEventConfig : CareerEventConfig
    {
        readonly string pictureSuffix;

        public SkittlesEventConfig(int bonusPerReturn, int bronzeThreshold, int silverThreshold, int goldThreshold,
            int duration, int arenaIndex, int humanBatIndex, int startAtLevel, int id, Action<SkittlesScorer> reportToGameCenter, string pictureSuffix = "") :
            base(bronzeThreshold, silverThreshold, goldThreshold, duration, arenaIndex, humanBatIndex, id)
        {
            this.pictureSuffix = pictureSuffix;
            // The bonusPerReturn argument becomes BonusPerBallHit, the reputation bonus given per
            // bat contact.
            BonusPerBallHit = bonusPerReturn;
            StartAtLevel = startAtLevel;
            ReportToGameCenter = reportToGameCenter;
        }

        public int BonusPerBallHit { get; private set; }
        public Action<SkittlesScorer> ReportToGameCenter { get; private set; }
        public int StartAtLevel { get; private set; }

        protected override void ConfigurePictureTextureLoader()
        {
            // The texture loads only when the loader is called, with the suffix passed along.
            PictureTextureLoader = () => Assets.Textures.Natives.EventDescriptions.Skittles(pictureSuffix);
        }
    }
}
