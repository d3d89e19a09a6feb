/*
 * Declares the times-up screens, with one creator for arcade and one for each career event kind,
 * all returning ITimesUp. Career variants take the new score, a nullable previous score, a Medal,
 * medal thresholds and an event index, plus continue, restart and quit callbacks. The recovery
 * variant instead rebuilds the screen from the TimesUpViewModelGameState that
 * ITimesUp.SaveGameState returns.
 */
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents;
using Dalvitro.Unity.TTT.Scenes.Match.ViewModels;
using Dalvitro.Unity.TTT.Scenes.Dev;
using Dalvitro.Unity.TTT.DTO;

using System;
using System.Collections.Generic;

namespace Dalvitro.Unity.TTT.Interfaces.Ui
{
	public interface ITimesUpFactory
	{
		/// <summary>
		/// Only the arcade variant takes friend and world score lists and displayQuit, and it takes
		/// no Medal.
		/// </summary>
		ITimesUp TimesUpInArcade(IArcadePlayerScore player, IList<IArcadePlayerScore> friends, IList<IArcadePlayerScore> worldPlayers, bool displayQuit, int eventIndex, Action requestContinue, Action requestRestart, Action requestQuit);
		
		ITimesUp TimesUpInCareerForRecovery(TimesUpViewModelGameState state, Action requestContinue, Action requestRestart, Action requestQuit);
		
		/// <summary>
		/// previousHits is an int?, so callers may pass null for it; the other career variants type
		/// their previous values the same way.
		/// </summary>
		ITimesUp TimesUpInCareerForAccuracyZones(int hits, int? previousHits, int contiguousHits, Medal medal, int[] medalThresholds, int eventIndex, Action requestContinue, Action requestRestart, Action requestQuit);
		
		ITimesUp TimesUpInCareerForMostReturns(int returns, int? previousReturns, int longestRally, Medal medal, int[] medalThresholds, int eventIndex, Action requestContinue, Action requestRestart, Action requestQuit);
		
		ITimesUp TimesUpInCareerForHalfTable(int points, int? previousPoints, int contiguousHits, int faults, Medal medal, int[] medalThresholds, int eventIndex, Action requestContinue, Action requestRestart, Action requestQuit);

		ITimesUp TimesUpInCareerForLittleHouse(int points, int? previousPoints, int contiguousHits, Medal medal, int[] medalThresholds, int eventIndex, Action requestContinue, Action requestRestart, Action requestQuit);

		ITimesUp TimesUpInCareerForInternationalSquares(int faults, int? previousFaults, int longestRally, int timeSaved, Medal medal, int[] medalThresholds, int eventIndex, Action requestContinue, Action requestRestart, Action requestQuit);

		ITimesUp TimesUpInCareerForNationalSquares(int faults, int? previousFaults, int longestRally, Medal medal, int[] medalThresholds, int eventIndex, Action requestContinue, Action requestRestart, Action requestQuit);

		/// <summary>
		/// Here requestContinue comes before eventIndex, unlike in every other career variant, so
		/// positional arguments must follow this order.
		/// </summary>
		ITimesUp TimesUpInCareerForSkittles(int skittles, int? previousSkittles, int ballsHit, Medal medal, int[] medalThresholds, Action requestContinue, int eventIndex, Action requestRestart, Action requestQuit);
	}
}
