/*
 * Writes saved game state to disk through GameState and reads it back. The checks cover a nested
 * timed event, a career results screen, and a file altered after writing, which must be refused.
 * Dispose deletes the save after each test.
 */
using System;
using System.IO;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents;
using Dalvitro.Unity.TTT.UI.en;
using Dalvitro.Unity.TTT.UI.TimesUp.Career;
using Xunit;

namespace Tests.Saving
{
	public class SavedGameTests : IDisposable
	{
		/// <summary>
		/// AnAlteredSaveIsRefused appends to this file to alter the save that GameState wrote.
		/// </summary>
		private readonly string file = Path.Combine(UnityEngine.Application.persistentDataPath, "GameState");

		[Fact]
		public void ASavedGameReadsBackWithItsTimedEvent()
		{
			GameState.WriteToDisk(new SavedGameState
			{
				DeviceId = "d",
				Event = new EventGameState
				{
					Timed = new SkittlesGameState
					{
						Scorer = new SkittlesScorerGameState { BallsHit = 3 },
						View = new TimedEventViewGameState { CameraPosition = new Vector3Dto(1, 2, 3) }
					}
				}
			});
			// IsType needs the exact type, so Timed must come back as SkittlesGameState and not as
			// a base type.
			var skittles = Assert.IsType<SkittlesGameState>(GameState.ReadFromDisk().Event.Timed);
			Assert.Equal(3, skittles.Scorer.BallsHit);
			Assert.Equal(3, skittles.View.CameraPosition.Z);
		}

		[Fact]
		public void ACareerResultsScreenReadsBackWithItsEvent()
		{
			// The 4 passed here is what the final assertion expects back as EventIndex.
			var results = new AccuracyZonesTimesUpCareerVM(5, null, 2, new[] { 10, 20, 30 }, Medal.None, true, 4, new TimesUpTranslations());
			GameState.WriteToDisk(new SavedGameState
			{
				DeviceId = "d",
				Event = new EventGameState { Timed = new SkittlesGameState { TimesUp = results.SaveGameState() } }
			});
			Assert.Equal(4, new TimesUpCareerVM(GameState.ReadFromDisk().Event.Timed.TimesUp).EventIndex);
		}

		[Fact]
		public void AnAlteredSaveIsRefused()
		{
			GameState.WriteToDisk(new SavedGameState { DeviceId = "d" });
			// Four extra characters change the saved bytes, so the stored hash no longer matches.
			File.AppendAllText(file, "AAAA");
			var refused = Assert.Throws<InvalidOperationException>(() => GameState.ReadFromDisk());
			Assert.Equal("Game State Hash Failed", refused.Message);
		}

		public void Dispose()
		{
			GameState.DeleteFromDisk();
		}
	}
}
