/*
 * Slides the camera sideways along X to follow where the ball is heading, easing toward Xtarget
 * each frame with SmoothDamp. Reset must run before Update, because it fetches the shared camera
 * that Update moves, and it centres that camera. Update aims for the centre whenever the ball is
 * missing, gone or disabled, or has no target or strike position. It also aims for the centre when
 * the target lies at z >= 0 or within 0.5 of the centre line; in any other case Track computes the
 * offset.
 */
using System.Reflection;
using Dalvitro.Unity.Design;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Instances = Dalvitro.Unity.TTT.Instances;

namespace Dalvitro.Unity.TTT.Scenes.Match.Behaviours
{
	public class CameraBallTracker : MonoBehaviour, ICameraStyle
	{
		const float Xmax = 5.5f;

		float Xtarget;
		float Xvelocity = 0;

		ICamera camera;
		float x;

		public IBall Ball { get; set; }

		public void Reset()
		{
			SetDefaults();
			x = 0;
			Xvelocity = 0;

			camera = Instances.Common.Camera;
			camera.Position = new Vector3( 0, camera.Position.y, camera.Z );
		}

		[UsedImplicitly]
		[Obfuscation( Feature = "renaming" )]
		public void Update()
		{
			if ( MatchContext.MatchPaused || !MatchContext.CameraFreeToFollow ) return;

			if ( Ball == null || !Ball.StillExists || !Ball.Enabled )
			{
				SetDefaults();
			}
			else
			{
				var targetPosition = Ball.TargetPosition;

				if ( targetPosition == null )
				{
					SetDefaults();
				}
				else if ( Ball.StrikePosition == null )
				{
					SetDefaults();
				}
				else
				{
					var target = Ball.SpinTargetPosition ?? Ball.TargetPosition.Value;

					if ( target.z >= 0 )
					{
						SetDefaults();
					}
					else
					{
						if ( target.x.Between( -0.5f, 0.5f ) )
						{
							SetDefaults();
						}
						else
						{
							Track( target );
						}
					}
				}
			}

			x = Mathf.SmoothDamp( x, Xtarget, ref Xvelocity, 0.3f );
			camera.Position = new Vector3( x, camera.Position.y, camera.Z );
		}

		private void Track( Vector3 target )
		{
			var strikePosition = Ball.StrikePosition ?? new Vector3( 0, 0, 1.5f );
			Vector3 netPoint = ( strikePosition - target ).SetY( 0 );

			const float fromStrike = 9.37f;
			// This is the negated angle, on the ground plane, of the line from the target to the
			// strike point. Projecting it fromStrike beyond the strike point gives dragX.
			var screenDistort = Mathf.Atan( netPoint.x / netPoint.z ) * -1;
			var dragX = strikePosition.x + Mathf.Sin( screenDistort ) * ( strikePosition.z + fromStrike );

			Xtarget = ( dragX ).Collar( -Xmax, Xmax );
			//  Don't let camera get too close to the edges
			var abs = Xtarget.Abs() / 5f;
			Xtarget *= Mathf.Pow( abs, 1.5f );
		}

		private void SetDefaults()
		{
			Xtarget = 0;
		}
	}
}
