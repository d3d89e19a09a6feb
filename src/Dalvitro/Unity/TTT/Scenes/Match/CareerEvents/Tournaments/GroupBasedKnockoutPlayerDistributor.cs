/*
 * Builds a 32-slot knockout draw with the human in the last slot of a randomly chosen block of
 * four. Three opponents fill the rest of that block in shuffled order. Three more go one each into
 * the blocks of 4, 8 and 16 slots that the human's block would meet next, and all remaining slots
 * get padding players.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Models;
using System.Linq;
using Debug = UnityEngine.Debug;
using Random = UnityEngine.Random;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments
{
  public class GroupBasedKnockoutPlayerDistributor
  {
    private readonly ushort flagId;
    private readonly string humanName;
    private readonly int[] opponentIds;
    private readonly int[] paddingIds;
    private readonly int start;

    public GroupBasedKnockoutPlayerDistributor
    (
      string humanName,
      ushort flagId,
      int[] opponentIds,
      int[] paddingIds
    )
    {
      this.humanName = humanName;
      this.flagId = flagId;
      this.opponentIds = opponentIds;
      this.paddingIds = paddingIds;

      // Block 0 to 7, since Unity's integer Range excludes 8.
      start = Random.Range(0, 8);
    }

    public Player[] Distribute()
    {
      var players = new Player[32];
      players[start * 4 + 3] = Player.CreateHuman(humanName, flagId);

      CreateAndAsignOpponents(players);
      CreateAndAssignPaddingPlayers(players);

      return players;
    }

    private void CreateAndAsignOpponents(Player[] players)
    {
      var spots = GetIndicesForSeededPlayers();

      for (var i = 0; i < opponentIds.Length; ++i)
      {
        var id = opponentIds[i];
        var data = CpuPlayerData.GetForIndex(id);
        var index = spots[i];

        players[index] = Player.CreateCpuOpponent(id, data.LongName, data.FullName, data.Country);
      }
    }

    private void CreateAndAssignPaddingPlayers(Player[] players)
    {
      var selector = new RandomPaddingPlayerSelector(paddingIds);
      for (var i = 0; i < players.Length; ++i)
        if (players[i] == null)
          players[i] = selector.Select();
    }

    /// <summary>
    /// Always fills six spots, so opponentIds needs at least six entries.
    /// </summary>
    private int[] GetIndicesForSeededPlayers()
    {
      var offset = start * 4;
      var indices = new int[opponentIds.Length];
      var node = new KnockoutPlayerDistributor.Node(2, offset);
      var n0Indices = new[] {0, 1, 2};
      n0Indices = n0Indices.Randomise().ToArray();

      indices[0] = offset + n0Indices[0];
      indices[1] = offset + n0Indices[1];
      indices[2] = offset + n0Indices[2];

      // Example with start 5: offset 20, human at 23, first three seeds in 20 to 22, then one in
      // 16 to 19, one in 24 to 31 and one in 0 to 15.
      node = node.Sibling();
      indices[3] = Random.Range(node.Min, node.Max + 1);

      node = node.Expand().Sibling();
      indices[4] = Random.Range(node.Min, node.Max + 1);

      node = node.Expand().Sibling();
      indices[5] = Random.Range(node.Min, node.Max + 1);

      return indices;
    }
  }
}
