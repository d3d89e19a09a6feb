/*
 * Represents one knockout round as a list of pairs, built by pairing adjacent players or from a
 * save, and remembers the pair holding the human. GetWinners returns pair winners in pair order,
 * which keeps the bracket order for the next round.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments
{
  public class Round
  {
    public Round(PlayerCache players, TournamentRoundGameState state)
    {
      Number = state.Number;
      Pairs = state.Pairs.Select(p => new Pair(players, p)).ToList();

      // If several pairs held the human, the last one would be kept.
      foreach (var pair in Pairs)
        if (pair.HasPlayer)
          PairWithPlayerIn = pair;

      if (PairWithPlayerIn == null) throw new InvalidOperationException("Could not find pair with player in.");
    }

    public Round(int number, IList<Player> players)
    {
      Number = number;
      Pairs = new List<Pair>();

      int? index = null;
      var j = 0;
      // Players 0 and 1 form pair 0, players 2 and 3 form pair 1, and so on; an odd last player is
      // left out.
      for (var i = 0; i < players.Count / 2; i++)
      {
        var pair = new Pair(i, players[j], players[j + 1]);
        Pairs.Add(pair);

        if (pair.HasPlayer) index = i;

        j += 2;
      }

      if (!index.HasValue) throw new InvalidOperationException("Could not find pair with player in.");

      PairWithPlayerIn = Pairs[index.Value];
    }

    public int Number { get; private set; }
    public Pair PairWithPlayerIn { get; set; }
    public IList<Pair> Pairs { get; private set; }

    public IList<Player> GetWinners()
    {
      var winners = new List<Player>();
      foreach (var pair in Pairs) winners.Add(pair.GetWinner());

      return winners;
    }

    public TournamentRoundGameState SaveGameState()
    {
      return new TournamentRoundGameState
      {
        Number = Number,
        Pairs = Pairs.Select(p => p.SaveGameState()).ToArray()
      };
    }
  }
}
