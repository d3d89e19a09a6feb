/*
 * Holds the glyphs of one word and reports its horizontal span from their vertices, 0 for an empty
 * word; Nudge shifts every glyph sideways.
 */
using System.Collections.Generic;
using Dalvitro.Unity.TTT.UI.Widgets.Model.Characters;
using UnityEngine;

namespace Dalvitro.Unity.TTT.UI.Widgets.Model
{
    internal struct Word
    {
        private readonly IList<Glyph> glyphs;

        public Word(IList<Glyph> glyphs) : this()
        {
            this.glyphs = glyphs;
        }

        public float RightExtent
        {
            get { return glyphs.Count == 0 ? 0f : glyphs[glyphs.Count - 1].RightExtent; }
        }

        public float X
        {
            get { return glyphs.Count == 0 ? 0f : glyphs[0].X; }
        }

        public void Nudge(float x)
        {
            var amount = new Vector3(x, 0, 0);
            for (int i = 0; i < glyphs.Count; i++)
            {
                // The indexer returns a copy of the struct, but the copy shares the Vertices
                // array, so the listed glyph moves.
                glyphs[i].Nudge(amount);
            }
        }
    }
}
