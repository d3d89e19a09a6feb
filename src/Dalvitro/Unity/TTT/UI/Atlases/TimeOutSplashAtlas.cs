/*
 * Supplies the time-out splash hand sprite, rebuilt via CreateScaled on each read.
 */
using Dalvitro.Unity.Ui.Orthographic;

namespace Dalvitro.Unity.TTT.UI.Atlases
{
	public static class TimeOutSplashAtlas
	{
		public static Sprite Hand        { get { return Sprite.CreateScaled(0, 0, 176, 173); } }
	}
}
