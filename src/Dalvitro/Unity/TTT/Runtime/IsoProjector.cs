/*
 * Renders the given layers into a new RenderTexture on each call, using a disabled camera hosted
 * in a ColourLayer. RenderToTexture creates a texture at the preset size, fills it with a clear
 * background, renders the camera into it and then detaches the camera. The returned texture is
 * left with the caller. Dispose disables the camera, fades the layer to zero alpha and disposes
 * it.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class IsoProjector : IDisposable
    {
        private readonly int _tWidth;
        private readonly int _tHeight;
        private readonly Camera _isoCam;
        private readonly Texture2D _camBackground;
        private readonly ColourLayer _xLayer; 

        public IsoProjector(DTO.TexturePreset tp,
            TTTLayers layers,
            int backgroundLayer = 10,
            int cameraSize = 1,
            int renderLayer = 3,
            int cameraOrder = 35,
            string label = "RenderCamera")
        {
            _tWidth = (int)tp.Width;
            _tHeight = (int)tp.Height;

            _camBackground = TextureFactory.CreateTexture(Color.clear);

            _xLayer = new ColourLayer(label)
                {
                    BackgroundLayer = backgroundLayer,
                    RenderLayer = renderLayer,
                    OrthographicSize = cameraSize,
                    Order = cameraOrder,
                };

            _isoCam = _xLayer.Model.GetComponent<Camera>();
            _isoCam.clearFlags = CameraClearFlags.Depth;
            _isoCam.orthographic = false;
            _isoCam.cullingMask = new TTTLayerMask(layers).Integer;
            _isoCam.enabled = false;
        }

        [AutoThawable]
        private static void DeleteBackground(Texture2D ct)
        {
        }

        public void Dispose()
        {
            _isoCam.enabled = false;
            _xLayer.SetAlpha(0f);
            Disposables.SafeDispose(_xLayer);
        }

        public Texture RenderToTexture()
        {
            var oldRT = RenderTexture.active;
            // A fresh texture is made on every call, so each result is independent and the caller
            // is responsible for releasing it.
            var r = new RenderTexture(_tWidth, _tHeight, 24, RenderTextureFormat.ARGB32) { filterMode = FilterMode.Bilinear };
            Graphics.Blit(_camBackground, r);
            _isoCam.targetTexture = r;
            _isoCam.Render();
            // Detaching the target keeps later camera use from drawing into a texture that has
            // already been handed out.
            _isoCam.targetTexture = null;
            RenderTexture.active = oldRT;
            return r;
        }
    }
}
