/*
 * Flashes this object on a hit. The colour is 0.8 red with green from GK.EB on 1 - speed/6, then
 * it returns to white after 0.15, and speed * 0.008 goes to ZJ.WB; for example, speed 2 gives
 * 0.667 before GK.EB and an amount of 0.016.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
	public sealed class OHD : SD {
		public OHD( UnityEngine.GameObject a ) : base( a ) {
		}




		public void OU( FJD hit ) {
			float hitSpeed = hit.WL.BB.magnitude;
			float amount = hitSpeed * 0.008f;
			Color color = new Color( 0.8f, GK.EB( 1f-0.16666667f*hitSpeed, 0.7f, 1f ), 0f, 1f );
			ZJ.CB( this, color, 0.0f, iTween.EaseType.linear, iTween.LoopType.none, null, null, 0.08f );
			ZJ.CB( this, Color.white, 0.15f, iTween.EaseType.linear, iTween.LoopType.none, null, null, 0.08f );
			ZJ.WB( this, null, false, 0.15f, null, null, amount, null );
		}
	}
}
