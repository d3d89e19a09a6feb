using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// A reference-counted material. It holds a reference to each texture set on it, and
    /// releases them when it is disposed.
    /// </summary>
    public sealed class TM : SM
    {
        private readonly Barriered<UnityEngine.Material> barrier;
        private readonly Dictionary<string, NN> textures;
        private readonly UnityEngine.Material material;
        private bool disposed;

        public TM(Shader shader, string name = null)
        {
            textures = new Dictionary<string, NN>();
            material = new UnityEngine.Material(shader);
            if (!string.IsNullOrEmpty(name))
            {
                material.name = name;
            }
            barrier = new Barriered<UnityEngine.Material>(material, OnRelease);
        }

        public TM(Shader shader, NN texture, string name = null)
            : this(shader, name)
        {
            DC(texture);
        }

        public bool PB
        {
            get { return barrier.IsReleased; }
        }

        public bool QB
        {
            get { return !PB; }
        }

        public Vector2 ZB
        {
            get { return material.mainTextureOffset; }
            set { material.mainTextureOffset = value; }
        }

        public UnityEngine.Material VB
        {
            get { return material; }
        }

        public int AC
        {
            get { return material.renderQueue; }
            set { material.renderQueue = value; }
        }

        public SM BC(string name, Color color)
        {
            material.SetColor(name, color);
            return this;
        }

        public SM CC(string name, float f)
        {
            material.SetFloat(name, f);
            return this;
        }

        public SM DC(NN texture)
        {
            return EC("_MainTex", texture);
        }

        /// <summary>
        /// The material keeps one reference to the texture under each name; a texture that
        /// replaces another releases the old one.
        /// </summary>
        public SM EC(string name, NN texture)
        {
            NN old;
            if (textures.TryGetValue(name, out old))
            {
                if (old == texture)
                {
                    return this;
                }
                old.SB();
                textures[name] = texture.RB();
            }
            else
            {
                textures.Add(name, texture.RB());
            }
            material.SetTexture(name, texture.GC);
            return this;
        }

        public void Dispose()
        {
            if (disposed)
            {
                return;
            }
            disposed = true;
            foreach (var texture in textures.Values)
            {
                texture.SB();
            }
            textures.Clear();
            material.mainTexture = null;
            Object.Destroy(material);
        }

        public SM RB()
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
        public SM IC(IDisposalHub scope)
        {
            RB();
            scope.Add(SB);
            return this;
        }

        public void SB()
        {
            if (!disposed)
            {
                barrier.DecreaseLockCount();
            }
        }

        private void OnRelease(UnityEngine.Material released)
        {
            Dispose();
        }
    }
}
