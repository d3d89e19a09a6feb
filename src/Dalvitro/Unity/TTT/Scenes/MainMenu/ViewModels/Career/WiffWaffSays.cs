/*
 * Picks a translated commentary line for a finished event by building a translation key and
 * passing it to TempTranslationsProvider.Get. Each Medal overload turns the medal into an index
 * and calls its int overload, which checks the range and formats the key. An index out of range
 * returns an empty string without any lookup. League, tournament and throwdown sayings add a
 * random variant, so the same medal or result can give different lines from one call to the next.
 */
using System;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career
{
	public static class WiffWaffSays
	{
		/// <summary>
		/// The order must match _ConvertMedal, which maps Gold to 0, Silver to 1 and everything
		/// else to 2.
		/// </summary>
		private static readonly string[] MedalNames = { "Gold", "Silver", "Bronze" };

		public static String GetForAccuracyZones(Medal medal)
		{
			return GetForAccuracyZones(_ConvertMedal(medal));
		}

		public static String GetForAccuracyZones(int i)
		{
			return _GetMedalSaying("WiffWaff_AccuracyZones", i);
		}

		public static String GetForHalfTable(Medal medal)
		{
			return GetForHalfTable(_ConvertMedal(medal));
		}

		public static String GetForHalfTable(int i)
		{
			return _GetMedalSaying("WiffWaff_HalfTable", i);
		}

		public static String GetForLeague(Medal medal)
		{
			// With two variants per medal, Silver gives index 2 or 3 at random.
			return GetForLeague(_GetForMedalFinish(medal, 2));
		}

		public static String GetForLeague(int i)
		{
			return _GetMedalFinishSaying("WiffWaff_League", i, 2);
		}

		public static String GetForLittleHouse(Medal medal)
		{
			return GetForLittleHouse(_ConvertMedal(medal));
		}

		public static String GetForLittleHouse(int i)
		{
			return _GetMedalSaying("WiffWaff_LittleHouse", i);
		}

		public static String GetForMostReturns(Medal medal)
		{
			return GetForMostReturns(_ConvertMedal(medal));
		}

		public static String GetForMostReturns(int i)
		{
			return _GetMedalSaying("WiffWaff_MostReturns", i);
		}

		public static String GetForSkittles(Medal medal)
		{
			return GetForSkittles(_ConvertMedal(medal));
		}

		public static String GetForSkittles(int i)
		{
			return _GetMedalSaying("WiffWaff_Skittles", i);
		}

		public static String GetForSpecialEvent(Medal medal)
		{
			return GetForSpecialEvent(_ConvertMedal(medal));
		}

		public static String GetForSpecialEvent(int i)
		{
			return _GetMedalSaying("WiffWaff_SpecialEvent", i);
		}

		public static String GetForSquares(Medal medal)
		{
			return GetForSquares(_ConvertMedal(medal));
		}

		public static String GetForSquares(int i)
		{
			return _GetMedalSaying("WiffWaff_Squares", i);
		}

		public static String GetForThrowdown(Boolean won)
		{
			// The integer Random.Range excludes its upper bound, so a win gives 0 to 2 and a loss
			// gives 3 to 5.
			return GetForThrowdown(UnityEngine.Random.Range(0, 3) + (won ? 0 : 3));
		}

		public static String GetForThrowdown(int i)
		{
			if (i < 0 || i >= 6)
			{
				return string.Empty;
			}

			// Index 4 gives the key WiffWaff_Throwdown.LoserSaying_01, and index 2 gives
			// WiffWaff_Throwdown.WinnerSaying_02.
			return TempTranslationsProvider.Get(string.Format("WiffWaff_Throwdown.{0}Saying_0{1}", (i < 3 ? "Winner" : "Loser"), i % 3));
		}

		public static String GetForTournament(Medal medal)
		{
			return GetForTournament(_GetForMedalFinish(medal, 2));
		}

		public static String GetForTournament(int i)
		{
			return _GetMedalFinishSaying("WiffWaff_Tournament", i, 2);
		}

		#region Helpers

		private static int _ConvertMedal(Medal medal)
		{
			switch (medal)
			{
				case Medal.Gold:
					return 0;
				case Medal.Silver:
					return 1;
				// Every medal other than Gold and Silver, Bronze included, falls through to index
				// 2.
				default:
					return 2;
			}
		}

		private static int _GetForMedalFinish(Medal medal, int choiceCount)
		{
			// Blocks of choiceCount indices belong to one medal: Gold covers 0 to 1, Silver 2 to 3
			// and the rest 4 to 5 when choiceCount is 2.
			return UnityEngine.Random.Range(0, choiceCount) + _ConvertMedal(medal) * choiceCount;
		}

		private static string _GetMedalSaying(string prefix, int i)
		{
			if (i < 0 || i >= MedalNames.Length)
			{
				return string.Empty;
			}

			// For example, prefix WiffWaff_Squares with index 1 looks up
			// WiffWaff_Squares.SilverSaying.
			return TempTranslationsProvider.Get(string.Format("{0}.{1}Saying", prefix, MedalNames[i]));
		}

		private static string _GetMedalFinishSaying(string prefix, int i, int choiceCount)
		{
			if (i < 0 || i >= MedalNames.Length * choiceCount)
			{
				return string.Empty;
			}

			// Integer division picks the medal and the remainder picks the variant, so index 3
			// with two choices gives WiffWaff_League.SilverSaying_01. The literal 0 pads only
			// single-digit variants.
			return TempTranslationsProvider.Get(string.Format("{0}.{1}Saying_0{2}", prefix, MedalNames[i / choiceCount], i % choiceCount));
		}

		#endregion
	}
}
