/*
 * Base for configurations that build a TZC once and then change it as a counter rises. LB builds
 * BB with defaults sized by the constructor's scale, calls the JB hook so a subclass can replace
 * parts, and wraps BB in an SFD. MB pre-increments level, so the first call passes 1 to KB. LB
 * must run before MB, since overrides write into BB.
 */
using System.Collections.Generic;

namespace Dalvitro.Unity.TTT.Runtime
{
	public abstract class KHC
	{
		private readonly float scale;
		protected TZC BB;
		private int level;
		protected KHC(float scale) => this.scale = scale;
		public SFD LB()
		{
			float size = scale;
			UFD setup = new UFD(
				new UnityEngine.Vector3(size, size, size),
				1f,
				1f,
				0f,
				1f,
				1f,
				1f,
				1f,
				size,
				0f,
				1f,
				0.1f,
				1f);
			// IC starts with one HC entry at 0.5, which subclass steps may clear and replace.
			BB = new TZC(setup,
				new PZC(),
				new SCD(),
				new SC<GUC>(new HUC()),
				new SC<MUC>(new FVC(0f)),
				new SC<WWB>(new EUC()),
				new SC<VHB>(new LYC(0.5f, HYC.Centre)),
				null,
				new List<TPB>()
				{
					new TPB(target => target.HC, new ZDD(0.5f, HYC.Any))
				},
				null);
			JB();
			return new SFD(new HWB("Good Guy", 0, 4, 1f, 1f, "He's a good guy", BB));
		}
		protected abstract void JB();
		public void MB() => KB(++level);
		protected abstract void KB(int p0);
	}
}
