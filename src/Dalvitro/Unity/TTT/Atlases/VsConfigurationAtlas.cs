/*
 * Returns the versus-configuration sprites, each property a fresh Sprite.CreateScaled call.
 * ArenaOutline takes the first 237 across. The other sprites are packed from 237 onward: a
 * three-by-three button grid, with dots, stars, slider pieces, Lock, Mini and Vs below it.
 * Declaration follows name order, so stars and button states appear in a different order than
 * their numbers.
 */
namespace Dalvitro.Unity.TTT.Atlases {
	public static class VsConfigurationAtlas
	{
		public static Dalvitro.Unity.Ui.Orthographic.Sprite ArenaOutline {
			// ArenaOutline is the only sprite here passing the extra true argument to
			// CreateScaled.
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (0f, 0f, 237f, 436f, true); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite BigDot {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (303f, 249f, 66f, 66f); }
		}

		/// <summary>
		/// Both dots sit on 249, which is 166 plus 83, just under the last button row; 237 plus 66
		/// gives BigDot's 303.
		/// </summary>
		public static Dalvitro.Unity.Ui.Orthographic.Sprite BigDotUnavailable {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (237f, 249f, 66f, 66f); }
		}

		/// <summary>
		/// The buttons form a grid of 82 by 83 cells. The first argument is 237 for
		/// UnselectedUnavailable, 319 for Selected and 401 for Unselected, and the second is 0, 83
		/// and 166 for Button1, Button3 and Button5.
		/// </summary>
		public static Dalvitro.Unity.Ui.Orthographic.Sprite Button1Selected {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (319f, 0f, 82f, 83f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Button1Unselected {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (401f, 0f, 82f, 83f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Button1UnselectedUnavailable {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (237f, 0f, 82f, 83f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Button3Selected {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (319f, 83f, 82f, 83f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Button3Unselected {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (401f, 83f, 82f, 83f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Button3UnselectedUnavailable {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (237f, 83f, 82f, 83f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Button5Selected {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (319f, 166f, 82f, 83f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Button5Unselected {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (401f, 166f, 82f, 83f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Button5UnselectedUnavailable {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (237f, 166f, 82f, 83f); }
		}

		/// <summary>
		/// The stars step by their 40 width from 369, BigDot's 303 plus 66, in the order EmptyStar,
		/// HalfStar, FullStar.
		/// </summary>
		public static Dalvitro.Unity.Ui.Orthographic.Sprite EmptyStar {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (369f, 249f, 40f, 36f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite FullStar {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (449f, 249f, 40f, 36f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite HalfStar {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (409f, 249f, 40f, 36f); }
		}

		/// <summary>
		/// Lock begins at 315, which is 249 plus the 66 dot size; Mini starts at 361, Lock's 237
		/// plus 124.
		/// </summary>
		public static Dalvitro.Unity.Ui.Orthographic.Sprite Lock {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (237f, 315f, 124f, 124f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Mini {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (361f, 315f, 69f, 56f); }
		}

		/// <summary>
		/// The slider pieces sit edge to edge on 285, which is 249 plus the 36 star height: 369
		/// plus 14 gives SliderMiddle's 383, and 383 plus 6 gives SliderRightCap's 389.
		/// </summary>
		public static Dalvitro.Unity.Ui.Orthographic.Sprite SliderLeftCap {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (369f, 285f, 14f, 28f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite SliderMiddle {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (383f, 285f, 6f, 28f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite SliderRightCap {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (389f, 285f, 14f, 28f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Vs {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (363f, 373f, 94f, 90f); }
		}
	}
}
