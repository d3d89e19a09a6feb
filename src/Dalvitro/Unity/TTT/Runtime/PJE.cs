/*
 * Wraps another WDD and forwards every WDD member to it, while also linking it to an OCB view
 * model. Events raised on the wrapped view's HD are turned into HME messages for the view model.
 * The view model is given SendState, which answers with a JME built from the wrapped view's
 * current GD and the tracker. NG wraps a networked XDD and OG wraps a local GJE opponent; Dispose
 * releases the subscriptions, the tracker and the wrapped view, in that order.
 */
using System;
using Dalvitro.Unity.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class PJE : WDD, IDisposable
    {
        private readonly TC disposables;
        private readonly WDD viewCore;
        private readonly TJE tracker;
        private readonly OCB viewModel;

        private PJE(
            WDD viewCore,
            OCB vm
        )
        {
            this.viewCore = viewCore;
            this.viewModel = vm;

            this.disposables = new TC();
            // The tracker is given the wrapped view's GD, the same object SendState reads from.
            this.tracker = new TJE(viewCore.GD);

            viewCore.HD += this.OnViewEvent;
            // The registration is tied to disposables, which Dispose disposes before anything
            // else.
            vm.RC(this.SendState, this.disposables);
        }

        [JF]
        public static PJE NG(byte playerNo, OCB vm, CTB net)
        {
            QRB playerRef = RRB.ID((int)playerNo);
            SZC tickRate = new SZC(unchecked((TZC)(-1)), 1);
            RCD matchCore = new RCD(playerRef, tickRate);
            XDD remoteView = new XDD(matchCore, net);

            return new PJE(remoteView, vm);
        }

        [JF]
        public static PJE OG(MY cfg, OCB vm)
        {
            UCD term;
            CLC vpr;
            GJE opponent;
            // cfg is read through its DY view: IB and HB here for the terminal, and GB and NB
            // later for the opponent.
            UCD terminal = new UCD(((DY)cfg).IB, ((DY)cfg).HB);
            ((QCD)terminal).RB = new SZC(unchecked((TZC)(-1)), 1);
            term = terminal;
            vpr = new CLC(
                () => new GWC(true),
                () => new GYB(),
                () =>
                    new JLC(new ILC(), null, new TGE()),
                () => new GYB());
            opponent = new GJE(term, new HHB(), ((DY)cfg).GB,
                ((DY)cfg).NB, vpr);

            return new PJE(opponent, vm);
        }

        /// <summary>
        /// Subscribers are added to the wrapped view's own event, so they receive the same CGD
        /// objects that OnViewEvent receives.
        /// </summary>
        public event Action<CGD> HD
        {
            add
            {
                this.viewCore.HD += value;
            }
            remove
            {
                this.viewCore.HD -= value;
            }
        }

        public event Action ID
        {
            add
            {
                this.viewCore.ID += value;
            }
            remove
            {
                this.viewCore.ID -= value;
            }
        }

        public JHB GD => this.viewCore.GD;

        public OCD FD => this.viewCore.FD;

        public void Dispose()
        {
            this.disposables.Dispose();
            this.tracker.Dispose();

            ((IDisposable)this.viewCore).Dispose();
        }

        public void JD(XYB direction)
        {
            this.viewCore.JD(direction);
        }

        public void KD()
        {
            this.viewCore.KD();
        }

        public void LD()
        {
            this.viewCore.LD();
        }

        public void MD()
        {
            this.viewCore.MD();
        }

        public void ND()
        {
            this.viewCore.ND();
        }

        public void OD()
        {
            this.viewCore.OD();
        }

        public void PD(CGD iMsg)
        {
            this.viewCore.PD(iMsg);
        }

        public void QD()
        {
            this.viewCore.QD();
        }

        private void OnViewEvent(CGD obj)
        {
            // TP is nullable; a missing position is sent as Vector3.zero.
            HME gMsg = new HME(obj.TP ?? UnityEngine.Vector3.zero);
            this.viewModel.OC(gMsg);
        }

        private void SendState(OCB obj)
        {
            // The values are read from GD each time the view model asks, not cached.
            JME jMsg = new JME(this.viewCore.GD.WL, this.viewCore.GD.CM, this.tracker.EB());
            obj.OC(jMsg);
        }
    }
}
