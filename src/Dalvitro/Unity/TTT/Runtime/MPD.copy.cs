/*
 * Keeps a stack of back handlers and answers the Escape key, which Unity reports for the Android
 * back button, by passing the topmost handler to HG.BB. CheckBackButton is subscribed to BD.AD.JC
 * only while the stack is non-empty: DB subscribes on the first push, and CB, BB and EB
 * unsubscribe it once the stack is empty.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class MPD : KV, IDisposable
	{
		readonly Stack<Action> handlers;
		
		public MPD()
		{
			this.handlers = new Stack<Action>(5);
		}

		public void Dispose()
		{
			EB();
		}

		public void BB(Action callback)
		{
			if (this.handlers.Count == 0)
			{
				return;
			}
			// Delegate equality compares target and method, so a handler pushed twice in a row is
			// popped twice by the recursion below.
			if (handlers.Peek() != callback)
			{
				return;
			}
			TL.IB("The NativeBackListener safety net caught the wrong handler still registered. Removing it.", new object[0]);
			handlers.Pop();
			if (this.handlers.Count == 0)
			{
				BD.AD.JC -= new Action(CheckBackButton);
			}
			BB(callback);
		}

		public void CB(Action callback)
		{
			if (this.handlers.Count == 0)
			{
				TL.JB("Popping the NativeBackListener when the stack is empty.", new object[0]);
				return;
			}
			if (handlers.Peek() != callback)
			{
				TL.JB("Popping the NativeBackListener but the topmost handler is not what we expect. Ignoring pop request.", new object[0]);
				return;
			}
			handlers.Pop();
			if (this.handlers.Count == 0)
			{
				BD.AD.JC -= new Action(CheckBackButton);
			}
		}

		public void DB(Action callback)
		{
			if (this.handlers.Count == 0)
			{
				BD.AD.JC += new Action(CheckBackButton);
			}
			handlers.Push(callback);
		}

		public void EB()
		{
			handlers.Clear();
			BD.AD.JC -= new Action(CheckBackButton);
		}
		
		void CheckBackButton()
		{
			if (!BD.YC.JB)
			{
				return;
			}
			if (this.handlers.Count == 0)
			{
				return;
			}
			if (!Input.GetKeyDown(KeyCode.Escape))
			{
				return;
			}
			Action callback = handlers.Peek();
			HG.BB(callback);
		}
	}
}
