namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Sets up QRB through the JQB overrides and, unlike NRB, ORB and PRB, also overrides BD to
    /// seed the HQB.UPB initialization builder with one WHB. Its CD tree reuses NRB's mirrored BC
    /// and CC entries, adds OC-gated variants with GB(0.4f), and has an IC entry in the health
    /// region. HD uses larger integers than ORB and PRB with 1f as its upper float. ID fixes attack
    /// at 0.25f and threat at 0.875f.
    /// </summary>
    public sealed class QRB : JQB
    {
        #region Block Initialization (Default)

        protected override void BD(HQB.UPB initialization)
        {
            // WHB gets UC and 2.6f, paired with the integer 1.
            initialization.BB(1, new WHB(UC, 2.6f));
        }

        #endregion
        #region Block Decision Trees (Default)

        protected override void CD(HQB root)
        {
            #region Enemy and Target

            root.WB(x => x.EC)
                .FB
                .BB(new BED(1f, HYC.Any));

            #endregion
            #region Health

            // Three objects here, paired with 50, 50 and 30; ZDD gets 1f rather than the UC the
            // other classes pass.
            root.WB(x => x.HC)
                .FB
                .CB(50, new UXC(0.5f, HYC.Any, null))
                .CB(50, new EXB(UC, 3, 5))
                .CB(30, new ZDD(1f, HYC.Any));
            // EXB(UC, 3, 6) matches the EXB passed in ED below, while the HC entry above uses 3
            // and 5.
            root.WB(x => x.IC)
                .GB(0.2f)
                .BB(new EXB(UC, 3, 6));

            #endregion
            #region Combat

            #region Basic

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

            // This entry overlaps the plain BC entry above whenever OC is true; CYC's second float
            // is 1.8f here against 2.8f in NRB.
            root.WB(x => x.OC && x.BC)
                .GB(0.4f)
                .CB(10, new CYC(0.7f, 1.8f, HYC.Left))
                .CB(10, new OYB(UC))
                .CB(10, new MYB(UC));
            root.WB(x => x.OC && x.CC)
                .GB(0.4f)
                .CB(10, new CYC(0.7f, 1.8f, HYC.Right))
                .CB(10, new OYB(UC))
                .CB(10, new MYB(UC));

            #endregion
            #region Attack

            root.WB(x => x.PC)
                .FB
                .CB(7, new KYB(false))
                .CB(1, new KYB(true));

            #endregion
            #region Untargeted

            // With x.WB at 10 the lambda yields 9, against NRB's factor of 0.8.
            root.WB(x => x.DC)
                .IB(x => x.WB * 0.9f)
                .CB(10, new MYB(UC))
                .CB(10, new OYB(UC));

            #endregion

            #endregion
        }


        #endregion
        #region Block Activities (Default)


        protected override void DD(HQB.CQB activity)
        {
            // JYC gets 0.7f here where the other classes pass null, so its last parameter accepts
            // both.
            activity
                .BB(30, new UXC(UC, HYC.Any, 0.7f))
                .BB(20, new JYC(UC, HYC.Any, true, 0.7f))
                .BB(15, new SWC(UC, 0.7f));
        }
        protected override void ED(HQB.DQB activity)
        {
            activity
                .BB(20, new CXC(3, 4))
                .BB(20, new MWC(UC, 3, 7, 0.3f))
                .BB(10, new IWC(UC, 2, 4))
                .BB(10, new EXB(UC, 3, 6));
        }
        protected override void FD(HQB.EQB activity)
        {
            activity
                .BB(30, new CYC(UC, 0.6f, 0.8f, HYC.Any))
                .BB(20, new XXC(UC, HYC.Any, true, 0.4f))
                .BB(20, new JYC(UC, HYC.Any, true, 0.4f))
                .BB(20, new SWC(UC, 0.4f));
        }
        protected override void GD(HQB.GQB activity)
        {
            activity
                .BB(50, new OAD())
                .BB(30, new SXC());
        }
        /// <summary>
        /// HD is declared after GD here, unlike in the other classes; in C#, method order within a
        /// class has no effect on overriding.
        /// </summary>
        protected override void HD(HQB.FQB activity)
        {
            // All six entries share 1f as the second float, against 0.8f in ORB and PRB.
            activity
                .BB(40, new PUC(0.4f, 1f))
                .BB(35, new NVC(0.4f, 1f))
                .BB(30, new VUC(0f, 1f))
                .BB(25, new RVC(0.4f, 1f))
                .BB(20, new ZUC(0.4f, 1f))
                .BB(20, new JVC(0.4f, 1f));
        }


        #endregion
        #region Become Behaviour (Default)


        protected override UFD ID()
        {
            var scale = new UnityEngine.Vector3(UC, UC, UC);
            var strength = UC;
            var tenacity = UC;
            // attack is a fixed 0.25f, not derived from UC, so unlike ORB and PRB it does not sum
            // to one with defense.
            var attack = 0.25f;
            var defense = UC;
            var aggression = UC;
            var threat = 0.875f;
            var suspicions = UC;
            // Only the eighth argument, 0.8f, differs from the UC that ORB and PRB pass in
            // positions seven to nine.
            return new UFD(
                scale,
                strength,
                tenacity,
                attack,
                aggression,
                threat,
                UC,
                0.8f,
                UC,
                defense,
                1f,
                0.1f,
                suspicions);
        }


        #endregion
    }
}
