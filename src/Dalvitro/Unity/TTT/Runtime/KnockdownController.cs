/*
 * Built by KnockdownView from PKC.OB(item). Its BC override passes DB.QB to YED.BC and then to
 * YED.HC, and then passes DB.QB.ZC to YED.RC, in that order.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class KnockdownController : QEC
    {
        public KnockdownController(PKC item, Action onConfirmed, Action onStarted) : base(item, onConfirmed, onStarted)
        {
        }

        protected override void BC()
        {
            YED.BC(this.DB.QB);
            YED.HC(this.DB.QB);
            YED.RC(this.DB.QB.ZC);
        }
    }
}
