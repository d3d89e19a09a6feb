
/*
 * Broadcast event carrying an int Index that, unlike the other events' payloads, any subscriber
 * can overwrite.
 */
namespace Dalvitro.Unity.TTT.BroadcastEvents
{
    public class InMatchHumanBatChange : IBroadcastEvent
    {
        public int Index { get; set; }

        public InMatchHumanBatChange(int index)
        {
            Index = index;
        }
    }
}
