/*
 * Creates a multiplayer top spinner whose power is dispMag times batSpeed mapped by
 * UnitScaleToRange onto 0.06 to 0.4, with end multiplier -1 and the initial boost on.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human.Shots;

namespace Dalvitro.Unity.TTT.Multiplayer.Match
{
	public class MultiplayerTopSpinFactory : ITopSpinFactory
	{
		public ITopSpinner Create(float dispMag, float batSpeed)
		{
			var power = dispMag * batSpeed.UnitScaleToRange(0.06f, 0.4f);

			return new MultiplayerTopSpinner(power, -1, true);
		}
	}
}
