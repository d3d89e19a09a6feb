/*
 * Builds game flows for a second set of six modes, chosen by FC, with the same ZB (solo) and AC
 * (multiplayer) entry points as BAC. Each mode method fetches a QZB model from BC, HC and FC and
 * hands it to one of three wrappers: JBC "Accuracy Zones" with a rules object, GFC "Half Table",
 * or WTC "Most Returns". Unlike BAC, an unlisted FC yields no flow.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class FAC : PZB
	{
		private readonly Func<PNB,string> _getReadableProgression;
		private string _gameTranslationKey;
		private int? _gameVariation;
		private string _progression;

		public FAC(int id, int playerNumber, SZB displayVariation, int score, int displayRank, int gameMapId, string gameName, string playerName, 
				string translationKey, string progression, int? gameVariation, Func<PNB, string> getReadableProgression) 
		: base(id, playerNumber, displayVariation, score, displayRank, gameMapId, gameName, playerName, false) {
			_getReadableProgression = getReadableProgression;
			GameTranslationKey = translationKey;
			GameVariation = gameVariation;
			Progression = progression;
		}

		public string ReadableProgression
		{
			// Evaluated through the constructor's delegate on each read, and not cached.
			get { return _getReadableProgression(AB.PD); }
		}

		public string GameTranslationKey
		{
			get { return _gameTranslationKey; }
			private set { _gameTranslationKey = value; }
		}

		public int? GameVariation
		{
			get { return _gameVariation; }
			private set { _gameVariation = value; }
		}

		public string Progression
		{
			get {
				return _progression;
			}
			private set { _progression = value; }
		}

		/// <summary>
		/// Handles FC 0, 4, 9, 13, 18 and 22. Any other value, for example 2, returns null, which
		/// ZB and AC pass straight to their callers.
		/// </summary>
		private GBC CreateSoloFlow(bool isMultiplayerGame) { 
			switch (FC) {
				case 0: 
					return CreateAccuracyZonesFlow(isMultiplayerGame);
				case 4:
					return CreateKnockdownFlow(isMultiplayerGame); 
				case 9:
					return CreateVanBuckUpShuffleFlow(isMultiplayerGame);
				case 13:
					return CreateBigHouseFlow(isMultiplayerGame);
				case 18: 
					return CreateUpItemEliminationFlow(isMultiplayerGame); 
				case 22:
					return CreateDroneAbductionFlow(isMultiplayerGame); 
				default: 
					return null;
			}

		} 

		/// <summary>
		/// Shared by FC 0 and FC 18, which differ only in model (KC versus SC) and rules (WBC
		/// versus XBC), each built with the multiplayer flag.
		/// </summary>
		private GBC CreateAccuracyZonesFlow(NBC model, VBC rules, bool isMultiplayerGame) {
			var game = new JBC(new SVB(FC, GC, HC, Progression, "Accuracy Zones"), model, rules, isMultiplayerGame);
			return game;
		}

		/// <summary>
		/// Big House (FC 13) and Drone Abduction (FC 22) both end here, with models from QC and UC
		/// respectively.
		/// </summary>
		private GBC CreateHalfTableFlow(HFC model , bool isMultiplayerGame) {
			var game = new GFC(new SVB(FC, GC, HC, Progression, "Half Table"), model , isMultiplayerGame);
			return game;
		}

		private GBC CreateAccuracyZonesFlow(bool isMultiplayerGame) {
			var model = QZB.KC(BC, HC, FC);
			var game = CreateAccuracyZonesFlow(model , new WBC(isMultiplayerGame), isMultiplayerGame);
			return game;
		}

		private GBC CreateKnockdownFlow(bool isMultiplayerGame) {
			var model = QZB.MC(BC, HC, FC); 
			var game = CreateShotsMadeFlow(model, isMultiplayerGame); 
			return game; 
		}
		
		private GBC CreateVanBuckUpShuffleFlow(bool isMultiplayerGame) {
			var model = QZB.OC(BC, HC, FC);
			return CreateShotsMadeFlow(model, isMultiplayerGame); 
		}
		
		private GBC CreateBigHouseFlow(bool isMultiplayerGame) {
			var model = QZB.QC(BC, HC, FC);
			return CreateHalfTableFlow(model, isMultiplayerGame);
		}

		private GBC CreateUpItemEliminationFlow(bool isMultiplayerGame) {
			var model = QZB.SC(BC, HC, FC);
			return CreateAccuracyZonesFlow(model , new XBC(isMultiplayerGame), isMultiplayerGame);
		}

		private GBC CreateDroneAbductionFlow(bool isMultiplayerGame) {
			var model = QZB.UC(BC, HC, FC);
			return CreateHalfTableFlow(model, isMultiplayerGame); 
		} 

		/// <summary>
		/// Knockdown (FC 4) and Van Buck Up Shuffle (FC 9) both produce a WTC labelled "Most
		/// Returns", differing only in the model method (MC versus OC).
		/// </summary>
		private GBC CreateShotsMadeFlow(DLC model, bool isMultiplayerGame)
		{
			var game = new WTC(new SVB(FC, GC, HC, Progression, "Most Returns"), model, isMultiplayerGame);
			return game;
		}	

		/// <summary>
		/// ZB asks for the solo flow and AC for the multiplayer flow. Either may be null for an
		/// unhandled FC.
		/// </summary>
		public override GBC ZB() {
			return CreateSoloFlow(false);
		}

		public override GBC AC() {
			return CreateSoloFlow(true);
		}
	}
}
