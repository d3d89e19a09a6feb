/*
 * Returns the nine international event stickers, Event_21 to Event_29, each property a fresh
 * Sprite.CreateScaled call, with Event_2n lining up with Event_0n in StickersClubAtlas. Event_21,
 * 22, 25, 27 and 29 repeat the club numbers exactly, while Event_23, 24, 26 and 28 differ
 * slightly.
 */
namespace Dalvitro.Unity.TTT.Atlases {
	public static class StickersInternationalAtlas
	{
		public static Dalvitro.Unity.Ui.Orthographic.Sprite Event_21 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (10f, 6f, 136f, 138f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Event_22 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (292f, 0f, 110f, 210f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Event_23 {
			// For both Event_23 and Event_28 the second argument plus the fourth gives 294: 144
			// plus 150 and 146 plus 148.
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (146f, 144f, 146f, 150f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Event_24 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (3f, 392f, 129f, 114f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Event_25 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (152f, 6f, 136f, 138f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Event_26 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (143f, 392f, 128f, 114f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Event_27 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (302f, 402f, 206f, 110f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Event_28 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (0f, 146f, 144f, 148f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Event_29 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (402f, 0f, 110f, 210f); }
		}
	}
}
