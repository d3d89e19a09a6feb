/*
 * Holds a pre-match value and maps values within a PointRange onto 0 to 1.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A {
	public sealed class PrestigeBadgeVM {
		private readonly PointRange range;

		public PrestigeBadgeVM(PointRange range, uint target) {
			PrestigeBeforeMatch = target;
			this.range = range;
		}

		public uint PrestigeBeforeMatch {get; private set;}

		public float Normalise(uint value) {
			if (range == null)
				return 0.0F;

			var low = range.Low;
			var high = range.High;
			var span = (float)(high - low);

			// This check comes before the value comparisons, so an empty range yields 1 for any
			// value. With a range of 100 to 200, a value of 150 gives 0.5.
			if (low == high)
				return 1.0F;

			if (value >= high)
				return 1.0F;

			if (value <= low)
				return 0.0F;

			return (float)(value - low) / span;
		}
	}
}
