/*
 * Abstract base for disposable drawables rendered through AB. Its two static helpers pass two
 * strings to VD.LR: BB right-aligned with UG(550, e), CB left-aligned with UG(564, e).
 */
using Dalvitro.Unity.TTT.Runtime.Utilities;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public abstract class IKC : HKC, System.IDisposable
	{
		public abstract void Dispose();

		public abstract void AB(QD a, SM b);

		protected IKC()
		{
			
		}

		protected static void BB(QD a, string b, string d, float e)
		{
			VD.LR(b, d, XQ.AO.HB(0.6f, null), Color.white, a, UG.CB(new UG(550f, e)), 5f, null, TextAnchor.UpperRight, TextAlignment.Right, 10f, 1f);
		}

		protected static void CB(QD a, string b, string d, float e)
		{
			VD.LR(b, d, XQ.AO.NC, Color.white, a, UG.CB(new UG(564f, e)), 5f, null, TextAnchor.UpperLeft, TextAlignment.Left, 10f, 1f);
		}
	}
}
