/*
 * A single input's position vector, plus primary and secondary detected and held states.
 */
using UnityEngine;

namespace Dalvitro.Unity.Behaviours.Inputs
{
	public interface IInput
	{
		Vector3 Vector { get;}
		bool Detected { get; }
		bool Sustained { get; }
		bool Released { get; }
		bool SecondaryDetected { get; }
		bool SecondarySustained { get; }
	}
}
