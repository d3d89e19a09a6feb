/*
 * Builds a playable game flow (GBC) for one of six modes, chosen by FC. ZB asks for the solo
 * variant and AC for the multiplayer one. Both pass a flag to CreateSoloFlow, which dispatches to
 * a per-mode method. Each mode method gets a model from QZB using BC, HC and FC, picks rule or
 * sequence objects, and wraps them together with an SVB carrying FC, GC, HC, Progression and a
 * fixed label. ReadableProgression is recomputed on every read through the delegate supplied at
 * construction.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class BAC : PZB
	{
		private readonly Func<PNB,string> _getReadableProgression;
		private string _gameTranslationKey;
		private int? _gameVariation;
		private string _progression;

		public BAC(int id, int playerNumber, SZB displayVariation, int score, int displayRank, int gameMapId, string gameName, string playerName,
			string translationKey, string progression, int? gameVariation, Func<PNB, string> getReadableProgression)
			: base(id, playerNumber, displayVariation, score, displayRank, gameMapId, gameName, playerName, false) {
			_getReadableProgression = getReadableProgression;
			GameTranslationKey = translationKey;
			GameVariation = gameVariation;
			Progression = progression;
		}

		public string ReadableProgression
		{
			// The delegate is invoked on each access, and nothing is cached.
			get { return _getReadableProgression(AB.PD); }
		}

		public string GameTranslationKey
		{
			get { return _gameTranslationKey;}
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

		public override GBC ZB() {
			return CreateSoloFlow(false);
		}

		public override GBC AC() {
			return CreateSoloFlow(true);
		}

		/// <summary>
		/// FC values 2, 7, 11, 16, 20 and 25 each pick a flow. Any other value, for example 3,
		/// falls back to the skittle flow, so this method does not return null.
		/// </summary>
		private GBC CreateSoloFlow(bool isMultiplayerGame) {
			switch (FC) {
				case 2:
					return CreateSkittlePinFiveUpFlow(isMultiplayerGame);
				case 7:
					return CreateShootOutFlow(isMultiplayerGame);
				case 11:
					return CreateAccuracyFlow(isMultiplayerGame);
				case 16:
					return CreateMadMexFlow(isMultiplayerGame);
				case 20:
					return CreatePurePrecisionFlow(isMultiplayerGame);
				case 25:
					return CreateSquaresFlow(isMultiplayerGame);
				default:
					return CreateSkittlePinFiveUpFlow(isMultiplayerGame);
			}

		}

		/// <summary>
		/// Shared ODC builder labelled "Little House". Both the FC 7 and FC 25 paths end here,
		/// differing only in model, rules and sequence.
		/// </summary>
		private GBC CreateShootOutFlow(PDC model, JCC rules, FDC sequence, bool isMultiplayerGame) {
			var game = new ODC(new SVB(FC, GC, HC, Progression, "Little House"), model, rules, sequence, isMultiplayerGame);
			return game;
		}

		private GBC CreatePinFiveUpFlow(TIC model, bool isMultiplayerGame) {
			var game = new WIC(new SVB(FC, GC, HC, Progression, "Skittles"), model, isMultiplayerGame);
			return game;
		}

		private GBC CreateSquaresFlow(ILC model, AJC rules, bool isMultiplayerGame) {
			var game = new JLC(new SVB(FC, GC, HC, Progression, "Squares"), model, rules, isMultiplayerGame);
			return game;
		}

		/// <summary>
		/// Skittle (FC 2) and MadMex (FC 16) both become a WIC labelled "Skittles" and differ only
		/// in the QZB method that builds the model (LC versus RC).
		/// </summary>
		private GBC CreateSkittlePinFiveUpFlow(bool isMultiplayerGame) {
			var model = QZB.LC(BC, HC, FC);
			var game = CreatePinFiveUpFlow(model, isMultiplayerGame);
			return game;
		}

		/// <summary>
		/// FC 7 pairs the NC model with KCC rules and a GDC sequence.
		/// </summary>
		private GBC CreateShootOutFlow(bool isMultiplayerGame) {
			var model = QZB.NC(BC, HC, FC);
			return CreateShootOutFlow(model, new KCC(), new GDC(), isMultiplayerGame);
		}

		/// <summary>
		/// Accuracy (FC 11) and pure precision (FC 20) share the JLC "Squares" wrapper but use
		/// different rules, BJC versus CJC, each receiving the multiplayer flag.
		/// </summary>
		private GBC CreateAccuracyFlow(bool isMultiplayerGame) {
			var model = QZB.PC(BC, HC, FC);
			var rules = new BJC(isMultiplayerGame);
			return CreateSquaresFlow(model, rules, isMultiplayerGame);
		}

		private GBC CreateMadMexFlow(bool isMultiplayerGame) {
			var model = QZB.RC(BC, HC, FC);
			return CreatePinFiveUpFlow(model, isMultiplayerGame);
		}

		private GBC CreatePurePrecisionFlow(bool isMultiplayerGame) {
			var model = QZB.TC(BC, HC, FC);
			var rules = new CJC(isMultiplayerGame);
			return CreateSquaresFlow(model, rules, isMultiplayerGame);
		}

		/// <summary>
		/// FC 25 builds a VC model but passes it to the ODC builder with LCC and JDC, so the
		/// resulting flow carries the "Little House" label rather than "Squares".
		/// </summary>
		private GBC CreateSquaresFlow(bool isMultiplayerGame) {
			var model = QZB.VC(BC, HC, FC);
			return CreateShootOutFlow(model, new LCC(), new JDC(), isMultiplayerGame);
		}

	}
}
