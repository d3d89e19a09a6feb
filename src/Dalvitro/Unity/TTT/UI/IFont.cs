/*
 * Font contract: a per-string render check, a descriptor and a texture.
 */
using UnityEngine;
namespace Dalvitro.Unity.TTT.UI {

    public interface IFont {
        bool CanRender(string value);
        FontDescriptor Descriptor { get; }
        Texture2D Texture { get; }
    }
}
