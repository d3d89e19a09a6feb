/*
 * Stores a velocity reducer and a pitch increaser, which goes through GK.WB with 0 and 0.5 (a
 * missing one counts as 0). Each LB call builds a new JHB from both.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class CHB : BHB
	{
		private readonly float AB;

		private readonly float? BB;

		public CHB(float velocityReducer, float? pitchIncreaser = default(float?))
		{
			this.AB = velocityReducer;
			float? num = pitchIncreaser;
			this.BB = new float?(GK.WB((!num.HasValue) ? 0f : num.GetValueOrDefault(), 0f, 0.5f));
		}

		public FHB LB()
		{
			return new JHB(this.AB, this.BB);
		}
	}
}
