/*
 * A Unity component that watches for physics collisions on the figure. It ignores anything that is
 * not a ball. For a ball, it wraps the object in Ball and passes it, with the collision's
 * impactForceSum, to the callback given to Configure.
 */
using System;
using System.Reflection;
using Dalvitro.Unity.Design;
using Dalvitro.Unity.TTT.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse
{
    public class LittleDudeCollisionDetector : MonoBehaviour
    {
        private Action<IBall, Vector3> onCollision;

        /// <summary>
        /// Configure must be called before any ball collides, or invoking onCollision fails on a
        /// null delegate.
        /// </summary>
        public void Configure(Action<IBall, Vector3> onCollision)
        {
            this.onCollision = onCollision;
        }

        [UsedImplicitly, Obfuscation(Feature = "renaming")]
        public void OnCollisionEnter(Collision collision)
        {
            if (!collision.gameObject.IsBall())
                return;
            var ball = new Ball(collision.gameObject);
            onCollision(ball, collision.impactForceSum);
        }
    }
}
