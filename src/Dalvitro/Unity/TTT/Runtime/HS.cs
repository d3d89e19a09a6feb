// ReSharper disable DoNotCallOverridableMethodsInConstructor
namespace Dalvitro.Unity.TTT.Runtime
{
    using System.Diagnostics.CodeAnalysis;

    using UnityEngine;

    /// <summary>
    /// Draws one-texel-wide strips along the four edges of a render texture with each pass of a
    /// material. It also prepares materials from shaders, turning the component off when a shader
    /// is missing or unsupported.
    /// </summary>
    public sealed class HS : MonoBehaviour
    {
        private bool _IsSupported;

        /// <summary>
        /// Emits one quad over the top one-texel row of the unit square set up by GL.LoadOrtho.
        /// Example: a source 256 texels high gives topMaxY = 1 - 1/256 ≈ 0.9961, so the strip spans
        /// y 0.9961 to 1. The first texture coordinate runs 0 to 1 along x; the second is minUvX at
        /// the strip's lower edge and maxUvX at its upper edge.
        /// </summary>
        [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1120:CommentsMustContainText", Justification = "Reviewed. Suppression is OK here.")]
        private static void DrawTopEdge(Texture source, float minUvX, float maxUvX)
        {
            float topMaxY = 1.0f - (1.0f / (source.height * 1.0f));

            GL.TexCoord2(0.0f, minUvX);
            GL.Vertex3(0.0f, topMaxY, 0.1f);
            GL.TexCoord2(1.0f, minUvX);
            GL.Vertex3(1.0f, topMaxY, 0.1f);
            GL.TexCoord2(1.0f, maxUvX);
            GL.Vertex3(1.0f, 1.0f, 0.1f);
            GL.TexCoord2(0.0f, maxUvX);
            GL.Vertex3(0.0f, 1.0f, 0.1f);
        }

        /// <summary>
        /// Same pattern on the left column: x spans 0 to 1/width. The first texture coordinate runs
        /// across that width, and the second goes from minUvX at y 0 to maxUvX at y 1.
        /// </summary>
        [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1120:CommentsMustContainText", Justification = "Reviewed. Suppression is OK here.")]
        private static void DrawLeftEdge(Texture source, float minUvX, float maxUvX)
        {
            float leftMaxX = 0.0f + (1.0f / (source.width * 1.0f));

            GL.TexCoord2(0.0f, minUvX);
            GL.Vertex3(0.0f, 0.0f, 0.1f);
            GL.TexCoord2(1.0f, minUvX);
            GL.Vertex3(leftMaxX, 0.0f, 0.1f);
            GL.TexCoord2(1.0f, maxUvX);
            GL.Vertex3(leftMaxX, 1.0f, 0.1f);
            GL.TexCoord2(0.0f, maxUvX);
            GL.Vertex3(0.0f, 1.0f, 0.1f);
        }

        /// <summary>
        /// Mirror of the left edge: x spans 1 - 1/width to 1, e.g. 1 - 1/512 ≈ 0.998 for a 512-wide
        /// source.
        /// </summary>
        [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1120:CommentsMustContainText", Justification = "Reviewed. Suppression is OK here.")]
        private static void DrawRightEdge(Texture source, float minUvX, float maxUvX)
        {
            float rightMinX = 1.0f - (1.0f / (source.width * 1.0f));

            GL.TexCoord2(0.0f, minUvX);
            GL.Vertex3(rightMinX, 0.0f, 0.1f);
            GL.TexCoord2(1.0f, minUvX);
            GL.Vertex3(1.0f, 0.0f, 0.1f);
            GL.TexCoord2(1.0f, maxUvX);
            GL.Vertex3(1.0f, 1.0f, 0.1f);
            GL.TexCoord2(0.0f, maxUvX);
            GL.Vertex3(rightMinX, 1.0f, 0.1f);
        }

        /// <summary>
        /// Bottom row: y spans 0 to 1/height. Like the other edges, it lists its four corners
        /// counter-clockwise at depth 0.1, and GL.QUADS consumes each group of four as one quad.
        /// </summary>
        [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1120:CommentsMustContainText", Justification = "Reviewed. Suppression is OK here.")]
        private static void DrawBottomEdge(Texture source, float minUvX, float maxUvX)
        {
            float bottomMinY = 0.0f + (1.0f / (source.height * 1.0f));

            GL.TexCoord2(0.0f, minUvX);
            GL.Vertex3(0.0f, 0.0f, 0.1f);
            GL.TexCoord2(1.0f, minUvX);
            GL.Vertex3(1.0f, 0.0f, 0.1f);
            GL.TexCoord2(1.0f, maxUvX);
            GL.Vertex3(1.0f, bottomMinY, 0.1f);
            GL.TexCoord2(0.0f, maxUvX);
            GL.Vertex3(0.0f, bottomMinY, 0.1f);
        }

        /// <summary>
        /// Returns a material for the shader, or null. Trace: a null shader disables the component.
        /// A supported shader whose material already uses it returns that material. An unsupported
        /// shader also clears _IsSupported and disables the component. Any other case builds a new
        /// material.
        /// </summary>
        protected Material NN(Shader shader, Material material)
        {
            if (shader == null)
            {
                enabled = false;
                return null;
            }

            if (shader.isSupported && material != null && material.shader == shader)
            {
                return material;
            }

            if (shader.isSupported == false)
            {
                _IsSupported = false;
                enabled = false;
                return null;
            }

            // A DontSave material is not saved with the scene and is not unloaded automatically,
            // so whoever keeps it has to destroy it.
            material = new Material(shader)
            {
                hideFlags = HideFlags.DontSave
            };

            // UnityEngine.Object's implicit bool conversion turns a destroyed or missing native
            // object into null here.
            return material ? material : null;
        }

        /// <summary>
        /// Unlike NN, this never changes enabled, and it returns null when no material is passed
        /// in. It only builds a new material when an existing one uses a different shader.
        /// </summary>
        private Material GetOrCreateMaterial(Shader shader, Material material)
        {
            // If the shader is missing or not supported, return from this method
            if (shader == null || shader.isSupported == false)
            {
                return null;
            }

            // If provided material is null, return from this method
            if (material == null)
            {
                return null;
            }

            // If provided material uses the very same shader, return it
            if (material.shader == shader)
            {
                return material;
            }

            // Create a new material for the shader
            Material newFadeMaterial = new Material(shader) { hideFlags = HideFlags.DontSave };

            return newFadeMaterial;
        }

        /// <summary>
        /// Draws the four edge strips into source once per material pass. LoadOrtho maps the unit
        /// square onto the whole target, which is why the edge methods use 0 to 1 coordinates. The
        /// push/pop pair restores the caller's matrices afterwards.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "Memory is being freed elsewhere, the Warning is suppressed only to preserve brevity of explicit dispose() calls.")]
        private void DrawBorders(RenderTexture source, Material uberMaterial)
        {
            // Make the source texture the active render target
            RenderTexture.active = source;

            // Save the current GL transform.
            GL.PushMatrix();                                    

            // Prepare this matrix for drawing a billboard (assumed for full-screen effect)
            GL.LoadOrtho();                                     

           // Apply the Uber Shader
           for (int uberShaderPassIndex = ushort.MinValue; uberShaderPassIndex < uberMaterial.passCount; uberShaderPassIndex++)
           {
               // The index starts at ushort.MinValue, which is 0, and covers every pass. SetPass
               // comes before GL.Begin so the quads of this batch use that pass.
               uberMaterial.SetPass(uberShaderPassIndex);
               GL.Begin(GL.QUADS);
               
               // Draw the border strips of the texture
               DrawLeftEdge(source, 1.0f, 0.0f);
               // Every strip gets minUvX 1 and maxUvX 0, so the second texture coordinate is 1 at
               // one end of each strip and 0 at the other.
               DrawRightEdge(source, 1.0f, 0.0f);
               DrawBottomEdge(source, 1.0f, 0.0f);
               DrawTopEdge(source, 1.0f, 0.0f);
               
               // Each pass closes its own quad batch before the next SetPass.
               GL.End();
           }

            // Restore GL transform
            GL.PopMatrix();
        }
    }
}
