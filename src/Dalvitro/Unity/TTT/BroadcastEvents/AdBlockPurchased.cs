
/*
 * Broadcast event with no data; subscribers react to its type alone.
 */
namespace Dalvitro.Unity.TTT.BroadcastEvents
{
    public class AdBlockPurchased : IBroadcastEvent
    {
    }
}
