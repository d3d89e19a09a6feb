/*
 * Steers a moving body toward a target point over a few update ticks. WB stores the velocity and
 * position accessors, scales and optionally pre-adjusts the velocity, then subscribes OnUpdate to
 * BD.AD.JC. OnUpdate corrects the velocity up to three times before XB unsubscribes it. UB and VB
 * pause and resume only while a run is active. TB stops the run, scales the velocity by 1.4 in x
 * and z and 0.72 in y, then calls the finished callback.
 */
using System;
using UnityEngine;
using BD = Dalvitro.Unity.TTT.Runtime.BD;
using EYC = Dalvitro.Unity.TTT.Runtime.EYC;
using GK = Dalvitro.Unity.TTT.Runtime.GK;
using LK = Dalvitro.Unity.TTT.Runtime.LK;
using LWB = Dalvitro.Unity.TTT.Runtime.LWB;
using SXB = Dalvitro.Unity.TTT.Runtime.SXB;

namespace A {
	public sealed class FGE : SXB, IDisposable {
		public float SB {
			get {
				return strength;
			}
		}
		readonly bool adjustOnStart;
		readonly float strength;
		readonly int direction;

		int step;
		float heightDivisor;
		Func<Vector3> getPosition;
		Func<Vector3> getVelocity;
		Action onFinished;
		bool paused;
		float multiplier;
		float threshold;
		bool active;
		Vector3 target;
		Action<Vector3> setVelocity;

		public FGE(float force, int side, bool adjust) {
			strength = force;
			adjustOnStart = adjust;

			multiplier = GK.WB(GK.FB(force, 0f), 1f, 2f);

			// A side of -1, as DGE passes, gives a direction of 1, which OnUpdate multiplies into
			// position.z.
			direction = side * -1;
		}

		static Vector3 AdjustVelocity(Vector3 targetPoint, Vector3 position, Vector3 velocity) {
			var i = 0;
			var reach = EYC.AB(position, targetPoint);

			// At most 100 steps of 0.05 through LK.IB's lambda, so the loop adds at most 5 before
			// it gives up.
			while (i < 100 && !EYC.BB(position, velocity, reach)) {
				velocity = LK.IB(velocity, y => {
					return y + .05f;
				});
				i++;
			}

			return velocity;
		}

		public void Dispose() {
			active = false;
			Unsubscribe();
		}

		public void TB() {
			XB();

			// getVelocity stays null until WB gets past its multiplier and active checks, so on an
			// unstarted instance TB does nothing after XB.
			if (getVelocity == null) {
				return;
			}

			var velocity = getVelocity();
            var boosted = new Vector3(velocity.x * 1.4f, velocity.y * 0.72f, velocity.z * 1.4f);
			setVelocity(boosted);

			onFinished();
		}

		public void UB() {
			if (!active || paused) {
				return;
			}

			paused = true;
		}

		public void VB() {
			if (!active || !paused) {
				return;
			}

			paused = false;
		}

		public void WB(Func<Vector3> velocity, Func<Vector3> position, Vector3 targetPoint, Action<Vector3> applyVelocity, Action finished) {
			multiplier = GK.WB(GK.FB(strength, 0f), 1f, 2f);

			if (GK.MB(multiplier, 1f, 5)) {
				return;
			}

			if (active) {
				return;
			}

			active = true;

			getVelocity = velocity;
			getPosition = position;
			target = targetPoint;
			setVelocity = applyVelocity;
			onFinished = finished;

			// Example: a raw multiplier of 2 and a falloff of 0.5 give 1 + 1 × 0.5 = 1.5, while a
			// falloff of 0 gives 1.
			var falloff = GK.FB(GK.AB(targetPoint.z) - 2f, 0f) / 2.4959998f;
			multiplier = 1f + (multiplier - 1f) * falloff;

			if (GK.MB(multiplier, 1f, 5)) {
				return;
			}

			if (adjustOnStart) {
				ApplyInitialVelocity(velocity, applyVelocity);
			}

			step = 0;
			threshold = 0.02f;
			heightDivisor = 1.5f;

			Subscribe();
		}

		public void XB() {
			if (!active) {
				return;
			}

			active = false;
			Unsubscribe();
		}

		void ApplyInitialVelocity(Func<Vector3> velocity, Action<Vector3> apply) {
			var scaled = LK.JB(LK.HB(velocity(), x => x * multiplier), z => z * multiplier);
			var adjusted = AdjustVelocity(target, getPosition(), scaled);

			apply(adjusted);
		}

		void OnUpdate() {
			if (!active || paused) {
				return;
			}

			var position = getPosition();

			// Ticks are skipped until position.z times direction passes threshold. Threshold
			// starts at 0.02 and is then replaced by each tick's verticalSpeed.
			if (position.z * direction <= threshold) {
				return;
			}

			var velocity = getVelocity();
			var distance = (LK.IB(target, 0f) - LK.IB(position, 0f)).magnitude;
			var speed = GK.FB(LK.IB(velocity, 0f).magnitude, 0.0001f);
			var time = GK.FB(distance / speed, 0.0001f);

			// Example: with the position 3 above the target, verticalSpeed is 2 on the first two
			// ticks and 3 on the third, after heightDivisor drops to 1.
			var verticalSpeed = (position.y - target.y) / heightDivisor;
			var gravity = Physics.gravity.magnitude;
			var lift = (verticalSpeed - .5f * gravity * GK.SB(time)) / time;

			threshold = verticalSpeed;

			setVelocity(LK.IB(velocity, -lift));

			// The third correction ends the run through XB, so each WB start makes at most three
			// velocity changes here.
			if (++step == 2) {
				heightDivisor = 1f;
			} else if (step == 3) {
				XB();
			}
		}

		void Subscribe() {
			BD.AD.JC += OnUpdate;
		}

		void Unsubscribe() {
			BD.AD.JC -= OnUpdate;
		}
	}
}
