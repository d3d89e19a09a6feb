/*
 * Bat instance exposing grip, index, inner instance, render queue and skin, raising ball
 * collisions, moving in x and z, and taking modifiers.
 */
using System;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets.BatModifiers;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.Match.Widgets
{
	public interface IBat : IInstance
	{
		event Action<IBall> CollidedWithBall;
		
		BatGrip Grip { get; }
		
		int Index { get; }
		
		IInstance Inner { get; }
		
		int RenderQueue { get; }
		
		int SkinId { get; }
		
		void AddModifier( IBatModifier modifier );
		
		bool IsInRange( float z );
		
		void MoveTo( float x, float z );

		/// <summary>
		/// Takes no modifier argument, only an optional completion callback.
		/// </summary>
		void RemoveModifier( Action oc = null );
	}
}
