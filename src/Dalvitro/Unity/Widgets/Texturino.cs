/*
 * Pairs a texture with a ReferenceCounter. Retain and Release only adjust the counter. When the
 * counter unloads the texture, it calls back OnUnload, which either destroys the texture or
 * unloads it as a resource, depending on the destroy flag, then runs the optional onUnload action.
 * IsUnloaded and StillLoaded only report the counter's state.
 */
using System;
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.Widgets
{
    /// <summary>
    /// Reference-counted texture asset implementation.
    /// </summary>
    public class Texturino : ITexturino, ICountReferences<ITexturino>
    {
        private readonly bool destroy;
        private readonly Action onUnload;
        private readonly ReferenceCounter<UnityEngine.Texture> referenceCounter;

        public Texturino(UnityEngine.Texture texture, bool destroy = false, Action onUnload = null)
        {
            this.destroy = destroy;
            this.onUnload = onUnload;

            Texture = texture;

            // Handing the private OnUnload to the counter keeps the choice of how to free the
            // texture inside this class.
            referenceCounter = new ReferenceCounter<UnityEngine.Texture>(texture, OnUnload);
        }

        public Size Size
        {
            get
            {
                return Texture.GetSize();
            }
        }

        public UnityEngine.Texture Texture { get; private set; }

        public bool IsUnloaded
        {
            get
            {
                return referenceCounter.IsUnloaded;
            }
        }

        public bool StillLoaded
        {
            get
            {
                return !IsUnloaded;
            }
        }

        public void Release()
        {
            referenceCounter.Release();
        }

        public ITexturino Retain()
        {
            referenceCounter.Retain();
            // Returns itself so a retain can be chained onto the call that yields the texture.
            return this;
        }

        private void OnUnload(UnityEngine.Texture texture)
        {
            if (destroy)
            {
                // Object.Destroy removes the texture object outright, while Resources.UnloadAsset
                // frees the asset's memory so the engine can load it again later.
                UnityEngine.Object.Destroy(texture);
            }
            else
            {
                UnityEngine.Resources.UnloadAsset(texture);
            }

            onUnload.InvokeIfNotNull();
        }
    }
}
