
namespace Dalvitro.Unity.TTT.BroadcastEvents
{
    /// <summary>
    /// Broadcast event carrying one float Level, set at construction and read-only afterwards.
    /// </summary>
    public class BoostLevelChangedEvent : IBroadcastEvent
    {
        public BoostLevelChangedEvent(float level)
        {
            Level = level;
        }

        public float Level { get; private set; }
    }
}
