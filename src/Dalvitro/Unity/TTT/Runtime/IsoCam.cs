/*
 * Wraps a disabled camera that draws the chosen layers into its own RenderTexture on demand. The
 * constructor builds a ColourLayer to host the camera, then points the camera at a tracked
 * RenderTexture sized from the preset and clears that texture once. Frames are drawn only by
 * Recorder, either once through Render or on every timer-driven update while EnableCam is in
 * effect. DisableCam or Dispose stops those updates. The RenderTexture property exposes the result
 * so callers can display what the camera sees.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class IsoCam : IDisposable
    {
        private readonly Camera _isoCam;
        private readonly ColourLayer _xLayer;
        private readonly Texture2D _camBackground;
        private TTTLayerMask _layerMask;
        private bool _isDisposed;
        private bool _isEnabled;

        public IsoCam(DTO.TexturePreset tp,
                      int backgroundLayer,
                      float cameraSize,
                      int renderLayer,
                      int depth,
                      TTTLayers associationTarget = null,
                      Vector3? offset = null,
                      Quaternion? rotation = null,
                      ModelLayer gm = null,
                      string label = "RenderCamera")
        {
            var width = (int)tp.Width;
            var height = (int)tp.Height;

            _camBackground = TextureFactory.CreateTexture(Color.clear);
            _xLayer = new ColourLayer(label)
                {
                    BackgroundLayer = backgroundLayer,
                    RenderLayer = renderLayer,
                    OrthographicSize = cameraSize,
                    Order = depth,
                    localPosition = offset ?? Vector3.zero,
                    localRotation = rotation ?? Quaternion.identity,
                    UnityParent = gm
                };

            // Without an explicit target, the culling mask falls back to the GAME layer group.
            _layerMask = new TTTLayerMask(associationTarget ?? TTTLayerGroups.GAME);

            _isoCam = _xLayer.Model.GetComponent<Camera>();
            // The camera clears only depth, so the clear background must be blitted into the
            // target before each render to reset the colour.
            _isoCam.clearFlags = CameraClearFlags.Depth;
            _isoCam.orthographic = false;
            _isoCam.cullingMask = _layerMask.Integer;
            // The camera is disabled so Unity never draws it by itself; frames come only from the
            // explicit Render call in Recorder.
            _isoCam.enabled = false;

            var renderTexture = new RenderTexture(width, height, 24, RenderTextureFormat.ARGB32);
            renderTexture.filterMode = FilterMode.Bilinear;
            RenderTexture = RenderTextures.Track(renderTexture);
            Graphics.Blit(_camBackground, RenderTexture);
            _isoCam.targetTexture = RenderTexture;
        }

        public TTTLayerMask GameLayerMask
        {
            get { return _layerMask; }
            // Assigning a mask also updates the camera's culling mask, so the change shows on the
            // next render.
            set 
            { 
                _layerMask = value; 
                _isoCam.cullingMask = value.Integer; 
            }
        }

        public RenderTexture RenderTexture { get; private set; }

        public void Render()
        {
            Recorder();
        }

        public void Dispose()
        {
            if (_isDisposed)
                return;

            _isDisposed = true;
            TimeUtil.Instance.OnTimerDrivenUpdate -= Recorder;

            UnityObjectUtil.Destroy(_camBackground);
            Disposables.SafeDispose(_xLayer);
        }

        public void EnableCam()
        {
            // The flag stops Recorder from being added twice. A double subscription would render
            // twice per update and would survive a single DisableCam.
            if (_isEnabled)
                return;

            _isEnabled = true;
            TimeUtil.Instance.OnTimerDrivenUpdate += Recorder;
        }

        public void DisableCam()
        {
            if (!_isEnabled)
                return;

            _isEnabled = false;
            TimeUtil.Instance.OnTimerDrivenUpdate -= Recorder;
        }

        private void Recorder()
        {
            // Graphics.Blit changes the active render texture, so the previous one is saved here
            // and restored at the end to leave other rendering as it was.
            var oldRT = RenderTexture.active;
            RenderTexture.active = this.RenderTexture;
            // The old frame is discarded because the blit and the render below redraw the texture.
            this.RenderTexture.DiscardContents();
            Graphics.Blit(_camBackground, this.RenderTexture);
            _isoCam.Render();
            RenderTexture.active = oldRT;
        }
    }
}
