/*
 * Places one animated wall from scenario data. The model gets a box collider with the LittleWall
 * physics material, its own retained material and the scenario's animation, and Dispose releases
 * all three. Pause and ResumeVisual check a flag, so repeated calls do nothing.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse
{
    public class LittleWall : IDisposable
    {
        private readonly ILittleHouseAnimation animation;
        private readonly IInstance instance;
        private readonly IMaterialis material;
        private bool paused;

        public LittleWall(LittleHouseScenario.WallData scenario)
        {
            instance = Assets.Models.Career.LittleWall.Instantiate();
            instance.Layer = Layers.Colliders;
            // The scenario's 2D position maps x to X and y to Z; the height is fixed at 2.5.
            instance.Position = new Vector3(scenario.Position.x, 2.5f, scenario.Position.y);
            instance.LocalScale = new Vector3(1.6f, 1.6f, 1.6f);
            instance.SetLocalRotationY(scenario.Rotation);
            instance.AddComponent<BoxCollider>().material = Assets.PhysicsMaterials.LittleWall;
            material = new Materialis(Assets.Shaders.SelfIllum, Assets.Textures.CareerMode.LittleWall).Retain();
            instance.GameObject.GetComponent<Renderer>().material = material.Material;
            // The animation object comes from the scenario, but the wall disposes it.
            animation = scenario.Animation;
            animation.Animate(instance);
        }

        public void Dispose()
        {
            animation.DisposeIfNotNull();
            material.ReleaseIfNotNull();
            instance.DisposeIfNotNull();
        }

        public void Pause()
        {
            if (paused)
            {
                return;
            }
            paused = true;
            animation.Pause();
        }

        public void ResumeVisual()
        {
            if (!paused)
            {
                return;
            }
            paused = false;
            animation.Resume();
        }
    }
}
