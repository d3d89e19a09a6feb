/*
 * Drives the height of an NFB target through three modes. LB switches to following, after which JB
 * moves the target toward the followed object's FM while it qualifies and toward restHeight
 * otherwise. MB switches to returning and subscribes ReturnToRest to BD.AD.JC until the target
 * reaches rest. restHeight is the y of the same VED.LED.KED.AB vector that BFD gives its owner as
 * VL. After Dispose, JB, KB, LB and MB return at once.
 */
using Dalvitro.Unity.TTT.Runtime;
using System;
using UnityEngine;
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class FFD : IDisposable
	{
		private enum Mode
		{
			Idle,
			Following,
			Returning
		}
		private sealed class UpdateHook
		{
			private readonly Action callback;
			private bool attached;
			public UpdateHook(Action callback)
			{
				this.callback = callback;
			}
			/// <summary>
			/// Attach is guarded, so repeated MB calls add the callback only once. Detach always
			/// unsubscribes and clears the flag.
			/// </summary>
			public void Attach()
			{
				if (this.attached)
				{
					return;
				}
				BD.AD.JC += callback;
				this.attached = true;
			}
			public void Detach()
			{
				BD.AD.JC -= callback;
				this.attached = false;
			}
		}
		private readonly float restHeight;
		private bool disposed;
		private readonly QD target;
		private readonly UpdateHook updateHook;
		private FJD followed;
		private Mode mode;
		private float? followSpeed;
		private float minHeight;
		public FFD(NFB owner)
		{
			target = owner;
			restHeight = VED.LED.KED.AB.y;
			this.updateHook = new UpdateHook(new Action(this.ReturnToRest));
		}
		public float IB
		{
			get
			{
				return minHeight;
			}
			set
			{
				minHeight = value;
			}
		}
		public void Dispose()
		{
			this.updateHook.Detach();
			this.disposed = true;
		}
		public void JB()
		{
			if (this.disposed)
			{
				return;
			}
			if (this.mode == Mode.Following)
			{
				this.Follow();
			}
		}
		public void KB(FJD value)
		{
			if (this.disposed)
			{
				return;
			}
			this.followed = value;
		}
		public void LB()
		{
			if (this.disposed)
			{
				return;
			}
			this.mode = Mode.Following;
		}
		public void MB()
		{
			if (this.disposed)
			{
				return;
			}
			this.mode = Mode.Returning;
			this.updateHook.Attach();
			this.ReturnToRest();
		}
		private void Follow()
		{
			bool canFollow = true;
			float distance, speed, extra;
			// Following fails when there is no followed FJD, when its CM or OL is false, when its
			// GM is positive, or when the distance exceeds 4.
			if (this.followed == null || !((QD)this.followed).CM || !((QD)this.followed).OL || ((QD)this.followed).GM > 0f)
			{
				canFollow = false;
			}
			else
			{
				Vector3 difference = LK.IB(((QD)this.followed).VL - target.VL, 0f);
				distance = difference.magnitude;
				if (distance > 4f)
				{
					canFollow = false;
				}
			}
			if (canFollow)
			{
				// The speed is computed once per following run from the followed rigidbody's
				// velocity and reused until a failed check clears it. It is 30 plus GK.FB of
				// (speed − 20, 0).
				if (!this.followSpeed.HasValue)
				{
					speed = LK.IB(((PD)this.followed).LL.rigidbody.velocity, 0f).magnitude;
					extra = GK.FB(speed - 20f, 0f);
					this.followSpeed = new float?(30f + extra);
				}
				this.MoveTowards(((QD)this.followed).FM, this.followSpeed.Value);
				return;
			}
			this.followSpeed = null;
			this.MoveTowards(restHeight, 5f);
		}
		private void MoveTowards(float height, float speed)
		{
			// The lower bound is IB only when GK.AB of GM is at most 4.796, else 1.5; the upper
			// bound is 6. Example: FM 2, height 4, deltaTime 0.02 and speed 5 give 2.2 before
			// GK.EB.
			bool near = GK.AB(target.GM) <= 4.796f;
			float difference = height - target.FM;
			float lowest = near ? IB : 1.5f;
			float next = GK.EB(target.FM + difference * Time.deltaTime * speed, lowest, 6f);
			KK.FB(target, next);
		}
		private void ReturnToRest()
		{
			// If LB has switched to following in the meantime, the callback unsubscribes itself so
			// that only Follow moves the target.
			if (this.mode != Mode.Returning)
			{
				this.updateHook.Detach();
				return;
			}
			this.MoveTowards(restHeight, 5f);
			if (GK.MB(target.FM, restHeight, 5))
			{
				this.mode = Mode.Idle;
				this.updateHook.Detach();
			}
		}
	}
}
