/*
 * Opens a news browser through an Android Java adapter and waits for a "NewsBrowserComplete"
 * message, whose first argument decides the result passed to the callback stored by the latest DB
 * call.
 */
using Dalvitro.Unity.TTT.Android.Runtime;
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class JUD : YBB
	{
		private static string AdapterClassName = "uk.co.lanrimex.TableTennisTouch.PlayPlugin.Adapters.NewsBrowserAdapter";

		private readonly AndroidJavaObject adapter;
		private Action<bool> onComplete;

		public JUD()
		{
			NHG.JB.HB("NewsBrowserComplete", OnNewsBrowserComplete);
			AndroidJNI.AttachCurrentThread();

			adapter = new AndroidJavaObject(AdapterClassName);
		}

		public void DB(string a, Action<bool> b)
		{
			onComplete = null;
			onComplete = b;
			adapter.CallStatic("Display", a);
		}

		private void OnNewsBrowserComplete(string[] args)
		{
			if (args.Length == 0)
			{
				ZF.BB(onComplete, false);
				return;
			}
			int data;
			// Only an argument that parses to exactly 1 gives true; "0", "2", "abc" or no argument
			// at all give false.
			if (!int.TryParse(args[0], out data))
			{
				ZF.BB(onComplete, false);
				return;
			}
			ZF.BB(onComplete, data == 1);
		}
	}
}
