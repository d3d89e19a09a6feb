/*
 * Builds a 3D carousel of bats mounted around a rotating spindle, with a shadow mesh, and animates
 * it. The constructor only stores the parent and the locked flags. LoadResources must run before
 * any other member, because it creates the root, the spindle, the shadow and the bats that every
 * other method uses. Each bat sits under its own parent, turned about Y by its index, and reads
 * the spindle's current Y angle through a callback. Rotate turns the spindle, and every bat and
 * the shadow turn with it.
 */
namespace Dalvitro.Unity.TTT.UI.BatSelector
{
    using System;
    using System.Collections.Generic;
    using Scenes.MainMenu.Widgets.BatSelector;
    using static Assets.Textures;
    using Dalvitro.Unity.Extensions;
    using Layer = Dalvitro.Unity.Layer;
    using Models;
    using static Assets.Meshes;
    using Dalvitro.Unity.Widgets;
    using static Instances;

    public class BatCarouselView : IDisposable
    {
        /// <summary>
        /// The shadow and every bat are put on this layer; BatSelectorPanel's camera includes
        /// Layers.BatSelector in its culling mask, so they show in its render texture.
        /// </summary>
        private readonly static Layer layer = Layers.BatSelector;

        /// <summary>
        /// Read by bat index in CreateBats, so it needs at least BatData.Count entries.
        /// </summary>
        private readonly bool[] lockedBats;
        private readonly IInstance parent;

        private IList<Bat> bats;
        private IInstance shadow;

        /// <summary>
        /// Spaces bats 40 degrees apart about Y: index 0 gets 90, index 1 gets 50, index 2 gets 10
        /// and index 3 gets -30.
        /// </summary>
        private static IInstance CreateBatParent(int index, IInstance spindle)
        {
            return new EmptyInstance("BatParent" + index, spindle)
            {
                LocalScale = new UnityEngine.Vector3(1, 1, 1),
                Rotation = new UnityEngine.Vector3(
                    x: 0,
                    y: 90 - (40 * index),
                    z: 0).ToQuaternion(),
            };
        }

        private static IList<Bat> CreateBats(IInstance spindle, bool[] lockedBats)
        {
            var bats = new List<Bat>(BatData.Count);
            for (var i = 0; i < BatData.Count; i++)
            {
                var batParent = CreateBatParent(i, spindle);

                // The lambda reads the spindle's rotation at call time rather than capturing a
                // value, so each bat sees the live angle while Rotate is tweening.
                var bat = new Bat(
                    i, lockedBats[i], batParent, 
                    () => spindle.LocalRotation.eulerAngles.y, 
                    layer);

                bats.Add(bat);
            }

            return bats;
        }

        private static IInstance CreateShadow(IInstance parent)
        {
            var shadow = new EmptyInstance("Shadow", parent);
            var shadowRenderer = shadow.AddComponent<UnityEngine.MeshRenderer>();
            var shadowMeshFilter = shadow.AddComponent<UnityEngine.MeshFilter>();

            shadowRenderer.material = new UnityEngine.Material(Assets.Shaders.AlphaSelfIllumAlphaCombine)
            {
                mainTexture = BatSelector.Shadow
            };

            shadowMeshFilter.mesh = BatCarousel.Shadow;
            shadow.Layer = layer;
            // The shadow starts fully transparent; DisplayShadow fades it in and AnimateOut fades
            // it out.
            shadow.SetAlpha(0, visitChildren: false);
            shadow.ForceOffScreenLoad(Common.Camera);
            shadow.SetRotationY(20);

            return shadow;
        }

        public BatCarouselView(IInstance parent, bool[] lockedBats)
        {
            this.parent = parent;
            this.lockedBats = lockedBats;
        }
        
        public IInstance Instance { get; private set; }
        public IInstance Spindle { get; private set; }
        
        /// <summary>
        /// If there are no bats, onComplete is never called.
        /// </summary>
        public void AnimateIn(Action onComplete)
        {
            for (var i = 0; i < bats.Count; i++)
            {
                var action = i == bats.Count - 1 ? onComplete : () => { }; // Callback registered only for last bat
                bats[i].AnimateIn(action);
            }
        }

        /// <summary>
        /// Starts with the bat after the selected one and wraps around, so the selected bat goes
        /// last and receives onComplete. With 5 bats and selectedIndex 2, the order is 3, 4, 0, 1,
        /// 2, with i running 0 to 4. A selectedIndex below -1 would index out of range.
        /// </summary>
        public void AnimateOut(int selectedIndex, Action onComplete)
        {
            var batToAnimate = selectedIndex + 1;
            for (var i = 0; i < bats.Count; i++)
            {
                if (batToAnimate > bats.Count - 1)
                {
                    batToAnimate = 0;
                }

                var action = i == bats.Count - 1 ? onComplete : () => { }; // Callback registered only for last bat
                bats[batToAnimate++].AnimateOut(i, action);
            }
            
            shadow.FadeTo(0f, time: 0.5f);
        }
        
        public void DisplayShadow()
        {
            shadow.FadeTo(1, time: 0.5f);
        }

        /// <summary>
        /// The shadow and root are disposed before the bats, which are children of the spindle
        /// under that root.
        /// </summary>
        public void Dispose()
        {
            shadow.DisposeIfNotNull();
            Instance.DisposeIfNotNull();
            bats.ForEach(b => b.DisposeIfNotNull());
        }

        public void LoadResources()
        {
            Instance = new EmptyInstance("BatCarousel", parent);
            Instance.Position = new UnityEngine.Vector3(0.2f, 3.2f, -2.5f);
            Instance.SetRotationY(313.5f);

            Spindle = new EmptyInstance("Spindle", Instance);

            // The shadow is parented to the spindle rather than the root, so it rotates with the
            // bats.
            shadow = CreateShadow(Spindle);
            bats = CreateBats(Spindle, lockedBats);
        }

        public void Rotate(float from, float to, Action onComplete)
        {
            // Snapping to from first makes the two-second tween always start at that angle,
            // whatever the spindle's current rotation.
            Spindle.SetLocalRotationY(from);
            Spindle.RotateTo(time: 2f, easeType: iTween.EaseType.easeOutQuad, isLocal: true, y: to, onComplete: onComplete);
        }
    }
}
