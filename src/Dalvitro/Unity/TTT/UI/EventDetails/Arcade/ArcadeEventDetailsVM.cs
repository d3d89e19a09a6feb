/*
 * Holds the data for the arcade event details screen: the player's score, the friend and global
 * score lists, the event title, and the event index the view uses to pick the event picture.
 * Values are set only in the constructor.
 */
using System.Collections.Generic;
using Dalvitro.Unity.TTT.Scenes.Dev;

namespace Dalvitro.Unity.TTT.UI.EventDetails.Arcade
{
  public class ArcadeEventDetailsVM
  {
    public ArcadeEventDetailsVM(IArcadePlayerScore player,
      ICollection<IArcadePlayerScore> friends,
      ICollection<IArcadePlayerScore> globalPlayers,
      int eventIndex,
      string eventTitle
    )
    {
      Player = player;
      Friends = friends;
      GlobalPlayers = globalPlayers;
      EventIndex = eventIndex;
      EventTitle = eventTitle;
    }

    public int EventIndex { get; private set; }
    public string EventTitle { get; private set; }
    public ICollection<IArcadePlayerScore> Friends { get; private set; }
    public ICollection<IArcadePlayerScore> GlobalPlayers { get; private set; }
    public IArcadePlayerScore Player { get; private set; }
  }
}
