/*
 * Represents a blank between words: it draws nothing and only moves the caret by the kerned
 * advance to the following letter. RenderedWidth uses the same formula as in Glyph, while XOffset
 * is forced to 0.
 */
using Dalvitro.Unity.Extensions;
using UnityEngine;

namespace Dalvitro.Unity.TTT.UI.Widgets.Model.Characters
{
    internal struct Space : ICharacter
    {
        private readonly ScaledFontDescriptor.Char c;
        private readonly float padding;

        public Space(ScaledFontDescriptor.Char c, float padding)
        {
            this.c = c;
            this.padding = padding;
        }

        public float Height
        {
            get { return c.Height; }
        }

        public float RenderedWidth
        {
            get { return c.XOffset + c.Width - padding; }
        }

        public char Letter { get { return ' '; } }

        public float Width
        {
            get { return c.Width; }
        }

        public float XOffset
        {
            get { return 0f; } 
        }

        public float Advance(ICharacter next)
        {
            // Needs a non-null next; Render handles the end-of-text case itself.
            return c.AdvanceWithKerning(next.Letter);
        }

        public void Render(ICharacter next, ref Vector3 caret)
        {
            // With no following letter there is nothing to kern against, so the scaled XAdvance is
            // used, without the kerning multiplier that AdvanceWithKerning applies.
            if (next == null)
            {
                // 读取子字体文件，经常会遇到末尾的next为null，故加上以下代码
                caret = caret.SetX(caret.x + this.c.XAdvance);
                return;
            }

            var advance = this.c.AdvanceWithKerning(next.Letter);
            caret = caret.SetX(caret.x + advance);
        }
    }
}
