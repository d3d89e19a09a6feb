
/*
 * Broadcast event carrying a ushort FlagCode; ProfileForProd raises it whenever its stored flag
 * changes.
 */
namespace Dalvitro.Unity.TTT.BroadcastEvents
{
    public class P1FlagChangedEvent : IBroadcastEvent
    {
        public P1FlagChangedEvent(ushort flagCode)
        {
            FlagCode = flagCode;
        }

        public ushort FlagCode { get; private set; }
    }
}
