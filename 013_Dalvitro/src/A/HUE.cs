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
			KB = source.KB;
			LB = totals.SB;
			// Example: SB=10, WB=3, NB=4, OB=2 gives ranges 10–13, 13–17 and 17–19.
			GB = new GUE(totals.SB, totals.WB);
			HB = new GUE(GB.EB, totals.NB);
			IB = new GUE(HB.EB, totals.OB);
			// This segment alone starts at zero rather than chaining from the others.
			JB = new GUE(0U, totals.TB);
		}

		public GUE GB {get; private set;}

		public GUE HB {get; private set;}

		public GUE IB {get; private set;}

		public GUE JB {get; private set;}

		public uint KB {get; private set;}

		public uint LB {get; private set;}

		public sealed class GUE {
			public GUE(uint start, uint count) {
				DB = start;
				// End is exclusive and uint, so start plus count wraps on overflow.
				EB = DB + count;
				FB = count.ToString();
			}

			public uint DB {get; private set;}

			public uint EB {get; private set;}

			public string FB {get; private set;}
		}
	}
}
