/*
 * Sets up ORB through the same JQB overrides as NRB: a CD tree of predicate-keyed entries, BB
 * chains for the activity builders and a UFD from ID. Its CD tree matches PRB's except that the
 * two OC entries pass 0.6f to GB where PRB passes 0.4f. Its ID body is identical to PRB's, so a
 * UFD change meant for both must be made in both files.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ORB : JQB
    {
        #region Block Decision Trees (Default)

        protected override void CD(HQB root)
        {
            #region Enemy and Target

            root.WB(x => x.EC)
                .FB
                .BB(new BED(1f, HYC.Any));

            #endregion
            #region Health

            root.WB(x => x.HC)
                .FB
                .CB(50, new ZDD(UC, HYC.Any))
                .CB(50, new XXC(UC, HYC.Any, true, 0.2f));

            #endregion
            #region Combat

            #region Basic

            // BC is tested twice in this tree, here together with OC and alone in a later entry,
            // so when OC is true both predicates hold; CC works the same way.
            root.WB(x => x.OC && x.BC)
                .GB(0.6f)
                .CB(10, new CYC(1f, 1f, HYC.Left))
                .CB(10, new OYB(UC))
                .CB(10, new MYB(UC));
            root.WB(x => x.OC && x.CC)
                .GB(0.6f)
                .CB(10, new CYC(1f, 1f, HYC.Right))
                .CB(10, new OYB(UC))
                .CB(10, new MYB(UC));

            #endregion
            #region Attack

            // KYB(false) gets 7 against 1 for KYB(true), where NRB uses 9 to 1.
            root.WB(x => x.PC)
                .FB
                .CB(7, new KYB(false))
                .CB(1, new KYB(true));

            #endregion
            #region Dash

            root.WB(x => x.BC)
                .FB
                .CB(20, new UXC(UC, HYC.Left, UC))
                .CB(10, new CYC(UC, 0.3f, HYC.Left));
            root.WB(x => x.CC)
                .FB
                .CB(20, new UXC(UC, HYC.Right, UC))
                .CB(10, new CYC(UC, 0.3f, HYC.Right));

            #endregion
            #region Untargeted

            root.WB(x => x.ZB)
                .GB(0.1f)
                .BB(new GXB(1f));
            // The !x.IC term drops this entry whenever IC is true, unlike NRB's plain DC entry.
            root.WB(x => x.DC && !x.IC)
                .GB(0.2f)
                .CB(10, new MYB(UC))
                .CB(10, new OYB(UC));

            #endregion

            #endregion
        }


        #endregion
        #region Block Activities (Default)


        protected override void DD(HQB.CQB activity)
        {
            activity
                .BB(10, new UXC(1f, HYC.Any, UC))
                .BB(10, new SWC(1f, UC));
        }
        protected override void ED(HQB.DQB activity)
        {
            // CXC takes the same integer pair, 4 and 6, that KXC receives between UC and 0.3f.
            activity
                .BB(60, new CXC(4, 6))
                .BB(60, new KXC(UC, 4, 6, 0.3f))
                .BB(10, new AXB(UC, 1, 2));
        }
        protected override void FD(HQB.EQB activity)
        {
            // CYC has two constructors: this four-argument form takes UC and two floats before the
            // HYC value, while the CD tree calls the three-argument form.
            activity
                .BB(15, new CYC(UC, 0.5f, 0.8f, HYC.Any))
                .BB(15, new OWC(UC, UC))
                .BB(10, new JYC(UC, HYC.Any, true, null))
                .BB(10, new XXC(UC, HYC.Any, true, 0.1f));
        }
        protected override void HD(HQB.FQB activity)
        {
            // VUC alone gets 0f as its first float where the rest get 0.4f, and all six share 0.8f
            // as the second.
            activity
                .BB(20, new PUC(0.4f, 0.8f))
                .BB(15, new NVC(0.4f, 0.8f))
                .BB(15, new VUC(0f, 0.8f))
                .BB(10, new RVC(0.4f, 0.8f))
                .BB(10, new ZUC(0.4f, 0.8f))
                .BB(10, new JVC(0.4f, 0.8f));
        }
        protected override void GD(HQB.GQB activity)
        {
            activity
                .BB(50, new OAD())
                .BB(50, new SXC());
        }


        #endregion
        #region Become Behaviour (Default)


        protected override UFD ID()
        {
            var scale = new UnityEngine.Vector3(UC, UC, UC);
            var strength = UC;
            var tenacity = UC;
            // attack is derived from UC and defense equals UC, so the two always sum to one: with
            // UC at 0.25, attack is 0.75 and defense 0.25.
            var attack = 1f - UC;
            var defense = UC;
            var aggression = UC;
            var threat = 0.75f;
            var suspicions = UC;
            // Unlike NRB, positions seven to nine here are all UC.
            return new UFD(
                scale,
                strength,
                tenacity,
                attack,
                aggression,
                threat,
                UC,
                UC,
                UC,
                defense,
                1f,
                0.1f,
                suspicions);
        }


        #endregion
    }
}
