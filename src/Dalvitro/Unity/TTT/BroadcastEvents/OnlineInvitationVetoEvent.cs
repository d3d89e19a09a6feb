
/*
 * Mutable broadcast event: any subscriber can call Veto, and Vetoed then stays true.
 */
namespace Dalvitro.Unity.TTT.BroadcastEvents
{
    public class OnlineInvitationVetoEvent : IBroadcastEvent
    {
        public bool Vetoed { get; private set; }

        public void Veto()
        {
            Vetoed = true;
        }
    }
}
