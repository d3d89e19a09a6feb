/*
 * Names every scorer sprite as a static property, each returning the result of a fresh
 * Sprite.CreateScaled call with four fixed numbers, plus a fifth argument for Chip. Callers pick
 * sprites by property name. There is no lookup by digit, so code that shows a score has to map
 * each number to Score_n, Scorergames_n or Scorerpoints_n itself. Properties are declared in name
 * order, not in the order of their numbers, so neighbours in the source are not neighbours in the
 * numbers.
 */
namespace Dalvitro.Unity.TTT.Atlases {
	public static class ScorerAtlas
	{
		/// <summary>
		/// Bluefill is a 28 by 28 square at 484, 484, and 484 plus 28 reaches 512.
		/// </summary>
		public static Dalvitro.Unity.Ui.Orthographic.Sprite Bluefill {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (484f, 484f, 28f, 28f); }
		}

		/// <summary>
		/// Boost and Chip share the first argument 250. Boost's 346 plus 38 ends at 384, below
		/// Chip's 390.
		/// </summary>
		public static Dalvitro.Unity.Ui.Orthographic.Sprite Boost {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (250f, 346f, 118f, 38f); }
		}

		/// <summary>
		/// Bronze, Silver and Gold share 316 and the 48 by 42 size. Their second arguments step by
		/// that height, 124, 166 and 208, so Silver lies between the other two in the numbers
		/// though it is declared later.
		/// </summary>
		public static Dalvitro.Unity.Ui.Orthographic.Sprite Bronze {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (316f, 124f, 48f, 42f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Carbon {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (378f, 346f, 56f, 56f); }
		}

		/// <summary>
		/// Carbonfibre's 414 plus its 98 width ends at 512, as does Cover's 400 plus 112.
		/// </summary>
		public static Dalvitro.Unity.Ui.Orthographic.Sprite Carbonfibre {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (414f, 0f, 98f, 98f); }
		}

		/// <summary>
		/// Chip is the only scorer sprite that passes the extra true argument; what that flag does
		/// belongs to CreateScaled, so keep it when editing these numbers.
		/// </summary>
		public static Dalvitro.Unity.Ui.Orthographic.Sprite Chip {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (250f, 390f, 76f, 24f, true); }
		}

		/// <summary>
		/// Circ's 138 width is where Gun's first argument begins, and Circ's 136 height is where
		/// Forfeit and TimeOut start.
		/// </summary>
		public static Dalvitro.Unity.Ui.Orthographic.Sprite Circ {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (0f, 0f, 138f, 136f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Clear {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (442f, 346f, 68f, 64f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Cover {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (400f, 124f, 112f, 110f); }
		}

		/// <summary>
		/// Forfeit and TimeOut sit side by side at 136, their first arguments 0 and 80 stepping by
		/// the shared 80 size.
		/// </summary>
		public static Dalvitro.Unity.Ui.Orthographic.Sprite Forfeit {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (0f, 136f, 80f, 80f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Gold {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (316f, 208f, 48f, 42f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Green {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (471f, 435f, 64f, 32f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Gun {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (138f, 0f, 264f, 124f); }
		}

		/// <summary>
		/// InfinitySmall starts at 327, one past Chip's 250 plus 76, on the same 390 line.
		/// </summary>
		public static Dalvitro.Unity.Ui.Orthographic.Sprite InfinitySmall {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (327f, 390f, 40f, 22f); }
		}

		/// <summary>
		/// Pause shares the 338 line with Score_8 and Score_9.
		/// </summary>
		public static Dalvitro.Unity.Ui.Orthographic.Sprite Pause {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (142f, 338f, 92f, 97f); }
		}

		/// <summary>
		/// RedCard and YellowCard share 364, which is Bronze's 316 plus 48; their second arguments
		/// 124 and 171 differ by the 47 height.
		/// </summary>
		public static Dalvitro.Unity.Ui.Orthographic.Sprite RedCard {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (364f, 124f, 36f, 47f); }
		}

		/// <summary>
		/// Score_0 is the only sprite with half-unit arguments, 41.5 and 249.5. The digits Score_0
		/// to Score_9 keep heights of 82 or 84 but vary in width from 38 to 60, so spacing them by
		/// one fixed step would not match these widths.
		/// </summary>
		public static Dalvitro.Unity.Ui.Orthographic.Sprite Score_0 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (41.5f, 249.5f, 58f, 84f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Score_1 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (104f, 254f, 38f, 82f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Score_2 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (146f, 252f, 56f, 84f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Score_3 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (208f, 252f, 52f, 84f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Score_4 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (264f, 254f, 60f, 82f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Score_5 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (330f, 252f, 52f, 84f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Score_6 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (388f, 252f, 54f, 84f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Score_7 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (446f, 254f, 58f, 82f); }
		}

		/// <summary>
		/// Score_8 and Score_9 begin a second row at 338, after Score_1 to Score_7 on the 252 to
		/// 254 line.
		/// </summary>
		public static Dalvitro.Unity.Ui.Orthographic.Sprite Score_8 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (6f, 338f, 54f, 84f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Score_9 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (66f, 338f, 56f, 84f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Score_hyphen {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (4f, 284f, 34f, 22f); }
		}

		/// <summary>
		/// Scorergames_0 to Scorergames_3 sit on the 434 to 436 line with first arguments 292, 340,
		/// 386 and 434, about 48 apart.
		/// </summary>
		public static Dalvitro.Unity.Ui.Orthographic.Sprite Scorergames_0 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (292f, 436f, 30f, 30f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Scorergames_1 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (340f, 436f, 28f, 30f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Scorergames_2 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (386f, 436f, 30f, 32f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Scorergames_3 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (434f, 434f, 30f, 34f); }
		}

		/// <summary>
		/// Scorerpoints_0 to Scorerpoints_9 run along the 476 to 478 line from 10 to 432, stepping
		/// by 46 or 48.
		/// </summary>
		public static Dalvitro.Unity.Ui.Orthographic.Sprite Scorerpoints_0 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (10f, 478f, 30f, 30f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Scorerpoints_1 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (58f, 478f, 28f, 30f); }
		}

		/// <summary>
		/// Scorerpoints_10 to Scorerpoints_15 are declared between Scorerpoints_1 and
		/// Scorerpoints_2 only by name ordering. Their numbers form their own row at 436 to 438,
		/// starting at 4 with widths of 38 to 40.
		/// </summary>
		public static Dalvitro.Unity.Ui.Orthographic.Sprite Scorerpoints_10 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (4f, 438f, 40f, 26f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Scorerpoints_11 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (52f, 438f, 38f, 26f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Scorerpoints_12 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (98f, 438f, 40f, 26f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Scorerpoints_13 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (146f, 438f, 40f, 28f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Scorerpoints_14 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (192f, 436f, 40f, 28f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Scorerpoints_15 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (240f, 438f, 40f, 28f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Scorerpoints_2 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (104f, 478f, 30f, 32f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Scorerpoints_3 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (150f, 478f, 30f, 32f); }
		}

		/// <summary>
		/// Scorerpoints_4 starts at 476, two above the 478 most of its row uses, and is the tallest
		/// there at 36.
		/// </summary>
		public static Dalvitro.Unity.Ui.Orthographic.Sprite Scorerpoints_4 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (196f, 476f, 30f, 36f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Scorerpoints_5 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (244f, 478f, 30f, 34f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Scorerpoints_6 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (292f, 476f, 30f, 34f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Scorerpoints_7 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (338f, 478f, 30f, 34f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Scorerpoints_8 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (386f, 478f, 30f, 32f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Scorerpoints_9 {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (432f, 478f, 30f, 34f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite Silver {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (316f, 166f, 48f, 42f); }
		}

		/// <summary>
		/// Soloscorepanel shares Gun's 138 and 264, and 61 plus 63 equals Gun's 124, so read as
		/// origin and size its rectangle is the lower part of Gun's.
		/// </summary>
		public static Dalvitro.Unity.Ui.Orthographic.Sprite Soloscorepanel {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (138f, 61f, 264f, 63f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite TimeOut {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (80f, 136f, 80f, 80f); }
		}

		public static Dalvitro.Unity.Ui.Orthographic.Sprite YellowCard {
			get { return Dalvitro.Unity.Ui.Orthographic.Sprite.CreateScaled (364f, 171f, 36f, 47f); }
		}
	}
}
