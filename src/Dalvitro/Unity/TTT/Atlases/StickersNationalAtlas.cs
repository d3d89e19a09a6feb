/*
 * Returns the nine national event stickers, Event_11 to Event_19, each property a fresh
 * Sprite.CreateScaled call, matching Event_0n in StickersClubAtlas position for position.
 * Event_11, 14, 15 and 19 repeat the club numbers. Event_12 starts at 294 rather than 292, and
 * Event_13, 16, 17 and 18 differ too.
 */
namespace Dalvitro.Unity.TTT.Atlases {
	public static class StickersNationalAtlas
	{
		public static Dalvitro.Unity.Ui.Orthographic.Sprite Event_11 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (10f, 6f, 136f, 138f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Event_12 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (294f, 0f, 110f, 210f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Event_13 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (144f, 144f, 148f, 152f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Event_14 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (4f, 392f, 128f, 114f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Event_15 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (152f, 6f, 136f, 138f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Event_16 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (142f, 392f, 128f, 114f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Event_17 {
			// Event_17 at 300, 400 with size 212 by 112 gives 512 in both sums, and is larger than
			// the 206 by 110 of Event_07 and Event_27.
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (300f, 400f, 212f, 112f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Event_18 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (0f, 148f, 146f, 148f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Event_19 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (402f, 0f, 110f, 210f); }
		}
	}
}
