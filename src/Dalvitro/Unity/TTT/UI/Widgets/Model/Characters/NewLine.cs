/*
 * A typed line break with no width or advance; Height holds the paragraph spacing, and rendering
 * moves the caret to the start of the next line.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.UI.Widgets.Model.Characters
{
    internal struct NewLine : ICharacter
    {
        private readonly float padding;

        public NewLine(float padding, float paragraphSpacing) : this()
        {
            this.padding = padding;
            Height = paragraphSpacing;
        }

        public float Height { get; private set; }
        public float RenderedWidth { get { return 0f; } }
        public char Letter { get { return '\n'; } }

        public float Width
        {
            get { return 0f; }
        }

        public float XOffset
        {
            get { return 0f; }
        }

        public float Advance(ICharacter next)
        {
            return 0f;
        }

        public void Render(ICharacter next, ref Vector3 caret)
        {
            // if we don't have our last character, then
            // we don't want to move our cursor anywhere
            if (next == null)
            {
                return;
            }
            // x cancels the next character's XOffset and also steps back by the font padding:
            // XOffset 2 and padding 1 give x = -3, so a following glyph's quad starts at -1. y
            // drops by Height.
            caret = new Vector3(
                    -next.XOffset - padding,
                    caret.y - Height,
                    caret.z
                );
        }
    }
}
