using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    ///  Font.
    /// </summary>
    public abstract class YD : XD, WD<XD>
    {
        private readonly EN disposable;

        protected YD(CCFont font, float scale = 1f)
        {
            TB = font;
            int num = font.pixelLineHeight;
            // Scale is the pixel line height on both axes, so text units become one line per unit
            // before the scale factor.
            UB = new Vector3(num, num, 0f);
            UB *= scale;
            disposable = new EN(null);
        }

        public CCFont TB { get; private set; }

        /// <inheritdoc />
        public bool PB
        {
            get { return disposable.EB; }
        }

        /// <inheritdoc />
        public bool QB
        {
            get { return !PB; }
        }

        /// <summary>
        /// Measures text width by summing kerned advances for all but the last character, then
        /// adding the last glyph's full width.
        /// </summary>
        public int WB(string text)
        {
            float num = 0f;
            int length = text.Length;
            if (length == 0)
            {
                // An empty string is zero wide; the loop and last-character lookup below need at
                // least one character.
                return 0;
            }

            for (int i = 0; i < length - 1; i++)
            {
                char c = text[i];
                char cJ = text[i + 1];
                num += TB[c].AdvanceWithKerning(cJ);
            }

            num += TB[text[length - 1]].width;
            // Scaled by the line height and truncated toward zero; for advances totalling 2.5 and
            // UB.y of 10 the result is 25.
            return (int)(num * UB.y);
        }

        public Vector3 UB { get; private set; }

        /// <inheritdoc />
        public void SB()
        {
            XB();
            disposable.FB();
        }

        /// <inheritdoc />
        public XD RB()
        {
            // Each acquire must be paired with an SB call, which releases through XB.
            YB();
            disposable.GB();
            return this;
        }

        public YD HC(int renderQueue)
        {
            VB.renderQueue = renderQueue;
            return this;
        }

        /// <inheritdoc />
        public abstract UnityEngine.Material VB { get; }

        protected abstract void XB();

        protected abstract void YB();
    }
}
