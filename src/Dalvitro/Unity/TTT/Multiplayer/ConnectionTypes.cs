/*
 * Whether a session is local or online, as reported by ISession.ConnectionType.
 */
namespace Dalvitro.Unity.TTT.Multiplayer
{
  public enum ConnectionTypes
  {
    Local,
    Online
  }
}
