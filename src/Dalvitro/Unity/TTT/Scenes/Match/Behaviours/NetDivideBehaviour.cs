/*
 * Raises BallCrossedTheNet each time a ball object enters this trigger, wrapping it in a new Ball
 * and ignoring non-ball objects. Configure adds a handler and returns the component so setup can
 * be chained, and the empty starting handler makes raising safe with no subscribers.
 */
using System;
using Dalvitro.Unity.Behaviours;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.TTT.Extensions;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Behaviours
{
	public class NetDivideBehaviour: DalvitroBehaviour
	{
		private Action<IBall> ballCrossedTheNet = a => { };

		public event Action<IBall> BallCrossedTheNet
		{
			add
			{
				this.ballCrossedTheNet += value;
			}
			remove
			{
				this.ballCrossedTheNet -= value;
			}
		}

		public NetDivideBehaviour Configure( Action<IBall> onCross )
		{
			this.BallCrossedTheNet += onCross;
			return this;
		}

		protected override void OnEnterTrigger( Collider other )
		{
			if ( !other.gameObject.IsBall() ) return;
			var ball = new Ball( other.gameObject );
			this.ballCrossedTheNet( ball );
		}
	}
}
