/*
 * Turns the camera about its vertical axis so it leans toward the ball's sideways position, easing
 * toward a target angle each frame with SmoothDamp so the view never snaps. Reset zeroes the yaw
 * and its velocity; Update does nothing while the match is paused or the camera isn't free to
 * follow.
 */
using System.Reflection;
using Dalvitro.Unity.Design;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Behaviours
{
	public class CameraBallRotater : MonoBehaviour, ICameraStyle
	{
		public IBall Ball { get; set; }

		public void Reset()
		{
			var euler = transform.eulerAngles;
			transform.rotation = Quaternion.Euler( euler.x, 0, euler.z );
			y = 0;
			velocity = 0;
		}

		private const float boundsMax = 6f;
		private const float boundsMin = -6f;
		private const float multiplier = -0.5f;
		private const float smoothTime = 0.3f;

		private float targetY;
		private float velocity;
		private float y;

		[UsedImplicitly]
		[Obfuscation( Feature = "renaming" )]
		public void Update()
		{
			if ( MatchContext.MatchPaused || !MatchContext.CameraFreeToFollow ) return;

			if ( Ball == null || !Ball.Enabled )
			{
				targetY = 0;
			}
			else
			{
				// multiplier also sets the dead zone, so a ball between -0.5 and 0.5 in X aims
				// straight ahead. Beyond ±6 targetY is left as it was, so the camera holds its
				// last lean. Example: X = 4 gives targetY = 4 * -0.5 = -2 degrees.
				var xIsSmall = Ball.X.Between( multiplier, -multiplier );
				var xIsInRange = Ball.X.Between( boundsMin, boundsMax );

				if ( xIsSmall )
				{
					targetY = 0;
				}
				else if ( xIsInRange )
				{
					targetY = Ball.X * multiplier;
				}
			}

			y = Mathf.SmoothDamp( y, targetY, ref velocity, smoothTime );
			var angles = transform.eulerAngles;
			transform.rotation = Quaternion.Euler( angles.x, y, angles.z );
		}
	}
}
