/*
 * Models one physical skittle. It adds a light rigidbody and a box collider, starts disabled, and
 * while enabled checks its tilt every frame through the shared Update event. Past 10 degrees of
 * tilt on x or z it swaps the box collider once for a convex mesh collider. Past 20 degrees it
 * marks itself Tipped, stops checking and raises its callback once. Pause freezes the pin as
 * kinematic and saves its linear velocity, Resume restores both, and the enabled flag stops Enable
 * and Disable from subscribing or unsubscribing twice.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Component = UnityEngine.Component;
using Object = UnityEngine.Object;
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Skittles
{
    public class Pin : IDisposable
    {
        readonly IInstance instance;
        /// <summary>
        /// Set once, when the box collider is replaced, and never cleared.
        /// </summary>
        bool collidersSwapped;
        bool enabled;
        Action onTipped;
        Vector3 velocity;

        public Pin(GameObject go, IMaterialis material, Action onTipped)
        {
            this.onTipped = onTipped;
            instance = new StandardInstance(go);
            instance.Layer = Layers.Skittles;
            // Uses the shared material, so every pin of a level follows a single colour change.
            instance.GameObject.GetComponent<Renderer>().sharedMaterial = material.Material;
            var rigidbody = instance.AddComponent<Rigidbody>();
            rigidbody.angularDrag = 0;
            rigidbody.mass = 0.05f;
            rigidbody.collisionDetectionMode = CollisionDetectionMode.Continuous;
            CreateBoxCollider();
            instance.Disable();
        }

        public Vector3 Position
        {
            get { return instance.Position; }
        }

        /// <summary>
        /// Set when the tilt passes 20 degrees and never reset afterwards.
        /// </summary>
        public bool Tipped { get; private set; }

        public void Disable()
        {
            if (!enabled)
                return;
            enabled = false;
            Context.Eventing.Update -= OnUpdate;
            instance.Disable();
        }

        public void Dispose()
        {
            Context.Eventing.Update -= OnUpdate;
            onTipped = null;
            instance.DisposeIfNotNull();
        }

        public void Enable()
        {
            if (enabled)
                return;
            enabled = true;
            Context.Eventing.Update += OnUpdate;
            instance.Enable();
            // Leaving kinematic mode lets gravity and the drop velocity set by Level act on the
            // pin.
            instance.Rigidbody.IsKinematic = false;
        }

        public void Pause()
        {
            if (!enabled)
                return;
            Context.Eventing.Update -= OnUpdate;
            // Saves only linear velocity; Resume writes it back after leaving kinematic mode.
            velocity = instance.Rigidbody.Velocity;
            instance.Rigidbody.IsKinematic = true;
        }

        public void Resume()
        {
            if (!enabled)
                return;
            Context.Eventing.Update += OnUpdate;
            instance.Rigidbody.IsKinematic = false;
            instance.Rigidbody.Velocity = velocity;
        }

        public void SetVelocity(Vector3 v)
        {
            // Ignored while the pin is disabled, so Enable must come first.
            if (!enabled)
                return;
            instance.Rigidbody.Velocity = v;
        }

        void CreateBoxCollider()
        {
            var boxCollider = instance.AddComponent<BoxCollider>();
            // The box stands on the pin origin with its centre at half its height, and it is 0.31
            // wide and deep.
            boxCollider.center = new Vector3(0, 0.6207125f, 0);
            boxCollider.size = new Vector3(0.31f, 1.241425f, 0.31f);
            boxCollider.sharedMaterial = Assets.PhysicsMaterials.Skittle;
        }

        void CreateMeshCollider()
        {
            var collider = instance.AddComponent<MeshCollider>();
            collider.convex = true;
            collider.sharedMaterial = Assets.PhysicsMaterials.Skittle;
        }

        void OnUpdate()
        {
            var angle = instance.Rotation.eulerAngles;
            // Folds each Euler angle to its distance from upright, so 350 becomes 10 and 15 stays
            // 15.
            var x = angle.x < 180 ? angle.x : 360 - angle.x;
            var z = angle.z < 180 ? angle.z : 360 - angle.z;
            const int swapLimit = 10;
            const int fallLimit = 20;
            if (!collidersSwapped)
                if (x > swapLimit || z > swapLimit)
                {
                    collidersSwapped = true;
                    Object.Destroy(instance.GameObject.GetComponent<Collider>());
                    CreateMeshCollider();
                    // The frame that swaps colliders skips the fall check, which runs again on the
                    // next frame.
                    return;
                }
            if (x > fallLimit || z > fallLimit)
            {
                Context.Eventing.Update -= OnUpdate;
                Tipped = true;
                // Clears the callback before invoking it, so a tip is reported only once even if
                // the callback reaches this pin again.
                var callback = onTipped;
                onTipped = null;
                callback.InvokeIfNotNull();
            }
        }
    }
}
