
/*
 * Broadcast event carrying a ushort SkinId, set at construction and read-only afterwards.
 */
namespace Dalvitro.Unity.TTT.BroadcastEvents
{
    public class P2SkinChangedEvent : IBroadcastEvent
    {
        public P2SkinChangedEvent(ushort skinId)
        {
            SkinId = skinId;
        }

        public ushort SkinId { get; private set; }
    }
}
