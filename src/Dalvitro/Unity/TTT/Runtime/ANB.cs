/*
 * Plays ball sounds for contact events. JB sets up and plays a bat sound directly, and the other
 * public methods pass a position, volume and pitch to one of three CNB players. Volume and pitch
 * are derived from the ball's speed, with divisors and bounds that differ per event. The
 * constructor makes two WM emitters: the bat sound gets one, and the three surface sounds share
 * the other.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;
    using UnityEngine;

    public sealed class ANB : IDisposable
    {
        private readonly QD batEmitter;
        private readonly XR batSound;
        private readonly XR surfaceSoundA;
        private readonly CNB surfacePlayerA;
        private readonly XR surfaceSoundB;
        private readonly CNB surfacePlayerB;
        private readonly XR surfaceSoundC;
        private readonly QD surfaceEmitter;
        private readonly CNB surfacePlayerC;

        public ANB()
        {
            batEmitter = new WM("Ball_BatAudioEmitter", null, null);
            surfaceEmitter = new WM("Ball_SurfaceAudioEmitter", null, null);

            batSound = ES.KB.EB(batEmitter);
            surfaceSoundA = ES.KB.FB(surfaceEmitter);
            surfaceSoundB = ES.KB.GB(surfaceEmitter);
            surfaceSoundC = ES.KB.HB(surfaceEmitter);

            surfacePlayerA = new CNB(surfaceSoundA);
            surfacePlayerB = new CNB(surfaceSoundB);
            surfacePlayerC = new CNB(surfaceSoundC);
        }

        // <instance methods>
        public void Dispose()
        {
            UJ.AB(this.batSound);
            UJ.AB(this.surfaceSoundA);
            UJ.AB(this.surfaceSoundB);
            UJ.AB(this.surfaceSoundC);
            UJ.AB(this.batEmitter);
            UJ.AB(this.surfaceEmitter);
        }

        public void JB(Vector3 position, Vector3 velocity)
        {
            // Unlike the other handlers, speed comes from LK.IB(velocity, 0f) rather than from the
            // raw velocity, and 5 is subtracted before GK.FB; a speed of 16 gives GK.FB an
            // argument of 11.
            float speed = LK.IB(velocity, 0f).magnitude;
            float excess = GK.FB(speed - 5f, 0f);
            float volume = GK.CB(GK.WB(excess / 11f, 0.1f, 1f), 1.3f);
            float pitch = GK.WB(excess / 20f, 1f, 1.4f);

            // Only this method moves the bat emitter, and every call places it at the contact
            // point before the sound's RB and TB are set and WB(0) is called.
            this.batEmitter.VL = position;
            this.batSound.RB = pitch;
            this.batSound.TB = volume;
            this.batSound.WB(0);
        }

        public void KB(Vector3 position, Vector3 velocity)
        {
            // KB and MB both go through PlayImpact, so the two events use surfacePlayerC with
            // identical volume and pitch rules.
            this.PlayImpact(position, velocity);
        }

        public void LB(Vector3 position, Vector3 velocity)
        {
            float speed = velocity.magnitude;

            // Speed is divided by 25 here and by 20 in NB. For a speed of 12.5, GK.EB gets 0.5
            // with bounds 0.5 and 1.
            float volume = GK.EB(speed / 25f, 0.5f, 1f);

            this.surfacePlayerA.DB(position, volume, 1f);
        }

        public void MB(Vector3 position, Vector3 velocity)
        {
            this.PlayImpact(position, velocity);
        }

        public void NB(Vector3 position, Vector3 velocity)
        {
            float speed = velocity.magnitude;

            float volume = GK.EB(speed / 20f, 0.5f, 1f);

            this.surfacePlayerB.DB(position, volume, 1f);
        }

        private void PlayImpact(Vector3 position, Vector3 velocity)
        {
            float speed = velocity.magnitude;

            float volume = GK.EB(speed / 25f, 0.5f, 1.4f);

            // Speed goes through GK.CB with 40 and is then divided by 40 before GK.WB with bounds
            // 1 and 1.2.
            float pitch = GK.WB(GK.CB(speed, 40f) / 40f, 1f, 1.200f);

            this.surfacePlayerC.DB(position, volume, pitch);
        }
    }
}
