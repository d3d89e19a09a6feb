/*
 * Pairs a score counter with the countdown-and-score panel and a ticker from ES.MB. Setting EB
 * updates the score text and, when the number of digits changes, moves the panel into the matching
 * layout. HB must build the panel before the other calls. JB and KB start and stop both the ticker
 * and the panel's timer together.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;

    using UnityEngine;

    using global::Lanrimex.Unity.Core;

    public sealed class VZC : IDisposable
    {
        #region Private Fields

        private readonly XR _ticker;
        private readonly UZC _mcb;
        private int _count;
        private bool _isShown;

        #endregion

        #region Constructors and Destructors

        public VZC(int timeInSecs, float initBpWidth, String labelText, int startScore, Action onTimerDone, bool invertColors, QD parent = null)
        {
            this._count = startScore;
            this._ticker = ES.MB.BE(true);

            // The panel starts with the start score as text but in its one-digit layout, so a
            // multi-digit start score is not repositioned until a later EB changes the digit
            // count.
            this._mcb = new UZC(timeInSecs, initBpWidth, labelText, startScore.ToString(), onTimerDone, parent, invertColors);
        }

        #endregion

        #region Public Properties

        public int EB
        {
            get
            {
                return this._count;
            }
            set
            {
                // Digit counts are compared as strings, so a minus sign counts as a character.
                string str2 = value.ToString();
                string str3 = this._count.ToString();

                // The layout moves only when the length changes, e.g. 9 → 10 calls RB; lengths
                // above 5 leave the layout as is.
                if (str2.Length != str3.Length)
                {
                    if (str2.Length == 1)
                    {
                        this._mcb.PB();
                    }
                    else if (str2.Length == 2)
                    {
                        this._mcb.RB();
                    }
                    else if (str2.Length == 3)
                    {
                        this._mcb.QB();
                    }
                    else if (str2.Length == 4)
                    {
                        this._mcb.OB();
                    }
                    else if (str2.Length == 5)
                    {
                        this._mcb.NB();
                    }
                }

                // Count and text are always updated, even when the layout stays.
                this._count = value;
                this._mcb.LB = str2;
            }
        }

        #endregion

        #region Public Methods and Operators

        public void FB(int value)
        {
            this._mcb.MB(value);
        }

        public void Dispose()
        {
            UJ.AB(this._ticker);
            UJ.AB(this._mcb);
        }

        public void GB()
        {
            // _isShown starts false, so GB does nothing until IB has shown the panel; both guards
            // keep each tween from running twice in a row.
            if (!this._isShown)
            {
                return;
            }

            this._isShown = false;
            this._mcb.SB();
        }

        public void HB()
        {
            this._mcb.TB();
        }

        public void IB()
        {
            if (this._isShown)
            {
                return;
            }

            this._isShown = true;
            this._mcb.UB();
        }

        public void JB()
        {
            // The ticker starts through WB(0) in step with the timer; KB stops both.
            this._ticker.WB(0f);
            this._mcb.VB();
        }

        public void KB()
        {
            this._ticker.XB();
            this._mcb.WB();
        }

        #endregion
    }
}
