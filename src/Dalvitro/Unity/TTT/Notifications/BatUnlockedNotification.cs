/*
 * Carries the integer id of an unlocked bat, which is set only by the constructor.
 */
namespace Dalvitro.Unity.TTT.Notifications
{
  public class BatUnlockedNotification
  {
    public BatUnlockedNotification(int id)
    {
      Id = id;
    }

    public int Id { get; private set; }
  }
}
