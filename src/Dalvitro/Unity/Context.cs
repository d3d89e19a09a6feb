/*
 * Static hooks grouped into nested classes: per-phase delegates that an outside loop fires through
 * the On* methods, a stack-based input gate, debug flags, and a publish/subscribe table keyed by
 * event type. Nothing here runs by itself; the host decides when and in what order the On* methods
 * are called, and Input's delayed calls run later through Wait.For. All state is static and shared
 * by every caller, with no locking.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Input = UnityEngine.Input;
using LayerMask = Dalvitro.Unity.LayerMask;

namespace Dalvitro.Unity
{
  public static class Context
  {
    public static class Networking
    {
      /// <summary>
      /// Each backing delegate starts as a no-op lambda that outside code cannot remove, because
      /// the accessors only combine or remove the value passed in, so OnDispatch and OnPoll invoke
      /// without a null check.
      /// </summary>
      private static Action dispatch = () => { };

      private static Action poll = () => { };

      public static void OnDispatch()
      {
        dispatch();
      }

      public static void OnPoll()
      {
        poll();
      }

      public static event Action Dispatch
      {
        add { dispatch += value; }
        remove { dispatch -= value; }
      }

      public static event Action Poll
      {
        add { poll += value; }
        remove { poll -= value; }
      }
    }

    public static class Debug
    {
      static Debug()
      {
        IsClonedInstance = false;
      }

      public static bool IsClonedInstance { get; private set; }
      public static bool MultiPlayerUsesCpu { get; set; }

      public static bool ShowDiagnostics
      {
        // Always false; nothing can switch it on.
        get { return false; }
      }
    }

    public static class Input
    {
      /// <summary>
      /// Holds every pushed mask; the top one is copied into the LayerMask property so checks need
      /// not peek the stack.
      /// </summary>
      private static readonly Stack layerMaskStack;
      /// <summary>
      /// No initializer, so input starts disabled until Enable is called.
      /// </summary>
      private static bool enabled;

      static Input()
      {
        layerMaskStack = new Stack();
        // Seeding with AllLayers gives PopLayerMask a base entry and lets every layer through
        // until something narrows it.
        PushLayerMask(LayerMask.AllLayers);
      }

      private static LayerMask LayerMask { get; set; }

      public static void Disable()
      {
        Disable(0);
      }

      public static void Disable(float delay)
      {
        // Only an exact zero applies at once; any other delay goes to Wait.For, and Enabled keeps
        // its old value until the Then callback runs.
        if (delay == 0)
        {
          Enabled = false;
          return;
        }

        Wait.For(delay).Then(() => { Enabled = false; });
      }

      public static void Enable()
      {
        Enable(0);
      }

      public static void Enable(float delay)
      {
        if (delay == 0)
        {
          Enabled = true;
          return;
        }

        Wait.For(delay).Then(() => { Enabled = true; });
      }

      public static bool Enabled
      {
        get { return enabled; }
        private set { enabled = value; }
      }

      public static bool IsAllowedFor(LayerMask layerMask)
      {
        if (!Enabled) return false;
        // Fails whenever ANDing with the current mask changes the argument, so a request is
        // allowed only if the current mask keeps all of it.
        if ((LayerMask & layerMask) != layerMask) return false;
        return true;
      }

      public static void PopLayerMask(float delay = 0f)
      {
        // Pops, then re-reads the new top; popping the last entry empties the stack and Stack.Peek
        // throws InvalidOperationException. A delayed pop removes whatever is on top when it runs.
        Action action = () =>
        {
          layerMaskStack.Pop();
          LayerMask = (LayerMask) layerMaskStack.Peek();
        };

        if (delay == 0)
        {
          action();
          return;
        }

        Wait.For(delay).Then(action);
      }

      public static void PushLayerMask(LayerMask newMask)
      {
        layerMaskStack.Push(newMask);
        LayerMask = newMask;
      }

      public static void PushLayerMask(params Layer[] layers)
      {
        PushLayerMask(new LayerMask(layers));
      }

      public static void SetLayerMask(LayerMask mask)
      {
        // Discards earlier pushes, so the given mask becomes the lone base entry.
        layerMaskStack.Clear();
        PushLayerMask(mask);
      }
    }

    public static class Eventing
    {
      private static List<Action> oneTimeUpdates = new List<Action>();
      private static Action applicationPaused = () => { };
      private static Action applicationResumed = () => { };
      private static Action fixedUpdate = () => { };
      private static Action lateUpdate = () => { };
      private static Action postUpdate = () => { };
      private static Action preFixedUpdate = () => { };
      private static Action preUpdate = () => { };
      private static Action update = () => { };
      private static Action update_CrossScene = () => { };
      /// <summary>
      /// Created by the first SubscribeToEvent; until then broadcast and unsubscribe return early
      /// on null.
      /// </summary>
      private static Dictionary<Type, ArrayList> subscribers;

      public static event Action ApplicationPaused
      {
        add { applicationPaused += value; }
        remove { applicationPaused -= value; }
      }

      public static event Action ApplicationResumed
      {
        add { applicationResumed += value; }
        remove { applicationResumed -= value; }
      }

      public static event Action FixedUpdate
      {
        add { fixedUpdate += value; }
        remove { fixedUpdate -= value; }
      }

      public static event Action LateUpdate
      {
        add { lateUpdate += value; }
        remove { lateUpdate -= value; }
      }

      public static event Action PostUpdate
      {
        add { postUpdate += value; }
        remove { postUpdate -= value; }
      }

      public static event Action PreFixedUpdate
      {
        add { preFixedUpdate += value; }
        remove { preFixedUpdate -= value; }
      }

      public static event Action PreUpdate
      {
        add { preUpdate += value; }
        remove { preUpdate -= value; }
      }

      public static event Action Update
      {
        add
        {
          // A true result from AlreadyHasSubscriber skips the add, so a handler is combined into
          // update once; removal has no such check.
          if (update.AlreadyHasSubscriber(value, "Trying to subscribe to Update twice."))
            return;
          update += value;
        }
        remove { update -= value; }
      }

      public static event Action Update_CrossScene
      {
        add
        {
          if (update_CrossScene.AlreadyHasSubscriber(value, "Trying to subscribe to Update_CrossScene twice."))
            return;
          update_CrossScene += value;
        }
        remove { update_CrossScene -= value; }
      }

      /// <summary>
      /// Only the listed delegates are reset; update_CrossScene, queued one-time updates and
      /// broadcast subscribers stay.
      /// </summary>
      public static void ClearAllSubscriptions()
      {
        applicationPaused = () => { };
        applicationResumed = () => { };
        fixedUpdate = () => { };
        lateUpdate = () => { };
        postUpdate = () => { };
        preFixedUpdate = () => { };
        preUpdate = () => { };
        update = () => { };
      }

      public static void OnApplicationPaused()
      {
        applicationPaused();
      }

      public static void OnApplicationResumed()
      {
        applicationResumed();
      }

      public static void BroadcastEvent<T>(T e) where T : class, IBroadcastEvent
      {
        if (e == null)
        {
          return;
        }

        if (subscribers == null)
        {
          return;
        }

        // Looks up by the static T, matching how subscriptions are keyed.
        var eventType = typeof (T);

        if (!subscribers.ContainsKey(eventType))
        {
          return;
        }

        var handlerDelegates = subscribers[eventType];

        // Runs newest subscriber first; going backwards means a handler that unsubscribes itself
        // mid-call does not shift those still to run. The cast holds because SubscribeToEvent
        // stores only Action<T> under typeof(T).
        for (var i = handlerDelegates.Count - 1; i >= 0; i--)
        {
          ((Action<T>) handlerDelegates[i]).Invoke(e);
        }
      }

      public static void OnFixedUpdate()
      {
        fixedUpdate();
      }

      public static void OnLateUpdate()
      {
        lateUpdate();
      }

      public static void OnPostUpdate()
      {
        postUpdate();
      }

      public static void OnPreFixedUpdate()
      {
        preFixedUpdate();
      }

      public static void OnPreUpdate()
      {
        preUpdate();
      }

      public static void OnUpdate()
      {
        // Swaps in an empty list before running anything, so OneTimeUpdate calls made by these
        // callbacks wait for the next OnUpdate instead of changing the list being enumerated.
        // One-time work runs first, then update, then update_CrossScene.
        var runningUpdates = oneTimeUpdates;
        oneTimeUpdates = new List<Action>(runningUpdates.Capacity);
        foreach (var oneTimeUpdate in runningUpdates)
        {
          oneTimeUpdate();
        }
        runningUpdates.Clear();

        update();
        update_CrossScene();
      }

      public static void OneTimeUpdate(Action onUpdate)
      {
        oneTimeUpdates.Add(onUpdate);
      }

      public static void SubscribeToEvent<T>(Action<T> subscriber, IDisposer actionsToken = null) where T : IBroadcastEvent
      {
        if (subscribers == null)
        {
          subscribers = new Dictionary<Type, ArrayList>();
        }

        ArrayList handlerDelegates;
        var eventType = typeof (T);

        if (subscribers.ContainsKey(eventType))
        {
          handlerDelegates = subscribers[eventType];
        }
        else
        {
          handlerDelegates = new ArrayList();
          subscribers.Add(eventType, handlerDelegates);
        }

        // No duplicate check: the same delegate added twice runs twice per broadcast, and each
        // unsubscribe removes one copy.
        handlerDelegates.Add(subscriber);

        if (actionsToken != null)
        {
          // The token gets a closure that unsubscribes this same delegate.
          actionsToken.Add(() => { UnsubscribeFromEvent(subscriber); });
        }
      }

      public static void UnsubscribeFromEvent<T>(Action<T> subscriber) where T : IBroadcastEvent
      {
        if (subscribers == null)
        {
          return;
        }

        var eventType = typeof (T);
        if (!subscribers.ContainsKey(eventType))
        {
          return;
        }

        var handlerDelegates = subscribers[eventType];
        handlerDelegates.Remove(subscriber);

        // Dropping an emptied list lets BroadcastEvent stop at its key check; a later subscribe
        // builds a new one.
        if (handlerDelegates.Count == 0)
        {
          subscribers.Remove(eventType);
        }
      }
    }
  }
}
