/*
 * Builds the house model under a positioning empty object. It assigns the body material to the
 * MODEL child and the glass material to the glass and shadow children, then applies the scenario's
 * position, rotation and scale. The COLLIDER child becomes a solid invisible mesh collider. The
 * TRIGGER child becomes a convex trigger that calls onBallEntered. Both materials are retained for
 * the life of the house and released on Dispose. Flash pulses the shader's _Multiplier up and
 * back.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse
{
    public class LittleHouse : IDisposable
    {
        private readonly ILittleHouseAnimation animation;
        private readonly IMaterialis glassMaterial;
        private readonly IInstance instance;
        private readonly IMaterialis material;
        private readonly IInstance positioner;
        private bool paused;

        /// <summary>
        /// The COLLIDER child only serves as a collision shape, so its renderer is removed and it
        /// goes on the Colliders layer.
        /// </summary>
        private static void CreateCollider(IInstance model)
        {
            var collider = model.FindChild("COLLIDER");
            collider.AddComponent<MeshCollider>();
            collider.RemoveComponent<MeshRenderer>();
            collider.Layer = Layers.Colliders;
        }

        /// <summary>
        /// Unity mesh colliders used as triggers need to be convex. The renderer is removed so the
        /// trigger volume stays invisible.
        /// </summary>
        private static void CreateTrigger(Action onBallEntered, IInstance model)
        {
            var collider = model.FindChild("TRIGGER");
            var meshCollider = collider.AddComponent<MeshCollider>();
            meshCollider.convex = true;
            meshCollider.isTrigger = true;
            collider.AddComponent<LittleHouseBallEnteredBehaviour>().Configure(onBallEntered);
            collider.RemoveComponent<MeshRenderer>();
            collider.Layer = Layers.Colliders;
        }

        public LittleHouse(IMaterialis material, IMaterialis glassMaterial, LittleHouseScenario.HouseData scenario, Action onBallEntered)
        {
            positioner = new EmptyInstance("LittleHouse");
            // The positioner fixes the height at 2.51 with a z offset of 0.5; the scenario
            // position below is applied locally inside it.
            positioner.Position = new Vector3(0.0f, 2.51f, 0.5f);
            this.material = material.Retain();
            this.glassMaterial = glassMaterial.Retain();
            this.material.Material.renderQueue = RenderQueue.LittleHouse;
            this.glassMaterial.Material.renderQueue = RenderQueue.LittleHouse;
            instance = Assets.Models.Career.LittleHouse.Instantiate(parent: positioner);
            instance.AddMaterial(material, "MODEL");
            instance.AddMaterial(this.glassMaterial, "GLASS_BACK");
            instance.AddMaterial(this.glassMaterial, "GLASS_LEFT");
            instance.AddMaterial(this.glassMaterial, "GLASS_RIGHT");
            instance.AddMaterial(this.glassMaterial, "SHADOW");
            // The scenario's 2D position maps x to local x and y to local z.
            instance.LocalPosition = new Vector3(scenario.Position.x, 0.0f, scenario.Position.y);
            instance.SetLocalRotationY(scenario.Rotation);
            // Uniform scale from the scenario; LittleHouseInternationalScenarios shrinks this
            // value on each pass through its list.
            instance.LocalScale = Vector3.one * scenario.Scale;
            CreateCollider(instance);
            CreateTrigger(onBallEntered, instance);
            animation = scenario.Animation;
            animation.Animate(Instance);
        }

        public IInstance Instance => instance;

        public void Dispose()
        {
            animation.DisposeIfNotNull();
            glassMaterial.ReleaseIfNotNull();
            material.ReleaseIfNotNull();
            positioner.DisposeIfNotNull();
        }

        /// <summary>
        /// Each call creates two new tween holders, which destroy themselves when finished. The
        /// first raises _Multiplier from 1.0 to 1.4 over 0.15 s, and the second takes it back to
        /// 1.0.
        /// </summary>
        public void Flash()
        {
            var temp1 = new EmptyInstance("Temp1");
            var temp2 = new EmptyInstance("Temp2");
            temp1.ValueTo(1.0f, 1.4f, (i, v) => material.Material.SetFloat("_Multiplier", v), () => temp1.Destroy(), time: 0.15f, easeType: iTween.EaseType.linear);
            temp2.ValueTo(1.4f, 1.0f, (i, v) => material.Material.SetFloat("_Multiplier", v), () => temp2.Destroy(), 0.17f, 0.15f, easeType: iTween.EaseType.linear);
        }

        public void Pause()
        {
            if (paused)
                return;
            paused = true;
            animation.Pause();
        }

        public void ResumeVisual()
        {
            if (!paused)
                return;
            paused = false;
            animation.Resume();
        }
    }
}
