/*
 * Returns four sprites, each property a fresh Sprite.CreateScaled call. Trophies, Gamecenter and R
 * stack on 0 with second arguments 0, 64 and 170, each the sum of those above. BoostRight starts
 * at Trophies' 102 width.
 */
namespace Dalvitro.Unity.TTT.Atlases {
	public static class TrophiesWonDialogAtlas
	{
		public static Dalvitro.Unity.Ui.Orthographic.Sprite BoostRight {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (102f, 0f, 82f, 110f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Gamecenter {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (0f, 64f, 97f, 106f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite R {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (0f, 170f, 102f, 68f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Trophies {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (0f, 0f, 102f, 64f); }
		}
	}
}
