/*
 * Base for match controllers that receive the frame hooks of Context.Eventing: the constructor
 * subscribes the four virtual handlers and Dispose unsubscribes them once, then calls OnDispose.
 * Subclasses override only the hooks they need.
 */
using System;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
    public abstract class Controller : IDisposable
    {
        private bool disposed;

        protected Controller()
        {
            // Subscribed from the base constructor, so a hook can fire before a subclass
            // constructor has finished.
            Context.Eventing.FixedUpdate += OnFixedUpdate;
            Context.Eventing.PreFixedUpdate += OnPreFixedUpdate;
            Context.Eventing.PreUpdate += OnPreUpdate;
            Context.Eventing.Update += OnUpdate;
        }

        public void Dispose()
        {
            if (disposed)
                return;

            disposed = true;

            Context.Eventing.FixedUpdate -= OnFixedUpdate;
            Context.Eventing.PreFixedUpdate -= OnPreFixedUpdate;
            Context.Eventing.PreUpdate -= OnPreUpdate;
            Context.Eventing.Update -= OnUpdate;

            OnDispose();
        }

        protected virtual void OnDispose()
{
        }

        protected virtual void OnFixedUpdate()
        {
        }

        protected virtual void OnPreFixedUpdate()
{
        }

        protected virtual void OnPreUpdate()
{
        }

        protected virtual void OnUpdate()
{
        }
    }
}
