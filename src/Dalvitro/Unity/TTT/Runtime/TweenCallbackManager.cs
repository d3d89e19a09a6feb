/*
 * Turns plain Actions into tween callbacks that are invoked by method name with a single argument.
 * Each static registration method makes a new Guid and writes iTween_Callback and that Guid into
 * the caller's parameter hashtable. It then finds or adds one manager component on the target and
 * stores a wrapped action under the Guid. When iTween_Callback is later called with the Guid, the
 * manager looks up the action and runs it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Dalvitro.Unity.TTT.Runtime.Core;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    [MologenIgnore]
    public sealed class TweenCallbackManager : BaseBehaviour
    {
        private readonly Hashtable _callbackReferrences;

        public TweenCallbackManager()
        {
            _callbackReferrences = new Hashtable();
        }

        public static void AddOnCompleteCallback(Action action, GameObject target, Hashtable param)
        {
            if (action == null)
                return;

            var callbackId = Guid.NewGuid();

            // Hashtable.Add throws if the key is already present, so one parameter hashtable can
            // take only one completion callback from this method.
            param.Add("onComplete", "iTween_Callback");
            param.Add("onCompleteParams", callbackId);

            var callbackManager = target.GetComponent<TweenCallbackManager>();
            if (callbackManager == null)
                callbackManager = target.AddComponent<TweenCallbackManager>();
            // The wrapper removes its own entry before running the action, so each callback runs
            // at most once, and the entry is gone even if the action throws.
            callbackManager.AddCallback(callbackId, () =>
            {
                callbackManager.RemoveCallback(callbackId);
                action();
            });
        }

        public static void AddCallback(Action action, GameObject target, Hashtable param)
        {
            if (action == null)
                return;

            var callbackId = Guid.NewGuid();

            param.Add("onStart", "iTween_Callback");
            param.Add("onStartParams", callbackId);

            var callbackManager = target.GetComponent<TweenCallbackManager>();
            if (callbackManager == null)
                callbackManager = target.AddComponent<TweenCallbackManager>();
            callbackManager.AddCallback(callbackId, () =>
            {
                callbackManager.RemoveCallback(callbackId);

                action();
            });
        }

        private void AddCallback(Guid key, Action action)
        {
            _callbackReferrences.Add(key, action);
        }

        private void RemoveCallback(Guid key)
        {
            _callbackReferrences.Remove(key);
        }

        // ReSharper disable InconsistentNaming
        [UsedImplicitly]
        public void iTween_Callback(Guid key)
        {
            // An unknown key, such as one whose callback has already run and been removed, only
            // logs a warning.
            if (_callbackReferrences.ContainsKey(key))
            {
                var action = (Action)_callbackReferrences[key];
                action();

            }
            else
            {
                Log.WarningFormat("iTween callback {0} not found", key);
            }
        }
        // ReSharper restore InconsistentNaming
    }
}
