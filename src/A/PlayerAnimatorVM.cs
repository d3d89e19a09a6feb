/*
 * Turns a YW record into four rows of start and end values, plus the record's target and pre-match
 * totals, for an animator view.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A {
	public sealed class PlayerAnimatorVM {
		public PlayerAnimatorVM(YW record) {
			var totals = record.MB;
			TargetPrestige = record.KB;
			PrestigeBeforeMatch = totals.SB;
			Row1 = new PlayerAnimatorRowVM(totals.SB, totals.WB);
			// Rows 1 to 3 are chained. With SB 100, WB 20, NB 5 and OB 10 they span 100 to 120,
			// 120 to 125 and 125 to 135, while Row4 starts at zero.
			Row2 = new PlayerAnimatorRowVM(Row1.To, totals.NB);
			Row3 = new PlayerAnimatorRowVM(Row2.To, totals.OB);
			Row4 = new PlayerAnimatorRowVM(0U, totals.TB);
		}

		public PlayerAnimatorRowVM Row1 {get; private set;}

		public PlayerAnimatorRowVM Row2 {get; private set;}

		public PlayerAnimatorRowVM Row3 {get; private set;}

		public PlayerAnimatorRowVM Row4 {get; private set;}

		public uint TargetPrestige {get; private set;}

		public uint PrestigeBeforeMatch {get; private set;}

		public sealed class PlayerAnimatorRowVM {
			public PlayerAnimatorRowVM(uint start, uint count) {
				From = start;
				To = From + count;
				// The text shows the row's own count, not its end value.
				ToText = count.ToString();
			}

			public uint From {get; private set;}

			public uint To {get; private set;}

			public string ToText {get; private set;}
		}
	}
}
