/*
 * Abstract base that adds an operation and a target to the inherited behavior. DD creates the
 * operation and ED hands it to SJ.AB and clears both fields. While the operation exists, YB and OC
 * go through its IB method.
 */
namespace A
{
    public abstract class AME : EKE
    {
        private QUE operation;
        private VLE target;
        protected AME(DME config, EME services) : base(config, services)
        {
        }
        public VLE QE
        {
            protected get
            {
                return this.target;
            }
            set
            {
                this.target = value;
            }
        }
        public override void YB()
        {
            if (this.operation != null)
            {
                // IB gets null here, so no callback is attached before base.YB runs.
                this.operation.IB(null);
            }
            base.YB();
        }
        public override void OC()
        {
            this.JD();
            if (this.operation == null)
            {
                base.OC();
                return;
            }
            // Here base.OC is not called directly; it is passed to IB as a callback.
            this.operation.IB(new System.Action(base.OC));
        }
        public override void YC()
        {
            this.DB.HC(default(System.Nullable<uint>));
            this.ID<UWD>(new UWD());
            this.QE.GD();
        }
        protected override void DD()
        {
            this.JD();
            this.DB.FC();
            this.operation = this.HD.IC(this.BB.SB, this.BB.TB, new System.Action(this.KD));
            this.ID<QWD>(new QWD());
        }
        protected override void ED()
        {
            this.DB.HC(default(System.Nullable<uint>));
            this.QE = null;
            Dalvitro.Unity.TTT.Runtime.SJ.AB(this.operation);
            // With the field cleared, later OC calls go straight to base.OC.
            this.operation = null;
        }
    }
}
