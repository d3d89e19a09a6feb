/*
 * Renders the carousel scene through a dedicated camera into a render texture and shows that
 * texture on a framed GUI panel that slides vertically on and off screen. LoadResources creates
 * the texture first, because the content material and the camera both use it, then the materials,
 * the camera and the panel. The panel starts one screen height below the view. AnimateIn raises it
 * to 22 and Hide moves it to the screen height. Dispose releases the panel, both materials, the
 * texture and the camera.
 */
namespace Dalvitro.Unity.TTT.UI.BatSelector
{
    using System;
    using Behaviours.Input;
    using Dalvitro.Unity.Chains;
    using Dalvitro.Unity.Extensions;
    using Dalvitro.Unity.TTT.Extensions;
    using Ui.Orthographic;
    using LayerMask = Dalvitro.Unity.LayerMask;
    using Environment = Scenes.Match.Controllers.Environment;
    using Lanrimex.Unity.Core;
    using IInstance = Dalvitro.Unity.Widgets.IInstance;
    using Dalvitro.Unity.Widgets;
    using Resolution = Dalvitro.Unity.Widgets.Resolution;

    public class BatSelectorPanel : IDisposable
    {
        private UnityEngine.Material contentMaterial;
        private IInstance instance;
        private IMaterialis panelMaterial;
        private UnityEngine.RenderTexture renderTexture;
        private Camera camera;

        /// <summary>
        /// Resolution.SwitchAR picks the camera position by aspect ratio. The default and 4:3 cases
        /// share one position, as do 16:10 and wide screens.
        /// </summary>
        private static Camera CreateCamera(UnityEngine.RenderTexture renderTexture)
        {
            var camera = new Camera("BatSelectorCamera")
            {
                Position = Resolution.SwitchAR(new UnityEngine.Vector3(2.26f, 3.88f, -4.17f),
                    new UnityEngine.Vector3(2.26f, 3.88f, -4.17f),
                    new UnityEngine.Vector3(2.005f, 3.82f, -4.0f),
                    new UnityEngine.Vector3(2.13f, 3.88f, -4.22f),
                    _wides: new UnityEngine.Vector3(2.13f, 3.88f, -4.22f)),
                Rotation = new UnityEngine.Vector3(x: 18.58f, y: 360 - 42.08f, z: 0.92f).ToQuaternion(),
            };

            // Sends the camera's output into the render texture instead of the screen.
            camera.GameObject.GetComponent<UnityEngine.Camera>().targetTexture = renderTexture;
            camera.FieldOfView = Environment.MainMenuFieldOfView;
            
            // Restricting the culling mask to arena, table and bat selector layers keeps other
            // scene content out of the panel image.
            camera.GameObject.GetComponent<UnityEngine.Camera>().cullingMask = new LayerMask(new[]
                {Layers.Arena, Layers.Table, Layers.BatSelector}).Value;

            // The vignette is 5 in every aspect case except _43to3, which gets 4.62.
            camera.AddComponent<VignetteBehaviour>().Intensity = Resolution.SwitchAR(
                _default: 5.0f, 
                _4to3: 5.0f, 
                _43to3: 4.62f,
                _16to10: 5.0f,
                _wides: 5.0f);
             
            return camera;
        }

        /// <summary>
        /// The Content child is moved to Z -0.3 and shows the render texture. It gets a box
        /// collider so raycasts can hit it, and it is returned through the out parameter.
        /// </summary>
        private static IInstance CreatePanel(IInstance parent, IMaterialis panelMaterial, UnityEngine.Material contentMaterial, out IInstance content)
        {
            var instance = CompoundGraphic.Create("BatSelectorPanel", Assets.Models.Career.TournamentWindowEdging, panelMaterial, parent, new PPoint(32, 22));
            content = instance.FindChild("Content");
            content.LocalZ = -0.3f;
            content.GameObject.GetComponent<UnityEngine.Renderer>().material = contentMaterial;
            content.AddComponent<UnityEngine.BoxCollider>().center = new UnityEngine.Vector3(-0.5f, 0.0f, 0.5f);
            return instance;
        }

        public IInstance Content { get; private set; }

        public void AnimateIn(Action onComplete)
        {
            instance.MoveTo(time: 0.5f, easeType: iTween.EaseType.easeOutQuad, y: (float) (PY) 22f);
            // onComplete fires after a fixed 0.2 seconds, independent of the 0.5-second move, so
            // it runs before the panel has settled.
            Wait.For(0.2f).Then(onComplete);
        }

        public void Dispose()
        {
            instance.DisposeIfNotNull();
            panelMaterial.DisposeIfNotNull();
            contentMaterial.Destroy();
            renderTexture.DestroyImmediate();
            camera.DisposeIfNotNull();
        }

        public void Hide(Action onComplete)
        {
            // Unlike AnimateIn, onComplete here is tied to the end of the tween.
            instance.MoveTo(time: 0.4f, easeType: iTween.EaseType.easeInQuad, y: YScreen.height, onComplete: onComplete);
        }

        public void LoadResources()
        {
            // The texture size comes from converting 874 by 524 through SX and SY; 24 is the depth
            // buffer bit count.
            renderTexture = new UnityEngine.RenderTexture((int) (float) (SX) 874f, (int) (float) (SY) 524f, 24, 
                UnityEngine.RenderTextureFormat.ARGB32).EnableAntiAliasing();

            panelMaterial = new Materialis(Assets.Shaders.AlphaSelfIllum, Assets.Textures.Atlases.TournamentWindowEdging).Retain();

            contentMaterial = new UnityEngine.Material(Assets.Shaders.SelfIllum)
            {
                mainTexture = renderTexture
            };
            
            camera = CreateCamera(renderTexture);
            IInstance content;
            // A null parent leaves the panel at the top level.
            instance = CreatePanel(null, panelMaterial, contentMaterial, out content);
            // The panel starts one screen height down, off screen, so AnimateIn slides it up into
            // view.
            instance.Y = -YScreen.height;

            instance.ForceOffScreenLoad(UnityInstances.Common.GuiCamera);
            Content = content;
        }
    }
}
