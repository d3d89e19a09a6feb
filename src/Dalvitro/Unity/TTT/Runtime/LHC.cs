/*
 * A KHC subclass whose JB swaps in its starting LC and KC, and whose KB rewrites BB at ten fixed
 * steps. Each step replaces whole collections rather than editing them, so a setting stays in
 * force until a later step replaces it. LC changes only at 10, 20, 45 and 55, IC only at 3, 10 and
 * 20, and KC at every step.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class LHC : KHC
	{
		public LHC(float scale) : base(scale) {}
		/// <summary>
		/// Runs inside LB after BB is built, so IC keeps the single HC entry at 0.5 from the base
		/// setup.
		/// </summary>
		protected override void JB()
		{
			BB.LC = new SC<MUC>
			(
				DZC.DB((MUC)new VUC(0.3f, 0.7f), 20), 
				DZC.DB((MUC)new RVC(0.6f, 0.8f), 20), 
				DZC.DB((MUC)new JVC(0.3f, 0.6f), 10)
			);
			BB.KC = new SC<VHB>
			(
				DZC.DB((VHB)new CYC(0.6f, 0.5f, 0.8f, HYC.Any), 30),
				DZC.DB((VHB)new QWC(0.6f, default(float?)), 20),
				DZC.DB((VHB)new XXC(1f, HYC.Any, true, default(float?)), 20),
				DZC.DB((VHB)new JYC(0.7f, HYC.Any, true, default(float?)), 20)
			);
		}
		/// <summary>
		/// Steps other than the listed ten leave BB unchanged. MB only increments, so each case
		/// runs at most once per instance, and only if MB is called often enough: reaching step 20
		/// takes twenty calls.
		/// </summary>
		protected override void KB(int step)
		{
			switch (step)
			{
				case 3:
					ApplyLevel3();
					break;
				case 10:
					ApplyLevel10();
					break;
				case 20:
					ApplyLevel20();
					break;
				case 35:
					ApplyLevel35();
					break;
				case 45:
					ApplyLevel45();
					break;
				case 55:
					ApplyLevel55();
					break;
				case 65:
					ApplyLevel65();
					break;
				case 75:
					ApplyLevel75();
					break;
				case 85:
					ApplyLevel85();
					break;
				case 95:
					ApplyLevel95();
					break;
			}
		}
		private void ApplyLevel3()
		{
			// First arguments rise from the JB values, such as 0.6 to 0.8, while the CYC range
			// narrows from 0.5–0.8 to 0.2–0.4.
			BB.KC = new SC<VHB>
			(
				DZC.DB((VHB)new CYC(0.8f, 0.2f, 0.4f, HYC.Any), 30),
				DZC.DB((VHB)new QWC(0.8f, default(float?)), 20),
				DZC.DB((VHB)new XXC(1f, HYC.Any, true, default(float?)), 20),
				DZC.DB((VHB)new JYC(0.8f, HYC.Any, true, default(float?)), 20)
			);
			// IC is cleared before adding so entries from earlier steps do not pile up; here the
			// HC value goes from 0.5 to 0.6.
			BB.IC.Clear();
			BB.IC.Add(new TPB(target => target.HC, new ZDD(0.6f, HYC.Any)));
		}
		private void ApplyLevel10()
		{
			BB.LC = new SC<MUC>
			(
				DZC.DB((MUC)new VUC(0.6f, 0.8f), 20), 
				DZC.DB((MUC)new RVC(0.7f, 0.9f), 20), 
				DZC.DB((MUC)new JVC(0.6f, 0.8f), 10)
			);
			BB.KC = new SC<VHB>
			(
				DZC.DB((VHB)new CYC(0.9f, 0.2f, 0.4f, HYC.Any), 30),
				DZC.DB((VHB)new QWC(0.9f, default(float?)), 20),
				DZC.DB((VHB)new XXC(1f, HYC.Any, true, default(float?)), 20),
				DZC.DB((VHB)new JYC(0.9f, HYC.Any, true, default(float?)), 20)
			);
			BB.IC.Clear();
			BB.IC.Add(new TPB(target => target.HC, new ZDD(0.8f, HYC.Any)));
			// The EC entry first appears at this step and is kept, with value 1, at step 20.
			BB.IC.Add(new TPB(target => target.EC, new BED(0.8f, HYC.Any)));
		}
		private void ApplyLevel20()
		{
			BB.LC = new SC<MUC>
			(
				DZC.DB((MUC)new VUC(1f), 20),
				DZC.DB((MUC)new RVC(1f), 20),
				DZC.DB((MUC)new JVC(1f), 10)
			);
			BB.KC = new SC<VHB>
			(
				DZC.DB((VHB)new CYC(1f, 0.2f, 0.4f, HYC.Any), 30),
				DZC.DB((VHB)new QWC(1f, default(float?)), 20),
				DZC.DB((VHB)new XXC(1f, HYC.Any, true, default(float?)), 20),
				DZC.DB((VHB)new JYC(1f, HYC.Any, true, default(float?)), 20)
			);
			BB.IC.Clear();
			BB.IC.Add(new TPB(target => target.HC, new ZDD(1f, HYC.Any)));
			BB.IC.Add(new TPB(target => target.EC, new BED(1f, HYC.Any)));
		}
		/// <summary>
		/// LC and IC stay as step 20 set them. From here on, the optional second arguments of QWC,
		/// XXC and JYC are supplied and grow with each step: 0.2 here, then 0.4, 0.6, 0.8, 1, 1.2
		/// and 1.6.
		/// </summary>
		private void ApplyLevel35()
		{
			BB.KC = new SC<VHB>
			(
				DZC.DB((VHB)new CYC(1f, 0.4f, 0.6f, HYC.Any), 30),
				DZC.DB((VHB)new QWC(1f, 0.2f), 20),
				DZC.DB((VHB)new XXC(1f, HYC.Any, true, 0.2f), 20),
				DZC.DB((VHB)new JYC(1f, HYC.Any, true, 0.2f), 20)
			);
		}
		private void ApplyLevel45()
		{
			// Adds PUC, NVC and a VUC spanning 0 to 1 ahead of the three step-20 entries, giving
			// six entries.
			BB.LC = new SC<MUC>
			(
				DZC.DB((MUC)new PUC(0.4f, 1f), 30),
				DZC.DB((MUC)new NVC(0.4f, 1f), 30),
				DZC.DB((MUC)new VUC(0f, 1f), 30),
				DZC.DB((MUC)new VUC(1f), 20),
				DZC.DB((MUC)new RVC(1f), 20),
				DZC.DB((MUC)new JVC(1f), 10)
			);
			BB.KC = new SC<VHB>
			(
				DZC.DB((VHB)new CYC(1f, 0.6f, 0.8f, HYC.Any), 30),
				DZC.DB((VHB)new QWC(1f, 0.4f), 20),
				DZC.DB((VHB)new XXC(1f, HYC.Any, true, 0.4f), 20),
				DZC.DB((VHB)new JYC(1f, HYC.Any, true, 0.4f), 20)
			);
		}
		private void ApplyLevel55()
		{
			// Keeps the three entries added at step 45 and the VUC(1f) entry, but drops RVC and
			// JVC.
			BB.LC = new SC<MUC>
			(
				DZC.DB((MUC)new PUC(0.4f, 1f), 30),
				DZC.DB((MUC)new NVC(0.4f, 1f), 30),
				DZC.DB((MUC)new VUC(0f, 1f), 30),
				DZC.DB((MUC)new VUC(1f), 20)
			);
			BB.KC = new SC<VHB>
			(
				DZC.DB((VHB)new CYC(1f, 0.6f, 1f, HYC.Any), 30),
				DZC.DB((VHB)new QWC(1f, 0.6f), 20),
				DZC.DB((VHB)new XXC(1f, HYC.Any, true, 0.6f), 20),
				DZC.DB((VHB)new JYC(1f, HYC.Any, true, 0.6f), 20)
			);
		}
		private void ApplyLevel65()
		{
			BB.KC = new SC<VHB>
			(
				DZC.DB((VHB)new CYC(1f, 0.7f, 1f, HYC.Any), 30),
				DZC.DB((VHB)new QWC(1f, 0.8f), 20),
				DZC.DB((VHB)new XXC(1f, HYC.Any, true, 0.8f), 20),
				DZC.DB((VHB)new JYC(1f, HYC.Any, true, 0.8f), 20)
			);
		}
		private void ApplyLevel75()
		{
			// From here through step 95, CYC uses its three-argument form and stays the same; only
			// the second arguments of the other three change.
			BB.KC = new SC<VHB>
			(
				DZC.DB((VHB)new CYC(1f, 1f, HYC.Any), 30),
				DZC.DB((VHB)new QWC(1f, 1f), 20),
				DZC.DB((VHB)new XXC(1f, HYC.Any, true, 1f), 20),
				DZC.DB((VHB)new JYC(1f, HYC.Any, true, 1f), 20)
			);
		}
		private void ApplyLevel85()
		{
			BB.KC = new SC<VHB>
			(
				DZC.DB((VHB)new CYC(1f, 1f, HYC.Any), 30),
				DZC.DB((VHB)new QWC(1f, 1.2f), 20),
				DZC.DB((VHB)new XXC(1f, HYC.Any, true, 1.2f), 20),
				DZC.DB((VHB)new JYC(1f, HYC.Any, true, 1.2f), 20)
			);
		}
		private void ApplyLevel95()
		{
			BB.KC = new SC<VHB>
			(
				DZC.DB((VHB)new CYC(1f, 1f, HYC.Any), 30),
				DZC.DB((VHB)new QWC(1f, 1.6f), 20),
				DZC.DB((VHB)new XXC(1f, HYC.Any, true, 1.6f), 20),
				DZC.DB((VHB)new JYC(1f, HYC.Any, true, 1.6f), 20)
			);
		}
	}
}
