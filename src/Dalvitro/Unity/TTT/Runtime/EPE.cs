/*
 * Facade over a WOE and a PPE, built only through the factories NG and OG. Its events pass
 * subscriptions straight through to the WOE, and most methods are one-line forwards to it. LD, MD
 * and ND also call FB on the PPE after the WOE call, and Dispose releases both objects.
 */
using System;
using Lanrimex.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class EPE : YJD, IDisposable
    {
        public event Action<EMD> HD
        {
            add => TC.HD += value;
            remove => TC.HD -= value;
        }

        public event Action ID
        {
            add => TC.ID += value;
            remove => TC.ID -= value;
        }

        private readonly WOE TC;
        private readonly PPE UC;

        private EPE(WOE a, PPE b)
        {
            TC = a;
            UC = b;
        }

        public IOB GD => TC.GD;
        public QID FD => TC.FD;

        /// <summary>
        /// Builds from a byte: PYB.ID gives the information, a TID wraps it, and an EQE becomes the
        /// WOE. The same EQE is also handed to the FQE that serves as the PPE.
        /// </summary>
        [JF]
        public static EPE NG(byte a, XIB b, SOE c, BAC d)
        {
            var information = PYB.ID(a);

            var potato = new TID(information, new UFD(((VFD) (-1)), 1));
            var paintball = new EQE(potato, d, b);
            var gulp = new FQE(b, paintball);

            return new EPE(paintball, gulp);
        }

        /// <summary>
        /// Builds from an XEB. A WID is made from its IB and HB with RB set, and an XOE is created
        /// with a new GOB, the XEB's GB and NB, and an FRC; a QPE serves as the PPE.
        /// </summary>
        [JF]
        public static EPE OG(XEB a, XIB b, SOE c)
        {
            var information = new WID(a.IB, a.HB)
            {
                RB = new UFD(((VFD) (-1)), 1)
            };

            // The FRC gets factory lambdas rather than ready-built objects. VOE keeps it and calls
            // its MC, NC, OC and PC members whenever it reconfigures SB.
            FRC initial_velocity = new FRC
            (
                () => new ICD(true),
                () => new DFC(),
                () => new MRC(new LRC(), null, new BNE()),
                () => new DFC()
            );

            var paintball = new XOE(b, information, new GOB(), a.GB, a.NB, initial_velocity);
            var gulp = new QPE();

            return new EPE(paintball, gulp);
        }

        public void DE()
        {
            TC.DE();
        }

        /// <summary>
        /// The WOE is disposed before the PPE.
        /// </summary>
        public void Dispose()
        {
            TC.Dispose();
            UC.Dispose();
        }

        public void JD(DU a)
        {
            TC.JD(a);
        }

        public void KD()
        {
            TC.KD();
        }

        public void EE()
        {
            TC.EE();
        }

        /// <summary>
        /// LD, MD and ND each run UC.FB only after the WOE has handled the call.
        /// </summary>
        public void LD()
        {
            TC.LD();
            UC.FB();
        }

        public void GE()
        {
            TC.GE();
        }

        public void HE()
        {
            TC.HE();
        }

        public void FE()
        {
            TC.FE();
        }

        public void MD()
        {
            TC.MD();
            UC.FB();
        }

        public void ND()
        {
            TC.ND();
            UC.FB();
        }

        public void OD()
        {
            TC.OD();
        }

        public void PD(EMD a)
        {
            TC.PD(a);
        }

        public void QD()
        {
            TC.QD();
        }
    }
}
