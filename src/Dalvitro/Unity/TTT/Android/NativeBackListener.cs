/*
 * Keeps a stack of back-button handlers and subscribes OnUpdate to the per-frame Update event only
 * while the stack is non-empty. Push subscribes when the stack goes from empty to one handler, and
 * Pop, EnsureNot and Reset unsubscribe when it empties. In each frame with input enabled, an
 * Escape key press invokes only the topmost handler.
 */
using System;
using System.Collections.Generic;
using Dalvitro.Unity.TTT.Interfaces;
using UnityEngine;
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT.Android
{
    public class NativeBackListener : INativeBackListener
    {
        private readonly Stack<Action> stack;

        public NativeBackListener()
        {
            // Five is only the starting capacity; the stack grows past it.
            stack = new Stack<Action>(5);
        }

        public void Dispose()
        {
            Reset();
        }

        public void EnsureNot(Action handler)
        {
            // Recursion keeps popping while the given handler is on top, so repeated pushes of it
            // are all removed; copies below a different handler stay.
            if (stack.Count == 0) return;
            if (stack.Peek() != handler) return;
            M.Log("The NativeBackListener safety net caught the wrong handler still registered. Removing it.");
            stack.Pop();
            if (stack.Count == 0) Context.Eventing.Update -= OnUpdate;
            EnsureNot(handler);
        }

        public void Pop(Action handler)
        {
            if (stack.Count == 0)
            {
                M.LogWarning("Popping the NativeBackListener when the stack is empty.");
                return;
            }
            // A mismatched pop leaves the stack and the Update subscription untouched.
            if (stack.Peek() != handler)
            {
                M.LogWarning("Popping the NativeBackListener but the topmost handler is not what we expect. Ignoring pop request.");
                return;
            }
            stack.Pop();
            if (stack.Count == 0) Context.Eventing.Update -= OnUpdate;
        }

        public void Push(Action handler)
        {
            if (stack.Count == 0) Context.Eventing.Update += OnUpdate;
            stack.Push(handler);
        }

        public void Reset()
        {
            stack.Clear();
            Context.Eventing.Update -= OnUpdate;
        }

        private void OnUpdate()
        {
            if (!Context.Input.Enabled) return;
            if (stack.Count == 0) return;
            // GetKeyDown is true only in the frame the key goes down, so one press triggers one
            // handler call.
            if (!Input.GetKeyDown(KeyCode.Escape)) return;
            stack.Peek().InvokeIfNotNull();
        }
    }
}
