/*
 * Builds a small animated figure as a model under an empty parent. It has a kinematic rigidbody
 * and a convex mesh collider, and LittleDudeCollisionDetector passes ball collisions on to
 * OnHitByBall. Every ball contact flashes the figure and plays a sound. Only contacts whose impact
 * force has a z component of at least 5 are reported through the hitByBall callback. The
 * scenario's animation object is driven, paused, resumed and disposed from here. Topple tips the
 * figure over and turns its collider off for 2.5 s.
 */
using System;
using Dalvitro.Unity.Design;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse
{
    public class LittleDude : IDisposable
    {
        private readonly ILittleHouseAnimation animation;
        private readonly EmptyInstance container;
        private readonly Flasher flasher;
        private readonly Action<LittleDude> hitByBall;
        private readonly IMaterialis material;
        private MeshCollider collider;
        private bool paused;

        public LittleDude(LittleHouseScenario.DudeData dd, Action<LittleDude> hitByBall, bool hide = false)
        {
            this.hitByBall = hitByBall;
            // Retained here and released in Dispose; the same material is tinted by Flasher.
            material = new Materialis(Assets.Shaders.SelfIllumColourCombine, Assets.Textures.CareerMode.LittleDude).Retain();
            material.Material.renderQueue = RenderQueue.LittleHouse;
            container = new EmptyInstance("LittleDude");
            Instance = Assets.Models.Career.LittleDude.Instantiate(parent: container);
            Instance.AddMaterial(material);
            Instance.AddComponent<Rigidbody>();
            Instance.Layer = Layers.Skittles;
#pragma warning disable CC0022
            // Kinematic, so the ball cannot push the figure around; it only moves through the
            // animation and the Topple rotations.
            Instance.Rigidbody.IsKinematic = true;
#pragma warning restore CC0022
            Instance.Rigidbody.UseGravity = false;
            collider = Instance.AddComponent<MeshCollider>();
            collider.convex = true;
            Instance.AddComponent<LittleDudeCollisionDetector>().Configure(OnHitByBall);
            // The scenario's 2D position maps x to world x and y to world z, with a fixed height
            // of 2.498.
            container.Position = new Vector3(dd.Position.x, 2.498f, dd.Position.y);
            container.SetLocalRotationY(dd.Rotation);
            animation = dd.Animation;
            animation.Animate(Instance);
            flasher = new Flasher(material);
            // A hidden figure stays disabled until Enable is called.
            if (hide)
                Instance.Disable();
        }

        public IInstance Instance { get; private set; }

        public void Dispose()
        {
            flasher.DisposeIfNotNull();
            animation.DisposeIfNotNull();
            material.ReleaseIfNotNull();
            Instance.DisposeIfNotNull();
            container.DisposeIfNotNull();
            // Nulling the collider lets the delayed re-enable in Topple see that the figure is
            // gone and skip it.
            collider = null;
        }

        public void Enable()
        {
            Instance.Enable();
        }

        public void Flash()
        {
            flasher.Flash();
        }

        public void Pause()
        {
            if (paused)
                return;
            paused = true;
            animation.Pause();
            // Destroys the flasher's temporary tween holders so no tint tween keeps running while
            // paused.
            flasher.DisposeIfNotNull();
        }

        public void ResumeVisual()
        {
            if (!paused)
                return;
            paused = false;
            animation.Resume();
        }

        /// <summary>
        /// Unlike Pause, this leaves the paused flag unset, so ResumeVisual will not restart it;
        /// the end of Topple's second rotation does.
        /// </summary>
        public void StopAnimation()
        {
            animation.Pause();
        }

        public void Topple()
        {
            // Lifts the figure slightly before it is tipped.
            Instance.Y = 2.58f;
            // First a 0.2 s tip to 90; then, starting 2.5 s later, a 3.5 s ease back to 0 that
            // resumes the animation when it finishes.
            Instance.RotateTo(0.0f, iTween.EaseType.easeInQuad, null, iTween.LoopType.none, 0.2f, null, 90.0f);
            Instance.RotateTo(2.5f, iTween.EaseType.easeInOutQuad, null, iTween.LoopType.none, 3.5f, null, 0.0f, null, null, () => animation.Resume());
            // With the collider off, a ball cannot hit the fallen figure again; it is turned back
            // on at 2.5 s, when the rise begins.
            collider.enabled = false;
            Chains.Wait.For(2.5f).Then(() =>
                                       {
                                           if (collider != null)
                                               collider.enabled = true;
                                       });
        }

        private void OnHitByBall(IBall ball, Vector3 impactForceSum)
        {
            Flash();
            Sfx.Effects.HitLittleDude().Play();
            // Weak or backward hits still flash and play the sound but do not count. For example,
            // z = 3 stops at the second check and z = -2 at the first, while z = 7 reaches
            // hitByBall.
            if (impactForceSum.z < 0.0f)
                return;
            if (impactForceSum.z < 5.0f)
                return;
            hitByBall(this);
        }

        /// <summary>
        /// Tints the material by animating its green and blue channels with red held at 1. The
        /// first tween fades them from 1 to 0, toward red. The second brings them back to 1, which
        /// is white.
        /// </summary>
        private class Flasher : IDisposable
        {
            private readonly Material material;
            private EmptyInstance temp1;
            private EmptyInstance temp2;
            /// <summary>
            /// Set until the second tween completes, so a Flash call made during a flash is
            /// ignored.
            /// </summary>
            private bool flashing;

            public Flasher(IMaterialis material)
            {
                this.material = material.Material;
            }

            public void Dispose()
            {
                temp1.DisposeIfNotNull();
                temp2.DisposeIfNotNull();
            }

            public void Flash()
            {
                if (flashing)
                    return;
                flashing = true;
                temp1 = new EmptyInstance("Temp1");
                temp2 = new EmptyInstance("Temp2");
                temp1.ValueTo(1.0f, 0.0f, (i, v) => material.color = new Color(1.0f, v, v), () => temp1.Destroy(), time: 0.08f, easeType: iTween.EaseType.linear);
                temp2.ValueTo(0.0f, 1.0f, (i, v) => material.color = new Color(1.0f, v, v), () =>
                                                                                             {
                                                                                                 temp2.Destroy();
                                                                                                 flashing = false;
                                                                                             }, 0.1f, 0.08f, easeType: iTween.EaseType.linear);
            }
        }
    }
}
