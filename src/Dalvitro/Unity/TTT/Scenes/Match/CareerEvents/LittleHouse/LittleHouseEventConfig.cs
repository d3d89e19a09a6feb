/*
 * Extends the shared career event config with the little house settings: the bonus per contiguous
 * hit, a callback that reports a scorer's result, and a suffix that picks the event's description
 * picture.
 */
using System;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse
{
	public class LittleHouseEventConfig : CareerEventConfig
	{
        readonly string pictureSuffix;

        public LittleHouseEventConfig(int bonusPerContiguousHit, int bronzeThreshold, int silverThreshold, int goldThreshold, int duration, int arenaIndex, int humanBatIndex, int id,
                                      Action<LittleHouseScorer> reportToGameCenter, string pictureSuffix = "")
            : base(bronzeThreshold, silverThreshold, goldThreshold, duration, arenaIndex, humanBatIndex, id)
		{
            this.pictureSuffix = pictureSuffix;
            BonusPerContiguousHit = bonusPerContiguousHit;
            ReportToGameCenter = reportToGameCenter;
		}

		public int BonusPerContiguousHit { get; private set; }
        public Action<LittleHouseScorer> ReportToGameCenter { get; private set; }

		protected override void ConfigurePictureTextureLoader()
		{
            // The loader is a lambda, so the texture is fetched only when the loader is invoked,
            // using the suffix given at construction.
            PictureTextureLoader = () => Assets.Textures.Natives.EventDescriptions.LittleHouse(pictureSuffix);
		}
	}
}
