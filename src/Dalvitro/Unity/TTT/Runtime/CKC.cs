/*
 * Applies player-steered spin. Each tick reads input from getInput and turns its GB vector into a
 * spin step scaled by spinScale. BKC.CD then edits the step, BD applies it, and it is added to
 * totalSpin. SC must set the ball and input before ticks run.
 */
using Dalvitro.Unity.TTT.Runtime.Utilities;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class CKC : BKC, OXB, NXB, System.IDisposable
	{
		private readonly float maxSideSpin;

		private readonly float sideSpinFactor;

		private Vector3 totalSpin;

		private bool allowDepthSpin;

		private WKD ball;

		private float spinScale;

		private int hitCount;

		private System.Func<YJC> getInput;

		public CKC(float a, float b)
		: base(0.02f)
		{
			sideSpinFactor = a;
			maxSideSpin = b;
			totalSpin = Vector3.zero;
		}

		public void SC(float a, WKD b, System.Func<YJC> d, bool e = false)
		{
			spinScale = a;
			ball = b;
			getInput = d;
			allowDepthSpin = e;
		}

		protected override void TC(FJD a)
		{
			base.TC(a);
			// Only the second call acts: it applies half of KP.x sideways and completes the
			// effect. After RC, NC no longer forwards here.
			if (++hitCount != 2)
			{
				return;
			}
			float sideSpin = a.KP.x * 0.5f;
			Vector3 spin = new Vector3(sideSpin, 0f, 0f);
			BD(spin);
			RC();
		}

		protected override void UC(int a, Vector3 b)
		{
			// A null ball, or a false CM or OL, ends the effect instead of spinning.
			if (ball == null || !ball.CM || !ball.OL)
			{
				RC();
				return;
			}
			ApplySpin();
			if (a < 15)
			{
				GD();
			}
		}

		private Vector3 CalculateSpin()
		{
			YJC input = getInput();
			Vector3 swipe = input.GB;
			if (allowDepthSpin && input.FB)
			{
				swipe = LK.JB(swipe, (float _) => _ > 0f ? 0f : _);
			}
			else
			{
				swipe = LK.JB(swipe, 0f);
			}
			float x = GK.EB(swipe.x * sideSpinFactor, 0f - maxSideSpin, maxSideSpin);
			float y = (0f - swipe.z) * 1.1f;
			y = GK.CB(y, 0.4f);
			float z = swipe.z;
			z *= 1.8f;
			return new Vector3(x, y, z);
		}

		private void ApplySpin()
		{
			Vector3 vector = CalculateSpin();
			vector *= spinScale;
			// totalSpin starts at zero, which matches either sign, so the first step always
			// passes. A later step whose x opposes the total goes to LK.HB with 0.
			if (!IsSameDirection(vector))
			{
				vector = LK.HB(vector, 0f);
			}
			if (!(vector == Vector3.zero))
			{
				vector = CD(vector);
				BD(vector);
				totalSpin += vector;
			}
		}

		private bool IsSameDirection(Vector3 a)
		{
			if (a.x >= 0f && totalSpin.x >= 0f)
			{
				return true;
			}
			if (a.x <= 0f && totalSpin.x <= 0f)
			{
				return true;
			}
			return false;
		}
	}
}
