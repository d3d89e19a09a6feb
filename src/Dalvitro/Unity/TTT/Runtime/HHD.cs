/*
 * Computes a roll angle for the player motor and writes it to XL as the Z part of the rotation
 * built by LK.KB. BB takes the larger of two candidate angles, one from the motor's VL vector
 * alone and one from VL together with RO, and uses 360 minus that angle when EM is zero or above.
 * CB just runs BB.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
	public sealed class HHD {
		private readonly NFB _playerMotor;		// Access to player motor (position/etc.)


		public HHD( NFB a ) {
			_playerMotor = a;
		}




		public void BB() {
			float temp_rotation1 = ButRotation_Motion( _playerMotor.VL );
			float temp_rotation2 = ButRotation_Speed( _playerMotor.RO, _playerMotor.VL );
			float temp_rotation3 = Mathf.Max( temp_rotation1, temp_rotation2 );
			if( _playerMotor.EM >= 0f )
				temp_rotation3 = 360f - temp_rotation3;	//Angle conversion
			_playerMotor.XL = LK.KB( new Vector3( 0f, 0f, temp_rotation3 ) );
		}
		

		public void CB() {
			BB();
		}
		

		/**
		 * Rotations based on speed.
		 * */
		private float ButRotation_Speed( APB isHolding, Vector3 speed ) {
			float temp_tiltSpeed = GK.CB( Mathf.Abs(90f * (speed.x/1.5f)), 90f ); //Speed 1.5:90 degree.
			
			if( isHolding==APB.BB )
				return 180f - temp_tiltSpeed;
			else
				return temp_tiltSpeed;
		}

		/**
		 * Rotations of movement input.
		 * */
		private float ButRotation_Motion( Vector3 speed ) {
			// The motion angle is nonzero only while GK.AB of z is under 4.6 and y is under 3.42;
			// outside either limit it returns 0, so the speed angle decides alone.
			float temp_distance = GK.AB(speed.z);
			bool temp_canRotation = temp_distance<4.6f;
			bool temp_inRange = speed.y < 3.42f;					//Low height

			if( (temp_canRotation==false) || (temp_inRange==false) )
				return 0f;
			
			// The angle grows as y drops below 3.42, at 80 degrees per 0.52; for example y = 2.9
			// gives 0.52 / 0.52 * 80 = 80, and y = 2.38 gives 160.
			return (3.42f - speed.y) / 0.52f * 80f;
		}
	}
}
