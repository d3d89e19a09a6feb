/*
 * Returns input vectors unchanged, for when no coordinate conversion is needed.
 */
using UnityEngine;

namespace Dalvitro.Unity.Behaviours.InputDetectors
{
	public class DefaultInputVectorTransformer : IInputVectorTransformer
	{
		public Vector3 Transform(Vector3 input)
		{
			return input;
		}
	}
}
