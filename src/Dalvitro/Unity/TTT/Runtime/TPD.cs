/*
 * Extends TOD with text-driven sizing: one constructor stores a single YHC in CI, another stores
 * an array in DI, and the third stores neither. ZQ works on CI and AR works on DI; each sets the
 * text, calls NJ.XB and then derives GM from the resulting CN heights. VQ, WQ and XQ forward delay
 * and duration to ZH and NJ calls and return this for chaining.
 */
using System.Linq;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class TPD : TOD
    {
        /// <summary>
        /// Set only by the single-text constructor, and ZQ dereferences it.
        /// </summary>
        private readonly YHC CI;

        /// <summary>
        /// Set only by the array constructor. AR needs at least two entries because it reads DI[0]
        /// and DI[1].
        /// </summary>
        private readonly YHC[] DI;

        public TPD(string id, float initScaleFactor, float numCharToDispAtAnyTime, YHC[] texts,
                   OD parent = null, float idealBoxLineHeight = 0f)
        : base(id, initScaleFactor, numCharToDispAtAnyTime, parent, idealBoxLineHeight)
        {
            DI = texts;
        }

        public TPD(string id, float initScaleFactor, float numCharToDispAtAnyTime, YHC text,
                   OD parent = null, float idealBoxLineHeight = 0f)
        : base(id, initScaleFactor, numCharToDispAtAnyTime, parent, idealBoxLineHeight)
        {
            CI = text;
        }

        public TPD(string id, float initScaleFactor, float numCharToDispAtAnyTime,
                   OD parent = null, float idealBoxLineHeight = 0f)
        : base(id, initScaleFactor, numCharToDispAtAnyTime, parent, idealBoxLineHeight) { }

        // ####################################################################

        public override TOD VQ(float delay = 0f, float duration = 0.4f, bool fadeIn = true,
                                 System.Action OnComplete = null)
        {
            if (fadeIn)
            {
                ZH.NB(this, null, iTween.EaseType.linear);
            }
            SM(0f);
            NJ.FB(this, delay, iTween.EaseType.easeInOutQuad, true, null, null, duration,
                    VHG.RB.JB + XX, null, null, iTween.LoopType.none, OnComplete);
            return this;
        }

        public override TOD WQ(float delay = 0f, float duration = 0.4f,
                                System.Action OnComplete = null)
        {
            ZH.IB(this, null, iTween.EaseType.linear, null, 0f);
            ZH.MB(this, null, iTween.EaseType.linear);
            SM(0f);
            ZH.BB(this, delay, iTween.EaseType.linear, duration, BH,
                    null, iTween.LoopType.none, OnComplete);
            return this;
        }

        public override TOD XQ(float delay = 0f, float duration = 0.4f)
        {
            ZH.NB(this, delay, iTween.EaseType.linear, duration);
            return this;
        }

        // ####################################################################

        public override void ZQ(string text)
        {
            // GM is computed after NJ.XB, so it uses CN heights as they stand at that point. For
            // example, a CI height of 40, BY of 10 and own height of 30 give GM = 20.
            CI.DU = text;
            NJ.XB(this);
            GM = CI.CN.DB + BY - CN.DB;
        }

        public override void AR(string[] text)
        {
            // text must have at least DI.Length entries. GU is cleared before NJ.XB and refilled
            // from FY afterwards.
            for (int i = 0; i < DI.Length; i++)
            {
                DI[i].DU = text[i];
                DI[i].GU = null;
            }
            NJ.XB(this);

            float[] ys = FY(DI, CN.DB, BY);
            for (int i = 0; i < ys.Length; i++)
            {
                DI[i].GU = ys[i];
            }
            // For example, two texts with heights 20 and 30 give w = 50; with BY = 10 and an own
            // height of 40, h is 20.
            float w = DI.Sum(s => s.CN.DB);
            float h = w + BY - CN.DB;

            GM = h;
            // DY must be placed before DI[0], because DI[0]'s GM is taken from DY.GM.
            DY.GM = DI[1].GM - DI[1].CN.DB - (DY.CN.DB + CY);
            DI[0].GM = DY.GM - CY;
        }

        protected override UnityEngine.Mesh YQ(MK size)
        {
            MK oldSize = CN;
            float  w = oldSize.CB;
            // gap is subtracted from h: an h of 100 and a gap of 36 give w2 = 64.
            float  h = oldSize.DB,
                   gap = UM.HB(36f),
                   w2 = h - gap;

            // Both rows share the x positions 0, w2, w2 and h. Row two sits at y = w, and only the
            // first and third points of row one carry Rects.
            return KH.AB(oldSize, size, MM.AB, new[]
            {
                new[]
                {
                    new GH(0f, 0f, new UnityEngine.Rect(gap - NG.BB(NG.BB(2f)), 0f,            1f,   w)),
                    new GH(w2, 0f),
                    new GH(w2, 0f, new UnityEngine.Rect(gap + NG.BB(NG.BB(2f)), 0f,            gap, w)),
                    new GH(h,  0f),
                },
                new[]
                {
                    new GH(0f, w),
                    new GH(w2, w),
                    new GH(w2, w),
                    new GH(h,  w),
                }
            });
        }
    }
}
