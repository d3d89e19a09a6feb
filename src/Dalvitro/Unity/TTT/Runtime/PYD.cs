/*
 * Sets up a bare form of the same lifecycle. The constructor stores dependencies, UL creates the
 * KYD and SYD controllers and calls the PN hook, and ON starts both controllers, so UL must run
 * before ON. NN and NK do nothing here, and PE is not assigned in this class.
 */
using System;
using UnityEngine;
namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class PYD<A> : NN, OYD, IDisposable
    {
        private readonly NCB network;
        private readonly Action onFinished;
        private readonly JZD localPlayer;
        private readonly KZD remotePlayer;
        private readonly ZCB clock;
        private readonly WCB view;
        private KYD localController;
        private SYD remoteController;
        protected A PE;
        protected PYD(TC owner, NCB network, WCB view, JZD localPlayer, KZD remotePlayer, ZCB clock, Action onFinished) : base(owner)
        {
            this.network = network;
            this.view = view;
            this.localPlayer = localPlayer;
            this.remotePlayer = remotePlayer;
            this.clock = clock;
            this.onFinished = onFinished;
        }        
        public void NN(int value)
        {
        }        
        public void ON()
        {
            QIB.EB("Glass Table");
            localController.DM();
            remoteController.DM();
        }        
        public void UL()
        {
            localController = new KYD(this, localPlayer.GB, localPlayer.NB);
            remoteController = new SYD(this, remotePlayer);
            // Subclass hook, run after both controllers exist.
            PN();
        }        
        protected virtual void PN()
        {
        }        
        public void NK()
        {
        }        
    }
}
