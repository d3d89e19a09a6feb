/*
 * Provides a single IInput whose state is set by calls instead of hardware: BeginInput marks the
 * press frame, Sustain a held frame and EndInput the release, and each stores the vector it is
 * given.
 */
using UnityEngine;

namespace Dalvitro.Unity.Behaviours.Inputs
{
	public class FakeInput : IInput
	{
		private static FakeInput instance;
		public static FakeInput Instance
		{
			get { return instance ?? (instance = new FakeInput()); }
		}

		private FakeInput()
		{
		}

		public Vector3 Vector { get; private set; }
		public bool Detected { get; private set; }
		public bool Sustained { get; private set; }
		public bool Released { get; private set; }

	    /// <summary>
	    /// Neither secondary flag is set here, so both stay false.
	    /// </summary>
	    public bool SecondaryDetected { get; private set; }
	    public bool SecondarySustained { get; private set; }

		public void BeginInput(Vector3 v)
		{
			Detected = true;
			Sustained = true;
			Released = false;

			Vector = v;
		}

		public void EndInput(Vector3 v)
		{
			Detected = false;
			Sustained = false;
			Released = true;

			Vector = v;
		}

		public void Sustain(Vector3 v)
		{
			Detected = false;
			Sustained = true;
			Released = false;

			Vector = v;
		}
	}
}
