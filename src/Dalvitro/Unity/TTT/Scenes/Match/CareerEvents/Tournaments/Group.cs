/*
 * Represents one tournament group, built either fresh or from a save whose player ids are resolved
 * through a PlayerCache. Sorting ranks players by their stats. RecordPlayerDefeats uses that
 * ranking to mark everyone but the top player as defeated, after which GetWinner returns the
 * single survivor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Models;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments
{
  public class Group
  {
    public Group(PlayerCache playerCache, TournamentGroupGameState state)
    {
      HasOpponent = state.HasOpponent;
      HasPlayer = state.HasPlayer;
      Index = state.Index;
      Players = playerCache.ArrayFromIds(state.Players);
    }

    public Group(int index, Player[] players)
    {
      Index = index;
      Players = players;
      HasPlayer = players.Any(p => p.IsPlayer);
      HasOpponent = players.Any(p => p.IsOpponent);
    }

    public bool HasOpponent { get; private set; }
    public bool HasPlayer { get; private set; }
    public int Index { get; private set; }
    public Player[] Players { get; private set; }

    /// <summary>
    /// Returns the first undefeated player in the current Players order and throws when all are
    /// defeated.
    /// </summary>
    public Player GetWinner()
    {
      foreach (var player in Players)
        if (!player.IsDefeated)
          return player;

      throw new InvalidOperationException("The group did not contain a winner!");
    }

    public void RecordPlayerDefeats()
    {
      SortPlayersInWinningOrderForcingHumanToTop().Skip(1).ForEach(p => p.Defeated(0));
    }

    public TournamentGroupGameState SaveGameState()
    {
      return new TournamentGroupGameState
      {
        HasOpponent = HasOpponent,
        HasPlayer = HasPlayer,
        Index = Index,
        Players = Players.Select(p => p.Id).ToArray()
      };
    }

    public void SortPlayersInRankOrderDescending()
    {
      // Ids are zero-padded to three digits, so string order equals numeric order for ids 0 to
      // 999.
      Players = Players.OrderByDescending(p => p.Id.ToString("000")).ToArray();
    }

    public IEnumerable<Player> SortPlayersInWinningOrder(bool forceHumanToTop = false)
    {
      if (forceHumanToTop)
        return SortPlayersInWinningOrderForcingHumanToTop();

      // Stats are compared as four-digit strings, which matches numeric order for values 0 to
      // 9999. The order is more wins, fewer losses, more for, fewer against, then more points. On
      // a full tie a CPU player sorts above the human, because "1" beats "0" in descending order.
      return Players.OrderByDescending(p => p.Stats.Won.ToString("0000"))
        .ThenBy(p => p.Stats.Lost.ToString("0000"))
        .ThenByDescending(p => p.Stats.For.ToString("0000"))
        .ThenBy(p => p.Stats.Against.ToString("0000"))
        .ThenByDescending(p => p.Stats.Points.ToString("0000"))
        .ThenByDescending(p => p.IsPlayer ? "0" : "1");
    }

    public IEnumerable<Player> SortPlayersInWinningOrderForcingHumanToTop()
    {
      return Players.OrderByDescending(p => p.Stats.Won.ToString("0000"))
        .ThenBy(p => p.Stats.Lost.ToString("0000"))
        .ThenByDescending(p => p.Stats.For.ToString("0000"))
        .ThenBy(p => p.Stats.Against.ToString("0000"))
        .ThenByDescending(p => p.Stats.Points.ToString("0000"))
        .ThenBy(p => p.IsPlayer ? "0" : "1");
    }
  }
}
