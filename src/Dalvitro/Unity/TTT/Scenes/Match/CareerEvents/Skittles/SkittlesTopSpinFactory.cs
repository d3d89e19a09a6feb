/*
 * Builds a TopSpinner whose strength is dispMag after Collar(0, 1), multiplied by bat speed scaled
 * into 0.05–0.15, with -1 as its second argument.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human.Shots;
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Skittles
{
	public class SkittlesTopSpinFactory : ITopSpinFactory
	{
		public ITopSpinner Create(float dispMag, float batSpeed) => new TopSpinner(
			dispMag
				.Collar(0f, 1f)
			* batSpeed.UnitScaleToRange(
				min: .05f,
				max: .15f
			),
			-1
		);
	}
}
