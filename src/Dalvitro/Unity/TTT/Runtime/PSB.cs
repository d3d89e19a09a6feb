/*
 * Moves four YL objects (finger, finger hold, single ring and double ring) from a position read
 * off an RSB timeline. The constructor subscribes Update to BD.AD.JC and Dispose removes it. Each
 * Update maps timeline.CB through setup.KN to place the finger, then places the other three from
 * the finger's EM and FM. GB is a coroutine that steps values through ZJ.VB between 0.2 s waits.
 * HB, IB, JB and KB each set one state, and IB and KB also move the timeline.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class PSB : IDisposable
    {
        readonly RSB timeline;
        readonly VL setup;
        readonly YL doubleRing;
        readonly YL fingerHold;
        readonly YL finger;
        readonly YL singleRing;

        public PSB(SM material, VL setup, RSB timeline)
        {
            this.setup = setup;
            this.timeline = timeline;
            // The handler is attached before the four YL fields are assigned below, and Update
            // reads all four, so the event must not be raised before the constructor returns.
            BD.AD.JC += Update;

            // The four entries share material.VB and differ in name, in the seventh argument (5,
            // 2, 3, 4) and in YM (1 for Finger, 4 for the rest).
            finger = YL.LR(
                material.VB,
                FR.CB,
                null,
                "Finger",
                null,
                null,
                5f,
                null,
                0f,
                (YM) 1,
                1f);
            fingerHold = YL.LR(
                material.VB,
                FR.DB,
                null,
                "FingerHold",
                null,
                null,
                2f,
                null,
                0f,
                (YM) 4,
                1f);
            singleRing = YL.LR(
                material.VB,
                FR.JB,
                null,
                "SingleRing",
                null,
                null,
                3f,
                null,
                0f,
                (YM) 4,
                1f);
            doubleRing = YL.LR(
                material.VB,
                FR.BB,
                null,
                "DoubleRing",
                null,
                null,
                4f,
                null,
                0f,
                (YM) 4,
                1f);
        }

        public void Dispose()
        {
            // The handler is removed before the four entries go to UJ.AB, so Update does not run
            // against them afterwards.
            BD.AD.JC -= Update;
            UJ.AB(finger);
            UJ.AB(fingerHold);
            UJ.AB(singleRing);
            UJ.AB(doubleRing);
        }

        public IEnumerator GB()
        {
            // All four get ZJ.XB(true) and a ZJ.VB value of 0 first, so each run starts from the
            // same values whatever HB to KB left.
            ZJ.XB(finger, true);
            ZJ.XB(fingerHold, true);
            ZJ.XB(singleRing, true);
            ZJ.XB(doubleRing, true);
            ZJ.VB(finger, 0f, false);
            ZJ.VB(fingerHold, 0f, false);
            ZJ.VB(singleRing, 0f, false);
            ZJ.VB(doubleRing, 0f, false);
            // The steps, each followed by 0.2 s: finger and single ring set to 1; finger to 0.3
            // and single ring to 0; finger and double ring to 1; then double ring to 0, finger
            // hold to 1 and timeline.FB(0.1f). That is 0.8 s in total.
            ZJ.VB(finger, 1f, false);
            ZJ.VB(singleRing, 1f, false);
            yield return new WaitForSeconds(0.2f);
            ZJ.VB(finger, 0.3f, false);
            ZJ.VB(singleRing, 0f, false);
            yield return new WaitForSeconds(0.2f);
            ZJ.VB(finger, 1f, false);
            ZJ.VB(doubleRing, 1f, false);
            yield return new WaitForSeconds(0.2f);
            ZJ.VB(doubleRing, 0f, false);
            ZJ.VB(fingerHold, 1f, false);
            timeline.FB(0.1f);
            yield return new WaitForSeconds(0.2f);
        }

        public void HB()
        {
            ZJ.XB(finger, true);
            // HB, IB, JB and KB pass the finger to ZJ.EB with targets 1, 0, 0.3 and 1, all with
            // 0.3 as the ninth argument. Only HB passes 0f rather than null as the fifth.
            ZJ.EB(finger, 1f, null, iTween.EaseType.linear, 0f, true, iTween.LoopType.none, null, 0.3f, null, null);
        }

        public void IB()
        {
            timeline.DB(0.3f, 0, null);
            ZJ.XB(finger, true);
            ZJ.EB(finger, 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.3f, null, null);
            ZJ.XB(fingerHold, true);
            ZJ.VB(fingerHold, 0f, false);
            ZJ.XB(singleRing, true);
            ZJ.VB(singleRing, 0f, false);
        }

        public void JB()
        {
            ZJ.XB(finger, true);
            ZJ.EB(finger, 0.3f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.3f, null, null);
        }

        public void KB()
        {
            // This mirrors IB: it calls timeline.FB instead of DB, sets finger hold and single
            // ring to 1 instead of 0, and then passes single ring to ZJ.EB toward 0 with 0.2.
            timeline.FB(0.2f);
            ZJ.XB(finger, true);
            ZJ.EB(finger, 1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.3f, null, null);
            ZJ.XB(fingerHold, true);
            ZJ.VB(fingerHold, 1f, false);
            ZJ.XB(singleRing, true);
            ZJ.VB(singleRing, 1f, false);
            ZJ.EB(singleRing, 0f, 0.2f, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.3f, null, null);
        }

        void Update()
        {
            // The first lambda scales by WNF.JB, and the second takes WNF.NB minus a scaled value.
            // For example, with JB 2 and NB 10, the second maps 3 to 10 - 3*2 = 4.
            var position = timeline.CB;
            var worldPoint = setup.KN(position);
            var scale = WNF.JB;

            finger.VL = LK.JB(LK.IB(LK.HB(worldPoint, a => a * scale), a => WNF.NB - a * scale), finger.GM);
            // The three callbacks read finger.EM and FM and keep the z passed in, so the hold and
            // rings follow the finger rather than the timeline directly.
            fingerHold.VL = LK.GB(fingerHold.VL, FingerHoldPosition);
            singleRing.VL = LK.GB(singleRing.VL, SingleRingPosition);
            doubleRing.VL = LK.GB(doubleRing.VL, DoubleRingPosition);
        }

        #region Signals
        Vector3 FingerHoldPosition(float x, float y, float z)
        {
            // The y value is the finger's FM offset by WG.BB applied twice to 5f; x comes from EM
            // and z is kept.
            return new Vector3(finger.EM, finger.FM + (float) WG.BB(WG.BB(5f)), z);
        }

        Vector3 SingleRingPosition(float x, float y, float z)
        {
            return new Vector3(finger.EM, finger.FM, z);
        }

        /// <summary>
        /// This is identical to SingleRingPosition, so both rings share the finger's EM and FM.
        /// </summary>
        Vector3 DoubleRingPosition(float x, float y, float z)
        {
            return new Vector3(finger.EM, finger.FM, z);
        }
        #endregion
    }
}
