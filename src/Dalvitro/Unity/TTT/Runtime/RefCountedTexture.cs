/*
 * Wraps a texture in a reference count kept by a Barriered lock. Retain raises the count and
 * returns the same instance so calls can chain, and Release lowers it. The barrier is handed
 * OnRelease, which frees the texture and then runs the owner's callback. IsUnloaded and
 * StillLoaded both read the barrier's released flag.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// UnityEngine.Texture held until its last reference is released. Then it is destroyed when it was made
    /// at run time, or unloaded as a Resources asset otherwise, and the release callback runs.
    /// </summary>
    public sealed class RefCountedTexture : IRefCountedTexture
    {
        private readonly bool destroyable;
        private readonly Action released;
        private readonly Barriered<UnityEngine.Texture> barrier;

        /// <summary>
        /// destroyable defaults to false, so a texture passed without it is unloaded through
        /// Resources rather than destroyed.
        /// </summary>
        public RefCountedTexture(UnityEngine.Texture texture, bool destroyable = false, Action released = null)
        {
            this.destroyable = destroyable;
            this.released = released;
            Texture = texture;
            barrier = new Barriered<UnityEngine.Texture>(texture, OnRelease);
        }

        public Dimensions Size
        {
            // Reads width and height from the texture on each call, so Texture must not be null
            // here.
            get { return new Dimensions(Texture.width, Texture.height); }
        }

        public UnityEngine.Texture Texture { get; private set; }

        public bool IsUnloaded
        {
            get { return barrier.IsReleased; }
        }

        public bool StillLoaded
        {
            get { return !IsUnloaded; }
        }

        public IRefCountedTexture Retain()
        {
            barrier.IncreaseLockCount();
            return this;
        }

        public void Release()
        {
            barrier.DecreaseLockCount();
        }

        private void OnRelease(UnityEngine.Texture texture)
        {
            if (destroyable)
            {
                Object.Destroy(texture);
            }
            else
            {
                Resources.UnloadAsset(texture);
            }
            // The callback runs only after the texture has been destroyed or unloaded.
            if (released != null)
            {
                released();
            }
        }
    }
}
