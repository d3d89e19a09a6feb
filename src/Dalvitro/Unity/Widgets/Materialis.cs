/*
 * Owns a Unity Material built from a shader, tracks the textures set on it, and ties the
 * material's life to a reference count. Each texture that is set gets retained, and the one it
 * replaces gets released. When the count reaches zero, the counter calls OnUnload, which disposes:
 * every held texture is released and the material is destroyed. ReferenceCountingExtensions lets
 * callers release a counter that may be null.
 */
using System.Collections.Generic;
using Dalvitro.Unity.Extensions;
using UnityEngine;

namespace Dalvitro.Unity.Widgets
{
    public static class ReferenceCountingExtensions
    {
        public static void ReleaseIfNotNull(this ICountReferences counter)
        {
            if(counter == null) return;
            counter.Release();
        }

        public static void ReleaseIfNotNull<T>(this ICountReferences<T> counter)
        {
            if(counter == null) return;
            counter.Release();
        }
    }

    public class Materialis : IMaterialis
    {
        private const string mainTex = "_MainTex";

        private readonly ReferenceCounter<Material> referenceCounter;
        private readonly Dictionary<string, ITexturino> textures;
        /// <summary>
        /// Once set, Retain, Release and Dispose do nothing.
        /// </summary>
        private bool disposed;

        public Materialis(Shader shader, string name = null)
        {
            textures = new Dictionary<string, ITexturino>();
            Material = new Material(shader);
            if(!name.IsNullOrEmpty()) Material.name = name;
            // The counter also checks at the end of the frame, so a material nobody has retained
            // by then is disposed.
            referenceCounter = new ReferenceCounter<Material>(Material, OnUnload);
        }

        public Materialis(Shader shader, ITexturino texturino, string name = null)
            : this(shader, name)
        { SetMainTexture(texturino); }

        /// <summary>
        /// True after Dispose, or once the counter has unloaded.
        /// </summary>
        public bool IsUnloaded { get { return disposed || referenceCounter.IsUnloaded; } }
        public bool StillLoaded { get { return !IsUnloaded; } }
        public Vector2 MainTextureOffset { get { return Material.mainTextureOffset; } set { Material.mainTextureOffset = value; } }
        public Material Material { get; private set; }

        public IMaterialis SetColor(string name, Color value)
        {
            Material.SetColor(name, value);
            return this;
        }

        public IMaterialis SetFloat(string name, float value)
        {
            Material.SetFloat(name, value);
            return this;
        }

        public IMaterialis SetMainTexture(ITexturino value) { return SetTexture(mainTex, value); }

        public IMaterialis SetTexture(string name, ITexturino value)
        {
            ITexturino current;
            if(textures.TryGetValue(name, out current))
            {
                // Setting the same texture again changes no counts.
                if(current == value) return this;
                current.ReleaseIfNotNull();
                // The old texture is released before the new one is retained and stored, so each
                // name holds one retain.
                textures[name] = value.Retain();
            }
            else textures.Add(name, value.Retain());
            // The Material gets value.Texture on every path except the unchanged one.
            Material.SetTexture(name, value.Texture);
            return this;
        }

        public int RenderQueue { get { return Material.renderQueue; } set { Material.renderQueue = value; } }

        public void Dispose()
        {
            if(disposed) return;
            disposed = true;
            textures.Values.ForEach(t => t.ReleaseIfNotNull());
            textures.Clear();
            // Clears the main texture reference before the material is destroyed.
            Material.mainTexture = null;
            Material.Destroy();
        }

        public void Release()
        {
            if(disposed) return;
            referenceCounter.Release();
        }

        public IMaterialis Retain()
        {
            if(disposed) return this;
            referenceCounter.Retain();
            return this;
        }

        /// <summary>
        /// Retains now and registers Release with the disposer, so disposing that owner drops this
        /// reference.
        /// </summary>
        public IMaterialis RetainAndReleaseWith(IDisposer disposer)
        {
            Retain();
            disposer.Add(Release);
            return this;
        }

        /// <summary>
        /// An unload by the counter disposes the same way a direct Dispose does.
        /// </summary>
        private void OnUnload(Material material) { Dispose(); }
    }
}
