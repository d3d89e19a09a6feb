/*
 * Wraps a Unity camera as a screen-space GUI camera that either adopts an existing camera object
 * or builds an orthographic one sized so that the view covers the screen in pixel units. Its
 * properties forward to the underlying Camera component. ViewPort and Size turn the camera's
 * normalized rect into pixels using the screen dimensions. PreCull subscriptions are stored on a
 * CameraEventsBehaviour on the same object. Fading is handed to a CameraFader, which is kept so
 * that RemoveFade can undo it later.
 */
using System;
using JetBrains.Annotations;
using Dalvitro.Unity.Behaviours;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using Lanrimex.Unity.Core;
using UnityEngine;
using Camera = UnityEngine.Camera;
using IInstance = Dalvitro.Unity.Widgets.IInstance;
using Instance = Dalvitro.Unity.Widgets.Instance;
using Object = UnityEngine.Object;

namespace Dalvitro.Unity.Ui.Orthographic
{
    public class GuiCamera : Instance, ICamera
    {
        private readonly Camera camera;
        private readonly CameraEventsBehaviour eventsBehaviour;
        private CameraFader fader;

        // Used for making a camera out of a pre existing camera
        public GuiCamera(GameObject gameObject)
            : base(gameObject)
        {
            // The object must already carry a Camera, because GetComponent returns null otherwise
            // and every property would then fail. The events component is added only when it is
            // missing, so wrapping the same object twice does not stack behaviours.
            camera = gameObject.GetComponent<Camera>();
            eventsBehaviour = gameObject.GetComponent<CameraEventsBehaviour>();
            if (eventsBehaviour == null) eventsBehaviour = gameObject.AddComponent<CameraEventsBehaviour>();
        }

        public GuiCamera(
            [NotNull] string name,
            int depth,
            [NotNull] Layer layer,
            [CanBeNull] IInstance parent = null)
        {
            GameObject = new GameObject(name);
            Layer = layer;
            var screenWidth = YScreen.width;
            var screenHeight = YScreen.height;
            const int ZPosition = 100;

            // The parent is attached before LocalPosition is set, so the centre position below is
            // relative to that parent.
            if (parent != null) GameObject.transform.parent = parent.GameObject.transform;
            LocalPosition = new Vector3(screenWidth / 2.0f, screenHeight / 2.0f, ZPosition);
            Rotation = new Vector3(0, 180, 180).ToQuaternion();

            camera = GameObject.AddComponent<Camera>();
            camera.orthographic = true;

            // Orthographic size is half the screen height
            camera.orthographicSize = screenHeight / 2f;
            // Clearing only depth keeps what lower-depth cameras drew, so this camera's layer
            // renders on top of them.
            camera.clearFlags = CameraClearFlags.Depth;
            camera.cullingMask = new LayerMask(layer).Value;
            camera.depth = depth;
            // Near 1 and far 101 bound the visible depth range measured from the camera at z 100,
            // and ZDepth later reports this far value.
            camera.farClipPlane = ZPosition + 1;
            camera.nearClipPlane = 1;
            camera.renderingPath = (RenderingPath) (-1);
            camera.rect = new Rect(0, 0, 1, 1);
            GameObject.AddComponent<GUILayer>();
            eventsBehaviour = GameObject.AddComponent<CameraEventsBehaviour>();
        }

        public event Action PreCull
        {
            // Handlers live on the events component, so they stay tied to the GameObject rather
            // than to this wrapper.
            add { eventsBehaviour.PreCull += value; }

            remove { eventsBehaviour.PreCull -= value; }
        }

        public float Depth
        {
            get { return camera.depth; }

            set { camera.depth = value; }
        }

        public float FarClipPlane
        {
            get { return camera.farClipPlane; }

            set { camera.farClipPlane = value; }
        }

        public float FieldOfView
        {
            get { return camera.fieldOfView; }

            set { camera.fieldOfView = value; }
        }

        public float NearClipPlane
        {
            get { return camera.nearClipPlane; }

            set { camera.nearClipPlane = value; }
        }

        public Size Size
        {
            get
            {
                // The normalized rect is scaled by the screen size. For example, a rect width of
                // 0.5 on a 1024-wide screen gives 512.
                return new Size(
                    YScreen.width * camera.rect.width,
                    YScreen.height * camera.rect.height);
            }
        }

        public Rect ViewPort
        {
            get
            {
                var size = Size;
                // Unity's rect has its origin at the bottom left, while this flips it to a
                // top-left origin. For example, with yMin 0.25, height 0.5 and a screen 800 high,
                // y = (1 - 0.75) * 800 = 200.
                return new Rect(
                    YScreen.width * camera.rect.xMin,
                    (1 - (camera.rect.yMin + camera.rect.height)) * YScreen.height,
                    size.Width,
                    size.Height);
            }
        }

        public int ZDepth
        {
            // Truncates the far clip plane, giving 101 for a camera built by the named
            // constructor.
            get { return (int) camera.farClipPlane; }
        }

        public void FadeTo(float delay, float time, float alpha)
        {
            // A new fader replaces the stored reference, so RemoveFade acts on the most recent
            // fade.
            fader = new CameraFader(this);
            fader.FadeTo(delay, time, alpha);
        }


        public float GetScreenHeight()
        {
            return Screen.height;
        }

        public float GetScreenWidth()
        {
            return Screen.width;
        }

        public void RemoveFade()
        {
            // Calling this with no fade in place does nothing, and clearing the field makes
            // repeated calls harmless.
            if (fader == null) return;
            fader.RemoveFade();
            fader = null;
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return camera.ScreenPointToRay(position);
        }

        public Vector3 ScreenToWorldPoint(Vector3 vector)
        {
            return camera.ScreenToWorldPoint(vector);
        }

        public Vector3 WorldToScreenPoint(Vector3 vector)
        {
            return camera.WorldToScreenPoint(vector);
        }
    }
}
