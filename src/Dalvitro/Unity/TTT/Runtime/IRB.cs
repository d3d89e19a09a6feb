/*
 * Gives a JQB subclass its data through seven overrides and keeps no fields. ID builds one UFD
 * from get_UC() results and constants, with factorA and finalFactor fixed at 1f. CD registers nine
 * groups on an HQB, each opened by WB with a predicate on c. The remaining methods add numbered BB
 * entries to HQB's nested builders. Entry constructors and their get_UC() calls run while each
 * method executes; only the lambdas on c are left for the builder to call.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class IRB : JQB
    {
        #region get

        protected override UFD ID()
        {
            // Calls run in source order: the vector takes calls one to three, factorB four,
            // factorC five, and tailFactor six, which goes to slot ten.
            var vector = new UnityEngine.Vector3(get_UC(), get_UC(), get_UC());
            var factorA = 1f;
            var factorB = get_UC();
            // Here factorC takes one get_UC() result directly, not 1 minus it as in FRB and GRB.
            var factorC = get_UC();
            var tailFactor = get_UC();
            var factorD = get_UC();
            var factorE = 0.625f;
            var finalFactor = 1f;
            // The inline get_UC() calls are the eighth to tenth and fill slots seven to nine.
            return new UFD(
                vector, factorA, factorB, factorC, factorD, factorE, get_UC(),
                get_UC(), get_UC(), tailFactor, 1f, 0.1f, finalFactor);
        }

        #endregion

        #region private

        protected override void CD(HQB builder)
        {
            builder
                .WB(c => c.get_EC()).get_FB()
                .BB(new BED(1, HYC.Any));

            builder
                .WB(c => c.get_HC()).get_FB()
                .CB(50, new ZDD(get_UC(), HYC.Any))
                .CB(50, new XXC(get_UC(), HYC.Any, true, 0.2f));

            // && skips get_BC() when get_OC() is false. This group and the next differ only in
            // HYC.Left versus HYC.Right, with three entries at 10 each.
            builder
                .WB(c => c.get_OC() && c.get_BC())
                .IB(c => c.get_PB())
                .CB(10, new CYC(1, 2.0f, HYC.Left))
                .CB(10, new OYB(get_UC()))
                .CB(10, new MYB(get_UC()));

            builder
                .WB(c => c.get_OC() && c.get_CC())
                .IB(c => c.get_PB())
                .CB(10, new CYC(1, 2.0f, HYC.Right))
                .CB(10, new OYB(get_UC()))
                .CB(10, new MYB(get_UC()));

            // KYB(false) carries 8 against 1, so KYB(true) holds one part in nine.
            builder
                .WB(c => c.get_PC()).get_FB()
                .CB(8, new KYB(false))
                .CB(1, new KYB(true));

            builder
                .WB(c => c.get_BC()).get_FB()
                .CB(15, new CYC(get_UC(), get_UC(), HYC.Left))
                .CB(10, new UXC(get_UC(), HYC.Left, get_UC()));

            builder
                .WB(c => c.get_CC()).get_FB()
                .CB(15, new CYC(get_UC(), get_UC(), HYC.Right))
                .CB(10, new UXC(get_UC(), HYC.Right, get_UC()));

            // GB and the last UXC argument both take 0.7f, and UXC's first argument is the fixed
            // 1.
            builder
                .WB(c => c.get_KC()).GB(0.7f)
                .CB(10, new UXC(1, HYC.Any, 0.7f));

            // The group applies only when get_DC() is true and get_IC() is false, and it passes
            // the fixed 0.4f to GB.
            builder
                .WB(c => c.get_DC() && !c.get_IC()).GB(0.4f)
                .CB(10, new MYB(get_UC()))
                .CB(10, new OYB(get_UC()));
        }

        protected override void DD(HQB.CQB builder)
        {
            // The three entries are equal at 10 each, and IXB gets the fixed 0.15f and 0.3f.
            builder
                .BB(10, new IXB(get_UC(), 0.15f, 0.3f, HYC.Any))
                .BB(10, new UXC(get_UC(), HYC.Any, get_UC()))
                .BB(10, new SWC(get_UC(), get_UC()));
        }

        /// <summary>
        /// XWB and IWC are the only entries here, 10 each.
        /// </summary>
        protected override void ED(HQB.DQB builder)
        {
            builder
                .BB(10, new XWB())
                .BB(10, new IWC(get_UC(), 2, 4));
        }

        /// <summary>
        /// The numbers sum to 85, and the three entries at 20 each hold 20 of it.
        /// </summary>
        protected override void FD(HQB.EQB builder)
        {
            builder
                .BB(20, new SWC(get_UC()))
                .BB(20, new XXC(get_UC(), HYC.Any, true))
                .BB(20, new JYC(get_UC(), HYC.Any, true))
                .BB(15, new FYC(get_UC(), HYC.Any))
                .BB(10, new CYC(get_UC(), get_UC(), HYC.Any));
        }

        protected override void GD(HQB.GQB builder)
        {
            builder
                .BB(50, new OAD())
                .BB(50, new SXC());
        }

        /// <summary>
        /// RVC and VUC each appear twice. Their (1, 1) forms carry 2 against 30 and 20, out of a
        /// 144 total.
        /// </summary>
        protected override void HD(HQB.FQB builder)
        {
            builder
                .BB(35, new PUC(0.4f, 0.8f))
                .BB(30, new RVC(0.4f, 0.8f))
                .BB(20, new NVC(0.6f, 0.8f))
                .BB(20, new VUC(0.5f, 0.9f))
                .BB(20, new ZUC(0.6f, 1))
                .BB(15, new JVC(get_UC(), 1f))
                .BB(2, new RVC(1, 1))
                .BB(2, new VUC(1, 1));
        }

        #endregion
    }
}
