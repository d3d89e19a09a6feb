/*
 * Turns tournament Player data into the plain values the bracket chips show. A pair view model
 * wraps the first two players of a match. Each player view model records the display name, whether
 * that player is the user, and whether they lost in the given round.
 */
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments;

namespace Dalvitro.Unity.TTT.UI.Knockout
{
  public class KnockoutViewModelBase
  {
    public KnockoutViewModelBase()
    {
        
    }

    public class PairsViewModel
    {
      /// <summary>
      /// The model needs at least two entries; any entries after the second are ignored.
      /// </summary>
      public PairsViewModel(int round, System.Collections.Generic.IList<Player> model)
      {
        Players = new PlayerViewModel[2];
        for (int i = 0; i < 2; i++)
        {
          Players[i] = new PlayerViewModel(round, model[i]);
        }
      }

      public PlayerViewModel[] Players
      {
        get;
        private set;
      }
    }

    public class PlayerViewModel
    {
      public PlayerViewModel(int round, Player model)
      {
        Name = model.LongName;
        // IsDefeated stays false when there is no defeat round. Otherwise it is true only for that
        // exact round, so round 2 with a defeat in round 3 gives false.
        if (model.DefeatedInRound != null)
        {
          IsDefeated = round == model.DefeatedInRound.Value;
        }
        IsPlayer = model.IsPlayer;
      }

      public bool IsDefeated
      {
        get;
        private set;
      }

      public bool IsPlayer
      {
        get;
        private set;
      }

      public string Name
      {
        get;
        private set;
      }
    }
  }
}
