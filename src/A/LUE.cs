/*
 * Alternates between two player ids and draws ONE.AB results for roster ids other than the
 * opponent, avoiding the same pick twice in a row.
 */
using Dalvitro.Unity.TTT.Runtime;
using System.Linq;

namespace A {
	public sealed class LUE {
		private readonly ushort firstId;
		private readonly ushort[] candidateIds;
		private readonly ushort secondId;
		private ushort currentId;
		private ushort lastCandidateId;
		private bool isEnabled;
		private YH portrait;

		public LUE(QAB roster, ushort first, ushort second, bool enabled) {
			var opponent = second;
			firstId = first;
			secondId = opponent;
			currentId = first;

			// Zero ids and the opponent's id are filtered out, so the initial zero in
			// lastCandidateId can never match a draw.
			candidateIds = roster.IB().Where(entry => entry.IB != 0 && entry.IB != opponent).Select(entry => entry.IB).ToArray();
			JB = ONE.AB(opponent);
			IB = enabled;
		}

		public bool IB {
			get {return isEnabled;}
			private set {
				isEnabled = value;
			}
		}

		public YH JB {
			get {return portrait;}
			private set {
				portrait = value;
			}
		}

		public YH KB() {
			var attempts = 0;

			// Stops at the first draw that differs from the previous pick. If all 1000 draws equal
			// it, as with a single candidate, that same id is returned again.
			while (attempts++ < 1000) {
				var candidate = BK.BB(candidateIds);

				if (lastCandidateId != candidate) {
					lastCandidateId = candidate;
					break;
				}
			}

			return ONE.AB(lastCandidateId);
		}

		public ushort LB() {
			// currentId starts at firstId, so with first 3 and second 7, successive calls return
			// 7, 3, 7.
			return currentId = currentId == firstId ? secondId : firstId;
		}
	}
}
