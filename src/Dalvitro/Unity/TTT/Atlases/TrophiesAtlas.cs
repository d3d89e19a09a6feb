/*
 * Returns the trophy sprites, each property a fresh Sprite.CreateScaled call. BronzeOn, SilverOn
 * and GoldOn sit at 0, 40 and 80 on the 0 line, all 40 by 56, with their Off forms directly below
 * at 56. RightEnd follows at 112, which is twice 56.
 */
namespace Dalvitro.Unity.TTT.Atlases {
	public static class TrophiesAtlas
	{
		public static Dalvitro.Unity.Ui.Orthographic.Sprite BronzeOff {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (0f, 56f, 40f, 56f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite BronzeOn {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (0f, 0f, 40f, 56f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite GoldOff {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (80f, 56f, 40f, 56f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite GoldOn {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (80f, 0f, 40f, 56f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite RightEnd {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (0f, 112f, 40f, 14f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite SilverOff {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (40f, 56f, 40f, 56f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite SilverOn {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (40f, 0f, 40f, 56f); }
		}

		/// <summary>
		/// Stretch is one unit high at 50, which lies within BronzeOn's 0 to 56 span.
		/// </summary>
		public static Dalvitro.Unity.Ui.Orthographic.Sprite Stretch {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (0f, 50f, 40f, 1f); }
		}
	}
}
