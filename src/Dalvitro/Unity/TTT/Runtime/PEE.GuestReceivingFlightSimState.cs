/*
 * Only messages whose FG is higher than the stored AB.EB are processed further, and that FG is
 * then saved.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class PEE : OEE
    {
        public PEE(JIE session, KJE connection) : base(session, connection)
        {

        }

        public override void FB(GME message)
        {
            BB.TB(message);
            // With 5 stored, an incoming FG of 5 or lower returns here, after TB has already run.
            if (message.FG <= AB.EB) return;

            BB.OB(message);

            AB.EB = message.FG;
            AB.FB = false;

            BB.LB();

            BB.QB();
        }

        protected override void DB()
        {
            // Zero lets the next message with a positive FG pass the check in FB.
            AB.EB = 0;

            LB();
        }

        public override void HB()
        {
            BB.RB();
        }
    }
}
