using UnityEngine;
using Dalvitro.Unity.TTT.Runtime;
using Material = UnityEngine.Material;
using JetBrains.Annotations;

namespace Dalvitro.Unity.TTT.Behaviours.Input
{
    /// <summary>
    /// A vignette image effect: the rendered image is blitted
    /// through a vignette shader material.
    /// </summary>
    [PublicAPI]
    public class VignetteBehaviour : MonoBehaviour
    {
        /// <summary>
        /// Represents the strength of the effect.
        /// </summary>
        public float Intensity;

        #region Non-public Members

        private Material _material;

        #endregion

        [PublicAPI]
        public void Awake() {
            // The material is created per instance, so OnDestroy must free it or it outlives the
            // component.
            _material = new Material( Assets.Shaders.Custom.Vignette );
            _material.mainTexture = Assets.Textures.VignetteMask;
        }

        [PublicAPI]
        public void OnDestroy() {
            // Unity's overloaded bool test skips a material already destroyed or never created.
            if ( _material )
                DestroyImmediate( _material );
        }

        /// <summary>
        /// Runs every frame the camera renders, so Intensity changes take effect on the next frame
        /// without extra wiring.
        /// </summary>
        [PublicAPI]
        public void OnRenderImage( RenderTexture source, RenderTexture destination ) {
            // Only the "Intensity" value is passed to the shader...
            _material.SetFloat( "_Intensity", Intensity );

            // ...and then the image is rendered using the shader.
            Graphics.Blit( source, destination, _material );
        }

    }
}
