/*
 * Drives a three-stage bar meter from a value. GB picks a stage by thresholds, sets the alpha of
 * the first bar, the middle pieces and the last bar through YJ, and then calls the EB hook.
 * Subclasses fill HB and IB.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public class IBE
    {
        protected KBE HB
        {
            get;
            set;
        }

        protected OD IB
        {
            get;
            set;
        }

        /// <summary>
        /// Returns where a lies between b and c as a fraction, or 1 when the range is empty or
        /// reversed.
        /// </summary>
        protected static float FB(float a, float b, float c)
        {
            if (b >= c)
            {
                return 1f;
            }

            float num = c - b;
            if (num <= 0f)
            {
                return 0f;
            }

            return (a - b) / num;
        }

        public void GB(float val)
        {
            if (val >= 0.35f)
            {
                // From 0.35 up, only the first bar fades: val 0.675 gives |1 - 0.675| / 0.65 =
                // 0.5, and val 1 gives 0.
                float num = UJ.EB(FB(Mathf.Abs(1f - val), 0f, 0.65f), 0f, 1f);
                SetFirstBarAlpha(num);
                SetMiddleBarsAlpha(0f);
                SetLastBarAlpha(0f);
            }
            else if (val >= 0.18f)
            {
                // Between 0.18 and 0.35 the middle bars fade: val 0.265 gives (0.735 - 0.65) /
                // 0.17 = 0.5.
                float num2 = UJ.EB(FB(Mathf.Abs(1f - val), 0.65f, 0.82f), 0f, 1f);
                SetFirstBarAlpha(1f);
                SetMiddleBarsAlpha(num2);
                SetLastBarAlpha(0f);
            }
            else
            {
                // Below 0.18 the last bar fades: val 0.115 gives (0.885 - 0.82) / 0.13 = 0.5.
                float num3 = UJ.EB(FB(Mathf.Abs(1f - val), 0.82f, 0.95f), 0f, 1f);
                SetFirstBarAlpha(1f);
                SetMiddleBarsAlpha(1f);
                SetLastBarAlpha(num3);
            }

            EB(val);
        }

        protected virtual void EB(float val)
        {
        }

        private void SetFirstBarAlpha(float alpha)
        {
            YJ.MB(HB.EB, alpha);
        }

        private void SetMiddleBarsAlpha(float alpha)
        {
            YJ.MB(HB.GB, alpha);
            YJ.MB(HB.HB, alpha);
            YJ.OB(HB.HB, alpha);
        }

        private void SetLastBarAlpha(float alpha)
        {
            YJ.MB(HB.FB, alpha);
        }
    }
}
