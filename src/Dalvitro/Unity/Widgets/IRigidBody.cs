/*
 * Wraps a physics body: velocity, kinematic and gravity flags, and forces given either as
 * components or as a vector, with the mode defaulting to ForceMode.Force.
 */
using UnityEngine;

namespace Dalvitro.Unity.Widgets
{
	public interface IRigidBody
	{
	    Vector3 Velocity { get; set; }

		bool IsKinematic { get; set; }
		
		bool UseGravity { get; set; }
		
		void AddForce(float x, float y, float z, ForceMode forceMode = ForceMode.Force);
		
		void AddForce(Vector3 force, ForceMode forceMode = ForceMode.Force);
	}
}
