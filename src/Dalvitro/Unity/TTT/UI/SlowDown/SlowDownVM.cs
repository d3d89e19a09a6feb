/*
 * Prepares the two values the slow-down screen displays, both computed once in the constructor:
 * the binder text for the target career level and the player's reputation normalised between two
 * career event thresholds.
 */
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Widget;
using Dalvitro.Unity.TTT.UI.Translations.Screens;

namespace Dalvitro.Unity.TTT.UI.SlowDown
{
	using Models;
	using Models.Domain;
	using Scenes.MainMenu.ViewModels.Career;

	public class SlowDownVM
	{
		private readonly IPlayer player;
		private readonly CareerLevel targetLevel;
		
		public SlowDownVM(IPlayer player, CareerLevel targetLevel, ISlowDownTranslations translations)
		{
			this.player = player;
			this.targetLevel = targetLevel;
			ReputationNormalised = GetNormalisedReputation();
			NextBinderText = GetNextBinderText(translations);
		}

		public LocalText NextBinderText { get; private set; }

		public float ReputationNormalised { get; private set; }

		private LocalText GetNextBinderText(ISlowDownTranslations translations)
		{
			return targetLevel == CareerLevel.National ? translations.NationalBinder : translations.InternationalBinder;
		}
		
		/// <summary>
		/// Club players use 0 as the lower bound and the target level's first threshold as the
		/// upper bound, with international thresholds for any target other than National. National
		/// players span from the first national threshold to the first international one, and any
		/// other current level gives 0.
		/// </summary>
		private float GetNormalisedReputation()
		{
			switch (player.CareerLevel)
			{
				case CareerLevel.Club:
				{
					int min = 0;
					int max = targetLevel == CareerLevel.National 
						? CareerEventProvider.GetForNational()[0].Threshold 
						: CareerEventProvider.GetForInternational()[0].Threshold;
					return NormalisedReputationCalculator.Calculate((int)player.Reputation, min, max);
				}
				case CareerLevel.National:
				{
					var min = CareerEventProvider.GetForNational()[0].Threshold;
					var max = CareerEventProvider.GetForInternational()[0].Threshold;
					return NormalisedReputationCalculator.Calculate((int)player.Reputation, min,max);
				}
				default:
					return 0f;
			}
		}
	}
}
