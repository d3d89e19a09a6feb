/*
 * Presents a FontDescriptor at a chosen point size. The Points setter derives scale as points
 * divided by the descriptor's Size, and every metric is multiplied by it, including those of
 * characters taken through the indexer. Leading and paragraph spacing are multipliers on the line
 * height, and kerning multiplies each character advance.
 */
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT.UI.Widgets.Model
{
    internal class ScaledFontDescriptor
    {
        private readonly FontDescriptor descriptor;
        private readonly float kerning;
        private readonly float leading;
        private readonly float minSize;
        private readonly float paragraphSpacing;
        private float points;
        private float scale;

        public ScaledFontDescriptor(FontDescriptor descriptor, float points, float minSize, float kerning, float leading,
            float paragraphSpacing)
        {
            this.leading = leading;
            this.paragraphSpacing = paragraphSpacing;
            this.kerning = kerning;

            this.descriptor = descriptor;
            this.minSize = minSize;
            // Points is assigned last because its setter reads descriptor and minSize, which must
            // already be set.
            Points = points;
        }

        public float Baseline
        {
            get { return descriptor.Baseline*scale; }
        }

        public Char this[char c]
        {
            // Each lookup builds a new Char holding the scale of that moment, so Chars taken
            // earlier keep the old scale after Points changes.
            get { return new Char(descriptor[c], scale, kerning); }
        }

        /// <summary>
        /// Example: LineHeight 40, scale 0.5 and leading 1.2 give 24.
        /// </summary>
        public float LineHeight
        {
            get { return descriptor.LineHeight*scale*leading; }
        }

        public float Padding
        {
            get { return descriptor.Padding*scale; }
        }

        public float ParagraphSpacing
        {
            get { return descriptor.LineHeight*scale*paragraphSpacing; }
        }

        public float Points
        {
            get { return points; }
            set
            {
                points = value.Floor(minSize);
                // Example: 24 points on a descriptor of Size 48 give scale 0.5.
                scale = points/descriptor.Size;
            }
        }

        public class Char
        {
            private readonly FontDescriptor.Char c;
            private readonly float kerning;
            private readonly float scale;

            public Char(FontDescriptor.Char c, float scale, float kerning)
            {
                this.c = c;
                this.scale = scale;
                this.kerning = kerning;
            }

            public float Height
            {
                get { return c.Height*scale; }
            }

            /// <summary>
            /// Texture coordinates pass through unscaled; only layout metrics follow the point
            /// size.
            /// </summary>
            public float UMax
            {
                get { return c.UMax; }
            }

            public float UMin
            {
                get { return c.UMin; }
            }

            public float VMax
            {
                get { return c.VMax; }
            }

            public float VMin
            {
                get { return c.VMin; }
            }

            public float Width
            {
                get { return c.Width*scale; }
            }

            public float XAdvance
            {
                get { return c.XAdvance*scale; }
            }

            public float XOffset
            {
                get { return c.XOffset*scale; }
            }

            public float YOffset
            {
                get { return c.YOffset*scale; }
            }

            public float AdvanceWithKerning(char next)
            {
                // Kerning scales the whole advance rather than adding to it: advance 20, scale 0.5
                // and kerning 1.1 give 11.
                return c.AdvanceWithKerning(next)*scale*kerning;
            }
        }
    }
}
