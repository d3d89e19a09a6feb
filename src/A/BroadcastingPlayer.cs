/*
 * Wraps another XGD player and mirrors its activity onto a JBB channel, forwarding every player
 * member, event and property to the wrapped instance. Each HD event raised by the wrapped player
 * is turned into an RLE message on the channel. SendState is handed to channel.RC together with a
 * subscription, and it answers a receiver with a TLE built from the wrapped player's GD values and
 * a DJE tracker. The two factories build different wrapped players around the same channel.
 */
namespace A
{
    using System;
    using Dalvitro.Unity.TTT.Runtime;
    using UnityEngine;

    public sealed class BroadcastingPlayer : XGD, IDisposable
    {
        /// <summary>
        /// Handed to channel.RC with SendState and disposed first in Dispose, before the tracker
        /// and the wrapped player.
        /// </summary>
        readonly VC subscription;
        readonly XGD inner;
        readonly DJE tracker;
        readonly JBB channel;
        BroadcastingPlayer(XGD inner, JBB channel)
        {
            this.inner = inner;
            this.channel = channel;
            subscription = new VC();
            // Built from the wrapped player's GD. Its EB result is the third value of every TLE
            // state message.
            tracker = new DJE(inner.GD);
            // Subscribed directly on the wrapped player, so SendEvent runs for every hit alongside
            // any handlers added through this class's HD.
            inner.HD += SendEvent;
            channel.RC(SendState, subscription);
        }
        [RF]
        public static BroadcastingPlayer CreateRemote(byte index, JBB channel, URB input)
        {
            IQB profile = JQB.KD(index);
            // Both factories give their settings the same TCD, made from the UCD value -1 and 1.
            SFD settings = new SFD(profile, new TCD((UCD)(-1), 1));
            YGD player = new YGD(settings, input);
            return new BroadcastingPlayer(player, channel);
        }
        [RF]
        public static BroadcastingPlayer CreateLocal(HX setup, JBB channel)
        {
            VFD config = new VFD(setup.IB, setup.HB) { TB = new TCD((UCD)(-1), 1) };
            // The four static helpers are passed as delegates, in the order first controller,
            // first responder, second controller, second responder.
            XJC controllers = new XJC(CreateFirstController, CreateFirstResponder, CreateSecondController, CreateSecondResponder);
            VFD settings = config;
            var enabled = true;
            var slot = setup.GB;
            var id = setup.NB;
            QIE player = new QIE(settings, new LFB(), slot, id, controllers, enabled);
            return new BroadcastingPlayer(player, channel);
        }
        public event System.Action<FJD> HD
        {
            add
            {
                inner.HD += value;
            }
            remove
            {
                inner.HD -= value;
            }
        }
        public event System.Action ID
        {
            add
            {
                inner.ID += value;
            }
            remove
            {
                inner.ID -= value;
            }
        }
        public NFB GD
        {
            get
            {
                return inner.GD;
            }
        }
        public PFD FD
        {
            get
            {
                return inner.FD;
            }
        }
        public void Dispose()
        {
            subscription.Dispose();
            tracker.Dispose();
            inner.Dispose();
        }
        public void JD(GYB value) { inner.JD(value); }
        public void KD() { inner.KD(); }
        public void LD() { inner.LD(); }
        public void MD() { inner.MD(); }
        public void ND() { inner.ND(); }
        public void OD() { inner.OD(); }
        public void PD(FJD value) { inner.PD(value); }
        public void QD() { inner.QD(); }
        void SendEvent(FJD hit)
        {
            // A hit with a null NP is still sent, with Vector3.zero as its position.
            channel.OC(new RLE(hit.NP ?? Vector3.zero));
        }
        void SendState(JBB receiver)
        {
            // Reads GD at send time, so each receiver gets the wrapped player's current values
            // rather than a copy taken at construction.
            receiver.OC(new TLE(inner.GD.OL, inner.GD.VL, tracker.EB()));
        }
        static FKB CreateFirstController()
        {
            return new RYC(true);
        }
        static OXB CreateFirstResponder()
        {
            return new PXB();
        }
        static OXB CreateSecondResponder()
        {
            return new PXB();
        }
        static FKB CreateSecondController()
        {
            return new EKC(new DKC(), null, new DGE());
        }
    }
}
