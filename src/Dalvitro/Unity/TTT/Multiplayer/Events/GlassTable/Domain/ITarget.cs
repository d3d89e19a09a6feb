/*
 * One glass-table target: its logical position, the range it may move within, its hit bounds and
 * its point value. It also takes hits from either player and can be enabled, disabled, refreshed
 * or stopped.
 */
using System;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain
{
	public interface ITarget
	{
		bool AvailableToHit { get; }

		ITargetBounds Bounds { get; }

		/// <summary>
		/// Claimed and NextPosition can only be written, so implementers keep their own state for
		/// them.
		/// </summary>
		bool Claimed { set; }

		byte Id { get; }

		Point LogicalPosition { get; }

		Point MaxPos { get; }

		Point MinPos { get; }

		Point? NextPosition { set; }

		byte Points { get; }

		bool Enabled { get; }

		void Disable();

		void Enable();

		void ExtraTime();

		ITargetBounds GetBoundsFor(float x, float y);

		/// <summary>
		/// Only player 1's hit carries a multiplier; both hit methods take an optional completion
		/// callback.
		/// </summary>
		void HitByP1(byte multiplier, Action oc = null);

		void HitByP2(Action oc = null);

		void Refresh();

		void Stop();

		void UpdatePosition(Vector3 pos);
	}
}
