/*
 * Drives a per-shot spin effect that reaches the ball only through callbacks. QC stores them,
 * marks the effect active and calls VC, whose default runs ED once. ED hands a rising tick index
 * and the current velocity to the subclass's UC, and GD passes ED with the constructor's interval
 * to timer.DB for further ticks. CD edits a proposed velocity change from its predicted landing
 * and reports that landing. RC finishes the effect once, calling onComplete and then Dispose.
 */
using System;
using Dalvitro.Unity.TTT.Runtime.Utilities;
using UnityEngine;
using Lanrimex.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
	public abstract class BKC : NXB, IDisposable
	{
		private readonly float interval;

		private readonly TG timer;

		private Action<Vector3> addVelocity;

		private int tickCount;

		private bool isActive;

		private Func<Vector3> getPosition;

		private Func<Vector3> getVelocity;

		private Action onComplete;

		private Action<Vector3> onLandingPoint;

		/// <summary>
		/// Set by RC and never cleared, so NC, ED and RC all return early afterwards.
		/// </summary>
		private bool isComplete;

		protected BKC(float a)
		{
			this.interval = a;
			this.timer = new TG();
		}

		protected abstract void UC(int a, Vector3 b);

		/// <summary>
		/// Extends the x-z line from position through landing until z reaches 4.496, keeping
		/// landing's y. Example: position x 0 z 0 and landing x 1 z 5 give slope 5, overshoot
		/// -0.504 and new x 0.8992.
		/// </summary>
		private static Vector3 ProjectToTableEnd(Vector3 landing, Vector3 position)
		{
			float deltaZ = landing.z - position.z;
			float deltaX = landing.x - position.x;
			float slope = deltaZ / deltaX;
			float overshoot = 4.496f - landing.z;
			float offsetX = overshoot / slope;
			return new Vector3(landing.x + offsetX, landing.y, landing.z + overshoot);
		}

		public void Dispose()
		{
			this.isActive = false;
			UJ.AB(this.timer);
			this.addVelocity = null;
			this.getPosition = null;
			this.getVelocity = null;
			this.onComplete = null;
		}

		public void NC(FJD a)
		{
			if (this.isComplete)
			{
				return;
			}
			this.TC(a);
		}

		public void OC()
		{
			this.timer.BB();
		}

		public void PC()
		{
			this.timer.CB();
		}

		public void QC(Func<Vector3> a, Func<Vector3> b, Action<Vector3> d, Action e, Action<Vector3> f)
		{
			this.getPosition = a;
			this.getVelocity = b;
			this.addVelocity = d;
			this.onComplete = e;
			this.onLandingPoint = f;
			this.isActive = true;
			this.VC();
		}

		public void RC()
		{
			if (this.isComplete)
			{
				return;
			}
			this.isComplete = true;
			this.timer.EB();
			if (this.onComplete != null)
			{
				this.onComplete();
			}
			this.Dispose();
		}

		protected void BD(float a, float b, float d)
		{
			this.BD(new Vector3(a, b, d));
		}

		protected void BD(Vector3 a)
		{
			if (this.addVelocity != null)
			{
				this.addVelocity(a);
			}
		}

		/// <summary>
		/// Predicts the landing for the current velocity plus a. If that landing x is below -1.5 or
		/// above 1.5, an a.x pointing back inward goes to LK.HB with a tripling lambda, and an
		/// outward one goes to LK.HB with 0.
		/// </summary>
		protected Vector3 CD(Vector3 a)
		{
			Vector3 velocity = this.getVelocity() + a;
			Vector3 position = this.getPosition();
			Vector3 landing = XK.IB(position.x, position.y, position.z, 2.498f, velocity);
			float landingX = landing.x;
			float leftEdge = -2.5f;
			float rightEdge = 2.5f;
			if (landingX < leftEdge + 1f)
			{
				if (a.x > 0f)
				{
					a = LK.HB(a, (float _) => _ * 3f);
				}
				else if (a.x < 0f)
				{
					a = LK.HB(a, 0f);
				}
			}
			else if (landingX > rightEdge - 1f)
			{
				if (a.x < 0f)
				{
					a = LK.HB(a, (float _) => _ * 3f);
				}
				else if (a.x > 0f)
				{
					a = LK.HB(a, 0f);
				}
			}
			// When GK.AB of the landing z is under 1.5, LK.GB gets a lambda that keeps only the x
			// component.
			if (GK.AB(landing.z) < 1.5f)
			{
				Vector3 vector = a;
				a = LK.GB(vector, (float _, float __, float ___) => new Vector3(_, 0f, 0f));
			}
			// The reported point uses the landing predicted before a was edited.
			Vector3 result = landing;
			if (result.z > 4.496f)
			{
				result = BKC.ProjectToTableEnd(result, position);
			}
			this.onLandingPoint(result);
			return a;
		}

		protected Vector3 DD()
		{
			if (this.getPosition == null)
			{
				return Vector3.zero;
			}
			return this.getPosition();
		}

		protected virtual void TC(FJD a)
		{
		}

		protected virtual void VC()
		{
			this.ED();
		}

		protected void ED()
		{
			if (!this.isActive)
			{
				return;
			}
			// Missing callbacks are logged and the tick is skipped without completing the effect.
			if (this.getPosition == null || this.getVelocity == null || this.addVelocity == null || this.onComplete == null)
			{
				TL.JB("BallSpinner failing to add spin as one or more of its callbacks is null.", new object[0]);
				return;
			}
			if (this.isComplete)
			{
				return;
			}
			// UC gets the count before it is incremented, so the first tick sees 0.
			this.UC(this.tickCount++, this.getVelocity());
		}

		protected void FD(float a, float b, float d = 2.498f)
		{
			if (this.onLandingPoint != null)
			{
				this.onLandingPoint(new Vector3(a, d, b));
			}
		}

		protected void GD()
		{
			this.timer.DB(this.interval, new Action(this.ED));
		}
	}
}
