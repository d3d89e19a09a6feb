/*
 * Draws a round countdown timer from a prefab: a dial whose fill shrinks over time, a tinted fill
 * color and a seconds label. Once VT has subscribed DoUpdate to BD.AD.JC, each raise adds
 * Time.deltaTime to _per and redraws through UpdateVisuals. UpdateVisuals sets the dial, the color
 * (SetColors) and the label (SetLabel). When _per reaches _timeInSecs, DoUpdate unsubscribes
 * itself, shows "0" and invokes the callback. TT and UT change the total but keep the elapsed
 * time, by saving _per around GO. After RM runs, every public entry point logs and returns.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;

    using UnityEngine;

    using global::Lanrimex.Unity.Core;

    public class AAD : SD
    {
        #region Private Fields

        private readonly QD _ringLeft;
        private readonly VD _digits;
        private readonly QD _fillLeft;

        private readonly Material _mat;
        private readonly QD _fillRight;
        private readonly Vector3 _scale0;
        private readonly QD _self;
        private readonly String _prefab;
        private readonly bool _invertColors;
        /// <summary>
        /// Set only by RM; every public method and DoUpdate test it first, so a disposed timer logs
        /// instead of touching destroyed objects.
        /// </summary>
        private bool _destroied;

        /// <summary>
        /// Degrees of dial per second, 360 / total seconds; for a 10 s timer this is 36, so each
        /// elapsed second removes 36 degrees.
        /// </summary>
        private float _diameter;
        /// <summary>
        /// Elapsed seconds summed from Time.deltaTime; GO zeroes it, ApplyTimeInSecs preserves it.
        /// </summary>
        private float _per;

        protected Action _onTimeIsUp;
        private bool _running;
        /// <summary>
        /// True once the dial has dropped to 180 degrees or less, so the one-time switch in
        /// UpdateVisuals runs only once per run; GO clears it.
        /// </summary>
        private bool _secondQuarter;
        private int _timeInSecs;
        /// <summary>
        /// Last text written to the digits; SetLabel compares against it to skip rewriting an
        /// unchanged label.
        /// </summary>
        private String _value;

        #endregion

        #region Constructors and Destructors

        public AAD(int timeInSecs, Action onTimeIsUp = null, bool invertColors = false, String prefab = "Timer")
        {
            this._timeInSecs = timeInSecs;
            this._invertColors = invertColors;
            this._prefab = prefab;

            this._onTimeIsUp = onTimeIsUp;

            // A private copy of ANC.BB used only for the two fill pieces, so the colors set by
            // SetColors tint just this timer; the ring pieces get ANC.BB itself in _MakeClock.
            this._mat = new Material(ANC.BB);
            this._mat.shader = XQ.BP.HB;

            // 360 is a full dial, so the fills start with the full-time color before any update
            // runs.
            this.SetColors(360f);

            float scale = GN.JB(0.5f, 0.5f, 1f);
            this._self = _MakeClock(prefab, scale, this._mat, out this._ringLeft, out this._fillLeft, out this._fillRight);

            // The timer adopts the clock instance's LL as its own, so base-class operations act on
            // the spawned clock.
            base.LL = ((PD)this._self).LL;

            this._value = timeInSecs.ToString();
            this._digits = _MakeDigits(this._self, scale, this._value);

            // Captured before MakeAlwaysFitScale can enlarge the digits, so it stays the
            // unenlarged baseline that GO restores and MakeAlwaysFitScale compares with.
            this._scale0 = ((SD)this._digits).YL;

            this.MakeAlwaysFitScale();

            // A total of 0 makes this positive infinity; UpdateVisuals copes with the NaN that
            // follows.
            this._diameter = 360f / timeInSecs;
        }

        #endregion

        #region Public Methods and Operators

        public void TT(int newTime)
        {
            if (this._destroied)
            {
                Dalvitro.Unity.TTT.Runtime.TL.JB("Trying to AddTime to a disposed instance of Timer: " + this._prefab, new object[0]);
                return;
            }

            // Adds to the current total rather than to the remaining time; e.g. 10 s with 4 s
            // elapsed plus 5 becomes 15 s with 4 s elapsed, so 11 s remain.
            this.ApplyTimeInSecs(this._timeInSecs + newTime);
        }

        public void GO()
        {
            if (this._destroied)
            {
                Dalvitro.Unity.TTT.Runtime.TL.JB("Trying to Reset a disposed instance of Timer: " + this._prefab, new object[0]);
                return;
            }

            // Undoes the one-time switch in UpdateVisuals (fill right, ring left) and the digit
            // scale, then zeroes elapsed time and redraws a full dial.
            this._secondQuarter = false;

            this._fillRight.LM(0f);

            this._ringLeft.BM = 0f;
            ((SD)this._digits).YL = this._scale0;

            this._per = 0f;

            this.UpdateVisuals();
        }

        public void UT(int newTime)
        {
            if (this._destroied)
            {
                Dalvitro.Unity.TTT.Runtime.TL.JB("Trying to SetTime on a disposed instance of Timer: " + this._prefab, new object[0]);
                return;
            }

            this.ApplyTimeInSecs(newTime);
        }

        public void VT()
        {
            if (this._destroied)
            {
                Dalvitro.Unity.TTT.Runtime.TL.JB("Trying to Start a disposed instance of Timer: " + this._prefab, new object[0]);
                return;
            }

            // Without this guard a second VT would subscribe DoUpdate twice, and _per would
            // advance twice per raise.
            if (this._running)
            {
                return;
            }

            this._running = true;
            BD.AD.JC += this.DoUpdate;
        }

        public virtual void UO()
        {
            if (this._destroied)
            {
                Dalvitro.Unity.TTT.Runtime.TL.JB("Trying to Stop a disposed instance of Timer: " + this._prefab, new object[0]);
                return;
            }

            if (!this._running)
            {
                return;
            }

            this._running = false;
            BD.AD.JC -= this.DoUpdate;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Spawns the clock prefab by name, scales it in x and y, and turns it 180 degrees about z.
        /// It moves every child onto one layer and finds the three named pieces returned through
        /// the out parameters. It gives the ring pieces and cover the shared background material,
        /// and gives both fills the timer's own tinted material.
        /// </summary>
        private static QD _MakeClock(String name, float scale, Material mat, out QD ringLeft, out QD fillLeft, out QD fillRight)
        {
            QD self = XQ.SO.LO.OB.BB(default(Vector3?), default(Quaternion?), default(float?), null, name, null, default(Vector3?), false);

            self.YL = new Vector3(scale, scale, 1f);
            self.XL = LK.KB(new Vector3(0f, 0f, 180f));

            Transform[] gos = ((PD)self).LL.GetComponentsInChildren<Transform>();

            BK.AB(gos, go => go.gameObject.layer = WJ.EB(Dalvitro.Unity.TTT.Runtime.BM.FB));

            ringLeft = RK.HB(self, "backgroundLeft");
            fillLeft = RK.HB(self, "blueFillLeft");
            fillRight = RK.HB(self, "blueFillRight");

            Material background = ANC.BB;
            RK.DB(ringLeft, background);
            RK.DB(self, background, "backgroundRight");
            RK.DB(self, background, "cover");

            RK.DB(fillLeft, mat);
            RK.DB(fillRight, mat);
            return self;
        }

        /// <summary>
        /// Creates the centered "Digits" label as a child of the clock and places it by GN.JB(6, 6,
        /// 4). It multiplies its scale by 1 / scale so the parent's shrink is cancelled; with scale
        /// 0.5 the digits are doubled.
        /// </summary>
        private static VD _MakeDigits(QD parent, float scale, String tag)
        {
            VD digits = VD.LR(
                "Digits",
                tag,
                XQ.AO.QB(0.8f, default(Color?)),
                default(Color?),
                parent,
                default(QG?),
                0f,
                null,
                TextAnchor.MiddleCenter,
                TextAlignment.Center,
                2f,
                1f,
                default(float?),
                default(global::CCText.BoundingMode)
            );

            int fac = GN.JB(6, 6, 4);
            ((SD)digits).QL = QG.LB(new QG(0f, (float)fac));

            ((SD)digits).YL *= 1f / scale;
            ((SD)digits).BM = 3.5f;

            return digits;
        }

        private void MakeAlwaysFitScale()
        {
            // Enlarges a one-character label by 1.2 only while the scale still equals _scale0, so
            // repeated calls cannot compound the growth (1.2, never 1.44).
            if (this._value.Length == 1 && ((SD)this._digits).YL == this._scale0)
            {
                ((SD)this._digits).YL *= 1.2f;
            }
        }

        private void DoUpdate()
        {
            if (this._destroied)
            {
                Dalvitro.Unity.TTT.Runtime.TL.JB("Trying to run DoUpdate on a disposed instance of Timer: " + this._prefab, new object[0]);
                return;
            }

            // Time.deltaTime is the last frame's duration, so _per counts seconds of elapsed play
            // time.
            this._per += Time.deltaTime;

            this.UpdateVisuals();

            // Keeps running until elapsed time reaches the total; on a 10 s timer the finish
            // branch runs on the first update where _per >= 10.
            if (this._per < this._timeInSecs)
            {
                return;
            }

            // Unsubscribing here stops further updates; the label is forced to "0" before the
            // callback passed to the constructor is run through HG.BB.
            BD.AD.JC -= this.DoUpdate;
            this._running = false;
            this._digits.PR = "0";
            HG.BB(this._onTimeIsUp);
        }

        private void SetColors(float val)
        {
            // Turns degrees left into a fraction (360 → 1) before GK.WB with 0 and 1.4.
            float v0 = val / 360f;

            float v1 = GK.WB(v0, 0f, 1.4f);

            // Above 0.5, red falls from 1.1 toward 0.1 and green holds at 0.7; at or below 0.5,
            // red holds at 1.1 and green is 2·v1 − 0.3. E.g. v1 = 1 gives (0.1, 0.7), v1 = 0.25
            // gives (1.1, 0.2).
            float r = (v1 > 0.5f ? 1f - (2f * (v1 - 0.5f)) : 1f) + 0.1f,
                  g = (v1 > 0.5f ? 1f : (2f * v1)) - 0.3f;

            // Inverted mode swaps the red and green channels.
            if (this._invertColors)
            {
                this._mat.SetColor("_Color", new Color(g, r, 0f, 1f));
                return;
            }

            this._mat.SetColor("_Color", new Color(r, g, 0f, 1f));
        }

        private void SetLabel()
        {
            // Remaining seconds are the total minus elapsed, passed through GK.PB; the label and
            // the fit scale change only when that text differs from _value.
            String ts = GK.PB(this._timeInSecs - this._per).ToString();

            if (ts != this._value)
            {
                this._digits.PR = this._value = ts;
                this.MakeAlwaysFitScale();
            }
        }

        private void UpdateVisuals()
        {
            // Degrees left are 360 minus elapsed times degrees per second; a 10 s timer at 2.5 s
            // gives 360 − 90 = 270.
            float p = GK.FB(360f - (this._per * this._diameter), 0f);

            // With a 0-second total, 0 elapsed times infinite _diameter is NaN, so the dial is
            // forced to 0.
            if (float.IsNaN(p))
            {
                p = 0f;
            }

            KK.KB(this._fillLeft, p);
            this.SetColors(p);
            this.SetLabel();

            // The first time the dial reaches half (180 degrees), the right fill and the left ring
            // are switched once; the flag prevents repeating it each update.
            if (!this._secondQuarter && p <= 180f)
            {
                this._secondQuarter = true;
                this._fillRight.KM(0f);
                this._ringLeft.BM = 3f;
            }
        }

        private void ApplyTimeInSecs(int newTime)
        {
            this._timeInSecs = newTime;
            this._diameter = 360f / this._timeInSecs;

            // GO zeroes _per, so it is saved and put back: the dial keeps its elapsed time but is
            // redrawn on the new scale at the next update.
            float tmp = this._per;

            this.GO();

            this._per = tmp;
        }

        protected override void RM()
        {
            // The flag is set first so any later DoUpdate or public call bails out. The handler is
            // then removed before the child pieces and the clock are disposed.
            this._destroied = true;
            BD.AD.JC -= this.DoUpdate;
            UJ.AB(this._ringLeft);
            UJ.AB(this._fillRight);
            UJ.AB(this._fillLeft);
            UJ.AB(this._self);
            base.RM();
        }

        #endregion
    }
}
