/*
 * Fills HB with a fixed table of five QC<SPC> entries, each pairing a first SPC item with a list
 * of follow-up items. The first four entries carry one or two follow-ups, and the last has none.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class EPC : DPC
	{

		public EPC()
		{
			// Every item is built through DPC.IB with the same argument of 10.
			this.HB = new QC<SPC>[]
			{
				new QC<SPC>(DPC.IB<SPC>(10, new SPC(this.BB, YBD.Left)), new LC<SPC>[]
				{
					DPC.IB<SPC>(10, new SPC(this.BB, YBD.Right)),
					DPC.IB<SPC>(10, new SPC(this.BB, YBD.Centre))
				}),
				new QC<SPC>(DPC.IB<SPC>(10, new SPC(CB, JPC.AB, IPC.BB, IPC.BB)), new LC<SPC>[]
				{
					DPC.IB<SPC>(10, new SPC(CB, JPC.BB, IPC.BB, IPC.BB)),
					DPC.IB<SPC>(10, new SPC(this.DB, JPC.CB, IPC.BB, IPC.BB))
				}),
				new QC<SPC>(DPC.IB<SPC>(10, new SPC(CB, IPC.EB)), new LC<SPC>[]
				{
					DPC.IB<SPC>(10, new SPC(this.DB, JPC.CB, IPC.AB, IPC.BB))
				}),
				new QC<SPC>(DPC.IB<SPC>(10, new SPC(CB, IPC.EB)), new LC<SPC>[]
				{
					DPC.IB<SPC>(10, new SPC(AB, JPC.CB, IPC.DB, IPC.EB))
				}),
				new QC<SPC>(DPC.IB<SPC>(10, new SPC(AB, JPC.CB, IPC.DB, IPC.DB)))
			};
		}
	}
}
