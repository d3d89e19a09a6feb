/*
 * Supplies four trophies-won sprites through Sprite.CreateScaled; Gamecenter's second argument 64
 * equals the fourth argument of Trophies, which starts at 0.
 */
using Dalvitro.Unity.Ui.Orthographic;

namespace Dalvitro.Unity.TTT.UI.Atlases
{
	public static class TrophiesWonAtlas
	{
		public static Sprite BoostRight   { get { return Sprite.CreateScaled(102,   0, 82, 110); } }
		public static Sprite Gamecenter   { get { return Sprite.CreateScaled(  0,  64, 97, 106); } }
		public static Sprite R            { get { return Sprite.CreateScaled(  0, 170, 102, 68); } }
		public static Sprite Trophies     { get { return Sprite.CreateScaled(  0,   0, 102, 64); } }
	}
}
