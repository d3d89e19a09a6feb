/*
 * Sets up NRB by overriding hook methods of JQB, holding no fields of its own. CD fills the HQB
 * root with entries. Each entry starts with WB over a predicate lambda on x, passes through FB, GB
 * or IB, and ends in either one BB call or a chain of CB calls that pair an integer with a new
 * object. DD, ED, FD, HD and GD fill the nested HQB builders through chained BB(int, object)
 * calls. ID returns a newly built UFD.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class NRB : JQB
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

            // This entry needs both XB and FC, while the next needs only XB, so whenever FC is
            // true both predicates hold; keep that overlap in mind when reordering or editing
            // them.
            root.WB(x => x.XB && x.FC)
                .FB
                .CB(60, new UXC(1f, HYC.Any, 1f))
                .CB(10, new IXB(1f, 0.3f, 0.6f, HYC.Any, 0.25f));
            root.WB(x => x.XB)
                .FB
                .CB(50, new IXB(1f, 0f, 0.2f, HYC.Any, 0.3f))
                .CB(10, new UXC(1f, HYC.Any, 0.8f));

            #endregion
            #region Error

            root.WB(x => x.HC)
                .FB
                .CB(50, new ZDD(UC, HYC.Any))
                .CB(50, new XXC(UC, HYC.Any, true, UC));

            #endregion
            #region Combat

            #region Basic

            // The BC and CC entries mirror each other: they use the same three object types and
            // the same 15, 15, 10 integers, with HYC.Left and HYC.Right swapped, so an edit to one
            // side needs the matching edit on the other.
            root.WB(x => x.BC)
                .FB
                .CB(15, new UXC(UC, HYC.Right, 1f))
                .CB(15, new CYC(0.7f, 1f, HYC.Left))
                .CB(10, new UXC(UC, HYC.Left, 1f));
            root.WB(x => x.CC)
                .FB
                .CB(15, new UXC(UC, HYC.Left, 1f))
                .CB(15, new CYC(0.7f, 1f, HYC.Right))
                .CB(10, new UXC(UC, HYC.Right, 1f));

            #endregion
            #region Big

            // IB takes a lambda where GB takes a constant: with x.PB at 2 this yields 1.8. The FC
            // and KC entries differ only in the CYC direction, Left versus Right.
            root.WB(x => x.OC && x.FC)
                .IB(x => x.PB * 0.9f)
                .CB(10, new CYC(0.7f, 2.8f, HYC.Left))
                .CB(10, new OYB(UC))
                .CB(10, new MYB(UC));
            root.WB(x => x.OC && x.KC)
                .IB(x => x.PB * 0.9f)
                .CB(10, new CYC(0.7f, 2.8f, HYC.Right))
                .CB(10, new OYB(UC))
                .CB(10, new MYB(UC));

            #endregion
            #region Attack

            // KYB(false) is paired with 9 against 1 for KYB(true).
            root.WB(x => x.PC)
                .FB
                .CB(9, new KYB(false))
                .CB(1, new KYB(true));

            #endregion
            #region Dash

            root.WB(x => x.ZB)
                .GB(0.3f)
                .BB(new GXB(1f));

            #endregion
            #region Untargeted

            // The lambda reads x.WB, a member of x, not the root.WB method; with x.WB at 5 it
            // yields 4.
            root.WB(x => x.DC)
                .IB(x => x.WB * 0.8f)
                .CB(10, new MYB(UC))
                .CB(10, new OYB(UC));

            #endregion

            #endregion
        }


        #endregion
        #region Block Activities (Default)


        protected override void DD(HQB.CQB activity)
        {
            // UXC gets null as its third argument here and UC in the next line, so that parameter
            // accepts both.
            activity
                .BB(15, new UXC(UC, HYC.Any, null))
                .BB(10, new UXC(UC, HYC.Any, UC))
                .BB(10, new SWC(UC, UC));
        }
        protected override void ED(HQB.DQB activity)
        {
            activity.BB(20, new EUC());
        }
        protected override void FD(HQB.EQB activity)
        {
            activity
                .BB(40, new JYC(1f, HYC.Any, true, null))
                .BB(30, new FYC(0.3f, HYC.Any))
                .BB(30, new CYC(0.3f, 1f, HYC.Any))
                .BB(10, new SWC(UC, 1f))
                .BB(10, new XXC(UC, HYC.Any, true, 1f));
        }
        protected override void HD(HQB.FQB activity)
        {
            activity
                .BB(30, new RVC(1f))
                .BB(20, new VUC(1f))
                .BB(15, new XVC(1f))
                .BB(2, new RVC(1f));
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
            // The scale is uniform, 0.4 on every axis.
            var scale = new UnityEngine.Vector3(0.4f, 0.4f, 0.4f);
            var strength = 1f;
            var tenacity = UC;
            var attack = 0.7f;
            var defense = 0.3f;
            var aggression = UC;
            var threat = UC;
            var suspicions = UC;
            // UFD is built positionally: the named locals fill positions one to six, ten and
            // thirteen, and UC and the literals fill seven to nine, eleven and twelve; swapping
            // two float arguments still compiles, so check the order by hand.
            return new UFD(
                scale,
                strength,
                tenacity,
                attack,
                aggression,
                threat,
                UC,
                1f,
                0.4f,
                defense,
                1f,
                0.1f,
                suspicions);
        }


        #endregion
    }
}
