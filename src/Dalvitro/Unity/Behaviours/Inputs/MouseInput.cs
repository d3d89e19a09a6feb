/*
 * Maps IInput onto the mouse position and the Fire1 and Fire2 buttons. Sustained is true on every
 * held frame, the press frame included, while Detected and Released each last one frame.
 */
using UnityEngine;

namespace Dalvitro.Unity.Behaviours.Inputs
{
	public class MouseInput : IInput
	{
		public Vector3 Vector
		{
			get { return Input.mousePosition; }
		}

		public bool Detected
		{
			get { return Input.GetButtonDown("Fire1"); }
		}

		public bool Sustained
		{
			get { return Input.GetButton("Fire1"); }
		}

		public bool Released
		{
			get { return Input.GetButtonUp("Fire1"); }
		}

	    public bool SecondaryDetected { get { return Input.GetButtonDown("Fire2"); } }
	    public bool SecondarySustained { get { return Input.GetButton("Fire2"); } }
	}
}
