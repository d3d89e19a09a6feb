/*
 * Drives one locally controlled player. It builds a character at a home point set by side and
 * attaches serve, movement, posture and rally-swing actions to it. The public interface methods
 * combine small private steps such as ReturnHome, StartMoving and PrepareServe. A hit from either
 * swing goes through OnHit, which finishes the swing, notifies hitHandlers and sends an RLE over
 * the channel, and misses go to missHandlers. The channel pulls state through SendState, and a
 * remote RLE updates the court from the current ball, which stays null until PD supplies it.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace A {
    public sealed class GJE : YHE, XGD, IDisposable {
        private readonly OKD aimTarget;
        private readonly PKD character;
        private readonly SGD movement;
        private readonly UGD posture;
        private readonly Vector3 homePosition;
        private readonly VC subscriptions;
        /// <summary>
        /// Read from info.TB.EB and used to scale the home z: side 1 gives z 5.5 and side -1 gives
        /// -5.5. It is also passed to both swings, movement and the court position lookups.
        /// </summary>
        private readonly int side;
        private readonly QFD player;
        private readonly TGD serveSwing;
        private readonly VGD actions;
        private readonly UDD rallySwing;
        private readonly DJE stateRecorder;
        private readonly JBB channel;
        private readonly CH highlight;
        private FJD ball;
        /// <summary>
        /// Both handler fields start as static no-ops, so they can be invoked without a null check
        /// even after every added handler is removed through HD or ID.
        /// </summary>
        private Action<FJD> hitHandlers = IgnoreHit;
        /// <summary>
        /// PrepareServe and PrepareReceive set this to serveSwing, and StartSwing sets it to
        /// rallySwing. FinishSwing reads it, so a hit needs one of those to have run first.
        /// </summary>
        private QDD activeSwing;
        private Action missHandlers = IgnoreMiss;

        public GJE(QFD info, URB gear, JBB link) {
            player = info;
            channel = link;
            subscriptions = new VC();
            highlight = new CH();
            side = info.TB.EB;
            homePosition = new Vector3(0f, 3.5f, 5.5f * side);
            var ground = info.VB.RB;
            character = new QKD(info.UB, homePosition, ground.YB, info.PB, side);
            character.LM(0f);
            stateRecorder = new DJE(character);
            aimTarget = new OKD();
            actions = character.IM<WGD>();
            actions.WJ(character);
            // Actions are added to the WGD in the order serve, movement, posture, rally swing
            // before actions.XJ runs.
            actions.VJ.Add(serveSwing = new TGD(side, info.VB));
            actions.VJ.Add(movement = new SGD(ground, gear, side));
            actions.VJ.Add(posture = new UGD());
            actions.VJ.Add(rallySwing = new UDD(side, info.VB));
            actions.XJ();
            serveSwing.KC += OnHit;
            serveSwing.LC += OnServeMissed;
            rallySwing.KC += OnHit;
            rallySwing.LC += OnReturnMissed;
            // Both channel registrations and the bus subscription use subscriptions, which Dispose
            // releases before stateRecorder.
            link.RC(SendState, subscriptions);
            link.QC<RLE>(OnRemoteHit, subscriptions);
            BD.AD.WC<VJB>(OnRoundEvent, subscriptions);
        }

        public event Action<FJD> HD {
            add { hitHandlers += value; }
            remove { hitHandlers -= value; }
        }

        public event Action ID {
            add { missHandlers += value; }
            remove { missHandlers -= value; }
        }
        
        public NFB GD {
            get { return character; }
        }

        public PFD FD {
            get { return player; }
        }
        
        public void DE() {}

        public void Dispose() {
            subscriptions.Dispose();
            UJ.AB(stateRecorder);
        }

        public void JD(GYB a) {}

        public void KD() {
            character.KM(0f);
        }

        public void EE() {}

        /// <summary>
        /// ND reverses this step by step: ZJ.OB instead of MB, highlight.CB instead of BB,
        /// actions.ZJ instead of YJ, and VB.WB instead of UB.
        /// </summary>
        public void LD() {
            ZJ.MB(character, hit: false);
            highlight.BB();
            actions.YJ();
            player.VB.UB();
        }

        public void FE() {
            ReturnHome();
            StopMovement();
        }

        public void GE() {
            ReturnHome();
            StopMovement();
        }

        /// <summary>
        /// PrepareSwing runs first, and StartSwing is passed to MoveToSwing, which hands it to
        /// ZJ.JB as the onArrived argument.
        /// </summary>
        public void HE() {
            PrepareSwing();
            MoveToSwing(StartSwing);
        }

        public void TG() {
            RelaxPosture();
            PrepareServe();
        }

        public void UG() {
            StartMoving();
            PrepareReceive();
        }

        public void VG() {
            HoldStill();
        }

        public void WG() {
            RelaxPosture();
            PrepareServe();
        }

        public void XG() {
            // StartMoving runs first, so movement.YB(delay) is called before ChaseBall swaps in
            // ZGD.
            StartMoving();
            ChaseBall();
        }

        public void MD() {
            character.VL = homePosition;
            character.XL = LK.KB(Vector3.zero);
        }

        public void ND() {
            ZJ.OB(character, hit: false);
            highlight.CB();
            actions.ZJ();
            player.VB.WB();
        }

        public void OD() {
            QD();
        }

        public void YG() {
            StopMovement();
        }

        /// <summary>
        /// The same ball goes to both swings, the aim target, movement and the character.
        /// </summary>
        public void PD(FJD newBall) {
            ball = newBall;
            serveSwing.MC(newBall);
            rallySwing.MC(newBall);
            aimTarget.BB(newBall);
            movement.MC(newBall);
            character.JQ(newBall);
        }

        public void QD() {
            character.LM(0f);
        }

        public void ZG() {
            ReturnHome();
        }

        private void HoldStill() {
            posture.YB(0f);
            // A fresh QGD is set before movement.YB(0f), so holding still uses a new behavior each
            // time.
            movement.TC = new QGD();
            movement.YB(0f);
        }

        private void ChaseBall() {
            movement.TC = new ZGD();
        }

        private void StartMoving() {
            posture.YB(0f);
            // The start delay comes from player.VB.RB.VB.WB(0.2f); ReturnToPosition takes its
            // delay from SB instead.
            float delay = player.VB.RB.VB.WB(0.2f);
            movement.YB(delay);
        }

        private void RelaxPosture() {
            posture.YB(0f);
        }

        private void FinishSwing() {
            movement.XB();
            posture.XB();
            // Movement and posture get XB before activeSwing.VB.MC().BB, which receives
            // ReturnToPosition to run as the follow-up move.
            activeSwing.VB.MC().BB(character, side, ReturnToPosition);
        }

        private void PrepareServe() {
            activeSwing = serveSwing;
            // Serving takes its movement behavior from player.YB(), while PrepareReceive uses a
            // new RGD. Both make serveSwing active.
            movement.TC = player.YB();
            serveSwing.YB(0f);
        }

        private void StopMovement() {
            movement.XB();
        }

        private void OnHit(FJD hitBall, Vector3 direction) {
            // The swing is finished, then the ball's JP records VL and WL.BB, local handlers run,
            // and only after that is the direction sent as RLE.
            FinishSwing();
            hitBall.JP.JB(hitBall.VL, hitBall.WL.BB);
            hitHandlers(hitBall);

            var message = new RLE(direction);
            channel.OC(message);
        }

        private void OnRemoteHit(RLE message) {
            // The message's direction is not read. The court's RB gets the local ball position.
            player.VB.RB.DC(ball.VL);
        }

        private void OnRoundEvent(VJB message) {
            BD.AD.OC(new EBE());
        }

        private void SendState(JBB link) {
            var message = new TLE(character.OL, character.VL, stateRecorder.EB());
            link.OC(message);
        }

        private void PrepareReceive() {
            activeSwing = serveSwing;
            movement.TC = new RGD();
            serveSwing.YB(0f);
        }

        private void ReturnToPosition() {
            QZC court = player.VB;
            Vector3 position = court.ZB(court.RB.RB, side);
            float delay = court.RB.SB.WB(0.2f);
            // The new ODD target is set before XB and YB(delay), so the stop and the delayed
            // restart apply to it.
            movement.TC = new ODD(position);
            movement.XB();
            movement.YB(delay);
            posture.YB(0f);
        }

        private void MoveToSwing(Action onArrived) {
            posture.YB(0f);

            Vector3 target = rallySwing.SC.ZC(side);
            Vector3 offset = character.VL - target;
            float distance = offset.magnitude;
            // Example: a character 3 units from the target gives 3 / 6 = 0.5, which is passed
            // through EB with 0.3 and 1. LM(0f) runs before the easeInOutQuad move starts.
            float duration = (distance / 6f).EB(0.3f, 1f);

            character.LM(0f);
            ZJ.JB(character, null, iTween.EaseType.easeInOutQuad, null, null, null, duration, target.x, target.y, target.z, null, iTween.LoopType.none, onArrived, null);
        }

        private void PrepareSwing() {
            rallySwing.RC();
        }

        private void StartSwing() {
            ZJ.XB(character, hit: true);
            // serveSwing.XB runs before rallySwing becomes active. aimTarget gets the plan's
            // YC(side) before movement switches to a new PDD.
            serveSwing.XB();
            activeSwing = rallySwing;

            QUC plan = rallySwing.SC;
            aimTarget.CB(plan.YC(side));
            movement.TC = new PDD();
            movement.YB(0f);
            posture.YB(0f);
            rallySwing.YB(0f);
        }

        private void ReturnHome() {
            const float duration = 0.3f;

            // Both ZJ calls use the same 0.3 duration with linear easing. The first targets
            // player.VB.TB(side).
            ZJ.JB(character, null, iTween.EaseType.linear, null, null, player.VB.TB(side), duration);
            ZJ.SB(character, null, iTween.EaseType.linear, null, iTween.LoopType.none, duration, null, null, null, 0f);
        }

        private static void IgnoreHit(FJD _) {}

        private static void IgnoreMiss() {}

        private void OnServeMissed() {
            missHandlers();
        }

        private void OnReturnMissed() {
            missHandlers();
        }
    }
}
