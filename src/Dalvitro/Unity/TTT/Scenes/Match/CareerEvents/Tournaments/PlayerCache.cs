/*
 * Rebuilds tournament players from saved states and resolves saved ids back to those Player
 * instances, so groups, pairs and rounds refer to the same objects.
 */
using System.Collections.Generic;
using System.Linq;
using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments
{
  public class PlayerCache
  {
    public PlayerCache(IEnumerable<TournamentPlayerGameState> states)
    {
      Players = states.Select(p => new Player(p)).ToList();
    }

    public IList<Player> Players { get; private set; }

    public Player this[int id]
    {
      get
      {
        // Linear search: the first match wins, and an unknown id throws.
        foreach (var player in Players)
          if (player.Id == id)
            return player;

        throw new System.InvalidOperationException("Could not find player with id: " + id);
      }
    }

    public Player[] ArrayFromIds(IEnumerable<int> ids)
    {
      return ids.Select(id => this[id]).ToArray();
    }
  }
}
