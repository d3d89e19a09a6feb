/*
 * Writes a stored bounciness back to its collider's shared physics material on destroy; if
 * Configure was never called, 0 is written.
 */
using System.Reflection;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Behaviours
{
    public class BounceResetBehaviour : MonoBehaviour
    {
        private float defaultBounciness;

        [Obfuscation(Feature = "renaming")]
        public void OnDestroy()
        {
            // sharedMaterial is shared, so every collider using that material gets the reset
            // value, not only this one.
            gameObject.GetComponent<Collider>().sharedMaterial.bounciness = defaultBounciness;
        }

        public void Configure(float defaultBounciness)
        {
            this.defaultBounciness = defaultBounciness;
        }
    }
}
