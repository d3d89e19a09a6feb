/*
 * A Unity component that calls the callback supplied through Configure when a ball enters its
 * trigger collider. Contacts from game objects that are not balls are ignored.
 */
using System;
using System.Reflection;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Extensions;
using UnityEngine;
using Dalvitro.Unity.Design;


namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable.Targets
{
    [UsedImplicitly]
    public class TargetCollisionDetector : MonoBehaviour
    {
        private Action onCollide;


        public void Configure(Action onCollide)
        {
            this.onCollide = onCollide;
        }


        [UsedImplicitly, Obfuscation(Feature = "renaming")]
        public void OnTriggerEnter(Collider collider)
        {
            if (!collider.gameObject.IsBall()) return;

            onCollide.InvokeIfNotNull();
        }
    }
}
