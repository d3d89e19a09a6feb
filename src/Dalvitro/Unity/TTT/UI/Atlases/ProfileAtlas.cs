/*
 * Supplies the profile screen's dot, close, flag-border and slider sprites, each created anew via
 * Sprite.CreateScaled on read.
 */
using Dalvitro.Unity.Ui.Orthographic;

namespace Dalvitro.Unity.TTT.UI.Atlases
{
	public static class ProfileAtlas
	{
		public static Sprite BigDot             { get { return Sprite.CreateScaled(133, 70, 66, 64); } }
		public static Sprite Close              { get { return Sprite.CreateScaled(133,  0, 64, 68); } }
		public static Sprite FlagBorder         { get { return Sprite.CreateScaled(  0,  0, 131, 85); } }
		/// <summary>
		/// The three slider pieces share 87 and 28; since 97 + 14 = 111 and 111 + 6 = 117, left
		/// cap, middle and right cap follow each other.
		/// </summary>
		public static Sprite SliderLeftCap      { get { return Sprite.CreateScaled( 97, 87,  14, 28); } }
		public static Sprite SliderMiddle       { get { return Sprite.CreateScaled(111, 87,   6, 28); } }
		public static Sprite SliderRightCap     { get { return Sprite.CreateScaled(117, 87,  14, 28); } }
	}
}
