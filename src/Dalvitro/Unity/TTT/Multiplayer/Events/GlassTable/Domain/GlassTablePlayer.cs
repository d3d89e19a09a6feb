/*
 * Adapts a domain IPlayer to the multiplayer player interface by forwarding the name, flag, card,
 * prestige, reputation and skin to it. Prestige and skin writes also go through to the wrapped
 * player. The constructor registers itself with its results object before storing it, so the
 * results know their player from the start.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain
{
  using Dalvitro.Unity.TTT.Models.Multiplayer;
  using Dalvitro.Unity.TTT.Models.Domain;

  using System;

  public abstract class GlassTablePlayer : IMultiPlayer
  {
    private readonly IPlayer player;

    protected GlassTablePlayer(IPlayer player, GlassTableResultsPlayer results)
    {
      this.player = player;

      // Registration happens before Results is assigned, so the results object holds this wrapper
      // before anyone can read Results.
      results.SetPlayer(this);

      this.Results = results;

      // Every glass-table player gets bat 4, and the private setter keeps it fixed from outside.
      this.BatId = 4;
    }

    public Byte BatId { get; private set; }

    public UInt16 FlagCode
    {
      get
      {
        return player.FlagCode;
      }
    }

    public String Name
    {
      get
      {
        return player.Name;
      }
    }

    public PlayerCards PlayerCard
    {
      get
      {
        return player.PlayerCard;
      }
    }

    public UInt32 Prestige
    {
      get
      {
        return player.Prestige;
      }

      set
      {
        player.Prestige = value;
      }
    }

    public UInt32 Reputation
    {
      get
      {
        return player.Reputation;
      }
    }

    public IMatchResultsPlayer Results { get; private set; }

    public UInt16 SkinId
    {
      get
      {
        return player.SkinId;
      }

      set
      {
        player.SkinId = value;
      }
    }

    public Warnings Warning { get; private set; }
  }
}
