/*
 * A retainable font handle that pairs a CCFont with its scale and material, and returns an integer
 * width for a string.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface IFontHandle : IRetainable<IFontHandle>
    {
        CCFont Font { get; }

        Vector3 Scale { get; }

        UnityEngine.Material Material { get; }

        int GetWidth(string text);
    }
}
