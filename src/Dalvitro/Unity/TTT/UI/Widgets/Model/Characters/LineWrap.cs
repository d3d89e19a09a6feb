/*
 * A line break inserted by wrapping rather than typed: it has zero width, offset and advance,
 * leaves the caret untouched when rendered, and carries the line height it was given.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.UI.Widgets.Model.Characters
{
    internal struct LineWrap : ICharacter
    {
        public LineWrap(float height) : this()
        {
            Height = height;
        }

        public float Height { get; private set; }
        public char Letter { get { return '\n'; } }

        public float RenderedWidth
        {
            get { return 0; }
        }

        public float Width
        {
            get { return 0; }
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
        }
    }
}
