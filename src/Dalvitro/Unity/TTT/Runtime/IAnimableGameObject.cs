/*
 * Touch-input contracts. Targets receive one callback per gesture with a hit point, and hit
 * testers resolve a screen point against targets. A touch manager groups hit testers into named
 * layers that can be enabled or disabled, and it registers targets.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface ITouchTarget
	{
		IGameObject Owner { get; }

		void OnDown( Vector3 hitPoint );

		void OnUp( Vector3 hitPoint );

		void OnMove( Vector3 hitPoint );

		void OnTap( Vector3 hitPoint );

		void OnFast( Vector3 hitPoint );

		void OnEnter( Vector3 hitPoint );

		void OnExit( Vector3 hitPoint );
	}

	public interface IHitTester
	{
		void Enable();

		void Disable();

		/// <summary>
		/// Returns the hit object and also reports the matched targets and the hit point through
		/// out parameters.
		/// </summary>
		IGameObject HitTest( Vector3 screenPoint, IEnumerable<ITouchTarget> targets, out ITouchTarget[] hits, out Vector3 hitPoint );

		bool TryGetHitPoint( Vector3 screenPoint, IGameObject gameObject, out Vector3 hitPoint );
	}

	public interface ITouchManager : IDisposable
	{
		void AddLayer( string name, IHitTester hitTester );

		void AddTarget( ITouchTarget target );

		void RemoveLayer( string name );

		void EnableLayer( string name );

		void DisableLayer( string name );

		void RemoveTarget( ITouchTarget target );
	}
}
