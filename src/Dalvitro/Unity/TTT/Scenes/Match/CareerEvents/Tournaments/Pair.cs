/*
 * Holds two players who meet in one knockout match and tracks whether the human or a padding
 * player is in it. When the human is present, Opponent is the other of the two.
 */
using System;
using System.Linq;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Models;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments
{
  public class Pair
  {
    public Pair(PlayerCache playerCache, TournamentPairGameState state)
    {
      HasPadding = state.HasPadding;
      HasPlayer = state.HasPlayer;
      Index = state.Index;
      Players = playerCache.ArrayFromIds(state.Players);

      // Opponent is not saved; it is derived again from the restored players.
      if (HasPlayer) Opponent = Players[0].IsPlayer ? Players[1] : Players[0];
    }

    public Pair(int index, Player p1, Player p2)
    {
      Index = index;
      Players = new[] {p1, p2};
      HasPlayer = p1.IsPlayer || p2.IsPlayer;
      HasPadding = p1.IsPadding || p2.IsPadding;

      if (HasPlayer) Opponent = p1.IsPlayer ? p2 : p1;
    }

    public bool HasPadding { get; private set; }
    public bool HasPlayer { get; private set; }
    public int Index { get; private set; }
    public Player Opponent { get; private set; }
    public Player[] Players { get; private set; }

    public Player GetPaddingPlayer()
    {
      if (Players[0].IsPadding && Players[1].IsPadding)
        return Players[UnityEngine.Random.Range(0, 2)];

      if (Players[0].IsPadding) return Players[0];

      if (Players[1].IsPadding) return Players[1];

      throw new InvalidOperationException("None of the players is padding players.");
    }

    public Player GetWinner()
    {
      if (Players[0].IsDefeated && Players[1].IsDefeated)
        throw new InvalidOperationException("Both players are beaten - there is no winner!");

      // If neither player is defeated yet, Players[0] is returned.
      return Players[0].IsDefeated ? Players[1] : Players[0];
    }

    /// <summary>
    /// Only ids are stored, and loading resolves them through a PlayerCache.
    /// </summary>
    public TournamentPairGameState SaveGameState()
    {
      return new TournamentPairGameState
      {
        HasPadding = HasPadding,
        HasPlayer = HasPlayer,
        Index = Index,
        Players = Players.Select(p => p.Id).ToArray()
      };
    }
  }
}
