/*
 * Keeps at most one pending bat-unlocked and one level-unlocked notification, persisted as
 * integers in the data store, with -1 meaning nothing is pending. Add keeps only the highest id or
 * level offered, and GetAndClear hands it back once and resets it. The private accessors convert
 * between the stored integer and a notification object, so the pending state survives restarts.
 */
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Data.Datums;
using Dalvitro.Unity.TTT.Models;

namespace Dalvitro.Unity.TTT.Notifications
{
  public class Notifications
  {
    private readonly IntDatum batUnlockedDatum;
    private readonly IntDatum levelUnlockedDatum;

    public Notifications(IDataStore store)
    {
      batUnlockedDatum = new IntDatum("Notifications.BatUnlocked", -1, store);
      levelUnlockedDatum = new IntDatum("Notifications.LevelUnlocked", -1, store);
    }

    public bool HasBatUnlockedPending { get { return batUnlocked != null; } }
    public bool HasLevelUnlockedPending { get { return levelUnlocked != null; } }

    public void Add(BatUnlockedNotification notification)
    {
      // Only a higher id replaces the pending one: with 3 pending, adding 5 replaces it and adding
      // 2 is ignored.
      if (batUnlocked == null || notification.Id > batUnlocked.Id)
      {
        batUnlocked = notification;
      }
    }

    public void Add(LevelUnlockedNotification notification)
    {
      // Levels compare by their underlying enum values, so the highest level unlocked wins.
      if (levelUnlocked == null || notification.Level > levelUnlocked.Level)
      {
        levelUnlocked = notification;
      }
    }

    /// <summary>
    /// Returns null when nothing is pending, and a second call in a row returns null because the
    /// stored value is reset to -1.
    /// </summary>
    public BatUnlockedNotification GetAndClear_BatUnlocked()
    {
      var result = batUnlocked;

      batUnlocked = null;
      return result;
    }

    public LevelUnlockedNotification GetAndClear_LevelUnlocked()
    {
      var result = levelUnlocked;

      levelUnlocked = null;
      return result;
    }

    #region Accessors

    private BatUnlockedNotification batUnlocked
    {
      // Each read builds a new object from the stored id, so the instance returned is never the
      // one passed to Add.
      get { return (batUnlockedDatum.Value != -1) ? new BatUnlockedNotification(batUnlockedDatum.Value) : null; }
      set
      {
        if (value == null)
        {
          batUnlockedDatum.Value = -1;
        }
        else
        {
          batUnlockedDatum.Value = value.Id;
        }
      }
    }

    private LevelUnlockedNotification levelUnlocked
    {
      // The stored integer is cast back to CareerLevel, the reverse of the cast in the setter.
      get { return (levelUnlockedDatum.Value != -1) ? new LevelUnlockedNotification((CareerLevel)levelUnlockedDatum.Value) : null; }
      set
      {
        if (value == null)
        {
          levelUnlockedDatum.Value = -1;
        }
        else
        {
          levelUnlockedDatum.Value = (int)(value.Level);
        }
      }
    }

    #endregion
  }
}
