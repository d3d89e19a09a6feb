/*
 * Text entry that passes one string to all three base text arguments.
 */
namespace Dalvitro.Unity.TTT.Runtime {
	public sealed class VFD: RFD {
		public VFD(string text, ushort channel): base(text, text, text, channel, LQB.AB) {
		}

		/// <summary>
		/// Builds an instance from the text and channel held on JPB.VB.
		/// </summary>
		public static VFD CC() {
			return new VFD(JPB.VB.UB, JPB.VB.SB);
		}
	}
}
