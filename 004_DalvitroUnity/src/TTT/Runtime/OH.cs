namespace Dalvitro.Unity.TTT.Runtime {
	/// <summary>
	/// A node whose size UM is never assigned, so it keeps its default value.
	/// </summary>
	public sealed class OH : NH, TD {
        private Dimensions size;
        private float amount;

        public OH() {
        }

        public Dimensions UM {
            get { return this.size;}
        }

        public float VM {
            get { return this.amount;}
            set { this.amount = value;}
        }
    }
}
