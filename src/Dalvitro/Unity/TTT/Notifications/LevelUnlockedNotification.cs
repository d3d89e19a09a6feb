/*
 * Carries the CareerLevel that was unlocked, which is set only by the constructor.
 */
using Dalvitro.Unity.TTT.Models;

namespace Dalvitro.Unity.TTT.Notifications
{
  public class LevelUnlockedNotification
  {
    public LevelUnlockedNotification(CareerLevel level)
    {
      Level = level;
    }

    public CareerLevel Level { get; private set; }
  }
}
