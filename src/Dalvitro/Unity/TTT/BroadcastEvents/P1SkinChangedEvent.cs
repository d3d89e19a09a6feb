
/*
 * Broadcast event carrying a ushort SkinId; ProfileForProd raises it whenever its stored skin
 * changes.
 */
namespace Dalvitro.Unity.TTT.BroadcastEvents
{
    public class P1SkinChangedEvent : IBroadcastEvent
    {
        public P1SkinChangedEvent(ushort skinId)
        {
            SkinId = skinId;
        }

        public ushort SkinId { get; private set; }
    }
}
