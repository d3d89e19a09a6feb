/*
 * Supplies one lazily created AFB through get_QO; its KL accepts every func value and its other
 * members do nothing.
 */
using System;

using Dalvitro.Unity.TTT;

using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class GFB : AFB, IDisposable
	{
		#region Singleton
		private static AFB instance;

		private GFB () { }

		public static AFB get_QO ()
		{
			// Only the first call constructs a GFB; later calls return the stored instance.
			return instance ?? (instance = new GFB ());
		}
		#endregion

		public bool KL(int func)
		{
			return true;
		}
		public void Dispose()
		{
		}
		public void LL()
		{
		}
		public void ML (MFB mfb)
		{
		}
		public void NL(Action act = null)
		{
		}
	}
}
