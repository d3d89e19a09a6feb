/*
 * Opens a URL in a native browser through a Java adapter. The result comes back later through the
 * "NewsBrowserComplete" native callback. Only one completion handler is held, so a second Display
 * replaces the first.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Interfaces;
using UnityEngine;
using Lanrimex.Unity.Core.Natives;

namespace Dalvitro.Unity.TTT.Android.Play
{
	public class NewsBrowserAdapter : INewsBrowserAdapter
	{
		private const string display = "Display";

		private readonly AndroidJavaObject adapter;

		private System.Action<bool> onComplete;

		public NewsBrowserAdapter()
		{
			NativeCallbackHandler.Instance.Subscribe("NewsBrowserComplete", Callback);
			
			AndroidJNI.AttachCurrentThread();

			adapter = new AndroidJavaObject("uk.co.lanrimex.TableTennisTouch.PlayPlugin.Adapters.NewsBrowserAdapter");
		}

		public void Display(string url, System.Action<bool> oc)
		{
			onComplete = null;
			onComplete = oc;

			adapter.CallStatic(display, url);
		}

		/// <summary>
		/// The first argument decides the result. For example, ["1"] gives true, while ["0"],
		/// ["abc"] or no arguments give false.
		/// </summary>
		private void Callback(string[] args)
		{
			if (args.Length == 0)
			{
				onComplete.InvokeIfNotNull(false);

				return;
			}

			int res;

			if (int.TryParse(args[0], out res) == false)
			{
				onComplete.InvokeIfNotNull(false);

				return;
			}

			onComplete.InvokeIfNotNull(res == 1);
		}
	}
}
