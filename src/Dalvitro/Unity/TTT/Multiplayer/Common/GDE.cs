/*
 * An FDE whose XB hands the incoming value, together with BB.KB and QB, to one EX built from the
 * rules, then stores EX's two outputs in UB and VB.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Multiplayer.Common
{
    public sealed class GDE : FDE
    {
        private readonly EX _judge;

        public GDE(QAB rules, WX wx) : base(wx)
        {
            _judge = new EX(rules);
        }

        protected override void XB(ushort value)
        {
            _judge.DB(BB.KB, QB, value, out bool flag, out ushort? next);
            UB = next;
            VB = flag;
        }
    }
}
