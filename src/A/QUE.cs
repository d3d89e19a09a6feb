/*
 * Initial state. On entry it calls CB.HC(15000) and picks NUE or PUE according to CB.CC; JB later
 * performs the chosen step.
 */
using Dalvitro.Unity.TTT.Runtime;
using System;

namespace A {
	public sealed class QUE : MUE {
		private Action nextStep;

		public QUE(RUE machine) : base(machine) {}

		public override void JB() {
			nextStep();
		}

		public override void KB() {
			CB.HC(15000U);

			if (CB.CC) {
				nextStep = GoToPrompt;

				return;
			}

			nextStep = GoToLeave;
		}

		public override void MB() {
			// Replaces the step chosen on entry, so a later JB goes to SUE wrapping PUE instead.
			nextStep = GoToCancel;
		}

		private void GoToPrompt() {
			SB(new NUE(AB));
		}

		private void GoToLeave() {
			SB(new PUE(AB));
		}

		private void GoToCancel() {
			SB(new SUE(AB, new PUE(AB)));
		}
	}
}
