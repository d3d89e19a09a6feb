/*
 * Declares the tournament screens: league tables for group and league stages, vertical knockouts
 * running groups, quarters, semis and final, and horizontal knockouts running round 1, round 2,
 * quarters, semis and final. Each later stage takes the lists of every earlier round plus indices
 * into them. Play requests are typed Action<IRestartMatches>, and IVerticalKnockout itself
 * implements IRestartMatches.
 */
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career;

using System;
using System.Collections.Generic;

namespace Dalvitro.Unity.TTT.Interfaces.Ui
{
	public enum LeagueTableType
	{
		GroupStage,
		GroupStageSummary,
		LeagueStandings,
		LeagueStandingsSummary
	}

	public interface ITournamentFactory
	{
		/// <summary>
		/// The two play tables take requestPlay and a matchNumber; the two summary tables take
		/// requestContinue instead and no match number.
		/// </summary>
		ILeagueTable CreateLeagueTableForGroupStage(Action requestQuit, Action<IRestartMatches> requestPlay, Group group, string name, int matchNumber);

		ILeagueTable CreateLeagueTableForGroupStageSummary(Action requestQuit, Action requestContinue, Group group);

		ILeagueTable CreateLeagueTableForStandings(Action requestQuit, Action<IRestartMatches> requestPlay, Group group, string name, int matchNumber);

		/// <summary>
		/// Unlike the group stage summary, the standings summary also takes a name.
		/// </summary>
		ILeagueTable CreateLeagueTableForStandingsSummary(Action requestQuit, Action requestContinue, Group group, string name);

		IVerticalKnockout CreateKnockoutVerticalForGroupStage(CareerEventDetails details, int groupIndex, IList<Group> groups, Action requestQuit, Action requestContinue, Action<IRestartMatches> requestPlay);

		/// <summary>
		/// The index chain runs like this: quarters take groupIndex and quarterIndex, semis take
		/// quarterIndex and semiIndex, and the final takes semiIndex only.
		/// </summary>
		IVerticalKnockout CreateKnockoutVerticalForQuarters(CareerEventDetails details, int groupIndex, int quarterIndex, IList<Group> groups, IList<Pair> quarters, Action requestQuit, Action requestContinue, Action<IRestartMatches> requestPlay);

		IVerticalKnockout CreateKnockoutVerticalForSemis(CareerEventDetails details, int quarterIndex, int semiIndex, IList<Group> groups, IList<Pair> quarters, IList<Pair> semis, Action requestQuit, Action requestContinue, Action<IRestartMatches> requestPlay);

		IVerticalKnockout CreateKnockoutVerticalForFinal(CareerEventDetails details, int semiIndex, IList<Group> groups, IList<Pair> quarters, IList<Pair> semis, Pair final, Action requestQuit, Action requestContinue, Action<IRestartMatches> requestPlay);

		/// <summary>
		/// Group-based intros take both the full groups list and a single Group with its
		/// LeagueMatch, and name their callbacks onQuit and onPlay.
		/// </summary>
		ICareerEventIntro CreateGroupBasedKnockoutIntroVisualisation(CareerEventDetails details, int groupIndex, IList<Group> groups, string name, LeagueMatch match, Group group, Action onQuit, Action<IRestartMatches> onPlay);

		ICareerEventIntro CreateKnockoutHorizontalForRound(CareerEventDetails details, int index, IList<Pair> round1, Action onQuit, Action<IRestartMatches> onPlay);

		/// <summary>
		/// This overload rebuilds from a saved KnockoutEventGameState; the next one builds from
		/// event details, match details and opponent ids.
		/// </summary>
		IKnockoutEvent CreateKnockoutEvent(KnockoutEventGameState state);

		IKnockoutEvent CreateKnockoutEvent(CareerEventDetails eventDetails, MatchDetails matchDetails, int[] opponentIds);

		/// <summary>
		/// The horizontal final takes data for all stages: four round lists plus the final Pair.
		/// </summary>
		IHorizontalKnockout CreateKnockoutHorizontalForFinal(CareerEventDetails details, int semiIndex, IList<Pair> round1, IList<Pair> round2, IList<Pair> quarters, IList<Pair> semis, Pair final, Action requestQuit, Action requestContinue, Action<IRestartMatches> requestPlay);

		IHorizontalKnockout CreateKnockoutHorizontalForQuarters(CareerEventDetails details, int round2Index, int quarterIndex, IList<Pair> round1, IList<Pair> round2, IList<Pair> quarters, Action requestQuit, Action requestContinue, Action<IRestartMatches> requestPlay);

		IHorizontalKnockout CreateKnockoutHorizontalForRound1(CareerEventDetails details, int index, IList<Pair> round1, Action requestQuit, Action requestContinue, Action<IRestartMatches> requestPlay);

		IHorizontalKnockout CreateKnockoutHorizontalForRound2(CareerEventDetails details, int round1Index, int round2Index, IList<Pair> round1, IList<Pair> round2, Action requestQuit, Action requestContinue, Action<IRestartMatches> requestPlay);

		IHorizontalKnockout CreateKnockoutHorizontalForSemis(CareerEventDetails details, int quarterIndex, int semiIndex, IList<Pair> round1, IList<Pair> round2, IList<Pair> quarters, IList<Pair> semis, Action requestQuit, Action requestContinue, Action<IRestartMatches> requestPlay);
	}
}
