/*
 * A Unity trigger component that calls the callback given to Configure when a ball enters the
 * house's trigger volume; other objects are ignored.
 */
using System;
using System.Reflection;
using Dalvitro.Unity.Design;
using Dalvitro.Unity.TTT.Extensions;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse
{
    public class LittleHouseBallEnteredBehaviour : MonoBehaviour
    {
        private Action onBallEnter;

        /// <summary>
        /// Must be set before a ball enters, or invoking onBallEnter fails on a null delegate.
        /// </summary>
        public void Configure(Action onBallEnter)
        {
            this.onBallEnter = onBallEnter;
        }

        [Obfuscation(Feature = "renaming")]
        public void OnTriggerEnter(Collider collider)
        {
            if (!collider.gameObject.IsBall())
                return;
            onBallEnter();
        }
    }
}
