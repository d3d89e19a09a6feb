/*
 * MonoBehaviour base that tracks whether its Unity object is alive and caches the GameObject name.
 * Subclasses hook the Awake and OnDestroy messages through DoAwake and DoDestroy rather than
 * redefining them.
 */
using System.Reflection;
using UnityEngine;
using JetBrains.Annotations;

namespace Lanrimex.Unity.Core
{
    public class YBehaviour : MonoBehaviour
    {
        protected string name;

        public bool StillExists { get; private set; }

        public string Name
        {
            // Each read refreshes the cached name from the GameObject, and the setter writes both.
            get { return name = gameObject.name; }
            set { name = gameObject.name = value; }
        }

        [Obfuscation(Feature = "renaming")]
        [UsedImplicitly]
        public void Awake()
        {
            name = gameObject.name;
            StillExists = true;

            DoAwake();
        }

        [Obfuscation(Feature = "renaming")]
        [UsedImplicitly]
        public void OnDestroy()
        {
            StillExists = false;

            DoDestroy();
        }

        protected virtual void DoAwake()
        {
        }

        protected virtual void DoDestroy()
        {
        }
    }
}
