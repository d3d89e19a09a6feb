/*
 * Returns four outline sprites, each property a fresh Sprite.CreateScaled call.
 * Outline_throwdown's second argument 240 matches Outline_knockout's 240 height, the only value
 * one of these sprites shares with another.
 */
namespace Dalvitro.Unity.TTT.Atlases {
	public static class StickersBaseAtlas
	{
		public static Dalvitro.Unity.Ui.Orthographic.Sprite Outline_knockout {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (228f, 0f, 130f, 240f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Outline_minigame {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (182f, 338f, 170f, 170f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Outline_throwdown {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (354f, 240f, 148f, 138f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Outline_training {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (4f, 166f, 162f, 164f); }
		}
	}
}
