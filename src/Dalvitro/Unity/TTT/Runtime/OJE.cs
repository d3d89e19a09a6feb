/*
 * Plays a match-winner sequence built from a title label, the director's audio, and camera and
 * player tweens. JB must run first: it creates the label from the message and shrinks it to 75% of
 * its created scale, and titleLabel stays null until then. HB then plays the audio, animates the
 * label, runs ZoomOnWinner and finally hands the caller's action on. LB moves the label away
 * afterwards, and IB releases the label once, however often it is called.
 */
using System.Collections;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class OJE
    {
        private readonly string matchWinnerMessage;

        private readonly PHD director;

        private readonly UZC audioSource;

        private bool isDisposed = false;
        private DBC titleLabel;

        /// <summary>
        /// Scale the label had when it was created, kept so ZoomOnWinner can pass it to NJ.UB after
        /// JB has reduced the label to 0.75 of it.
        /// </summary>
        private Vector3 titleScale;

        public OJE(
            string matchWinnerMessage,
            PHD director,
            UZC audioSource
        )
        {
            this.matchWinnerMessage = matchWinnerMessage;
            this.director = director;
            this.audioSource = audioSource;
        }

        private static DBC CreateTitle(string messageText)
        {
            DBC label = DBC.XR("Title", messageText, CAC.PB,
                default(OZB),
                NG.BB(NG.BB(132f)),
                default(OD),
                default(IG?),
                default(float?),
                3f + DBC.JU(0.1f),
                0f,
                default(Color?), default(Color?),
                NG.BB(NG.BB(920f)),
                default(Texture2D),
                LAC.MiddleCenter, CBC.Center, EBC.Middle,
                default(float?), default(float?), default(float?),
                NG.BB(NG.BB(4f)),
                default(Color?),
                default(float?), default(float?), default(float?),
                default(Shader), default(KJ), false);
            // LM is set to half of NBG.SB; LB later tweens the label by minus NBG.SB.
            label.LM = NBG.SB / 2f;
            label.MM = (float)GG.BB(GG.BB(120f));
            return label;
        }

        /// <summary>
        /// Timeline: a 0.5 s wait, then ZoomOnWinner(0.85), then another 0.85 s wait before
        /// postDelayAction is passed to ZF.BB. The zoom itself yields twice, for 0.425 s each time.
        /// </summary>
        public System.Collections.IEnumerator HB(System.Action postDelayAction)
        {
            this.director.HW(this.audioSource);
            NJ.EB(this.titleLabel, 1f, default(float?),
                global::iTween.EaseType.linear, default(float?),
                true, global::iTween.LoopType.none, default(string), 0.6f,
                default(System.Action), default(System.Action));
            yield return new WaitForSeconds(0.5f);
            yield return OJ.AB(this.ZoomOnWinner(0.85f));
            yield return new WaitForSeconds(0.85f);
            ZF.BB(postDelayAction);
        }

        /// <summary>
        /// The isDisposed guard makes repeated calls return early, so IJ.AB receives the label at
        /// most once.
        /// </summary>
        public void IB()
        {
            if (this.isDisposed)
                return;
            this.isDisposed = true;
            IJ.AB(this.titleLabel);
        }

        public void JB()
        {
            this.titleLabel = OJE.CreateTitle(this.matchWinnerMessage);
            this.titleScale = this.titleLabel.FM;
            DBC eb = this.titleLabel;
            eb.FM = eb.FM * 0.75f;
        }

        /// <summary>
        /// Starts the camera, pj1, title-move and title-scale tweens together with the same
        /// duration. It then waits half the duration, starts the XBD.AD tween and waits the other
        /// half, which for 0.85 is 0.425 s plus 0.425 s.
        /// </summary>
        private System.Collections.IEnumerator ZoomOnWinner(float duration)
        {
            QJD pj1 = DID.ZHD.EB;
            OD cameraObject = DID.ZHD.HB;
            // scale multiplies the x of both target positions and is negated for the XBD.AD tween;
            // for example, a result of -1 gives x values of -5.176 and -2.525.
            int scale = this.director.FW();
            float playerMid = 0.5f * duration;
            int playerOutOfFrame = UM.KB<int>(43,
                new int?(43), new int?(48), new int?(43),
                new int?(), new int?(), new int?(), new int?(),
                new int?(), new int?(43));
            NJ.JB(cameraObject, default(float?),
                global::iTween.EaseType.easeInOutQuad, default(bool?),
                default(Vector3[]),
                new Vector3(5.176f * scale, 2.709f, 0.079f),
                duration,
                default(float?), default(float?), default(float?),
                default(string), global::iTween.LoopType.none,
                default(System.Action), default(System.Action));
            NJ.JB(pj1, default(float?),
                global::iTween.EaseType.easeInOutQuad, default(bool?),
                default(Vector3[]),
                new Vector3(2.525f * scale, 3.286f, -0.75f),
                duration,
                default(float?), default(float?), default(float?),
                default(string), global::iTween.LoopType.none,
                default(System.Action), default(System.Action));
            YF.BB(pj1, playerOutOfFrame, duration, 0.0f,
                global::iTween.EaseType.easeInOutQuad,
                "MatchWinner.Zoom",
                default(System.Action));
            ZH.QB(this.titleLabel, default(float?),
                global::iTween.EaseType.linear, default(bool?),
                default(Vector2?),
                duration, default(float?),
                GG.BB(GG.BB(50f)),
                default(string), global::iTween.LoopType.none,
                default(System.Action), default(System.Action));
            NJ.UB(this.titleLabel, default(float?),
                this.titleScale,
                duration,
                global::iTween.EaseType.linear,
                global::iTween.LoopType.none,
                default(System.Action));
            // Given 70% of the duration, which is 0.595 s for the 0.85 call made from HB.
            XBD.XC.ZC(duration * 0.7f, 0.2f);
            yield return new WaitForSeconds(playerMid);
            NJ.JB(XBD.AD, default(float?),
                global::iTween.EaseType.linear, default(bool?),
                default(Vector3[]), default(Vector3?),
                playerMid,
                -scale, default(float?),
                default(float?), default(string),
                global::iTween.LoopType.none, default(System.Action),
                default(System.Action));
            yield return new WaitForSeconds(playerMid);
        }

        /// <summary>
        /// Tweens the title by minus NBG.SB over 0.5 s and waits for it, then calls XBD.XC.ZC(2, 1)
        /// and waits another 0.5 s, for 1 s in total.
        /// </summary>
        public System.Collections.IEnumerator LB()
        {
            ZH.QB((RD)this.titleLabel, default(float?),
                global::iTween.EaseType.easeInQuad, default(bool?),
                default(Vector2?),
                0.5f, -NBG.SB,
                default(float?),
                default(string), global::iTween.LoopType.none,
                default(System.Action), default(System.Action));
            yield return new WaitForSeconds(0.5f);
            XBD.XC.ZC(2f, 1f);
            yield return new WaitForSeconds(0.5f);
        }
    }
}
