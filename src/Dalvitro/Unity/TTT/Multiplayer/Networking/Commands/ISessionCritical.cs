namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands
{
    /// <summary>
    /// Marks a command whose NACK or time-out ends the session.
    /// </summary>
    public interface ISessionCritical
    {
    }
}
