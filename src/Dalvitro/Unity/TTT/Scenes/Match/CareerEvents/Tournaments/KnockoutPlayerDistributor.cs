/*
 * Builds a 32-slot knockout draw with the human at slot start and opponents placed by bracket
 * distance. With adjacent slots paired, opponent i (counting from 0) can first meet the human in
 * round i+1. All remaining slots get padding players. Node describes an aligned bracket block that
 * can grow to its parent or step to its sibling.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Models;
using System;
using Random = UnityEngine.Random;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments
{
  public class KnockoutPlayerDistributor
  {
    private readonly ushort flagId;
    private readonly string humanName;
    private readonly int[] opponentIds;
    private readonly int[] paddingIds;
    private readonly int start;

    public KnockoutPlayerDistributor(string humanName, ushort flagId, int[] opponentIds, int[] paddingIds, int start)
    {
      this.humanName = humanName;
      this.flagId = flagId;
      this.opponentIds = opponentIds;
      this.paddingIds = paddingIds;
      this.start = start;
    }

    public Player[] Distribute()
    {
      var players = new Player[32];
      players[start] = Player.CreateHuman(humanName, flagId);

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

    private int[] GetIndicesForSeededPlayers()
    {
      var discreetPlayers = opponentIds.Length;
      var indices = new int[discreetPlayers];
      // Example with start 5: the first opponent goes to 4, the second into 6 to 7, the third into
      // 0 to 3, the fourth into 8 to 15. Up to five opponents stay within the 32 slots.
      var node = new Node(start);

      if (discreetPlayers > 0)
      {
        node = node.Expand();
        // This is the partner slot of start within its pair.
        indices[0] = node.Min == start ? node.Max : node.Min;
      }

      if (discreetPlayers > 1)
      {
        node = node.Sibling();
        indices[1] = Random.Range(node.Min, node.Max + 1);
      }

      for (var i = 2; i < discreetPlayers; ++i)
      {
        node = node.Expand().Sibling();
        indices[i] = Random.Range(node.Min, node.Max + 1);
      }

      return indices;
    }

    /// <summary>
    /// A block of 2.Pow(order) slots starting at Min. Min is expected to be a multiple of the block
    /// size, which Node(start) and Expand both keep.
    /// </summary>
    public struct Node
    {
      private readonly int min;
      private readonly int order;

      public Node(int min) : this(0, min)
      {
      }

      public Node(int order, int min)
      {
        this.order = order;
        this.min = min;
      }

      public int Max => Min + 2.Pow(order) - 1;

      public int Min => min;

      /// <summary>
      /// Rounds Min down to the enclosing block of twice the size; for example, order 1 at 6
      /// becomes order 2 at 4.
      /// </summary>
      public Node Expand()
      {
        var n = 2.Pow(order + 1);
        var d = Min % n;
        var lowest = d == 0 ? Min : Min - d;

        return new Node(order + 1, lowest);
      }

      /// <summary>
      /// Returns the same-size neighbour within the parent block: order 1 at 4 gives 6, and at 6
      /// gives 4.
      /// </summary>
      public Node Sibling()
      {
        var n = 2.Pow(order + 1);
        var w = 2.Pow(order);
        var d = Min % n;
        var sibling = d == 0 ? Min + w : Min - d;

        return new Node(order, sibling);
      }
    }
  }
}
