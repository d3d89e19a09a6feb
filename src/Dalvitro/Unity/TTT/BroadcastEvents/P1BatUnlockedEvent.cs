
/*
 * Broadcast event carrying a byte BatId, so identifiers range from 0 to 255.
 */
namespace Dalvitro.Unity.TTT.BroadcastEvents
{
    public class P1BatUnlockedEvent : IBroadcastEvent
    {
        public P1BatUnlockedEvent(byte batId)
        {
            BatId = batId;
        }

        public byte BatId { get; private set; }
    }
}
