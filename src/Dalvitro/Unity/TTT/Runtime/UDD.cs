/*
 * CPU hitter that fires when the tracked ball's FM reading drops and GK.MB accepts it against 3.5.
 * When it fires, it disables itself, clamps FM to 3.5, picks a shot from settings if none is held,
 * and calls NC. The held shot is kept between hits until RC is called again.
 */
using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Runtime
{
    [NJF(OJF.BB, "/logs/cpuBallHitter.log", true, "")]
    public sealed class UDD : TDD
    {
        private readonly QZC settings;
        private float previousDistance;
        private QUC shot;

        public UDD(int end, QZC settings) : base(end, settings.get_RB())
        {
            this.settings = settings;
        }

        public QUC RC()
        {
            set_SC(settings.YB());

            TOB.SOB.EB(get_SC());
            return get_SC();
        }

        public QUC get_SC()
        {
            QUC current;
            current = shot;
            return current;
        }

        private void set_SC(QUC value)
        {
            shot = value;
        }

        protected override void IC(PKD bat)
        {
            if (get_JC())
            {
                return;
            }
            if (((base.HB.FM < previousDistance)) && (GK.MB(base.HB.FM, 3.5f, 1)))
            {
                this.XB();
                base.HB.FM = 3.5f;
                if (get_SC() == null)
                {
                    RC();
                }
                this.NC(bat, get_SC(), new GAD(base.HB.VL, base.HB.VL, base.HB.VL, this.DB, base.HB.IP));

            }else
            {
                // Recorded only when no hit fires, so each comparison is against the last non-hit
                // reading.
                previousDistance = base.HB.FM;
            }

        }
    }
}
