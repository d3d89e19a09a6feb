/*
 * Target command 44. It adds no fields beyond QGE's target id.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
	public sealed class RGE : QGE
	{
		// Constructors
		public RGE () {
		}

		public RGE(byte[] buffer)
			: base (buffer)
		{
		}

		// Properties (Public)
		public override byte RD {
			get {
				return 44;
			}
		}
	}
}
