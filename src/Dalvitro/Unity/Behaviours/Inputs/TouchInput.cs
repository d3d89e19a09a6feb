/*
 * Maps IInput onto touches: the first touch is primary and the second secondary. Every property
 * checks touchCount before reading a touch, so with no touches they return false or a zero vector.
 */
using UnityEngine;

namespace Dalvitro.Unity.Behaviours.Inputs
{
	public class TouchInput : IInput
	{
		public Vector3 Vector
		{
			get { return Input.touchCount == 0 ? Vector3.zero : (Vector3)Input.touches[0].position; }
		}

		public bool Detected
		{
			get { return Input.touchCount >= 1 && Input.GetTouch(0).phase == TouchPhase.Began; }
		}

		public bool Sustained
		{
			get 
			{
			  if (Input.touchCount < 1) return false;
        
				var phase = Input.GetTouch(0).phase;
				// Sustained is false on the Began frame, unlike MouseInput, and Released matches
				// only Ended, not Canceled.
				return phase == TouchPhase.Moved || phase == TouchPhase.Stationary;
			}
		}

		public bool Released
		{
			get { return Input.touchCount >= 1 && Input.GetTouch(0).phase == TouchPhase.Ended; }
		}

	    public bool SecondaryDetected
	    {
	        get { return Input.touchCount >= 2 &&  Input.GetTouch(1).phase == TouchPhase.Began; }
	    }

	    public bool SecondarySustained
	    {
	        get {
				if (Input.touchCount < 2) return false;

				var phase = Input.GetTouch(1).phase;
				return phase == TouchPhase.Moved || phase == TouchPhase.Stationary;
			}
	    }
	}
}
