/*
 * Moves the object in world space each update by speed times frame time; XSpeed 2 with a
 * 0.5-second frame moves it 1 unit. When Unity reports it invisible, it destroys either the whole
 * object or just this component.
 */
using System.Reflection;
using UnityEngine;

namespace Dalvitro.Unity.Behaviours
{
    public class MoveOffScreen : DalvitroBehaviour
    {
        public bool DestroyWhenOffScreen { get; set; }
        public bool DisableWhenOffScreen { get; set; }
        public float XSpeed { get; set; }
        public float YSpeed { get; set; }
        public float ZSpeed { get; set; }

        protected override void OnUpdate()
        {
            float xAmount = XSpeed*Time.deltaTime;
            float yAmount = YSpeed*Time.deltaTime;
            float zAmount = ZSpeed*Time.deltaTime;

            gameObject.transform.Translate(xAmount, yAmount, zAmount, Space.World);
        }

        [Obfuscation(Feature = "renaming")]
        public void OnBecameInvisible()
        {
            if (DestroyWhenOffScreen)
                Destroy(gameObject);
            else
            {
                // Destroy takes effect at the end of the frame, so the optional disable stops this
                // component's hooks for the rest of the frame.
                Destroy(gameObject.GetComponent<MoveOffScreen>());

                if (DisableWhenOffScreen)
                    enabled = false;
            }
        }
    }
}
