/*
 * Shader and material helpers for full-screen effects, plus a routine that draws a one-texel frame
 * around a render texture. CheckShaderAndCreateMaterial disables the component when the shader is
 * missing or unsupported, reuses a material already bound to that shader, and otherwise creates a
 * new one. DrawBorder makes the target the active render texture, switches to an orthographic 0..1
 * projection, and for each material pass emits four edge strips built by the Create helpers.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Behaviours.Input
{
    public class PostEffectsBase : MonoBehaviour
    {
        private bool supported;

        /// <summary>
        /// Emits four vertices for a strip from y = 1 - 1/height up to y = 1; for a target 256
        /// texels high that is y 0.9961 to 1. Every helper uses the fixed depth 0.1.
        /// </summary>
        private static void CreateBottom(Texture dest, float y1_, float y2_)
        {
            var height = 1f - (1f / (dest.height * 1.0f));
            GL.TexCoord2(0.0f, y1_);
            GL.Vertex3(0.0f, height, 0.1f);
            GL.TexCoord2(1.0f, y1_);
            GL.Vertex3(1.0f, height, 0.1f);
            GL.TexCoord2(1.0f, y2_);
            GL.Vertex3(1.0f, 1.0f, 0.1f);
            GL.TexCoord2(0.0f, y2_);
            GL.Vertex3(0.0f, 1f - 0.0f, 0.1f);
        }

        /// <summary>
        /// Strip along x = 0, one texel wide: 1/width, e.g. 0.0039 for a target 256 texels wide.
        /// </summary>
        private static void CreateLeft(Texture dest, float y1_, float y2_)
        {
            var width = 0f + (1.0f / (dest.width * 1.0f));
            GL.TexCoord2(0.0f, y1_);
            GL.Vertex3(0.0f, 0.0f, 0.1f);
            GL.TexCoord2(1.0f, y1_);
            GL.Vertex3(width, 0.0f, 0.1f);
            GL.TexCoord2(1.0f, y2_);
            GL.Vertex3(width, 1.0f, 0.1f);
            GL.TexCoord2(0.0f, y2_);
            GL.Vertex3(0.0f, 1f, 0.1f);
        }

        /// <summary>
        /// Strip from x = 1 - 1/width to x = 1, the mirror of CreateLeft.
        /// </summary>
        private static void CreateRight(Texture dest, float y1_, float y2_)
        {
            var width = 1f - (1.0f / (dest.width * 1.0f));
            GL.TexCoord2(0.0f, y1_);
            GL.Vertex3(width, 0.0f, 0.1f);
            GL.TexCoord2(1.0f, y1_);
            GL.Vertex3(1f - 0.0f, 0.0f, 0.1f);
            GL.TexCoord2(1.0f, y2_);
            GL.Vertex3(1.0f, 1.0f, 0.1f);
            GL.TexCoord2(0.0f, y2_);
            GL.Vertex3(width, 1.0f, 0.1f);
        }

        /// <summary>
        /// Strip from y = 0 up to y = 1/height, the mirror of CreateBottom.
        /// </summary>
        private static void CreateTop(Texture dest, float y1, float y2)
        {
            var height = 0f + (1.0f / (dest.height * 1.0f));
            GL.TexCoord2(0.0f, y1);
            GL.Vertex3(0.0f, 0.0f, 0.1f);
            GL.TexCoord2(1.0f, y1);
            GL.Vertex3(1.0f, 0.0f, 0.1f);
            GL.TexCoord2(1.0f, y2);
            GL.Vertex3(1.0f, height, 0.1f);
            GL.TexCoord2(0.0f, y2);
            GL.Vertex3(0.0f, height, 0.1f);
        }

        protected Material CheckShaderAndCreateMaterial(Shader s, Material m2Create)
        {
            if (s == null)
            {
                enabled = false;
                return null;
            }

            // Returns the caller's material unchanged when it already uses this supported shader,
            // so repeated calls do not allocate a new material.
            if (s.isSupported && (m2Create != null) && (m2Create.shader == s))
                return m2Create;

            if (!s.isSupported)
            {
                // Records the unsupported shader and turns the component off, so Unity stops
                // calling its per-frame callbacks.
                supported = false;
                enabled = false;
                return null;
            }

            // DontSave keeps this runtime material out of scene saving; the implicit bool test
            // below is false if Unity reports the object as destroyed.
            m2Create = new Material(s) { hideFlags = HideFlags.DontSave };
            if (m2Create)
                return m2Create;
            return null;
        }

        /// <summary>
        /// Unlike CheckShaderAndCreateMaterial, this leaves enabled untouched and returns null
        /// whenever no existing material is passed in.
        /// </summary>
        private Material CreateMaterial(Shader s, Material m2Create)
        {
            if (s == null || !s.isSupported)
            {
                return null;
            }

            if (m2Create == null)
            {
                return null;
            }

            if (m2Create.shader == s)
            {
                return m2Create;
            }

            var source = new Material(s);
            source.hideFlags = HideFlags.DontSave;
            return source;
        }

        private void DrawBorder(RenderTexture dest, Material material)
        {
            RenderTexture.active = dest;
            GL.PushMatrix();
            GL.LoadOrtho();
            for (var i = 0; i < material.passCount; i++)
            {
                material.SetPass(i);
                // The four Create calls add four vertices each, so every pass draws the whole
                // frame; texture v runs from 1 on the first two vertices to 0 on the last two.
                GL.Begin(7);
                {
                    CreateLeft(dest, 1f, 0f);
                    CreateRight(dest, 1f, 0f);
                    CreateTop(dest, 1f, 0f);
                    CreateBottom(dest, 1f, 0f);
                }
                GL.End();
            }
            // Restores the projection pushed above; RenderTexture.active stays set to dest
            // afterwards.
            GL.PopMatrix();
        }
    }
}
