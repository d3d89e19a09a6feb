/*
 * Formats reputation figures for the reward panel and normalises the starting and total reputation
 * against the same minimum and maximum, so the view can animate from one to the other. It also
 * builds the two label and value rows, each value ending in "R" and placed at a language-dependent
 * y position.
 */
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.Translations;

namespace Dalvitro.Unity.TTT.UI.AdReward
{
	public class AdRewardVM
	{
		public AdRewardVM(int startingReputation, int totalReputation, int minReputation, int maxReputation,
			bool newLevelUnlocked, IAdRewardTranslations translations)
		{
			TotalReputation = totalReputation.ToString("N0");

			// D0 prints the digits without group separators. Its length sets how many counting
			// steps the view uses, so 12345 gives 5.
			var digitString = totalReputation.ToString("D0");
			TotalReputationInDigits = digitString.Length;

			// Earned reputation is total minus starting, so 1000 rising to 1500 shows 500.
			var reputationEarnedString = ( totalReputation - startingReputation ).ToString("N0");

			Lines = new[]
			{
				new Lines(translations.ReputationEarned.Text, reputationEarnedString + "R", (float) (SY) Lang.Switch(138f, 138, 144, 144, 146)),
				new Lines(translations.TotalReputation.Text, TotalReputation + "R", (float) (SY) Lang.Switch(193f, 193, 197, 197, 199))
			};

			NormalisedReputation = NormalisedReputationCalculator.Calculate(totalReputation, minReputation, maxReputation);
			NormalisedStartingReputation = NormalisedReputationCalculator.Calculate(startingReputation, minReputation, maxReputation);
			NewLevelUnlocked = newLevelUnlocked;
		}


		public Lines[] Lines { get; }
		public float NormalisedReputation { get; }
		public float NormalisedStartingReputation { get; }
		public string TotalReputation { get; }
		public float TotalReputationInDigits { get; }
		public bool NewLevelUnlocked { get; }
		
	}
}
