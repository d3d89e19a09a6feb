  /*
   * Implements IEventEntryRequirement with an empty body and no members of its own.
   */
  using Dalvitro.Unity.TTT.Data;
  using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career;

  namespace Dalvitro.Unity.TTT.Models
  {
    public class NullEventEntryRequirement: IEventEntryRequirement
    {
    }
  }
