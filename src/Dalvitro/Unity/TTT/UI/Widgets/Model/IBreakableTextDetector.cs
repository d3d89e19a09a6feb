/*
 * Checks whether a given node in a linked list of characters allows a text break.
 */
using System.Collections.Generic;
using Dalvitro.Unity.TTT.UI.Widgets.Model.Characters;
namespace Dalvitro.Unity.TTT.UI.Widgets.Model {
    internal interface IBreakableTextDetector {
        bool IsBreakable(LinkedListNode<ICharacter> cur);
    }
}
