/*
 * Turns the gap between the ZJC's JB and LB vectors into a JFD rotation: x is twice the normalized
 * direction's x, y and z come from GK.WB on the limited magnitude, and the last delta and
 * magnitude are kept for ToString.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
	public sealed class IHD : FKB {
		private Vector3 _delta;
		private float _magnitude;


		
		public override string ToString() {
			return JK.BB( "{0,-11} -  Magnitude: {1:F2}   Delta: {2}", ID.AB( GetType() ), _magnitude, LK.MB( _delta, 5, 3 ) );
		}



		public JFD QB( Vector3 ballPosition, VKD holder, ZJC data ) {

			/*
			 * 	Calculate Rotation
			 */
			_delta = data.JB - data.LB;
			_magnitude = GK.EB( _delta.magnitude, 0f, 1f );
			Vector3 _direction = _delta.normalized;
			Vector3 _rotationDelta = new Vector3( 2.0f * _direction.x, GK.WB( _magnitude, -4f, -5f ), GK.WB( _magnitude, 8.3f, 10f ) );
			return new JFD( _rotationDelta, Vector3.zero, _magnitude );
		}
	}
}
