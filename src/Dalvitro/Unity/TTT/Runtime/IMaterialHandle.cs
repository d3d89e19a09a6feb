/*
 * Wraps a Unity Material with its texture offset, its render queue, and named color, float and
 * texture setters that each return a handle. The handle is both disposable and retainable.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface IMaterialHandle : IDisposable, IRetainable<IMaterialHandle>
    {
        Vector2 MainTextureOffset { get; set; }

        UnityEngine.Material Material { get; }

        int RenderQueue { get; set; }

        IMaterialHandle SetColor(string name, Color color);

        IMaterialHandle SetFloat(string name, float f);

        IMaterialHandle SetTexture(string name, IRefCountedTexture texture);
    }
}
