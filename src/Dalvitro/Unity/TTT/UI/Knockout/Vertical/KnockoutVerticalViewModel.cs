/*
 * Builds the model for each knockout round screen by layering one factory on another.
 * CreateForQuarters starts from CreateForGroupStage, CreateForSemis from CreateForQuarters, and
 * CreateForFinal from CreateForSemis. Each layer overwrites the ticker text and look-at indices
 * and adds its own round's pairs. Sizes are fixed: 8 groups of 4 players, 4 quarter pairs, 2 semi
 * pairs and 1 final pair. CurrentLookAtIndex picks the pairing the camera faces, and
 * PreviousLookAtIndex picks the one the camera starts from.
 */
namespace Dalvitro.Unity.TTT.UI.Knockout.Vertical
{
	using System.Collections.Generic;
	using Models;
	using Scenes.MainMenu.ViewModels.Career;
	using Scenes.MainMenu.ViewModels.Career.TrophyStrategies;
	using Scenes.Match.CareerEvents.Tournaments;
	using Translations.Screens.Widget;
	using Unity.Extensions;

	public class KnockoutVerticalViewModel : KnockoutViewModelBase
	{
		public static KnockoutVerticalViewModel CreateForFinal(CareerEventDetails details, int semiIndex, IList<Group> groups, IList<Pair> quarters, IList<Pair> semis, Pair final, IKnockoutVerticalTranslations translations)
		{
			// The zero indices are placeholders: PreviousLookAtIndex is overwritten just below,
			// while CurrentLookAtIndex stays 0. SetNextPlayers first runs for semis[0], and those
			// names remain unless the final pair contains the user.
			var model = CreateForSemis(details, 0, 0, groups, quarters, semis, translations);
			model.TickerText = translations.Final.Text.Fill(details.NameWithoutArticle);

			model.PreviousLookAtIndex = semiIndex;
			// The first PairsViewModel argument differs by round: 0 for group players, 1 for
			// quarters, 2 for semis and 3 for the final.
			model.Final = new PairsViewModel(3, final.Players);
			SetNextPlayers(model, final);

			return model;
		}

		public static KnockoutVerticalViewModel CreateForGroupStage(CareerEventDetails details, int groupIndex, IList<Group> groups, IKnockoutVerticalTranslations translations)
		{
			var model = new KnockoutVerticalViewModel();

			model.EventDetails = details;
			model.TickerText = translations.Start.Text.Fill(details.NameWithoutArticle);
			// groups must hold at least 8 entries with at least 4 players each, or the indexing in
			// this loop and in GroupViewModel throws.
			model.Groups = new GroupViewModel[8];
			model.CurrentLookAtIndex = groupIndex;

			for(var g = 0; g < 8; g++)
			{
				var p = groups[g].Players;
				model.Groups[g] = new GroupViewModel(p);
			}

			// Any other career level leaves TrophyStrategy null, and the view passes that null on
			// to KnockoutVerticalTreeView.
			if(details.CareerLevel == CareerLevel.Club)
				model.TrophyStrategy = new VerticalClubSpecialTrophyStrategy();
			else if(details.CareerLevel == CareerLevel.National)
				model.TrophyStrategy = new VerticalNationalSpecialTrophyStrategy();
			else if(details.CareerLevel == CareerLevel.International)
				model.TrophyStrategy = new VerticalInternationalSpecialTrophyStrategy();

			return model;
		}

		public static KnockoutVerticalViewModel CreateForQuarters(CareerEventDetails details, int groupIndex, int quarterIndex, IList<Group> groups, IList<Pair> quarters, IKnockoutVerticalTranslations translations)
		{
			// The group index is reused here as the previous look-at point, so the quarters camera
			// starts at that group.
			var model = CreateForGroupStage(details, groupIndex, groups, translations);
			model.TickerText = translations.Quarters.Text.Fill(details.NameWithoutArticle);
			model.CurrentLookAtIndex = quarterIndex;
			model.PreviousLookAtIndex = groupIndex;
			model.Quarters = new PairsViewModel[4];

			for(var q = 0; q < 4; q++)
			{
				var p = quarters[q].Players;
				model.Quarters[q] = new PairsViewModel(1, p);
			}

			// quarterIndex chooses both the camera target and the pair whose names become the next
			// match.
			SetNextPlayers(model, quarters[quarterIndex]);
			return model;
		}

		public static KnockoutVerticalViewModel CreateForSemis(CareerEventDetails details, int quarterIndex, int semiIndex, IList<Group> groups, IList<Pair> quarters, IList<Pair> semis, IKnockoutVerticalTranslations translations)
		{
			// The zero indices only matter inside CreateForQuarters, and PreviousLookAtIndex is
			// overwritten below with quarterIndex.
			var model = CreateForQuarters(details, 0, 0, groups, quarters, translations);
			model.TickerText = translations.Semi.Text.Fill(details.NameWithoutArticle);
			model.CurrentLookAtIndex = semiIndex;
			model.PreviousLookAtIndex = quarterIndex;
			model.Semis = new PairsViewModel[2];
			for(var s = 0; s < 2; s++)
			{
				var p = semis[s].Players;
				model.Semis[s] = new PairsViewModel(2, p);
			}

			SetNextPlayers(model, semis[semiIndex]);
			return model;
		}

		/// <summary>
		/// Puts the user first in the next-match names. For a pair (A, user B), Player1 becomes B
		/// and Player2 becomes A. If neither player is the user, the names keep their earlier
		/// values, which are null on the first call.
		/// </summary>
		static void SetNextPlayers(KnockoutVerticalViewModel model, Pair pair)
		{
			if(pair.Players[0].IsPlayer)
			{
				model.NextMatchPlayer1 = pair.Players[0].LongName;
				model.NextMatchPlayer2 = pair.Players[1].LongName;
			}
			else if(pair.Players[1].IsPlayer)
			{
				model.NextMatchPlayer1 = pair.Players[1].LongName;
				model.NextMatchPlayer2 = pair.Players[0].LongName;
			}
		}

		public int CurrentLookAtIndex { get; private set; }
		public PairsViewModel Final { get; private set; }
		public GroupViewModel[] Groups { get; private set; }
		public int PreviousLookAtIndex { get; private set; }
		public PairsViewModel[] Quarters { get; private set; }
		public PairsViewModel[] Semis { get; private set; }
		public string TickerText { get; private set; }
		public ITrophyStrategy TrophyStrategy { get; private set; }
		CareerEventDetails EventDetails { get; set; }
		string NextMatchPlayer1 { get; set; }
		string NextMatchPlayer2 { get; set; }

		public class GroupViewModel
		{
			public GroupViewModel(IList<Player> model)
			{
				Players = new PlayerViewModel[4];

				for(var p = 0; p < 4; p++)
					Players[p] = new PlayerViewModel(0, model[p]);
			}

			public PlayerViewModel[] Players { get; private set; }
		}
	}
}
