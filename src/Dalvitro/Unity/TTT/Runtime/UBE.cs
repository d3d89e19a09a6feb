/*
 * Generic base that builds, in TL, a PBE floor from positionSD's health and coin values and an XBE
 * round from roundSD, then calls the ON hook. NN later activates the floor and the round, so TL
 * must run first.
 */
using Dalvitro.Unity.TTT.Online;
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class UBE<A> : EN, TBE, IDisposable
    {
        private readonly OCB service;
        private readonly Action callback;
        private readonly OCE positionSD;
        private readonly PCE roundSD;
        private readonly ADB stageSFX;
        private readonly XCB reference;
        private PBE floor;
        private XBE round;
        protected A OE;

        protected UBE(RC context, OCB service, XCB reference, OCE positionSD, PCE roundSD, ADB stageSFX, Action callback) : base(context)
        {
            this.service = service;
            this.reference = reference;
            this.positionSD = positionSD;
            this.roundSD = roundSD;
            this.stageSFX = stageSFX;
            this.callback = callback;
        }

        public void MN(int time)
        {
        }

        public void NN()
        {
            HJB.EB("Glass Table");
            // floor and round are null until TL runs, so calling NN earlier fails on them.
            floor.CM();
            round.CM();
        }

        public void TL()
        {
            floor = new PBE(this, positionSD.GB, positionSD.NB);
            round = new XBE(this, roundSD);
            ON();
        }

        protected virtual void ON()
        {
        }

        public void MK()
        {
        }
    }
}
