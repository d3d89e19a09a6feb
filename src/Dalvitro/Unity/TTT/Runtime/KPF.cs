/*
 * Shows a time-out display made of an overlay and a timeOut object, both created in KB, with
 * user.CreateTimeOut supplying the second. JB plays the full show-and-hide run; IB cuts it short;
 * Dispose releases the sequence, overlay and timeOut.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;
    using UnityEngine;

    public sealed class KPF : JPF, IDisposable
    {
        private readonly Action callback;
        private readonly ZEB name;
        private readonly BFB info;
        private readonly DHB user;
        private readonly XIB dom;
        private SHB timeOut;
        private OXF overlay;
        private WB sequence;

        /// <summary>
        /// Initializes a new instance of the <see cref="KPF"/> class.
        /// </summary>
        public KPF(ZEB name, BFB info, DHB user, XIB dom, Action callback)
        {
            this.name = name;
            this.info = info;
            this.user = user;
            this.dom = dom;
            this.callback = callback;
        }

        /// <summary>
        /// Set coroutine for appear or disappear time-out animation.
        /// </summary>
        public void JB(Action dispose)
        {
            // overlay and timeOut are dereferenced as the chain is built, so KB must run first.
            // The steps run in order, with pauses of 1.0s and 0.2s, and end in dispose.
            this.sequence = KC
                .EB(this.overlay.GB)
                .GB(this.timeOut.SO)
                .HB(1.0f)
                .GB(this.overlay.HB)
                .HB(0.2f)
                .GB(this.timeOut.RO)
                .GB(dispose)
                .FB(null);
        }

        /// <summary> Dispose </summary>
        public void Dispose()
        {
            IJ.AB(this.sequence);
            IJ.AB(this.overlay);
            IJ.AB(this.timeOut);
        }

        /// <summary>
        /// Disappear time-out animation.
        /// </summary>
        public void IB(Action dispose)
        {
            // With no sequence there is nothing to stop, so dispose runs at once. Otherwise the
            // running sequence is stopped, and overlay.HB and timeOut.CP run before dispose.
            if (this.sequence == null)
            {
                dispose();
                return;
            }

            this.sequence.CB();

            KC.EB(this.overlay.HB).GB(this.timeOut.CP).GB(dispose).FB(null);
        }

        /// <summary> Initialize </summary>
        public void KB()
        {
            this.overlay = new OXF();
            // The same callback is passed for both action arguments of CreateTimeOut.
            this.timeOut = this.user.CreateTimeOut(this.dom, this.name, this.info, this.callback, this.callback);
        }
    }
}
