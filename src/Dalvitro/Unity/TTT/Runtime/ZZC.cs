/*
 * Shows a 3-2-1 countdown on one sprite. IB starts a chain of tweens, and each tween's completion
 * reports the next number, recolors the sprite and starts the next tween. After 0 the chain runs
 * the done callback. JB cancels: it drops the callback, shrinks the sprite away and stops the
 * ticker. Listeners subscribed through HB receive every number, 3 down to 0.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;

    using UnityEngine;

    using global::Lanrimex.Unity.Core;

    public sealed class ZZC : IDisposable
    {
        #region Private Fields

        private readonly YL _cdsp;
        private readonly XR _ticker;
        private Action<int> _onUpdateCount;
        private Action _onCountdownDone;
        private bool _isTickingDown;

        #endregion

        #region Constructors and Destructors

        public ZZC(string name = "Countdown")
        {
            // An empty starting handler lets _onUpdateCount be invoked with no subscribers.
            this._onUpdateCount = count => { };

            // The sprite starts hidden through KM(0) until IB shows it.
            this._cdsp = YL.LR(ANC.BB, OR.UB, null, name, new QG(WNF.OB / 2f, (float)OG.BB(OG.BB(260f))), default(bool?), 0f, null, 1f, YM.EB, 1f);
            ((SD)this._cdsp).KM(0f);

            this._ticker = ES.MB.PB(false);
        }

        #endregion

        #region Public Events

        public event Action<int> HB
        {
            add { this._onUpdateCount += value; }
            remove { this._onUpdateCount -= value; }
        }

        #endregion


        #region Public Methods and Operators

        public void Dispose()
        {
            ZJ.XB(this._cdsp, true);
            UJ.AB(this._cdsp);
            UJ.AB(this._ticker);
        }

        public void IB(Action onCountdownDone)
        {
            // A second IB while counting is ignored, so the chain never runs twice.
            if (this._isTickingDown)
            {
                return;
            }

            this._isTickingDown = true;
            this._onCountdownDone = onCountdownDone;

            ZJ.XB(this._cdsp, true);

            // Shows 3 at once; the chain started next reports 2, 1 and 0.
            this._cdsp.IS = GetColor(3);
            ZJ.VB(this._cdsp, 1f, false);
            ((SD)this._cdsp).LM(0f);

            this._ticker.WB(0f);

            // DoCount is started before 3 is reported, so handlers see 3 first and each later
            // number only after its tween completes.
            this.DoCount(2);

            this._onUpdateCount(3);
        }

        public void JB()
        {
            if (!this._isTickingDown)
            {
                return;
            }

            // Clearing the callback before the shrink means a cancelled countdown does not report
            // completion through this callback.
            this._onCountdownDone = null;

            ZJ.XB(this._cdsp, true);
            // Shrinks the sprite to 0 over 0.2; OnSize0 then hides it.
            ZJ.EB(this._cdsp, 0f, default(float?), iTween.EaseType.linear, default(float?), true, iTween.LoopType.none, null, 0.2f, null, this.OnSize0);

            this._ticker.XB();

            this._isTickingDown = false;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Colors for 3, 2 and 1; any other count, including 0, gets OR.KB.
        /// </summary>
        private static YH GetColor(int count)
        {
            switch (count)
            {
                case 3:
                    return OR.UB;
                case 2:
                    return OR.TB;
                case 1:
                    return OR.SB;
                default:
                    return OR.KB;
            }
        }

        private void DoCount(int index)
        {
            ZJ.EB(this._cdsp, 0f, 0.7f, iTween.EaseType.linear, default(float?), true, iTween.LoopType.none, null, 0.3f, null, () =>
            {
                // For index 2, 1, 0 the number is reported, recolored and the next tween queued;
                // at −1 the chain finishes.
                if (index >= 0)
                {
                    this._onUpdateCount(index);
                    this._cdsp.IS = GetColor(index);
                    ZJ.VB(this._cdsp, 1f, false);

                    this.DoCount(index - 1);
                    return;
                }

                // Completion runs the callback once, then clears it and the ticking flag so IB can
                // start a new countdown.
                HG.BB(this._onCountdownDone);

                this._onCountdownDone = null;
                this._isTickingDown = false;
            });
        }

        /// <summary>
        /// Completion of JB's shrink tween: hides the sprite again.
        /// </summary>
        private void OnSize0()
        {
            ((SD)this._cdsp).KM(0f);
        }

        #endregion
    }
}
