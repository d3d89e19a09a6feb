/*
 * Turns a reputation into a fraction of the span from min to max. Equal bounds give 1.
 */
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career
{
	public static class NormalisedReputationCalculator
	{
		public static float Calculate(int reputation, int min, int max)
		{
			if (min == max)
			{
				return 1.0f;
			}
			
			int denominator = (max - min).Floor();
			
			if (denominator == 0)
			{
				return 0;
			}
			
			// The float cast avoids integer division: 50 over 200 gives 0.25 here, not 0, before
			// Collar(0, 1) is applied.
			return ((float)(reputation - min) / denominator).Collar(0, 1);
		}
	}
}
