using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Runtime
{
  /// <summary>
  /// shared access to the active controller.
  /// </summary>
  public static class JCD {
    public static FBC CB {get;set;}
    public static WBB DB {get;set;}
  }
}
