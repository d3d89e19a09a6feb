/*
 * Renders the chosen layers through a hidden perspective camera into a new Texture2D on demand.
 * The constructor sets up a disabled camera through JM, so the camera draws only when GB calls
 * Render. GB renders into a temporary render texture, reads it back and restores the previous
 * state. Dispose tears the camera object down.
 */
using UnityEngine;
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;
    using UnityEngine;
    using Dalvitro.Unity.Runtime.Rendering;
    using Dalvitro.Unity.TTT.Serializer;
    using Lanrimex.Unity.Core.Runtime;

    public sealed class KND : IDisposable
    {
        readonly int height;
        readonly int width;
        readonly Texture2D clearTexture;
        readonly Camera renderCamera;
        readonly JM cameraObject;

        [NF]
        private static void FB(Texture2D texture) { }

        public KND(YK size, WJ layers, int distance = 10, int near = 1, int depth = 3, int fieldOfView = 35, string name = "RenderCamera")
        {
            // The YK size is truncated to whole pixels: DB becomes the width and CB the height.
            this.width = (int)size.DB;
            this.height = (int)size.CB;
            this.clearTexture = SG.DB(UnityEngine.Color.clear);
            this.cameraObject = new JM(name);
            this.cameraObject.AN = distance;
            this.cameraObject.BN = depth;
            this.cameraObject.DN = near;
            this.cameraObject.CN = fieldOfView;
            this.renderCamera = this.cameraObject.LL.GetComponent<Camera>();
            // The camera clears only depth, so GB supplies the colour background by blitting
            // clearTexture into the target first.
            this.renderCamera.clearFlags = CameraClearFlags.Depth;
            this.renderCamera.isOrthoGraphic = false;
            this.renderCamera.cullingMask = new VK(layers).FB;
            this.renderCamera.enabled = false;
        }
        public void Dispose()
        {
            this.renderCamera.enabled = false;
            this.cameraObject.KM(0f);
            UJ.AB(this.cameraObject);
        }
        public Texture GB()
        {
            RenderTexture previous = RenderTexture.active;
            RenderTexture target = RenderTexture.GetTemporary(this.width, this.height, 24, RenderTextureFormat.ARGB32);
            target.filterMode = FilterMode.Bilinear;
            MT.AB(target);
            Graphics.Blit(clearTexture, target);
            // ReadPixels in ReadActiveTexture copies from RenderTexture.active, so the target must
            // stay active until the read is done. The previous active texture is restored
            // afterwards.
            RenderTexture.active = target;
            this.renderCamera.targetTexture = target;
            this.renderCamera.Render();
            // Each call returns a fresh Texture2D, and the temporary render texture is released
            // before returning.
            Texture2D result = this.ReadActiveTexture();
            RenderTexture.active = previous;
            this.renderCamera.targetTexture = null;
            RenderTexture.ReleaseTemporary(target);
            return result;
        }
        Texture2D ReadActiveTexture()
        {
            Texture2D texture = new Texture2D(this.width, this.height, TextureFormat.ARGB32, false);
            texture.ReadPixels(new Rect(0, 0, this.width, this.height), 0, 0);
            texture.Apply();
            return texture;
        }
    }
}
