/*
 * Builds the club-level player: it passes KutoClub to the base constructor as the animation that
 * ReturnToPosition and Win replay, sets NL on the render object to 0.8 on every axis, then looks
 * up ten child paths with RK.HB and calls AM(0f) on each.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class ClubKutoPlayer : KutoPlayer
	{
		public ClubKutoPlayer (string package, ushort id) : base(package, id, KutoAnimation.KutoClub)
		{
			base.RenderObject.NL = new Vector3(0.8f, 0.8f, 0.8f);
			
			// Every path is relative to RenderObject, so it must match the hierarchy of the
			// package the base constructor loaded; InternationalKutoPlayer makes several of the
			// same calls.
			RK.HB(RenderObject, "KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/headChain/headItemBase/crown").AM(0f);	// No crown
			RK.HB(RenderObject, "ACCESSORIES/lanyardFirst").AM(0f);														// No Lanyard
			RK.HB(RenderObject, "ACCESSORIES/lanyardSecond").AM(0f);													// No Lanyard
			RK.HB(RenderObject, "ballAnim/BALL").AM(0f);																// No Ball
			RK.HB(RenderObject, "KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/headChain/teethControl/teethRepo/goldTooth").AM(0f);			// No goldTeeth
			RK.HB(RenderObject, "KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/R_shoulder/R_elbow/R_wrist/R_hand/trophyBase").AM (0f);	// No cup base						
			RK.HB(RenderObject, "KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/R_shoulder/R_elbow/R_wrist/R_hand/trophyTop").AM(0f);		// No cup top
			RK.HB(RenderObject, "medalClubSecond_ROTATE/medalClubSecond").AM(0f);										// No medal
			RK.HB(RenderObject, "medalsFirst_ROTATE/medalClubFirst").AM(0f);											// No medal
			RK.HB(RenderObject, "medalsFirst_ROTATE/medalNational").AM(0f);												// No medal

		}
	}
}
