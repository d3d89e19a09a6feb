/*
 * Lays targets out with JDE, sends their OB values as an XLE and animates them. HN and IN clear
 * MB, then call CF or DF for BF or reset any other target's RB from the layout. They refresh BF
 * when the ACE timer allows, then start a sequence that applies the change, sends and animates. SM
 * restarts the timer, and WK sends the current state at once.
 */
using UnityEngine;
using Dalvitro.Unity;
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class UEE : ODE
    {
        readonly JBB connection;
        readonly JDE layout;
        readonly ACE timer;

        public UEE(TC owner, JBB connection, Func<float> timeSource, Action first, Action second, Action third)
            : base(owner, first, second, third)
        {
            this.connection = connection;
            layout = new JDE(this, EF);
            timer = new ACE(timeSource);
          	
            // Initialise the target statuses
            EF[0].CC(QG.LB(layout.VR(EF[0])));
            EF[1].CC(QG.LB(layout.VR(EF[1])));
            EF[2].CC(QG.LB(layout.VR(EF[2])));
            EF[3].CC(QG.LB(layout.VR(EF[3])));
        }

        public override void SM()
        {
            base.SM();
            timer.FB();
        }

        public override void HN(byte index, byte value)
        {
            KDE target = EF[index];
            target.MB = false;

            if (target == BF)
                CF();
            else
                target.RB = layout.VR(target);

            UpdateBaseTarget();

            // The change is wrapped to receive the sequence's continuation as its callback, and
            // SendTargets matches that shape through its Action parameter; AnimateTargets is
            // chained after them with GB.
            UJ.BB<YB>(MC
                .BB(next => target.YB(value, next), SendTargets)
                .GB(AnimateTargets)
                .FB(null), this);
        }

        public override void IN(byte index)
        {
            KDE target = EF[index];
            target.MB = false;

            if (target == BF)
                DF();
            else
                target.RB = layout.VR(target);

            UpdateBaseTarget();

            UJ.BB<YB>(MC
                .BB(target.ZB, SendTargets)
                .GB(AnimateTargets)
                .FB(null), this);
        }

        public void WK()
        {
            SendTargets(null);
        }

        private void UpdateBaseTarget()
        {
            // BF is laid out again only when timer.GB() returns true, and EB is called on the
            // timer each time it does.
            if (timer.GB())
            {
                timer.EB();
                BF.RB = layout.VR(BF);
            }
        }

        private void AnimateTargets()
        {
            BK.AB<KDE>(EF, target => target.AC());
        }

        private void SendTargets(Action onSent = null)
        {
            XLE update = new XLE(
                EF[0].OB,
                EF[1].OB,
                EF[2].OB,
                EF[3].OB,
                EF[4].OB
            );
            connection.PC<XLE>(update, onSent, null, null);
            connection.MC();
        }
    }
}
