/*
 * Sets up PRB through the JQB overrides, with the same CD tree and ID body as ORB except that GB
 * gets 0.4f instead of 0.6f in the two OC entries. The differences lie in the activity builders.
 * DD adds QWC with 60. ED lists MWC, OXC and KXC with 60 each plus AXB with 10. FD raises CYC to
 * 50, XXC ends in 0.2f, and HD swaps the PUC and NVC integers to 15 and 20.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class PRB : JQB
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

            // GB gets 0.4f here against 0.6f in ORB's matching entry; the CC entry below uses the
            // same value, and changing only one breaks the Left/Right mirroring.
            root.WB(x => x.OC && x.BC)
                .GB(0.4f)
                .CB(10, new CYC(1f, 1f, HYC.Left))
                .CB(10, new OYB(UC))
                .CB(10, new MYB(UC));
            root.WB(x => x.OC && x.CC)
                .GB(0.4f)
                .CB(10, new CYC(1f, 1f, HYC.Right))
                .CB(10, new OYB(UC))
                .CB(10, new MYB(UC));

            #endregion
            #region Attack

            root.WB(x => x.PC)
                .FB
                .CB(7, new KYB(false))
                .CB(1, new KYB(true));

            #endregion
            #region Dash

            // These plain BC and CC entries overlap the OC entries above whenever OC is true.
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
            // DC counts only while IC is false.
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
            // QWC, UXC and SWC all take 0.7f as their last argument, and QWC's 60 outweighs the
            // two 10s together.
            activity
                .BB(60, new QWC(UC, 0.7f))
                .BB(10, new UXC(1f, HYC.Any, 0.7f))
                .BB(10, new SWC(1f, 0.7f));
        }
        protected override void ED(HQB.DQB activity)
        {
            // MWC, OXC and KXC share the arguments UC, 4, 6 and 0.3f as well as the integer 60, so
            // changing one of them breaks that match.
            activity
                .BB(60, new MWC(UC, 4, 6, 0.3f))
                .BB(60, new OXC(UC, 4, 6, 0.3f))
                .BB(60, new KXC(UC, 4, 6, 0.3f))
                .BB(10, new AXB(UC, 1, 2));
        }
        protected override void FD(HQB.EQB activity)
        {
            activity
                .BB(50, new CYC(UC, 0.5f, 0.8f, HYC.Any))
                .BB(15, new OWC(UC, UC))
                .BB(10, new JYC(UC, HYC.Any, true, null))
                .BB(10, new XXC(UC, HYC.Any, true, 0.2f));
        }
        protected override void HD(HQB.FQB activity)
        {
            activity
                .BB(15, new PUC(0.4f, 0.8f))
                .BB(20, new NVC(0.4f, 0.8f))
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
            // Because defense is UC and attack is one minus UC, their sum stays one for any UC:
            // with UC at 0.4, attack is 0.6.
            var attack = 1f - UC;
            var defense = UC;
            var aggression = UC;
            var threat = 0.75f;
            var suspicions = UC;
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
