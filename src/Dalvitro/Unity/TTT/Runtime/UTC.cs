/*
 * Lets a touch area spin a target about its Y axis. A press records the start angle and X
 * position. A drag turns the target by 200 times the X change. A release either returns the target
 * to its start angle or flings it by the sampled velocity and reports the snapped angle later.
 * Events report a press once per touch sequence, the first drag past the threshold, and the final
 * angle. A press counter ties each delayed completion to the release that scheduled it, so a newer
 * press cancels an older report.
 */
using System;
using Dalvitro.Collections;
using Lanrimex.Unity;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;


namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class UTC : IDisposable
	{
		public UTC(QD a_target, QD a_touchArea)
		{
			this.target = a_target;
			RK.FB(a_touchArea, AM.ZL.AB, null, new SK(this.OnPress), new SK(this.OnRelease), new SK(this.OnDrag), null);
			// The sampler reads SamplePosition, which carries only currentX, so its velocity has
			// only an X part.
			this.velocitySampler = new UK<Vector3>(0.03f, 2, new Func<Vector3>(this.SamplePosition));
			this.input = OI.AB();
		}
		public event Action<int> RB
		{
			add
			{
				this.onRotated += value;
			}
			remove
			{
				this.onRotated -= value;
			}
		}
		public event Action SB
		{
			add
			{
				this.onMoveStarted += value;
			}
			remove
			{
				this.onMoveStarted -= value;
			}
		}
		public event Action TB
		{
			add
			{
				this.onPressed += value;
			}
			remove
			{
				this.onPressed -= value;
			}
		}
		public void Dispose()
		{
			// Swapping in empty handlers means a delayed release callback that fires after Dispose
			// no longer reaches earlier subscribers.
			this.onRotated = delegate (int aa)
			{
			};
			this.onPressed = delegate ()
			{
			};
		}
		Vector3 SamplePosition()
		{
			return new Vector3(this.currentX, 0f, 0f);
		}
		void OnRelease(QD a, Vector3 b)
		{
			this.velocitySampler.JB();
			// A press without a drag past the threshold tweens the target back to its start angle
			// over 0.3 seconds. It ends the touch without raising onRotated.
			if (!this.hasMoved)
			{
				ZJ.SB(this.target, null, iTween.EaseType.easeOutQuad, new bool?(true), iTween.LoopType.none, new float?(0.3f), null, null, new float?(this.startAngle), null, null);
				this.touchActive = false;
				return;
			}
			Vector3 velocity = this.velocitySampler.HB();
			float x = this.input.HB.x;

			var scaledX = x * WNF.JB;
			var releaseX = scaledX / WNF.OB;
			var currentAngle = this.target.RL.eulerAngles.y;
			
			// The spin is 300 times the gap between sampled velocity and release X. An offset of
			// 0.1 adds 30 degrees to the current angle. The result is then divided by 40 for the
			// snap step and scaled back.
			var offset = velocity.x - releaseX;
			var spin = 300f * offset;
			var duration = GK.FB(GK.AB(4f * offset), 0.3f);
			var targetAngle = currentAngle + spin;
			var snappedAngle = GK.NB(targetAngle / 40f, 0) * 40f;
			var rotation = snappedAngle - currentAngle;
			
			ZJ.PB(this.target, null, new float?(duration), null, iTween.EaseType.easeOutQuad, iTween.LoopType.none, Space.Self, null, new float?(rotation), null, null);

			// Captured so the delayed callback can tell whether another press came in meanwhile.
			// If one did, the callback does nothing and the newer touch keeps the state.
			int releasedPress = this.pressCount;
			NJ.AB(GK.FB(duration - 0.6f, 0.1f)).BB(delegate
			{
				if (releasedPress != this.pressCount)
				{
					return;
				}
				this.touchActive = false;
				if (!this.hasMoved)
				{
					return;
				}
				this.hasMoved = false;
				this.onRotated.Invoke((int)snappedAngle);
			});
		}
		void OnDrag(QD a, Vector3 b)
		{
			float x = this.input.HB.x;

			var scaledX = x * WNF.JB;
			this.currentX = scaledX / WNF.OB;

			// Moving left of the start gives a positive delta. A 0.1 unit move gives 20 degrees,
			// and the move counts as started only once the size of the delta passes 20.
			var delta = this.startX - this.currentX;
			delta *= 200f;
			if (!this.hasMoved && GK.AB(delta) > 20f)
			{
				this.hasMoved = true;
				this.onMoveStarted.Invoke();
			}
			// The angle is recomputed from startAngle on each call rather than added to, so it
			// follows the total distance dragged.
			KK.JB(this.target, this.startAngle + delta);
		}
		void OnPress(QD a, Vector3 b)
		{
			ZJ.XB(this.target, true);
			this.startAngle = this.target.RL.eulerAngles.y;
			this.startX = b.x / WNF.OB;
			this.currentX = this.startX;

			this.velocitySampler.IB();

			// Every press bumps the counter, including a re-press while a release is pending.
			// onPressed fires only when no touch is active.
			this.pressCount++;
			if (this.touchActive)
			{
				return;
			}
			this.touchActive = true;
			this.onPressed.Invoke();
		}

		readonly SB input;
		readonly UK<Vector3> velocitySampler;
		readonly QD target;
		int pressCount;
		bool touchActive;
		bool hasMoved;
		float startX;
		float currentX;
		float startAngle;

		Action<int> onRotated = delegate (int i) { };

		Action onPressed = delegate () { };

		Action onMoveStarted = delegate () { };
	}
}
