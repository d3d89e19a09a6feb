/*
 * Owns one ball object and keeps it in step with network MEE messages: OnBallState projects the
 * sent position and velocity forward by the message's age, and OnBounce computes a new velocity
 * and contact point from the last sent state and the current one. Construction and every RAE
 * message put the ball back at its start point. The constructor subscribes OnBounce to _events.MK,
 * and EJ removes that subscription.
 */
using Dalvitro.Unity.TTT.Runtime;
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Multiplayer.Common
{
    public sealed class ZCE : PN
    {
        private readonly IJD _ball;
        private readonly float _gravity;
        private readonly SBB _clock;
        private readonly FY _events;

        public ZCE(TC sceneContext, JBB network, FY events, SBB clock) : base(sceneContext)
        {
            _events = events;
            _clock = clock;
            // Read once here, so later changes to Physics.gravity do not reach the projection.
            _gravity = UnityEngine.Physics.gravity.y;
            events.MK += OnBounce;
            IJD ball = new IJD(IJD.GJD.Game1Ball1P);
            ball.HP = 0.7f;
            ball.TL = "P2Ball";
            _ball = UJ.BB(ball, this);
            _ball.LL.renderer.sharedMaterial.renderQueue = ABC.BB + 1;
            _ball.PL = BNC.PB;
            _ball.WP();
            ZJ.VB(_ball, 0.8f, false);
            ResetBall();
            CO<RAE>(OnReset);
            network.QC<MEE>(OnBallState, this);
            if (BD.XC.CB)
            {
                UJ.BB(new RHE(_ball), this);
            }
            _ball.KM(0f);
        }

        public void FL()
        {
            _ball.LM(0f);
        }

        public void RJ()
        {
            if (_ball.CM)
            {
                _ball.KM(0f);
            }
        }

        private void OnBallState(MEE state)
        {
            Vector3 position = FNF.CB(state.AF);
            Vector3 velocity = FNF.CB(state.CF);
            DateTime sentAt = _clock.DB(state.ZE);
            DateTime now = CMF.AB;
            // Age in seconds; for example, vy 2, gravity -9.81 and 0.1 s give a current vy of
            // 1.019 and a rise of 0.2 - 0.049 = 0.151.
            float elapsed = (float)(now - sentAt).TotalMilliseconds / 1000f;
            Vector3 currentVelocity = new Vector3(velocity.x, velocity.y + _gravity * elapsed, velocity.z);
            // Horizontal axes use constant velocity; vertical follows the parabola under gravity.
            Vector3 currentPosition = new Vector3(position.x + velocity.x * elapsed, position.y + velocity.y * elapsed + 0.5f * _gravity * elapsed * elapsed, position.z + velocity.z * elapsed);
            _ball.WL.CB = false;
            _ball.WL.DB = true;
            _ball.VL = currentPosition;
            _ball.WL.BB = currentVelocity;
            // GP and MP keep the values as sent, not the projected ones, and OnBounce reads them.
            _ball.GP = velocity;
            _ball.MP = position;
        }

        private void OnBounce()
        {
            MD bounce = new MD(0.65f, 0.45f);
            Vector3 contact;
            // MP and GP are read through .Value, so OnBallState must have set them before a
            // bounce.
            Vector3 velocity = EFC.BB(out contact, bounce, FNF.CB(_ball.MP.Value), FNF.CB(_ball.VL), FNF.CB(_ball.WL.BB), FNF.CB(_ball.GP.Value));
            _ball.WL.BB = FNF.CB(velocity);
            _ball.LP = null;
            _ball.NP = FNF.CB(contact);
        }

        private void OnReset(RAE message)
        {
            ResetBall();
        }

        private void ResetBall()
        {
            _ball.LM(0f);
            _ball.WL.CB = true;
            _ball.VL = new Vector3(0f, 3.5f, 5f);
        }

        protected override void EJ()
        {
            base.EJ();
            _events.MK -= OnBounce;
        }
    }
}
