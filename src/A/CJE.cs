/*
 * Sends a ball toward a fixed target with one tween at a time, and stops it through ZJ.XB.
 */
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace A
{
	public sealed class CJE : PN
	{
        private readonly Vector3 target;

		NFB ball;
		bool moving;
		
		public CJE(TC a) : base(a)
		{
			target = LK.JB (VED.LED.KED.AB, x => -x);
		}
		
		public void FL(NFB a)
		{
            if (moving)
            {
                return;
            }

            // Later calls are ignored until RJ clears this flag.
            moving = true;
			ball = a;
			
			float mag; 
			Vector3 veh = a.VL - target;
			mag = veh.magnitude;
			// Distance divided by 6 is passed to the tween, so a ball 3 units from the target
			// gives 0.5.
			ZJ.JB (a, null, iTween.EaseType.easeInOutQuad, null, null, new Vector3?(target), new float?(mag / 6), null, null, null, null, iTween.LoopType.none, null, null);
		}
		
		public void RJ()
		{
			moving = false;
			ZJ.XB (ball, true);
			ball = null;
		}

        protected override void EJ()
        {
            if (ball == null)
            {
                return;
            }

            ZJ.XB(ball, true);
            ball = null;
        }
    }
}
