/*
 * Drives one side's bat through a rally. The constructor builds the bat at its home spot, attaches
 * a WGD hub holding the hitter, mover, rotator and server components, and wires each KID state
 * event to a handler. JD feeds states into KID and reports some of them to the match table; the
 * entry handlers then choose what the mover follows (QGD, ZGD, RGD, ODD, PDD or match.YB()) and
 * start or stop components. Strikes from the hitter or server re-enter JD with UID, begin recovery
 * and reach HD subscribers, and either component finishing raises ID.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class YGD : XGD, IDisposable
    {
        private readonly OKD marker;

        private readonly PKD bat;

        private readonly SGD mover;

        private readonly UGD rotator;

        private readonly Vector3 homePosition;

        private readonly KID states;

        private readonly int side;

        private readonly QFD match;

        private readonly TGD hitter;

        private readonly VGD controllers;

        private readonly UDD server;

        private readonly CH activation;

        /// <summary>
        /// Both delegates start as no-op methods, so they are never null when invoked, and removing
        /// every subscriber still leaves the no-op in place.
        /// </summary>
        private Action<FJD> struck = IgnoreStroke;

        /// <summary>
        /// Null until EnterPreparing, EnterReceiving or EnterServing assigns it; BeginRecovery
        /// dereferences it, so a strike needs one of those states to have run first.
        /// </summary>
        private QDD activeHitter;

        private Action finished = Ignore;

        public event Action<FJD> HD
        {
            add
            {
                this.struck = (Action<FJD>)Delegate.Combine(this.struck, value);
            }

            remove
            {
                this.struck = (Action<FJD>)Delegate.Remove(this.struck, value);
            }
        }

        public event Action ID
        {
            add
            {
                this.finished = (Action)Delegate.Combine(this.finished, value);
            }

            remove
            {
                this.finished = (Action)Delegate.Remove(this.finished, value);
            }
        }

        public YGD(QFD source, URB input)
        {
            activation = new CH();
            match = source;
            side = source.TB.EB;
            // Home z scales with side; e.g. side -1 gives (0, 3.5, -5.5), the spot MD later
            // restores.
            homePosition = new Vector3(0, 3.5f, 5.5f * side);
            AZC aim = source.VB.RB;
            bat = new QKD(source.UB, homePosition, aim.YB, source.PB, side);
            bat.LM(0);

            states = new KID();
            states.EC += new GID(EnterWaiting);
            states.FC += new GID(EnterTracking);
            states.GC += new GID(EnterFollowing);
            states.HC += new GID(EnterPreparing);
            states.IC += new GID(StopMoving);
            states.JC += new GID(EnterIdle);
            states.KC += new GID(EnterReceiving);
            states.LC += new GID(MoveToServe);
            states.MC += new GID(PrepareServe);
            states.NC += new GID(EnterServing);
            states.OC += new GID(ReturnHome);

            marker = new OKD();
            // The hub comes from bat.IM and is bound to the bat before the four components are
            // added; XJ then calls XB once on each, in the order hitter, mover, rotator, server.
            controllers = bat.IM<WGD>();
            controllers.WJ(bat);

            controllers.VJ.Add(hitter = new TGD(side, source.VB));
            controllers.VJ.Add(mover = new SGD(aim, input, side));
            controllers.VJ.Add(rotator = new UGD());
            controllers.VJ.Add(server = new UDD(side, source.VB));
            controllers.XJ();

            // Hitter and server strikes share OnStruck, while their LC events go to separate
            // handlers that both raise ID.
            hitter.KC += (ball, point) => OnStruck(ball, point);
            hitter.LC += () => OnHitterFinished();

            server.KC += (ball, point) => OnStruck(ball, point);
            server.LC += () => OnServerFinished();
        }

        public NFB GD { get { return bat; } }

        public PFD FD { get { return match; } }

        public void Dispose()
        {
            UJ.AB(activation);
            UJ.AB(bat);
        }

        /// <summary>
        /// KID receives the state before any table notification chosen by the state's type.
        /// </summary>
        public void JD(GYB state)
        {
            states.PC(state);
            if (state is VID)
            {
                NotifyBatPosition();
            }
            else if (state is BJD)
            {
                NotifyRally();
            }
            else if (state is AJD)
            {
                NotifyAimReset();
            }
        }

        public void KD()
        {
            bat.KM(0);
        }

        /// <summary>
        /// LD and ND mirror each other: ZJ.MB or ZJ.OB on the bat, BB or CB on activation, YJ or ZJ
        /// across the hub, and UB or WB on the table.
        /// </summary>
        public void LD()
        {
            ZJ.MB(bat, false);
            activation.BB();
            controllers.YJ();
            match.VB.UB();
        }

        public void MD()
        {
            // Puts the bat back at the home spot fixed in the constructor.
            bat.VL = homePosition;
            bat.XL = LK.KB(Vector3.zero);
        }

        public void ND()
        {
            ZJ.OB(bat, false);
            activation.CB();
            controllers.ZJ();
            match.VB.WB();
        }

        public void OD()
        {
            QD();
        }

        /// <summary>
        /// The ball goes to hitter, server, marker and mover before the bat itself receives it
        /// through JQ.
        /// </summary>
        public void PD(FJD ball)
        {
            hitter.MC(ball);
            server.MC(ball);
            marker.BB(ball);
            mover.MC(ball);
            bat.JQ(ball);
        }

        public void QD()
        {
            bat.LM(0);
        }

        public void XE()
        {
            states.RC();
        }

        /// <summary>
        /// JD(new UID()) runs first, so HD subscribers receive the ball only after the state change
        /// and after BeginRecovery has run.
        /// </summary>
        private void OnStruck(FJD ball, Vector3 point)
        {
            JD(new UID());
            BeginRecovery();
            ball.JP.JB(ball.VL, ball.WL.BB);
            struck.Invoke(ball);
        }

        private void NotifyAimReset()
        {
            match.VB.RB.CC();
        }

        private void NotifyBatPosition()
        {
            match.VB.RB.DC(bat.VL);
        }

        private void NotifyRally()
        {
            match.VB.VB();
        }

        private void EnterWaiting()
        {
            rotator.YB(0);
            mover.TC = new QGD();
            mover.YB(0);
        }

        private void EnterTracking()
        {
            mover.TC = new ZGD();
        }

        private void EnterFollowing()
        {
            rotator.YB(0);
            var delay = GK.WB(match.VB.RB.VB, 0.2f, 0);
            mover.YB(delay);
        }

        private void BeginRecovery()
        {
            mover.XB();
            rotator.XB();
            // EnterRecovery is passed as the callback to the active hitter's VB.MC().BB, after XB
            // has been called on mover and rotator.
            activeHitter.VB.MC().BB(bat, side, () => EnterRecovery());
        }

        private void EnterPreparing()
        {
            activeHitter = hitter;
            // Preparing takes its mover target from match.YB(), while receiving uses a new RGD;
            // both make the hitter the active one.
            mover.TC = match.YB();
            hitter.YB(0);
        }

        private void StopMoving()
        {
            mover.XB();
        }

        private void EnterIdle()
        {
        }

        private void EnterReceiving()
        {
            activeHitter = hitter;
            mover.TC = new RGD();
            hitter.YB(0);
        }

        private void MoveToServe()
        {
            rotator.YB(0);
            // Duration is distance / 6 passed with 0.3 to GK.FB; e.g. a bat 3 units from
            // server.SC.ZC(side) gives 0.5 before GK.FB. When the tween completes, OnMoveCompleted
            // feeds JID back into JD.
            var target = server.SC.ZC(side);
            var offset = bat.VL - target;
            var distance = offset.magnitude;
            float duration = GK.FB(distance / 6f, 0.3f);
            bat.LM(0);
            ZJ.JB(
                    bat,
                    null,
                    iTween.EaseType.easeInOutQuad,
                    null,
                    null,
                    null,
                    duration,
                    target.x,
                    target.y,
                    target.z,
                    null,
                    iTween.LoopType.none,
                    () => OnMoveCompleted(),
                    null);
        }

        private void EnterRecovery()
        {
            var table = match.VB;
            // The mover's target is replaced with an ODD built from table.ZB(table.RB.RB, side),
            // then the mover gets XB followed by YB with the delay.
            Vector3 target = table.ZB(table.RB.RB, side);
            float delay = GK.WB(table.RB.SB, 0.2f, 0);
            mover.TC = new ODD(target);
            mover.XB();
            mover.YB(delay);
            rotator.YB(0);
        }

        private void PrepareServe()
        {
            server.RC();
        }

        private void EnterServing()
        {
            // XB on the hitter comes before the server becomes activeHitter, so a later strike
            // recovers through the server's VB.
            hitter.XB();
            activeHitter = server;
            var serve = server.SC;
            marker.CB(serve.YC(side));
            mover.TC = new PDD();
            mover.YB(0);
            rotator.YB(0);
            server.YB(0);
        }

        private void ReturnHome()
        {
            // Both ZJ calls use 0.3 and linear easing with no completion callback, so nothing
            // feeds a new state into JD when they end; match.VB.TB(side) is passed as an argument
            // to the first.
            ZJ.JB(
                bat,
                null,
                iTween.EaseType.linear,
                null,
                null,
                match.VB.TB(side),
                0.3f,
                null,
                null,
                null,
                null,
                iTween.LoopType.none,
                null,
                null);

            ZJ.SB(
                bat,
                null,
                iTween.EaseType.linear,
                null,
                iTween.LoopType.none,
                0.3f,
                null,
                null,
                null,
                0f,
                null);
        }

        private static void IgnoreStroke(FJD ball)
        {
        }

        private static void Ignore()
        {
        }

        private void OnHitterFinished()
        {
            finished();
        }

        private void OnServerFinished()
        {
            finished();
        }

        private void OnMoveCompleted()
        {
            JD(new JID());
        }
    }
}
