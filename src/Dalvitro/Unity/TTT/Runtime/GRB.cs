/*
 * Fills a JQB subclass with data through seven overrides, holding no fields of its own. ID
 * combines get_UC() results and constants into one UFD. CD registers nine predicate-guarded groups
 * on an HQB. The other builder methods add numbered BB entries to HQB's nested builder types.
 * Entry arguments, including every get_UC() call, are evaluated when each method runs; only the
 * lambdas on c are left for the builder to call.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class GRB : JQB
    {
        #region get

        protected override UFD ID()
        {
            // Calls are evaluated in source order: the vector takes calls one to three, and
            // tailFactor takes call seven but fills slot ten of the constructor.
            var vector = new UnityEngine.Vector3(get_UC(), get_UC(), get_UC());
            var factorA = get_UC();
            var factorB = get_UC();
            // The complement of one result: 0.25 becomes 0.75.
            var factorC = 1 - get_UC();
            var tailFactor = get_UC();
            var factorD = get_UC();
            // This slot holds 0.75 here, against 0.625 in FRB and IRB.
            var factorE = 0.75f;
            var finalFactor = get_UC();
            // Slots eleven and twelve are the constants 1f and 0.1f, while slot thirteen gets the
            // ninth call.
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

            // && stops at get_OC() when it is false. Both this group and the next weight each of
            // their three entries 10, differing only in HYC.Left versus HYC.Right.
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

            // With 7 and 1, KYB(true) holds one part in eight of this group's total.
            builder
                .WB(c => c.get_PC()).get_FB()
                .CB(7, new KYB(false))
                .CB(1, new KYB(true));

            builder
                .WB(c => c.get_BC()).get_FB()
                .CB(15, new CYC(get_UC(), get_UC(), HYC.Left))
                .CB(10, new UXC(get_UC(), HYC.Left, get_UC()));

            builder
                .WB(c => c.get_CC()).get_FB()
                .CB(15, new CYC(get_UC(), get_UC(), HYC.Right))
                .CB(10, new UXC(get_UC(), HYC.Right, get_UC()));

            // This group passes 0.7f to GB and uses the same 0.7f as the last UXC argument. Its
            // UXC takes fixed numbers, not get_UC() results.
            builder
                .WB(c => c.get_KC()).GB(0.7f)
                .CB(10, new UXC(1, HYC.Any, 0.7f));

            // !c.get_IC() makes the group apply only when get_IC() is false and get_DC() is true.
            builder
                .WB(c => c.get_DC() && !c.get_IC()).GB(0.4f)
                .CB(10, new MYB(get_UC()))
                .CB(10, new OYB(get_UC()));
        }

        /// <summary>
        /// This builder holds two equal entries, 10 each.
        /// </summary>
        protected override void DD(HQB.CQB builder)
        {
            builder
                .BB(10, new SWC(1, get_UC()))
                .BB(10, new UXC(1, HYC.Any, get_UC()));
        }

        /// <summary>
        /// The numbers 30, 30, 20, 10 and 10 sum to 100, so EUC and XWB each hold 30 of it.
        /// </summary>
        protected override void ED(HQB.DQB builder)
        {
            builder
                .BB(30, new EUC())
                .BB(30, new XWB())
                .BB(20, new CXC(2, 4))
                .BB(10, new MWC(get_UC(), 2, 4, get_UC()))
                .BB(10, new AXB(get_UC(), 1, 2));
        }

        /// <summary>
        /// QWC leads with 50 of the 150 total. The CYC here gets the fixed 0.2f and 0.4f.
        /// </summary>
        protected override void FD(HQB.EQB builder)
        {
            builder
                .BB(50, new QWC(get_UC(), get_UC()))
                .BB(40, new UXC(get_UC(), HYC.Any, get_UC()))
                .BB(30, new CYC(get_UC(), 0.2f, 0.4f, HYC.Any))
                .BB(30, new SWC(get_UC(), get_UC()));
        }

        protected override void GD(HQB.GQB builder)
        {
            builder
                .BB(50, new OAD())
                .BB(50, new SXC());
        }

        protected override void HD(HQB.FQB builder)
        {
            builder
                .BB(15, new ZUC(0.5f, 0.8f))
                .BB(15, new VUC(get_UC()))
                .BB(15, new JVC(0.5f, 0.8f))
                .BB(10, new FVC(0.5f, 0.8f));
        }

        #endregion
    }
}
