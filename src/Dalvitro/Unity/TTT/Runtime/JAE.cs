/*
 * Runs one timed round between a local and a remote player, with the abstract PO and QO supplying
 * the target set and PE. UL builds every member and must run first. EN can then rebuild the round
 * for 20000. ON starts the controllers and timer and subscribes to three network messages, and NK
 * tears everything down. Local releases score through PlaceOn and send a YDE. Incoming YDE, VDE
 * and UDE messages update the remote score, schedule claim resolution, or refresh highlights, and
 * timer ticks drive the view until Finish.
 */
using System;
using UnityEngine;
namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class JAE<A> : NN, IAE, IDisposable where A : EXD
    {
        private static int firstCounter;
        private static int secondCounter;
        private readonly NCB network;
        private readonly Action onFinished;
        private readonly MAE localPlayer;
        private readonly OAE remotePlayer;
        private readonly ZCB clock;
        private readonly KZ view;
        private FAE targets;
        private HAE timer;
        private VC subscriptions;
        private GCE localController;
        private GAE claimScheduler;
        private ACE remoteController;
        protected A PE;
        private DXD session;
        protected abstract FAE PO(NCB network);
        protected abstract A QO(NCB network, Func<float> remainingFraction);
        /// <summary>
        /// Only stores dependencies; nothing is usable until UL builds targets, timer, PE and the
        /// controllers.
        /// </summary>
        protected JAE(TC owner, NCB network, KZ view, MAE localPlayer, OAE remotePlayer, ZCB clock, Action onFinished) : base(owner)
        {
            this.network = network;
            this.view = view;
            this.localPlayer = localPlayer;
            this.remotePlayer = remotePlayer;
            this.clock = clock;
            this.onFinished = onFinished;
        }
        /// <summary>
        /// Fraction of timer.QT already used: an elapsed value of 15000 against a QT of 60000 gives
        /// 0.25.
        /// </summary>
        public float OO
        {
            get
            {
                int total = timer.QT;
                int remaining = timer.RT;
                int elapsed = EK.FB(total - remaining, 0);
                return (float)elapsed / (float)total;
            }
        }        
        public void NN(int value)
        {
            PE.PK(value);
        }        
        /// <summary>
        /// Switches the round to 20000 instead of UL's 60000 and recreates localController and
        /// session so they bind to the reset PE, which is why UL must have run first.
        /// </summary>
        public void EN(Action onReady)
        {
            QIB.NIB.BIB.DB("Glass Table");
            targets.LO();
            targets.KT();
            timer.QT = 20000;
            PE.EN();
            localController = new GCE(this, network, view, localPlayer.GB, localPlayer.NB, PE.SQ, OnLocalHover, OnInputReleased, OnInputCancelled);
            session = new DXD(this, view.KL, localController, remoteController, GetRemainingTime);
            view.LL(20000, onReady);
        }        
        /// <summary>
        /// Starts the controllers and timer, then registers the three remote handlers in a fresh VC
        /// that NK later hands to SJ.AB.
        /// </summary>
        public void ON()
        {
            QIB.EB("Glass Table");
            localController.DM();
            remoteController.DM();
            timer.DM();
            subscriptions = SJ.BB(new VC(), this);
            network.QC<UDE>(OnRemoteRelease, subscriptions);
            network.QC<VDE>(OnRemoteClaim, subscriptions);
            network.QC<YDE>(OnRemoteScore, subscriptions);
        }        
        public void UL()
        {
            targets = PO(network);
            claimScheduler = new GAE(this, GetClaimedTarget, OnClaimResolved);
            timer = new HAE(this, OnTimerTick);
            // PE must exist before the GCE below, which takes PE.SQ.
            PE = QO(network, GetRemainingFraction);
            localController = new GCE(this, network, view, localPlayer.GB, localPlayer.NB, PE.SQ, OnLocalHover, OnInputReleased, OnInputCancelled);
            remoteController = new ACE(this, network, view, remotePlayer, clock);
            timer.QT = 60000;
            view.KL.SB(60000);
            session = new DXD(this, view.KL, localController, remoteController, GetRemainingTime);
            // Subclass hook, called only after every member is built.
            PN();
        }        
        /// <summary>
        /// Undoes UL and ON; subscriptions is only assigned in ON.
        /// </summary>
        public void NK()
        {
            localController.Dispose();
            localController = null;
            remoteController.NK();
            timer.NK();
            PE.NK();
            SJ.AB(subscriptions);
        }        
        private void OnInputCancelled()
        {
            targets.NT();
            localPlayer.QB.EB();
        }        
        /// <summary>
        /// With no hovered target the selection is reset; otherwise the target's GB byte is read
        /// before targets.LO runs.
        /// </summary>
        private void OnInputReleased(Vector3 position)
        {
            if (targets.HT == null)
            {
                ResetSelection();
                return;
            }
            byte target = targets.HT.GB;
            targets.LO();
            PlaceOn(target);
        }        
        protected void UT()
        {
            session.FN();
        }        
        /// <summary>
        /// The points from PE.UQ are added before PE, the controller and the view read the score.
        /// The new score.DB then goes out in a YDE that the peer applies in OnRemoteScore.
        /// </summary>
        private void PlaceOn(byte target)
        {
            NAE score = localPlayer.QB;
            byte points = PE.UQ(target);
            score.FB(points);
            PE.FN(target, score.CB);
            localController.AV(score.CB);
            view.KL.QB(score.DB);
            network.OC<YDE>(new YDE(score.DB));
            network.MC();
        }        
        /// <summary>
        /// KV receives score.CB before score.EB runs.
        /// </summary>
        private void ResetSelection()
        {
            NAE score = localPlayer.QB;
            localController.KV(score.CB);
            score.EB();
        }        
        private void OnLocalHover(TAE hover)
        {
            Highlight(hover);
        }        
        /// <summary>
        /// Records the remote claim with its converted timestamp. If targets.JT is then set,
        /// resolution is scheduled 10 ms after EVF.AB, and claimScheduler reads JT through
        /// GetClaimedTarget before calling OnClaimResolved.
        /// </summary>
        private void OnRemoteClaim(VDE message)
        {
            DateTime claimTime = clock.DB(message.ZE);
            QL.JB("P2ClaimsTarget:  {0:mm:ss.fff}  vs  {1:mm:ss.fff}", claimTime, EVF.AB);
            targets.MT(message.DF, message.EF, claimTime);
            if (targets.JT != null)
            {
                claimScheduler.PT(EVF.AB.AddMilliseconds(10d));
            }
        }        
        protected void ZT()
        {
            session.GN();
        }        
        private void OnRemoteScore(YDE message)
        {
            remotePlayer.QB.CB(message.GF);
            view.KL.RB(remotePlayer.QB.BB);
        }        
        private void OnClaimResolved(byte target)
        {
            targets.KT();
            PE.GN(target);
            remoteController.AV();
        }        
        /// <summary>
        /// After a remote release changes targets, re-applies the local hover highlight if one
        /// exists.
        /// </summary>
        private void OnRemoteRelease(UDE message)
        {
            targets.OT(message.DF);
            if (localController.JV == null)
            {
                return;
            }
            Highlight(localController.JV);
        }        
        private void Finish()
        {
            view.WL();
            onFinished();
        }        
        /// <summary>
        /// Below 7000, view.TL runs on every tick, so 6999 triggers it and 7000 does not. Finish
        /// runs only when remaining is exactly 0.
        /// </summary>
        private void OnTimerTick(int remaining)
        {
            view.VL(localPlayer.QB.DB, remotePlayer.QB.BB, OO);
            view.KL.SB(remaining);
            if (remaining < 7000)
            {
                view.TL();
            }
            if (remaining == 0)
            {
                Finish();
            }
        }        
        /// <summary>
        /// Does nothing when PE.VQ finds no entry for hover.AB.
        /// </summary>
        private void Highlight(TAE hover)
        {
            VAE target;
            if (!PE.VQ(hover.AB, out target))
            {
                return;
            }
            targets.LT(target.NB, hover.BB);
        }        
        protected void EU(byte a)
        {
            PE.TQ(a);
        }        
        protected virtual void PN()
        {
        }        
        protected void FU()
        {
            if (localController.JV == null)
            {
                return;
            }
            Highlight(localController.JV);
        }        
        private EAE GetClaimedTarget()
        {
            return targets.JT;
        }        
        /// <summary>
        /// Divides by the fixed 60000 rather than timer.QT: 30000 remaining gives 0.5.
        /// </summary>
        private float GetRemainingFraction()
        {
            return (float)timer.RT / 60000f;
        }        
        private int GetRemainingTime()
        {
            return timer.RT;
        }        
    }
}
