/*
 * Builds and drives a panel holding a countdown timer (AAD), a scorer image, a text label and a
 * score label, all children of one container. TB creates all of them, so it must run before any
 * other member; until then the fields are null. The NB–RB methods slide the timer and the text
 * label to a layout sized for the score's digit count. SB and UB hide and show the panel. The AAD
 * receives the timer-done callback and forwards nothing back.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;

    using UnityEngine;

    using global::Lanrimex.Unity.Core;

    public sealed class UZC : IDisposable
    {
        #region Private Fields

        private readonly String _scorePrefix;
        private readonly Action _onTimerDone;
        private readonly QD _parent;
        private readonly bool _invertColors;
        private readonly String _labelText;
        private readonly int _time;
        private readonly float _initBpWidth;
        /// <summary>
        /// The container every other view is parented to; Dispose disposes it and the timer.
        /// </summary>
        private KI _bp;
        private VD _labelScore;
        private VD _labelTextView;
        private AAD _mc;

        #endregion

        #region Constructors and Destructors

        public UZC(int time, float initBpWidth, String labelText, String scorePrefix, Action onTimerDone, QD parent, bool invertColors)
        {
            this._time = time;
            this._initBpWidth = initBpWidth;
            this._labelText = labelText;
            this._scorePrefix = scorePrefix;
            this._onTimerDone = onTimerDone;
            this._parent = parent;
            this._invertColors = invertColors;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Write-only; sets the score label's text and needs TB to have run.
        /// </summary>
        public String LB
        {
            set
            {
                this._labelScore.PR = value;
            }
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Adds seconds to the timer's total (AAD.TT), keeping its elapsed time.
        /// </summary>
        public void MB(int value)
        {
            this._mc.TT(value);
        }

        public void Dispose()
        {
            UJ.AB(this._mc);
            UJ.AB(this._bp);
        }

        public void NB()
        {
            // NB, OB, QB, RB and PB are used for 5, 4, 3, 2 and 1 digit scores. Each step is 18
            // units, and the label target always stays 68 past the timer target.
            this.MoveBP(VG.BB(-24f), VG.BB(44f));
        }

        public void OB()
        {
            this.MoveBP(VG.BB(-6f), VG.BB(62f));
        }

        public void PB()
        {
            this.MoveBP(VG.BB(48f), VG.BB(116f));
        }

        public void QB()
        {
            this.MoveBP(VG.BB(12f), VG.BB(80f));
        }

        public void RB()
        {
            this.MoveBP(VG.BB(30f), VG.BB(98f));
        }

        public void SB()
        {
            // SB and UB run the same "HideRestore" tween on the container. They differ in the
            // target value: SB uses −60, the value TB places the panel at, and UB uses 70.
            ZJ.XB(this._bp, false);
            JI.QB(
                this._bp,
                default(float?),
                iTween.EaseType.linear,
                true,
                default(Vector2?),
                0.5f,
                default(float?),
                -(float)WG.BB(WG.BB(60f)),
                "HideRestore",
                iTween.LoopType.none,
                null,
                null
            );
        }

        public void TB()
        {
            // Builds the container, then the timer with the stored time, callback and color mode,
            // and parents the timer to the container.
            this._bp = new KI("CountdownAndScorerView", default(YK?), default(QG?), this._parent, null, 0f);
            this._mc = new AAD(this._time, this._onTimerDone, this._invertColors, "Timer");
            this._mc.UL = this._bp;
            // The timer starts at 48 − initBpWidth and the text label at 116 − initBpWidth, the
            // same targets PB uses, so the first layout is the one-digit layout.
            this._mc.EM = (float)VG.BB(VG.BB(48f - this._initBpWidth));

            YL.LR(ANC.BB, OR.XC, null, "Scorer", UG.CB(new UG(0f, -28f)), default(bool?), -1f, this._bp, 1f, YM.AB, 1f);

            this._labelTextView = VD.LR(
                "LabelText",
                this._labelText,
                XQ.AO.MB(0.5f, default(Color?)),
                XJ.EB(""),
                this._bp,
                UG.CB(new UG(116f - this._initBpWidth, -16f)),
                3f,
                null,
                TextAnchor.UpperLeft,
                TextAlignment.Left,
                10f,
                1f,
                default(float?),
                default(global::CCText.BoundingMode)
            );

            this._labelScore = VD.LR(
                "LabelScore",
                this._scorePrefix,
                XQ.AO.OB(0.5f, default(Color?)),
                XJ.EB(""),
                this._bp,
                UG.CB(new UG(236f, -2f)),
                3f,
                null,
                TextAnchor.MiddleRight,
                TextAlignment.Right,
                10f,
                1f,
                default(float?),
                default(global::CCText.BoundingMode)
            );

            ((SD)this._bp).VL = QG.LB(new QG(WNF.OB - (float)VG.BB(VG.BB(280f)), -(float)WG.BB(WG.BB(60f))));
        }

        public void UB()
        {
            ZJ.XB(this._bp, false);
            JI.QB(
                this._bp,
                default(float?),
                iTween.EaseType.linear,
                true,
                default(Vector2?),
                0.5f,
                default(float?),
                WG.BB(WG.BB(70f)),
                "HideRestore",
                iTween.LoopType.none,
                null,
                null
            );
        }

        public void VB()
        {
            this._mc.VT();
        }

        public void WB()
        {
            this._mc.UO();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Tweens the timer and the text label over 0.1 s, each by its target minus initBpWidth.
        /// E.g. with initBpWidth 30, RB gives 0 for the timer and 68 for the label.
        /// </summary>
        private void MoveBP(VG digits, VG diff)
        {
            VG value = VG.BB(this._initBpWidth);

            ZJ.JB(
                this._mc,
                default(float?),
                iTween.EaseType.linear,
                true,
                null,
                default(Vector3?),
                0.1f,
                (float)VG.BB(digits) - (float)VG.BB(value),
                default(float?),
                default(float?),
                null,
                iTween.LoopType.none,
                null,
                null
            );

            JI.QB(
                this._labelTextView,
                default(float?),
                iTween.EaseType.linear,
                true,
                default(Vector2?),
                0.1f,
                (float)VG.BB(diff) - (float)VG.BB(value),
                default(float?),
                null,
                iTween.LoopType.none,
                null,
                null
            );
        }

        #endregion
    }
}
