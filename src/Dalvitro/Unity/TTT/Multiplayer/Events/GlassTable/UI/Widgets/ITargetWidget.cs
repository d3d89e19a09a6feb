/*
 * Visual side of a target, disposable, covering drop, hit and extra-time animations and enabling.
 * It reports its position as a Vector3 but moves by a logical Point.
 */
using System;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.UI.Widgets
{
	public interface ITargetWidget : IDisposable
	{
		ITargetBounds Bounds { get; }

		bool Enabled { get; }

		Vector3 Position { get; }

		void AnimateDrop();

		void Disable();

		void Enable();

		void ExtraTime();

		ITargetBounds GetBoundsFor(float x, float y);

		/// <summary>
		/// Same query as the float overload, taking a Point instead.
		/// </summary>
		ITargetBounds GetBoundsFor(Point point);

		void HitByP1(byte multiplier, Action oc);

		void HitByP2(Action oc);

		void UpdatePosition(Point p);
	}
}
