/*
 * Steps the ball along a stored shot, one position per KV call, for at most five steps.
 */
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace A
{
	public sealed class BJE : PN
	{
		readonly NFB ball;
		int step;

		public BJE(TC a, NFB b) : base(a)
		{
			ball = b;
		}

		private TLE shot;
		private bool skipNext;
	
		public void JV(TLE a)
		{
			shot = a;
			
			skipNext = true;
			step = 0;
		}
		
		public void KV()
		{
			if (skipNext) {
				skipNext = false;
				return;
			}

			if (shot == null) {
                return;
            }
            if (shot.PG == false)
			{
				return;
			}
			if (++step > 5)
            {
                return;
            }

            Vector3 m = FNF.CB(shot.AF);
            Vector3 p = FNF.CB(shot.QG);

			// Step counts from 1, so with AF (0,1,0) and QG (0,0.1,1), step 2 gives (0,1.2,2)
			// before y and z go through JJF.EB.
			Vector3 pos = m + p * step;

			ball.VL = FNF.GB (FNF.FB (pos, JJF.EB (pos.y, 2.498f)), JJF.EB (pos.z, 0.1f));
		}
	}
}
