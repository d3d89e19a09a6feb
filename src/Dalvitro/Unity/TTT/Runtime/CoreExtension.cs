/*
 * Adds small extension helpers: one tweens a list's slider position, one checks whether a
 * delegate's invocation list contains a given delegate, and two invoke an Action only when it is
 * not null. The last class wraps UMath absolute value and sign for floats.
 */
using System;

using Lanrimex.Core;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
	public static class Extension
	{
		/// <summary>
		/// Zoom tweens SliderPosition from its current value to value through UTween, using name as
		/// the tween name. It runs finalAction, if one is given, when the tween completes, and it
		/// returns the same list so calls can be chained.
		/// </summary>
		public static SoftlyEdgedList Zoom( this SoftlyEdgedList list, float value, float time, float delay = 0.0f, iTween.EaseType easeType = iTween.EaseType.easeInOutQuad, string name = "Zoom", Action finalAction = null )
		{
			UTween.ValueTo( list,
			                list.SliderPosition,
			                value,
			                ( target, f ) => { ( ( SoftlyEdgedList )target ).SliderPosition = f; },
			                () =>
			                {
				                if( finalAction != null )
				                {
					                finalAction();
				                }
			                },
			                delay,
			                time,
			                name,
			                easeType,
			                null );
			return list;
		}
	}

	public static class ActionFinal
	{
		[Format( "format" )]
		public static bool Includes( this Delegate s, Delegate action, string format, params Object[] args )
		{
			// Only s and action decide the result; the match uses delegate equality on each entry
			// of the invocation list. s must not be null, because GetInvocationList is called on
			// it.
			foreach( var d in s.GetInvocationList() )
			{
				if( d == action )
				{
					return true;
				}
			}

			return false;
		}

		public static void Invoke( this Action s )
		{
			var aCopyAction = s;
			// A null Action does nothing, so callers may call Invoke on an event field that has no
			// subscribers.
			if( aCopyAction != null )
			{
				aCopyAction();
			}
		}

		public static void Invoke< A >( this Action< A > s, A k )
		{
			var aCopyAction = s;
			if( aCopyAction != null )
			{
				aCopyAction( k );
			}
		}
	}

	public static class DoubleExExtension
	{
		public static float AbsoluteValue( this float s )
		{
			return UMath.Abs( s );
		}

		public static float Signum( this float s )
		{
			return UMath.Sign( s );
		}
	}
}
