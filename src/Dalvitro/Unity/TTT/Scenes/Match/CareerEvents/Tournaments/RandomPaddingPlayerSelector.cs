/*
 * Picks padding players from alias slots, six per id, avoiding slots already used, and gives each
 * player a new id counting up from 100.
 */
using System;
using Dalvitro.Unity.TTT.Models;
using Random = System.Random;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments
{
  public class RandomPaddingPlayerSelector
  {
    private const int nAliases = 6;
    private readonly bool[] history;
    private readonly int[] ids;
    private readonly Random random;
    private int nextAliasId;

    public RandomPaddingPlayerSelector(int[] ids)
    {
      this.ids = ids;
      history = new bool[ids.Length * nAliases];
      random = new Random();
      nextAliasId = 100;
    }

    public Player Select()
    {
      int index;
      var count = 0;
      do
      {
        index = random.Next(0, history.Length);
        if (!history[index])
          break;
      } while (++count < 1000);

      history[index] = true;

      // For example, slot 13 gives ids[2] with alias 2.
      var player = index / nAliases;
      var alias = index % nAliases + 1;
      var data = CpuPlayerData.GetForIndex(ids[player]).GetAlias(alias);

      return Player.CreatePadding(nextAliasId++, data.LongName, data.LongName, data.Country);
    }
  }
}
