/*
 * Returns the nine club event stickers, Event_01 to Event_09, each property a fresh
 * Sprite.CreateScaled call. StickersNationalAtlas and StickersInternationalAtlas repeat this
 * layout position for position under Event_1n and Event_2n, with most numbers equal and a few off
 * by one to six. Each class keeps its own copies, so editing one leaves the others as they were.
 */
namespace Dalvitro.Unity.TTT.Atlases {
	public static class StickersClubAtlas
	{
		public static Dalvitro.Unity.Ui.Orthographic.Sprite Event_01 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (10f, 6f, 136f, 138f); }
		}

		/// <summary>
		/// Event_02's 292 plus its 110 width gives 402, where Event_09 begins; both are 110 by 210.
		/// </summary>
		public static Dalvitro.Unity.Ui.Orthographic.Sprite Event_02 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (292f, 0f, 110f, 210f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Event_03 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (146f, 148f, 146f, 146f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Event_04 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (4f, 392f, 128f, 114f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Event_05 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (152f, 6f, 136f, 138f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Event_06 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (142f, 392f, 134f, 114f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Event_07 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (302f, 402f, 206f, 110f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Event_08 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (0f, 148f, 144f, 146f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Event_09 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (402f, 0f, 110f, 210f); }
		}
	}
}
