/*
 * Holds the parameters of one Vector3 transition: start, end, duration, optional limit and delay,
 * and an easing that defaults to a new EYB when null is passed. After construction only the start
 * (LB) and the easing (KB) can change, and limit and delay stay null unless given.
 */
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class JFD
	{
		/// <summary>
		/// Nullable fields mark limit and delay as absent rather than zero.
		/// </summary>
		private float? delayValue;
		private float? limitValue;
		private float durationValue;
		private Vector3 endValue;
		private SXB easingValue;
		private Vector3 startValue;
		public JFD(Vector3 start, Vector3 end, float duration, float? limit = null, SXB easing = null, float? delay = null)
		{
			IB = duration;
			HB = limit;
			GB = delay;
			LB = start;
			JB = end;
			KB = easing ?? new EYB();
		}
		public float? GB
		{
			get
			{
				return delayValue;
			}
			private set
			{
				delayValue = value;
			}
		}
		public float? HB
		{
			get
			{
				return this.limitValue;
			}
			private set
			{
				this.limitValue = value;
			}
		}
		public float IB
		{
			get
			{
				return durationValue;
			}
			private set
			{
				durationValue = value;
			}
		}
		public Vector3 JB
		{
			get
			{
				return this.endValue;
			}
			private set
			{
				this.endValue = value;
			}
		}
		public SXB KB
		{
			get
			{
				return this.easingValue;
			}
			set
			{
				this.easingValue = value;
			}
		}
		public Vector3 LB
		{
			get
			{
				return this.startValue;
			}
			set
			{
				this.startValue = value;
			}
		}
	}
}
