/*
 * Holds the state of one glass-table match and turns each match outcome into result updates for
 * both sides. The constructor builds one results object per player and then wraps each incoming
 * player together with its results object, so the player wrappers and this model act on the same
 * results instances. Each outcome method makes one update on player 1's results and the matching
 * opposite update on player 2's, such as a win for one and a loss for the other. The interface
 * properties expose the typed players as IMultiPlayer.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain
{
  using Dalvitro.Unity.TTT.Models;
  using Dalvitro.Unity.TTT.Models.Domain;
  using Dalvitro.Unity.TTT.Models.Multiplayer;
  using Dalvitro.Unity.TTT.Models.Repositories;
  using Dalvitro.Unity.TTT.Multiplayer.Events.EventIntro;
  using Dalvitro.Unity.TTT.Multiplayer.Interfaces;

  using System;

  public class GlassTableModel : YObject, IEventModel
  {
    /// <summary>
    /// The same instance is handed to GlassTablePlayer1 in the constructor, so outcome updates made
    /// here are seen through Player1.Results too.
    /// </summary>
    private readonly GlassTableResultsPlayer1 p1Results;
    private readonly GlassTableResultsPlayer2 p2Results;

    public GlassTableModel(
      Boolean isRotated,
      IPlayer player1,
      IPlayer player2,
      IBatSkinRepo skinRepo,
      ILuckyDipRepo luckyDipRepo,
      Boolean isRematch)
    {
      // The results must exist before the players are built, because each player wrapper takes its
      // results object in its constructor.
      this.p1Results = new GlassTableResultsPlayer1(skinRepo, luckyDipRepo);
      this.p2Results = new GlassTableResultsPlayer2(luckyDipRepo);

      this.Player1 = new GlassTablePlayer1(player1, this.p1Results);
      this.Player2 = new GlassTablePlayer2(player2, this.p2Results);

      this.IsRotated = isRotated;
      this.IsRematch = isRematch;
      // The arena is fixed to ArenaData.DgOne, and no constructor argument changes it.
      this.Arena = ArenaData.DgOne;
    }

    public ArenaData Arena { get; private set; }

    public Boolean IsRematch { get; private set; }

    public Boolean IsRotated { get; private set; }

    /// <summary>
    /// The explicit interface member returns the typed player, so callers that hold the interface
    /// reach the same object.
    /// </summary>
    IMultiPlayer IEventModel.Player1
    {
      get
      {
        return this.Player1;
      }
    }

    public GlassTablePlayer1 Player1 { get; private set; }

    IMultiPlayer IEventModel.Player2
    {
      get
      {
        return this.Player2;
      }
    }

    public GlassTablePlayer2 Player2 { get; private set; }

    /// <summary>
    /// Only player 1's prestige gain is exposed here.
    /// </summary>
    public Byte P1PrestigeWon
    {
      get
      {
        return this.p1Results.PrestigeWon;
      }
    }

    public void MatchAborted()
    {
      this.p1Results.UpdateForAbortedMatch();
      this.p2Results.UpdateForAbortedMatch();
    }

    /// <summary>
    /// The forfeiting side records a forfeit, and the time remaining goes only to the opponent's
    /// default win.
    /// </summary>
    public void Player1Forfeit(Single normalisedTimeRemaining)
    {
      this.p1Results.UpdateForForfeit();
      this.p2Results.UpdateForWinByDefault(normalisedTimeRemaining);
    }

    public void Player1Wins()
    {
      this.p1Results.UpdateForWin();
      this.p2Results.UpdateForLoss();
    }

    public void Player2Forfeit(Single normalisedTimeRemaining)
    {
      this.p1Results.UpdateForWinByDefault(normalisedTimeRemaining);
      this.p2Results.UpdateForForfeit();
    }

    public void Player2Wins()
    {
      this.p1Results.UpdateForLoss();
      this.p2Results.UpdateForWin();
    }

    /// <summary>
    /// Only player 2's results take these values through the model, and they are passed on
    /// unchanged.
    /// </summary>
    public void UpdatePlayer2(Byte goodSportBonus, Single levelBonusPercentage, UInt32 prestigeBeforeMatch, LuckyDipRange range, UInt16? skinId, Byte winnerBonus)
    {
      this.p2Results.Update(
        goodSportBonus,
        levelBonusPercentage,
        prestigeBeforeMatch,
        range,
        skinId,
        winnerBonus);
    }
  }
}
