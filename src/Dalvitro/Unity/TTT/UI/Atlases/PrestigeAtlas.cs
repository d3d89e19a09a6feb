/*
 * Exposes the prestige screen's dice and picture sprites, building each through
 * Sprite.CreateScaled whenever it is read.
 */
using Dalvitro.Unity.Ui.Orthographic;

namespace Dalvitro.Unity.TTT.UI.Atlases
{
	public static class PrestigeAtlas
	{
		public static Sprite Dice        { get { return Sprite.CreateScaled(184, 0, 72, 74); } }
		public static Sprite Picture     { get { return Sprite.CreateScaled(0, 0, 182, 117); } }
	}
}
