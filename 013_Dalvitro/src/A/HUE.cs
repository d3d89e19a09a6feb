using Dalvitro.Unity.TTT.Runtime;

namespace A {
	public sealed class HUE {
		/// <summary>
		/// Segments are laid end to end: the first starts at SB and each later one starts where the
		/// previous ends.
		/// </summary>
		public HUE(YW record) {
			var source = record;
			var totals = source.MB;
			TargetPrestige = source.KB;
			PrestigeBeforeMatch = totals.SB;
			// Example: SB=10, WB=3, NB=4, OB=2 gives ranges 10–13, 13–17 and 17–19.
			Row1 = new GUE(totals.SB, totals.WB);
			Row2 = new GUE(Row1.To, totals.NB);
			Row3 = new GUE(Row2.To, totals.OB);
			// This segment alone starts at zero rather than chaining from the others.
			Row4 = new GUE(0U, totals.TB);
		}

		public GUE Row1 {get; private set;}

		public GUE Row2 {get; private set;}

		public GUE Row3 {get; private set;}

		public GUE Row4 {get; private set;}

		public uint TargetPrestige {get; private set;}

		public uint PrestigeBeforeMatch {get; private set;}

		public sealed class GUE {
			public GUE(uint start, uint count) {
				From = start;
				// End is exclusive and uint, so start plus count wraps on overflow.
				To = From + count;
				ToText = count.ToString();
			}

			public uint From {get; private set;}

			public uint To {get; private set;}

			public string ToText {get; private set;}
		}
	}
}
