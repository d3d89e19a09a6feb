/*
 * Wraps an OIE core together with an HJQ. It forwards the WDD members, plus the OIE-only members
 * DE, EE, FE, GE and HE, to the core. After LD, MD and ND reach the core, the HJQ's FB is called
 * as well. NG builds a networked WJE on an RCD and an XJE that shares that same WJE; OG builds a
 * local PIE opponent and an IJE, whose FB and Dispose are empty.
 */
using System;
using Dalvitro.Unity.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class WIE : WDD, IDisposable
    {
        private readonly OIE core;
        private readonly HJQ voteViewModel;

        private WIE(
            OIE viewCore,
            HJQ voteViewModel
        )
        {
            this.core = viewCore;
            this.voteViewModel = voteViewModel;
        }

        /// <summary>
        /// sv serves as the core and is also handed to XJE, so both objects act on one WJE
        /// instance.
        /// </summary>
        [JF]
        public static WIE NG(byte playerNo, OCB vm, KIE nextVM, CTB net)
        {
            QRB playerRef = RRB.ID((int)playerNo);
            SZC tickRate = new SZC(unchecked((TZC)(-1)), 1);
            RCD mCore = new RCD(playerRef, tickRate);
            WJE sv = new WJE(mCore, net, vm);
            XJE vw = new XJE(vm, sv);
            WIE result = new WIE(sv, vw);
            return result;
        }

        [JF]
        public static WIE OG(MY cfg, OCB vm, KIE nextVM)
        {
            UCD term;
            CLC vpr;
            PIE opponent;
            IJE nv;
            UCD terminal = new UCD(((DY)cfg).IB, ((DY)cfg).HB);
            ((QCD)terminal).RB = new SZC(unchecked((TZC)(-1)), 1);
            term = terminal;
            vpr = new CLC(
                () => new GWC(true),
                () => new GYB(),
                () =>
                    new JLC(new ILC(), null, new TGE()),
                () => new GYB());
            // vpr's four factories create new objects each time they are invoked; the DY fields GB
            // and NB and the trailing true are passed through unchanged.
            opponent = new PIE(vm, term, new HHB(), ((DY)cfg).GB,
                ((DY)cfg).NB, vpr, true);
            nv = new IJE();

            return new WIE(opponent, nv);
        }

        public event Action<CGD> HD
        {
            // The cast to WDD selects the core's WDD member, both for these events and for the
            // forwarding methods below.
            add
            {
                ((WDD)this.core).HD += value;
            }
            remove
            {
                ((WDD)this.core).HD -= value;
            }
        }

        public event Action ID
        {
            add
            {
                ((WDD)this.core).ID += value;
            }
            remove
            {
                ((WDD)this.core).ID -= value;
            }
        }

        public JHB GD => ((WDD)this.core).GD;

        public OCD FD => ((WDD)this.core).FD;

        public void DE() => this.core.DE();

        /// <summary>
        /// The core is disposed before the HJQ; with OG's IJE, the second call does nothing.
        /// </summary>
        public void Dispose()
        {
            ((IDisposable)this.core).Dispose();
            this.voteViewModel.Dispose();
        }

        public void JD(XYB direction)
        {
            ((WDD)this.core).JD(direction);
        }

        public void KD()
        {
            ((WDD)this.core).KD();
        }

        public void EE() => this.core.EE();

        public void LD()
        {
            ((WDD)this.core).LD();
            this.voteViewModel.FB();
        }

        public void GE() => this.core.GE();

        public void HE() => this.core.HE();

        public void FE() => this.core.FE();

        public void MD()
        {
            ((WDD)this.core).MD();
            this.voteViewModel.FB();
        }

        public void ND()
        {
            ((WDD)this.core).ND();
            this.voteViewModel.FB();
        }

        public void OD()
        {
            ((WDD)this.core).OD();
        }

        public void PD(CGD iMsg)
        {
            ((WDD)this.core).PD(iMsg);
        }

        public void QD()
        {
            ((WDD)this.core).QD();
        }
    }
}
