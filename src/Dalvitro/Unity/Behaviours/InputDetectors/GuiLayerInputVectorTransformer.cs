/*
 * Converts input positions by mirroring Y against a fixed screen height, so with a height of 800,
 * y 150 becomes y 650.
 */
using Dalvitro.Unity.Extensions;
using UnityEngine;

namespace Dalvitro.Unity.Behaviours.InputDetectors
{
	public class GuiLayerInputVectorTransformer : IInputVectorTransformer
	{
		private readonly float screenHeight;

		public GuiLayerInputVectorTransformer(float screenHeight)
		{
			this.screenHeight = screenHeight;
		}

		public Vector3 Transform(Vector3 input)
		{
			return input.SetY(screenHeight - input.y);
		}
	}
}
