/*
 * Holds the callbacks for one tween on a scene node and forwards iTween start, update and
 * completion calls to them. Configure has to be called first. Completion clears the target and the
 * callbacks, then removes the component unless DoNotDestroy is set.
 */
using System;
using UnityEngine;
using JetBrains.Annotations;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Component that relays iTween start, update and completion callbacks to the actions set in
    /// Configure.
    /// </summary>
    [UsedImplicitly( ImplicitUseTargetFlags.WithMembers )]
    public sealed class TweenValueCallbackBehaviour : ForwardingBehaviour
    {
        private ISceneNode target;

        private Action onComplete;
        private Action onStart;
        private Action< ISceneNode, float > onUpdate;

        public TweenValueCallbackBehaviour()
        {
        }

        private bool keepAlive;
        public bool DoNotDestroy { get { return keepAlive; } set { keepAlive = value; } }

        public void Configure( ISceneNode target, Action< ISceneNode, float > onUpdate, Action onComplete = null, Action onStart = null )
        {
            this.target = target;
            this.onUpdate = onUpdate;
            // Missing start or completion handlers become no-op lambdas, so both stay non-null
            // until completion clears them.
            this.onComplete = onComplete ?? ( () => { } );
            this.onStart = onStart ?? ( () => { } );
        }

        public void iTween_OnComplete()
        {
            target = null;
            onUpdate = null;
            if ( onComplete != null )
            {
                // The handler is copied and cleared before it is called, so a repeated completion
                // call, even one made from inside the handler, runs it only once.
                var callback = onComplete;
                onComplete = null;
                callback();
            }

            // DoNotDestroy spares the component from destruction for one completion only, then resets
            // itself.
            if ( DoNotDestroy )
            {
                DoNotDestroy = false;
                return;
            }
            Destroy( this );
        }

        public void iTween_OnUpdate( float value )
        {
            // After completion onUpdate is null, so late updates are ignored.
            if ( onUpdate == null )
                return;
            onUpdate( target, value );
        }

        public void iTween_OnStart()
        {
            if ( onStart == null )
                return;
            onStart();
        }
    }
}
