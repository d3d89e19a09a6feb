/*
 * Wraps a newly created Unity material in a lock count kept by a Barriered, so several owners can
 * share it. Retain and Release move that count. When the barrier releases, OnRelease calls
 * Dispose, which gives back every texture reference and destroys the material. Textures are set
 * through SetTexture, which holds one retained reference per property name.
 */
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// A reference-counted material. It holds a reference to each texture set on it, and
    /// releases them when it is disposed.
    /// </summary>
    public sealed class RefCountedMaterial : IMaterialHandle
    {
        private readonly Barriered<UnityEngine.Material> barrier;
        private readonly Dictionary<string, IRefCountedTexture> textures;
        private readonly UnityEngine.Material material;
        /// <summary>
        /// Set once by Dispose. After that, Retain, Release and a second Dispose do nothing.
        /// </summary>
        private bool disposed;

        public RefCountedMaterial(Shader shader, string name = null)
        {
            textures = new Dictionary<string, IRefCountedTexture>();
            material = new UnityEngine.Material(shader);
            if (!string.IsNullOrEmpty(name))
            {
                material.name = name;
            }
            // OnRelease is handed to the barrier here, which ties the end of the count to Dispose.
            barrier = new Barriered<UnityEngine.Material>(material, OnRelease);
        }

        public RefCountedMaterial(Shader shader, IRefCountedTexture texture, string name = null)
            : this(shader, name)
        {
            // The texture goes in as _MainTex, with a reference retained just as SetTexture does.
            DC(texture);
        }

        public bool IsUnloaded
        {
            get { return barrier.IsReleased; }
        }

        public bool StillLoaded
        {
            get { return !IsUnloaded; }
        }

        public Vector2 MainTextureOffset
        {
            get { return material.mainTextureOffset; }
            set { material.mainTextureOffset = value; }
        }

        public UnityEngine.Material Material
        {
            get { return material; }
        }

        public int RenderQueue
        {
            get { return material.renderQueue; }
            set { material.renderQueue = value; }
        }

        public IMaterialHandle SetColor(string name, Color color)
        {
            material.SetColor(name, color);
            return this;
        }

        public IMaterialHandle SetFloat(string name, float f)
        {
            material.SetFloat(name, f);
            return this;
        }

        public IMaterialHandle DC(IRefCountedTexture texture)
        {
            return SetTexture("_MainTex", texture);
        }

        /// <summary>
        /// The material keeps one reference to the texture under each name; a texture that
        /// replaces another releases the old one.
        /// </summary>
        public IMaterialHandle SetTexture(string name, IRefCountedTexture texture)
        {
            IRefCountedTexture old;
            if (textures.TryGetValue(name, out old))
            {
                // Setting the texture that is already held returns early, so it is not retained
                // twice.
                if (old == texture)
                {
                    return this;
                }
                // The old texture is released before the new one is retained and stored. Replacing
                // A with B under _MainTex leaves one reference to B and none from this material to
                // A.
                old.Release();
                textures[name] = texture.Retain();
            }
            else
            {
                textures.Add(name, texture.Retain());
            }
            material.SetTexture(name, texture.Texture);
            return this;
        }

        public void Dispose()
        {
            if (disposed)
            {
                return;
            }
            disposed = true;
            // Each texture still held is released once, matching the single Retain it got when it
            // was set.
            foreach (var texture in textures.Values)
            {
                texture.Release();
            }
            textures.Clear();
            // mainTexture is cleared before Object.Destroy. The textures themselves are only
            // released here, not destroyed.
            material.mainTexture = null;
            Object.Destroy(material);
        }

        public IMaterialHandle Retain()
        {
            if (!disposed)
            {
                barrier.IncreaseLockCount();
            }
            return this;
        }

        /// <summary>
        /// Takes a reference that the scope gives back when it is disposed.
        /// </summary>
        public IMaterialHandle IC(IDisposalHub scope)
        {
            Retain();
            // Release is queued on the scope, so this reference ends with the scope. If the
            // material was disposed before then, that Release does nothing.
            scope.Add(Release);
            return this;
        }

        public void Release()
        {
            if (!disposed)
            {
                barrier.DecreaseLockCount();
            }
        }

        private void OnRelease(UnityEngine.Material released)
        {
            // Dispose can also be called directly, without the count reaching its end.
            Dispose();
        }
    }
}
