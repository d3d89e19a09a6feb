/*
 * Forwards collisions with objects that pass TMC.AB to the handler set by WJ, as an IJD plus the
 * summed impact force.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class ADC : MonoBehaviour
	{
		Action<FJD,Vector3> callback;

		public void WJ( Action<FJD,Vector3> a )
		{
			callback = a;
		}

		[NF]
		public void OnCollisionEnter( Collision collision )
		{
			if( !TMC.AB( collision.gameObject ) ) {
				return;
			}

			var nco = new IJD( collision.gameObject );

			callback( nco, collision.impactForceSum );
		}
	}
}
