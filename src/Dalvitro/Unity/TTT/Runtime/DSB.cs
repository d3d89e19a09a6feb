/*
 * Builds one of three fixed presets through the static factories OB, PB and QB. Each copies RB, SB
 * and WB from a PZB and fills the other values with constants of its own. Every setter is private,
 * so the values are fixed once a factory returns, and Dispose passes UB on to PM.AB.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class DSB : IDisposable
    {
        public static DSB OB(PZB a)
        {
            var b = new DSB();
            b.RB = a.CC;
            b.SB = a.DC;
            b.TB = (1.4f);
            // Each factory call makes its own UB, which that instance's Dispose later hands to
            // PM.AB.
            b.UB = XQ.AO.OB(0.4f, XJ.EB("16689a")).RB();
            b.VB = (EI.CB(new EI(360, 172)));
            b.WB = (a.FC);
            b.XB = (UG.CB(new UG(276, -14)));
            b.AC = (355);
            b.BC = (UG.CB(new UG(136, 110)));
            // CC holds a lambda, so XQ.WQ.OQ.GQ is read each time CC is invoked, not once here.
            b.CC = () => XQ.WQ.OQ.GQ.GB;
            b.YB = (UG.CB(GN.KB(new UG(14, 44), new UG(34, 76))));
            return b;
        }

        public static DSB PB(PZB a)
        {
            var b = new DSB();
            b.RB = a.CC;
            b.SB = a.DC;
            b.TB = (1.2f);
            b.UB = XQ.AO.PC.RB();
            b.VB = (EI.CB(new EI(302, 180)));
            b.WB = (a.FC);
            b.XB = (UG.CB(new UG(244, -4)));
            b.AC = (354);
            b.BC = (UG.CB(new UG(92, 144)));
            b.CC = () => XQ.WQ.OQ.GQ.HB;
            b.YB = (UG.CB(GN.KB(new UG(10, 44), new UG(30, 82))));
            return b;
        }

        public static DSB QB(PZB a)
        {
            var b = new DSB();
            b.RB = a.CC;
            b.SB = a.DC;
            b.TB = (1.2f);
            b.UB = XQ.AO.IB(0.4f, XJ.FB(76f, 76f, 76f, 255f)).RB();
            b.VB = (EI.CB(new EI(328, 256)));
            b.WB = (a.FC);
            b.XB = (UG.CB(new UG(244, 58)));
            b.AC = (348);
            b.BC = (UG.CB(new UG(126, 188)));
            b.CC = () => XQ.WQ.OQ.GQ.IB;
            b.YB = (UG.CB(GN.KB(new UG(-10, 26), new UG(-8, 58))));
            return b;
        }

        public int RB { get; private set; }
        public int SB { get; private set; }
        public float TB { get; private set; }
        public XD UB { get; private set; }
        public YK VB { get; private set; }
        public int WB { get; private set; }
        public QG XB { get; private set; }
        public QG YB { get; private set; }
        /// <summary>
        /// Derived rather than stored: a PZB whose DC is int.MaxValue gives SB that value and so
        /// makes ZB true.
        /// </summary>
        public bool ZB { get { return SB == int.MaxValue; } }
        public float AC { get; private set; }
        public QG BC { get; private set; }
        public Func<NN> CC { get; private set; }

        public void Dispose()
        {
            PM.AB<XD>(UB);
        }
    }
}
