/*
 * A JRE state that overrides nothing, so every hook stays empty.
 */
namespace A
{
	public sealed class KRE : JRE
	{
		public KRE(FVE owner) : base(owner)
		{
		}
	}
}
