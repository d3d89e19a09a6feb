/*
 * Returns the five dialog icon sprites, each property calling Sprite.CreateScaled afresh on every
 * read with no caching. Warning, Information, Question and Connect share a 120 by 122 size, and
 * their first two arguments step by exactly 120 and 122, forming a two-by-two grid.
 */
namespace Dalvitro.Unity.TTT.Atlases {
	public static class DialogAtlas
	{
		public static Dalvitro.Unity.Ui.Orthographic.Sprite Connect {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (120f, 122f, 120f, 122f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Information {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (0f, 122f, 120f, 122f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Question {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (120f, 0f, 120f, 122f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Spinner {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (240f, 0f, 97f, 98f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Warning {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (0f, 0f, 120f, 122f); }
		}
	}
}
