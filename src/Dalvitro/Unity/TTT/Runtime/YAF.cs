/*
 * Sealed XAF subclass that forwards its constructor arguments and registers an AAE through RB.
 */
using Lanrimex.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class YAF : XAF
	{
		public YAF(TBF i, UBF n) : base(i, n)
		{
		}

		protected override void OB()
		{
			// Each OB call creates a new AAE instance.
			RB(new AAE());
		}
	}
}
