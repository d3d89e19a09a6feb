/*
 * Raises BallHitBat with a new Ball wrapper whenever a ball object enters this object's trigger,
 * and ignores every other object. The handler starts empty, so raising it with no subscribers does
 * nothing.
 */
using System;
using Dalvitro.Unity.Behaviours;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.TTT.Extensions;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Behaviours.CollisionDetectors
{
	public class BatCollisionDetector: DalvitroBehaviour
	{
		private Action<IBall> ballHitBat = a => { };

		public event Action<IBall> BallHitBat
		{
			add
			{
				this.ballHitBat += value;
			}

			remove
			{
				this.ballHitBat -= value;
			}
		}

		protected override void OnEnterTrigger( Collider other )
		{
			if ( !other.gameObject.IsBall() ) return;
			var ball = new Ball( other.gameObject );
			this.ballHitBat( ball );
		}
	}
}
