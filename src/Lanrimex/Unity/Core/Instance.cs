/*
 * A YBehaviour component that gives a GameObject enable and disable control and disposal through
 * IInstance. It is attached through static Create helpers, which reuse an existing component where
 * one is present. Disposing destroys the GameObject. Unity's OnDestroy then reaches DoDestroy,
 * which calls the OnDispose hook, so the hook also runs when the object is destroyed by other
 * means.
 */
using System;
using UnityEngine;
using Lanrimex.Core.Extensions;

namespace Lanrimex.Unity.Core
{
    public class Instance : YBehaviour, IInstance
        {
            private bool disposed;

            public bool Enabled
            {
                get { return gameObject.active; }
                set { gameObject.active = value; }
            }

            public static IInstance Create(GameObject go)
            {
                return Create<Instance>(go);
            }

            public static IInstance Create(string name = null)
            {
                // The name argument is forwarded as given, so the protected overload's "Instance"
                // default applies only to callers of Create<T> that omit it.
                return Create<Instance>(name);
            }

            protected static T Create<T>(GameObject gameObject, bool ignoreChildren = true) where T : YBehaviour, IInstance, new()
            {
                // Reuses a T already on the GameObject instead of adding a second one.
                T behaviour = gameObject.GetComponent<T>();
                if (behaviour == null) behaviour = gameObject.AddComponent<T>();

                if (!ignoreChildren)
                {
                    // The true flag includes inactive descendants. The root is in the list too but
                    // already has T, and only the root's component is returned.
                    gameObject.GetComponentsInChildren<Transform>(true).ForEach(t =>
                    {
                        if (t.gameObject.GetComponent<T>() == null)
                        {
                            t.gameObject.AddComponent<T>();
                        }
                    });
                }
                return behaviour;
            }

            protected static T Create<T>(string name = "Instance") where T : YBehaviour, IInstance, new()
            {
                return Create<T>(new GameObject(name));
            }

            public void Disable()
            {
                Enabled = false;
            }

            public void Dispose()
            {
                if (!StillExists)
                {
                    return;
                }
                if (disposed)
                {
                    return;
                }

                // The flag is set before Destroy because Unity destroys at the end of the frame,
                // so a second Dispose in the same frame would otherwise call Destroy again.
                disposed = true;
                Destroy(gameObject);
            }

            public void Enable()
            {
                Enabled = true;
            }

            protected override void DoDestroy()
            {
                base.DoDestroy();
                OnDispose();
            }

            protected virtual void OnDispose()
            {
            }

            private void EnsureGameObjectStillExists()
            {
                if (!StillExists)
                {
                    // Uses the name cached by YBehaviour, which stays readable after the
                    // GameObject is gone.
                    throw new GameObjectNoLongerExistsException(name);
                }
            }
        }

        public class GameObjectNoLongerExistsException : ApplicationException
        {
            public GameObjectNoLongerExistsException(string name = "Unknown")
                : base("GameObject [{0}] no longer exists.".Fill(name))
            {
            }
        }
}
