  /*
   * Declares an empty interface with no members and no base interface.
   */
  namespace Dalvitro.Unity.TTT.Models
  {
    public interface IEventEntryRequirement
    {
    }
  }
