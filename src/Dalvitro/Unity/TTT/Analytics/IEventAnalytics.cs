namespace Dalvitro.Unity.TTT.Analytics
{
    /// <summary>
    /// Analytics for an event (be it a quick game, multiplayer, trophy event etc).
    /// </summary>
    public interface IEventAnalytics : System.IDisposable
    {
        /// <summary>
        /// The event has started.
        /// </summary>
        void EventStarted();

        /// <summary>
        /// The event was completed by the player.
        /// </summary>
        void EventCompleted(EventResult result);

        /// <summary>
        /// The event was quit by the player, I.e. before completion.
        /// </summary>
        void EventQuit();
    }
}
