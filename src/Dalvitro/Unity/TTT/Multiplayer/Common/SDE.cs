/*
 * Like QDE, but it passes 1 to YP and AQ and runs HD.get_ST().SM with a callback that calls HD.VT
 * if UL interrupted the state and HD.WT otherwise.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Multiplayer.Common
{
    public sealed class SDE : BCE
    {
        private bool _interrupted;

        public SDE(WEE state) : base(state)
        {
        }

        public override void UL()
        {
            _interrupted = true;
        }

        public override void YJ()
        {
            YP(1f);
        }

        public override void IM()
        {
            AQ(1f);
        }

        private void OnFinished()
        {
            if (_interrupted)
            {
                HD.VT();
            }
            else
            {
                HD.WT();
            }
        }

        protected override void JM()
        {
            HD.get_ST().SM(OnFinished);
        }
    }
}
