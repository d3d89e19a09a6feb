/*
 * Fills the NPB hooks for one material variant with fixed entries, many scaled by UC. CD matches
 * UPB and VPB. FD and HD each add a single entry, and ID zeroes the vector.
 */
namespace Dalvitro.Unity.TTT.Runtime {
	using DefaultNameSpace.Bloodmoney.Runtime;
	using UnityEngine;

	public sealed class SPB : PPB {
		
		/// <summary>
		/// Both OC groups repeat the same UXB and SXB pair, for FC and for KC. The DC group also
		/// gets an IB returning 0.8.
		/// </summary>
		protected override void CD(NPB a) {
			a.WB(p => p.HC).FB
				.CB(50, new FDD(0f, NXC.Any))
				.CB(50, new DXC(0f, NXC.Any, true, null));

			a.WB(p => p.OC && p.FC).FB
				.CB(10, new UXB(UC))
				.CB(10, new SXB(UC));
			
			a.WB(p => p.OC && p.KC).FB
				.CB(10, new UXB(UC))
				.CB(10, new SXB(UC));
			
			a.WB(p => p.PC).FB
				.CB(4, new QXB(false))
				.CB(1, new QXB(true));
			
			a.WB(p => p.DC)
				.IB(p => 0.8f)
				.CB(10, new SXB(UC))
				.CB(10, new UXB(UC));
		}

		protected override void DD(NPB.IPB a) {
			a.BB(30, new AXC(0.3f, NXC.Any, 0.3f));
		}

		protected override void ED(NPB.JPB a) {
			a.BB(1, new KTC());
		}

		protected override void FD(NPB.KPB a) {
			a.BB(30, new RXC(UC, NXC.Any));
		}

		protected override void GD(NPB.MPB a) {
			a.BB(50, new NTC());
		}

		protected override void HD(NPB.LPB a) {
			a.BB(1, new FVC());
		}

		protected override AFD ID() {
			// With xx at 0, the vector and the ninth argument are zero and most other floats take
			// UC. For example, 31 tags give UC = 1.
			float xx = 0;
			AFD materialInit = new AFD(
				new Vector3(xx, xx, xx),
				UC,
				UC,
				1,
				UC,
				UC,
				UC,
				UC,
				xx,
				UC,
				1,
				0.1f,
				UC
				);
			return materialInit;
		}
	}
}
