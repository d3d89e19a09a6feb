/*
 * Applies an accumulating shift on a BKC base built with 0.02. SC must set the scale, player, tilt
 * source and clampForward before any step, since ComputeShift invokes source. Each UC step builds
 * a shift from the source's GB and the step's delta and applies it. The step then continues with
 * GD before step 10, or ends with RC from step 10 on, and also ends at once when SD.HR matches the
 * player against null or when CM or OL is false.
 */
using Dalvitro.Unity.TTT.Runtime;
using System;
using UnityEngine;
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class ZED : BKC, OXB, NXB, IDisposable
	{
		private Vector3 offset;
		private bool clampForward;
		private WKD player;
		private float scale;
		private Func<YJC> source;
		private bool started;
		public ZED() : base(0.02f)
		{
			this.offset = Vector3.zero;
		}
		public void SC(float scale, WKD player, Func<YJC> source, bool clampForward = false)
		{
			this.scale = scale;
			this.player = player;
			this.clampForward = clampForward;
			this.source = source;
		}
		protected override void UC(int step, Vector3 delta)
		{
			if (SD.HR((SD)player, (SD)null) || !player.CM || !player.OL)
			{
				RC();
				return;
			}
			started = true;
			this.ApplyShift(delta);
			if (step < 10)
			{
				this.GD();
				return;
			}
			RC();
		}
		private Vector3 ComputeShift(Vector3 delta)
		{
			Vector3 tilt = source().GB;
			float distance = LK.IB(delta, 0f).magnitude;
			if (this.clampForward)
			{
				tilt = LK.JB(tilt, v => v > 0f ? 0f : v);
			}
			else
			{
				tilt = LK.JB(tilt, 0f);
			}
			// Example: distance 15 gives 0.5 before GK.EB bounds it, and with tilt.x 0.5 the x
			// term is 3 before GK.EB with −4 and 4.
			float factor = GK.EB(distance / 30f, 0.001f, 1f);
			return new Vector3(GK.EB(tilt.x * 12f * factor, -4f, 4f), GK.CB(-tilt.z * 0.5f, 0.4f), tilt.z * 1.6f);
		}
		private void ApplyShift(Vector3 delta)
		{
			Vector3 shift = this.ComputeShift(delta);
			shift *= this.scale;
			// Zero counts as both signs. With offset.x 2 and shift.x −1 the check fails, and the x
			// part goes through LK.HB with 0.
			if (!this.SameDirection(shift))
			{
				shift = LK.HB(shift, 0f);
			}
			// An all-zero shift skips CD and BD and leaves the offset unchanged.
			if (shift == Vector3.zero)
			{
				return;
			}
			shift = this.CD(shift);
			this.BD(shift);
			this.offset += shift;
		}
		private bool SameDirection(Vector3 shift)
		{
			return shift.x >= 0f && this.offset.x >= 0f || shift.x <= 0f && this.offset.x <= 0f;
		}
	}
}
