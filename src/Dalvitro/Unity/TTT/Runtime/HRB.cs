/*
 * Provides a JQB subclass with its data through seven overrides and stores no state. ID fixes more
 * UFD slots as constants than FRB and GRB do, so it makes only ten get_UC() calls. CD adds six
 * groups to an HQB. DD, ED, FD, GD and HD fill nested builders with numbered BB entries. All entry
 * arguments are computed while each method runs; only the lambdas on c are left to the builder.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class HRB : JQB
    {
        #region get

        protected override UFD ID()
        {
            // The vector takes calls one to three, and tailFactor takes call six, going to slot
            // ten.
            var vector = new UnityEngine.Vector3(get_UC(), get_UC(), get_UC());
            var factorA = get_UC();
            var factorB = get_UC();
            // factorC, factorE and finalFactor are constants here, so slots four, six and thirteen
            // take no get_UC() call.
            var factorC = 0.3f;
            var tailFactor = get_UC();
            var factorD = get_UC();
            var factorE = 0.2f;
            var finalFactor = 1f;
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

            // Unlike the same group in FRB, GRB and IRB, the last XXC argument is a get_UC()
            // result, not 0.2f.
            builder
                .WB(c => c.get_HC()).get_FB()
                .CB(50, new ZDD(get_UC(), HYC.Any))
                .CB(50, new XXC(get_UC(), HYC.Any, true, get_UC()));

            // && short-circuits on a false get_OC(). This group and the next add only OYB and MYB,
            // each at 10.
            builder
                .WB(c => c.get_OC() && c.get_FC())
                .IB(c => c.get_PB())
                .CB(10, new OYB(get_UC()))
                .CB(10, new MYB(get_UC()));

            builder
                .WB(c => c.get_OC() && c.get_KC())
                .IB(c => c.get_PB())
                .CB(10, new OYB(get_UC()))
                .CB(10, new MYB(get_UC()));

            // KYB(false) carries 6 against 1, so it holds 6 of the 7 total.
            builder
                .WB(c => c.get_PC()).get_FB()
                .CB(6, new KYB(false))
                .CB(1, new KYB(true));

            // IB gets the value of get_WB() scaled down: 0.5 becomes 0.4.
            builder
                .WB(c => c.get_DC())
                .IB(c => c.get_WB() * 0.8f)
                .CB(10, new MYB(get_UC()))
                .CB(10, new OYB(get_UC()));
        }

        protected override void DD(HQB.CQB builder)
        {
            // UXC is added twice, once with two arguments and once with three.
            builder
                .BB(15, new UXC(get_UC(), HYC.Any))
                .BB(10, new UXC(get_UC(), HYC.Any, get_UC()))
                .BB(10, new SWC(get_UC(), get_UC()));
        }

        protected override void ED(HQB.DQB builder)
        {
            builder
                .BB(10, new EUC())
                .BB(10, new MWC(get_UC(), 3, 5))
                .BB(10, new IWC(get_UC(), 3, 5))
                .BB(10, new EXB(get_UC(), 2, 5));
        }

        /// <summary>
        /// The five entries sum to 100, so SWC and CYC each hold 30 of it.
        /// </summary>
        protected override void FD(HQB.EQB builder)
        {
            builder
                .BB(30, new SWC(get_UC()))
                .BB(30, new CYC(get_UC(), 1, HYC.Any))
                .BB(20, new XXC(get_UC(), HYC.Any, true))
                .BB(10, new FYC(get_UC(), HYC.Any))
                .BB(10, new JYC(get_UC(), HYC.Any, true));
        }

        protected override void GD(HQB.GQB builder)
        {
            builder
                .BB(50, new OAD())
                .BB(50, new SXC());
        }

        /// <summary>
        /// RVC and VUC appear twice each. The (1, 1) forms carry only 2, against 30 and 20 for
        /// their other forms.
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
