/*
 * Supplies the pause-screen background sprites, each built by Sprite.CreateScaled on every read
 * rather than cached.
 */
using Dalvitro.Unity.Ui.Orthographic;

namespace Dalvitro.Unity.TTT.UI.Atlases
{
	public static class PauseScreenBackgroundAtlas
	{
		public static Sprite RepeatingTile        { get { return Sprite.CreateScaled(22, 415, 860, 97); } }
		/// <summary>
		/// Second arguments step by the fourth: 28 + 129 = 157 for Tab1On, then 286, then 415 for
		/// the tile.
		/// </summary>
		public static Sprite Tab0On               { get { return Sprite.CreateScaled(22, 28, 860, 129); } }
		public static Sprite Tab1On               { get { return Sprite.CreateScaled(22, 157, 860, 129); } }
		public static Sprite Tab2On               { get { return Sprite.CreateScaled(22, 286, 860, 129); } }
	}
}
