/*
 * An MRE state that sends PB through LB. It reacts to an HME reply with OB.NL; the callback given
 * with 10f runs LB.GC and then AB.MB. FB calls AB.MB and GB calls BE on PB before AB.OB.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
	public sealed class ORE : MRE
	{
		public ORE(HVE owner) : base(owner)
		{
		}

		public PGE PB { private get; set; }

		public override void DB()
		{
			LB.JC((XJF)PB).

							CB<HME>(
								(x) =>
								{
									OB.NL();
								}).


							EB(10f, () =>
									{
										LB.GC();
										AB.MB();
									}).


							LB();

			OB.AL();
		}

		public override void EB()
		{
			// After this PB is null, so a later GB would fail at the KEE cast call.
			PB = null;
		}

		public override void FB()
		{
			AB.MB();
		}

		public override void GB()
		{
			((KEE)PB).BE();
			AB.OB();
		}
	}
}
