/*
 * Sends two kinds of calls for a pair of registered buttons to four events. PB raises MB for the
 * first button and NB for the second, and QB raises KB or LB in the same way. OB must set both
 * buttons before any event can fire.
 */
namespace Dalvitro.Unity.TTT.Runtime {
	public sealed class WFD {
		private EKD EventKBInt;
		private EKD EventLBInt;
		private EKD EventMBInt;
		private EKD EventNBInt;
		private PFD ButtonInfo1;
		private PFD ButtonInfo2;
		/// <summary>
		/// These shared no-op handlers start every instance's backing fields, so invoking an event
		/// with no subscribers cannot hit null. Because the handlers are private, remove cannot
		/// take them out.
		/// </summary>
		private static EKD defaultKB;
		private static EKD defaultLB;
		private static EKD defaultMB;
		private static EKD defaultNB;

		#region Public events
		public event EKD KB {
			add {
				EventKBInt += value;
			}
			remove {
				EventKBInt -= value;
			}
		}

		public event EKD LB {
			add {
				EventLBInt += value;
			}
			remove {
				EventLBInt -= value;
			}
		}

		public event EKD MB {
			add {
				EventMBInt += value;
			}
			remove {
				EventMBInt -= value;
			}
		}

		public event EKD NB {
			add {
				EventNBInt += value;
			}
			remove {
				EventNBInt -= value;
			}
		}
		#endregion

		public WFD() {
			if (defaultKB == null) {
				defaultKB = EmptyKB;
			}

			EventKBInt = defaultKB;
			if (defaultLB == null) {
				defaultLB = EmptyLB;
			}

			EventLBInt = defaultLB;
			if (defaultMB == null) {
				defaultMB = EmptyMB;
			}

			EventMBInt = defaultMB;
			if (defaultNB == null) {
				defaultNB = EmptyNB;
			}

			EventNBInt = defaultNB;
		}

		#region Public methods
		public void OB(PFD button1, PFD button2) {
			ButtonInfo1 = button1;
			ButtonInfo2 = button2;
		}

		public void PB(PFD button) {
			// If either button is unset, the call is ignored. A button that matches neither stored
			// reference raises nothing.
			if (ButtonInfo1 == null || ButtonInfo2 == null)
				return;

			// Matching is by identity, so an equal but distinct PFD does not match. If both slots
			// hold one object, only the first branch runs.
			if (ReferenceEquals(button, ButtonInfo1))
				EventMBInt();
			else if (ReferenceEquals(button, ButtonInfo2))
				EventNBInt();
		}

		public void QB(PFD button) {
			if (ButtonInfo1 == null || ButtonInfo2 == null)
				return;

			if (ReferenceEquals(button, ButtonInfo1))
				EventKBInt();
			else if (ReferenceEquals(button, ButtonInfo2))
				EventLBInt();
		}
		#endregion

		private static void EmptyKB() {
		}

		private static void EmptyLB() {
		}

		private static void EmptyMB() {
		}

		private static void EmptyNB() {
		}
	}
}
