/*
 * OAD hands out a new PAD on each AB call. PAD finishes after one action: OB sets LB to true and
 * returns whatever referee.NB gives, MB and NB pass through, and PB forwards to score.QB.
 */
#region


#endregion

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class OAD : GUC
    {
        public IUC AB()
        {
            return new PAD();
        }
    }

    public sealed class PAD : IUC, YWB
    {
        private bool completed;

        public PAD()
        {
        }

        public bool LB
        {
            get
            {
                return this.completed;
            }
            private set
            {
                this.completed = value;
            }
        }

        public UnityEngine.Vector3 MB(UnityEngine.Vector3 deviation)
        {
            return deviation;
        }

        public bool NB(GAD bestMatch)
        {
            return true;
        }

        public ZHB OB(IYC referee, GAD bestMatch, AZC currentTrend)
        {
            // LB is set before the referee call, so it is true even if that call throws.
            this.LB = true;
            return referee.NB();
        }

        public QUC PB(NYC score)
        {
            return score.QB();
        }

        public override string ToString()
        {
            return DUC.AB("Third Ball Attack", 1, new float?());
        }
    }
}
