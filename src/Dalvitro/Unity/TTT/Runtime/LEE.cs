/*
 * Hands each incoming value, together with BB.KB and QB, to a JY built from the WBB source. JY's
 * next value goes to UB and its done flag to VB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class LEE : QCE
    {
        private readonly JY LB;

        public LEE(WBB source, BZ context) : base(context) => LB = new JY(source);

        protected override void XB(ushort value)
        {
            LB.DB(BB.KB, QB, value, out bool done, out ushort? next);
            UB = next;
            VB = done;
        }
    }
}
