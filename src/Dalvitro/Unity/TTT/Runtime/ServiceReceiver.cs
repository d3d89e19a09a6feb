/*
 * Moves the ball given to Refresh to a requested position after posting a VJB. It applies a y
 * force of 4.6 with ForceMode.Force, then calls the ball's XP 0.2 later through NJ. Refresh must
 * run first, because ReceiveAt uses BallReceiver without a check.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class ServiceReceiver {
        private FJD BallReceiver;
        public ServiceReceiver() {
        }
        
	    public void Refresh( FJD ball ) {
		    BallReceiver = ball;
	    }

	    public void ReceiveAt( Vector3 position ) {
			BD.AD.OC<VJB>( new VJB() );
    		
		    BallReceiver.VP();
		    ((QD)BallReceiver).VL = position;
		    ((QD)BallReceiver).LM( 0f );
		    BallReceiver.EQ();
		    ((QD)BallReceiver).WL.CB = false;
		    ((QD)BallReceiver).WL.DB = true;
		    ((QD)BallReceiver).WL.EB( 0f, 4.6f, 0f, ForceMode.Force );
		    NJ.AB( 0.2f ).BB( InvertBallKinematic );
	    }

	    private void InvertBallKinematic() {
		    BallReceiver.XP();
	    }
    }
}
