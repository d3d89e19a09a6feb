/*
 * Shows a spinning bat model in the UI. A dedicated camera renders the bat into a RenderTexture,
 * and a panel under the given parent displays it through batMaterial. The camera is disabled, so
 * the bat is drawn only when OnUpdate clears the texture and calls Render by hand. Start
 * subscribes OnUpdate, and Stop or Dispose removes it. The bat and camera share one layer,
 * defaulting to Layers.BatSelector, so the camera sees only what is on that layer. Dispose tears
 * everything down once.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.ProceduralAssets;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Camera = Dalvitro.Unity.Widgets.Camera;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Views
{
    public class RotatingBat: IDisposable
    {
        private readonly Bat bat;
        private readonly Material batMaterial;
        private readonly Camera camera;
        private readonly Texture2D clearTexture;
        private readonly RenderTexture renderTexture;

        /// <summary>
        /// Makes Dispose run its cleanup only once.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Tracks whether OnUpdate is subscribed and the tween is active, so Start and Stop never
        /// subscribe or unsubscribe twice.
        /// </summary>
        private bool running;

        public RotatingBat(
            int batIndex,
            IInstance parent,
            Point position,
            Size size,
            Quaternion? rotation = null,
            ushort skinIndex = 0,
            Layer layer = null)
        {
            // The size is truncated to whole pixels. The texture has a 24-bit depth buffer so the
            // camera can depth-test the bat's faces.
            renderTexture = new RenderTexture((int) size.Width, (int) size.Height, 24, RenderTextureFormat.ARGB32);
            clearTexture = Textures.CreateSingleColour(Color.clear);
            batMaterial = new Material(Assets.Shaders.AlphaSelfIllum) {mainTexture = renderTexture};
            bat = CreateBat(batIndex, skinIndex, rotation, layer);
            camera = CreateCamera(renderTexture, layer);
            CreateRenderPanel(parent, batMaterial, size, position);
        }

        private static Bat CreateBat(
            int index,
            ushort skinIndex,
            Quaternion? rotation = null,
            Layer layer = null)
        {
            return new Bat((int) index, skinIndex, new Vector3(0, 0, 1.2F), "Bat") {Layer = layer ?? Layers.BatSelector, LocalScale = new Vector3(0.85f, 0.85f, 0.85f), Rotation = rotation ?? default(Quaternion)};
        }

        private static Camera CreateCamera(
            RenderTexture renderTexture,
            Layer layer = null)
        {
            var camera = new Camera("BatCamera")
            {
                Depth = 100F,
                FieldOfView = 50F,
                NearClipPlane = 0.1F,
                FarClipPlane = 2F
            };

            var component = camera.GameObject.GetComponent<UnityEngine.Camera>();
            component.orthographic = false;
            // The camera clears only depth, so OnUpdate blits clearTexture first to reset the
            // colour to transparent.
            component.clearFlags = CameraClearFlags.Depth;
            component.cullingMask = new LayerMask(layer ?? Layers.BatSelector).Value;
            component.targetTexture = renderTexture;
            // Disabled so Unity does not render it every frame on its own; OnUpdate calls Render
            // instead.
            component.enabled = false;
            return camera;
        }

        private static void CreateRenderPanel(
            IInstance parent,
            Material contentMaterial,
            Size size,
            Point position)
        {
            Graphic.Create(contentMaterial, size, null, "RenderPanel", position, null, null, false, 3F, parent);
        }

        public void Dispose()
        {
            if (disposed) return;

            disposed = true;
            Context.Eventing.Update -= OnUpdate;

            batMaterial.Destroy();
            camera.DisposeIfNotNull();
            bat.DisposeIfNotNull();

            clearTexture.DestroyImmediate();
            // Unsets the active render target before the texture is released and destroyed.
            RenderTexture.active = null;
            renderTexture.DiscardContents();
            renderTexture.Release();
            renderTexture.DestroyImmediate();
        }

        public void Start()
        {
            if (running) return;

            running = true;
            Context.Eventing.Update += OnUpdate;
            // A y of 360*-80 is -28800 degrees, which is eighty full turns in the negative
            // direction. pingPong then runs the turn back the other way.
            bat.RotateAdd(null, 200, null, iTween.EaseType.linear, iTween.LoopType.pingPong, Space.Self, x: 0, y: 360*-80, z: 180);
        }

        public void Stop()
        {
            if (!running) return;

            running = false;
            Context.Eventing.Update -= OnUpdate;

            bat.StopAllTweens();
        }

        public void Update(int batIndex)
        {
            bat.ChangeTo(batIndex);    
        }

        public void UpdateSkin(ushort skinIndex)
        {
            bat.ChangeSkinTo(skinIndex);
        }

        private void OnUpdate()
        {
            renderTexture.DiscardContents();
            Graphics.Blit(clearTexture, renderTexture);
            camera.GameObject.GetComponent<UnityEngine.Camera>().Render();
        }
    }
}
