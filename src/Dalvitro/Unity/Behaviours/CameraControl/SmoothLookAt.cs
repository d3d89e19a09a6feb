using System.Reflection;
using UnityEngine;

namespace Dalvitro.Unity.Behaviours.CameraControl
{
	/// <summary>
	/// Turns its object a little each frame toward Target, so the view follows it without jumps.
	/// </summary>
	public class SmoothLookAt : MonoBehaviour
	{
		private const float damping = 6f;

		public Transform Target;

		[ObfuscationAttribute(Feature = "renaming")]
		public void LateUpdate()
		{
			if (Target == null)
			{
				return;
			}

			Vector3 toTarget = (Target.position - transform.position).normalized;
			Vector3 forward = Vector3.Lerp(transform.forward, toTarget, Time.deltaTime * damping);
			transform.rotation = Quaternion.LookRotation(forward, Vector3.up);
		}
	}
}
