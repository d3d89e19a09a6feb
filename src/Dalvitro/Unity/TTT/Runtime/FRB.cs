/*
 * Supplies a JQB subclass with its data through seven overrides and keeps no fields of its own. ID
 * packs a Vector3 and more get_UC() results, mixed with constants, into one UFD. CD adds eight
 * groups to an HQB, each opened by WB with a predicate on c. DD, ED, FD, GD and HD fill the nested
 * builder types with BB entries, each led by a number. Every get_UC() call sits outside the
 * lambdas, so each entry's arguments are computed while these methods run.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class FRB : JQB
    {
        #region get

        protected override UFD ID()
        {
            // C# evaluates these calls left to right, so the results are taken in source order.
            // The vector takes calls one to three, and tailFactor takes the seventh call even
            // though it fills the tenth constructor slot.
            var vector = new UnityEngine.Vector3(get_UC(), get_UC(), get_UC());
            var factorA = get_UC();
            var factorB = get_UC();
            // factorC is the complement of one get_UC() result: a result of 0.3 gives 0.7.
            var factorC = 1 - get_UC();
            var tailFactor = get_UC();
            var factorD = get_UC();
            var factorE = 0.625f;
            var finalFactor = get_UC();
            // The three inline get_UC() calls run after the nine above, as calls ten to twelve,
            // and fill slots seven to nine.
            return new UFD(
                vector, factorA, factorB, factorC, factorD, factorE, get_UC(),
                get_UC(), get_UC(), tailFactor, 1f, 0.1f, finalFactor);
        }

        #endregion

        #region private

        /// <summary>
        /// Each statement follows WB with get_FB(), IB with a lambda, or GB with a number, then
        /// adds entries. Only the predicates and IB lambdas are deferred to the builder.
        /// </summary>
        protected override void CD(HQB builder)
        {
            // This is the only group here whose entry is added by BB with no leading number.
            builder
                .WB(c => c.get_EC()).get_FB()
                .BB(new BED(1, HYC.Any));

            builder
                .WB(c => c.get_HC()).get_FB()
                .CB(50, new ZDD(get_UC(), HYC.Any))
                .CB(50, new XXC(get_UC(), HYC.Any, true, 0.2f));

            // The && short-circuits, so get_BC() is not asked when get_OC() is false. This group
            // and the next mirror each other with HYC.Left and HYC.Right.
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

            // KYB(false) carries 7 against 1 for KYB(true), so the false entry holds 7 of the 8
            // total.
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

            // The group needs get_DC() true and get_IC() false, and it passes the fixed 0.4f to GB
            // instead of calling get_FB().
            builder
                .WB(c => c.get_DC() && !c.get_IC()).GB(0.4f)
                .CB(10, new MYB(get_UC()))
                .CB(10, new OYB(get_UC()));
        }

        /// <summary>
        /// The entries carry 30, 10 and 10, so CYC holds 30 of the 50 total. This CYC call takes
        /// four arguments, unlike the three-argument calls in CD.
        /// </summary>
        protected override void DD(HQB.CQB builder)
        {
            builder
                .BB(30, new CYC(1, 1, 1.5f, HYC.Any))
                .BB(10, new SWC(1, get_UC()))
                .BB(10, new UXC(1, HYC.Any, get_UC()));
        }

        protected override void ED(HQB.DQB builder)
        {
            builder
                .BB(30, new EUC())
                .BB(20, new CXC(2, 4))
                .BB(10, new MWC(get_UC(), 2, 4, get_UC()))
                .BB(10, new AXB(get_UC(), 1, 2));
        }

        protected override void FD(HQB.EQB builder)
        {
            builder
                .BB(50, new CYC(get_UC(), 0.5f, 0.8f, HYC.Any))
                .BB(30, new UXC(get_UC(), HYC.Any, get_UC()))
                .BB(30, new SWC(get_UC(), get_UC()));
        }

        /// <summary>
        /// OAD and SXC carry equal numbers, 50 each.
        /// </summary>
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
