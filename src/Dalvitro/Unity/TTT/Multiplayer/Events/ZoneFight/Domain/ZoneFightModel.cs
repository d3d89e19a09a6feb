/*
 * Holds a zone fight match's state: both players, each wrapping an IPlayer with its own results
 * object, plus rotation, rematch and arena values. Each outcome method updates both results
 * objects as a pair, so the winner's and loser's sides are written together, and UpdatePlayer2
 * copies supplied values into player 2's results.
 */
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Models.Multiplayer;
using Dalvitro.Unity.TTT.Models.Repositories;
using Dalvitro.Unity.TTT.Multiplayer.Events.EventIntro;
using Dalvitro.Unity.TTT.Models.Domain;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.Domain
{
	public class ZoneFightModel : YObject, IEventModel
	{
		private readonly ZoneFightResultsPlayer1 p1Results;
		private readonly ZoneFightResultsPlayer2 p2Results;

		public ZoneFightModel(bool isRotated, IPlayer player1, IPlayer player2, IBatSkinRepo skinRepo, ILuckyDipRepo luckyDipRepo, bool isRematch)
		{
			// Only player 1's results get the skin repo; player 2's results are built with the
			// lucky dip repo alone.
			p1Results = new ZoneFightResultsPlayer1(skinRepo, luckyDipRepo);
			p2Results = new ZoneFightResultsPlayer2(luckyDipRepo);
			Player1 = new ZoneFightPlayer1(player1, p1Results);
			Player2 = new ZoneFightPlayer2(player2, p2Results);
			IsRotated = isRotated;
			IsRematch = isRematch;
			// The arena is fixed here and is not taken from any argument.
			Arena = ArenaData.NightClub;
		}

		public ArenaData Arena { get; private set; }

		public bool IsRematch { get; private set; }

		public bool IsRotated { get; private set; }

		/// <summary>
		/// These explicit interface members hand out the typed players as IMultiPlayer, so callers
		/// going through IEventModel get the same objects as Player1 and Player2.
		/// </summary>
		IMultiPlayer IEventModel.Player1
		{
			get {
				return Player1;
			}
		}

		public ZoneFightPlayer1 Player1 { get; private set; }

		IMultiPlayer IEventModel.Player2
		{
			get {
				return Player2;
			}
		}

		public ZoneFightPlayer2 Player2 { get; private set; }

		public void MatchAborted()
		{
			p1Results.UpdateForAbortedMatch();
			p2Results.UpdateForAbortedMatch();
		}

		/// <summary>
		/// The forfeiting side records a forfeit and the opponent wins by default; only that
		/// default winner receives normalisedTimeRemaining.
		/// </summary>
		public void Player1Forfeit(float normalisedTimeRemaining)
		{
			p1Results.UpdateForForfeit();
			p2Results.UpdateForWinByDefault(normalisedTimeRemaining);
		}

		public void Player1Wins()
		{
			p1Results.UpdateForWin();
			p2Results.UpdateForLoss();
		}

		public void Player2Forfeit(float normalisedTimeRemaining)
		{
			p1Results.UpdateForWinByDefault(normalisedTimeRemaining);
			p2Results.UpdateForForfeit();
		}

		public void Player2Wins()
		{
			p1Results.UpdateForLoss();
			p2Results.UpdateForWin();
		}

		public void UpdatePlayer2(byte goodSportBonus, float levelBonusPercentage, uint prestigeBeforeMatch, LuckyDipRange range, ushort? skinId, byte winnerBonus)
		{
			p2Results.Update(goodSportBonus, levelBonusPercentage, prestigeBeforeMatch, range, skinId, winnerBonus);
		}
	}
}
