namespace Dalvitro.Unity.TTT.Runtime {
	/// <summary>
	/// A node whose Size is never assigned, so it keeps its default value.
	/// </summary>
	public sealed class NullOverlayNode : NullSceneNode, IOverlayNode {
        private Dimensions size;
        private float amount;

        public NullOverlayNode() {
        }

        public Dimensions Size {
            get { return this.size;}
        }

        public float ZOrder {
            get { return this.amount;}
            set { this.amount = value;}
        }
    }
}
