/*
 * Wraps a CCFont as a retainable handle. The constructor turns the font's pixel line height, times
 * an optional multiplier, into a Scale vector, and GetWidth measures strings in those scaled
 * units. Retain and Release pair the subclass hooks YB and XB with a UseCounter, while subclasses
 * supply the Material that HC changes in place.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    ///  Font.
    /// </summary>
    public abstract class FontHandle : IFontHandle, IRetainable<IFontHandle>
    {
        private readonly UseCounter disposable;

        protected FontHandle(CCFont font, float scale = 1f)
        {
            Font = font;
            int num = font.pixelLineHeight;
            // Both x and y take the pixel line height and z stays zero, so a line height of 16
            // with scale 0.5 gives (8, 8, 0).
            Scale = new Vector3(num, num, 0f);
            Scale *= scale;
            disposable = new UseCounter(null);
        }

        public CCFont Font { get; private set; }

        /// <inheritdoc />
        public bool IsUnloaded
        {
            get { return disposable.IsUnloaded; }
        }

        /// <inheritdoc />
        public bool StillLoaded
        {
            get { return !IsUnloaded; }
        }

        public int GetWidth(string text)
        {
            float num = 0f;
            int length = text.Length;
            if (length == 0)
            {
                return 0;
            }

            // Every character but the last adds its advance with kerning against the next one. The
            // last adds its plain glyph width, so a one-character string is just that glyph's
            // width.
            for (int i = 0; i < length - 1; i++)
            {
                char c = text[i];
                char cJ = text[i + 1];
                num += Font[c].AdvanceWithKerning(cJ);
            }

            num += Font[text[length - 1]].width;
            // Scaled by the line height and truncated toward zero; for advances totalling 2.5 and
            // Scale.y of 10 the result is 25.
            return (int)(num * Scale.y);
        }

        public Vector3 Scale { get; private set; }

        /// <inheritdoc />
        public void Release()
        {
            XB();
            disposable.Release();
        }

        /// <inheritdoc />
        public IFontHandle Retain()
        {
            // Each acquire must be paired with a Release call, which releases through XB.
            YB();
            disposable.Retain();
            return this;
        }

        /// <summary>
        /// Sets the render queue on whatever Material returns, then returns this for chaining.
        /// </summary>
        public FontHandle HC(int renderQueue)
        {
            Material.renderQueue = renderQueue;
            return this;
        }

        /// <inheritdoc />
        public abstract UnityEngine.Material Material { get; }

        protected abstract void XB();

        protected abstract void YB();
    }
}
