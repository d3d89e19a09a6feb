/*
 * Holds Squares settings on top of the shared career config: the bonus per return, whether the
 * camera may retreat, and a callback that reports a finished scorer. The ball colour is set to
 * orange. The picture loader is a delegate, so the texture is fetched with the stored suffix only
 * when the delegate is invoked.
 */
using System;
using Dalvitro.Unity.Widgets;
using static Dalvitro.Unity.TTT.Scenes.Match.Widgets.Ball;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Squares
{
	public class SquaresEventConfig : CareerEventConfig
	{
		readonly string pictureSuffix;

		public SquaresEventConfig(
			int bonusPerReturn,
			int bronzeThreshold,
			int silverThreshold,
			int goldThreshold,
			int duration,
			int arenaIndex,
			int humanBatIndex,
			int id,
			bool allowCameraRetreat,
			Action<SquaresScorer> reportToGameCenter,
			string pictureSuffix = ""
		)
			: base(
				bronzeThreshold,
				silverThreshold,
				goldThreshold,
				duration,
				arenaIndex,
				humanBatIndex,
				id
			)
		{
			this.pictureSuffix = pictureSuffix;
			BonusPerReturn = bonusPerReturn;
			AllowCameraRetreat = allowCameraRetreat;
			ReportToGameCenter = reportToGameCenter;
			BallColour = Colour.Orange;
		}

		public bool AllowCameraRetreat { get; private set; }
		public int BonusPerReturn { get; private set; }
		public Action<SquaresScorer> ReportToGameCenter { get; private set; }

		protected override void ConfigurePictureTextureLoader()
		{
			PictureTextureLoader = delegate { return Assets.Textures.Natives.EventDescriptions.Squares(pictureSuffix); };
		}
	}
}
