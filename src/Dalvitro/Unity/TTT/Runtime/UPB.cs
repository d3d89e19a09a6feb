/*
 * Material variant that fills the NPB hooks with fixed entries, many scaled by UC. Its CD, DD, ED
 * and GD match SPB. FD adds three IXC and RXC entries, and HD pairs XUC with FVC. ID fills the
 * vector from UC.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    using DefaultNameSpace.Bloodmoney.Runtime;
    using UnityEngine;

    public sealed class UPB : PPB {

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
            // The first IXC receives two constants, 0.1 and 0.25, while the second receives only
            // 0.45. The RXC entry matches SPB's single FD entry, but comes with 10 instead of 30.
            a.BB(20, new IXC(UC, 0.1f, 0.25f, NXC.Any))
                .BB(10, new IXC(UC, 0.45f, NXC.Any))
                .BB(10, new RXC(UC, NXC.Any));
        }

        protected override void GD(NPB.MPB a) {
            a.BB(50, new NTC());
        }

        protected override void HD(NPB.LPB a) {
            // Adds an XUC with 0.2 and 0.5 beside FVC, both with 20. SPB adds only FVC, with 1.
            a.BB(20, new XUC(0.2f, 0.5f))
                .BB(20, new FVC());
        }

        protected override AFD ID() {
            // Because xx is UC rather than 0, every component of the vector equals UC. For
            // example, 31 tags make it (1, 1, 1).
            float xx = UC;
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
