/*
 * Reports balls that enter this trigger collider by wrapping the ball object and calling the
 * configured callback; other colliders are ignored.
 */
using System;
using UnityEngine;
using Dalvitro.Unity.TTT.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.AccuracyZones
{
    public class ZoneTriggerDetector : MonoBehaviour
    {
        Action<IBall> onTrigger;

        public ZoneTriggerDetector Configure(Action<IBall> onTrigger)
        {
            // Must run before any trigger, since onTrigger is called without a check.
            this.onTrigger = onTrigger;

            return this;
        }

        [System.Reflection.Obfuscation(Feature = "renaming")]
        public void OnTriggerEnter(Collider collider)
        {
            if (!collider.gameObject.IsBall()) return;

            var ball = new Ball(collider.gameObject);
            onTrigger(ball);
        }
    }
}
