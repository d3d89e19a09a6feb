/*
 * Returns the Back and Logo sprites, each property calling Sprite.CreateScaled afresh on every
 * read.
 */
using Dalvitro.Unity.Ui.Orthographic;

namespace Dalvitro.Unity.TTT.Atlases
{
	public static class MainMenuMiscAtlas
	{
		public static Sprite Back { get { return Sprite.CreateScaled (299, 0, 66, 68); } }
		public static Sprite Logo { get { return Sprite.CreateScaled (0, 0, 297, 92); } }

	}

}
