/*
 * Holds the same set of values for two players: MB, OB, PB, QB, RB for p1 and UB, WB, XB, YB, ZB
 * for p2. NB and VB report whether each player's optional NMF exists.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class LPF
    {
        public KMF MB
        {
            get;
            private set;
        }

        public bool NB => RB != null;

        public YHB OB
        {
            get;
            private set;
        }

        public ZGC PB
        {
            get;
            private set;
        }

        public LMF QB
        {
            get;
            private set;
        }

        public NMF RB
        {
            get;
            private set;
        }

        public bool SB
        {
            get;
            private set;
        }

        public bool TB
        {
            get;
            private set;
        }

        public KMF UB
        {
            get;
            private set;
        }

        public bool VB => ZB != null;

        public YHB WB
        {
            get;
            private set;
        }

        public ZGC XB
        {
            get;
            private set;
        }

        public LMF YB
        {
            get;
            private set;
        }

        public NMF ZB
        {
            get;
            private set;
        }

        public LPF(OEB p1, OEB p2, FIB context)
        {
            OB = p1.MB.RB;
            WB = p2.MB.RB;
            PB = ZGC.IB(p1, p1.MB.SB);
            XB = ZGC.IB(p2, p2.MB.SB);
            QB = new LMF(p1.MB.QB, p1.MB.SB);
            YB = new LMF(p2.MB.QB, p2.MB.SB);
            MB = new KMF(p1);
            UB = new KMF(p2);
            // TB depends only on p1's OB, which must be neither YHB.IC nor YHB.HC. SB also needs
            // p1.MB.VB.
            TB = (OB != YHB.IC && OB != YHB.HC);
            SB = (TB && p1.MB.VB);
            // An NMF is created only when MB.UB has a value; otherwise RB stays null and NB is
            // false.
            if (p1.MB.UB.HasValue)
            {
                RB = new NMF(context, p1.NB, p1.MB.UB.Value, p1.MB.VB);
            }
            if (p2.MB.UB.HasValue)
            {
                ZB = new NMF(context, p2.NB, p2.MB.UB.Value, p2.MB.VB);
            }
        }
    }
}
