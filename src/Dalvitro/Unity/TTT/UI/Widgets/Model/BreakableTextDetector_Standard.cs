/*
 * Allows a line break before a character only when some character precedes it and that one is not
 * a glyph, such as a space.
 */
using System.Collections.Generic;
using Dalvitro.Unity.TTT.UI.Widgets.Model.Characters;

namespace Dalvitro.Unity.TTT.UI.Widgets.Model
{
    internal class BreakableTextDetector_Standard : IBreakableTextDetector
    {
        public bool IsBreakable(LinkedListNode<ICharacter> cur)
        {
            return cur.Previous != null &&
                   !(cur.Previous.Value is Glyph);
        }
    }
}
