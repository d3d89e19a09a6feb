/*
 * Per-character layout contract: Advance and Render both take the next character, and Render moves
 * the caret passed by reference.
 */
using UnityEngine;
namespace Dalvitro.Unity.TTT.UI.Widgets.Model.Characters {
    internal interface ICharacter {
        float Advance(ICharacter next);
        float Height { get; }
        char Letter { get; }
        float RenderedWidth { get; }
        void Render(ICharacter next, ref Vector3 caret);
        float Width { get; }
        float XOffset { get; }
    }
}
